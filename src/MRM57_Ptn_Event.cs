/*
 * A dialog that edits four event values for the pattern selected in the owning program form. On
 * load, each text box takes the stored value at prog_form.ptn_index. A box is enabled only when
 * its event mode in ev_md is 1 to 6. Entering a box shows the allowed range in the parent form's
 * hint label. Leaving it parses the text, checks it against limits chosen by the mode, and writes
 * it back formatted. OK stores all four values back into the program form's arrays; Cancel writes
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace priroza
{
    public class MRM57_Ptn_Event : BaseSetForm
    {

        MRM57_PROG prog_form;
        private IContainer components = null;
        private Button btn_ok;
        private Button btn_cancel;
        private GroupBox grp_ev3;
        private TextBox txt_ev2;
        private TextBox txt_ev1;
        private Label label2;
        private Label label1;
        private TextBox txt_ev4;
        private Label label3;
        private TextBox txt_ev3;
        private Label label4;
        /// <summary>
        /// Indexed directly by an event mode taken from ev_md, so its seven entries cover modes 0
        /// to 6.
        /// </summary>
        string[] evcmb_str = {"NON","Hd","Ld","od","id","HA","LA"};
        /// <summary>
        /// This constructor leaves prog_form null, and the Load, Enter and Leave handlers all read
        /// it, so they need the two-argument constructor.
        /// </summary>
        public MRM57_Ptn_Event()
        {
            InitializeComponent();
        }

        public MRM57_Ptn_Event(Priroza fm,MRM57_PROG pm)
            : base(fm)
        {
            prog_form = pm;
            InitializeComponent();
        
        }

        /// <summary>
        /// Boxes 1 and 2 are filled and gated by ev_md[0] and ev_md[1], and boxes 3 and 4 by
        /// ev_md[2] and ev_md[3]. Any mode outside 1 to 6, including 0, disables the box but still
        /// shows its stored value.
        /// </summary>
        private void FP93_Ptn_Event_Load(object sender, EventArgs e)
        {
            
            txt_ev1.Text = parent_form.text_change(prog_form.ptn_ev1[prog_form.ptn_index], 99);
            txt_ev2.Text = parent_form.text_change(prog_form.ptn_ev2[prog_form.ptn_index],99);

            if (prog_form.ev_md[0] >= 1 && prog_form.ev_md[0] <= 6)
            {
                txt_ev1.Enabled = true;
            }
            else
            {
                txt_ev1.Enabled = false;
            }

            if (prog_form.ev_md[1] >= 1 && prog_form.ev_md[1] <= 6)
            {
                txt_ev2.Enabled = true;
            }
            else
            {
                txt_ev2.Enabled = false;
            }

            txt_ev3.Text = parent_form.text_change(prog_form.ptn_ev3[prog_form.ptn_index], 99);
            txt_ev4.Text = parent_form.text_change(prog_form.ptn_ev4[prog_form.ptn_index], 99);


            if (prog_form.ev_md[2] >= 1 && prog_form.ev_md[2] <= 6)
            {
                txt_ev3.Enabled = true;
            }
            else
            {
                txt_ev3.Enabled = false;
            }

            if (prog_form.ev_md[3] >= 1 && prog_form.ev_md[3] <= 6)
            {
                txt_ev4.Enabled = true;
            }
            else
            {
                txt_ev4.Enabled = false;
            }


            // When bit 0 of the selected machine's m_op_flg is clear, the whole group holding
            // txt_ev3 and txt_ev4 is disabled, whatever their own modes are.
            if ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 1) == 0)
                grp_ev3.Enabled = false;
            
        }


        /// <summary>
        /// All four slots are written, including those whose boxes are disabled. Disabled boxes
        /// still hold their loaded text, so their values pass back through vol_change unchanged in
        /// form.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            prog_form.ptn_ev1[prog_form.ptn_index] = (short)parent_form.vol_change(txt_ev1.Text, 99);
            prog_form.ptn_ev2[prog_form.ptn_index] = (short)parent_form.vol_change(txt_ev2.Text, 99);
            prog_form.ptn_ev3[prog_form.ptn_index] = (short)parent_form.vol_change(txt_ev3.Text, 99);
            prog_form.ptn_ev4[prog_form.ptn_index] = (short)parent_form.vol_change(txt_ev4.Text, 99);
        }

        /// <summary>
        /// Picks the limits for event ev_inx from its mode. Modes below 5 use row ev_md of
        /// lvl_mrm57mnmx (column 0 is the low limit, column 1 the high). Modes 5 and 6 use the
        /// program form's sc_l and sc_h. Any other mode leaves vol untouched.
        /// </summary>
        public void ev_Lvl_chk(int ev_inx,ref int vol)
        {
            short ev_md = prog_form.ev_md[ev_inx];

            if (ev_md < 5)
            {
                parent_form.vol_check(ref vol, parent_form.lvl_mrm57mnmx[ev_md, 0], parent_form.lvl_mrm57mnmx[ev_md, 1]);
            }
            else if (ev_md == 5 || ev_md == 6)
            {
                parent_form.vol_check(ref vol, prog_form.sc_l, prog_form.sc_h);
            }
        }



        /// <summary>
        /// Builds the hint using the same mode split as ev_Lvl_chk. For example, ev_inx 0 with mode
        /// 1 gives "E1Hd (low - high Unit)", with the limits taken from row 1 of lvl_mrm57mnmx.
        /// Other modes show no hint.
        /// </summary>
        private void ev_hint(int ev_inx)
        {
            short ev_sc_l = prog_form.sc_l;
            short ev_sc_h = prog_form.sc_h;
            short ev_md = prog_form.ev_md[ev_inx];

            if (ev_md < 5)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx+1) + evcmb_str[ev_md] + " (" + parent_form.lvl_mrm57mnmx[ev_md, 0].ToString() + " - " + parent_form.lvl_mrm57mnmx[ev_md, 1].ToString() + " Unit)");
            }
            else if (ev_md == 5 || ev_md == 6)
            {
                parent_form.Para_Rang_Label("E" + (ev_inx + 1) + evcmb_str[ev_md] + " (" + ev_sc_l.ToString() + " - " + ev_sc_h.ToString() + " Unit)");
            }
        }

        /// <summary>
        /// The text is parsed, checked for event 0, and written back, so the box always shows the
        /// checked value. The hint is then cleared to match the one set on Enter.
        /// </summary>
        private void txt_ev1_Leave(object sender, EventArgs e)
        {
            int vol = 0;
 
            vol = parent_form.vol_change(txt_ev1.Text, 99);

            ev_Lvl_chk(0, ref vol);

            txt_ev1.Text = parent_form.text_change((short)vol, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_ev1_Enter(object sender, EventArgs e)
        {
            ev_hint(0);
        }

        /// <summary>
        /// Same as the first box's Leave handler, but for event index 1.
        /// </summary>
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

        /// <summary>
        /// Same as the first box's Leave handler, but for event index 2.
        /// </summary>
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

        /// <summary>
        /// Same as the first box's Leave handler, but for event index 3.
        /// </summary>
        private void txt_ev4_Leave(object sender, EventArgs e)
        {
            int vol = 0;

            vol = parent_form.vol_change(txt_ev4.Text, 99);

            ev_Lvl_chk(3, ref vol);

            txt_ev4.Text = parent_form.text_change((short)vol, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_ev4_Enter(object sender, EventArgs e)
        {
            ev_hint(3);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Enter and Leave for each text box and the Load handler. Only btn_ok has a Click
        /// handler; btn_cancel just closes the dialog through DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MRM57_Ptn_Event));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.txt_ev2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grp_ev3 = new System.Windows.Forms.GroupBox();
            this.txt_ev4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ev3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_ev1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grp_ev3.SuspendLayout();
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
            // txt_ev2
            // 
            resources.ApplyResources(this.txt_ev2, "txt_ev2");
            this.txt_ev2.Name = "txt_ev2";
            this.txt_ev2.Enter += new System.EventHandler(this.txt_ev2_Enter);
            this.txt_ev2.Leave += new System.EventHandler(this.txt_ev2_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // grp_ev3
            // 
            this.grp_ev3.Controls.Add(this.txt_ev4);
            this.grp_ev3.Controls.Add(this.label3);
            this.grp_ev3.Controls.Add(this.txt_ev3);
            this.grp_ev3.Controls.Add(this.label4);
            resources.ApplyResources(this.grp_ev3, "grp_ev3");
            this.grp_ev3.Name = "grp_ev3";
            this.grp_ev3.TabStop = false;
            // 
            // txt_ev4
            // 
            resources.ApplyResources(this.txt_ev4, "txt_ev4");
            this.txt_ev4.Name = "txt_ev4";
            this.txt_ev4.Enter += new System.EventHandler(this.txt_ev4_Enter);
            this.txt_ev4.Leave += new System.EventHandler(this.txt_ev4_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_ev3
            // 
            resources.ApplyResources(this.txt_ev3, "txt_ev3");
            this.txt_ev3.Name = "txt_ev3";
            this.txt_ev3.Enter += new System.EventHandler(this.txt_ev3_Enter);
            this.txt_ev3.Leave += new System.EventHandler(this.txt_ev3_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_ev1
            // 
            resources.ApplyResources(this.txt_ev1, "txt_ev1");
            this.txt_ev1.Name = "txt_ev1";
            this.txt_ev1.Enter += new System.EventHandler(this.txt_ev1_Enter);
            this.txt_ev1.Leave += new System.EventHandler(this.txt_ev1_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // MRM57_Ptn_Event
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.txt_ev2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grp_ev3);
            this.Controls.Add(this.txt_ev1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MRM57_Ptn_Event";
            this.Load += new System.EventHandler(this.FP93_Ptn_Event_Load);
            this.grp_ev3.ResumeLayout(false);
            this.grp_ev3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
