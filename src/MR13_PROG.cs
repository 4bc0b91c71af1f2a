/*
 * Edits a nine-step program pattern for a device, with each step holding an SV, a time and a PID
 * number. Reading fills the short fields from numbered device items, ViewInit copies those fields
 * into the combo boxes, text boxes and grid and then rebuilds a line chart, and the OK and Save
 * buttons copy the controls back into the same fields. Writing sends the fields back unless
 * exe_flg was set during Reading. The Leave and CellEndEdit handlers clamp typed values and redraw
 * the chart. Patterns go to and from files through MR13_Pattern_Data and BinaryFormatter, and a
 * binder limits which types a file may contain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms.DataVisualization.Charting;

namespace priroza
{
    public partial class MR13_PROG : BaseSetForm
    {
        /// <summary>
        /// Set from bit 0 of item 288 in Reading; it is carried through save files but not written
        /// back to the device.
        /// </summary>
        private bool prun_flg = false;
        public short prog_mode = 0;
        public short start_pv = 0;
        public short fix_sv = 0;
        /// <summary>
        /// Step count, 1 to 9; ViewInit uses stp_cnt - 1 as the cmb_step index, so 9 selects the
        /// last entry.
        /// </summary>
        public short stp_cnt = 9;
        public short exec_cnt = 1;
        public short start_sv = 0;
        /// <summary>
        /// sc_l/sc_h and sv_l/sv_h are only read from the device; Writing never sends them.
        /// </summary>
        public short sc_l = 0;
        public short sc_h = 0;
        public short sv_l = 0;
        public short sv_h = 0;
        /// <summary>
        /// The three step arrays are parallel, and every loop in the class hard-codes 9 as their
        /// length.
        /// </summary>
        public short[] step_sv = new short[9];
        public short[] step_tm = new short[9];
        public short[] step_pid = new short[9];
        /// <summary>
        /// Once Reading sets this, nothing in the class clears it, and read_save_data does not
        /// touch it.
        /// </summary>
        private bool exe_flg = false;
        /// <summary>
        /// Replaced, not reused, on each Gparh_Disp call; plotinit needs both chart1 and x1 to be
        /// non-null.
        /// </summary>
        public Chart chart1;
        public Axis x1;

        /// <summary>
        /// One instance is reused; make_save_data overwrites its fields before each save.
        /// </summary>
        public MR13_Pattern_Data Save_data = new MR13_Pattern_Data();
        /// <summary>
        /// Copies every field into Save_data; the arrays are copied element by element, so
        /// Save_data.step_* must already hold at least 9 entries.
        /// </summary>
        public void make_save_data()
        {
            Save_data.prun_flg = prun_flg;
            Save_data.prog_mode = prog_mode;
            Save_data.start_pv = start_pv;
            Save_data.fix_sv = fix_sv;
            Save_data.stp_cnt = stp_cnt;
            Save_data.exec_cnt = exec_cnt;
            Save_data.start_sv = start_sv;
            Save_data.sc_l = sc_l;
            Save_data.sc_h = sc_h;
            Save_data.sv_l = sv_l;
            Save_data.sv_h = sv_h;
            for (int a = 0; a < 9; a++)
            {
                Save_data.step_sv[a] = step_sv[a];
                Save_data.step_tm[a] = step_tm[a];
                Save_data.step_pid[a] = step_pid[a];
            }
        }
        /// <summary>
        /// Reverse of make_save_data, and it ends in ViewInit, so the loaded values appear at once.
        /// A file whose arrays are shorter than 9 throws here.
        /// </summary>
        public void read_save_data(MR13_Pattern_Data data)
        {
            prun_flg = data.prun_flg;
            prog_mode = data.prog_mode;
            start_pv = data.start_pv;
            fix_sv = data.fix_sv;
            stp_cnt = data.stp_cnt;
            exec_cnt = data.exec_cnt;
            start_sv = data.start_sv;
            sc_l = data.sc_l;
            sc_h = data.sc_h;
            sv_l = data.sv_l;
            sv_h = data.sv_h;
            for (int a = 0; a < 9; a++)
            {
                step_sv[a] = data.step_sv[a];
                step_tm[a] = data.step_tm[a];
                step_pid[a] = data.step_pid[a];
            }
            ViewInit(); 
        }
        /// <summary>
        /// Parameterless form used without a parent; parent_form-based handlers need the other
        /// constructor.
        /// </summary>
        public MR13_PROG()
        {
            InitializeComponent();
        }
        /// <summary>
        /// At this point sv_l and sv_h are both 0, so the clamps leave every step SV at 0; step
        /// times start at 1 and PIDs at 0.
        /// </summary>
        public MR13_PROG(Priroza fm): base(fm)
        {
            for (int a = 0; a < 9; a ++)
            {
                step_sv[a] = 0;
                if (step_sv[a] < this.sv_l)
                    step_sv[a] = this.sv_l;
                if (step_sv[a] > this.sv_h)
                    step_sv[a] = this.sv_h;
                step_tm[a] = 1;
                step_pid[a] = 0;
            }
            InitializeComponent();
        }
        /// <summary>
        /// Each Read_data call that returns nonzero ends the whole read early, leaving later fields
        /// at their previous values.
        /// </summary>
        public override void Reading()
        {
            short[] data = new short[10];
            //通信モード
            //***********Operation Flag Communication Mode***********
            if (Read_data(288, ref data[0], 0, true, false, false, 1) != 0) return;
            // Only bit 0 counts; the flag is set here but never cleared.
            if ((data[0] & 1) == 1) prun_flg = true;

            // Item 276 is tried first and item 1800 is the fallback; only if both fail does the
            // read stop. Both fill data[0] and data[1].
            if (0 != Read_data(276, ref data[0], 1, false, false, false, 1))
            {
                if (0 != Read_data(1800, ref data[0], 1, true, false, false, 1))
                    return;
            } 
            sc_l = data[0];
            sc_h = data[1];
            //SV設定範囲
            if (0 != Read_data(778, ref data[0], 1, true, false, false, 1))
                return;
            // The SV range is read before the step SVs so that they can be clamped against it
            // below.
            sv_l = data[0];
            sv_h = data[1];

            if (0 != Read_data(2048, ref this.prog_mode, 0, true, false, false, 1))
                return;
            if (0 != Read_data(2049, ref this.start_pv, 0, true, false, false, 1))
                return;
            if (0 != Read_data(768, ref this.fix_sv, 0, true, false, false, 1))
                return;

            // One call fills data[0] through data[2] as step count, execution count and start SV;
            // Writing sends the same three values to 2178, 2179 and 2180 separately.
            if (0 != Read_data(2178, ref data[0], 2, true, false, false, 1))
                return;
            this.stp_cnt = data[0];
            this.exec_cnt = data[1];
            this.start_sv = data[2];

            // Each step's three values sit at a stride of 4: step index 2 reads from 2216, with
            // SV, time and PID in data[0..2].
            for (int a = 0; a < 9; a++)
            {
                if (0 != Read_data((short)(2208 + a * 4), ref data[0], 2, true, false, false, 1))
                    return;
                step_sv[a] = data[0];
                if (step_sv[a] < this.sv_l)
                    step_sv[a] = this.sv_l;
                if (step_sv[a] > this.sv_h)
                    step_sv[a] = this.sv_h;
                step_tm[a] = data[1];
                step_pid[a] = data[2];
            }

            // Either bit 0 of item 260 or, on machines whose op flag matches the mask, a value of
            // 1 at item 794 marks the pattern as running.
            if (0 != Read_data(260, ref data[0], 0, true, false, false, 1))
                return;
            if ((data[0] & 1) != 0)
                exe_flg = true;
            //EXE中フラグ
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 12582912u) != 0)
            {
                if (0 != Read_data(794, ref data[0], 0, true, false, false, 1))
                    return;
                if (data[0] == 1)
                    exe_flg = true;
            }
        }
        /// <summary>
        /// Does nothing while exe_flg is set. Otherwise each write that returns nonzero stops the
        /// rest, so a failure partway leaves earlier items already changed.
        /// </summary>
        public override void Writing()
        {
            if (!exe_flg)
            {
                if (0 != Write_data(2048, this.prog_mode, true, false))
                    return;
                if (0 != Write_data(2049, this.start_pv, true, false))
                    return;
                if (0 != Write_data(2178, this.stp_cnt, true, false))
                    return;
                if (0 != Write_data(2179, this.exec_cnt, true, false))
                    return;
                if (0 != Write_data(2180, this.start_sv, true, false))
                    return;
                if (0 != Write_data(768, this.fix_sv, true, false))
                    return;
                for (int a = 0; a < 9; a++)
                {
                    // Same addresses as Reading: step a's SV, time and PID go to 2208+4a, 2209+4a
                    // and 2210+4a.
                    if (0 != Write_data((short)(2208 + a * 4), step_sv[a], true, false))
                        return;
                    if (0 != Write_data((short)(2209 + a * 4), step_tm[a], true, false))
                        return;
                    if (0 != Write_data((short)(2210 + a * 4), step_pid[a], true, false))
                        return;
                }
            }
        }
        
        /// <summary>
        /// Adds the nine grid rows before anything else, because ViewInit and the edit handlers
        /// index Rows[0..8] directly.
        /// </summary>
        private void MR13_PROG_Load(object sender, EventArgs e)
        {
            for (int a = 0; a < 9; a++)
            {
                this.dataGridView1.Rows.Add();
                this.dataGridView1.Rows[a].Cells[0].Value = (a + 1).ToString();
            }
            dataGridView1.CurrentCell = null;
            // ComExec(0, true) runs before ViewInit, which then shows whatever is in the fields.
            ComExec(0, true);
            ViewInit();
        }
        /// <summary>
        /// Rebuilds every control from the fields. prog_mode and start_pv must be 0 or 1 and
        /// stp_cnt 1 to 9, or setting SelectedIndex throws ArgumentOutOfRangeException.
        /// </summary>
        private void ViewInit()
        {
            //操作モード
            cmb_prog.Items.Clear();
            cmb_prog.Items.Add("FIX");
            cmb_prog.Items.Add("PROG");
            cmb_prog.SelectedIndex = this.prog_mode;
            //開始PV
            cmb_strpv.Items.Clear();
            cmb_strpv.Items.Add("OFF");
            cmb_strpv.Items.Add("ON");
            cmb_strpv.SelectedIndex = this.start_pv;
            //ステップ数
            cmb_step.Items.Clear();
            cmb_step.Items.Add("1");
            cmb_step.Items.Add("2");
            cmb_step.Items.Add("3");
            cmb_step.Items.Add("4");
            cmb_step.Items.Add("5");
            cmb_step.Items.Add("6");
            cmb_step.Items.Add("7");
            cmb_step.Items.Add("8");
            cmb_step.Items.Add("9");
            // Setting the index raises cmb_step_SelectedIndexChanged, which greys the rows beyond
            // the step count; SelectionChangeCommitted is not raised by this code path.
            cmb_step.SelectedIndex = this.stp_cnt -1;
            //実行回数
            this.txt_exec.Text = parent_form.text_change(this.exec_cnt, 0);
            //固定SV
            this.txt_sv1.Text = parent_form.text_change(this.fix_sv, 99);
            //開始SV
            this.txt_startsv.Text = parent_form.text_change(this.start_sv, 99);
            //ステップテーブル
            for (int a = 0; a < 9; a++)
            {
                // Step SVs are clamped into sv_l..sv_h before display, so values from a file or
                // the device outside the range are changed here.
                if (step_sv[a] < this.sv_l)
                {
                    step_sv[a] = this.sv_l;
                }
                if (step_sv[a] > this.sv_h)
                {
                    step_sv[a] = this.sv_h;
                }
                this.dataGridView1.Rows[a].Cells[1].Value = parent_form.text_change(this.step_sv[a], 99);
                this.dataGridView1.Rows[a].Cells[2].Value = parent_form.text_change(this.step_tm[a], 0);
                this.dataGridView1.Rows[a].Cells[3].Value = parent_form.text_change(this.step_pid[a], 0);
            }
            // While running, all inputs, every grid row and the file buttons are disabled,
            // overriding the per-step greying done above.
            if (exe_flg)
            {
                this.cmb_prog.Enabled = false;
                this.cmb_strpv.Enabled = false;
                this.groupBox1.Enabled = false;
                this.groupBox2.Enabled = false;
                for (int a = 0; a < 9; a++)
                {
                    this.dataGridView1.Rows[a].ReadOnly = true;
                    this.dataGridView1.Rows[a].DefaultCellStyle.ForeColor = Color.Gray;
                    this.dataGridView1.Rows[a].DefaultCellStyle.SelectionBackColor = Color.Transparent;
                    this.dataGridView1.Rows[a].DefaultCellStyle.SelectionForeColor = Color.Gray;
                }
                btn_save.Enabled = false;
                btn_read.Enabled = false;
            }
            // A new chart is created on every call and replaces the one added by the previous
            // ViewInit (including those after loading a file).
            Gparh_Disp();
        }

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes after this handler. Fields are
        /// filled from the controls first because Writing sends the fields, not the controls.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.prog_mode = (short)this.cmb_prog.SelectedIndex;
            this.start_pv = (short)this.cmb_strpv.SelectedIndex;
            this.stp_cnt = (short)(this.cmb_step.SelectedIndex + 1);
            this.exec_cnt = (short)parent_form.vol_change(this.txt_exec.Text, 0);
            this.fix_sv = (short)parent_form.vol_change(this.txt_sv1.Text, 99);
            this.start_sv = (short)parent_form.vol_change(this.txt_startsv.Text, 99);
            for (int a = 0; a < 9; a++)
            {
                this.step_sv[a] = (short)parent_form.vol_change((string)this.dataGridView1.Rows[a].Cells[1].Value, 99);
                this.step_tm[a] = (short)parent_form.vol_change((string)this.dataGridView1.Rows[a].Cells[2].Value, 0);
                this.step_pid[a] = (short)parent_form.vol_change((string)this.dataGridView1.Rows[a].Cells[3].Value, 0);
            }
            ComExec(1, true);
        }

        /// <summary>
        /// Parses the text, has vol_check adjust vol by reference against 1 to 9999, writes it back
        /// formatted and clears the range hint shown on Enter.
        /// </summary>
        private void txt_exec_Leave(object sender, EventArgs e)
        {
            int vol = parent_form.vol_change(this.txt_exec.Text, 0);

            parent_form.vol_check(ref vol, 1, 9999);
            this.txt_exec.Text = parent_form.text_change((short)vol, 0);
            parent_form.Para_Rang_Label("");
        }

        private void txt_exec_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Pcnt (1 - 9999)");
        }

        /// <summary>
        /// Start SV is point 0 of the chart, so leaving this box redraws it; the fixed SV box below
        /// is not plotted and does not redraw.
        /// </summary>
        private void txt_startsv_Leave(object sender, EventArgs e)
        {
            int vol = parent_form.vol_change(this.txt_startsv.Text, 99);
            parent_form.vol_check(ref vol, sv_l, sv_h);
            this.txt_startsv.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
            plotinit();
        }

        private void txt_startsv_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("S_SV (" + this.sv_l.ToString() + " - " + this.sv_h.ToString() + " Unit)");
        }

        private void txt_sv1_Leave(object sender, EventArgs e)
        {
            int vol = parent_form.vol_change(this.txt_sv1.Text, 99);
            parent_form.vol_check(ref vol, sv_l, sv_h);
            this.txt_sv1.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_sv1_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + this.sv_l.ToString() + " - " + this.sv_h.ToString() + " Unit)");
        }

        /// <summary>
        /// Shows the allowed range for the column being entered; columns 0 and 4 are read-only and
        /// get no hint.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int colm = this.dataGridView1.CurrentCellAddress.X;
            int row = this.dataGridView1.CurrentCellAddress.Y;

            if (colm == 1)
            {
                parent_form.Para_Rang_Label("SV (" + this.sv_l.ToString() + " - " + this.sv_h.ToString() + " Unit)");
            }
            else if (colm == 2)
            {
                parent_form.Para_Rang_Label("tim (1 - 9999)");
            }
            else if (colm == 3)
            {
                parent_form.Para_Rang_Label("Pidn (1 - 3)");
            }
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// Dropping the current cell first means no cell is left selected on a row that the loop
        /// may make read-only. With index 3 (4 steps), rows 0 to 3 become editable and rows 4 to 8
        /// read-only and grey.
        /// </summary>
        private void cmb_step_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentCell != null)
            {
                this.dataGridView1.CurrentCell.Style = null;
                this.dataGridView1.CurrentCell = null;
            }
            for (int a = 0; a < 9; a++)
            {
                if (a <= this.cmb_step.SelectedIndex)
                {
                    this.dataGridView1.Rows[a].ReadOnly = false;
                    // Setting the style to null removes the grey set when the row was last
                    // read-only.
                    this.dataGridView1.Rows[a].DefaultCellStyle = null;
                }
                else
                {
                    this.dataGridView1.Rows[a].ReadOnly = true;
                    this.dataGridView1.Rows[a].DefaultCellStyle.ForeColor = Color.Gray;
                    this.dataGridView1.Rows[a].DefaultCellStyle.SelectionBackColor = Color.Transparent;
                    this.dataGridView1.Rows[a].DefaultCellStyle.SelectionForeColor = Color.Gray;
                }
            }
        }

        //********* Step Select TextBox ComboBoxChange setting *********
        private void cmb_step_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only a user choice reaches here, so stp_cnt and the chart follow the combo box
            // without waiting for OK.
            this.stp_cnt = (short)(this.cmb_step.SelectedIndex + 1);
            plotinit();
        }

        /// <summary>
        /// Uses CurrentCellAddress rather than e for the cell, and assumes the cell value is a
        /// string.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int colm = this.dataGridView1.CurrentCellAddress.X;
            int row = this.dataGridView1.CurrentCellAddress.Y;
            string str = (string)this.dataGridView1[colm, row].Value;

            // Only an SV change redraws, because the chart plots SV per step and ignores time and
            // PID.
            if (colm == 1) // SV
            {
                int vol = parent_form.vol_change(str, 99);
                parent_form.vol_check(ref vol, sv_l, sv_h);
                this.dataGridView1[colm, row].Value = parent_form.text_change((short)vol, 99);
                plotinit();
            }
            else if (colm == 2) // Time
            {
                int vol = parent_form.vol_change(str, 0);
                parent_form.vol_check(ref vol, 1, 9999);
                this.dataGridView1[colm, row].Value = parent_form.text_change((short)vol, 0);
            }
            else if (colm == 3) // PID
            {
                int vol = parent_form.vol_change(str, 0);
                // PID is kept within 1 to 3, matching the hint shown in CellEnter.
                parent_form.vol_check(ref vol, 1, 3);
                this.dataGridView1[colm, row].Value = parent_form.text_change((short)vol, 0);
            }
        }

        /// <summary>
        /// Reads the controls into the fields exactly as the OK button does, so a saved file
        /// matches what OK would send; the device is not written.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.Filter = "MR13_Program|*.mr13|All File|*.*";
            dialog.FileName = "Pattern1";
            if (DialogResult.OK == dialog.ShowDialog())
            {
                this.prog_mode = (short)this.cmb_prog.SelectedIndex;
                this.start_pv = (short)this.cmb_strpv.SelectedIndex;
                this.stp_cnt = (short)(this.cmb_step.SelectedIndex + 1);
                this.exec_cnt = (short)parent_form.vol_change(this.txt_exec.Text, 0);
                this.fix_sv = (short)parent_form.vol_change(this.txt_sv1.Text, 99);
                this.start_sv = (short)parent_form.vol_change(this.txt_startsv.Text, 99);
                for (int a = 0; a < 9; a++)
                {
                    this.step_sv[a] = (short)parent_form.vol_change((string)this.dataGridView1.Rows[a].Cells[1].Value, 99);
                    this.step_tm[a] = (short)parent_form.vol_change((string)this.dataGridView1.Rows[a].Cells[2].Value, 0);
                    this.step_pid[a] = (short)parent_form.vol_change((string)this.dataGridView1.Rows[a].Cells[3].Value, 0);
                }
                make_save_data();
                WriteBinaryData(dialog.FileName, Save_data);
            }
            dialog.Dispose();
        }
        /// <summary>
        /// FileMode.Create replaces any existing file of that name.
        /// </summary>
        public static void WriteBinaryData(string File_Name, object ClassData)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.FileStream stream = new System.IO.FileStream(File_Name, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            formatter.Serialize(stream, ClassData);
            stream.Close();
        }
        /// <summary>
        /// ReadBinaryData leaves objSaveData null after an error, so the type test skips both null
        /// and any other object type without a further message.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = "MR13_Program|*.mr13|All File|*.*";
            dialog.FileName = "";
            if (DialogResult.OK == dialog.ShowDialog())
            {
                object objSaveData;

                ReadBinaryData(dialog.FileName, out objSaveData);
                if (objSaveData is MR13_Pattern_Data)
                {
                    read_save_data((MR13_Pattern_Data)objSaveData);
                    // read_save_data has already called ViewInit, so the view and chart are
                    // rebuilt twice per load.
                    ViewInit();
                }
            }
        }
        /// <summary>
        /// Deserialization errors, including the binder's SerializationException, are shown in a
        /// message box and leave ClassData null.
        /// </summary>
        public static void ReadBinaryData(string File_Name, out object ClassData)
        {
            ClassData = null;
            BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Binder = new PatternDataBinder();
            using (System.IO.FileStream reading = new FileStream(File_Name, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    ClassData = formatter.Deserialize(reading);
                }
                catch (Exception Ex)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message);
                }
            }
        }
        /// <summary>
        /// Resolves each type named in the stream and accepts it only if it, or its array element
        /// type, is in the assembly holding MR13_Pattern_Data, a primitive, or string. A short[]
        /// passes because short is primitive; an unresolvable name or any other type throws.
        /// </summary>
        private sealed class PatternDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null)
                {
                    Type element = type.IsArray ? type.GetElementType() : type;
                    if (element.Assembly == typeof(MR13_Pattern_Data).Assembly || element.IsPrimitive || element == typeof(string))
                        return type;
                }
                throw new SerializationException("Unexpected type in pattern file: " + typeName);
            }
        }
        /// <summary>
        /// Disposes and removes the previous chart before building a new one, so only one chart
        /// control is on the form. The Y axis spans sv_l to sv_h.
        /// </summary>
        public void Gparh_Disp()
        {
            if (this.chart1 != null)
            {
                this.Controls.Remove(this.chart1);
                this.chart1.Dispose();
            }
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            // chart1
            this.chart1.Location = new System.Drawing.Point(268, 10);
            this.chart1.Size = new System.Drawing.Size(371, 70);
            this.chart1.BackColor = System.Drawing.SystemColors.Control;
            ChartArea a = new ChartArea("main");
            this.chart1.ChartAreas.Add(a);
            // The inner plot is placed by hand at 100% width and 80% height from the top-left,
            // leaving the bottom strip for axis labels.
            this.chart1.ChartAreas["main"].InnerPlotPosition.Auto = false;
            this.chart1.ChartAreas["main"].InnerPlotPosition.Width = 100;
            this.chart1.ChartAreas["main"].InnerPlotPosition.Height = 80;
            this.chart1.ChartAreas["main"].InnerPlotPosition.X = 0;
            this.chart1.ChartAreas["main"].InnerPlotPosition.Y = 0;
            this.chart1.ChartAreas["main"].BackColor = Color.LightCyan;
            // The X axis is kept in x1 because plotinit changes its Maximum and Interval on each
            // redraw.
            this.x1 = new System.Windows.Forms.DataVisualization.Charting.Axis();
            this.x1.MajorGrid.Enabled = true;
            this.x1.MajorGrid.LineColor = Color.LightGray;
            this.x1.MinorGrid.Enabled = true;
            this.x1.MinorGrid.LineColor = Color.LightGray;
            this.x1.Minimum = 0;
            this.x1.MinorGrid.Interval = 1;
            this.chart1.ChartAreas["main"].AxisX = this.x1;
            System.Windows.Forms.DataVisualization.Charting.Axis y1 = new System.Windows.Forms.DataVisualization.Charting.Axis();
            y1.MajorGrid.LineColor = Color.LightGray;
            y1.MinorGrid.LineColor = Color.LightGray;
            y1.Minimum = sv_l;
            y1.Maximum = sv_h;
            // With the interval equal to sv_h, the axis gets few labels within sv_l..sv_h.
            y1.Interval = sv_h;
            this.chart1.ChartAreas["main"].AxisY = y1;
            // The series is bound before the chart is added to the form.
            plotinit();
            this.Controls.Add(this.chart1);
        }
        /// <summary>
        /// Rebinds the chart to a fresh table. With stp_cnt 3 the X axis runs 0 to 3, labelled only
        /// at 0 and 3, while the minor grid of 1 draws a line per step.
        /// </summary>
        public void plotinit()
        {
            this.chart1.Series.Clear();
            this.x1.Maximum = this.stp_cnt;
            this.x1.Interval = this.stp_cnt;
            DataSet data = GetData();

            this.chart1.DataSource = data;
            // Column 0 is the X value, and every later column becomes its own blue line series;
            // GetData makes just one.
            for (int a = 1; a < data.Tables[0].Columns.Count; ++a)
            {
                string col_name = data.Tables[0].Columns[a].ColumnName;
                this.chart1.Series.Add(col_name);
                this.chart1.Series[col_name].ChartType = SeriesChartType.Line;
                this.chart1.Series[col_name].Color = Color.Blue;
                this.chart1.Series[col_name].BorderWidth = 1;
                this.chart1.Series[col_name].XValueMember = data.Tables[0].Columns[0].ColumnName.ToString();
                this.chart1.Series[col_name].YValueMembers = col_name;
            }
            chart1.DataBind();
            chart1.Invalidate();
        }
        /// <summary>
        /// Builds the plot data from the controls, not the fields, so unsaved edits appear. The row
        /// count still comes from stp_cnt: for stp_cnt 3 it gives rows 0 to 3.
        /// </summary>
        private DataSet GetData()
        {
            DataSet data = new DataSet();
            DataTable table= new DataTable();
            table.Columns.Add("Step", System.Type.GetType("System.Int32"));
            table.Columns.Add("PV(C)", System.Type.GetType("System.Int32"));
            data.Tables.Add(table);
            DataRow workrow;
            for (int a = 0; a < this.stp_cnt + 1; a++)
            {
                workrow = data.Tables[0].NewRow();
                // Values are written as F0 strings into Int32 columns, so the DataTable converts
                // them back to integers.
                workrow[0] = a.ToString("F0");
                // Row 0 is the start SV from its text box, and row a is the SV in grid row a - 1.
                if (a == 0)
                    workrow[1] = ((short)parent_form.vol_change(this.txt_startsv.Text, 99)).ToString("F0");
                else
                    workrow[1] = ((short)parent_form.vol_change((string)this.dataGridView1.Rows[a - 1].Cells[1].Value, 99)).ToString("F0");
                data.Tables[0].Rows.Add(workrow);
            }
            return data;
        }
    }
}
