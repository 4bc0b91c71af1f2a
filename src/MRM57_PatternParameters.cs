/*
 * Shows the program and pattern settings held by an MRM57_PROG form as a read-only, four-column
 * table, and saves or loads them as binary files. On Load, and again after each successful file
 * read, ViewInit rebuilds every row from prog_form through AddRow. Saving asks prog_form to build
 * its Save_data object and serializes it with BinaryFormatter. Loading deserializes through
 * PatternDataBinder, which limits the types a file may name, and then hands an MRM57_Pattern_Data
 * result back to prog_form.
 */
namespace priroza
{
    using System.Windows.Forms;
    using priroza.Properties;
    using System.IO;
    using System.Collections.Generic;
    using System.Drawing;
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    public class MRM57_PatternParameters : BaseSetForm
    {
        private System.ComponentModel.IContainer components;
        private Button btn_close;
        public DataGridView dataGridView1;
        private Button btn_save;
        private Button btn_read;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// Source of every displayed value, and the target that loaded data is handed to.
        /// </summary>
        public MRM57_PROG prog_form;

        public MRM57_PatternParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// prog_form is assigned before the controls are built, so it is already set when Load
        /// triggers ViewInit.
        /// </summary>
        public MRM57_PatternParameters(Priroza fm, MRM57_PROG pm) : base(fm)
        {
            prog_form = pm;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btn_close is both AcceptButton and CancelButton, with DialogResult.Cancel, so Enter and
        /// Escape both close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MRM57_PatternParameters));
            var headerStyle = new DataGridViewCellStyle();
            var rowsStyle = new DataGridViewCellStyle();
            var column1Style = new DataGridViewCellStyle();
            var column2Style = new DataGridViewCellStyle();
            var column3Style = new DataGridViewCellStyle();
            var column4Style = new DataGridViewCellStyle();
            this.btn_close = new Button();
            this.btn_read = new Button();
            this.btn_save = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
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
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("SimSun", 9f);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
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
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //
            // Column1
            //
            column1Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = column1Style;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // Column2
            //
            column2Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = column2Style;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // Column3
            //
            column3Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = column3Style;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // Column4
            //
            column4Style.SelectionBackColor = Color.Transparent;
            column4Style.SelectionForeColor = SystemColors.ControlText;
            this.Column4.DefaultCellStyle = column4Style;
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // MRM57_PatternParameters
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
            this.Name = "MRM57_PatternParameters";
            this.Load += new EventHandler(this.PatternParameters_Load);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }

        private void PatternParameters_Load(object sender, EventArgs e)
        {
            ViewInit();
        }

        private void ViewInit()
        {
            // Clearing first lets ViewInit run again after a file is loaded without duplicating
            // rows.
            dataGridView1.Rows.Clear();

            // 共通パラメータ
            AddRow(Resources.MSG_PRG_MD, Resources.MSG_PROG_MODE,
                prog_form.prog_mode == 0 ? Resources.MSG_PRG : Resources.MSG_FIX);
            AddRow(Resources.MSG_ST_PTN, Resources.MSG_START_PTN, prog_form.str_ptn.ToString());
            AddRow(Resources.MSG_PTN_MOD, Resources.MSG_PTN_COUNT, prog_form.ptn_cnt.ToString());
            AddRow(Resources.MSG_TIME_MOD, Resources.MSG_TIMEMODE,
                prog_form.time_unit == 0 ? Resources.MSG_TIME_HM : Resources.MSG_TIME_MS);
            // Exactly three fixed-SV rows are listed, so fix_sv must hold at least three entries.
            for (int i = 0; i < 3; i++)
            {
                AddRow(Resources.MSG_SV + (i + 1), Resources.MSG_FIX_SV, parent_form.text_change(prog_form.fix_sv[i], 99));
            }
            AddRow(Resources.MSG_SV_NO, Resources.MSG_EXE_SVNO, parent_form.text_change(prog_form.sv_no, 0));

            // パターン毎のパラメータ
            for (int ptn = 0; ptn < prog_form.ptn_cnt; ptn++)
            {
                // The number is zero-padded with a trailing space, e.g. ptn 4 gives "05 ", head
                // "P05 " and desc ending in "05 ".
                string no = (ptn + 1).ToString("D2") + " ";
                string head = "P" + no;
                string desc = Resources.MSG_PATTERN_NO + no;

                // Section header row: only the name cell is filled, and the description and value
                // cells stay empty.
                AddRow(Resources.MSG_PATTERN + no + Resources.MSG_DATA, null, null);
                AddRow(head + Resources.MSG_STP, desc + Resources.MSG_END_STEP,
                    parent_form.text_change(prog_form.end_step[ptn], 0));
                AddRow(head + Resources.MSG_RPT, desc + Resources.MSG_PTN_EXEC_CNT,
                    parent_form.text_change(prog_form.exec_cnt[ptn], 0));
                AddRow(head + Resources.MSG_ST_SV, desc + Resources.MSG_START_SV,
                    parent_form.text_change(prog_form.start_sv[ptn], 99));

                // A zero guarantee zone is shown as the OFF text rather than as a formatted
                // number.
                if (prog_form.gua_zone[ptn] == 0)
                {
                    AddRow(head + Resources.MSG_GUA_Z, desc + Resources.MSG_GUA_ZONE, Resources.MSG_OFF);
                }
                else
                {
                    AddRow(head + Resources.MSG_GUA_Z, desc + Resources.MSG_GUA_ZONE,
                        parent_form.text_change(prog_form.gua_zone[ptn], 99));
                }

                AddRow(head + Resources.MSG_PV_ST, desc + Resources.MSG_PV_START,
                    prog_form.pv_start[ptn] == 0 ? Resources.MSG_OFF : Resources.MSG_ON);

                // イベントレベル
                if (prog_form.ev_md[0] >= 1 && prog_form.ev_md[0] <= 6)
                {
                    AddRow(head + Resources.MSG_EV1, desc + Resources.MSG_EV1 + " " + Resources.MSG_LEVEL,
                        parent_form.text_change(prog_form.ptn_ev1[ptn], 99));
                }
                if (prog_form.ev_md[1] >= 1 && prog_form.ev_md[1] <= 6)
                {
                    AddRow(head + Resources.MSG_EV2, desc + Resources.MSG_EV2 + " " + Resources.MSG_LEVEL,
                        parent_form.text_change(prog_form.ptn_ev2[ptn], 99));
                }
                if (prog_form.ev_md[2] >= 1 && prog_form.ev_md[2] <= 6)
                {
                    AddRow(head + Resources.MSG_EV3, desc + Resources.MSG_EV3 + " " + Resources.MSG_LEVEL,
                        parent_form.text_change(prog_form.ptn_ev3[ptn], 99));
                }
                if (prog_form.ev_md[3] >= 1 && prog_form.ev_md[3] <= 6)
                {
                    AddRow(head + Resources.MSG_EV4, desc + Resources.MSG_EV4 + " " + Resources.MSG_LEVEL,
                        parent_form.text_change(prog_form.ptn_ev4[ptn], 99));
                }

                // ステップ毎のパラメータ
                for (int step = 0; step < prog_form.end_step[ptn]; step++)
                {
                    string stp = (step + 1).ToString("D2");
                    // Step data sits in flat arrays; get_step_index gives the pattern's starting
                    // offset, and step is added to it.
                    int index = prog_form.get_step_index(ptn) + step;
                    // For ptn 1 and step 2 this gives "P02 S03_", because head already ends with a
                    // space.
                    string stepHead = head + "S" + stp + "_";
                    string stepDesc = desc + Resources.MSG_STEP_NO + stp + " ";

                    AddRow(stepHead + Resources.MSG_SV, stepDesc + Resources.MSG_SV_VOL,
                        parent_form.text_change(prog_form.step_sv[index], 99));
                    AddRow(stepHead + Resources.MSG_TM, stepDesc + Resources.MSG_STP_TIME,
                        parent_form.time_change(prog_form.step_tm[index], 1, 0, 0));
                    AddRow(stepHead + Resources.MSG_PE, stepDesc + Resources.MSG_PID_NO,
                        parent_form.text_change(prog_form.step_pid[index], 0));
                }
            }

            // Replaces the SimSun header font set in InitializeComponent.
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular);
            // Clearing the current cell leaves no row highlighted when the table is first shown.
            dataGridView1.CurrentCell = null;
        }

