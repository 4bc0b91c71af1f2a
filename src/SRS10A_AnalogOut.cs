/*
 * Edits a slave's analog output settings in a fixed dialog: the output mode, the output start and
 * end values, and a low/high analog alarm pair. On load, ComExec(0) runs before the controls are
 * filled from the fields that Reading sets from the words at 1440, 1460 and 1800. Focus-leave
 * handlers keep each text box in range and apart from its partner. OK copies the controls back
 * into the fields that Writing sends, then calls ComExec(1). The start and end values are in
 * input-scale units or tenths of a percent depending on ao_m, so each handler branches on ao_m <
 * 2.
 */
using System; 
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 

namespace priroza 
{
    /// <summary>
    /// SRSアナログ出力設定クラス
    /// </summary>
    public class SRS10A_AnalogOut : BaseSetForm
    {
        private string      type;           //スレーブ形名
        /// <summary>
        /// ao_m below 2 puts ao_l and ao_h in input-scale units bounded by sc_l..sc_h; other modes
        /// put them in tenths of a percent from 0 to 1000, shown as 0.0 - 100.0 %. al_l and al_h
        /// are in tenths of a percent in every mode.
        /// </summary>
        private short       ao_m, ao_l,     //設定値
                            ao_h,
                            al_l, al_h,
                            sc_l, sc_h;     //スケールLO/HO
        /// <summary>
        /// Set from bit 0 of word 260 in Reading and not cleared anywhere in this form, so once
        /// true it blocks every write in Writing and keeps the inputs disabled.
        /// </summary>
        private bool        exe_flg   = false;  //モニタ中フラグ

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_alh;
        private System.Windows.Forms.TextBox txt_all;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TextBox txt_aoh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_aol;
        private System.Windows.Forms.ComboBox cmb_aom;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SRS10A_AnalogOut()
        {
            InitializeComponent();
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fm">親フォーム</param>
        public SRS10A_AnalogOut(Priroza fm)
            : base(fm)
        {
            InitializeComponent();
        }
        //
               


        /// <summary>
        /// 当該スレーブからのデータ取り込み
        /// </summary>
        public override void Reading()
        {
            //作業域（10ワード分）
            short[] wk = new short[10];
            //
            
            //形式データ読み込み
            type = parent_form.m_machine_type[parent_form.m_sel_index].m_type_name;

            //AO設定値読み込み
            if (Read_data(1440, ref wk[0], 2) != 0)return;
            // After a count argument of 2 the code uses wk[0] to wk[2]: mode, start, end. Any
            // nonzero result returns at once, so the later fields, exe_flg included, keep their
            // previous values.
            ao_m = wk[0]; ao_l = wk[1]; ao_h = wk[2];

            //入力SLO/SHO読み込み
            if (Read_data(1800, ref wk[0], 1) != 0) return;
            // The input scale bounds limit the scale-mode start and end values in the Leave
            // handlers, and they become the displayed values when the user switches to a scale
            // mode.
            sc_l = wk[0]; sc_h = wk[1];

            //アナログアラーム設定値読み込み
            if(Read_data(1460,ref wk[0],1) != 0) return;
            al_l = wk[0]; al_h = wk[1];

            //モニタ中チェック
            if (Read_data(260, ref wk[0]) != 0) return;
            // Only bit 0 is tested; the other bits of word 260 do not affect the form.
            if ((wk[0] & 0x0001) != 0  )
                exe_flg = true;

        }


        /// <summary>
        /// 当該スレーブへのデータ書き込み
        /// </summary>
        public override void Writing()
        {
            //有効チェック
            
            if(!exe_flg)
            {//モニタ中書き込み処理停止
                // Writes stop at the first nonzero result, so a failure at 1441 leaves 1442 and
                // both alarm words unwritten. sc_l and sc_h are only read, never written.
                uint res = Write_data(1440, ao_m);
                if (res != 0) return;
                res = Write_data(1441, ao_l);
                if (res != 0) return;
                res = Write_data(1442, ao_h);
                if (res != 0) return;
                res = Write_data(1460, al_l);
                if (res != 0) return;
                res = Write_data(1461, al_h);
            }
        }
        //

        //Loadイベント
        private void SRS10A_AnalogOut_Load(object sender, EventArgs e)
        {
            //入力スケールの範囲内データ取り込み
            ComExec(0);

            //アナログ出力形態コンボボックスセットと選択値セット
            parent_form.make_srs10aana_cmb(ref cmb_aom);
            // The code casts SelectedValue back to short in two places, which only works if the
            // combo's values are boxed shorts.
            cmb_aom.SelectedValue = ao_m;

            //アナログ出力値設定
            short dp;
            // dp picks the display format given to text_change. The same ao_m < 2 rule is repeated
            // in btn_ok_Click, the mode handler and both AO Leave handlers, so a new mode must be
            // handled in all of them.
            if (ao_m < 2)
                dp = 99; //スケール値
            else
                dp = 1;  //割合値
            
            txt_aol.Text = parent_form.text_change(ao_l, dp);
            txt_aoh.Text = parent_form.text_change(ao_h, dp);
            // Alarm values always use dp 1, whatever the output mode.
            txt_all.Text = parent_form.text_change(al_l, 1);
            txt_alh.Text = parent_form.text_change(al_h, 1);
            
            //モニタ中でフォームを使用不可にする処理
            if (exe_flg)
            {
                // Only the five inputs are disabled; OK stays clickable, but Writing then sends
                // nothing.
                cmb_aom.Enabled = false;
                txt_aol.Enabled = false;
                txt_aoh.Enabled = false;
                txt_all.Enabled = false;
                txt_alh.Enabled = false;
            }
        }
        //

        //OKボタン
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // ao_m is taken first because the dp used to parse the start and end text depends on
            // it.
            ao_m = (short)cmb_aom.SelectedValue;
            short dp;
            if (ao_m < 2)
                dp = 99; //スケール値
            else
                dp = 1;  //割合値

            // vol_change turns the displayed text back into a raw integer for the given dp, which
            // is then narrowed to short.
            ao_l = (short)parent_form.vol_change(txt_aol.Text,dp);
            ao_h = (short)parent_form.vol_change(txt_aoh.Text, dp);
            al_l = (short)parent_form.vol_change(txt_all.Text, 1);
            al_h = (short)parent_form.vol_change(txt_alh.Text, 1);

            //データ書き込み（値によるエラー処理込み）
            ComExec(1);
        }
        //


