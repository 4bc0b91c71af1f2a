/*
 * Keeps a fixed-capacity list of m_groups entries, each a title string plus six controller shorts.
 * Add deep-copies an entry into the next free slot, Remove shifts later entries down by one, and
 * Clone rebuilds a new list through Add, so the copy shares no title or controller array with the
 * source. cnt counts the filled slots starting at index 0, and Remove stops its shift at the first
 * null title.
 */
namespace priroza
{
    using System;

    public class Brivaria_group : ICloneable
    {
        private int cnt;
        public m_groups[] m_group_info;
        private int maxsize;

        public Brivaria_group(int size)
        {
            this.maxsize = size;
            this.cnt = 0;
            // One slot beyond maxsize is allocated so Remove can read m_group_info[i + 1] when i
            // reaches maxsize - 1; for example, size 3 gives 4 slots, of which Add fills at most
            // 3.
            this.m_group_info = new m_groups[size + 1];
        }

        public bool Add(m_groups data)
        {
            // Once cnt reaches maxsize the entry is rejected with false and nothing changes.
            if ((this.cnt < 0) || (this.cnt >= this.maxsize))
            {
                return false;
            }
            // A new m_groups is built, with the title cloned and the controllers copied one by
            // one, so later changes to data don't reach the stored entry; data must hold at least
            // six controllers.
            this.m_group_info[this.cnt] = new m_groups();
            this.m_group_info[this.cnt].m_title_name = (string) data.m_title_name.Clone();
            this.m_group_info[this.cnt].m_controller = new short[6];
            for (int i = 0; i < 6; i++)
            {
                this.m_group_info[this.cnt].m_controller[i] = data.m_controller[i];
            }
            this.cnt++;
            return true;
        }

        public bool Remove(int index)
        {
            if ((index < 0) || (index >= this.cnt))
            {
                return false;
            }
            int i = index;
            // Copies each next slot's title and controller references down until a null title is
            // met. For example, with slots 0 to 2 filled, removing 1 copies 2 into 1 and the empty
            // slot 3 into 2, stops at 3 and clears it below.
            for (; (i < this.maxsize) && (this.m_group_info[i].m_title_name != null); i++)
            {
                this.m_group_info[i].m_title_name = this.m_group_info[i + 1].m_title_name;
                this.m_group_info[i].m_controller = this.m_group_info[i + 1].m_controller;
            }
            this.m_group_info[i].m_title_name = null;
            this.m_group_info[i].m_controller = null;
            this.cnt--;
            return true;
        }

        public object Clone()
        {
            // Same capacity, and each entry goes through Add, so the copy owns its titles and
            // controller arrays.
            Brivaria_group group = new Brivaria_group(this.maxsize);
            for (int i = 0; i < this.Count; i++)
            {
                group.Add(this.m_group_info[i]);
            }
            return group;
        }

        public void Clear()
        {
            for (int i = 0; i < this.maxsize; i++)
            {
                this.m_group_info[i].m_title_name = null;
                this.m_group_info[i].m_controller = null;
            }
            this.cnt = 0;
        }

        public int Count
        {
            get
            {
                return this.cnt;
            }
        }

        public m_groups this[int index]
        {
            get
            {
                // Index maxsize, the spare slot, is accepted; any other out-of-range index returns
                // a fresh m_groups instead of throwing.
                if ((index < 0) || (index > this.maxsize))
                {
                    return new m_groups();
                }
                return this.m_group_info[index];
            }
            set
            {
                // Writes into the controller array already at index rather than replacing it, so
                // that slot must already hold one; an out-of-range index is silently ignored.
                if ((index >= 0) && (index <= this.maxsize))
                {
                    this.m_group_info[index].m_title_name = (string) value.m_title_name.Clone();
                    for (int i = 0; i < 6; i++)
                    {
                        this.m_group_info[index].m_controller[i] = value.m_controller[i];
                    }
                }
            }
        }
    }
}
