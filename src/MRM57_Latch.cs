/*
 * Releases latched outputs EV1 to EV4. Reading splits bits 0–3 of register 0x10D into ev_lch, and
 * Load offers Release only for events that are latched. OK packs the choices into one mask in
 * ev_lch[0], and Writing sends that mask to 0x198.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
	/// <summary>
	/// MRM57 自己保持解除（EV1～EV4）
	/// </summary>
	public class MRM57_Latch : BaseSetForm
	{
		/// <summary>
		/// 自己保持状態（0x10D のビット0～3）、書き込み時は ev_lch[0] に解除ビットをまとめる
		/// </summary>
		short[] ev_lch = new short[4];

		private System.ComponentModel.IContainer components = null;
		private Button btn_ok;
		private Button btn_cancel;
		private Label[] lbl_ev = new Label[4];
		private ComboBox[] cmb_lch = new ComboBox[4];

		public MRM57_Latch()
		{
			InitializeComponent();
		}

		public MRM57_Latch(Priroza fm)
			: base(fm)
		{
			InitializeComponent();
		}

		public override void Reading()
		{
			short ret = 0;

			//自己保持 1～4
			if (Read_data(0x10D, ref ret, 0, true, false, false, 1) != 0) return;
			for (int i = 0; i < 4; i++)
			{
				ev_lch[i] = (short)((ret >> i) & 0x0001);
			}
		}

		public override void Writing()
		{
			// ev_lch[0] holds the mask only after OK; before that it holds the EV1 latch bit.
			Write_data(0x198, ev_lch[0], false, false);
		}

		private void MRM57_Latch_Load(object sender, EventArgs e)
		{
			ComExec(0, true);

			for (int i = 0; i < 4; i++)
			{
				// Every event starts at Keep, and a disabled combo can't change, so disabled rows
				// add 0 to the mask.
				cmb_lch[i].SelectedIndex = 0;
				// EV3,EV4 は出力2付き（オプションビット0）のみ
				if ((i >= 2) && ((parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0x00000001) == 0))
				{
					lbl_ev[i].Enabled = false;
					cmb_lch[i].Enabled = false;
				}
				else if (ev_lch[i] == 0)
				{
					// 保持していないものは解除できない
					cmb_lch[i].Enabled = false;
				}
			}
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			short lch = 0;

			//自己保持解除
			for (int i = 0; i < 4; i++)
			{
				// Index 1 (Release) sets bit i. For example, Release on EV1 and EV3 gives 1 | 4 =
				// 5.
				lch |= (short)(cmb_lch[i].SelectedIndex << i);
			}
			ev_lch[0] = lch;
			ComExec(1, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btn_ok = new Button();
			this.btn_cancel = new Button();
			this.SuspendLayout();
			for (int i = 0; i < 4; i++)
			{
				this.lbl_ev[i] = new Label();
				this.lbl_ev[i].Location = new System.Drawing.Point(20, 22 + 30 * i);
				this.lbl_ev[i].Size = new System.Drawing.Size(60, 16);
				this.lbl_ev[i].Text = "EV" + (i + 1);
				this.cmb_lch[i] = new ComboBox();
				this.cmb_lch[i].DropDownStyle = ComboBoxStyle.DropDownList;
				this.cmb_lch[i].Items.AddRange(new object[] { "Keep", "Release" });
				this.cmb_lch[i].Location = new System.Drawing.Point(90, 20 + 30 * i);
				this.cmb_lch[i].Size = new System.Drawing.Size(100, 20);
				this.Controls.Add(this.lbl_ev[i]);
				this.Controls.Add(this.cmb_lch[i]);
			}
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(34, 150);
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(121, 150);
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// MRM57_Latch
			// 
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(230, 190);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MRM57_Latch";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Properties.Resources.MSG_LCH_SET;
			this.Load += new EventHandler(this.MRM57_Latch_Load);
			this.ResumeLayout(false);
		}
	}
}
