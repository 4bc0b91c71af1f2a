/*
 * Keeps a fixed-capacity list of m_infomation entries in slots 0 to cnt - 1, and each slot owns
 * its own status, monitor and graph arrays sized by the three constants. Add fills the next free
 * slot from a caller's entry, copying elements into fresh arrays. Remove shifts later slots down
 * by one and resets the slot where shifting stopped. Clear resets every slot in place. Clone
 * builds a list of the same capacity and replays Add for each used slot. TypeNameGet maps a type
 * name string to a shortened group name or UNKNOWN, and three small structs each pair a mode value
 * with op_inf and a string.
 */
using System;

namespace priroza
{
        /// <summary>
        /// The array has one slot more than maxsize, so Remove can always read m_info[i + 1] while
        /// shifting, and the indexer also accepts index maxsize.
        /// </summary>
        public class Brivaria_type : ICloneable
        {
                /// <summary>
                /// Lengths of each slot's status array, its monitor array and each of its seven
                /// graph arrays; every copy, shift and reset loop below runs over exactly these
                /// lengths.
                /// </summary>
                public const int STATUS_SIZE = 10;
                public const int MONITER_SIZE = 8;
                public const int GRAPH_SIZE = 241;
                /// <summary>
                /// Number of slots in use, counted from slot 0; Add raises it by one, Remove lowers
                /// it by one and Clear sets it to 0.
                /// </summary>
                private int cnt;
                /// <summary>
                /// Capacity given to the constructor; Add refuses new entries once cnt reaches it,
                /// and Clone reuses it for the copy.
                /// </summary>
                private int maxsize;
                /// <summary>
                /// Being public, the array can also be read or written directly, which skips the
                /// range checks of the indexer and does not change cnt.
                /// </summary>
                public m_infomation[] m_info;

                // Constructor
                public Brivaria_type(int size)
                {
                        maxsize = size;
                        cnt = 0;
                        // Allocates maxsize + 1 slots; for size 4 that is slots 0 to 4, of which
                        // Add fills at most 0 to 3.
                        m_info = new m_infomation[maxsize + 1];
                        // Every slot, the spare one included, gets its own arrays here, so Remove,
                        // Clear and the indexer setter can later write into them element by
                        // element. Fields are set directly on the fresh array elements, which
                        // needs the element types to be value types.
                        for (int i = 0; i < (maxsize + 1); i++)
                        {
                                // Unlike Clear and Remove, the constructor leaves m_disp_sch and
                                // m_graph_top at 0 rather than 100 and 50.
                                m_info[i].m_moni_flg = false;
                                m_info[i].err_flg = 0;
                                m_info[i].m_status_com = new m_status[STATUS_SIZE];
                                m_info[i].m_monitor_com = new m_monitor_data[MONITER_SIZE];
                                m_info[i].m_graph_time = new string[GRAPH_SIZE];
                                m_info[i].m_graph_pv = new short[GRAPH_SIZE];
                                m_info[i].m_graph_sv = new short[GRAPH_SIZE];
                                m_info[i].m_graph_out1 = new short[GRAPH_SIZE];
                                m_info[i].m_graph_out2 = new short[GRAPH_SIZE];
                                m_info[i].m_graph_ptn = new short[GRAPH_SIZE];
                                m_info[i].m_graph_step = new short[GRAPH_SIZE];
                        }
                }

                /// <summary>
                /// Slots from Count upward in the copy keep the values its constructor gave them.
                /// Because Add sets m_moni_flg to false, no copied entry carries that flag even if
                /// the original did.
                /// </summary>
                public Object Clone()
                {
                        Brivaria_type newdata = new Brivaria_type(maxsize);

                        for (int i = 0; i < Count; i++)
                        {
                                newdata.Add(m_info[i]);
                        }
                        return ((Object)newdata);
                }

                public int Count
                {
                        get { return cnt; }
                }

