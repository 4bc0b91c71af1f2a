/*
 * Shows the settings of an FP33 program in a read-only grid and saves them to, or loads them from,
 * a binary file. On Load, ViewInit reads the fields of the FP33_PROG held in prog_form and fills
 * one row per setting with a code, a description and a value, formatting numbers and times through
 * the inherited parent_form. The save button has prog_form prepare its save data and serializes
 * prog_form.Save_data with BinaryFormatter. The read button deserializes a file through
 * PatternDataBinder, which limits the types the file may name, passes an FP33_Pattern_Data result
 * to prog_form.read_save_data and rebuilds the grid, so prog_form is the one piece of state that
 * display and file handling share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace priroza
{
    /// <summary>
    /// setting display for program mode
    /// </summary>
    public class FP33_PatternParameters : BaseSetForm
    {
        /// <summary>
        /// Source of every value shown and the target of a file read; ViewInit dereferences it
        /// throughout, so it must be set before the form's Load event fires.
        /// </summary>
        public FP33_PROG prog_form;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_close;
        /// <summary>
        /// Public so other code can reach the grid; ViewInit only ever writes cells 0 to 2 of each
        /// row, leaving the fourth column empty.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public FP33_PatternParameters()
        {
            // This constructor leaves prog_form unset, so a form built this way fails in ViewInit
            // at Load unless prog_form is assigned first.
            InitializeComponent();
        }

        /// <summary>
        /// fm goes to the base form, and pm becomes the program whose settings are listed, read
        /// into and saved from.
        /// </summary>
        public FP33_PatternParameters(Priroza fm, FP33_PROG pm)
            : base(fm)
        {
            this.prog_form = pm;

            InitializeComponent();
        }

        /// <summary>
        /// The grid is filled only when the form loads and again after a successful file read;
        /// nothing else refreshes it.
        /// </summary>
        private void PatternParameters_Load(object sender, EventArgs e)
        {
            ViewInit();
        }

        /// <summary>
        /// Rebuilds the whole grid from prog_form. It writes 15 fixed rows, then for each pattern
        /// 14 rows plus 1, 3 and 3 optional rows chosen by bits of m_op_flg, then 19 rows per step.
        /// Example: ptn_cnt 1, end_step[0] 2 and no option bits give 15 + 14 + 2 × 19 = 67 rows.
        /// </summary>
        private void ViewInit()
        {
            // i is the index of the row just added. This holds only because the grid is cleared
            // first (a file read builds it again) and AllowUserToAddRows is false, so there is no
            // trailing new-row line. Every block must add one row before writing Rows[i] and
            // increment i after it.
            int i = 0;

            // Clearing first is what lets a second call after a file read replace the rows instead
            // of appending, and keeps i matched to the row index.
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add();
            // Column 0 takes a short code, column 1 a description and column 2 the value, all from
            // resource strings except the value.
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_PRG_MD;	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PROG_MODE;	//	"Operation mode";
            // A prog_mode of 0 shows PRG; any other value, not only 1, shows FIX.
            if (prog_form.prog_mode == 0)
                dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_PRG;		//	"PRG";
            else
                dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_FIX;		//	"FIX";
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_ST_PTN;	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_START_PTN;	//	"Pattern number of start point in the program";
            // The start pattern number is shown as a plain integer, without the parent_form
            // formatting used for most other values.
            dataGridView1.Rows[i].Cells[2].Value = prog_form.str_ptn.ToString();
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_PTN_MOD;	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PTN_COUNT;	//	"Number of pattern";
            // ptn_cnt is also the bound of the pattern loop below, so this row states how many
            // pattern blocks follow.
            dataGridView1.Rows[i].Cells[2].Value = prog_form.ptn_cnt.ToString();
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_TIME_MOD;	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_TIMEMODE;	//	"Setting time mode";
            // Only 0 gives the hour/minute text; every other time_unit value shows the sec/min
            // text.
            if (prog_form.time_unit == 0)
                dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_TIME_HM;	//	"hour/minute";
            else
                dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_TIME_MS;	//	"sec/min";
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SHT_MOD;	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_SHTMODE;
            // stop_mode 0 shows OFF and any non-zero value ON.
            if (prog_form.stop_mode == 0)
                dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_OFF;		//	OFF;
            else
                dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_ON;		//	"ON";
            i++;

            dataGridView1.Rows.Add();
            // Nine fixed SV rows follow, one per element fix_sv[0] to fix_sv[8]; the code gets a
            // digit 1 to 9 appended, so fix_sv[0] is labelled with MSG_SV + "1".
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "1";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            // Each fixed SV goes through text_change with 99 as the second argument, the same
            // argument used for the start SV, soak zone, event, DO and step SV values below.
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[0], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "2";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[1], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "3";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[2], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "4";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[3], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "5";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[4], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "6";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[5], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "7";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[6], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "8";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[7], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV + "9";	//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_FIX_SV;		//	 Fix SV
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[8], 99); //	 T/C
            i++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_SV_NO;		//	Property
            dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_EXE_SVNO;	//	"Execting SV NO";
            // The executing SV number goes through text_change with 0 as the second argument, as
            // do the step numbers, counts and PID numbers in the pattern blocks.
            dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.sv_no, 0); //	 T/C
            i++;

            // One block per pattern, iptn 0 to ptn_cnt - 1; with ptn_cnt 0 or less no pattern rows
            // are added and the grid ends after the 15 fixed rows.
            for (int iptn = 0; iptn < prog_form.ptn_cnt; iptn++)
            {
                // Two-digit, one-based pattern number with a trailing space: iptn 0 gives "01 "
                // and iptn 11 gives "12 ".
                string Sptn = (iptn + 1).ToString("D2") + " ";
                dataGridView1.Rows.Add();
                // A heading row for the pattern; only column 0 is filled and the description and
                // value stay empty.
                dataGridView1.Rows[i].Cells[0].Value = Properties.Resources.MSG_PATTERN + Sptn + Properties.Resources.MSG_DATA;	//	Property
                i++;

                dataGridView1.Rows.Add();
                // Pattern codes are "P", the padded number and a resource suffix, e.g. "P01 "
                // followed by MSG_ST_STP for the first pattern.
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_ST_STP;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_START_STP;	//	"Pattern No.  Start Step Number";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.str_step[iptn], 0);         //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_STP;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_END_STEP; //	"Pattern No.  Number of steps";
                // end_step[iptn] is also the number of step blocks listed for this pattern in the
                // step loop further down.
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.end_step[iptn], 0);       //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_RPT;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_PTN_EXEC_CNT;	//	"Pattern No.  Number of times";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.exec_cnt[iptn], 0);          //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_ST_SV;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_START_SV;	//	"Pattern No.  Start process value";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.start_sv[iptn], 99);  //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_GUA_Z;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_GUA_ZONE; 	//	"Pattern No.  Guarantee soak zone";
                // A soak zone of 0 is shown as OFF rather than as the number 0.
                if (prog_form.gua_zone[iptn] == 0)
                    dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_OFF;		//	OFF;
                else
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.gua_zone[iptn], 99); //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_GUA_T;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_GUA_TIME;	//	"Pattern No.  Guarantee soak time";
                // The soak time row tests gua_zone, not gua_time, so both soak rows read OFF
                // together whenever the zone is 0, whatever gua_time holds.
                if (prog_form.gua_zone[iptn] == 0)
                    dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_OFF;				//	OFF;
                else
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.gua_time[iptn], prog_form.time_mode
                        , prog_form.time_keta, 0);          //	Time
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_PV_ST;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_PV_START;	//	"Pattern No.  Start PV";
                // Only the on or off state of pv_start is shown; any non-zero value reads ON.
                if (prog_form.pv_start[iptn] == 0)
                    dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_OFF;				//	OFF;
                else
                    dataGridView1.Rows[i].Cells[2].Value = Properties.Resources.MSG_ON;				//	"ON";
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_RPT_ST;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_RPT_SSTEP;	//	"Pattern No.  Start step number of time";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.rep_sstp[iptn], 0);       //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_RPT_ED;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_RPT_ESTEP;	//	"Pattern No.  End step number of time";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.rep_estp[iptn], 0);       //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_STP_RPT;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_RPT; 	//	"Pattern No.  Step Repetition count";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.rep_scnt[iptn], 0);         //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_EV1;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_EV1 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  Event 1 Step status";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev1[iptn], 99);     //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_EV2;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_EV2 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  Event 2 Step status";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev2[iptn], 99);     //	T/C
                i++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_EV3;	//	Property
                dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_EV3 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  Event 3 Step status";
                dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev3[iptn], 99);     //	T/C
                i++;

                // The test requires every bit of EVOP_ON to be set in m_op_flg; when it fails the
                // Event 4 row is skipped and i is not advanced, so later rows move up by one.
                if ((prog_form.m_op_flg & prog_form.EVOP_ON) == prog_form.EVOP_ON)
                {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_EV4;								//	Property
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_EV4 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  Event 4 Step status";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev4[iptn], 99);    //	 T/C
                    i++;
                }

                // The DO1OP_ON bit adds three rows, for DO1 to DO3, all or none.
                if ((prog_form.m_op_flg & prog_form.DO1OP_ON) == prog_form.DO1OP_ON)
                {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_DO1;							    //	Property
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_DO1 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  DO1 Step status";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_do1[iptn], 99);    //	 T/C
                    i++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_DO2;							    //	Property
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_DO2 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  DO2 Step status";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_do2[iptn], 99);    //	 T/C
                    i++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_DO3;							    //	Property
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_DO3 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  DO3 Step status";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_do3[iptn], 99);    //	 T/C
                    i++;
                }

                // The DO2OP_ON bit adds three more rows, for DO4 to DO6, independently of the
                // DO1OP_ON bit.
                if ((prog_form.m_op_flg & prog_form.DO2OP_ON) == prog_form.DO2OP_ON)
                {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_DO4;							    //	Property
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_DO4 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  DO4 Step status";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_do4[iptn], 99);    //	 T/C
                    i++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_DO5;							    //	Property
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_DO5 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  DO5 Step status";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_do5[iptn], 99);    //	 T/C
                    i++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + Properties.Resources.MSG_DO6;							   //	Property
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_DO6 + " " + Properties.Resources.MSG_LEVEL;	//	"Pattern No.  DO6 Step status";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.ptn_do6[iptn], 99);    //	 T/C
                    i++;
                }

                // Lists steps 1 to end_step[iptn] of this pattern; an end_step of 0 adds no step
                // rows. Each step adds exactly 19 rows: SV, time, PID number and an on and off
                // time for each of TS1 to TS8.
                for (int istep = 0; istep < prog_form.end_step[iptn]; istep++)
                {
                    // Two-digit, one-based step number: istep 2 gives "03".
                    string Sstep = (istep + 1).ToString("D2");

                    // Offset of this pattern's first step in the flat step arrays, the block
                    // iptn * STEP_MAX that FP33_PROG reads and writes.
                    int sindex = iptn * prog_form.STEP_MAX;

                    //	SV
                    dataGridView1.Rows.Add();
                    // Step codes join pattern and step, e.g. "P01 S03_" followed by MSG_SV for the
                    // third step of the first pattern; Sptn already ends with a space.
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_SV;	//	"Pattern No.  Step No.  SV";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_SV_VOL;	//	"Pattern No.  Step No. Temperature or humidity or PV setting value";
                    // Element sindex + istep is step istep of pattern iptn; for the second
                    // pattern's third step that is STEP_MAX + 2.
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.step_sv[sindex + istep], 99);   //	 T/C
                    i++;

                    //	TM
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TM;	//	"Pattern No.  Step No.  Time"
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_STP_TIME;	//	Pattern No.  Step No.  Segment time
                    // The step time uses time_change with last argument 0, as the soak time does;
                    // the TS on and off times below pass 1 instead.
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.step_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 0);       //	Time
                    i++;

                    //	PE
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_PE;	//	"Pattern No.  Step No.  PID Coefficient No.";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_PID_NO;	//	"Pattern No.  Step No.  PID Coefficient No.";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.text_change(prog_form.step_pid[sindex + istep], 0);              //	T/C
                    i++;

                    //	TS1on
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS1_ON;	//	"Pattern No.  Step No.  TS1 On time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_ON_TIME;	//	"Pattern No.  Step No.  TS1 On time";
                    // All sixteen TS rows read from separate on and off arrays with the same index
                    // sindex + istep and the same time_mode and time_keta as the step time.
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts1on_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS1off
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS1_OFF;	//	"Pattern No.  Step No.  TS1 Off time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_OFF_TIME;	//	"Pattern No.  Step No.  TS1 Off time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts1of_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS2on
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS2_ON;	//	"Pattern No.  Step No.  TS2 On time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_ON_TIME;	//	"Pattern No.  Step No.  TS2 On time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts2on_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS2off
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS2_OFF;	//	"Pattern No.  Step No.  TS2 Off time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_OFF_TIME;	//	"Pattern No.  Step No.  TS2 Off time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts2of_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS3on
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS3_ON;	//	"Pattern No.  Step No.  TS3 On time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG3 + " " + Properties.Resources.MSG_ON_TIME;	//	"Pattern No.  Step No.  TS3 On time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts3on_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS3off
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS3_OFF;	//	"Pattern No.  Step No.  TS3 Off time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG3 + " " + Properties.Resources.MSG_OFF_TIME;	//	"Pattern No.  Step No.  TS3 Off time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts3of_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS4on
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS4_ON;	//	"Pattern No.  Step No.  TS4 On time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG4 + " " + Properties.Resources.MSG_ON_TIME;	//	"Pattern No.  Step No.  TS4 On time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts4on_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS4off
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS4_OFF;	//	"Pattern No.  Step No.  TS4 Off time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG4 + " " + Properties.Resources.MSG_OFF_TIME;	//	"Pattern No.  Step No.  TS4 Off time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts4of_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;


                    //	TS5on
                    dataGridView1.Rows.Add();
                    // TS5 to TS8 repeat the TS1 to TS4 layout exactly, changing only the arrays
                    // read and the resource strings used.
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS5_ON;	//	"Pattern No.  Step No.  TS5 On time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG5 + " " + Properties.Resources.MSG_ON_TIME;	//	"Pattern No.  Step No.  TS5 On time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts5on_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS5off
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS5_OFF;	//	"Pattern No.  Step No.  TS5 Off time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG5 + " " + Properties.Resources.MSG_OFF_TIME;	//	"Pattern No.  Step No.  TS5 Off time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts5of_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS6on
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS6_ON;	//	"Pattern No.  Step No.  TS6 On time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG6 + " " + Properties.Resources.MSG_ON_TIME;	//	"Pattern No.  Step No.  TS6 On time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts6on_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS6off
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS6_OFF;	//	"Pattern No.  Step No.  TS6 Off time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG6 + " " + Properties.Resources.MSG_OFF_TIME;	//	"Pattern No.  Step No.  TS6 Off time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts6of_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;


                    //	TS7on
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS7_ON;	//	"Pattern No.  Step No.  TS7 On time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG7 + " " + Properties.Resources.MSG_ON_TIME;	//	"Pattern No.  Step No.  TS7 On time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts7on_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS7off
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS7_OFF;	//	"Pattern No.  Step No.  TS7 Off time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG7 + " " + Properties.Resources.MSG_OFF_TIME;	//	"Pattern No.  Step No.  TS7 Off time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts7of_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS8on
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS8_ON;	//	"Pattern No.  Step No.  TS8 On time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG8 + " " + Properties.Resources.MSG_ON_TIME;	//	"Pattern No.  Step No.  TS8 On time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts8on_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    i++;

                    //	TS8off
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[i].Cells[0].Value = "P" + Sptn + "S" + Sstep + "_" + Properties.Resources.MSG_TS8_OFF;	//	"Pattern No.  Step No.  TS8 Off time";
                    dataGridView1.Rows[i].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + Sptn + Properties.Resources.MSG_STEP_NO + Sstep + " " + Properties.Resources.MSG_TIME_SIG8 + " " + Properties.Resources.MSG_OFF_TIME;	//	"Pattern No.  Step No.  TS8 Off time";
                    dataGridView1.Rows[i].Cells[2].Value = parent_form.time_change(prog_form.ts8of_tm[sindex + istep]
                        , prog_form.time_mode, prog_form.time_keta, 1);    //	Time
                    // After the last TS8 off row, i is the total row count so far, ready for the
                    // next step or the next pattern's heading.
                    i++;
                }
            }

            // Replaces the header font set in InitializeComponent; it runs on every rebuild, so
            // after a file read the header font is set again.
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("MS UI Gothic", 9, FontStyle.Regular);
            // Clearing the current cell removes the highlight the grid would otherwise place on
            // its first cell after the rows are added.
            dataGridView1.CurrentCell = null;

            return;
        }

        #region save
        /// <summary>
        /// Asks for a file name and, only on OK, writes the program's save data there; Cancel
        /// writes nothing.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            // The filter offers the .fp33 type first and all files second.
            dlg.Filter = "FP33_Program|*.fp33|All File|*.*";
            dlg.Filter = "FP33_Program|*.fp33|All File|*.*";
            // The dialog starts with the name Pattern1; the extension comes from the selected
            // filter.
            dlg.FileName = "Pattern1";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // make_save_data runs first, and Save_data is read only after it returns, so the
                // file gets whatever that call has put in place for the current program.
                prog_form.make_save_data();

                // The chosen path, full and possibly existing, goes straight to WriteBinaryData.
                WriteBinaryData(dlg.FileName, prog_form.Save_data);
            }
            // Disposed on both the OK and the cancel path.
            dlg.Dispose();
        }

        /// <summary>
        /// If the file exists, after deleting it, newly write it.
        /// </summary>
        /// <param name="File_Name">file name(full path)</param>
        /// <param name="ClassData">structure to write</param>
        public static void WriteBinaryData(string File_Name, object ClassData)
        {
            // Serializes the whole object graph of ClassData in BinaryFormatter's format;
            // ReadBinaryData reads that format back.
            BinaryFormatter binFormatter = new BinaryFormatter();
            // FileMode.Create makes the file or truncates an existing one, so an old file is fully
            // replaced.
            FileStream fileStream = new FileStream(File_Name, FileMode.Create, FileAccess.Write);
            // Every type in the graph must be serializable, or Serialize throws.
            binFormatter.Serialize(fileStream, ClassData);
            fileStream.Close();
        }
        #endregion
        #region read
        /// <summary>
        /// Loads a file chosen by the user, replaces prog_form's data with it when it holds an
        /// FP33_Pattern_Data, and shows the result.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "FP33_Program|*.fp33|All File|*.*";
            dlg.FileName = "";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                object obj;
                // On a deserialization failure ReadBinaryData has already shown the error and
                // returns obj as null.
                ReadBinaryData(dlg.FileName, out obj);
                // A null result or an object of any other type stops here without changing
                // prog_form or the grid.
                if (!(obj is FP33_Pattern_Data)) return;

                // Only this call changes the program's data from the file; the grid still shows
                // the old values until it is rebuilt.
                prog_form.read_save_data((FP33_Pattern_Data)obj);

                // Rebuilds the grid so the rows match the loaded data, including any change in
                // ptn_cnt, end_step or option bits.
                ViewInit();
            }
        }

        /// <summary>
        /// Read the serialized binary data file.
        /// </summary>
        /// <param name="File_Name">file name(full path).</param>
        /// <param name="ClassData">Structure containing undefined, previously serialized objects.</param>
        public static void ReadBinaryData(string File_Name, out object ClassData)
        {
            // An out parameter must be assigned on every path; null is what the caller sees when
            // deserialization fails.
            ClassData = null;
            BinaryFormatter binFormatter = new BinaryFormatter();
            // The binder is consulted for each type named in the stream, so a file naming any type
            // outside its list is rejected before that type is loaded.
            binFormatter.Binder = new PatternDataBinder();
            // The using block closes the file whether deserialization succeeds or fails.
            using (FileStream fileStream = new FileStream(File_Name, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    // Deserialize returns the root object of the graph, which the caller then
                    // checks for its expected type.
                    ClassData = binFormatter.Deserialize(fileStream);
                }
                catch (Exception e)
                {
                    // Errors from Deserialize, including the binder's SerializationException, are
                    // reported in a message box instead of being passed to the caller.
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Allows only this program's own types and simple value types to be read back.
        /// </summary>
        private sealed class PatternDataBinder : SerializationBinder
        {
            /// <summary>
            /// Names of the simple mscorlib types a file may contain; types from this program's own
            /// assembly are allowed separately in BindToType.
            /// </summary>
            private static readonly HashSet<string> allowedSystemTypes = new HashSet<string>
            {
                "System.Boolean", "System.Byte", "System.SByte", "System.Char",
                "System.Int16", "System.UInt16", "System.Int32", "System.UInt32",
                "System.Int64", "System.UInt64", "System.Single", "System.Double",
                "System.Decimal", "System.String", "System.DateTime"
            };

            /// <summary>
            /// Turns each assembly and type name read from the file into a Type, or throws. There
            /// are three outcomes: this program's assembly, an mscorlib type from the list, or
            /// rejection.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Assemblies are compared by simple name only, so version, culture and key parts
                // in the stored name do not matter.
                string ownAssembly = typeof(FP33_PatternParameters).Assembly.GetName().Name;
                // AssemblyName parses the stored full name, e.g. "mscorlib, Version=…,
                // PublicKeyToken=…", down to "mscorlib".
                string simpleAssembly = new System.Reflection.AssemblyName(assemblyName).Name;

                // Any type of this program's own assembly is accepted; GetType with true throws if
                // the name does not exist there.
                if (simpleAssembly == ownAssembly)
                    return typeof(FP33_PatternParameters).Assembly.GetType(typeName, true);

                string baseName = typeName;
                // Cutting at the first '[' reduces "System.Int32[]" to "System.Int32", so arrays
                // of listed types pass. A generic such as "System.Collections.Generic.List`1[[…]]"
                // becomes "System.Collections.Generic.List`1", which is not listed.
                int bracket = baseName.IndexOf('[');
                if (bracket >= 0)
                    baseName = baseName.Substring(0, bracket);

                // Only mscorlib is considered here; the full type and assembly name are then
                // resolved, with true making an unresolvable name throw.
                if (simpleAssembly == "mscorlib" && allowedSystemTypes.Contains(baseName))
                    return Type.GetType(typeName + ", " + assemblyName, true);

                // Every other type stops deserialization; ReadBinaryData catches this exception
                // and shows its message.
                throw new SerializationException("Unexpected type in file: " + typeName);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container, when there is one, before the base form's
        /// own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid is read-only with no user-added rows, which the row
        /// indexing in ViewInit relies on. btn_close is both AcceptButton and CancelButton and has
        /// DialogResult Cancel, so Enter, Esc and a click all close the dialog. Text, sizes and
        /// positions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP33_PatternParameters));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.btn_close = new Button();
            this.btn_read = new Button();
            this.btn_save = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            // btn_close
            //
            this.btn_close.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btn_close, "btn_close");
            this.btn_close.Name = "btn_close";
            this.btn_close.UseVisualStyleBackColor = true;
            //
            // btn_read
            //
            resources.ApplyResources(this.btn_read, "btn_read");
            this.btn_read.Name = "btn_read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            //
            // btn_save
            //
            resources.ApplyResources(this.btn_save, "btn_save");
            this.btn_save.Name = "btn_save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("SimSun", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //
            // Column1
            //
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // Column2
            //
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // Column3
            //
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // Column4
            //
            dataGridViewCellStyle6.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // FP33_PatternParameters
            //
            this.AcceptButton = this.btn_close;
            this.CancelButton = this.btn_close;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btn_read);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP33_PatternParameters";
            this.Load += new EventHandler(this.PatternParameters_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
