/*
 * Edits the three event comparison values of the pattern selected in a parent SRS10A_PROG form, at
 * index ptn_index of its ptn_ev1..ptn_ev3 arrays. Load shows the values and enables each box only
 * when its ev_md entry is 1–6. Enter shows a range hint and Leave checks the value against the
 * same range, both chosen by that event's mode. OK writes the three values back into the program
 * form's arrays, and no device call is made here.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SRS10A_Ptn_Event : BaseSetForm
    {
        /// <summary>
        /// Owner of the pattern arrays, ev_md, sc_l and sc_h; supplied only by the two-argument
        /// constructor, and every handler dereferences it.
        /// </summary>
        SRS10A_PROG prog_form;

        /// <summary>
        /// Indexed by event mode 0–6 to build hint text; for example, mode 5 on the second event
        /// gives "E2HA (sc_l - sc_h Unit)".
        /// </summary>
        string[] evcmb_str = {"NON", "Hd", "Ld", "od", "id", "HA", "LA"};
        public SRS10A_Ptn_Event()
        {
            InitializeComponent();
        }

        //ﾌｫｰﾑｺﾝｽﾄﾗｸﾀ
        public SRS10A_Ptn_Event(Priroza fm, SRS10A_PROG pm)
            :base(fm)
        {
            prog_form = pm;
            InitializeComponent();
        }

        //書込み
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Parses with the same 99 argument used for display; each enabled box has already been
            // checked by its Leave handler.
            prog_form.ptn_ev1[prog_form.ptn_index] = (short)parent_form.vol_change(txt_ev1.Text, 99);
            prog_form.ptn_ev2[prog_form.ptn_index] = (short)parent_form.vol_change(txt_ev2.Text, 99);
            prog_form.ptn_ev3[prog_form.ptn_index] = (short)parent_form.vol_change(txt_ev3.Text, 99);
        }

        private void FP93_Ptn_Event_Load(object sender, EventArgs e)
        {
            txt_ev1.Text = parent_form.text_change(prog_form.ptn_ev1[prog_form.ptn_index], 99);
            txt_ev2.Text = parent_form.text_change(prog_form.ptn_ev2[prog_form.ptn_index], 99);
            txt_ev3.Text = parent_form.text_change(prog_form.ptn_ev3[prog_form.ptn_index], 99);

            //ＫＬ3.2
            if (prog_form.ev_md[0] >= 1 && prog_form.ev_md[0] <= 6)
            {
                txt_ev1.Enabled = true;
            }
            else
            {
                txt_ev1.Enabled = false;
            }

            //ＫＬ3.5
            if (prog_form.ev_md[1] >= 1 && prog_form.ev_md[1] <= 6)
            {
                txt_ev2.Enabled = true;
            }
            else
            {
                txt_ev2.Enabled = false;
            }

            //ＫＬ3.8
            if (prog_form.ev_md[2] >= 1 && prog_form.ev_md[2] <= 6)
            {
                txt_ev3.Enabled = true;
            }
            else
            {
                txt_ev3.Enabled = false;
            }
        }

        //各事象比較値上限下限チェック
        public void ev_Lvl_chk(int ev_inx, ref int vol)
        {
            // Modes 0–4 take their bounds from row md of the parent's lvl_mnmx table, modes 5 and
            // 6 use the program's sc_l..sc_h, and 7 or above leaves vol unchecked.
            short md = prog_form.ev_md[ev_inx];

            if (md < 5)
            {
                parent_form.vol_check(ref vol, parent_form.lvl_mnmx[md, 0], parent_form.lvl_mnmx[md, 1]);
            }
            else if (md < 7)
            {
                parent_form.vol_check(ref vol, prog_form.sc_l, prog_form.sc_h);
            }
        }

        //各事象比較値ヒント表示
        void ev_hint(int ev_inx)
        {
            // Uses the same mode split as ev_Lvl_chk so the hint matches the check; mode 7 or
            // above sets no hint.
            short l = prog_form.sc_l;
            short h = prog_form.sc_h;
            short md = prog_form.ev_md[ev_inx];

            if (md < 5)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + evcmb_str[md] + " (" + parent_form.lvl_mnmx[md, 0] + " - " + parent_form.lvl_mnmx[md, 1] + " Unit)");
            }
            else if (md < 7)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + evcmb_str[md] + " (" + l + " - " + h + " Unit)");
            }
        }

        //各事象比較値上限下限チェック
        private void txt_ev1_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            // Event index 0 selects ev_md[0]; the other two boxes repeat this with indexes 1 and
            // 2.
            vol = parent_form.vol_change(txt_ev1.Text, 99);
            ev_Lvl_chk(0, ref vol);
            txt_ev1.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_ev1_Enter(object sender, EventArgs e)
        {
            ev_hint(0);
        }

        //各事象比較値上限下限チェック
        private void txt_ev2_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = parent_form.vol_change(txt_ev2.Text, 99);
            ev_Lvl_chk(1, ref vol);
            txt_ev2.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_ev2_Enter(object sender, EventArgs e)
        {
            ev_hint(1);
        }

        //各事象比較値上限下限チェック
        private void txt_ev3_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = parent_form.vol_change(txt_ev3.Text, 99);
            ev_Lvl_chk(2, ref vol);
            txt_ev3.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_ev3_Enter(object sender, EventArgs e)
        {
            ev_hint(2);
        }
    }
}