                /// <summary>
                /// Appends a copy of data at slot cnt and returns true, or returns false without
                /// any change when maxsize entries are already held. data.m_type_name, m_disp_name
                /// and m_alt_ms1 to m_alt_ms4 must be non-null, because Clone is called on them.
                /// data's six short graph arrays must be non-null with at least GRAPH_SIZE
                /// elements.
                /// </summary>
                public bool Add(m_infomation data)
                {
                        // With maxsize 4 and cnt 4 this returns false, so Add never fills slot
                        // maxsize.
                        if ((cnt < 0) || (cnt >= maxsize))
                        {
                                return (false);
                        }
                        (m_info[cnt]) = new m_infomation();
                        m_info[cnt].m_type_name = (string)data.m_type_name.Clone();
                        m_info[cnt].m_disp_name = (string)data.m_disp_name.Clone();
                        m_info[cnt].m_no = data.m_no;
                        m_info[cnt].m_sub = data.m_sub;
                        m_info[cnt].m_op_flg = data.m_op_flg;
                        m_info[cnt].m_prog_flg = data.m_prog_flg;
                        m_info[cnt].m_disp_unit = data.m_disp_unit;
                        m_info[cnt].m_disp_dp = data.m_disp_dp;
                        m_info[cnt].m_disp_scl = data.m_disp_scl;
                        m_info[cnt].m_disp_sch = data.m_disp_sch;
                        m_info[cnt].m_graph_top = data.m_graph_top;
                        m_info[cnt].m_graph_bottom = data.m_graph_bottom;
                        m_info[cnt].m_graph_rate = data.m_graph_rate;
                        m_info[cnt].m_graph_cnt = data.m_graph_cnt;
                        // The monitoring flag is not taken from data: every added entry starts
                        // with it false.
                        m_info[cnt].m_moni_flg = false;
                        m_info[cnt].err_flg = data.err_flg;
                        // Fresh arrays mean the stored entry shares no monitor, graph or status
                        // array with data; only elements are copied across.
                        m_info[cnt].m_monitor_com = new m_monitor_data[MONITER_SIZE];
                        if (data.m_monitor_com != null)
                        {
                                // Entries are copied from index 0 up to the first null address.
                                // With three addresses set, entries 0 to 2 are copied and 3 to 7
                                // keep null addresses and zeros. Any entry after a null one is not
                                // copied even if it has an address.
                                for (int i = 0; i < MONITER_SIZE; i++)
                                {
                                        if (data.m_monitor_com[i].com_adress == null)
                                        {
                                                break;
                                        }
                                        (m_info[cnt]).m_monitor_com[i].com_adress = data.m_monitor_com[i].com_adress;
                                        (m_info[cnt]).m_monitor_com[i].graph_flg = data.m_monitor_com[i].graph_flg;
                                        (m_info[cnt]).m_monitor_com[i].data = data.m_monitor_com[i].data;
                                        (m_info[cnt]).m_monitor_com[i].dp = data.m_monitor_com[i].dp;
                                }
                        }
                        m_info[cnt].m_graph_time = new string[GRAPH_SIZE];
                        m_info[cnt].m_graph_pv = new short[GRAPH_SIZE];
                        m_info[cnt].m_graph_sv = new short[GRAPH_SIZE];
                        m_info[cnt].m_graph_out1 = new short[GRAPH_SIZE];
                        m_info[cnt].m_graph_out2 = new short[GRAPH_SIZE];
                        m_info[cnt].m_graph_ptn = new short[GRAPH_SIZE];
                        m_info[cnt].m_graph_step = new short[GRAPH_SIZE];
                        // The graph values are always copied in full, and times are copied where
                        // data has one.
                        for (int i = 0; i < GRAPH_SIZE; i++)
                        {
                                if ((data.m_graph_time != null) && (data.m_graph_time[i] != null))
                                {
                                        (m_info[cnt]).m_graph_time[i] = (string)data.m_graph_time[i].Clone();
                                }
                                (m_info[cnt]).m_graph_pv[i] = data.m_graph_pv[i];
                                (m_info[cnt]).m_graph_sv[i] = data.m_graph_sv[i];
                                (m_info[cnt]).m_graph_out1[i] = data.m_graph_out1[i];
                                (m_info[cnt]).m_graph_out2[i] = data.m_graph_out2[i];
                                (m_info[cnt]).m_graph_ptn[i] = data.m_graph_ptn[i];
                                (m_info[cnt]).m_graph_step[i] = data.m_graph_step[i];
                        }
                        m_info[cnt].m_alt_ms1 = (string)data.m_alt_ms1.Clone();
                        m_info[cnt].m_alt_ms2 = (string)data.m_alt_ms2.Clone();
                        m_info[cnt].m_alt_ms3 = (string)data.m_alt_ms3.Clone();
                        m_info[cnt].m_alt_ms4 = (string)data.m_alt_ms4.Clone();
                        m_info[cnt].m_alt_cnt = data.m_alt_cnt;
                        m_info[cnt].m_alt_chk = data.m_alt_chk;
                        m_info[cnt].m_status_com = new m_status[STATUS_SIZE];
                        if (data.m_status_com != null)
                        {
                                // Same rule as the monitor loop: copying stops at the first null
                                // address among the STATUS_SIZE entries. A missing alert date or
                                // time stays null in the fresh array.
                                for (int i = 0; i < STATUS_SIZE; i++)
                                {
                                        if (data.m_status_com[i].com_adress == null)
                                        {
                                                break;
                                        }
                                        (m_info[cnt]).m_status_com[i].com_adress = (string)data.m_status_com[i].com_adress.Clone();
                                        (m_info[cnt]).m_status_com[i].data = data.m_status_com[i].data;
                                        (m_info[cnt]).m_status_com[i].mask = data.m_status_com[i].mask;
                                        (m_info[cnt]).m_status_com[i].alert_flg = data.m_status_com[i].alert_flg;
                                        if (data.m_status_com[i].alert_date != null)
                                        {
                                                (m_info[cnt]).m_status_com[i].alert_date = (string)data.m_status_com[i].alert_date.Clone();
                                        }
                                        if (data.m_status_com[i].alert_time != null)
                                        {
                                                (m_info[cnt]).m_status_com[i].alert_time = (string)data.m_status_com[i].alert_time.Clone();
                                        }
                                        (m_info[cnt]).m_status_com[i].alert = data.m_status_com[i].alert;
                                }
                        }
                        // cnt rises only after every copy step has run, so if a Clone call throws
                        // on a null string, Count does not include the partly written slot.
                        cnt++;
                        return (true);
                }

