/*
 * Shows the program-pattern settings held by an SRS10A_PROG form as a read-only grid, and saves or
 * loads them as a binary file. ViewInit rebuilds the grid from prog_form's fields on Load and
 * again after each successful read. It lays out fixed rows first, then a block per pattern with
 * optional event rows and three rows per step. Saving has prog_form fill its Save_data with
 * make_save_data and serializes that object. Reading deserializes through PatternDataBinder, which
 * admits only SRS10A_Pattern_Data, and hands the result to read_save_data before redrawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using priroza.Properties;

namespace priroza
{
    public partial class SRS10A_PatternParameters : BaseSetForm
    {
        /// <summary>
        /// Source of every value the grid shows and the target of loaded data; ViewInit
        /// dereferences it on Load, so a form that is shown must be built with the two-argument
        /// constructor.
        /// </summary>
        public SRS10A_PROG prog_form;
        public SRS10A_PatternParameters()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores pm before InitializeComponent and passes fm on to BaseSetForm.
        /// </summary>
        public SRS10A_PatternParameters(Priroza fm, SRS10A_PROG pm) : base(fm)
        {
            prog_form = pm;
            InitializeComponent();
        }

        private void PatternParameters_Load(object sender, EventArgs e)
        {
            ViewInit();
        }
        /// <summary>
        /// Clearing the rows first lets this run again after a file read without appending a second
        /// copy. Rows.Add appends to the end, so after each Add the new row sits at position index,
        /// and index then moves on. Any added or removed Add call must keep index in step. Example:
        /// ptn_cnt 1, end_step[0] 2, no ev_md in 1..6 gives 8 fixed rows, 1 pattern heading, 5
        /// pattern rows and 6 step rows, 20 rows in all.
        /// </summary>
        private void ViewInit()
        {
            int index=0;
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add();
            dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_PRG_MD;
            dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PROG_MODE;
            // A prog_mode of 0 shows MSG_PRG; any other value shows MSG_FIX.
            if (prog_form.prog_mode == 0) {
                dataGridView1.Rows[index].Cells[2].Value = Properties.Resources.MSG_PRG;
            }
            else {
                dataGridView1.Rows[index].Cells[2].Value = Properties.Resources.MSG_FIX;
            }
            index++;
            dataGridView1.Rows.Add();
            dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_ST_PTN;
            dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_START_PTN;
            short sv = prog_form.str_ptn;
            dataGridView1.Rows[index].Cells[2].Value = sv.ToString();
            index++;
            dataGridView1.Rows.Add();
            dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_PTN_MOD;
            dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PTN_COUNT;
            short ptn = prog_form.ptn_cnt;
            dataGridView1.Rows[index].Cells[2].Value = ptn.ToString();
            index++;
            dataGridView1.Rows.Add();
            dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_TIME_MOD;
            dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_TIMEMODE;
            // A time_unit of 0 shows MSG_TIME_HM; any other value shows MSG_TIME_MS.
            if (prog_form.time_unit == 0) {
                dataGridView1.Rows[index].Cells[2].Value = Properties.Resources.MSG_TIME_HM;
            }
            else {
                dataGridView1.Rows[index].Cells[2].Value = Properties.Resources.MSG_TIME_MS;
            }
            index++;
            dataGridView1.Rows.Add();
            // The three fixed SV rows are labelled by appending "1", "2" and "3" and read
            // fix_sv[0..2] in order.
            dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_SV + "1";
            dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_FIX_SV;
            dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[0],99);
            index++;
            dataGridView1.Rows.Add();
            dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_SV+"2";
            dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_FIX_SV;
            dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[1], 99);
            index++;
            dataGridView1.Rows.Add();
            dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_SV+"3";
            dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_FIX_SV;
            dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.fix_sv[2], 99);
            index++;
            dataGridView1.Rows.Add();
            dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_SV_NO;
            dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_EXE_SVNO;
            dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.sv_no, 0);
            index++;
            // One block per enabled pattern. ptnNo is the 1-based pattern number padded to two
            // digits with a trailing space, so i = 0 gives "01 ".
            for (int i = 0; i < prog_form.ptn_cnt; i++) {
                string ptnNo = (i+1).ToString("D2")+" ";
                dataGridView1.Rows.Add();
                // Heading row for the pattern: only the first cell is filled, and the other two
                // stay empty.
                dataGridView1.Rows[index].Cells[0].Value = Properties.Resources.MSG_PATTERN+ptnNo+Properties.Resources.MSG_DATA;
                index++;
                dataGridView1.Rows.Add();
                dataGridView1.Rows[index].Cells[0].Value = "P"+ptnNo+Properties.Resources.MSG_STP;
                dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo+ Properties.Resources.MSG_END_STEP;
                dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.end_step[i], 0);
                index++;
                dataGridView1.Rows.Add();
                dataGridView1.Rows[index].Cells[0].Value ="P"+ptnNo+Properties.Resources.MSG_RPT;
                dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo + Properties.Resources.MSG_PTN_EXEC_CNT;
                dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.exec_cnt[i], 0);
                index++;
                dataGridView1.Rows.Add();
                dataGridView1.Rows[index].Cells[0].Value = "P"+ptnNo+Properties.Resources.MSG_ST_SV;
                dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo+Properties.Resources.MSG_START_SV ;
                dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.start_sv[i], 99);
                index++;
                dataGridView1.Rows.Add();
                dataGridView1.Rows[index].Cells[0].Value = "P"+ptnNo+Properties.Resources.MSG_GUA_Z;
                dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo+ Properties.Resources.MSG_GUA_ZONE;
                // A zero guarantee zone is shown as MSG_OFF rather than as a number.
                if (prog_form.gua_zone[i]==0)
                    dataGridView1.Rows[index].Cells[2].Value = Properties.Resources.MSG_OFF;
                else
                    dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.gua_zone[i],99) ;
                index++;
                dataGridView1.Rows.Add();
                dataGridView1.Rows[index].Cells[0].Value = "P"+ptnNo+Properties.Resources.MSG_PV_ST;
                dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO +ptnNo +Properties.Resources.MSG_PV_START ;
                // pv_start is shown only as on or off; any nonzero value counts as on.
                if (prog_form.pv_start[i]==0)
                    dataGridView1.Rows[index].Cells[2].Value = Properties.Resources.MSG_OFF;
                else
                    dataGridView1.Rows[index].Cells[2].Value = Properties.Resources.MSG_ON;
                index++;
                // Each event level row appears only when the matching ev_md entry is between 1 and
                // 6 inclusive, so the number of rows per pattern varies from 5 to 8 plus the step
                // rows.
                if (prog_form.ev_md[0] >= 1 && prog_form.ev_md[0] <= 6) {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[index].Cells[0].Value = "P" + ptnNo + Properties.Resources.MSG_EV1;
                    dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo+Properties.Resources.MSG_EV1+" "+ Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev1[i],99) ;
                    index++;
                }
                if (prog_form.ev_md[1] >= 1 && prog_form.ev_md[1] <= 6) {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[index].Cells[0].Value = "P" + ptnNo + Properties.Resources.MSG_EV2; 
                    dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo+Properties.Resources.MSG_EV2+" "+  Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev2[i],99) ;
                    index++;
                }
                if (prog_form.ev_md[2] >= 1 && prog_form.ev_md[2] <= 6) {
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[index].Cells[0].Value = "P" + ptnNo + Properties.Resources.MSG_EV3;
                    dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo + Properties.Resources.MSG_EV3+" "+ Properties.Resources.MSG_LEVEL;
                    dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev3[i],99) ;
                    index++;
                }
                // Each step adds three rows: SV, time and PID number. stpNo is padded to two
                // digits without a trailing space, so step 0 gives "01".
                for (int step = 0; step < prog_form.end_step[i]; step++) {
                    string stpNo = (step + 1).ToString("D2");
                    // The step arrays are flat across all patterns. get_step_index(i) gives the
                    // offset that is added to step, so the pattern's own steps are read in order.
                    int get_index = prog_form.get_step_index(i);
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[index].Cells[0].Value = "P"+ptnNo+"S"+stpNo+"_"+Properties.Resources.MSG_SV;
                    dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO+ptnNo+Properties.Resources.MSG_STEP_NO+stpNo+" "+Properties.Resources.MSG_SV_VOL;
                    dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.step_sv[get_index+step],99) ;
                    index++;
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[index].Cells[0].Value = "P"+ptnNo+"S"+stpNo+"_"+Properties.Resources.MSG_TM;
                    dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo+Properties.Resources.MSG_STEP_NO+stpNo+" "+Properties.Resources.MSG_STP_TIME ;
                    // Step time is the only value formatted through time_change; the others go
                    // through text_change with 99 or 0 as the second argument.
                    dataGridView1.Rows[index].Cells[2].Value = parent_form.time_change(prog_form.step_tm[get_index+step],1,0,0);
                    index++;
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[index].Cells[0].Value = "P"+ptnNo+"S"+stpNo+"_"+Properties.Resources.MSG_PE;
                    dataGridView1.Rows[index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + ptnNo+Properties.Resources.MSG_STEP_NO+stpNo+" "+ Properties.Resources.MSG_PID_NO ;
                    dataGridView1.Rows[index].Cells[2].Value = parent_form.text_change(prog_form.step_pid[get_index+step],0) ;
                    index++;
                }
            }
            // Replaces the header font that the designer set, each time the grid is rebuilt.
            dataGridView1.ColumnHeadersDefaultCellStyle.Font =
                new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular);
            // Clearing the current cell stops the first row from showing as selected after the
            // rebuild.
            dataGridView1.CurrentCell = null;
        }

        /// <summary>
        /// Save_data is read only after make_save_data has run, so the file holds the current
        /// settings. Cancelling the dialog writes nothing. The dialog is disposed on both paths.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {

            SaveFileDialog wFileSetdlg = new SaveFileDialog();
            // The first filter entry limits the listing to .srs10a files, and "All File" shows
            // everything; the same filter is used when reading.
            wFileSetdlg.Filter = "SRS10A_Program|*.srs10a|All File|*.*";
            wFileSetdlg.FileName = "Pattern1";
            if (wFileSetdlg.ShowDialog() == DialogResult.OK)
            {
                prog_form.make_save_data();
                WriteBinaryData(wFileSetdlg.FileName, prog_form.Save_data);
            }
            wFileSetdlg.Dispose();
            
        }
        /// <summary>
        /// FileMode.Create makes a new file or truncates an existing one, so saving over a file
        /// replaces its contents.
        /// </summary>
        public static void WriteBinaryData(String File_Name, Object ClassData)
        {
            BinaryFormatter Formatter = new BinaryFormatter();
            FileStream Stream = new FileStream(File_Name, FileMode.Create, FileAccess.Write);
            Formatter.Serialize(Stream, ClassData);
            Stream.Close();
        }

        /// <summary>
        /// A cancelled dialog, a failed read or an object of another type leaves prog_form and the
        /// grid unchanged. Only an SRS10A_Pattern_Data reaches read_save_data, and the grid is then
        /// rebuilt from prog_form.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            OpenFileDialog wFileSetdlg = new OpenFileDialog();
            wFileSetdlg.Filter = "SRS10A_Program|*.srs10a|All File|*.*";
            wFileSetdlg.FileName = "";

            if (wFileSetdlg.ShowDialog() == DialogResult.OK)
            {
                Object ClassData;
                ReadBinaryData(wFileSetdlg.FileName, out ClassData);
                // ClassData is null when deserialization failed, and the is test is false for
                // null, so this also covers the error case.
                if (!(ClassData is SRS10A_Pattern_Data)) return;
                prog_form.read_save_data((SRS10A_Pattern_Data)ClassData);
                ViewInit();
            }
        }
        /// <summary>
        /// ClassData starts as null and stays null unless Deserialize returns. Only Deserialize
        /// sits inside the try: its errors, including ones raised by the binder, become a message
        /// box, while an exception from opening the file reaches the caller.
        /// </summary>
        public static void ReadBinaryData(String File_Name, out Object ClassData)
        {
            ClassData = null;
            BinaryFormatter Formatter = new BinaryFormatter();
            Formatter.Binder = new PatternDataBinder();
            using (FileStream Stream = new FileStream(File_Name,
                           FileMode.Open, FileAccess.Read))
            {
                try { ClassData = Formatter.Deserialize(Stream); }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }
    }

    /// <summary>
    /// Limits what BinaryFormatter may create from a file to the pattern record type.
    /// </summary>
    sealed class PatternDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // The match uses only the full type name and ignores assemblyName, so renaming the
            // class or its namespace stops files written before the rename from loading.
            if (typeName == typeof(SRS10A_Pattern_Data).FullName)
                return typeof(SRS10A_Pattern_Data);
            // Any other type name is rejected with the name as the message; ReadBinaryData catches
            // this and shows it.
            throw new SerializationException(typeName);
        }
    }

    /// <summary>
    /// The Serializable attribute is what lets BinaryFormatter write this type, and the formatter
    /// stores the public fields by name. Renaming or removing a field changes which values files
    /// written earlier restore.
    /// </summary>
    [Serializable]
    public class SRS10A_Pattern_Data
    {
        public bool prun_flg;		// プログラム実行中フラグ
        public bool di_fix;			// 運転信号による固定値運転
        public bool di_sptn;		// 運転信号スタート運転パターン有
        public bool di_extsv;		// 運転信号リモートSV

        /// <summary>
        /// Unlike the other fields, prog_mode has an explicit initial value of 0.
        /// </summary>
        public short prog_mode=0;		// プログラムモード 
        public short ptn_cnt;           // 許可パターン　PTN
        public short str_ptn;			// 許可開始パターン　
        public short time_unit;		// ステップ時間単位
        public short pid_no;		// 制御中のPID
        public short sv_no;			// 制御しているSVメモリー番号
        public short sv_l;			// SVデジタル入力L
        public short sv_h;			// SVデジタル入力H
        public short[] fix_sv = new short[3];			// FIX SV
        public short[] ev_md = new short[3];			// EV出力

        /// <summary>
        /// Per-pattern arrays have four entries, one for each pattern slot.
        /// </summary>
        public short[] end_step = new short[4];         // 終了ステップ
        public short[] exec_cnt = new short[4];         // 繰り返し数
        public short[] start_sv = new short[4];         // 開始時のＳＶ
        public short[] gua_zone = new short[4];         // 保証幅
        public short[] pv_start = new short[4];         // ＰＶスタート
        public short[] ptn_ev1 = new short[4];          //  EVで駆動
        public short[] ptn_ev2 = new short[4];          //  EVで駆動
        public short[] ptn_ev3 = new short[4];          //  EVで駆動

        /// <summary>
        /// Forty step slots are shared by all patterns and addressed through a per-pattern offset
        /// plus the step number.
        /// </summary>
        public short[] step_sv = new short[40];		//	各ステップＳＶ
        public short[] step_tm = new short[40];		//	各ステップ時間
        public short[] step_pid = new short[40];		//	各ステップＰＩＤグループ


    }

}
