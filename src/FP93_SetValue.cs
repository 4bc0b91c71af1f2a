/*
 * A dialog that edits a setpoint value (sv_val) and a PID group number (pid_no) for the selected
 * controller. Reading fills those fields, along with a limit pair and a status word that can lock
 * the dialog. Load calls ComExec(0, true) and then shows the fields: the value goes in a text box
 * and the group in a seven-entry combo. Enter and Leave show the range and adjust typed text
 * against svl..svh. The OK handler turns the controls back into raw fields before calling
 * ComExec(1, true), and Writing writes both values unless the lock is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    //FP93 SV設定フォーム
    public class FP93_SetValue : BaseSetForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_fix_sv;
        private System.Windows.Forms.ComboBox cmb_pid;

        private short sv_val;	        //SV値
        private short pid_no;		//PIDグループNO

        /// <summary>
        /// Lower and upper limits, read as a pair from 778. The Leave adjustment and the Enter
        /// range label both use them.
        /// </summary>
        private short svl, svh;

        /// <summary>
        /// Set in Reading when bit 0 of the word at 260 is 1. It disables both inputs in Load and
        /// suppresses both writes in Writing.
        /// </summary>
        private bool exe_flg;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP93_SetValue));
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_fix_sv = new System.Windows.Forms.TextBox();
            this.cmb_pid = new System.Windows.Forms.ComboBox();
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
            // txt_fix_sv
            // 
            resources.ApplyResources(this.txt_fix_sv, "txt_fix_sv");
            this.txt_fix_sv.Name = "txt_fix_sv";
            this.txt_fix_sv.Enter += new System.EventHandler(this.txt_fix_sv_Enter);
            this.txt_fix_sv.Leave += new System.EventHandler(this.txt_fix_sv_Leave);
            // 
            // cmb_pid
            // 
            this.cmb_pid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_pid.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_pid, "cmb_pid");
            this.cmb_pid.Name = "cmb_pid";
            // 
            // FP93_SetValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_pid);
            this.Controls.Add(this.txt_fix_sv);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FP93_SetValue";
            this.Load += new System.EventHandler(this.FP93_SetValue_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FP93_SetValue()
        {
            InitializeComponent();
        }

        public FP93_SetValue(Priroza fm): base(fm)
        {
            InitializeComponent();
        }

        //ローカルデータ初期化
        //overrideしているため、このメソッドを消してはいけない
        public override void Reading()
        {
            // Two elements because the read at 778 with count argument 1 is used to fill swk[0]
            // and swk[1].
            short[] swk=new short[2];

            // Each failed read returns at once, so fields further down keep their earlier values
            // (zero on a new form).
            if(Read_data(768, ref sv_val, 0, true, false, false, 1) != 0) {
                return;
            }

            if(Read_data(2080, ref pid_no, 0, true, false, false, 1) != 0) {
                return;
            }
            if(Read_data(778, ref swk[0], 1, true, false, false, 1) != 0) {
                return;
            }
            svl = swk[0];
            svh = swk[1];

            if(Read_data(260, ref swk[0], 0, true, false, false, 1)!= 0) {
                return;
            }
            // Example: a word of 0x0003 has bit 0 set, so editing and writing are blocked.
            if((swk[0] & 1)!=0){
                //ストアドは書き換え禁止
                exe_flg = true;
            }
        }

        //このメソッドを消してはいけない
        public override void Writing(){
            if(!exe_flg) {
                // If the sv_val write fails, pid_no is not written either.
                if(Write_data( 768, sv_val, true, false)!=0) {
                    return;
                }
                Write_data( 2080, pid_no, true, false);
            }
        }

        private void FP93_SetValue_Load(object sender, EventArgs e)
        {
            ComExec(0, true);

            // The raw value is converted and then formatted with m_disp_dp decimals; m_disp_dp 1
            // gives format "F1".
            txt_fix_sv.Text = parent_form.vol_dp_change(parent_form.m_sel_index, sv_val, 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);

            cmb_pid.Items.Add("PID 0");
            cmb_pid.Items.Add("PID 1");
            cmb_pid.Items.Add("PID 2");
            cmb_pid.Items.Add("PID 3");
            cmb_pid.Items.Add("PID 4");
            cmb_pid.Items.Add("PID 5");
            cmb_pid.Items.Add("PID 6");

            // Items are indexes 0..6, so pid_no must be in that range or the assignment throws.
            cmb_pid.SelectedIndex = pid_no;

            if (exe_flg)
            {
                txt_fix_sv.Enabled = false;
                cmb_pid.Enabled = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // int.Parse throws on text that dpdel cannot turn into digits.
            sv_val = (short)int.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_fix_sv.Text, 99));

            pid_no = (short)cmb_pid.SelectedIndex;

            ComExec(1, true);
        }

        private void txt_fix_sv_Leave(object sender, EventArgs e)
        {
            int wk;

            wk = parent_form.vol_change(txt_fix_sv.Text, 99);

            parent_form.vol_check(ref wk, svl, svh);
            // wk has been adjusted against svl..svh, and its result replaces the text, so OK
            // parses the corrected value.
            txt_fix_sv.Text = parent_form.text_change((short)wk, 99);

            parent_form.Para_Rang_Label("");
        }

        private void txt_fix_sv_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
        }

		// >>>>20140721
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		// <<<<20140721
    }
}
