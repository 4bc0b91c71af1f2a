/*
 * Shows the program-pattern settings held by an FP93_PROG as a read-only grid, and saves or loads
 * them as BinaryFormatter files with the .fp93 filter. ViewInit reads prog_form's fields and
 * rebuilds every grid row. It runs on Load and again after a file is read. Saving asks prog_form
 * to build its Save_data object and writes it with WriteBinaryData. Loading goes through
 * ReadBinaryData, whose binder resolves only a limited set of types, and then hands any
 * FP93_Pattern_Data result to prog_form.read_save_data. Cell text comes from parent_form's
 * text_change and time_change helpers, so prog_form and parent_form must both be set before the
 * form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    /// <summary>
    /// Dialog form with a Close, a Save and a Read button over a four-column grid; it keeps no
    /// settings of its own and shows and stores only what prog_form holds.
    /// </summary>
    public class FP93_PatternParameters : BaseSetForm
    {
        /// <summary>
        /// Source of every value ViewInit shows and the object that builds the save data and takes
        /// in loaded data; the Load handler reads it without a null check.
        /// </summary>
        public FP93_PROG prog_form;

        /// <summary>
        /// Designer container, released in Dispose; InitializeComponent never assigns it here, so
        /// it stays null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_close;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;

        /// <summary>
        /// Leaves prog_form null, and the Load handler reads prog_form.prog_mode at once, so a form
        /// built this way throws when shown.
        /// </summary>
        public FP93_PatternParameters()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the program form before InitializeComponent, which wires Load to ViewInit; fm goes
        /// to BaseSetForm, where ViewInit's parent_form comes from.
        /// </summary>
        public FP93_PatternParameters(Priroza fm, FP93_PROG pm)
            : base(fm)
        {
            prog_form = pm;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the grid once the form loads, after the constructor has stored prog_form.
        /// </summary>
        private void PatternParameters_Load(object sender, EventArgs e)
        {
            ViewInit();
        }


        /// <summary>
        /// Rebuilds the grid from scratch: eight global rows, then for each pattern a title row,
        /// sixteen pattern rows and three rows per step. Column 0 gets a short code, column 1 a
        /// description and column 2 the formatted value; column 3 is never set.
        /// </summary>
        private void ViewInit()
        {
            int Row_Index;
            int i, j, k;
            string name, st;

            // Clearing first keeps Row_Index equal to the index of the row just added, since each
            // Rows.Add appends; any new Add needs a matching Row_Index++ or later values land in
            // the wrong row.
            dataGridView1.Rows.Clear();
            Row_Index = 0;
            dataGridView1.Rows.Add();

            dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_PRG_MD;
            dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PROG_MODE;
            // Only 0 shows MSG_PRG; every other value shows MSG_FIX.
            if (prog_form.prog_mode == 0)
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_PRG;
            }
            else
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_FIX;
            }
            Row_Index++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_ST_PTN;
            dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_START_PTN;
            dataGridView1.Rows[Row_Index].Cells[2].Value = prog_form.str_ptn.ToString();
            Row_Index++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_PTN_MOD;
            dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PTN_COUNT;
            dataGridView1.Rows[Row_Index].Cells[2].Value = prog_form.ptn_cnt.ToString();
            Row_Index++;


            dataGridView1.Rows.Add();
            dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_TIME_MOD;
            dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_TIMEMODE;
            if (prog_form.time_unit == 0)
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_TIME_HM;
            }
            else
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_TIME_MS;
            }
            Row_Index++;
            dataGridView1.Rows.Add();
            dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_SHT_MOD;
            dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_SHTMODE;
            if (prog_form.stop_mode == 0)
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_OFF;
            }
            else
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_ON;
            }
            Row_Index++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_SCO_MOD;
            dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_SCOVER_MODE;
            // Three-way choice: 0 gives MSG_HLD, 1 gives MSG__RUN and any other value, negatives
            // included, gives MSG__RST.
            if (prog_form.so_mode == 0)
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_HLD;
            }
            else if (prog_form.so_mode == 1)
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG__RUN;
            }
            else
            {
                dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG__RST;
            }
            Row_Index++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_SV1;
            dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_FIX_SV;
            dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.fix_sv, 99);
            Row_Index++;

            dataGridView1.Rows.Add();
            dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_FIXPID;
            dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_FIX_PID_NO;
            dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.pid_no, 0);
            Row_Index++;

            // One block per pattern, so rows total 8 + the sum over patterns of (17 + 3 ×
            // end_step[i]); for example ptn_cnt 2 with end_step {3, 1} gives 8 + 26 + 20 = 54
            // rows, and ptn_cnt 0 or less stops at the 8 global rows.
            for (i = 0; i < prog_form.ptn_cnt; i++)
            {
                // Two-digit, one-based pattern label with a trailing space: i = 0 gives "01 " and
                // i = 11 gives "12 ", so row codes read like "P01 " plus the item code.
                name = (i + 1).ToString("D2") + " ";

                dataGridView1.Rows.Add();
                // Title row for the pattern; only column 0 is set, so the description and value
                // cells stay empty.
                dataGridView1.Rows[Row_Index].Cells[0].Value = Properties.Resources.MSG_PATTERN + name + Properties.Resources.MSG_DATA;
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_STP;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_END_STEP;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.end_step[i], 0);
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_RPT;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_PTN_EXEC_CNT;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.exec_cnt[i], 0);
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_ST_SV;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_START_SV;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.start_sv[i], 99);
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_GUA_Z;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_GUA_ZONE;
                // A zero guarantee zone shows the MSG_OFF text instead of a number; any other
                // value is formatted like the other set values.
                if (prog_form.gua_zone[i] == 0)
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_OFF;
                }
                else
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.gua_zone[i], 99);
                }
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_PV_ST;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_PV_START;
                // pv_start is shown only as on or off: 0 is MSG_OFF and any nonzero value is
                // MSG_ON.
                if (prog_form.pv_start[i] == 0)
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_OFF;
                }
                else
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_ON;
                }
                Row_Index++;


                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_EV1;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_EV1 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev1[i], 99);
                Row_Index++;


                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_EV2;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_EV2 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev2[i], 99);
                Row_Index++;


                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_EV3;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_EV3 + " " + Properties.Resources.MSG_LEVEL;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.ptn_ev3[i], 99);
                Row_Index++;


                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_TS1STP + Properties.Resources.MSG_ON;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                // A step number of zero for a time signal means the signal is off, so MSG_OFF is
                // shown in place of the number; the same rule holds for the other three
                // time-signal step rows.
                if (prog_form.ts1on_st[i] == 0)
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_OFF;
                }
                else
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.ts1on_st[i], 0);
                }
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_TS1STP + Properties.Resources.MSG_OFF;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                if (prog_form.ts1of_st[i] == 0)
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_OFF;
                }
                else
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.ts1of_st[i], 0);
                }
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_TS1_ON;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_ON_TIME;
                // Time values go through parent_form.time_change with the same extra arguments for
                // each time field here, step times included, so all times in the grid share one
                // format.
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.time_change(prog_form.ts1on_tm[i], 1, 0, 0);
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_TS1_OFF;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_TIME_SIG1 + " " + Properties.Resources.MSG_OFF_TIME;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.time_change(prog_form.ts1of_tm[i], 1, 0, 0);
                Row_Index++;


                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_TS2STP + Properties.Resources.MSG_ON;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_ON + " " + Properties.Resources.MSG_STPNO;
                if (prog_form.ts2on_st[i] == 0)
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_OFF;
                }
                else
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.ts2on_st[i], 0);
                }
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_TS2STP + Properties.Resources.MSG_OFF;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_OFF + " " + Properties.Resources.MSG_STPNO;
                if (prog_form.ts2of_st[i] == 0)
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = Properties.Resources.MSG_OFF;
                }
                else
                {
                    dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.ts2of_st[i], 0);
                }
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_TS2_ON;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_ON_TIME;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.time_change(prog_form.ts2on_tm[i], 1, 0, 0);
                Row_Index++;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + Properties.Resources.MSG_TS2_OFF;
                dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_TIME_SIG2 + " " + Properties.Resources.MSG_OFF_TIME;
                dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.time_change(prog_form.ts2of_tm[i], 1, 0, 0);
                Row_Index++;

                // One group of three rows (set value, time, PID number) per step, up to the
                // pattern's end_step; an end_step of 0 or less adds no step rows.
                for (j = 0; j < prog_form.end_step[i]; j++)
                {
                    st = (j + 1).ToString("D2");
                    // Start of pattern i's steps in the flat step_sv, step_tm and step_pid arrays;
                    // step j is read at k + j, so with k = 10 the third step (j = 2) reads index
                    // 12. k does not depend on j, so it is the same for each step of the pattern.
                    k = prog_form.get_step_index(i);
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + "S" + st + "_" + Properties.Resources.MSG_SV;
                    dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_STEP_NO + st + " " + Properties.Resources.MSG_SV_VOL;
                    dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.step_sv[k + j], 99);
                    Row_Index++;
                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + "S" + st + "_" + Properties.Resources.MSG_TM;
                    dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_STEP_NO + st + " " + Properties.Resources.MSG_STP_TIME;
                    dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.time_change(prog_form.step_tm[k + j], 1, 0, 0);
                    Row_Index++;

                    dataGridView1.Rows.Add();
                    dataGridView1.Rows[Row_Index].Cells[0].Value = "P" + name + "S" + st + "_" + Properties.Resources.MSG_PE;
                    dataGridView1.Rows[Row_Index].Cells[1].Value = Properties.Resources.MSG_PATTERN_NO + name + Properties.Resources.MSG_STEP_NO + st + " " + Properties.Resources.MSG_PID_NO;
                    dataGridView1.Rows[Row_Index].Cells[2].Value = parent_form.text_change(prog_form.step_pid[k + j], 0);
                    Row_Index++;
                }
            }

            // Header font is set after the rows are filled, replacing the header style font given
            // in InitializeComponent.
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9);

            // Clearing the current cell leaves no row highlighted after a rebuild.
            dataGridView1.CurrentCell = null;
        }

        /// <summary>
        /// Saves the current pattern program to a file picked by the user; a cancelled dialog
        /// writes nothing.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Filter = "FP93_Program|*.fp93|All File|*.*";
            SFD.FileName = "Pattern1";

            if (SFD.ShowDialog() == DialogResult.OK)
            {
                // make_save_data is called before Save_data is read, so the object written is the
                // one built from prog_form's current state.
                prog_form.make_save_data();
                // WriteBinaryData opens the file with FileMode.Create, so an existing file of that
                // name is overwritten.
                WriteBinaryData(SFD.FileName, prog_form.Save_data);
            }
            // The dialog is disposed on both the OK and the cancel path.
            SFD.Dispose();
        }

        // 読み込みを許可する型だけを解決する
        private sealed class PatternDataBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Called by BinaryFormatter for each type named in the stream; it returns the type
            /// only when it resolves and passes IsAllowed, and otherwise throws, which stops
            /// Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError false, a name that cannot be resolved gives null instead of an
                // exception, so unknown types reach the same SerializationException as rejected
                // ones.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new System.Runtime.Serialization.SerializationException("Unexpected type in pattern data: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Decides type by type which kinds may be rebuilt: this program's own assembly,
            /// primitives, string, decimal, DateTime, and arrays or List&lt;T&gt; of those;
            /// everything else is refused.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type, recursively: int[][] goes to int[],
                // then to int, which is primitive.
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.Assembly == typeof(FP93_PatternParameters).Assembly)
                {
                    return true;
                }
                if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))
                {
                    return true;
                }
                // A List<T> is accepted only if T is, so List<string> passes and List<object>
                // fails, since object is neither primitive nor from this assembly; other generic
                // types such as Dictionary fall through to false.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    return IsAllowed(type.GetGenericArguments()[0]);
                }
                return false;
            }
        }

        // バイナリデータを読み込む
        // FileName：読み込みファイル名 
        // ClassData：読み込みバイナリ保存オブジェクト
        public static void ReadBinaryData(string File_Name, out object ClassData)
        {
            // Set first so the out parameter is null whenever Deserialize fails; callers test the
            // result's type, not a return code.
            ClassData = null;
            // BinaryFormatterでファイル読み込み
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter Bf =
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The binder limits which types Deserialize may create; a rejected type ends reading
            // with a SerializationException.
            Bf.Binder = new PatternDataBinder();
            // ファイル読込ストリーム取得
            using (System.IO.FileStream fs = new System.IO.FileStream
            (File_Name, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                // Only errors from Deserialize are caught, including those thrown by the binder;
                // the stream itself is opened outside this try.
                try
                {
                    // ストリームから復号し、メモリ上に展開
                    ClassData = (object)Bf.Deserialize(fs);
                }
                catch (Exception e)
                {
                    // The user sees the exception message and ClassData stays null, so
                    // btn_read_Click changes nothing.
                    MessageBox.Show(e.Message);
                }
            }
        }


        // バイナリデータを書込む
        // FileName：書込みファイル名 
        // ClassData：書込みバイナリ保存オブジェクト
        public static void WriteBinaryData(string File_Name, object ClassData)
        {
            // BinaryFormatterでファイル書込
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter Bf =
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            // ファイル作成ストリーム取得 
            System.IO.FileStream fs = new System.IO.FileStream
            (File_Name, System.IO.FileMode.Create, System.IO.FileAccess.Write);

            // ストリームに書込
            Bf.Serialize(fs, ClassData);
            // ストリームクローズ
            fs.Close();
        }

        /// <summary>
        /// Loads a pattern file picked by the user and shows its contents.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Filter = "FP93_Program|*.fp93|All File|*.*";
            OFD.FileName = "";

            if (OFD.ShowDialog() == DialogResult.OK)
            {
                object ClassData;
                // ReadBinaryData reports its own read errors, so a failed read shows a message and
                // returns null.
                ReadBinaryData(OFD.FileName, out ClassData);
                // Only an FP93_Pattern_Data object is applied; null or any other allowed type read
                // from the file is ignored and the grid stays as it was.
                if (ClassData is FP93_Pattern_Data)
                {
                    prog_form.read_save_data((FP93_Pattern_Data)ClassData);
                    // read_save_data updates prog_form, and the grid is rebuilt because it holds
                    // text copied from prog_form, not a binding.
                    ViewInit();
                }
            }
        }

        /// <summary>
        /// Frees the designer container when there is one, then lets the base form release the
        /// controls.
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
        /// Designer layout: btn_close returns Cancel and is both AcceptButton and CancelButton, so
        /// Enter and Esc close the dialog. The grid is read-only, with full-row single selection,
        /// no user-added or deleted rows, no resizing and unsortable columns. Texts and sizes come
        /// from the form's resources, and Load is wired to PatternParameters_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP93_PatternParameters));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column1CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column2CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column3CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column4CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_close, "btn_close");
            this.btn_close.Name = "btn_close";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // btn_read
            // 
            resources.ApplyResources(this.btn_read, "btn_read");
            this.btn_read.Name = "btn_read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_save
            // 
            resources.ApplyResources(this.btn_save, "btn_save");
            this.btn_save.Name = "btn_save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("SimSun", 9F);
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            rowsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.RowsDefaultCellStyle = rowsCellStyle;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column1
            // 
            column1CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = column1CellStyle;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            column2CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = column2CellStyle;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            column3CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = column3CellStyle;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            column4CellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            column4CellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.Column4.DefaultCellStyle = column4CellStyle;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FP93_PatternParameters
            // 
            this.AcceptButton = this.btn_close;
            this.CancelButton = this.btn_close;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btn_read);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_PatternParameters";
            this.Load += new System.EventHandler(this.PatternParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