                /// <summary>
                /// Removes the entry at index by copying each later slot into the one before it,
                /// writing into the existing arrays, then resets the slot where shifting stopped
                /// and lowers cnt. Returns false and changes nothing when index is outside 0 to cnt
                /// - 1.
                /// </summary>
                public bool Remove(int index)
                {
                        if ((index < 0) || (index >= cnt))
                        {
                                return (false);
                        }

                        int i = index;
                        // Shifting goes on while the current slot has a type name and stops at the
                        // first unnamed slot or at maxsize. Example with cnt 3: Remove(1)
                        // overwrites slot 1 from slot 2 and slot 2 from the empty slot 3, stops at
                        // i = 3, resets slot 3 and leaves cnt at 2.
                        while ((i < maxsize) && (m_info[i].m_type_name != null))
                        {
                                m_info[i].m_type_name = m_info[i + 1].m_type_name;
                                m_info[i].m_disp_name = m_info[i + 1].m_disp_name;
                                m_info[i].m_no = m_info[i + 1].m_no;
                                m_info[i].m_sub = m_info[i + 1].m_sub;
                                m_info[i].m_op_flg = m_info[i + 1].m_op_flg;
                                m_info[i].m_prog_flg = m_info[i + 1].m_prog_flg;
                                m_info[i].m_disp_unit = m_info[i + 1].m_disp_unit;
                                m_info[i].m_disp_dp = m_info[i + 1].m_disp_dp;
                                m_info[i].m_disp_scl = m_info[i + 1].m_disp_scl;
                                m_info[i].m_disp_sch = m_info[i + 1].m_disp_sch;
                                m_info[i].m_graph_top = m_info[i + 1].m_graph_top;
                                m_info[i].m_graph_bottom = m_info[i + 1].m_graph_bottom;
                                m_info[i].m_graph_rate = m_info[i + 1].m_graph_rate;
                                m_info[i].m_graph_cnt = m_info[i + 1].m_graph_cnt;
                                m_info[i].m_moni_flg = m_info[i + 1].m_moni_flg;
                                m_info[i].err_flg = m_info[i + 1].err_flg;
                                for (int j = 0; j < MONITER_SIZE; j++)
                                {
                                        // Each monitor and status address and each alarm string of
                                        // the next slot is copied as it is, null included.
                                        m_info[i].m_monitor_com[j].com_adress = m_info[i + 1].m_monitor_com[j].com_adress;
                                        m_info[i].m_monitor_com[j].graph_flg = m_info[i + 1].m_monitor_com[j].graph_flg;
                                        m_info[i].m_monitor_com[j].data = m_info[i + 1].m_monitor_com[j].data;
                                        m_info[i].m_monitor_com[j].dp = m_info[i + 1].m_monitor_com[j].dp;
                                }
                                for (int j = 0; j < GRAPH_SIZE; j++)
                                {
                                        m_info[i].m_graph_time[j] = m_info[i + 1].m_graph_time[j];
                                        m_info[i].m_graph_pv[j] = m_info[i + 1].m_graph_pv[j];
                                        m_info[i].m_graph_sv[j] = m_info[i + 1].m_graph_sv[j];
                                        m_info[i].m_graph_out1[j] = m_info[i + 1].m_graph_out1[j];
                                        m_info[i].m_graph_out2[j] = m_info[i + 1].m_graph_out2[j];
                                        m_info[i].m_graph_ptn[j] = m_info[i + 1].m_graph_ptn[j];
                                        m_info[i].m_graph_step[j] = m_info[i + 1].m_graph_step[j];
                                }
                                m_info[i].m_alt_ms1 = m_info[i + 1].m_alt_ms1;
                                m_info[i].m_alt_ms2 = m_info[i + 1].m_alt_ms2;
                                m_info[i].m_alt_ms3 = m_info[i + 1].m_alt_ms3;
                                m_info[i].m_alt_ms4 = m_info[i + 1].m_alt_ms4;
                                m_info[i].m_alt_cnt = m_info[i + 1].m_alt_cnt;
                                m_info[i].m_alt_chk = m_info[i + 1].m_alt_chk;
                                for (int j = 0; j < STATUS_SIZE; j++)
                                {
                                        m_info[i].m_status_com[j].com_adress = m_info[i + 1].m_status_com[j].com_adress;
                                        m_info[i].m_status_com[j].data = m_info[i + 1].m_status_com[j].data;
                                        m_info[i].m_status_com[j].mask = m_info[i + 1].m_status_com[j].mask;
                                        m_info[i].m_status_com[j].alert_flg = m_info[i + 1].m_status_com[j].alert_flg;
                                        // A null alert date or time in the next slot leaves the
                                        // current slot's string as it was, whereas the address
                                        // above is copied even when null.
                                        if (m_info[i + 1].m_status_com[j].alert_date != null)
                                        {
                                                m_info[i].m_status_com[j].alert_date = (string)m_info[i + 1].m_status_com[j].alert_date.Clone();
                                        }
                                        if (m_info[i + 1].m_status_com[j].alert_time != null)
                                        {
                                                m_info[i].m_status_com[j].alert_time = (string)m_info[i + 1].m_status_com[j].alert_time.Clone();
                                        }
                                        m_info[i].m_status_com[j].alert = m_info[i + 1].m_status_com[j].alert;
                                }
                                i++;
                        }
                        // Slot i, where shifting stopped, gets the same defaults that Clear uses,
                        // m_disp_sch 100 and m_graph_top 50 among them, and keeps its arrays with
                        // their elements emptied.
                        m_info[i].m_type_name = null;
                        m_info[i].m_no = 0;
                        m_info[i].m_sub = 0;
                        m_info[i].m_disp_name = null;
                        m_info[i].m_op_flg = 0;
                        m_info[i].m_prog_flg = 0;
                        m_info[i].m_disp_unit = 0;
                        m_info[i].m_disp_dp = 0;
                        m_info[i].m_disp_scl = 0;
                        m_info[i].m_disp_sch = 100;
                        m_info[i].m_graph_top = 50;
                        m_info[i].m_graph_bottom = 0;
                        m_info[i].m_graph_rate = 0;
                        m_info[i].m_graph_cnt = 0;
                        for (int j = 0; j < STATUS_SIZE; j++)
                        {
                                m_info[i].m_status_com[j].com_adress = null;
                                m_info[i].m_status_com[j].data = 0;
                                m_info[i].m_status_com[j].mask = 0;
                                m_info[i].m_status_com[j].alert_flg = 0;
                                m_info[i].m_status_com[j].alert_date = null;
                                m_info[i].m_status_com[j].alert_time = null;
                                m_info[i].m_status_com[j].alert = 0;
                        }
                        m_info[i].m_moni_flg = false;
                        m_info[i].err_flg = 0;
                        for (int j = 0; j < MONITER_SIZE; j++)
                        {
                                m_info[i].m_monitor_com[j].com_adress = null;
                                m_info[i].m_monitor_com[j].graph_flg = 0;
                                m_info[i].m_monitor_com[j].data = 0;
                                m_info[i].m_monitor_com[j].dp = 0;
                        }
                        for (int j = 0; j < GRAPH_SIZE; j++)
                        {
                                m_info[i].m_graph_time[j] = null;
                                m_info[i].m_graph_pv[j] = 0;
                                m_info[i].m_graph_sv[j] = 0;
                                m_info[i].m_graph_out1[j] = 0;
                                m_info[i].m_graph_out2[j] = 0;
                                m_info[i].m_graph_ptn[j] = 0;
                                m_info[i].m_graph_step[j] = 0;
                        }
                        m_info[i].m_alt_ms1 = null;
                        m_info[i].m_alt_ms2 = null;
                        m_info[i].m_alt_ms3 = null;
                        m_info[i].m_alt_ms4 = null;
                        m_info[i].m_alt_cnt = 0;
                        m_info[i].m_alt_chk = 0;
                        cnt--;
                        return (true);
                }

