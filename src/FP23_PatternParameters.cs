/*
 * Shows every parameter of the program held in prog_form as rows of a three-column grid (short
 * code, description, formatted value), and ViewInit rebuilds that grid from nothing on load and
 * after a file is read. The rows that appear depend on the data itself: ptn_cnt sets the number of
 * pattern blocks, each pattern's end_step sets the number of step blocks, bits in m_op_flg add
 * extra output rows, and version_info chooses between per-pattern and per-step time-signal rows.
 * Value text comes either from parent_form's text_change and time_change helpers or from resource
 * strings for coded choices. Saving asks prog_form to build its save object and writes it with
 * BinaryFormatter; reading deserializes through a binder that admits only FP23_Pattern_Data,
 * passes the result to prog_form and calls ViewInit again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Resources;

namespace priroza
{
    public partial class FP23_PatternParameters : BaseSetForm
    {
        /// <summary>
        /// The program object that every displayed value is read from and that save and read both
        /// go through. The grid holds no data of its own, so a change to prog_form shows only after
        /// ViewInit runs again.
        /// </summary>
        public FP23_PROG prog_form;
        /// <summary>
        /// Calls the base's parameterless constructor and leaves prog_form null. ViewInit
        /// dereferences prog_form when the form loads, so prog_form must be assigned before a form
        /// built this way is shown.
        /// </summary>
        public FP23_PatternParameters()
        {
            InitializeComponent();
        }
        /// <summary>
        /// fm goes to the base constructor and pm becomes prog_form. pm must be non-null, since
        /// ViewInit reads its fields as soon as the form loads.
        /// </summary>
        public FP23_PatternParameters(Priroza fm, FP23_PROG pm)
            : base(fm)
        {
            // Assigned before InitializeComponent, and in any case before the load handler can
            // run, so the first ViewInit sees it.
            prog_form = pm;
            InitializeComponent();
        }

        /// <summary>
        /// Event handler that only calls ViewInit. The rebuild after reading a file calls ViewInit
        /// directly rather than going through here.
        /// </summary>
        private void PatternParameters_Load(object sender, EventArgs e)
        {
            ViewInit();
        }

        /// <summary>
        /// Rebuilds the whole grid from prog_form. The row count follows the data: 11 fixed rows,
        /// then per pattern a heading and 18 rows, 4 more for each option group whose bits are set,
        /// and 32 time-signal rows when version_info is 0. Each step adds 3 rows, plus 16 more when
        /// version_info is 1. Example: ptn_cnt 2, version_info 0, no option bits and end_step {3,
        /// 2} give 11 + (19+32+9) + (19+32+6) = 128 rows.
        /// </summary>
        private void ViewInit()
        {
            // Index of the row being filled. The grid starts empty, and each block adds one row,
            // writes its cells at lineq, then increments, so lineq always names the row just
            // added. A block that added a row but skipped the increment would have its cells
            // overwritten by the next block.
            int lineq = 0;

            // Clearing first is what makes a second call correct after a file is read. Without it,
            // new rows would be appended after the old ones while lineq restarts at 0, so the
            // values would land in the old rows.
            dataGridView1.Rows.Clear();

            // *********PRG MD:Program Format
            dataGridView1.Rows.Add();
            // Columns 0 and 1 take their text from the resource table, so the short code and
            // description follow whichever resource set is in use.
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_PRG_MD;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PROG_MODE;
            // Only prog_mode 0 maps to MSG_PRG; every other value, not just 1, shows MSG_FIX.
            if (prog_form.prog_mode == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_PRG;
            else dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_FIX;
            lineq++;

            // *********STR_PTN:Start Pattern
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_ST_PTN;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_START_PTN;
            // The start pattern is converted to short and printed with ToString, so the cell shows
            // it as a signed 16-bit number without going through parent_form's formatting helpers.
            short temp1 = (short)(prog_form.str_ptn);
            dataGridView1.Rows[lineq].Cells[2].Value = temp1.ToString();
            lineq++;

            // *********PTN_CNT:Pattern Count
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_PTN_MOD;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PTN_COUNT;
            // ptn_cnt is shown here and also bounds the pattern loop below, so the value in this
            // row and the number of pattern blocks that follow agree.
            short temp2 = (short)(prog_form.ptn_cnt);
            dataGridView1.Rows[lineq].Cells[2].Value = temp2.ToString();
            lineq++;

            // *********TIME_UNIT:TimeMode
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_TIME_MOD;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_TIMEMODE;
            // time_unit 0 shows MSG_TIME_HM; any other value shows MSG_TIME_MS.
            if (prog_form.time_unit == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_TIME_HM;
            else dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_TIME_MS;
            lineq++;

            // *********STOP_MODE:Shoot　Mode
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_SHT_MOD;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_SHTMODE;
            // stop_mode 0 shows MSG_OFF; any nonzero value shows MSG_ON.
            if (prog_form.stop_mode == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
            else dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_ON;
            lineq++;

            // *********SO_MODE:SCO Mode
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_SCO_MOD;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_SCOVER_MODE;
            // Three-way choice: so_mode 0 gives MSG_HLD and 1 gives MSG__RUN. Every other value,
            // including any out of range, falls through to MSG__RST.
            if (prog_form.so_mode == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_HLD;
            else if (prog_form.so_mode == 1) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG__RUN;
            else dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG__RST;
            lineq++;

            // *********PROG_WAIT:Program Wait Mode
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_PRG_WAIT;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PROG_WAIT;
            // Program wait, advance mode and advance time all go through time_change with the
            // argument set 1, 0, 0. The per-pattern time rows below use the same set, while the
            // per-step time-signal rows pass 0, 0, 1.
            dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.prog_wait, 1, 0, 0);
            lineq++;

            // *********ADV_MODE:Advance Time Mode
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_ADV_MD;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_ADV_MODE;
            dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.adv_mode, 1, 0, 0);
            lineq++;

            // *********ADV_TM:Advance Time 
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_ADV_TM;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_ADV_TIME;
            dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.adv_time, 1, 0, 0);
            lineq++;

            // *********FIX_SV:固定値SV
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_SV1;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_FIX_SV;
            // Values passed to text_change use 99 or 0 as the second argument. fix_sv, start_sv,
            // gua_zone, the EV and DO levels and step_sv pass 99; pid_no, fix_move, step numbers,
            // counts and step_pid pass 0. A new row of the same kind should keep the same
            // argument.
            dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.fix_sv, 99);
            lineq++;

            // *********PID_NO:固定PID
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_FIXPID;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_FIX_PID_NO;
            dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.pid_no, 0);
            lineq++;

            // ********FIX_MV:MVアウトプット
            dataGridView1.Rows.Add();
            dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_FIX_MV;
            dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_FIX_MOVE;
            dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.fix_move, 0);
            lineq++;

            // One block per pattern, with q running from 0 to ptn_cnt-1. With ptn_cnt 0 or less no
            // pattern rows are made, and the grid ends after the 11 fixed rows. Every per-pattern
            // array is indexed by q, so each must hold at least ptn_cnt entries.
            for (int q = 0; q < prog_form.ptn_cnt; q++)
            {
                // *******PTN_DATA(Pattern)
                string p;
                // Two-digit, one-based pattern label with a trailing space: q 0 gives "01 " and q
                // 11 gives "12 ". It prefixes both the code ("P01 ...") and the description of
                // every row in this pattern, so the space sits between the number and the resource
                // text.
                p = (q + 1).ToString("D2") + " ";
                dataGridView1.Rows.Add();
                // Heading row: only column 0 is set and columns 1 and 2 stay empty, but it still
                // takes a row index, hence the increment.
                dataGridView1.Rows[lineq].Cells[0].Value = Properties.Resources.MSG_PATTERN + p + Properties.Resources.MSG_DATA;
                lineq++;
                // *********Pq_STR_STP:Start Step
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_ST_STP;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_START_STP;
                // Start step of this pattern, a plain number formatted with 0.
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.str_step[q], 0);
                lineq++;

                // *********Pq_STP:End Step
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_STP;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_END_STEP;
                // The step loop below draws end_step[q] step blocks numbered from 01, whatever
                // str_step[q] holds. The number of step blocks therefore matches the end step
                // shown here.
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.end_step[q], 0);
                lineq++;

                // *********Pq_RPT:Pattern Repeat Count
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_RPT;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_PTN_EXEC_CNT;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.exec_cnt[q], 0);
                lineq++;

                // *********Pq_ST_SV:開始SV
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_ST_SV;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_START_SV;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.start_sv[q], 99);
                lineq++;

                // *********Pq_GUA_Z:Guarant Zone
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_GUA_Z;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_GUA_ZONE;
                // A zero guarantee zone shows MSG_OFF instead of a number. Any nonzero value is
                // formatted through text_change with 99, like the other SV-type values.
                if (prog_form.gua_zone[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.gua_zone[q], 99);
                lineq++;

                // *********Pq_GUA_T:Gurant Time
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_GUA_T;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_GUA_TIME;
                // The guarantee time is always formatted as a time; unlike the zone above, zero
                // has no MSG_OFF case.
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.gua_time[q], 1, 0, 0);
                lineq++;

                // *********Pq_PV_ST:PV Start Mode
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_PV_ST;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_PV_START;
                // pv_start is a flag: 0 shows MSG_OFF and anything else shows MSG_ON.
                if (prog_form.pv_start[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                else dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_ON;
                lineq++;

                // ********Pq_RPT_ST:パターンリピート開始ステップ
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_RPT_ST;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_RPT_SSTEP;
                // The repeat start step, repeat end step and step repeat count are plain numbers
                // formatted with 0. Unlike the guarantee zone, a zero here is shown as a number,
                // not as MSG_OFF.
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.rep_sstp[q], 0);
                lineq++;

                // *********Pq_RPT_ED:パターンリピート終了ステップ
                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_RPT_ED;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_RPT_ESTEP;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.rep_estp[q], 0);
                lineq++;

                // *********Pq_STP_RPT:ステップリピートカウント
                dataGridView1.Rows.Add();
                // The step repeat count comes from rep_scnt[q]; its code cell uses MSG_STP_RPT,
                // while the pattern repeat count further up uses MSG_RPT.
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_STP_RPT;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_RPT;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.rep_scnt[q], 0);
                lineq++;

                // *********Pq_EV1～3,DO1～5:EV1～3,DO1～5
                dataGridView1.Rows.Add();
                // EV1 to EV3 and DO1 to DO5 are shown for every pattern, whatever the option bits.
                // The description joins the pattern label, the signal name and MSG_LEVEL with
                // spaces, e.g. MSG_PATTERN_NO + "01 " + MSG_EV1 + " " + MSG_LEVEL.
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_EV1;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_EV1 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev1[q], 99);
                lineq++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_EV2;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_EV2 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev2[q], 99);
                lineq++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_EV3;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_EV3 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev3[q], 99);
                lineq++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO1;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO1 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do1[q], 99);
                lineq++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO2;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO2 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do2[q], 99);
                lineq++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO3;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO3 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do3[q], 99);
                lineq++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO4;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO4 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do4[q], 99);
                lineq++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO5;
                dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO5 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do5[q], 99);
                lineq++;


                // *********Pq_DO6～9:DO6～DO9
                if ((prog_form.m_op_flg & prog_form.OP_DIO) == prog_form.OP_DIO)
                {
                    // DO6 to DO9 appear only when every bit of OP_DIO is set in m_op_flg; because
                    // the masked value is compared with the whole mask, a mask of several bits
                    // needs all of them. These rows sit right after DO5, so with the option on,
                    // every later row of the pattern moves down by 4.
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO6;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO6 + " " + Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do6[q], 99);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO7;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO7 + " " + Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do7[q], 99);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO8;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO8 + " " + Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do8[q], 99);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO9;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO9 + " " + Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do9[q], 99);
                    lineq++;
                }
                // *********Pq_DO10～13:DO10～DO13
                if ((prog_form.m_op_flg & prog_form.OP_DO) == prog_form.OP_DO)
                {
                    // The same test with OP_DO adds DO10 to DO13. The two option groups are
                    // checked independently, so a pattern block can carry 0, 4 or 8 extra DO rows.
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO10;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO10 + " " + Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do10[q], 99);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO11;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO11 + " " + Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do11[q], 99);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO12;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO12 + " " + Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do12[q], 99);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_DO13;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_DO13 + " " + Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ptn_do13[q], 99);
                    lineq++;
                }
                // TS1,TS2
                if (prog_form.version_info == 0)
                {
                    // Per-pattern time signals appear only when version_info is exactly 0: four
                    // rows (on step, off step, on time, off time) for each of TS1 to TS8, 32 rows
                    // in all. Here the ts arrays are indexed by the pattern number q. When
                    // version_info is 1, the same ts*_tm arrays are read per step below instead,
                    // and any other version_info value shows neither set.
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS1STP + Properties.Resources.MSG_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                    // A step number of 0 shows MSG_OFF; any other value is formatted with
                    // text_change and 0. The code cell joins MSG_TS1STP and MSG_ON with no
                    // separator, while the description separates its parts with spaces.
                    if (prog_form.ts1on_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts1on_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS1STP + Properties.Resources.MSG_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts1of_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts1of_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS1_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_ON_TIME;
                    // On and off times use time_change with 1, 0, 0, the same argument set as the
                    // other per-pattern times such as gua_time.
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts1on_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS1_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_OFF_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts1of_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS2STP + Properties.Resources.MSG_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts2on_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts2on_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS2STP + Properties.Resources.MSG_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts2of_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts2of_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS2_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_ON_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts2on_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS2_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_OFF_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts2of_tm[q], 1, 0, 0);
                    lineq++;
                    // TS3,TS4
                    dataGridView1.Rows.Add();
                    // TS3 and TS4 follow the TS1 layout with their own ts3 and ts4 arrays. A
                    // change to the row set of one signal has to be repeated for all eight signals
                    // to keep the codes and offsets in step.
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS3STP + Properties.Resources.MSG_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG3 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts3on_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts3on_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS3STP + Properties.Resources.MSG_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG3 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts3of_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts3of_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS3_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG3 + " " + Properties.Resources.MSG_ON_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts3on_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS3_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG3 + " " + Properties.Resources.MSG_OFF_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts3of_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS4STP + Properties.Resources.MSG_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG4 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts4on_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts4on_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS4STP + Properties.Resources.MSG_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG4 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts4of_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts4of_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS4_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG4 + " " + Properties.Resources.MSG_ON_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts4on_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS4_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG4 + " " + Properties.Resources.MSG_OFF_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts4of_tm[q], 1, 0, 0);
                    lineq++;
                    // TS5,TS6
                    dataGridView1.Rows.Add();
                    // Within each signal the row order is the same: on step, off step, on time,
                    // off time. So signal n starts 4×(n−1) rows after the first time-signal row of
                    // the pattern; TS5, for example, starts 16 rows in.
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS5STP + Properties.Resources.MSG_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG5 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts5on_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts5on_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS5STP + Properties.Resources.MSG_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG5 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts5of_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts5of_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS5_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG5 + " " + Properties.Resources.MSG_ON_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts5on_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS5_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG5 + " " + Properties.Resources.MSG_OFF_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts5of_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS6STP + Properties.Resources.MSG_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG6 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts6on_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts6on_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS6STP + Properties.Resources.MSG_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG6 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts6of_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts6of_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS6_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG6 + " " + Properties.Resources.MSG_ON_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts6on_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS6_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG6 + " " + Properties.Resources.MSG_OFF_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts6of_tm[q], 1, 0, 0);
                    lineq++;
                    // TS7,TS8
                    dataGridView1.Rows.Add();
                    // TS7 and TS8 close the block. After TS8's off-time row come this pattern's
                    // step rows; if end_step[q] is 0 or less, the next pattern heading follows
                    // instead, or nothing after the last pattern.
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS7STP + Properties.Resources.MSG_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG7 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts7on_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts7on_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS7STP + Properties.Resources.MSG_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG7 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts7of_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts7of_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS7_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG7 + " " + Properties.Resources.MSG_ON_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts7on_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS7_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG7 + " " + Properties.Resources.MSG_OFF_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts7of_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS8STP + Properties.Resources.MSG_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG8 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts8on_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts8on_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS8STP + Properties.Resources.MSG_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG8 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                    if (prog_form.ts8of_st[q] == 0) dataGridView1.Rows[lineq].Cells[2].Value = Properties.Resources.MSG_OFF;
                    else dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.ts8of_st[q], 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS8_ON;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG8 + " " + Properties.Resources.MSG_ON_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts8on_tm[q], 1, 0, 0);
                    lineq++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + Properties.Resources.MSG_TS8_OFF;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_TIME_SIG8 + " " + Properties.Resources.MSG_OFF_TIME;
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts8of_tm[q], 1, 0, 0);
                    lineq++;
                }


                // Step rows for this pattern, with s running from 0 to end_step[q]-1; a zero or
                // negative end_step gives no step rows. The step arrays must have room up to index
                // v + end_step[q] - 1.
                for (int s = 0; s < prog_form.end_step[q]; s++)
                {
                    // ********STEP_DATA(Step)
                    // ********Pq_Sr_Sv:ステップデータ設定値
                    string u;
                    int v;

                    // One-based, two-digit step label without a trailing space: s 0 gives "01".
                    // Codes take the form "P" + p + "S" + u + "_" + resource, e.g. "P01 S03_" then
                    // MSG_SV for pattern 1, step 3.
                    u = (s + 1).ToString("D2");
                    // Base offset of this pattern's steps in the flat step arrays: step_sv,
                    // step_tm, step_pid and, with version_info 1, the ts*_tm arrays. Step s of
                    // pattern q is read at v + s. The value depends only on q, so it is the same
                    // on every pass of this loop. Example: if get_step_index returns 10 for q,
                    // step 3 (s 2) reads index 12.
                    v = prog_form.get_step_index(q);
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_SV;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_SV_VOL;
                    // The step SV goes through text_change with 99, matching the pattern-level SV
                    // values.
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.step_sv[v + s], 99);
                    lineq++;

                    // *******Pq_Sr_Tm:ステップデータ保持時間
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TM;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_STP_TIME;
                    // The step time uses time_change with 1, 0, 0, the per-pattern argument set;
                    // the step time-signal times below use 0, 0, 1 instead.
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.step_tm[v + s], 1, 0, 0);
                    lineq++;
                    // ********Pq_Sr_PE:ステップデータPID番号
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_PE;
                    dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_PID_NO;
                    // The PID number per step is formatted with 0, like the fixed PID at the top.
                    dataGridView1.Rows[lineq].Cells[2].Value = parent_form.text_change(prog_form.step_pid[v + s], 0);
                    lineq++;
                    // Per-step time signals appear only when version_info is exactly 1, as the
                    // counterpart of the per-pattern block above: an on time and an off time for
                    // each of TS1 to TS8, 16 rows per step. With this set each step adds 19 rows
                    // instead of 3, so a pattern with end_step 5 gets 95 step rows.
                    if (prog_form.version_info == 1)
                    {
                        // *********Pq_Sr_TS1_On:TS1のオンタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS1_ON;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_ON_TIME;
                        // Here ts1on_tm is indexed by v + s rather than by q, and time_change gets
                        // 0, 0, 1. When version_info is 1, the ts*_tm arrays must therefore cover
                        // the flat step range, not just the pattern count.
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts1on_tm[v + s], 0, 0, 1);
                        lineq++;

                        // **********Pq_Sr_TS1_Of:TS1のオフタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS1_OFF;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_OFF_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts1of_tm[v + s], 0, 0, 1);
                        lineq++;

                        // *********Pq_Sr_TS2_On:TS2のオンタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS2_ON;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_ON_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts2on_tm[v + s], 0, 0, 1);
                        lineq++;

                        // **********Pq_Sr_TS2_Of:TS2のオフタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS2_OFF;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_OFF_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts2of_tm[v + s], 0, 0, 1);
                        lineq++;

                        // *********Pq_Sr_TS3_On:TS3のオンタイム
                        dataGridView1.Rows.Add();
                        // TS3 to TS8 repeat the on/off pair at index v + s. Within a step, signal
                        // n's on-time row lies 3 + 2×(n−1) rows after the SV row; TS3's on time,
                        // for example, is 7 rows after it.
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS3_ON;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG3 + " " + Properties.Resources.MSG_ON_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts3on_tm[v + s], 0, 0, 1);
                        lineq++;

                        // **********Pq_Sr_TS3_Of:TS3のオフタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS3_OFF;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG3 + " " + Properties.Resources.MSG_OFF_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts3of_tm[v + s], 0, 0, 1);
                        lineq++;

                        // *********Pq_Sr_TS4_On:TS4のオンタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS4_ON;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG4 + " " + Properties.Resources.MSG_ON_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts4on_tm[v + s], 0, 0, 1);
                        lineq++;

                        // **********Pq_Sr_TS4_Of:TS4のオフタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS4_OFF;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG4 + " " + Properties.Resources.MSG_OFF_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts4of_tm[v + s], 0, 0, 1);
                        lineq++;

                        // *********Pq_Sr_TS5_On:TS5のオンタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS5_ON;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG5 + " " + Properties.Resources.MSG_ON_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts5on_tm[v + s], 0, 0, 1);
                        lineq++;

                        // **********Pq_Sr_TS5_Of:TS5のオフタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS5_OFF;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG5 + " " + Properties.Resources.MSG_OFF_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts5of_tm[v + s], 0, 0, 1);
                        lineq++;

                        // *********Pq_Sr_TS6_On:TS6のオンタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS6_ON;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG6 + " " + Properties.Resources.MSG_ON_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts6on_tm[v + s], 0, 0, 1);
                        lineq++;

                        // **********Pq_Sr_TS6_Of:TS6のオフタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS6_OFF;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG6 + " " + Properties.Resources.MSG_OFF_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts6of_tm[v + s], 0, 0, 1);
                        lineq++;

                        // *********Pq_Sr_TS7_On:TS7のオンタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS7_ON;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG7 + " " + Properties.Resources.MSG_ON_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts7on_tm[v + s], 0, 0, 1);
                        lineq++;

                        // **********Pq_Sr_TS7_Of:TS7のオフタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS7_OFF;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG7 + " " + Properties.Resources.MSG_OFF_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts7of_tm[v + s], 0, 0, 1);
                        lineq++;

                        // *********Pq_Sr_TS8_On:TS8のオンタイム
                        dataGridView1.Rows.Add();
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS8_ON;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG8 + " " + Properties.Resources.MSG_ON_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts8on_tm[v + s], 0, 0, 1);
                        lineq++;

                        // **********Pq_Sr_TS8_Of:TS8のオフタイム
                        dataGridView1.Rows.Add();
                        // Last row of a step. The next row is the next step's SV row, or the next
                        // pattern heading after the final step.
                        dataGridView1.Rows[lineq].Cells[0].Value = "P" + p + "S" + u + "_" + Properties.Resources.MSG_TS8_OFF;
                        dataGridView1.Rows[lineq].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + p + Properties.Resources.MSG_STEP_NO + u + " " + Properties.Resources.MSG_TIME_SIG8 + " " + Properties.Resources.MSG_OFF_TIME;
                        dataGridView1.Rows[lineq].Cells[2].Value = parent_form.time_change(prog_form.ts8of_tm[v + s], 0, 0, 1);
                        lineq++;
                    }
                }
            }
            // Styling and selection are set once all rows exist. The column header font is fixed
            // at 9-point regular, and clearing CurrentCell leaves no cell selected once the grid
            // is filled.
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("MS UI Gothic", 9, FontStyle.Regular);
            dataGridView1.CurrentCell = null;
            return;

        }

        /// <summary>
        /// Save handler: the filter follows version_info, giving .fp23A for 1 and .fp23 for every
        /// other value, the same rule the read dialog uses. The default name is Pattern1, and
        /// cancelling the dialog writes nothing.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            if (prog_form.version_info == 1)
            {
                dlg.Filter = "FP23_Program|*.fp23A|All File|*.*";
            }
            else
            {
                dlg.Filter = "FP23_Program|*.fp23|All File|*.*";
            }
            dlg.FileName = "Pattern1";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // make_save_data is called before Save_data is passed on, and only once the user
                // has confirmed a file name.
                prog_form.make_save_data();
                WriteBinaryData(dlg.FileName, prog_form.Save_data);
            }
            // This line follows the if, so the dialog is disposed on both the OK and cancel paths.
            dlg.Dispose();
        }

        /// <summary>
        /// Serializes the object graph rooted at ClassData into File_Name with BinaryFormatter.
        /// FileMode.Create makes a new file or truncates an existing one, so an older file of that
        /// name is replaced. ClassData and everything it references must be marked serializable, or
        /// Serialize throws a SerializationException, which is not caught here and reaches the
        /// caller. The stream records full type names, which ReadBinaryData's binder checks against
        /// FP23_Pattern_Data.
        /// </summary>
        public static void WriteBinaryData(string File_Name, object ClassData)
        {
            BinaryFormatter Bf = new BinaryFormatter();

            FileStream FS = new FileStream(File_Name, FileMode.Create, FileAccess.Write);

            //バイナリ化したオブジェクトをファイルに保存する
            Bf.Serialize(FS, ClassData);

            // Close flushes the stream and releases the file handle, so the file can be opened
            // again at once.
            FS.Close();
        }

        /// <summary>
        /// Read handler: uses the same filter rule as saving and deserializes the chosen file. Only
        /// if the result is an FP23_Pattern_Data does it hand it to prog_form and redraw.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            //拡張子==.FP23
            if (prog_form.version_info == 1)
            {
                dlg.Filter = "FP23_Program|*.fp23A|All File|*.*";
            }
            else
            {
                dlg.Filter = "FP23_Program|*.fp23|All File|*.*";
            }
            // An empty name opens the dialog with no file preselected.
            dlg.FileName = "";


            if (dlg.ShowDialog() == DialogResult.OK)
            {
                object llc;
                // llc is null whenever deserialization failed, and the error has already been
                // shown by then. The type test below treats that case like a wrong type.
                ReadBinaryData(dlg.FileName, out llc);
                // The is test rejects both null and any other type. The method then returns
                // without touching prog_form, so the grid keeps showing the earlier data.
                if (!(llc is FP23_Pattern_Data)) return;
                FP23_Pattern_Data temp = (FP23_Pattern_Data)llc;
                // read_save_data runs before ViewInit, so the rebuilt grid shows the data just
                // loaded. ViewInit clears the rows first, so the row count can change with the new
                // ptn_cnt, end_step, option bits and version_info.
                prog_form.read_save_data(temp);
                ViewInit();
            }
        }
        /// <summary>
        /// Deserializes File_Name into ClassData, which starts as null and stays null if
        /// Deserialize throws. Every type name in the stream passes through PatternDataBinder, so
        /// any named type other than FP23_Pattern_Data stops the read with a
        /// SerializationException. That and any other exception from Deserialize is shown in a
        /// message box and not rethrown. An error opening the file happens before the try and
        /// reaches the caller.
        /// </summary>
        public static void ReadBinaryData(string File_Name, out object ClassData)
        {
            ClassData = null;

            BinaryFormatter bf = new BinaryFormatter();
            // Set before Deserialize, so each type name read from the stream goes through
            // BindToType instead of the formatter's normal type resolution.
            bf.Binder = new PatternDataBinder();

            // using closes the stream on every path out of the block, including after a caught
            // exception.
            using (FileStream FS = new FileStream(File_Name, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    //バイナリファイルに保存されたオブジェクトを復元する
                    ClassData = bf.Deserialize(FS);
                }
                catch (System.Exception ex)
                {
                    // Only the exception message is shown; the caller learns of the failure solely
                    // through ClassData still being null.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        // Only the pattern data type may be read back. Its short and bool fields and arrays carry
        // no type name, so they do not pass through here.
        private sealed class PatternDataBinder : SerializationBinder
        {
            /// <summary>
            /// Returns FP23_Pattern_Data only when typeName equals its full name. assemblyName is
            /// not examined, so the type is accepted whatever assembly name the file recorded. Any
            /// other name, such as one from a class that was renamed or moved to another namespace,
            /// throws a SerializationException with the rejected name as its message, which
            /// ReadBinaryData catches and displays.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(FP23_Pattern_Data).FullName)
                    return typeof(FP23_Pattern_Data);
                throw new SerializationException(typeName);
            }
        }


    }
}
