/*
 * Three fixed dialogs built on BaseSetForm edit event settings and an analog output pair. They use
 * parent_form helpers to convert between text and numbers, to keep values in range, and to show a
 * range hint. FP93_Ptn_Event edits three values held directly on an FP93_Pattern and enables each
 * box from the matching FP93_PROG.ev_md entry. FP93_Event and SD16A_AnalogOut fill their fields in
 * Reading through Read_data and store them in Writing through Write_data. Their Load handlers call
 * ComExec(0, true) before showing those fields, and their OK handlers store the controls into the
 * fields before calling ComExec(1, true).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    //////////////////////////////////////////////////////////////////////////////////
    //	Pattern event

    public class FP93_Ptn_Event : BaseSetForm
    {
        // インスタンスの取得
        private FP93_PROG prog_form;
        /// <summary>
        /// The pattern whose ptn_ev1..ptn_ev3 values this dialog shows on load and overwrites on
        /// OK.
        /// </summary>
        private FP93_Pattern ptn_form;

        // コンポーネント デザイナで必要とされます。
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_ev3;
        private System.Windows.Forms.TextBox txt_ev2;
        private System.Windows.Forms.TextBox txt_ev1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        // Value Title
        string[] evcmb_str = new string[] {"NON","Hd","Ld","od","id","HA","LA"};

        /// <summary>
        /// Designer constructor: it leaves prog_form and ptn_form null, and Load and the
        /// Enter/Leave handlers dereference both.
        /// </summary>
        public FP93_Ptn_Event(
        ) : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor: the two references must be set before Load runs, because Load reads
        /// from both at once.
        /// </summary>
        public FP93_Ptn_Event(
            Priroza fm, 
            FP93_PROG pm,
            FP93_Pattern ptn
        )
            : base(fm)
        {
            // Record the parent form
            prog_form = pm;
            ptn_form = ptn;

            InitializeComponent();
        }

        //////////////////////////////////////////////////////////////////////////////////
        //	Form Load process

        private void FP93_Ptn_Event_Load(object sender, EventArgs e)
        {
            // Each value is shown with text_change(…, 99), the counterpart of the vol_change(…,
            // 99) calls in the OK and Leave handlers.
            txt_ev1.Text = parent_form.text_change(ptn_form.ptn_ev1, 99);
            txt_ev2.Text = parent_form.text_change(ptn_form.ptn_ev2, 99);
            txt_ev3.Text = parent_form.text_change(ptn_form.ptn_ev3, 99);

            // A box is enabled only for modes 1 to 6. For example, ev_md[0] = 0 (evcmb_str "NON")
            // or 7 disables txt_ev1.
            if (prog_form.ev_md[0] >= 1 && prog_form.ev_md[0] <= 6) txt_ev1.Enabled = true;
            else
                txt_ev1.Enabled = false;
            if (prog_form.ev_md[1] >= 1 && prog_form.ev_md[1] <= 6) txt_ev2.Enabled = true;
            else
                txt_ev2.Enabled = false;
            if (prog_form.ev_md[2] >= 1 && prog_form.ev_md[2] <= 6) txt_ev3.Enabled = true;
            else txt_ev3.Enabled = false;
        }

        // Press to the [OK]button
        private void btn_ok_Click(object sender, EventArgs e)
        {

            // The values are written straight into ptn_form with no range check here, so only
            // boxes the user left were clamped by the Leave handlers. Disabled boxes write back
            // the text they were loaded with.
            ptn_form.ptn_ev1 = (short)parent_form.vol_change(txt_ev1.Text, 99);
            ptn_form.ptn_ev2 = (short)parent_form.vol_change(txt_ev2.Text, 99);
            ptn_form.ptn_ev3 = (short)parent_form.vol_change(txt_ev3.Text, 99);
        }

        /// <summary>
        /// Clamps vol in place by mode. Modes below 5 use row md of parent_form.lvl_mnmx as
        /// min/max, and modes 5 and 6 use sc_l..sc_h from prog_form. Modes 7 and above leave vol
        /// unchanged. Example: md = 6, sc_l = 0, sc_h = 500, vol = 800 gives the range 0..500 to
        /// vol_check.
        /// </summary>
        public void ev_Lvl_chk(int ev_inx, ref int vol){
            short md = prog_form.ev_md[ev_inx];
            if(md < 5) parent_form.vol_check(ref vol, parent_form.lvl_mnmx[md, 0], parent_form.lvl_mnmx[md, 1]);
            else if (md < 7) parent_form.vol_check(ref vol, prog_form.sc_l, prog_form.sc_h);
        }

        /// <summary>
        /// Shows the allowed range for one event box while it has focus. Example: ev_inx = 0 and md
        /// = 5 give "E1HA (l - h Unit)" with the scale limits. Mode 7 and above show nothing, which
        /// matches ev_Lvl_chk applying no range.
        /// </summary>
        private void ev_hint(int ev_inx)
        {
            short l = prog_form.sc_l;
            short h = prog_form.sc_h;
            short md = prog_form.ev_md[ev_inx];

            if (md < 5)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + evcmb_str[md]
                    + " (" + parent_form.lvl_mnmx[md, 0].ToString() + " - " + parent_form.lvl_mnmx[md, 1].ToString()
                    + " Unit)");
            }
            else if (md < 7)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + evcmb_str[md]
                    + " (" + l.ToString() + " - " + h.ToString()
                    + " Unit)");
            }
        }

        /// <summary>
        /// Leave handlers parse, clamp by that box's event mode, re-format, then clear the hint
        /// that the matching Enter handler set.
        /// </summary>
        private void txt_ev1_Leave(object sender, EventArgs e)
        {
            int vol=0;

            vol =  parent_form.vol_change(txt_ev1.Text, 99);
            ev_Lvl_chk(0, ref vol); // Range over adjust
            // The clamped int is narrowed to short for formatting; values outside the short range
            // would wrap.
            txt_ev1.Text = parent_form.text_change((short)vol, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_ev1_Enter(object sender, EventArgs e)
        {
            this.ev_hint(0);
        }

        /// <summary>
        /// Same as txt_ev1_Leave for event index 1.
        /// </summary>
        private void txt_ev2_Leave(object sender, EventArgs e)
        {
            int vol=0;

            vol =  parent_form.vol_change(txt_ev2.Text, 99);
            ev_Lvl_chk(1, ref vol); // Range over adjust
            txt_ev2.Text = parent_form.text_change((short)vol, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_ev2_Enter(object sender, EventArgs e)
        {
            this.ev_hint(1);
        }

        /// <summary>
        /// Same as txt_ev1_Leave for event index 2.
        /// </summary>
        private void txt_ev3_Leave(object sender, EventArgs e)
        {
            int vol=0;

            vol =  parent_form.vol_change(txt_ev3.Text, 99);
            ev_Lvl_chk(2, ref vol); // Range over adjust
            txt_ev3.Text = parent_form.text_change((short)vol, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_ev3_Enter(object sender, EventArgs e)
        {
            this.ev_hint(2);
        }

        #region Windows Form Designer generated code

        // The object clean-up of use is done
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Initialize Component
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP93_Ptn_Event));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_ev3 = new System.Windows.Forms.TextBox();
            this.txt_ev2 = new System.Windows.Forms.TextBox();
            this.txt_ev1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txt_ev3);
            this.groupBox1.Controls.Add(this.txt_ev2);
            this.groupBox1.Controls.Add(this.txt_ev1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_ev3
            // 
            resources.ApplyResources(this.txt_ev3, "txt_ev3");
            this.txt_ev3.Name = "txt_ev3";
            this.txt_ev3.Enter += new System.EventHandler(this.txt_ev3_Enter);
            this.txt_ev3.Leave += new System.EventHandler(this.txt_ev3_Leave);
            // 
            // txt_ev2
            // 
            resources.ApplyResources(this.txt_ev2, "txt_ev2");
            this.txt_ev2.Name = "txt_ev2";
            this.txt_ev2.Enter += new System.EventHandler(this.txt_ev2_Enter);
            this.txt_ev2.Leave += new System.EventHandler(this.txt_ev2_Leave);
            // 
            // txt_ev1
            // 
            resources.ApplyResources(this.txt_ev1, "txt_ev1");
            this.txt_ev1.Name = "txt_ev1";
            this.txt_ev1.Enter += new System.EventHandler(this.txt_ev1_Enter);
            this.txt_ev1.Leave += new System.EventHandler(this.txt_ev1_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // FP93_Ptn_Event
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_Ptn_Event";
            this.Load += new System.EventHandler(this.FP93_Ptn_Event_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }


    //////////////////////////////////////////////////////////////////////////////////
    //	Event process
    public class FP93_Event : BaseSetForm
    {
        // コンポーネント デザイナで必要とされます。
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_evmd;
        private System.Windows.Forms.TextBox txt_evlvl;
        private System.Windows.Forms.TextBox txt_evdf;
        private System.Windows.Forms.ComboBox cmb_wait;

        // Adjust address 
        private short[] mod_adr = { 0x500, 0x508, 0x510 };
        /// <summary>
        /// Indexed by ev_inx 0..2. Each event's block is 8 addresses apart, and level, differential
        /// and wait sit at mode address +1, +2 and +3. Reading relies on this layout to fetch all
        /// four values in one call.
        /// </summary>
        private short[] lvl_adr = { 0x501, 0x509, 0x511 };
        private short[] def_adr = { 0x502, 0x50A, 0x512 };
        private short[] sty_adr = { 0x503, 0x50B, 0x513 };

        //	Variable Declaration
        public short ev_inx = 0;
        /// <summary>
        /// Scale limits. Reading fills them, they bound the level for modes 5 and 6, and they
        /// supply the defaults in the mode change handler.
        /// </summary>
        private short sc_l, sc_h;
        private short ev_md, ev_lvl, ev_df, ev_wt;
        /// <summary>
        /// Non-zero selects make_SR90ev_cmb for the mode list and 20 instead of 5 as the default
        /// differential.
        /// </summary>
        private short sr90flg = 0;      // SR90用EVENT設定許可
        /// <summary>
        /// Set from bit 0 of address 260. When true, Writing sends nothing and Load disables every
        /// input.
        /// </summary>
        private bool exe_flg = false;

        public FP93_Event()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ev_inx chooses which of the three address blocks this dialog reads and writes.
        /// </summary>
        public FP93_Event(
            Priroza fm,
            short evinx = 0,
            short sr90_flg = 0
        ) : base(fm)
        {
            ev_inx = evinx;
            sr90flg = sr90_flg;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //////////////////////////////////////////////////////////////////////////////////
        //	Display Initialize Process

        public override void Reading()
        {
            // Four slots, because the block read uses wrk[0]..wrk[3].
            short[] wrk = new short[4];

            // Address 276 is read first. Address 1800 is tried only when that returns non-zero,
            // and Reading stops only if both return non-zero.
            if (this.Read_data(276, ref wrk[0], 1, false, false, false, 1) != 0
                && this.Read_data(1800, ref wrk[0], 1, true, false, false, 1) != 0) return;
            sc_l = wrk[0];
            sc_h = wrk[1];

            // One read of the event block gives mode, level, differential and wait in
            // wrk[0]..wrk[3].
            if (this.Read_data(mod_adr[ev_inx], ref wrk[0], 3, true, false, false, 1) != 0) return;
            ev_md = wrk[0];
            ev_lvl = wrk[1];
            ev_df = wrk[2];
            ev_wt = wrk[3];

            // Only bit 0 is tested. Example: wrk[0] = 3 sets exe_flg, and wrk[0] = 2 leaves it
            // false.
            if (this.Read_data(260, ref wrk[0], 0, true, false, false, 1) != 0) return;
            if ((wrk[0] & 1) != 0) exe_flg = true;
        }

        //	データ書き込み
        public override void Writing()
        {
            // Each write stops the rest on a non-zero return, so a failure partway leaves the
            // earlier addresses already written.
            if (!exe_flg){
                if (this.Write_data(mod_adr[ev_inx], ev_md, true, false) != 0) return;
                if (this.Write_data(lvl_adr[ev_inx], ev_lvl, true, false) != 0) return;
                if (this.Write_data(def_adr[ev_inx], ev_df, true, false) != 0) return;
                if (this.Write_data(sty_adr[ev_inx], ev_wt, true, false) != 0) return;
            }
        }

        #region Windows Form Designer generated code

        // The object clean-up of use is done
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Initialize Component
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP93_Event));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_evmd = new System.Windows.Forms.ComboBox();
            this.txt_evlvl = new System.Windows.Forms.TextBox();
            this.txt_evdf = new System.Windows.Forms.TextBox();
            this.cmb_wait = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmb_evmd
            // 
            this.cmb_evmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_evmd, "cmb_evmd");
            this.cmb_evmd.Name = "cmb_evmd";
            this.cmb_evmd.SelectedIndexChanged += new System.EventHandler(this.cmb_evmd_SelectedIndexChanged);
            this.cmb_evmd.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd_SelectionChangeCommitted);
            // 
            // txt_evlvl
            // 
            resources.ApplyResources(this.txt_evlvl, "txt_evlvl");
            this.txt_evlvl.Name = "txt_evlvl";
            this.txt_evlvl.Enter += new System.EventHandler(this.txt_evlvl_Enter);
            this.txt_evlvl.Leave += new System.EventHandler(this.txt_evlvl_Leave);
            // 
            // txt_evdf
            // 
            resources.ApplyResources(this.txt_evdf, "txt_evdf");
            this.txt_evdf.Name = "txt_evdf";
            this.txt_evdf.Enter += new System.EventHandler(this.txt_evdf_Enter);
            this.txt_evdf.Leave += new System.EventHandler(this.txt_evdf_Leave);
            // 
            // cmb_wait
            // 
            this.cmb_wait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_wait, "cmb_wait");
            this.cmb_wait.Name = "cmb_wait";
            // 
            // FP93_Event
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_wait);
            this.Controls.Add(this.txt_evdf);
            this.Controls.Add(this.txt_evlvl);
            this.Controls.Add(this.cmb_evmd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_Event";
            this.Load += new System.EventHandler(this.FP93_Event_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        // Initialize Form
        private void FP93_Event_Load(object sender, EventArgs e)
        {
            this.Text = priroza.Properties.Resources.MSG_EVENT + (ev_inx + 1) + priroza.Properties.Resources.MSG_SET; 

            // Display the setting-changing-combobox
            if (sr90flg == 0) {
                // The mode list comes from one of two builders depending on sr90flg. Both lists
                // must hold short values, because btn_ok unboxes SelectedValue as short.
                parent_form.make_evdo_cmb(ref cmb_evmd, 0);
            }
            else {
                parent_form.make_SR90ev_cmb(ref cmb_evmd);
            }
            parent_form.make_evwait_cmb(ref cmb_wait);

            // I display a set value in each screen item. 
            this.ComExec(0, true);
            
            // The value is boxed as short to match the item values.
            cmb_evmd.SelectedValue = (short)ev_md;

            // Called by hand to set ev_md and the enabled states from the loaded mode. It also
            // fills both text boxes with defaults, so the two lines after it must follow it to
            // show the values that were read.
            cmb_evmd_SelectionChangeCommitted(sender, e);

            // The level uses a fixed-point format with m_disp_dp decimals (for example 1 gives
            // "F1"), while the differential uses sp_form_make's format.
            txt_evlvl.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ev_lvl, 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
            txt_evdf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ev_df, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));

            cmb_wait.SelectedValue = (short)ev_wt;

            // Runs last, so it overrides the enabling done by the mode handler.
            if (exe_flg)
            {
                cmb_evmd.Enabled = false;
                txt_evlvl.Enabled = false;
                txt_evdf.Enabled = false;
                cmb_wait.Enabled = false;
            }
        }

        // Press to the [OK]button
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // SelectedValue must be a boxed short here, and a null selection would throw.
            ev_md = (short)cmb_evmd.SelectedValue;
            // dpdel strips the display format before int.Parse, and text that does not parse
            // throws FormatException.
            ev_lvl = (short)(int.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_evlvl.Text, 99)));
            ev_df = (short)(int.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_evdf.Text, 99)));
            ev_wt = (short)cmb_wait.SelectedValue;

            this.ComExec(1, true);
        }

        private void cmb_evmd_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On a new mode, derives a default level and differential and enables the inputs. Index 2
        /// takes the minimum from lvl_mnmx, and other indexes up to 4 take the maximum. Index 5
        /// takes sc_h, 6 takes sc_l, and anything else gives 0. Example: index 5 with sc_h = 1300
        /// sets the level text to 1300 converted by vol_dp_change.
        /// </summary>
        private void cmb_evmd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short evdef = 0;

            // ev_md follows the list position, while btn_ok later takes SelectedValue instead.
            ev_md = (short)cmb_evmd.SelectedIndex;
            if (cmb_evmd.SelectedIndex <= 4)
            {
                if (cmb_evmd.SelectedIndex == 2)
                    evdef = parent_form.lvl_mnmx[cmb_evmd.SelectedIndex, 0];
                else
                    evdef = parent_form.lvl_mnmx[cmb_evmd.SelectedIndex, 1];
            }
            else if (cmb_evmd.SelectedIndex == 5) evdef = sc_h;
            else if (cmb_evmd.SelectedIndex == 6) evdef = sc_l;
            else evdef = 0;

            txt_evlvl.Text = parent_form.vol_dp_change(parent_form.m_sel_index, evdef, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            // The default differential is 5 normally and 20 when sr90flg is set.
            if (sr90flg == 0)
            {
                txt_evdf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, 5, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            }
            else {
                txt_evdf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, 20, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            }
            // Mode 0 and modes above 6 disable level, differential and wait, as in FP93_Ptn_Event.
            if (cmb_evmd.SelectedIndex >= 1 && cmb_evmd.SelectedIndex <= 6)
            {
                txt_evlvl.Enabled = true;
                txt_evdf.Enabled = true;
                cmb_wait.Enabled = true;
            }
            else
            {
                txt_evlvl.Enabled = false;
                txt_evdf.Enabled = false;
                cmb_wait.Enabled = false;
            }
        }

        /// <summary>
        /// Clamps the level using ev_md to pick the branch and SelectedIndex to pick the lvl_mnmx
        /// row. Unlike ev_Lvl_chk, every mode of 5 or more is clamped to sc_l..sc_h.
        /// </summary>
        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            int vol = parent_form.vol_change(txt_evlvl.Text, 99);
            if (ev_md < 5) 
                parent_form.vol_check(ref vol, parent_form.lvl_mnmx[cmb_evmd.SelectedIndex, 0], parent_form.lvl_mnmx[cmb_evmd.SelectedIndex, 1]);
            else
                parent_form.vol_check(ref vol, sc_l, sc_h);
            txt_evlvl.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        /// <summary>
        /// The hint text uses the displayed mode name and the same range choice as the Leave
        /// handler.
        /// </summary>
        private void txt_evlvl_Enter(object sender, EventArgs e)
        {
            if(ev_md < 5){
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + cmb_evmd.Text
                    + " (" + parent_form.lvl_mnmx[cmb_evmd.SelectedIndex, 0].ToString() + " - " + parent_form.lvl_mnmx[cmb_evmd.SelectedIndex, 1].ToString()
                    + " Unit)");
            }
            else{
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + cmb_evmd.Text
                    + " (" + sc_l.ToString() + " - " + sc_h.ToString()
                    + " Unit)");
            }
        }

        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            int vol = parent_form.vol_change(txt_evdf.Text, 99);
            // The differential range is 1..999 for every mode, matching the hint in
            // txt_evdf_Enter.
            parent_form.vol_check(ref vol, 1, 999);
            txt_evdf.Text = parent_form.text_change((short)vol, 99);
            parent_form.Para_Rang_Label("");
        }

        private void txt_evdf_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("E" + (ev_inx + 1) + "_d (1 - 999 Unit)");
        }
    }

    //////////////////////////////////////////////////////////////////////////////////
    //	FP93 Analog Output 

    public class SD16A_AnalogOut : BaseSetForm
    {
        // Variable Declaration
        private short ao_l, ao_h, sc_l, sc_h;

        // コンポーネント デザイナで必要とされます。
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TextBox txt_aoh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_aol;

        public SD16A_AnalogOut()
        {
            InitializeComponent();
        }

        public SD16A_AnalogOut(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Address 1441 yields the low and high output values together, and 1800 yields the scale
        /// pair.
        /// </summary>
        public override void Reading()
        {
            short[] wrk = new short[10];
            if (this.Read_data(1441, ref wrk[0], 1, true, false, false, 1) != 0) return;
            ao_l = wrk[0];
            ao_h = wrk[1];
            if (this.Read_data(1800, ref wrk[0], 1, true, false, false, 1) != 0) return;
            sc_l = wrk[0];
            sc_h = wrk[1];
            // Swapped so that sc_l <= sc_h holds for vol_check and the hints. Example: a read of
            // 500 and 0 gives sc_l = 0 and sc_h = 500.
            if (sc_l > sc_h)
            {
                sc_l = wrk[1];
                sc_h = wrk[0];
            }
        }

        //	データ書き込み
        public override void Writing()
        {
            // The two values go to separate addresses, and the high write is skipped if the low
            // write returns non-zero.
            if (this.Write_data(1441, ao_l, true, false) != 0) return;
            if (this.Write_data(1442, ao_h, true, false) != 0) return;
        }

        private void SD16A_AnalogOut_Load(object sender, EventArgs e)
        {
            this.ComExec(0, true);
            txt_aol.Text = parent_form.text_change(ao_l, 99);
            txt_aoh.Text = parent_form.text_change(ao_h, 99);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // No clamp here; only the Leave handlers keep the values in range.
            ao_l = (short)parent_form.vol_change(txt_aol.Text, 99);
            ao_h = (short)parent_form.vol_change(txt_aoh.Text, 99);
            this.ComExec(1, true);
        }

        /// <summary>
        /// Clamps the low value to the scale, then keeps high different from low. Example with
        /// scale 0..100: low 100 and high 100 make high 99, while low 50 and high 50 make high 51.
        /// High itself is not clamped here.
        /// </summary>
        private void txt_aol_Leave(object sender, EventArgs e)
        {
            int vol=0, haba=0;

            vol =  parent_form.vol_change(txt_aol.Text, 99);
            parent_form.vol_check(ref vol, sc_l, sc_h);
            haba =  parent_form.vol_change(txt_aoh.Text, 99);
            if(haba == vol){
                if(sc_h == vol) haba--;
                else haba++;
            }
            txt_aol.Text = parent_form.text_change((short)vol, 99);
            txt_aoh.Text = parent_form.text_change((short)haba, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_aol_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Ao_L ("
                + sc_l.ToString() + " - " + sc_h.ToString()
                + " Unit)");
        }

        /// <summary>
        /// Mirror of txt_aol_Leave: clamps high, then moves low off an equal high. Example: both at
        /// sc_l = 0 make low 1, and both at 40 make low 39.
        /// </summary>
        private void txt_aoh_Leave(object sender, EventArgs e)
        {
            int vol=0, haba=0;

            haba =  parent_form.vol_change(txt_aoh.Text, 99);
            parent_form.vol_check(ref haba, sc_l, sc_h);
            vol =  parent_form.vol_change(txt_aol.Text, 99);
            if(haba == vol){
                if(sc_l == vol) vol++;
                else vol--;
            }
            txt_aoh.Text = parent_form.text_change((short)haba, 99);
            txt_aol.Text = parent_form.text_change((short)vol, 99);
            
            parent_form.Para_Rang_Label("");
        }

        private void txt_aoh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("Ao_H ("
                + sc_l.ToString() + " - " + sc_h.ToString()
                + " Unit)");
        }
        #region Windows Form Designer generated code

        // The object clean-up of use is done
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Initialize Component
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SD16A_AnalogOut));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_aoh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_aol = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // txt_aoh
            // 
            resources.ApplyResources(this.txt_aoh, "txt_aoh");
            this.txt_aoh.Name = "txt_aoh";
            this.txt_aoh.Enter += new System.EventHandler(this.txt_aoh_Enter);
            this.txt_aoh.Leave += new System.EventHandler(this.txt_aoh_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_aol
            // 
            resources.ApplyResources(this.txt_aol, "txt_aol");
            this.txt_aol.Name = "txt_aol";
            this.txt_aol.Enter += new System.EventHandler(this.txt_aol_Enter);
            this.txt_aol.Leave += new System.EventHandler(this.txt_aol_Leave);
            // 
            // SD16A_AnalogOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_aoh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_aol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SD16A_AnalogOut";
            this.Load += new System.EventHandler(this.SD16A_AnalogOut_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