                /// <summary>
                /// Resets slots 0 to maxsize - 1 in place, keeping each slot's arrays, and sets cnt
                /// to 0; the spare slot maxsize is not touched. Defaults are zero, false or null,
                /// except m_disp_sch 100 and m_graph_top 50.
                /// </summary>
                public void Clear()
                {
                        for (int i = 0; i < maxsize; i++)
                        {
                                m_info[i].m_type_name = null;
                                m_info[i].m_disp_name = null;
                                m_info[i].m_no = 0;
                                m_info[i].m_sub = 0;
                                m_info[i].m_op_flg = 0;
                                m_info[i].m_prog_flg = 0;
                                m_info[i].m_disp_unit = 0;
                                m_info[i].m_disp_dp = 0;
                                m_info[i].m_disp_scl = 0;
                                m_info[i].m_disp_sch = 100;
                                m_info[i].m_graph_top = 50;
                                m_info[i].m_graph_bottom = 0;
                                m_info[i].m_graph_rate = 0;
                                m_info[i].m_graph_cnt = 0;
                                for (int j = 0; j < STATUS_SIZE; j++)
                                {
                                        m_info[i].m_status_com[j].com_adress = null;
                                        m_info[i].m_status_com[j].data = 0;
                                        m_info[i].m_status_com[j].mask = 0;
                                        m_info[i].m_status_com[j].alert_flg = 0;
                                        m_info[i].m_status_com[j].alert_date = null;
                                        m_info[i].m_status_com[j].alert_time = null;
                                        m_info[i].m_status_com[j].alert = 0;
                                }
                                m_info[i].m_moni_flg = false;
                                m_info[i].err_flg = 0;
                                for (int j = 0; j < MONITER_SIZE; j++)
                                {
                                        m_info[i].m_monitor_com[j].com_adress = null;
                                        m_info[i].m_monitor_com[j].graph_flg = 0;
                                        m_info[i].m_monitor_com[j].data = 0;
                                        m_info[i].m_monitor_com[j].dp = 0;
                                }
                                for (int j = 0; j < GRAPH_SIZE; j++)
                                {
                                        m_info[i].m_graph_time[j] = null;
                                        m_info[i].m_graph_pv[j] = 0;
                                        m_info[i].m_graph_sv[j] = 0;
                                        m_info[i].m_graph_out1[j] = 0;
                                        m_info[i].m_graph_out2[j] = 0;
                                        m_info[i].m_graph_ptn[j] = 0;
                                        m_info[i].m_graph_step[j] = 0;
                                }
                                m_info[i].m_alt_ms1 = null;
                                m_info[i].m_alt_ms2 = null;
                                m_info[i].m_alt_ms3 = null;
                                m_info[i].m_alt_ms4 = null;
                                m_info[i].m_alt_cnt = 0;
                                m_info[i].m_alt_chk = 0;
                        }
                        cnt = 0;
                }

