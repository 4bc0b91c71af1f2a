/*
 * Edits one of four event channels of a slave, chosen by ev_inx 0-3, in a fixed dialog: mode,
 * level, difference, wait, and two combos packed into one action word. On load the mode combo is
 * built and ComExec(0) runs. The mode handler then runs once to set defaults and enable states,
 * and only after that are the values from the slave put into the controls. OK copies the controls
 * into the fields that Writing sends and calls ComExec(1). While bit 0 of word 260 is set, writes
 * are skipped and the inputs are disabled.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
 

namespace priroza 
{
    /// <summary>
    /// SRSイベント設定クラス（１系統分）
    /// </summary>
    public class SRS10A_Event : BaseSetForm
    {
        //イベントパラメータ操作開始アドレス
        private short[]     mod_adr     = { 1280, 1288, 1296, 1304 };
        /// <summary>
        /// Each channel starts at 1280 + 8 × channel, with mode at +0, level +1, difference +2,
        /// wait +3 and action +5. An ev_inx outside 0-3 throws IndexOutOfRangeException on first
        /// use.
        /// </summary>
        private short[]     lvl_adr     = { 1281, 1289, 1297, 1305 };
        private short[]     def_adr     = { 1282, 1290, 1298, 1306 };
        private short[]     sty_adr     = { 1283, 1291, 1299, 1307 };
        private short[]     act_adr     = { 1285, 1293, 1301, 1309 };
        /// <summary>
        /// Set by the constructor; it indexes the address arrays and is shown as ev_inx + 1 in the
        /// title and hints.
        /// </summary>
        public short        ev_inx      = 0;        //選択されたイベント設定
        private short       sc_l, sc_h;             //入力SLO/SHO
        /// <summary>
        /// ev_lch and ev_act are the high and low bytes of the action word, and also the indices of
        /// cmb_lch and cmb_act.
        /// </summary>
        private short       ev_md, ev_lvl,          //イベント内容
                            ev_df, ev_wt,
                            ev_lch, ev_act;
        /// <summary>
        /// Set from bit 0 of word 260 in Reading and never cleared in this form.
        /// </summary>
        private bool        exe_flg     = false;    //モニタ中フラグ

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
        private System.Windows.Forms.ComboBox cmb_lch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_act;
        private System.Windows.Forms.Label label6;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SRS10A_Event()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ（SRS10Aイベント設定選択肢指定）
        /// </summary>
        /// <param name="fm">親フォーム</param>
        /// <param name="evinx">イベント設定系統（0～3）</param>
        public SRS10A_Event(Priroza fm, short evinx = 0)
            : base(fm)
        {
            // Stored before InitializeComponent; the default of 0 selects the first channel.
            ev_inx = evinx;
            InitializeComponent();
        }
        //

        /// <summary>
        /// 当該スレーブからのデータ取り込み
        /// </summary>
        public override void Reading()
        {
            //作業域（4ワード分）
            short[] wk = new short[4];
            //
            
            //組み合わせ形態データと入力SLO/SHOデータを読み込み
            if(Read_data(276, ref wk[0], 1, false) != 0)return;
            if (Read_data(1800, ref wk[0], 1) != 0) return;
            // The scale bounds limit levels for modes 5 and above and give the default level for
            // modes 5 and 6.
            sc_l = wk[0];
            sc_h = wk[1];

            //イベント*モードデータ(ワード単位で指定なので4つともです)
            if(Read_data((short)mod_adr[ev_inx],ref wk[0],3) != 0) return;
            // A count of 3 is followed by use of wk[0] to wk[3]: the mode, level, difference and
            // wait words that start at the mode address.
            ev_md = wk[0];
            ev_lvl = wk[1];
            ev_df = wk[2];
            ev_wt = wk[3];

            //イベント*アクション設定
            if (Read_data((short)act_adr[ev_inx], ref wk[0], 0) != 0) return;
            // Splits the action word, e.g. 0x0101 gives ev_lch 1 and ev_act 1.
            ev_lch = (short)(wk[0] >> 8);
            ev_act = (short)(wk[0] & 0x00ff);

            //モニタ中チェック
            if (Read_data(260, ref wk[0]) != 0) return;
            // Only bit 0 is tested.
            if ((wk[0] & 0x0001) != 0  )
                exe_flg = true;

        }


        /// <summary>
        /// 当該スレーブへのデータ書き込み
        /// </summary>
        public override void Writing()
        {
            //有効チェック

            if (!exe_flg)
            {//モニタ中は書き込みしない
                // The parameters are read as a block but written one word at a time, stopping at
                // the first nonzero result.
                uint res = Write_data((short)mod_adr[ev_inx], ev_md);
                if (res != 0) return;
                res = Write_data((short)lvl_adr[ev_inx], ev_lvl);
                if (res != 0) return;
                res = Write_data((short)def_adr[ev_inx], ev_df);
                if (res != 0) return;
                res = Write_data((short)sty_adr[ev_inx], ev_wt);
                if (res != 0) return;
                // Rebuilds the action word, e.g. ev_lch 1 and ev_act 0 give 0x0100 (256).
                short senddat = (short)((ev_lch << 8) | ev_act);
                res = Write_data((short)act_adr[ev_inx], senddat);
            }
        }
        //

        //Loadイベント
        private void FP93_Event_Load(object sender, EventArgs e)
        {
            this.Text = Properties.Resources.MSG_EVENT + (ev_inx + 1).ToString() + Properties.Resources.MSG_SET;
            //イベントモードコンボボックスセットと選択値セット
            parent_form.make_SRS10Aevdo_cmb(ref cmb_evmd,0);
            //データ取り込み
            ComExec(0);
            // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
            // handler is called directly next.
            cmb_evmd.SelectedValue = ev_md;

            //イベントモード変更時の動作メソッドを適用させる
            cmb_evmd_SelectionChangeCommitted(sender,e);

            //値のセットはイベントモード設定メソッドを使用した後にする
            txt_evlvl.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ev_lvl, 99).ToString("F" + parent_form.m_machine_type[parent_form.m_sel_index].m_disp_dp);
            // The handler has just written a default level and difference of 20 and may have
            // cleared ev_wt, so the values from the slave must go in after it. The level uses
            // m_disp_dp decimals, while the difference uses sp_form_make's format.
            txt_evdf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, ev_df, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
            // Both combos hold two items, so a byte value outside 0-1 throws
            // ArgumentOutOfRangeException here.
            cmb_lch.SelectedIndex = ev_lch;
            cmb_act.SelectedIndex = ev_act;

            //モニタ中でフォームを使用不可にする処理
            if (exe_flg)
            {
                // This block must follow the handler call, because the handler re-enables controls
                // for most modes.
                cmb_evmd.Enabled = false;
                txt_evlvl.Enabled = false;
                txt_evdf.Enabled = false;
                cmb_wait.Enabled = false;
                cmb_lch.Enabled = false;
                cmb_act.Enabled = false;
            }
        }
        //

        //OKボタン
        private void btn_ok_Click(object sender, EventArgs e)
        {
            ev_md = (short)cmb_evmd.SelectedValue;
            // dpdel's result goes to int.Parse, which throws FormatException if it is not an
            // integer string.
            ev_lvl = (short)int.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_evlvl.Text, 99));
            ev_df = (short)int.Parse(parent_form.dpdel(parent_form.m_sel_index, txt_evdf.Text, 99));
            // Wait, cmb_lch and cmb_act are stored as list indices, matching how Reading and
            // Writing treat them.
            ev_wt = (short)cmb_wait.SelectedIndex;
            ev_lch = (short)cmb_lch.SelectedIndex;
            ev_act = (short)cmb_act.SelectedIndex;

            //データ書き込み（値によるエラー処理込み）
            ComExec(1);
        }
        //

        //イベント内容/重要パラメータ可変
        private void cmb_evmd_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short temp = 0;
            // ev_md is updated first so that the wait list below follows the new mode.
            ev_md = (short)cmb_evmd.SelectedValue;

            //[ PV偏差A or B][PV絶対値A or B][SP偏差][MVアラーム]
            if ((short)cmb_evmd.SelectedValue <= 4) 
            {
                // Modes up to 4 default to their lvl_mnmx row: column 0 for mode 2 and column 1
                // for the others. Mode 5 defaults to sc_h, mode 6 to sc_l, and every other mode to
                // 0.
                if ((short)cmb_evmd.SelectedValue == 2)
                {
                    temp = parent_form.lvl_mnmx[(short)cmb_evmd.SelectedValue, 0]; //夫々のパラメータ範囲の最小値
                }
                else
                {
                    temp = parent_form.lvl_mnmx[(short)cmb_evmd.SelectedValue, 1]; //夫々のパラメータ範囲の最大値
                }

            }//[入力]
            else if ((short)cmb_evmd.SelectedValue == 5)
            {
                temp = sc_h; //スケール高
            }//[入力低下]
            else if ((short)cmb_evmd.SelectedValue == 6)
            {
                temp = sc_l; //スケール低
            }//[制御ループ断線][ヒータ断線][ヒータ断線(FAIL)][記録計無応答]
            else
            {
                temp = 0;
            }
            txt_evlvl.Text = parent_form.vol_dp_change(parent_form.m_sel_index, temp, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));
           

            // The difference is reset to 20 raw units on every mode change, including the call
            // from Load.
            temp = 20; //デフォルト値は20
            txt_evdf.Text = parent_form.vol_dp_change(parent_form.m_sel_index, temp, 99).ToString(parent_form.sp_form_make(parent_form.m_sel_index));

            //待機コンボボックスの初期化
            cmb_wait.Items.Clear();
            // The list is "OFF" plus 1 to n-1: four entries for most modes, two for modes 10 and
            // 11. There a stored wait of 2 or 3 is reset to 0 so the SelectedIndex below stays in
            // the list.
            cmb_wait.Items.Add("OFF");
            //待機選択肢数
            short n = 4;
            if (ev_md == 10 || ev_md == 11) //偏差リミットは選択肢2つまで
            {
                n = 2 ;
                if (ev_wt >= 2)
                    ev_wt = 0;
            }
            for (int i = 1; i < n; i++)
            {
                cmb_wait.Items.Add(i.ToString());
            }

            cmb_wait.SelectedIndex = ev_wt;
     

            //偏差・絶対値・入力系
            if (((short)cmb_evmd.SelectedValue >= 1)&& ((short)cmb_evmd.SelectedValue <= 6))
            {
                // Modes 1-6, 10 and 11 enable every input. All other modes disable level,
                // difference, wait and cmb_lch, and leave cmb_act enabled except in mode 9.
                txt_evlvl.Enabled = true;
                txt_evdf.Enabled = true;
                cmb_wait.Enabled = true;
                cmb_lch.Enabled = true;
                cmb_act.Enabled = true;

            }//偏差リミット A・B
            else if ((short)cmb_evmd.SelectedValue == 10 || (short)cmb_evmd.SelectedValue == 11)
            {
                txt_evlvl.Enabled = true;
                txt_evdf.Enabled = true;
                cmb_wait.Enabled = true;
                cmb_lch.Enabled = true;
                cmb_act.Enabled = true;
            }
            else
            {
                txt_evlvl.Enabled = false;
                txt_evdf.Enabled = false;
                cmb_wait.Enabled = false;
                cmb_lch.Enabled = false;
                cmb_act.Enabled = true; 

                if ((short)cmb_evmd.SelectedValue == 9)
                    cmb_act.Enabled = false;
            }
        }
        //


        /// <summary>
        /// SRS10Aイベント設定レベル：フォーカス移動イベント
        /// </summary>
        private void txt_evlvl_Leave(object sender, EventArgs e)
        {
            int temp;
            // Bounds follow ev_md, which the mode handler keeps equal to the combo. Modes below 5
            // use that mode's lvl_mnmx row, and the others use the input scale.
            temp = parent_form.vol_change(txt_evlvl.Text, 99);
            if (ev_md < 5) //[PV偏差A or B][PV絶対値A or B][SP偏差][MVアラーム]
                parent_form.vol_check(ref temp, parent_form.lvl_mnmx[(short)cmb_evmd.SelectedValue, 0], parent_form.lvl_mnmx[(short)cmb_evmd.SelectedValue, 1]);
            else
                parent_form.vol_check(ref temp, sc_l, sc_h);
            // The level is redisplayed with dp 99 after the check; Load used the "F" + m_disp_dp
            // format.
            txt_evlvl.Text = parent_form.text_change((short)temp, 99);

            // Clears the hint that txt_evlvl_Enter set.
            parent_form.Para_Rang_Label("");
        }
        //

        //フォーカス取得イベント
        private void txt_evlvl_Enter(object sender, EventArgs e)
        {
            // The hint reads like "E2" + mode text + the range, using the same bounds that
            // txt_evlvl_Leave checks.
            if (ev_md < 5) //[PV偏差A or B][PV絶対値A or B][SP偏差][MVアラーム]
                parent_form.Para_Rang_Label("E" + (ev_inx + 1).ToString() + cmb_evmd.Text + " (" + parent_form.lvl_mnmx[(short)cmb_evmd.SelectedValue, 0] + " - " + parent_form.lvl_mnmx[(short)cmb_evmd.SelectedValue, 1] + " Unit)");
            else
                parent_form.Para_Rang_Label("E" + (ev_inx + 1).ToString() + cmb_evmd.Text + " (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
        }



        //フォーカス移動イベント（値チェック付）
        private void txt_evdf_Leave(object sender, EventArgs e)
        {
            int temp;
            temp = parent_form.vol_change(txt_evdf.Text, 99);
            // The difference is held to 1-999 raw units in every mode.
            parent_form.vol_check(ref temp, 1, 999);
            txt_evdf.Text = parent_form.text_change((short)temp, 99);
            parent_form.Para_Rang_Label("");
        }

        //TEXTBOX_GETFOCUSイベント
        //イベント 値レンジ表示
        private void txt_evdf_Enter(object sender, EventArgs e)
        {
            // The hint matches the 1-999 check in txt_evdf_Leave.
            parent_form.Para_Rang_Label("E" + (ev_inx + 1).ToString() + "_d (1 - 999 Unit)");
        }

        //
        //待機動作選択
        private void cmb_wait_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Keeps ev_wt current, so a later mode change can keep it or reset it for modes 10 and
            // 11.
            ev_wt = (short)cmb_wait.SelectedIndex;
        }
        //

        protected override void Dispose(bool disposing)
        {
            // Releases designer components when present, then lets the base form dispose its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmb_lch and cmb_act each get two items from the resources, which limits the indices
        /// exchanged with ev_lch and ev_act. Load is wired to FP93_Event_Load, and btn_ok's
        /// DialogResult closes a modal dialog after btn_ok_Click has run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Event));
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
            this.cmb_lch = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_act = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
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
            this.cmb_wait.SelectionChangeCommitted += new System.EventHandler(this.cmb_wait_SelectionChangeCommitted);
            // 
            // cmb_lch
            // 
            this.cmb_lch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_lch.FormattingEnabled = true;
            this.cmb_lch.Items.AddRange(new object[] {
            resources.GetString("cmb_lch.Items"),
            resources.GetString("cmb_lch.Items1")});
            resources.ApplyResources(this.cmb_lch, "cmb_lch");
            this.cmb_lch.Name = "cmb_lch";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_act
            // 
            this.cmb_act.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act.FormattingEnabled = true;
            this.cmb_act.Items.AddRange(new object[] {
            resources.GetString("cmb_act.Items"),
            resources.GetString("cmb_act.Items1")});
            resources.ApplyResources(this.cmb_act, "cmb_act");
            this.cmb_act.Name = "cmb_act";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // SRS10A_Event
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_act);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmb_lch);
            this.Controls.Add(this.label5);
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
            this.Name = "SRS10A_Event";
            this.Load += new System.EventHandler(this.FP93_Event_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
    //
}