        //アナログ形態可変
        private void cmb_aom_SelectionChangeCommitted(object sender, EventArgs e)
        {
            short low = 0;
            short high = 0;
            short dp = 0;

            // Recommitting the same mode keeps the typed values. A real change replaces both with
            // the full range of the new mode, e.g. switching to a percent mode shows low 0 and
            // high 1000.
            if ( ao_m != (short)cmb_aom.SelectedValue )
            {
                ao_m = (short)cmb_aom.SelectedValue;

                //スケール値に関したパラメータ設定
                if (ao_m < 2)
                {
                    dp = 99; //スケール値
                    low = sc_l; //入力スケールLO
                    high = sc_h; //入力スケールHI
                }
                else
                {
                    dp = 1; //割合値
                    low = 0;    //フルスケールLO出力
                    high = 1000;  //フルスケールHI出力
                }

                //AOｈ値AOｌ値表示
                txt_aol.Text =  parent_form.text_change(low, dp);
                txt_aoh.Text =  parent_form.text_change(high, dp);
            }
        }
        //

        //AO*ｌ値（出力開始値）
        private void txt_aol_Leave(object sender, EventArgs e)
        {
            //形式選択値に伴うAO値範囲チェック処理

            short dp;
            int low = 0;
            int high = 0;

            //AO値低１（出力開始値）
            if (ao_m < 2)
            {
                dp = 99;    //スケール値表示形態
                low = parent_form.vol_change(txt_aol.Text, 99);
                parent_form.vol_check(ref low,sc_l,sc_h);
                // Only the edited start value goes through vol_check; the end is reread as typed
                // and moves only when the two meet. If the start is at sc_h 500 and the end also
                // reads 500, the end becomes 499. A start of 200 against an end of 200 makes the
                // end 201.
                high = parent_form.vol_change(txt_aoh.Text, 99);

                //AO低のみの変更時はAOｌとAOｈの値を数字1つ分でもずらさないと入力エラーになってしまう・・・その為
                if (high == low)
                {
                                                                    //スケール上限値か
                    if (sc_h == low) 
                        high--; //-1
                    else
                        high++; //+1
                } 
            }//割合値
            else
            {
                dp = 1;     //0.0 - 100.0%表示形態
                low = parent_form.vol_change(txt_aol.Text,1);
                high = parent_form.vol_change(txt_aoh.Text,1); 
                // Percent mode uses 0 to 1000; a start of 1000 meeting an end of 1000 drops the
                // end to 999.
                parent_form.vol_check(ref low,0,1000);
                if (high == low)
                {
                    if (1000 == low) 
                        high--; //-1
                    else
                        high++; //+1
                }
            }

            //AOｌ値　AOｈ値表示（解像度の桁数は上に記載）
            txt_aol.Text = parent_form.text_change((short)low, dp);
            // Both boxes are rewritten, because the end may have moved.
            txt_aoh.Text = parent_form.text_change((short)high, dp);

            // Clears the range hint that txt_aol_Enter put in the parent's label.
            parent_form.Para_Rang_Label("");
        }
        //

