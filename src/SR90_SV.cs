/*
 * Edits the device's setpoint in a dialog. Reading fills the value from register sp00, its range
 * from sp28_l and a running flag from bit 0 of system_mode. The Load handler shows the value, the
 * text box checks edits against the range, and the OK button stores the value before ComExec(1,
 * true).
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SR90_SV : BaseSetForm
    {

		enum regist {
			sp00 = 0x300,
			sp28_l = 778,
			system_mode = 0x104
		};

		short sv_vol, svl, svh;
		bool exe_flg;
		public SR90_SV() {
			InitializeComponent();
		}
		public SR90_SV(Priroza fm)
			: base(fm) {
			InitializeComponent();
		}
		public override void Reading() { //値の読込
			short[] dat = new short[2];
			if (Read_data((short)regist.sp00, ref sv_vol, 0) != 0) return;
			//レンジ読み込み
			if (Read_data(((short)regist.sp28_l), ref dat[0], 1) != 0) return;
			// svl and svh bound every value accepted by txt_sv_Leave and are shown in its hint.
			svl = dat[0]; svh = dat[1];
			//実行フラグ
			if (Read_data(((short)regist.system_mode), ref dat[0], 0) != 0) return;
			if ((dat[0] & 0x1) != 0) exe_flg = true; //停止、リセット時はフラグ立たない→変更可能
		}

		public override void Writing() {//データ書込
			// While the device runs nothing is written; the single write's result is not checked.
			if (!exe_flg) {
				Write_data((short)regist.sp00, sv_vol);
			}
		}

		//フォームロード
		private void SR90_SV_Load(object sender, EventArgs e) {
			ComExec(0, true);
			// 画面表示部
			txt_sv.Text = parent_form.text_change(sv_vol, 99);
			//実行中はreadonly
			if (exe_flg) {
				txt_sv.Enabled = false;
			}
		}
		//OKボタン
		private void btn_ok_Click(object sender, EventArgs e) {//変更ボタン
			sv_vol = (short)(parent_form.vol_change(txt_sv.Text, 99));
			ComExec(1, true);
		}
		//SVエディットＴＥＸＴ
		private void txt_sv_Leave(object sender, EventArgs e) {
			int vol = parent_form.vol_change(txt_sv.Text, 99);
			parent_form.vol_check(ref vol, svl, svh);				// レンジチェック
			txt_sv.Text = parent_form.text_change((short)vol, 99);
			parent_form.Para_Rang_Label("");
		}
		private void txt_sv_Enter(object sender, EventArgs e) {
			parent_form.Para_Rang_Label("SV (" + svl.ToString() + " - " + svh.ToString() + " Unit)");
		}
	}
}
