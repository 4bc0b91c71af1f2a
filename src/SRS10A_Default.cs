using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
	/// <summary>
	/// SRS10Aデフォルトファイル作成
	/// </summary>
	public class SRS10A_Default : BaseSetForm
	{
		m_infomation w_infomation;
		uint op;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fm">Prirozaクラス</param>
		public SRS10A_Default(Priroza fm)
			: base(fm)
		{
			w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];
			op = w_infomation.m_op_flg;
				
			// The defaults are written as soon as the dialog is built, before it is shown.
			ComExec(1,true);
		}

		/// <summary>
		/// 送信
		/// </summary>
		public override void Writing()
		{
			// Each step returns true on the first failed transfer, and the sequence stops there,
			// leaving the controller stopped because w_cntl(1) is never reached.
			if( r_exe() ) return;
			if( w_di() ) return;
			// Run is switched off before any settings are written and switched back on only after
			// the final step.
			if( w_cntl(0) ) return;
			if( w_range() ) return;
			if( w_misc() ) return;
			if( w_fix() ) return;
			if( w_ev() ) return;
			if( w_pid() ) return;
			if( w_ana() ) return;
			if( w_act() ) return;
			if( w_ct() ) return;
			if( w_prg() ) return;
			w_cntl(1);
		}

		/// <summary>
		/// 実行状態取得
		/// </summary>
		private bool r_exe()
		{
			short data = 0;
			if (Read_data(0x104, ref data) != 0) return true;	//EXE
			if ((data & 0x0001) != 0)
			{//運転中の場合停止
				// w_cntl(0) sends the stop command before any settings are written.
				if (w_cntl(0) ) return true;
			}
			return false;
		}

		/// <summary>
		/// 運転・停止
		/// </summary>
		/// <param name="on">ｽﾀｰﾄ/ｽﾄｯﾌﾟ設定型 off:停止 on:運転</param>
		private bool w_cntl(short on=1)
		{
			if( Write_data( 0x190, on ) != 0 ) return true;	//W3A_RUN
			// Gives the controller time to take the run/stop change before the next transfer.
			System.Threading.Thread.Sleep(200);
			return false;
		}

		/// <summary>
		/// DI設定
		/// </summary>
		private bool w_di()
		{
			if((op & 0x00020000) != 0)
			{
				for( short i = 0 ; i < 3 ; i++){
					if( Write_data( (short)(0x580+i), 0 ) != 0 ) return true;	//DI
				}
			}
			if((op & 0x01000000) != 0)
			{
				if( Write_data( 0x584, 0 ) != 0 ) return true;	//DI
			}
			return false;
		}

		/// <summary>
		/// プログラム設定
		/// </summary>
		private bool w_prg()
		{
			if( (op & 0x00400000) == 0 ) return false;

			if( Write_data( 0x818, 4 ) != 0 ) return true;	//プログラムａー
			if( Write_data( 0x819, 0 ) != 0 ) return true;	//プログラム局数ラ
			if( Write_data( 0x800, 1 ) != 0 ) return true;	//制御設定値ナンバー
			// Programs 1-4 are each selected through 0x900 and then set up, and segments 1-8 are
			// selected through 0x901 before their time, SP and action are cleared, so the select
			// write has to come before the writes that follow it.
			for( short i = 0 ; i < 4 ; i++ ){
				if( Write_data( 0x900, (short)(i+1) ) != 0 ) return true;	//プログラム番号
				if( Write_data( 0x903, 8 ) != 0 ) return true;	//GS周期単位
				if( Write_data( 0x905, 1 ) != 0 ) return true;	//PC周期単位
				if( Write_data( 0x906, 0 ) != 0 ) return true;	//PC終了動作
				if( Write_data( 0x907, 0 ) != 0 ) return true;	//エラー時終了動作
				if( Write_data( 0x909, 0 ) != 0 ) return true;	//GS待機信号
				if( (op & 0x00200000) != 0 )
				{
					// END and START SP use the same 2000 / -1999 limits as the EV1/EV2 defaults.
					if( Write_data( 0x912, 2000 ) != 0 ) return true;	//END SP
					if( Write_data( 0x913, -1999 ) != 0 ) return true;	//START SP
				}
				if( (op & 0x02000000) != 0 )
				{
					if( Write_data( 0x914, 2000 ) != 0 ) return true;	//REPEAT START SP
				}
				for( short j = 0 ; j < 8 ; j++ ){
					if( Write_data( 0x901, (short)(j+1) ) != 0 ) return true;	//セグメント番号
					if( Write_data( 0x950, 0 ) != 0 ) return true;	//時間
					if( Write_data( 0x951, 0 ) != 0 ) return true;	//SP
					if( Write_data( 0x952, 0 ) != 0 ) return true;	//動作情報
				}
			}
			return false;
		}

		/// <summary>
		///　操作量設定
		/// </summary>
		private bool w_fix()
		{
			if( Write_data( 0x180, 1 ) != 0 ) return true;	//出力形式　制御無しは″f:no control″にします。
			if( Write_data( 0x300, 0 ) != 0 ) return true;	//固定 OUT1
			if( Write_data( 0x301, 0 ) != 0 ) return true;	//固定 OUT2
			if( Write_data( 0x302, 0 ) != 0 ) return true;	//固定 OUT3
			return false;
		}

		/// <summary>
		///　イベント設定 
		/// </summary>
		private bool w_ev()
		{
			if((op & 0x00200000) != 0)
			{
				if( Write_data( 0x500, 1 ) != 0 ) return true;	//EV1 入力１Ｈ
				if( Write_data( 0x501, 2000 ) != 0 ) return true;	//EV1 H
				if( Write_data( 0x502, 20 ) != 0 ) return true;	//EV1 DH
				if( Write_data( 0x503, 0 ) != 0 ) return true;	//EV1 待ち動作
				if( Write_data( 0x505, 0 ) != 0 ) return true;	//EV1 出力
				if( Write_data( 0x508, 2 ) != 0 ) return true;	//EV2 入力１Ｌ
				if( Write_data( 0x509, -1999 ) != 0 ) return true;	//EV2 L
				if( Write_data( 0x50A, 20 ) != 0 ) return true;	//EV2 DH
				if( Write_data( 0x50B, 0 ) != 0 ) return true;	//EV2 待ち動作
				if( Write_data( 0x50D, 0 ) != 0 ) return true;	//EV2 出力
			}
			if((op & 0x02000000) != 0)
			{
				if( Write_data( 0x510, 8 ) != 0 ) return true;	//EV3 入力１HP
				if( Write_data( 0x511, 0 ) != 0 ) return true;	//EV3 H
				if( Write_data( 0x512, 20 ) != 0 ) return true;	//EV3 DH
				if( Write_data( 0x513, 0 ) != 0 ) return true;	//EV3 待ち動作
				if( Write_data( 0x515, 0 ) != 0 ) return true;	//EV3 出力
			}
			return false;
		}
		/// <summary>
		/// CH別PID設定初期化
		/// </summary>
		private bool w_pid()
		{
			//PID1
			for( short i = 0 ; i < 3 * 8 ; i+=8 ){
				if( Write_data( (short)(0x400+i), 30 ) != 0 ) return true;	//除去ｻｲｸﾙ
				if( Write_data( (short)(0x401+i), 120 ) != 0 ) return true;	//雑音ﾌｨﾙﾀ
				if( Write_data( (short)(0x402+i), 30 ) != 0 ) return true;	//接差
				if( (op & 0x00000001) != 0)
				{
					// Option bit 0x00000001 switches the fixed value to -500 and adds the second
					// PID set.
					if( Write_data( (short)(0x403+i), -500 ) != 0 ) return true;	//固定
				}
				else
				{
					if( Write_data( (short)(0x403+i), 0 ) != 0 ) return true;	//固定
				}
				if( Write_data( (short)(0x404+i), 20 ) != 0 ) return true;	//BIAS
				if( Write_data( (short)(0x405+i), 0 ) != 0 ) return true;	//DF
				if( Write_data( (short)(0x406+i), 1000 ) != 0 ) return true;	//MVH
				if( Write_data( (short)(0x407+i), 40 ) != 0 ) return true;	//MVL
				//PID2
				if( (op & 0x00000001) != 0)
				{
					if( Write_data( (short)(0x460+i), 30 ) != 0 ) return true;	//除去ｻｲｸﾙ
					if( Write_data( (short)(0x461+i), 120 ) != 0 ) return true;	//雑音ﾌｨﾙﾀ
					if( Write_data( (short)(0x462+i), 30 ) != 0 ) return true;	//接差
					if( Write_data( (short)(0x463+i), 0 ) != 0 ) return true;	//固定
					if( Write_data( (short)(0x464+i), 20 ) != 0 ) return true;	//BIAS
					if( Write_data( (short)(0x465+i), 0 ) != 0 ) return true;	//DF
					if( Write_data( (short)(0x466+i), 1000 ) != 0 ) return true;	//MVH
					if( Write_data( (short)(0x467+i), 40 ) != 0 ) return true;	//MVL
				}
			}
			return false;
		}

		/// <summary>
		///						=アナログ入力初期設定 
		/// </summary>
		private bool w_ana()
		{
			// Skipped unless one of the analog option bits 0x00100000 or 0x00080000 is set.
			if( (op & 0x00180000) == 0 ) return false;

			if( Write_data( 0x5A0, 0 ) != 0 ) return true;	//AI
			if( (op & 0x80000000) == 0 )
			{
				if( Write_data( 0x5A1, 0 ) != 0 ) return true;	//AI l
				if( Write_data( 0x5A2, 8000 ) != 0 ) return true;	//AI h
			}
			else
			{
				if( Write_data( 0x5A1, 0 ) != 0 ) return true;	//AI l
				if( Write_data( 0x5A2, 1000 ) != 0 ) return true;	//AI h
			}
			if( Write_data( 0x5B4, 0 ) != 0 ) return true;	//AO
			if( Write_data( 0x5B5, 1000 ) != 0 ) return true;	//AO h
			return false;
		}

		/// <summary>
		///						=動作設定 
		/// </summary>
		private bool w_act()
		{
			//(0000:オフ　!0:オン)
			if( Write_data( 0x600, 0 ) != 0 ) return true;	//目標値 0
			// The ramp is written only when bits 0x60000000 equal 0 or 0x40000000; the other two
			// combinations leave it unchanged.
			if(( op & 0x60000000 ) == 0)
			{
				if( Write_data( 0x601, 30 ) != 0 ) return true;	//ランプ
			}
			else if((op & 0x60000000 ) == 0x40000000)
			{
				if( Write_data( 0x601, 3 ) != 0 ) return true;	//ランプ
			}
			if( Write_data( 0x60A, 0 ) != 0 ) return true;	//移動平均
			if( ( op & 0x00000001 ) != 0)
			{
				if( Write_data( 0x607, 0 ) != 0 ) return true;	//ﾃﾞｾｻﾚｰｼｮﾝ
				// The reach time depends on the three bits 0x1C000000: 30 for 0x04000000, 3 for
				// 0x0C000000, and otherwise it is not written.
				if(( op & 0x1C000000 ) == 0x04000000)
				{
					if( Write_data( 0x604, 30 ) != 0 ) return true;	//到達時間
				}
				else if(( op & 0x1C000000 ) == 0x0C000000)
				{
					if( Write_data( 0x604, 3 ) != 0 ) return true;	//到達時間
				}
				if( Write_data( 0x60B, 0 ) != 0 ) return true;	//最大値最小値
			}
			return false;
		}
		
		/// <summary>
		///						=CT設定
		/// </summary>
		private bool w_ct()
		{
			if( (op & 0x00040000) == 0 )return false;

			if( Write_data( 0x590, 0 ) != 0 ) return true;	//CT1 input
			if( Write_data( 0x591, 0 ) != 0 ) return true;	//CT2 input
			if( Write_data( 0x592, 0 ) != 0 ) return true;	//CT3 input
			if( Write_data( 0x598, 0 ) != 0 ) return true;	//CT1 set
			if( Write_data( 0x599, 0 ) != 0 ) return true;	//CT2 set
			if( Write_data( 0x59A, 0 ) != 0 ) return true;	//CT3 set
			return false;
		}

		/// <summary>
		///						=表示条件設定 
		/// </summary>
		private bool w_range()
		{
			// Bit 0x80000000 selects the alternative scale; with it, range, peak-hold and
			// analog-input high limit become 1000 instead of full scale or 8000.
			if((op & 0x80000000) == 0)
			{
				if( Write_data( 0x705, 5 ) != 0 ) return true;	//RANGE フルスケールを選択する
			}
			else
			{
				if( Write_data( 0x705, 0x56 ) != 0 ) return true;	//RANGE SP 10~9999℃を選択する 
				if( Write_data( 0x708, 0 ) != 0 ) return true;	//RANGE SL
				if( Write_data( 0x709, 1000 ) != 0 ) return true;	//RANGE SH
			}
			// Waits after the range write before sending the display block setting.
			System.Threading.Thread.Sleep(200);
			if( Write_data( 0x704, 0 ) != 0 ) return true;	//BLOCK PV/SP SP表示

			// The decimal-point setting is written only when it differs, and the local machine
			// record and its ini file are then updated so they match the controller.
			if( w_infomation.m_disp_dp != 1 )
			{
				if( Write_data( 0x707, 1 ) != 0 ) return true;	//dispdp 小数点1桁表示
				w_infomation.m_disp_dp = 1;
				parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation; //クラス登録
				parent_form.IniTypeWrite();
			}
			return false;
		}
		
		/// <summary>
		///						=表示その他 
		/// </summary>
		private bool w_misc()
		{
			if( Write_data( 0x700, 0 ) != 0 ) return true;	//MODEさせない
			if( Write_data( 0x701, 0 ) != 0 ) return true;	//ST 30秒
			if( Write_data( 0x702, 0 ) != 0 ) return true;	//SC 32
			if((op & 0x80000000) == 0)
			{
				if( Write_data( 0x30A, 0 ) != 0 ) return true;	//ピーク
				if( Write_data( 0x30B, 8000 ) != 0 ) return true;	//ピークH
			}
			else
			{
				if( Write_data( 0x30A, 0 ) != 0 ) return true;	//ピーク
				if( Write_data( 0x30B, 1000 ) != 0 ) return true;	//ピークH
			}
			if( Write_data( 0x5B0, 0 ) != 0 ) return true;	//再設定
			if( Write_data( 0x611, 0 ) != 0 ) return true;	//Aタイマ
			if( Write_data( 0x5B1, 0 ) != 0 ) return true;	//Oリマインダ
			return false;
		}
		
		#region 後始末（Dispose実装）
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Default));
			this.SuspendLayout();
			// 
			// SRS10A_Default
			// 
			resources.ApplyResources(this, "$this");
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SRS10A_Default";
			this.ShowIcon = false;
			this.ResumeLayout(false);

		}

		#endregion
	}
}