                /// <summary>
                /// Reads or overwrites a slot by index in the range 0 to maxsize, so slots beyond
                /// Count and the spare slot are reachable too. Neither accessor changes cnt.
                /// </summary>
                public m_infomation this[int index]
                {
                        get
                        {
                                // An out-of-range index yields a new default m_infomation instead
                                // of any stored slot.
                                if ((index < 0) || (index > maxsize))
                                {
                                        return (new m_infomation());
                                }
                                // The returned value refers to the arrays the list holds, so
                                // writing their elements through it changes the stored slot.
                                return (m_info[index]);
                        }
                        set
                        {
                                // Out-of-range writes are ignored without notice. Unlike Add, the
                                // setter copies m_moni_flg from value and writes into the slot's
                                // existing arrays. value's name and alarm strings must be
                                // non-null, and its status, monitor and graph arrays must hold at
                                // least the constant lengths, because every element is read.
                                if ((index >= 0) && (index <= maxsize))
                                {
                                        m_info[index].m_type_name = (string)value.m_type_name.Clone();
                                        m_info[index].m_disp_name = (string)value.m_disp_name.Clone();
                                        m_info[index].m_no = value.m_no;
                                        m_info[index].m_sub = value.m_sub;
                                        m_info[index].m_op_flg = value.m_op_flg;
                                        m_info[index].m_prog_flg = value.m_prog_flg;
                                        m_info[index].m_disp_unit = value.m_disp_unit;
                                        m_info[index].m_disp_dp = value.m_disp_dp;
                                        m_info[index].m_disp_scl = value.m_disp_scl;
                                        m_info[index].m_disp_sch = value.m_disp_sch;
                                        m_info[index].m_graph_top = value.m_graph_top;
                                        m_info[index].m_graph_bottom = value.m_graph_bottom;
                                        m_info[index].m_graph_rate = value.m_graph_rate;
                                        m_info[index].m_graph_cnt = value.m_graph_cnt;
                                        for (int i = 0; i < STATUS_SIZE; i++)
                                        {
                                                // The null check is on the target slot's status
                                                // array, not on value's; slots prepared by the
                                                // constructor or Add have one.
                                                if ((m_info[index].m_status_com == null))
                                                {
                                                        break;
                                                }
                                                // The address is taken from value, null included.
                                                // The other status fields are always copied.
                                                m_info[index].m_status_com[i].com_adress = value.m_status_com[i].com_adress;
                                                m_info[index].m_status_com[i].data = value.m_status_com[i].data;
                                                m_info[index].m_status_com[i].mask = value.m_status_com[i].mask;
                                                m_info[index].m_status_com[i].alert_flg = value.m_status_com[i].alert_flg;
                                                if (value.m_status_com[i].alert_date != null)
                                                {
                                                        m_info[index].m_status_com[i].alert_date = (string)(value.m_status_com[i].alert_date.Clone());
                                                }
                                                if (value.m_status_com[i].alert_time != null)
                                                {
                                                        m_info[index].m_status_com[i].alert_time = (string)(value.m_status_com[i].alert_time.Clone());
                                                }
                                                m_info[index].m_status_com[i].alert = value.m_status_com[i].alert;
                                        }
                                        m_info[index].m_moni_flg = value.m_moni_flg;
                                        m_info[index].err_flg = value.err_flg;
                                        for (int i = 0; i < MONITER_SIZE; i++)
                                        {
                                                if ((m_info[index].m_monitor_com == null))
                                                {
                                                        break;
                                                }
                                                m_info[index].m_monitor_com[i].com_adress = value.m_monitor_com[i].com_adress;
                                                m_info[index].m_monitor_com[i].graph_flg = value.m_monitor_com[i].graph_flg;
                                                m_info[index].m_monitor_com[i].data = value.m_monitor_com[i].data;
                                                m_info[index].m_monitor_com[i].dp = value.m_monitor_com[i].dp;
                                        }
                                        for (int i = 0; i < GRAPH_SIZE; i++)
                                        {
                                                // Time strings are taken from value, null included.
                                                m_info[index].m_graph_time[i] = value.m_graph_time[i];
                                                m_info[index].m_graph_pv[i] = value.m_graph_pv[i];
                                                m_info[index].m_graph_sv[i] = value.m_graph_sv[i];
                                                m_info[index].m_graph_out1[i] = value.m_graph_out1[i];
                                                m_info[index].m_graph_out2[i] = value.m_graph_out2[i];
                                                m_info[index].m_graph_ptn[i] = value.m_graph_ptn[i];
                                                m_info[index].m_graph_step[i] = value.m_graph_step[i];
                                        }
                                        m_info[index].m_alt_ms1 = (string)(value.m_alt_ms1.Clone());
                                        m_info[index].m_alt_ms2 = (string)(value.m_alt_ms2.Clone());
                                        m_info[index].m_alt_ms3 = (string)(value.m_alt_ms3.Clone());
                                        m_info[index].m_alt_ms4 = (string)(value.m_alt_ms4.Clone());
                                        m_info[index].m_alt_cnt = value.m_alt_cnt;
                                        m_info[index].m_alt_chk = value.m_alt_chk;
                                }
                        }
                }