        /// <summary>
        /// Fills the first three cells only; the fourth column stays empty.
        /// </summary>
        private void AddRow(string name, string description, object value)
        {
            int row = dataGridView1.Rows.Add();
            dataGridView1.Rows[row].Cells[0].Value = name;
            dataGridView1.Rows[row].Cells[1].Value = description;
            dataGridView1.Rows[row].Cells[2].Value = value;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // プログラムを保存
            var save = new SaveFileDialog();
            save.Filter = "MRM57_Program|*.mrm57|All File|*.*";
            save.FileName = "Pattern1";

            if (save.ShowDialog() == DialogResult.OK)
            {
                // Save_data is built just before writing, so the file holds prog_form's state at
                // the moment of saving.
                prog_form.make_save_data();
                // Runs only when the user confirms the dialog; cancelling writes nothing.
                WriteBinaryData(save.FileName, prog_form.Save_data);
            }
            save.Dispose();
        }

        public static void WriteBinaryData(string File_Name, object ClassData)
        {
            var bf = new BinaryFormatter();
            // FileMode.Create overwrites an existing file of the same name.
            var sw = new FileStream(File_Name, FileMode.Create, FileAccess.Write);

            //シリアル化して書き込む
            bf.Serialize(sw, ClassData);
            // The stream is closed only after serialization succeeds; an exception from Serialize
            // propagates to the caller.
            sw.Close();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // プログラムを読込み
            var open = new OpenFileDialog();
            open.Filter = "MRM57_Program|*.mrm57|All File|*.*";
            open.FileName = "";

            if (open.ShowDialog() == DialogResult.OK)
            {
                object datafile;

                //バイナリファイル読み込み
                ReadBinaryData(open.FileName, out datafile);
                // A failed read leaves datafile null, and so does any other root type; both return
                // without changing prog_form or the table.
                if (!(datafile is MRM57_Pattern_Data)) return;
                prog_form.read_save_data((MRM57_Pattern_Data)datafile);
                // Rebuilds the table so it shows the data just loaded.
                ViewInit();
            }
        }