        //AO*ｌ値（出力開始値）
        private void txt_aol_Enter(object sender, EventArgs e)
        {
            // The hint shows the current mode's allowed range; the scale bounds are printed raw,
            // not formatted with dp.
            if (ao_m < 2)
                parent_form.Para_Rang_Label("Ao_L (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
            else
                parent_form.Para_Rang_Label("Ao_L (0.0 - 100.0 %)");
        }
        //

        //AO*h値（出力終了値）
        private void txt_aoh_Leave(object sender, EventArgs e)
        {
            short dp;
            
            int low = 0;
            int high = 0;

            //AO値高１（出力終了値）
            if (ao_m < 2)
            {
                dp = 99;    //スケール値表示形態
                high = parent_form.vol_change(txt_aoh.Text, 99);
                // This mirrors txt_aol_Leave: the end is bounded and the start moves when they
                // meet. The start moves up when they meet at sc_l and down otherwise, e.g. both at
                // 300 makes the start 299.
                parent_form.vol_check(ref high,sc_l,sc_h);
                low = parent_form.vol_change(txt_aol.Text, 99);

                //AO高のみの変更時はAOｌとAOｈの値を数字1つ分でもずらさないと入力エラーになってしまう・・・その為
                if (low == high)
                {
                    //スケール下限値か
                    if (sc_l == low) 
                        low++; //+1
                    else
                        low--; //-1
                } 
            }//割合値
            else
            {
                dp = 1;     //0.0 - 100.0%表示形態
                low = parent_form.vol_change(txt_aol.Text, 1);
                high = parent_form.vol_change(txt_aoh.Text, 1);
                // In percent mode the start moves up only when both are 0; otherwise it moves down
                // one step.
                parent_form.vol_check(ref high, 0, 1000);
                if (low == high)
                {
                    if (0 == low) 
                        low++; //+1
                    else
                        low--; //-1
                } 
            }

            //AOｌ値　AOｈ値表示（解像度の桁数は上に記載）
            txt_aoh.Text = parent_form.text_change((short)high, dp);
            // The end is written first, then the start, which may have moved.
            txt_aol.Text = parent_form.text_change((short)low, dp);

            parent_form.Para_Rang_Label("");
        }
        //

        //AO*h値（出力終了値）
        private void txt_aoh_Enter(object sender, EventArgs e)
        {
            if (ao_m < 2)
                parent_form.Para_Rang_Label("Ao_H (" + sc_l.ToString() + " - " + sc_h.ToString() + " Unit)");
            else
                parent_form.Para_Rang_Label("Ao_H (0.0 - 100.0 %)");
        }
        //

        //ALｌ値（アナログアラーム１低）
        private void txt_all_Leave(object sender, EventArgs e)
        {
            int a_l = 0;
            int a_h = 0;
            a_l = parent_form.vol_change(txt_all.Text, 1); //AL_L値
            a_h = parent_form.vol_change(txt_alh.Text, 1); //AL_H値
            // AL_L is capped at 999 so that AL_H = AL_L + 1 still fits in 1000.
            parent_form.vol_check(ref a_l,0,999);
            if (a_l >= a_h)
            {
                // AL_L 50.0 (500) against AL_H 40.0 (400) pushes AL_H to 501, shown as 50.1.
                a_h = a_l + 1;
                txt_alh.Text = parent_form.text_change((short)a_h, 1);
            }
            txt_all.Text = parent_form.text_change((short)a_l, 1);
            parent_form.Para_Rang_Label("");
        }
        //

        //ALｌ値（アナログアラーム１低）
        private void txt_all_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_L (0.0 - 99.9 %)");
        }
        //