                /// <summary>
                /// Maps a type name to its group name, or to UNKNOWN, using no instance state.
                /// Examples: SRS11A gives SRS10A, SRS11 gives UNKNOWN, SRP33 gives SRP30, SR23
                /// stays SR23, SR93 gives SR90, FP31 gives FP30 and MR13 stays MR13. The order of
                /// the tests matters: SRS, SRP3 and SR23 come before the general SR prefix, which
                /// would otherwise turn SR23 into SR20 and SRP33 into SRP0.
                /// </summary>
                public String TypeNameGet(String m_type_name)
                {
                        String d_type_name;

                        // The prefix tests use Substring. A name shorter than 3 characters makes
                        // this line throw ArgumentOutOfRangeException. A name of exactly 3
                        // characters without the SRS prefix throws at the 4-character test below,
                        // and a null name throws as well.
                        if (m_type_name.Substring(0, 3) == "SRS")
                        {
                                if (m_type_name.EndsWith("A"))
                                {
                                        d_type_name = m_type_name.Substring(0, 4) + "0A";
                                }
                                else
                                {
                                        d_type_name = "UNKNOWN";
                                }
                        }
                        else if (m_type_name.Substring(0, 4) == "SRP3")
                        {
                                d_type_name = m_type_name.Substring(0, 4) + "0";
                        }
                        else if (m_type_name.Substring(0, 4) == "SR23")
                        {
                                d_type_name = m_type_name;
                        }
                        else if (m_type_name.Substring(0, 2) == "SR")
                        {
                                d_type_name = m_type_name.Substring(0, 3) + "0";
                        }
                        else if (m_type_name.Substring(0, 3) == "FP3")
                        {
                                d_type_name = m_type_name.Substring(0, 3) + "0";
                        }
                        else if ((m_type_name == "FP93") || (m_type_name == "FP23") ||
                                        (m_type_name == "SD16A") || (m_type_name == "SD24") ||
                                        (m_type_name == "MR13") || (m_type_name == "MRM57"))
                        {
                                d_type_name = m_type_name;
                        }
                        else
                        {
                                d_type_name = "UNKNOWN";
                        }
                        return (d_type_name);
                }
        }

        /// <summary>
        /// Pairs a short mode value with a ushort op_inf and a string, all set by the constructor;
        /// dimd_tbl has the same shape.
        /// </summary>
        public struct evmd_tbl
        {
                public short ev_md;
                public ushort op_inf;
                public string md_str;

                public evmd_tbl(short md, ushort op, string str)
                {
                        ev_md = md;
                        op_inf = op;
                        md_str = str;
                }
        }

        public struct dimd_tbl
        {
                public short di_md;
                public ushort op_inf;
                public string md_str;

                public dimd_tbl(short md, ushort op, string str)
                {
                        di_md = md;
                        op_inf = op;
                        md_str = str;
                }
        }

        /// <summary>
        /// Same fields as dimd_tbl except that op_inf is a uint, so it can hold values above 65535.
        /// </summary>
        public struct anacmd_tbl
        {
                public short di_md;
                public uint op_inf;
                public string md_str;

                public anacmd_tbl(short md, uint op, string str)
                {
                        di_md = md;
                        op_inf = op;
                        md_str = str;
                }
        }

}