        public static void ReadBinaryData(string File_Name, out object ClassData)
        {
            // Stays null if deserialization throws, which callers use to tell that the read
            // failed.
            ClassData = null;

            var bf = new BinaryFormatter();
            // Every type named in the stream is resolved through the binder, so a single rejected
            // type aborts the whole read.
            bf.Binder = new PatternDataBinder();

            using (var sr = new FileStream(File_Name, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    //バイナリファイルを読み込む
                    ClassData = bf.Deserialize(sr);
                }
                catch (Exception err)
                {
                    // Deserialization errors, including the binder's SerializationException, are
                    // shown to the user instead of being rethrown.
                    MessageBox.Show(err.Message);
                }
            }
        }

        // 読込み可能な型をこのアプリケーションのデータ型と基本型に限定する
        private sealed class PatternDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a name it cannot resolve, and that case is
                // rejected the same way as a disallowed type.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Unexpected type in file: " + typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type, recursively: int[][] goes to int[],
                // then to int, which is primitive.
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    // List<T> is the only generic type accepted, so a Dictionary of allowed types
                    // is still rejected.
                    if (type.GetGenericTypeDefinition() != typeof(List<>))
                    {
                        return false;
                    }
                    // Every type argument must also pass, e.g. List<string> is accepted but
                    // List<object> is not.
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                // Any type defined in this application's own assembly is accepted, which covers
                // MRM57_Pattern_Data.
                if (type.Assembly == typeof(PatternDataBinder).Assembly)
                {
                    return true;
                }
                // Beyond that, only primitives, enums, string, decimal and DateTime are allowed.
                return type.IsPrimitive || type.IsEnum || type == typeof(string)
                    || type == typeof(decimal) || type == typeof(DateTime);
            }
        }
    }
}
