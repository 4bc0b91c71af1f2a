/*
 * Reads one set of output-adjustment values from numbered addresses through Read_data, shows them
 * in a fixed dialog for editing, and writes them back with Write_data. Reading fills the shared
 * fields: the eleven A/B pairs, the pmd mode, lcut, sqr, the lini flag, the scl/sch limits and
 * exe_flg. The Load handler runs the read step (ComExec with 0) and then copies those fields into
 * the combo and text boxes. While the user edits, each box's Enter handler shows a range hint and
 * its Leave handler checks and reformats the text, and the two mode combos enable or blank the
 * boxes that depend on them. The OK handler copies the controls back into the fields and runs the
 * write step (ComExec with 1), and Writing sends them in a fixed order unless exe_flg was set when
 * reading.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// 出力調整・制御出力
    /// </summary>
    public class FP33_SqPm : BaseSetForm
    {
        /// <summary>製品種類（GetXXとシーケンス設定画面からコンストラクタに引き渡される）</summary>
        private string type;
        /// <summary>Lcut・SQR有無</summary>
        bool lini = false;
        /// <summary>SQR出力演算方式選択</summary>
        Int16 sqr = 0;
        /// <summary>Lcut</summary>
        Int16 lcut = 0;
        /// <summary>制御出力演算方式選択</summary>
        Int16 pmd = 0;
        /// <summary>A値、B値下限</summary>
        Int16 scl = 0;
        /// <summary>A値、B値上限</summary>
        Int16 sch = 0;
        /// <summary>A値（制御フロートパネル）</summary>
        Int16[] a = new Int16[11];
        /// <summary>B値（制御フロートパネル）</summary>
        Int16[] b = new Int16[11];
        /// <summary>変更禁止</summary>
        private bool exe_flg = false;

        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FP33_SqPm()
        {
            // Builds only the controls; unlike the constructor that takes a Priroza, it hands
            // nothing to the base class, while the Load and check handlers all go through
            // parent_form.
            InitializeComponent();
        }

        /// <summary>
        /// 出力情報のロード
        /// </summary>
        public override void Reading()
        {
            // Ten words is the largest block used below. Each Read_data call gets fp[0] by
            // reference, and its third argument matches the highest fp index read afterwards:
            // fp[0] only after 0, fp[0..1] after 1, fp[0..4] after 4 and fp[0..9] after 9.
            Int16[] fp = new Int16[10];


            // Any nonzero result ends Reading at once. Fields set by earlier calls keep their new
            // values, and later ones keep what they held before, which on a first load are the
            // field initializers (false or zero).
            uint c = Read_data(273, ref fp[0], 0, true, false, false, 1);
            if (c != 0)
                return;                     // 終了

            // A value of 71 or more at address 273 turns lini on. lini decides whether the SQR and
            // Lcut controls can be used and whether Writing sends sqr and lcut at all. A lower
            // value leaves lini as it was.
            if (fp[0] >= 71)
                lini = true;

            // Addresses 1824 to 1843 hold the first ten A/B pairs interleaved, A first and B after
            // it, so pair i sits at 1824+2i and 1825+2i; Writing uses the same layout. Example: i
            // = 3 takes fp[6] from 1830 into a[3] and fp[7] from 1831 into b[3].
            c = Read_data(1824, ref fp[0], 9, true, false, false, 1);
            if (c != 0)
                return;                     // 終了

            a[0] = fp[0]; b[0] = fp[1];
            a[1] = fp[2]; b[1] = fp[3];
            a[2] = fp[4]; b[2] = fp[5];
            a[3] = fp[6]; b[3] = fp[7];
            a[4] = fp[8]; b[4] = fp[9];

            // The second block carries on the same layout from 1834: pair 5 is at 1834/1835 and
            // pair 9 at 1842/1843.
            c = Read_data(1834, ref fp[0], 9, true, false, false, 1);
			if (c != 0)
                return;                     // 終了

            a[5] = fp[0]; b[5] = fp[1];
            a[6] = fp[2]; b[6] = fp[3];
            a[7] = fp[4]; b[7] = fp[5];
            a[8] = fp[6]; b[8] = fp[7];
            a[9] = fp[8]; b[9] = fp[9];

            // Five words from 1844. fp[0] and fp[1] are the eleventh pair (1844, 1845), then come
            // pmd at 1846, lcut at 1847 and sqr at 1848. These are the same addresses Writing
            // later targets one by one.
            c = Read_data(1844, ref fp[0], 4, true, false, false, 1);
			if (c != 0)
                return;                     // 終了

            a[10] = fp[0]; b[10] = fp[1];
            pmd = fp[2]; lcut = fp[3]; sqr = fp[4];


            // Two words from 276 give the lower and upper limits scl and sch. Only txt_a_change
            // and txt_a_hint use them, and only for modes other than pmd 1; the B values use fixed
            // limits.
            c = Read_data(276, ref fp[0], 1, true, false, false, 1);
			if (c != 0)
                return;                     // 終了

            scl = fp[0]; sch = fp[1];

            // SDA3-STOPERモード(bit0)運転中は変更不可
            c = Read_data(260, ref fp[0], 0, true, false, false, 1);
            // Only bit 0 of the word at 260 is tested. When it is set, exe_flg makes Writing skip
            // every write and makes Load disable both setting groups. exe_flg is only ever set
            // here and never cleared in this form.
            if (c != 0)
                return;                     // 終了

            if ((fp[0] & 0x1) != 0)
                exe_flg = true;             // 変更禁止
        }

        /// <summary>
        /// 出力情報の書き込み
        /// </summary>
        public override void Writing()
        {
			uint c;
            // When exe_flg is set the whole body is skipped, so no address is touched.
            if (!exe_flg)                       // SDA3-STOPERモード(bit0)運転中は変更不可
            {
                // sqr goes to 1848 only when lini is set. lcut at 1847 follows only when sqr is 1,
                // so with sqr 0 the stored Lcut is left as it was, even if the box shows another
                // value.
                if (lini)                       // Lcut・SQR有
                {
                    c = Write_data(1848, sqr, true, false);
					// Each Write_data result is checked at once, and any nonzero value stops the
					// sequence. Writes already made are not undone, so a failure at the fifth A
					// value leaves A1 to A4 written and every later value unchanged.
					if (c != 0)
                        return;                 // 終了

                    if (sqr == 1)               // SQR有
                    {
                        c = Write_data(1847, lcut, true, false);
						if (c != 0)
                            return;             // 終了
                    }
                }

                // pmd is sent whenever writing is allowed and the SQR writes succeeded, and it
                // goes out before the A/B table. With pmd 0 the table is not written at all, so
                // the values already stored at 1824 to 1845 remain.
                c = Write_data(1846, pmd, true, false);
				if (c != 0)
                    return;                     // 終了

                if (pmd != 0)                   // 演算方式
                {
                    // All eleven A values go first, then all eleven B values. The address order is
                    // therefore 1824, 1826, … 1844 and then 1825, 1827, … 1845, not pair by pair.
                    // The highest address, 1845, fits the Int16 cast easily.
                    for (int i = 0; i < 11; i++)
                    {
                        c = Write_data((Int16)(1824 + i*2), a[i], true, false);
						if (c != 0)
                            return;             // 終了
                    }

                    for (int i = 0; i < 11; i++)
                    {
                        c = Write_data((Int16)(1825 + i * 2), b[i], true, false);
						if (c != 0)
                            return;             // 終了
                    }
                }
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FP33_SqPm_Load(object sender, EventArgs e)
        {
            // dp is the format argument handed to text_change and vol_change. It is 2 for pmd 1,
            // where the hints show two decimals, and 99 for any other nonzero mode.
            Int16 dp = 99;

            // type is taken from the machine entry selected in the parent form; nothing else in
            // this form reads it.
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;

            // The controls below are filled from the fields, so the read step must run first. If
            // it stops early, the boxes show whatever the fields held.
            ComExec(0, true);     // 読み込む

            // The parent form builds the pmd list with lini passed in. pmd is then selected by
            // value, not by index, so the stored mode has to match one of the values the parent
            // form put into the list.
            parent_form.make_fp33pmd_cmb(ref cmb_pmd, lini);
            cmb_pmd.SelectedValue = pmd;

            groupOUT.Text = priroza.Properties.Resources.ITEM_FP33_SQPM;      // 出力調整・制御出力

            // With a nonzero mode every A and B box shows its stored integer through text_change.
            // In pmd 1, with dp 2, the limits -500 and 10500 used on Leave line up with the hint's
            // -5.00 and 105.00, so a stored 10500 stands for 105.00.
            if (pmd != 0)
            {
                if (pmd == 1)                                               // -5.00～105.00% or -10000～10000Unit
                    dp = 2;

                txt_a1.Text = parent_form.text_change(a[0], dp);
                txt_b1.Text = parent_form.text_change(b[0], dp);
                txt_a2.Text = parent_form.text_change(a[1], dp);
                txt_b2.Text = parent_form.text_change(b[1], dp);
                txt_a3.Text = parent_form.text_change(a[2], dp);
                txt_b3.Text = parent_form.text_change(b[2], dp);
                txt_a4.Text = parent_form.text_change(a[3], dp);
                txt_b4.Text = parent_form.text_change(b[3], dp);
                txt_a5.Text = parent_form.text_change(a[4], dp);
                txt_b5.Text = parent_form.text_change(b[4], dp);
                txt_a6.Text = parent_form.text_change(a[5], dp);
                txt_b6.Text = parent_form.text_change(b[5], dp);
                txt_a7.Text = parent_form.text_change(a[6], dp);
                txt_b7.Text = parent_form.text_change(b[6], dp);
                txt_a8.Text = parent_form.text_change(a[7], dp);
                txt_b8.Text = parent_form.text_change(b[7], dp);
                txt_a9.Text = parent_form.text_change(a[8], dp);
                txt_b9.Text = parent_form.text_change(b[8], dp);
                txt_a10.Text = parent_form.text_change(a[9], dp);
                txt_b10.Text = parent_form.text_change(b[9], dp);
                txt_a11.Text = parent_form.text_change(a[10], dp);
                txt_b11.Text = parent_form.text_change(b[10], dp);
            }
            else
            {
                // pmd 0 disables and blanks all 22 boxes. btn_ok_Click then does not read them and
                // Writing does not send the table, so the stored A/B values stay as they are.
                txt_a1.Enabled = false;
                txt_b1.Enabled = false;
                txt_a2.Enabled = false;
                txt_b2.Enabled = false;
                txt_a3.Enabled = false;
                txt_b3.Enabled = false;
                txt_a4.Enabled = false;
                txt_b4.Enabled = false;
                txt_a5.Enabled = false;
                txt_b5.Enabled = false;
                txt_a6.Enabled = false;
                txt_b6.Enabled = false;
                txt_a7.Enabled = false;
                txt_b7.Enabled = false;
                txt_a8.Enabled = false;
                txt_b8.Enabled = false;
                txt_a9.Enabled = false;
                txt_b9.Enabled = false;
                txt_a10.Enabled = false;
                txt_b10.Enabled = false;
                txt_a11.Enabled = false;
                txt_b11.Enabled = false;
                txt_a1.Text = "";
                txt_b1.Text = "";
                txt_a2.Text = "";
                txt_b2.Text = "";
                txt_a3.Text = "";
                txt_b3.Text = "";
                txt_a4.Text = "";
                txt_b4.Text = "";
                txt_a5.Text = "";
                txt_b5.Text = "";
                txt_a6.Text = "";
                txt_b6.Text = "";
                txt_a7.Text = "";
                txt_b7.Text = "";
                txt_a8.Text = "";
                txt_b8.Text = "";
                txt_a9.Text = "";
                txt_b9.Text = "";
                txt_a10.Text = "";
                txt_b10.Text = "";
                txt_a11.Text = "";
                txt_b11.Text = "";
            }

            // Lcut is always formatted with format argument 1. Its Leave limits of 0 to 50 match
            // the hint 0.0 - 5.0 %, so a stored 25 stands for 2.5.
            txt_lcut.Text = parent_form.text_change(lcut, 1);
            // sqr is used directly as the index into cmb_sqr's two designer items. WinForms
            // rejects any index other than -1, 0 or 1 here with an ArgumentOutOfRangeException.
            cmb_sqr.SelectedIndex = sqr;

            // Lcut can be edited only when lini is set and sqr is nonzero. Without lini both the
            // SQR combo and the Lcut box are off, which matches Writing: it sends neither value
            // without lini.
            if (lini)                                 // Lcut・SQR有
            {
                if (sqr == 0)                         // SQR出力演算方式選択無
                {
                    txt_lcut.Enabled = false;
                }
            }
            else
            {
                cmb_sqr.Enabled = false;
                txt_lcut.Enabled = false;
            }

            // With exe_flg set, disabling the two groups also locks the A/B boxes and both combos.
            // The OK button sits outside the groups and stays active, but Writing sends nothing in
            // this state.
            if (exe_flg)
            {
                groupSQR.Enabled = false;           // SQR
                groupPMD.Enabled = false;           // PMD
            }
        }

        /// <summary>
        /// ボタン、OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            Int16 dp = 99;

            // The controls are read back into the fields before the write. pmd and sqr come
            // straight from the combos, and lcut is converted from text with format argument 1, so
            // a shown 2.5 becomes 25 under the 0–50 / 0.0–5.0 % pairing.
            pmd = (Int16)cmb_pmd.SelectedValue;
            lcut = (Int16)parent_form.vol_change(txt_lcut.Text, 1);
            sqr = (Int16)cmb_sqr.SelectedIndex;

            // The A/B boxes are read only for a nonzero mode. With pmd 0 the arrays keep their
            // loaded values, which Writing does not send in that mode.
            if (pmd != 0)                   // 演算方式
            {
                if (pmd == 1)               // A：-5.00～105.00% B：-5.00～105.00%
                    dp = 2;

                // Each box is converted with the same dp that Load or the pmd combo used to format
                // it, and the result is narrowed to Int16 for the 16-bit arrays.
                a[0] = (Int16)parent_form.vol_change(txt_a1.Text, dp);
                b[0] = (Int16)parent_form.vol_change(txt_b1.Text, dp);
                a[1] = (Int16)parent_form.vol_change(txt_a2.Text, dp);
                b[1] = (Int16)parent_form.vol_change(txt_b2.Text, dp);
                a[2] = (Int16)parent_form.vol_change(txt_a3.Text, dp);
                b[2] = (Int16)parent_form.vol_change(txt_b3.Text, dp);
                a[3] = (Int16)parent_form.vol_change(txt_a4.Text, dp);
                b[3] = (Int16)parent_form.vol_change(txt_b4.Text, dp);
                a[4] = (Int16)parent_form.vol_change(txt_a5.Text, dp);
                b[4] = (Int16)parent_form.vol_change(txt_b5.Text, dp);
                a[5] = (Int16)parent_form.vol_change(txt_a6.Text, dp);
                b[5] = (Int16)parent_form.vol_change(txt_b6.Text, dp);
                a[6] = (Int16)parent_form.vol_change(txt_a7.Text, dp);
                b[6] = (Int16)parent_form.vol_change(txt_b7.Text, dp);
                a[7] = (Int16)parent_form.vol_change(txt_a8.Text, dp);
                b[7] = (Int16)parent_form.vol_change(txt_b8.Text, dp);
                a[8] = (Int16)parent_form.vol_change(txt_a9.Text, dp);
                b[8] = (Int16)parent_form.vol_change(txt_b9.Text, dp);
                a[9] = (Int16)parent_form.vol_change(txt_a10.Text, dp);
                b[9] = (Int16)parent_form.vol_change(txt_b10.Text, dp);
                a[10] = (Int16)parent_form.vol_change(txt_a11.Text, dp);
                b[10] = (Int16)parent_form.vol_change(txt_b11.Text, dp);
            }

            // This is the write step. When the form is shown as a modal dialog, it closes after
            // this handler returns, because btn_ok's DialogResult is OK.
            ComExec(1, true);     // 書き込む
        }

        #region Lcut
        /// <summary>
        /// テキストボックス、Leaveイベント（Lcut）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_lcut_Leave(object sender, EventArgs e)
        {
            // On leaving, the text is converted with format argument 1 and passed by reference to
            // vol_check with limits 0 and 50. Whatever vol_check leaves is formatted back, so the
            // box shows the checked value that OK will later read. The range hint is then cleared.
            int get_num = 0;
            Int16 dp = 1;
            Int16 dl = 0;
            Int16 dh = 50;

            get_num = parent_form.vol_change(txt_lcut.Text, dp);
            parent_form.vol_check(ref get_num, dl, dh);

            txt_lcut.Text = parent_form.text_change((Int16)get_num, dp);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// テキストボックス、Enterイベント（Lcut）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_lcut_Enter(object sender, EventArgs e)
        {
            // The hint's 0.0 - 5.0 % matches the integer limits 0 to 50 that the Leave handler
            // uses with format argument 1.
            parent_form.Para_Rang_Label("Lcut (0.0 - 5.0 %)");
        }
        #endregion

        #region 制御出力演算方式選択
        /// <summary>
        /// コンボボックス、SelectionChangeCommittedイベント（制御出力演算方式選択）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_pmd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Int16 dp;

            // Nothing happens when the committed value equals the current pmd, so picking the same
            // mode again keeps the typed values. Any real change, even between two nonzero modes,
            // resets every A and B box.
            if (pmd != (Int16)cmb_pmd.SelectedValue)
            {
                // pmd is updated here as well as in btn_ok_Click, so the field follows the combo
                // while the form is open.
                pmd = (Int16)cmb_pmd.SelectedValue;

                if (pmd != 0)                                   // 演算方式
                {
                    txt_a1.Enabled = true;
                    txt_b1.Enabled = true;
                    txt_a2.Enabled = true;
                    txt_b2.Enabled = true;
                    txt_a3.Enabled = true;
                    txt_b3.Enabled = true;
                    txt_a4.Enabled = true;
                    txt_b4.Enabled = true;
                    txt_a5.Enabled = true;
                    txt_b5.Enabled = true;
                    txt_a6.Enabled = true;
                    txt_b6.Enabled = true;
                    txt_a7.Enabled = true;
                    txt_b7.Enabled = true;
                    txt_a8.Enabled = true;
                    txt_b8.Enabled = true;
                    txt_a9.Enabled = true;
                    txt_b9.Enabled = true;
                    txt_a10.Enabled = true;
                    txt_b10.Enabled = true;
                    txt_a11.Enabled = true;
                    txt_b11.Enabled = true;

                    // The new mode picks the format the same way as the Load handler: 2 for pmd 1,
                    // 99 otherwise.
                    dp = 99;

                    if (pmd == 1)                               // -5.00～105.00% or -10000～10000Unit
                        dp = 2;

                    // Values typed under the previous mode are not converted; every box restarts
                    // at a zero formatted for the new mode.
                    txt_a1.Text = parent_form.text_change(0, dp);
                    txt_b1.Text = parent_form.text_change(0, dp);
                    txt_a2.Text = parent_form.text_change(0, dp);
                    txt_b2.Text = parent_form.text_change(0, dp);
                    txt_a3.Text = parent_form.text_change(0, dp);
                    txt_b3.Text = parent_form.text_change(0, dp);
                    txt_a4.Text = parent_form.text_change(0, dp);
                    txt_b4.Text = parent_form.text_change(0, dp);
                    txt_a5.Text = parent_form.text_change(0, dp);
                    txt_b5.Text = parent_form.text_change(0, dp);
                    txt_a6.Text = parent_form.text_change(0, dp);
                    txt_b6.Text = parent_form.text_change(0, dp);
                    txt_a7.Text = parent_form.text_change(0, dp);
                    txt_b7.Text = parent_form.text_change(0, dp);
                    txt_a8.Text = parent_form.text_change(0, dp);
                    txt_b8.Text = parent_form.text_change(0, dp);
                    txt_a9.Text = parent_form.text_change(0, dp);
                    txt_b9.Text = parent_form.text_change(0, dp);
                    txt_a10.Text = parent_form.text_change(0, dp);
                    txt_b10.Text = parent_form.text_change(0, dp);
                    txt_a11.Text = parent_form.text_change(0, dp);
                    txt_b11.Text = parent_form.text_change(0, dp);
                }
                else    // 演算なし
                {
                    // Switching to mode 0 disables and blanks the boxes. btn_ok_Click then skips
                    // them, and Writing leaves the stored table alone.
                    txt_a1.Enabled = false;
                    txt_b1.Enabled = false;
                    txt_a2.Enabled = false;
                    txt_b2.Enabled = false;
                    txt_a3.Enabled = false;
                    txt_b3.Enabled = false;
                    txt_a4.Enabled = false;
                    txt_b4.Enabled = false;
                    txt_a5.Enabled = false;
                    txt_b5.Enabled = false;
                    txt_a6.Enabled = false;
                    txt_b6.Enabled = false;
                    txt_a7.Enabled = false;
                    txt_b7.Enabled = false;
                    txt_a8.Enabled = false;
                    txt_b8.Enabled = false;
                    txt_a9.Enabled = false;
                    txt_b9.Enabled = false;
                    txt_a10.Enabled = false;
                    txt_b10.Enabled = false;
                    txt_a11.Enabled = false;
                    txt_b11.Enabled = false;

                    txt_a1.Text = "";
                    txt_b1.Text = "";
                    txt_a2.Text = "";
                    txt_b2.Text = "";
                    txt_a3.Text = "";
                    txt_b3.Text = "";
                    txt_a4.Text = "";
                    txt_b4.Text = "";
                    txt_a5.Text = "";
                    txt_b5.Text = "";
                    txt_a6.Text = "";
                    txt_b6.Text = "";
                    txt_a7.Text = "";
                    txt_b7.Text = "";
                    txt_a8.Text = "";
                    txt_b8.Text = "";
                    txt_a9.Text = "";
                    txt_b9.Text = "";
                    txt_a10.Text = "";
                    txt_b10.Text = "";
                    txt_a11.Text = "";
                    txt_b11.Text = "";
                }
            }
        }
        #endregion

        #region A値
        /// <summary>
        /// A値の変更
        /// </summary>
        /// <param name="txt_a">テキストボックスのポインタ</param>
        private void txt_a_change(TextBox txt_a)
        {
            // The limits depend on the mode currently in the combo, not on the pmd field. For pmd
            // 1 they are fixed at -500 to 10500 with format argument 2; otherwise they are the scl
            // and sch read from 276, with format argument 99.
            Int32 get_num = 0;
            Int16 dp;
            Int16 dl;
            Int16 dh;

            dp = 99;
            dl = scl;
            dh = sch;

            if ((Int16)cmb_pmd.SelectedValue == 1)   // 演算方式
            {
                dp = 2;
                dl = -500;
                dh = 10500;
            }

            // In pmd 1, text typed above the hint's 105.00 is converted and then handed to
            // vol_check with the upper limit 10500. The box is rewritten with whatever vol_check
            // leaves in get_num.
            get_num = parent_form.vol_change(txt_a.Text, dp);
            parent_form.vol_check(ref get_num, dl, dh);

            // get_num is an Int32, so the converted text can go beyond the 16-bit range before
            // vol_check runs. The narrowing cast comes only after the check, and every limit used
            // fits in Int16.
            txt_a.Text = parent_form.text_change((Int16)get_num, dp);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// A値のHint
        /// </summary>
        /// <param name="no">パラメータ番号</param>
        private void txt_a_hint(int no)
        {
            // The hint is built from the box number and the active mode. Example: box 3 with scl =
            // -100 and sch = 200 in a mode other than 1 shows "A3 (-100 - 200 Unit)", with the raw
            // limits and no formatting.
            if ((Int16)cmb_pmd.SelectedValue == 1)   // 演算方式
            {
                parent_form.Para_Rang_Label("A" + no + " (-5.00 - 105.00 %)");
            }
            else
            {
                parent_form.Para_Rang_Label("A" + no + " (" + scl + " - " + sch + " Unit)");
            }
        }

        /// <summary>
        /// A1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a1_Leave(object sender, EventArgs e)
        {
            // Each A box's Leave runs the shared check on that box, and its Enter shows the hint
            // numbered 1 to 11. A1 is a[0], stored at address 1824.
            txt_a_change(txt_a1);
        }
        private void txt_a1_Enter(object sender, EventArgs e)
        {
            txt_a_hint(1);
        }

        /// <summary>
        /// A2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a2_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a2);
        }
        private void txt_a2_Enter(object sender, EventArgs e)
        {
            txt_a_hint(2);
        }

        /// <summary>
        /// A3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a3_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a3);
        }
        private void txt_a3_Enter(object sender, EventArgs e)
        {
            txt_a_hint(3);
        }

        /// <summary>
        /// A4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a4_Leave(object sender, EventArgs e)
        {
            // A4 is a[3], stored at 1830.
            txt_a_change(txt_a4);
        }
        private void txt_a4_Enter(object sender, EventArgs e)
        {
            txt_a_hint(4);
        }

        /// <summary>
        /// A5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a5_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a5);
        }
        private void txt_a5_Enter(object sender, EventArgs e)
        {
            txt_a_hint(5);
        }

        /// <summary>
        /// A6
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a6_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a6);
        }
        private void txt_a6_Enter(object sender, EventArgs e)
        {
            txt_a_hint(6);
        }

        /// <summary>
        /// A7
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a7_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a7);
        }
        private void txt_a7_Enter(object sender, EventArgs e)
        {
            txt_a_hint(7);
        }

        /// <summary>
        /// A8
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a8_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a8);
        }
        private void txt_a8_Enter(object sender, EventArgs e)
        {
            txt_a_hint(8);
        }

        /// <summary>
        /// A9
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a9_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a9);
        }
        private void txt_a9_Enter(object sender, EventArgs e)
        {
            txt_a_hint(9);
        }

        /// <summary>
        /// A10
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a10_Leave(object sender, EventArgs e)
        {
            txt_a_change(txt_a10);
        }
        private void txt_a10_Enter(object sender, EventArgs e)
        {
            txt_a_hint(10);
        }

        /// <summary>
        /// A11
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_a11_Leave(object sender, EventArgs e)
        {
            // A11 is a[10], stored at 1844, the first word of the last block Reading loads.
            txt_a_change(txt_a11);
        }
        private void txt_a11_Enter(object sender, EventArgs e)
        {
            txt_a_hint(11);
        }
        #endregion

        #region B値
        /// <summary>
        /// B値の変更
        /// </summary>
        /// <param name="txt_sv"></param>
        private void txt_b_change(TextBox txt_sv)
        {
            // The B limits are fixed at -10000 to 10000 with format argument 99 unless pmd 1 is
            // selected, where they match the A limits of -500 to 10500. scl and sch never apply to
            // B.
            Int32 get_num = 0;
            Int16 dp;
            Int16 dl;
            Int16 dh;

            dp = 99;
            dl = -10000;
            dh = 10000;

            if ((Int16)cmb_pmd.SelectedValue == 1)   // 演算方式
            {
                dp = 2;
                dl = -500;
                dh = 10500;
            }

            // The same check-and-reformat path as for the A values: convert, check by reference,
            // narrow to Int16, format back and clear the hint.
            get_num = parent_form.vol_change(txt_sv.Text, dp);
            parent_form.vol_check(ref get_num, dl, dh);
            txt_sv.Text = parent_form.text_change((Int16)get_num, dp);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// B値のHint
        /// </summary>
        /// <param name="no">パラメータ番号</param>
        private void txt_b_hint(int no)
        {
            if ((Int16)cmb_pmd.SelectedValue == 1)   // 演算方式
            {
                parent_form.Para_Rang_Label("B" + no + " (-5.00 - 105.00 %)");
            }
            else
            {
                // Unlike the A hint, the B hint for modes other than 1 has fixed text that matches
                // the fixed limits in txt_b_change.
                parent_form.Para_Rang_Label("B" + no + " (-10000 - 10000 Unit)");
            }
        }

        /// <summary>
        /// B1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b1_Leave(object sender, EventArgs e)
        {
            // B1 is b[0], stored at 1825, one address above A1.
            txt_b_change(txt_b1);
        }
        private void txt_b1_Enter(object sender, EventArgs e)
        {
            txt_b_hint(1);
        }

        /// <summary>
        /// B2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b2_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b2);
        }
        private void txt_b2_Enter(object sender, EventArgs e)
        {
            txt_b_hint(2);
        }

        /// <summary>
        /// B3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b3_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b3);
        }
        private void txt_b3_Enter(object sender, EventArgs e)
        {
            txt_b_hint(3);
        }

        /// <summary>
        /// B4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b4_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b4);
        }
        private void txt_b4_Enter(object sender, EventArgs e)
        {
            txt_b_hint(4);
        }

        /// <summary>
        /// B5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b5_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b5);
        }
        private void txt_b5_Enter(object sender, EventArgs e)
        {
            txt_b_hint(5);
        }

        /// <summary>
        /// B6
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b6_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b6);
        }
        private void txt_b6_Enter(object sender, EventArgs e)
        {
            txt_b_hint(6);
        }

        /// <summary>
        /// B7
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b7_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b7);
        }
        private void txt_b7_Enter(object sender, EventArgs e)
        {
            txt_b_hint(7);
        }

        /// <summary>
        /// B8
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b8_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b8);
        }
        private void txt_b8_Enter(object sender, EventArgs e)
        {
            txt_b_hint(8);
        }

        /// <summary>
        /// B9
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b9_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b9);
        }
        private void txt_b9_Enter(object sender, EventArgs e)
        {
            txt_b_hint(9);
        }

        /// <summary>
        /// B10
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b10_Leave(object sender, EventArgs e)
        {
            txt_b_change(txt_b10);
        }
        private void txt_b10_Enter(object sender, EventArgs e)
        {
            txt_b_hint(10);
        }

        /// <summary>
        /// B11
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_b11_Leave(object sender, EventArgs e)
        {
            // B11 is b[10], stored at 1845, the last table address before pmd at 1846.
            txt_b_change(txt_b11);
        }
        private void txt_b11_Enter(object sender, EventArgs e)
        {
            txt_b_hint(11);
        }
        #endregion

        #region SQR
        /// <summary>
        /// コンボボックス、SelectionChangeCommittedイベント（SQR出力演算方式選択）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_sqr_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The Lcut box follows the SQR choice only when lini is set: index 0 turns it off and
            // index 1 turns it on. Its text is kept either way and is still read by btn_ok_Click,
            // though Writing sends it only when sqr is 1.
            if (lini)                               // Lcut・SQR有
            {
                if (cmb_sqr.SelectedIndex == 0)     // 演算方式（なし）
                {
                    txt_lcut.Enabled = false;       // Lcutは変更不可
                }
                else
                {
                    txt_lcut.Enabled = true;        // Lcutは変更可能
                }
            }
            else                                    // Lcut・SQR無
            {
                // Without lini both controls are forced off again, as in the Load handler.
                cmb_sqr.Enabled = false;            // 変更不可
                txt_lcut.Enabled = false;           // 変更不可
            }
        }
        #endregion

        #region "Windows フォーム デザイナで生成されたコード "
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on a Dispose(true) call when it exists; base.Dispose
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使用して変更できます。  
        // コード エディタを使用して変更しないでください。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_SqPm));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupSQR = new System.Windows.Forms.GroupBox();
            this.cmb_sqr = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_lcut = new System.Windows.Forms.TextBox();
            this.groupPMD = new System.Windows.Forms.GroupBox();
            this.groupOUT = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_b11 = new System.Windows.Forms.TextBox();
            this.txt_b10 = new System.Windows.Forms.TextBox();
            this.txt_b9 = new System.Windows.Forms.TextBox();
            this.txt_b8 = new System.Windows.Forms.TextBox();
            this.txt_b7 = new System.Windows.Forms.TextBox();
            this.txt_b6 = new System.Windows.Forms.TextBox();
            this.txt_b5 = new System.Windows.Forms.TextBox();
            this.txt_b4 = new System.Windows.Forms.TextBox();
            this.txt_b3 = new System.Windows.Forms.TextBox();
            this.txt_b2 = new System.Windows.Forms.TextBox();
            this.txt_b1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_pmd = new System.Windows.Forms.ComboBox();
            this.groupIN = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_a11 = new System.Windows.Forms.TextBox();
            this.txt_a10 = new System.Windows.Forms.TextBox();
            this.txt_a9 = new System.Windows.Forms.TextBox();
            this.txt_a8 = new System.Windows.Forms.TextBox();
            this.txt_a7 = new System.Windows.Forms.TextBox();
            this.txt_a6 = new System.Windows.Forms.TextBox();
            this.txt_a5 = new System.Windows.Forms.TextBox();
            this.txt_a4 = new System.Windows.Forms.TextBox();
            this.txt_a3 = new System.Windows.Forms.TextBox();
            this.txt_a2 = new System.Windows.Forms.TextBox();
            this.txt_a1 = new System.Windows.Forms.TextBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupSQR.SuspendLayout();
            this.groupPMD.SuspendLayout();
            this.groupOUT.SuspendLayout();
            this.groupIN.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // groupSQR
            // 
            this.groupSQR.Controls.Add(this.cmb_sqr);
            this.groupSQR.Controls.Add(this.label1);
            this.groupSQR.Controls.Add(this.txt_lcut);
            resources.ApplyResources(this.groupSQR, "groupSQR");
            this.groupSQR.Name = "groupSQR";
            this.groupSQR.TabStop = false;
            // 
            // cmb_sqr
            // 
            this.cmb_sqr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_sqr, "cmb_sqr");
            this.cmb_sqr.FormattingEnabled = true;
            this.cmb_sqr.Items.AddRange(new object[] {
            resources.GetString("cmb_sqr.Items"),
            resources.GetString("cmb_sqr.Items1")});
            this.cmb_sqr.Name = "cmb_sqr";
            this.cmb_sqr.SelectionChangeCommitted += new System.EventHandler(this.cmb_sqr_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txt_lcut
            // 
            resources.ApplyResources(this.txt_lcut, "txt_lcut");
            this.txt_lcut.Name = "txt_lcut";
            this.txt_lcut.Enter += new System.EventHandler(this.txt_lcut_Enter);
            this.txt_lcut.Leave += new System.EventHandler(this.txt_lcut_Leave);
            // 
            // groupPMD
            // 
            this.groupPMD.Controls.Add(this.groupOUT);
            this.groupPMD.Controls.Add(this.label2);
            this.groupPMD.Controls.Add(this.cmb_pmd);
            this.groupPMD.Controls.Add(this.groupIN);
            resources.ApplyResources(this.groupPMD, "groupPMD");
            this.groupPMD.Name = "groupPMD";
            this.groupPMD.TabStop = false;
            // 
            // groupOUT
            // 
            this.groupOUT.Controls.Add(this.label14);
            this.groupOUT.Controls.Add(this.label15);
            this.groupOUT.Controls.Add(this.label16);
            this.groupOUT.Controls.Add(this.label17);
            this.groupOUT.Controls.Add(this.label18);
            this.groupOUT.Controls.Add(this.label19);
            this.groupOUT.Controls.Add(this.label20);
            this.groupOUT.Controls.Add(this.label21);
            this.groupOUT.Controls.Add(this.label22);
            this.groupOUT.Controls.Add(this.label23);
            this.groupOUT.Controls.Add(this.label24);
            this.groupOUT.Controls.Add(this.txt_b11);
            this.groupOUT.Controls.Add(this.txt_b10);
            this.groupOUT.Controls.Add(this.txt_b9);
            this.groupOUT.Controls.Add(this.txt_b8);
            this.groupOUT.Controls.Add(this.txt_b7);
            this.groupOUT.Controls.Add(this.txt_b6);
            this.groupOUT.Controls.Add(this.txt_b5);
            this.groupOUT.Controls.Add(this.txt_b4);
            this.groupOUT.Controls.Add(this.txt_b3);
            this.groupOUT.Controls.Add(this.txt_b2);
            this.groupOUT.Controls.Add(this.txt_b1);
            resources.ApplyResources(this.groupOUT, "groupOUT");
            this.groupOUT.Name = "groupOUT";
            this.groupOUT.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txt_b11
            // 
            resources.ApplyResources(this.txt_b11, "txt_b11");
            this.txt_b11.Name = "txt_b11";
            this.txt_b11.Enter += new System.EventHandler(this.txt_b11_Enter);
            this.txt_b11.Leave += new System.EventHandler(this.txt_b11_Leave);
            // 
            // txt_b10
            // 
            resources.ApplyResources(this.txt_b10, "txt_b10");
            this.txt_b10.Name = "txt_b10";
            this.txt_b10.Enter += new System.EventHandler(this.txt_b10_Enter);
            this.txt_b10.Leave += new System.EventHandler(this.txt_b10_Leave);
            // 
            // txt_b9
            // 
            resources.ApplyResources(this.txt_b9, "txt_b9");
            this.txt_b9.Name = "txt_b9";
            this.txt_b9.Enter += new System.EventHandler(this.txt_b9_Enter);
            this.txt_b9.Leave += new System.EventHandler(this.txt_b9_Leave);
            // 
            // txt_b8
            // 
            resources.ApplyResources(this.txt_b8, "txt_b8");
            this.txt_b8.Name = "txt_b8";
            this.txt_b8.Enter += new System.EventHandler(this.txt_b8_Enter);
            this.txt_b8.Leave += new System.EventHandler(this.txt_b8_Leave);
            // 
            // txt_b7
            // 
            resources.ApplyResources(this.txt_b7, "txt_b7");
            this.txt_b7.Name = "txt_b7";
            this.txt_b7.Enter += new System.EventHandler(this.txt_b7_Enter);
            this.txt_b7.Leave += new System.EventHandler(this.txt_b7_Leave);
            // 
            // txt_b6
            // 
            resources.ApplyResources(this.txt_b6, "txt_b6");
            this.txt_b6.Name = "txt_b6";
            this.txt_b6.Enter += new System.EventHandler(this.txt_b6_Enter);
            this.txt_b6.Leave += new System.EventHandler(this.txt_b6_Leave);
            // 
            // txt_b5
            // 
            resources.ApplyResources(this.txt_b5, "txt_b5");
            this.txt_b5.Name = "txt_b5";
            this.txt_b5.Enter += new System.EventHandler(this.txt_b5_Enter);
            this.txt_b5.Leave += new System.EventHandler(this.txt_b5_Leave);
            // 
            // txt_b4
            // 
            resources.ApplyResources(this.txt_b4, "txt_b4");
            this.txt_b4.Name = "txt_b4";
            this.txt_b4.Enter += new System.EventHandler(this.txt_b4_Enter);
            this.txt_b4.Leave += new System.EventHandler(this.txt_b4_Leave);
            // 
            // txt_b3
            // 
            resources.ApplyResources(this.txt_b3, "txt_b3");
            this.txt_b3.Name = "txt_b3";
            this.txt_b3.Enter += new System.EventHandler(this.txt_b3_Enter);
            this.txt_b3.Leave += new System.EventHandler(this.txt_b3_Leave);
            // 
            // txt_b2
            // 
            resources.ApplyResources(this.txt_b2, "txt_b2");
            this.txt_b2.Name = "txt_b2";
            this.txt_b2.Enter += new System.EventHandler(this.txt_b2_Enter);
            this.txt_b2.Leave += new System.EventHandler(this.txt_b2_Leave);
            // 
            // txt_b1
            // 
            resources.ApplyResources(this.txt_b1, "txt_b1");
            this.txt_b1.Name = "txt_b1";
            this.txt_b1.Enter += new System.EventHandler(this.txt_b1_Enter);
            this.txt_b1.Leave += new System.EventHandler(this.txt_b1_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_pmd
            // 
            this.cmb_pmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_pmd, "cmb_pmd");
            this.cmb_pmd.FormattingEnabled = true;
            this.cmb_pmd.Items.AddRange(new object[] {
            resources.GetString("cmb_pmd.Items"),
            resources.GetString("cmb_pmd.Items1")});
            this.cmb_pmd.Name = "cmb_pmd";
            this.cmb_pmd.SelectionChangeCommitted += new System.EventHandler(this.cmb_pmd_SelectionChangeCommitted);
            // 
            // groupIN
            // 
            this.groupIN.Controls.Add(this.label13);
            this.groupIN.Controls.Add(this.label12);
            this.groupIN.Controls.Add(this.label11);
            this.groupIN.Controls.Add(this.label10);
            this.groupIN.Controls.Add(this.label9);
            this.groupIN.Controls.Add(this.label8);
            this.groupIN.Controls.Add(this.label7);
            this.groupIN.Controls.Add(this.label6);
            this.groupIN.Controls.Add(this.label5);
            this.groupIN.Controls.Add(this.label4);
            this.groupIN.Controls.Add(this.label3);
            this.groupIN.Controls.Add(this.txt_a11);
            this.groupIN.Controls.Add(this.txt_a10);
            this.groupIN.Controls.Add(this.txt_a9);
            this.groupIN.Controls.Add(this.txt_a8);
            this.groupIN.Controls.Add(this.txt_a7);
            this.groupIN.Controls.Add(this.txt_a6);
            this.groupIN.Controls.Add(this.txt_a5);
            this.groupIN.Controls.Add(this.txt_a4);
            this.groupIN.Controls.Add(this.txt_a3);
            this.groupIN.Controls.Add(this.txt_a2);
            this.groupIN.Controls.Add(this.txt_a1);
            resources.ApplyResources(this.groupIN, "groupIN");
            this.groupIN.Name = "groupIN";
            this.groupIN.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_a11
            // 
            resources.ApplyResources(this.txt_a11, "txt_a11");
            this.txt_a11.Name = "txt_a11";
            this.txt_a11.Enter += new System.EventHandler(this.txt_a11_Enter);
            this.txt_a11.Leave += new System.EventHandler(this.txt_a11_Leave);
            // 
            // txt_a10
            // 
            resources.ApplyResources(this.txt_a10, "txt_a10");
            this.txt_a10.Name = "txt_a10";
            this.txt_a10.Enter += new System.EventHandler(this.txt_a10_Enter);
            this.txt_a10.Leave += new System.EventHandler(this.txt_a10_Leave);
            // 
            // txt_a9
            // 
            resources.ApplyResources(this.txt_a9, "txt_a9");
            this.txt_a9.Name = "txt_a9";
            this.txt_a9.Enter += new System.EventHandler(this.txt_a9_Enter);
            this.txt_a9.Leave += new System.EventHandler(this.txt_a9_Leave);
            // 
            // txt_a8
            // 
            resources.ApplyResources(this.txt_a8, "txt_a8");
            this.txt_a8.Name = "txt_a8";
            this.txt_a8.Enter += new System.EventHandler(this.txt_a8_Enter);
            this.txt_a8.Leave += new System.EventHandler(this.txt_a8_Leave);
            // 
            // txt_a7
            // 
            resources.ApplyResources(this.txt_a7, "txt_a7");
            this.txt_a7.Name = "txt_a7";
            this.txt_a7.Enter += new System.EventHandler(this.txt_a7_Enter);
            this.txt_a7.Leave += new System.EventHandler(this.txt_a7_Leave);
            // 
            // txt_a6
            // 
            resources.ApplyResources(this.txt_a6, "txt_a6");
            this.txt_a6.Name = "txt_a6";
            this.txt_a6.Enter += new System.EventHandler(this.txt_a6_Enter);
            this.txt_a6.Leave += new System.EventHandler(this.txt_a6_Leave);
            // 
            // txt_a5
            // 
            resources.ApplyResources(this.txt_a5, "txt_a5");
            this.txt_a5.Name = "txt_a5";
            this.txt_a5.Enter += new System.EventHandler(this.txt_a5_Enter);
            this.txt_a5.Leave += new System.EventHandler(this.txt_a5_Leave);
            // 
            // txt_a4
            // 
            resources.ApplyResources(this.txt_a4, "txt_a4");
            this.txt_a4.Name = "txt_a4";
            this.txt_a4.Enter += new System.EventHandler(this.txt_a4_Enter);
            this.txt_a4.Leave += new System.EventHandler(this.txt_a4_Leave);
            // 
            // txt_a3
            // 
            resources.ApplyResources(this.txt_a3, "txt_a3");
            this.txt_a3.Name = "txt_a3";
            this.txt_a3.Enter += new System.EventHandler(this.txt_a3_Enter);
            this.txt_a3.Leave += new System.EventHandler(this.txt_a3_Leave);
            // 
            // txt_a2
            // 
            resources.ApplyResources(this.txt_a2, "txt_a2");
            this.txt_a2.Name = "txt_a2";
            this.txt_a2.Enter += new System.EventHandler(this.txt_a2_Enter);
            this.txt_a2.Leave += new System.EventHandler(this.txt_a2_Leave);
            // 
            // txt_a1
            // 
            resources.ApplyResources(this.txt_a1, "txt_a1");
            this.txt_a1.Name = "txt_a1";
            this.txt_a1.Enter += new System.EventHandler(this.txt_a1_Enter);
            this.txt_a1.Leave += new System.EventHandler(this.txt_a1_Leave);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // FP33_SqPm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupSQR);
            this.Controls.Add(this.groupPMD);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_SqPm";
            this.Load += new System.EventHandler(this.FP33_SqPm_Load);
            this.groupSQR.ResumeLayout(false);
            this.groupSQR.PerformLayout();
            this.groupPMD.ResumeLayout(false);
            this.groupPMD.PerformLayout();
            this.groupOUT.ResumeLayout(false);
            this.groupOUT.PerformLayout();
            this.groupIN.ResumeLayout(false);
            this.groupIN.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fm">コントロールのポインタ</param>
        public FP33_SqPm(Priroza fm)
            : base(fm)
        {
            //この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// btn_cancel is the form's CancelButton with DialogResult Cancel, so clicking it or
        /// pressing Escape closes the form without running btn_ok_Click or any write.
        /// </summary>
        private System.Windows.Forms.Button btn_cancel;
        /// <summary>
        /// btn_ok carries DialogResult OK and is the only control wired to btn_ok_Click.
        /// </summary>
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The A boxes sit in groupIN and the B boxes in groupOUT, both inside groupPMD. Disabling
        /// groupPMD in the Load handler therefore locks all 22 boxes together with cmb_pmd.
        /// </summary>
        private System.Windows.Forms.TextBox txt_a11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_a10;
        private System.Windows.Forms.GroupBox groupSQR;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// txt_lcut and cmb_sqr sit in groupSQR, which the Load handler disables as a whole when
        /// exe_flg is set.
        /// </summary>
        private System.Windows.Forms.TextBox txt_lcut;
        /// <summary>
        /// cmb_pmd is a DropDownList, so only listed entries can be chosen. The Load handler passes
        /// it by reference to the parent form to build its list before pmd is selected by value.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_pmd;
        private System.Windows.Forms.GroupBox groupPMD;
        private System.Windows.Forms.GroupBox groupOUT;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_b11;
        private System.Windows.Forms.TextBox txt_b10;
        private System.Windows.Forms.TextBox txt_b9;
        private System.Windows.Forms.TextBox txt_b8;
        private System.Windows.Forms.TextBox txt_b7;
        private System.Windows.Forms.TextBox txt_b6;
        private System.Windows.Forms.TextBox txt_b5;
        private System.Windows.Forms.TextBox txt_b4;
        private System.Windows.Forms.TextBox txt_b3;
        private System.Windows.Forms.TextBox txt_b2;
        private System.Windows.Forms.TextBox txt_b1;
        private System.Windows.Forms.GroupBox groupIN;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_a9;
        private System.Windows.Forms.TextBox txt_a8;
        private System.Windows.Forms.TextBox txt_a7;
        private System.Windows.Forms.TextBox txt_a6;
        private System.Windows.Forms.TextBox txt_a5;
        private System.Windows.Forms.TextBox txt_a4;
        private System.Windows.Forms.TextBox txt_a3;
        private System.Windows.Forms.TextBox txt_a2;
        private System.Windows.Forms.TextBox txt_a1;
        /// <summary>
        /// cmb_sqr is a DropDownList with two resource items, and sqr indexes it directly, so sqr
        /// is expected to be 0 or 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_sqr;
        #endregion
    }
} //end of root namespace