        //ALｈ値（アナログアラーム１上）
        private void txt_alh_Leave(object sender, EventArgs e)
        {
            int a_l = 0;
            int a_h = 0;
            // The allowed range becomes AL_L + 1 to 1000. With AL_L 25.0 (250) that is 251 to
            // 1000, the 25.1 - 100.0 % the Enter hint describes.
            a_l = parent_form.vol_change(txt_all.Text, 1) + 1; //AL_L値
            a_h = parent_form.vol_change(txt_alh.Text, 1); //AL_H値
            parent_form.vol_check(ref a_h, (short)a_l, 1000);
            
            txt_alh.Text = parent_form.text_change((short)a_h, 1);
            parent_form.Para_Rang_Label("");
        }
        //
        
        //ALｈ値（アナログアラーム１上）
        private void txt_alh_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("AL_H (AL_L+0.1 - 100.0 %)");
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
        /// Texts, positions and sizes come from the form's resources, and the Enter/Leave pairs
        /// wired here drive the range hints and checks. btn_ok's DialogResult of OK closes a modal
        /// dialog after btn_ok_Click has run. btn_cancel has no handler, so cancelling writes
        /// nothing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_AnalogOut));
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_alh = new System.Windows.Forms.TextBox();
            this.txt_all = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_aoh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_aol = new System.Windows.Forms.TextBox();
            this.cmb_aom = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_alh
            // 
            resources.ApplyResources(this.txt_alh, "txt_alh");
            this.txt_alh.Name = "txt_alh";
            this.txt_alh.Enter += new System.EventHandler(this.txt_alh_Enter);
            this.txt_alh.Leave += new System.EventHandler(this.txt_alh_Leave);
            // 
            // txt_all
            // 
            resources.ApplyResources(this.txt_all, "txt_all");
            this.txt_all.Name = "txt_all";
            this.txt_all.Enter += new System.EventHandler(this.txt_all_Enter);
            this.txt_all.Leave += new System.EventHandler(this.txt_all_Leave);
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
            // cmb_aom
            // 
            this.cmb_aom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_aom.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_aom, "cmb_aom");
            this.cmb_aom.Name = "cmb_aom";
            this.cmb_aom.SelectionChangeCommitted += new System.EventHandler(this.cmb_aom_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SRS10A_AnalogOut
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_alh);
            this.Controls.Add(this.txt_all);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_aoh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_aol);
            this.Controls.Add(this.cmb_aom);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SRS10A_AnalogOut";
            this.Load += new System.EventHandler(this.SRS10A_AnalogOut_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    //
}
