/*
 * Edits the mode, level, width, wait and delay of one of three events, held in consecutive
 * registers and read through Read_data. On load the form reads the scale range, the event's five
 * registers and a run-state bit, then fills its controls. Inputs are disabled when the mode is
 * above 5 or the run bit is set. Focus handlers show each field's range in the parent form's
 * label, check the typed value on leaving and clear the label. OK copies the controls back into
 * the held fields and starts the write, and Writing sends nothing while the run bit was set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using priroza.Properties;

namespace priroza
{
  /// <summary>
  /// イベント設定フォームクラス
  /// </summary>
  public partial class SR80_Event : BaseSetForm
  {

    /// <summary>
    /// 設定モード保持変数
    /// </summary>
    private short ev_md;

    /// <summary>
    /// 設定レベル保持変数
    /// </summary>
    private short ev_lvl;

    /// <summary>
    /// 設定幅保持変数
    /// </summary>
    private short ev_df;

    /// <summary>
    /// 待機設定保持変数
    /// </summary>
    private short ev_wt;

    /// <summary>
    /// 遅延保持変数
    /// </summary>
    private short ev_dl;

    /// <summary>
    /// 実行フラグ
    /// </summary>
    private bool exe_flg; 

    /// <summary>
    /// Selects column 0 to 2 of the address arrays, whose entries sit 8 registers apart (0x500,
    /// 0x508, 0x510). Plus one, it is the event number in the title and range labels, e.g. 0 shows
    /// as E1.
    /// </summary>
    public short ev_inx;

    /*各コントロールのレジスタアドレスを保持する配列*/
    /// <summary>
    /// 設定値レジスタアドレス配列
    /// </summary>
    private short[] mod_adr = new short[]{ 0x500, 0x508, 0x510 };

    /// <summary>
    /// 設定値レジスタアドレス配列
    /// </summary>
    private  short[] lvl_adr = new short[]{0x501, 0x509, 0x511 };
    /// <summary>
    /// 設定値レジスタアドレス配列
    /// </summary>
    private short[] def_adr = new short[]{ 0x502, 0x50A, 0x512 };

    /// <summary>
    /// 設定値レジスタアドレス配列
    /// </summary>
    private short[] sty_adr = new short[]{ 0x503, 0x50B, 0x513 };

    /// <summary>
    /// 設定値レジスタアドレス配列
    /// </summary>
    private short[] del_adr = new short[]{ 0x504, 0x50C, 0x514};
   
    /// <summary>
    /// スケールレンジ上限下限保持変数
    /// </summary>
    private short sc_l;
    /// <summary>
    /// Upper end of the scale range, from adr[1] in Reading. It is the default level for mode index
    /// 0 and the upper bound when the mode value is 0 or 1.
    /// </summary>
    private short sc_h;

    /*外部参照用イベント上下*/

    /// <summary>
    /// 外部参照用イベント上下限変数
    /// </summary>
    public short[,] lvl_mnmx = new short[,] {
               { 0, 0 }, 
               { 0, 0 },
               { -1999, 9999 }, 
               { -1999, 9999 },
               { 0, 9999 }, 
               { 0, 9999 }};
    
    /// <summary>
    /// イベント設定フォームコンストラクタ
    /// </summary>
    public SR80_Event()
    {
      InitializeComponent();
    }
    /// <summary>
    /// イベント設定フォームコンストラクタ
    /// </summary>
    public SR80_Event(Priroza fm,short inx) : base(fm)
    {
      // Set before the controls are built, because the load handler and every range label depend
      // on it.
      this.ev_inx = inx; 
      InitializeComponent();
    }
    /// <summary>
    /// フォームのリソース
    /// </summary>
    private IContainer components;

    /// <summary>
    /// アプリケーションのクリーンアップ
    /// </summary>
    /// <param name="disposing">リソースを破棄する場合は true。破棄しない場合は false。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /*コントロール取得*/
    /// <summary>
    /// 待機選択コンボボックス
    /// </summary>
    private System.Windows.Forms.ComboBox cmb_wait;

    /// <summary>
    /// イベント幅テキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txt_evdf;

    /// <summary>
    /// イベント設定値テキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txt_evlvl;

    /// <summary>
    /// イベント設定モード選択コンボボックス
    /// </summary>
    private System.Windows.Forms.ComboBox cmb_evmd;

    /// <summary>
    /// 遅延コンボボックス
    /// </summary>
    private System.Windows.Forms.ComboBox cmb_delay;


    /*固定ラベル取得*/

    /// <summary>
    /// 固定ラベル
    /// </summary>
    private System.Windows.Forms.Label label4;

    /// <summary>
    /// 固定ラベル
    /// </summary>
    private System.Windows.Forms.Label label3;

    /// <summary>
    /// 固定ラベル
    /// </summary>
    private System.Windows.Forms.Label label2;

    /// <summary>
    /// 固定ラベル
    /// </summary>
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btn_cancel;
    /// <summary>
    /// DialogResult OK closes the dialog after btn_ok_Click has copied the inputs and started the
    /// write.
    /// </summary>
    private System.Windows.Forms.Button btn_ok;
    private System.Windows.Forms.Label label5;
    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR80_Event));
            this.cmb_wait = new System.Windows.Forms.ComboBox();
            this.txt_evdf = new System.Windows.Forms.TextBox();
            this.txt_evlvl = new System.Windows.Forms.TextBox();
            this.cmb_evmd = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_delay = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmb_wait
            // 
            this.cmb_wait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_wait, "cmb_wait");
            this.cmb_wait.Name = "cmb_wait";
            // 
            // txt_evdf
            // 
            resources.ApplyResources(this.txt_evdf, "txt_evdf");
            this.txt_evdf.Name = "txt_evdf";
            this.txt_evdf.Enter += new System.EventHandler(this.txt_evdf_Enter);
            this.txt_evdf.Leave += new System.EventHandler(this.txt_evdf_Leave);
            // 
            // txt_evlvl
            // 
            resources.ApplyResources(this.txt_evlvl, "txt_evlvl");
            this.txt_evlvl.Name = "txt_evlvl";
            this.txt_evlvl.Enter += new System.EventHandler(this.txt_evlvl_Enter);
            this.txt_evlvl.Leave += new System.EventHandler(this.txt_evlvl_Leave);
            // 
            // cmb_evmd
            // 
            this.cmb_evmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_evmd.FormattingEnabled = true;
            resources.ApplyResources(this.cmb_evmd, "cmb_evmd");
            this.cmb_evmd.Name = "cmb_evmd";
            this.cmb_evmd.SelectionChangeCommitted += new System.EventHandler(this.cmb_evmd_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_delay
            // 
            this.cmb_delay.FormattingEnabled = true;
            this.cmb_delay.Items.AddRange(new object[] {
            resources.GetString("cmb_delay.Items")});
            resources.ApplyResources(this.cmb_delay, "cmb_delay");
            this.cmb_delay.Name = "cmb_delay";
            this.cmb_delay.Enter += new System.EventHandler(this.cmb_delay_Enter);
            this.cmb_delay.Leave += new System.EventHandler(this.cmb_delay_Leave);
            // 
            // SR80_Event
            // 
            this.CancelButton = this.btn_cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmb_delay);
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
            this.Name = "SR80_Event";
            this.Load += new System.EventHandler(this.SR80_Event_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
    }

    #endregion
    /// <summary>
    /// 現在値読み込み
    /// </summary>
    public override void Reading()
    {
      // Five slots because the event block is read as five consecutive registers.
      short[] adr = new short[5];
  /*スケール上下限を読み込む*/
      if (Read_data(0x114, ref adr[0], 1, false, false, false, 1) != 0
        && Read_data(0x708,ref adr[0],1,true,false,false,1)!= 0) return;
      // Reached when either read succeeded: 0x708 is tried only when the 0x114 read returns
      // nonzero, and the method returns only if both fail.
      sc_l = adr[0];
      sc_h = adr[1];
  /*各イベントの設定パラメータを読み込む*/
      if (Read_data(mod_adr[ev_inx], ref adr[0], 4, true, false, false,1) != 0) return;
      // mod_adr through del_adr are consecutive for each event (0x500 to 0x504 for event 0), so
      // one read starting at the mode register yields all five values in this order.
      ev_md = adr[0];
      ev_lvl = adr[1];
      ev_df = adr[2];
      ev_wt = adr[3];
      ev_dl = adr[4];
  /*運転中かどうか判断*/
      if (Read_data(0x104, ref adr[0], 0, true, false, false, 1) != 0) return;
      // Only bit 0 of register 0x104 is tested. When it is set, Writing skips every write and the
      // load handler locks all inputs.
      if ((adr[0] & 1) != 0) exe_flg = true;
    
    }
    /// <summary>
    /// 現在値書き出し
    /// </summary>
    public override void Writing()
    {
    
      if (!(exe_flg))
      {
    /*イベント設定パラメータを書き込む*/
        if (Write_data(mod_adr[ev_inx], ev_md, true, false) !=0) return;
        // The mode goes out alone, then a 500 ms pause, then the other four values. Each write
        // ends the sequence on a nonzero result, so a failure leaves later registers unchanged.
        System.Threading.Thread.Sleep(500);
        if (Write_data(lvl_adr[ev_inx], ev_lvl, true, false) != 0) return;
        if (Write_data(def_adr[ev_inx], ev_df, true, false) != 0) return;
        if (Write_data(sty_adr[ev_inx], ev_wt, true, false) != 0) return;
        Write_data(del_adr[ev_inx], ev_dl, true, false);

      }
    }

    /// <summary>
    /// フォームロードイベント
    /// </summary>
    private void SR80_Event_Load(object sender, EventArgs e)
    {
//現在値読み込みメソッドを呼び出す
      ComExec(0, true);
//フォームに現在値を表示する
      this.Text = Resources.MSG_EVENT + (ev_inx + 1) + Resources.MSG_SET;
      // The combos are filled before SelectedValue is assigned, since selecting by value needs the
      // items present.
      parent_form.make_SR80ev_cmb(ref cmb_evmd);
      parent_form.make_SR80evwait_cmb(ref cmb_wait);

      cmb_evmd.SelectedValue = ev_md;
      txt_evlvl.Text = parent_form.text_change(ev_lvl, 99);
      txt_evdf.Text = parent_form.text_change(ev_df, 99);
      cmb_wait.SelectedValue = ev_wt;
      // A delay of 0 selects the single resource item, which cmb_delay_Leave shows as OFF. Any
      // other delay is shown as text.
      if (ev_dl == 0) cmb_delay.SelectedIndex = 0;
       else cmb_delay.Text = parent_form.text_change(ev_dl, 0);
      // Same cut as cmb_evmd_SelectionChangeCommitted: modes above 5 leave only the mode
      // selectable.
      if (ev_md > 5)
      {
        txt_evlvl.Enabled = false;
        txt_evdf.Enabled = false;
        cmb_wait.Enabled = false;
        cmb_delay.Enabled = false;
      
      }
      // While the run bit is set, even the mode is locked.
      if (exe_flg == true)
      {
        cmb_evmd.Enabled = false;
        txt_evlvl.Enabled = false;
        txt_evdf.Enabled = false;
        cmb_wait.Enabled = false;
        cmb_delay.Enabled = false;
      
      
      }

    }


    /// <summary>
    /// OKボタンクリックイベント
    /// </summary>
    private void btn_ok_Click(object sender, EventArgs e)
    {
      ev_md = (short)cmb_evmd.SelectedValue ;
      ev_lvl = (short)parent_form.vol_change(txt_evlvl.Text, 99);
      ev_df = (short)parent_form.vol_change(txt_evdf.Text, 99);
      ev_wt = (short)cmb_wait.SelectedValue;
      // Index 0 stands for zero delay, and cmb_delay_Leave keeps that true by moving any nonzero
      // entry to index -1.
      if (cmb_delay.SelectedIndex == 0) ev_dl = 0;
      else ev_dl = (short)parent_form.vol_change(cmb_delay.Text, 0);
      // Code 1 here pairs with code 0 in the load handler.
      this.ComExec(1, true);
    }
    /// <summary>
    /// イベントモード選択変更イベント
    /// </summary>
    private void cmb_evmd_SelectionChangeCommitted(object sender, EventArgs e)
    {
      short tmp=0;
      // Here the mode is the list index, while the load handler and btn_ok_Click use
      // SelectedValue.
      ev_md = (short)cmb_evmd.SelectedIndex;
      // Default level by index: 0 gives sc_h, 1 gives sc_l, 3 gives -1999, 2, 4 and 5 give 2000,
      // above 5 gives 0. The width always resets to 20.
      if (cmb_evmd.SelectedIndex == 0) tmp = sc_h;
      else if (cmb_evmd.SelectedIndex == 1) tmp = sc_l;
      else if (cmb_evmd.SelectedIndex <= 5)
      {
         if(cmb_evmd.SelectedIndex==3)tmp=-1999;
         else tmp = 2000;
      }
      else tmp = 0;  
      txt_evlvl.Text = parent_form.text_change(tmp, 99);
      txt_evdf.Text = parent_form.text_change(20, 99);

      // Indices 0 to 5 enable level, width, wait and delay, and higher indices disable them.
      if (cmb_evmd.SelectedIndex <= 5)
      {
        txt_evlvl.Enabled = true;
        txt_evdf.Enabled = true;
        cmb_wait.Enabled = true;
        cmb_delay.Enabled = true;
      }
      else
      {
        txt_evlvl.Enabled = false;
        txt_evdf.Enabled = false;
        cmb_wait.Enabled = false;
        cmb_delay.Enabled = false;
      }



    }

    /// <summary>
    /// 設定レベル入力フォーカス離脱イベント
    /// </summary>
    private void txt_evlvl_Leave(object sender, EventArgs e)
    {
      int val = parent_form.vol_change(txt_evlvl.Text, 99);
      // Values 0 and 1 use the scale range just read. Otherwise the lvl_mnmx row follows the list
      // index, e.g. index 2 allows -1999 to 9999 and index 4 allows 0 to 9999.
      if ((short)cmb_evmd.SelectedValue  <= 1) parent_form.vol_check(ref val, sc_l, sc_h);
      else parent_form.vol_check(ref val, lvl_mnmx[cmb_evmd.SelectedIndex,0], lvl_mnmx[cmb_evmd.SelectedIndex,1]);
      txt_evlvl.Text = parent_form.text_change((short)val, 99);
      // An empty string clears the range shown by txt_evlvl_Enter.
      parent_form.Para_Rang_Label("");
    }
    /// <summary>
    ///  設定レベル入力フォーカス取得イベント
    /// </summary>
    private void txt_evlvl_Enter(object sender, EventArgs e)
    {
      // For ev_inx 1 at index 2 this shows "E2", the mode text, then " (-1999 - 9999 Unit)".
      if ((short)cmb_evmd.SelectedValue <= 1)
        parent_form.Para_Rang_Label("E" + (ev_inx + 1) + cmb_evmd.Text +
          " (" + sc_l + " - " + sc_h + " Unit)");
      else
       parent_form.Para_Rang_Label("E" + (ev_inx + 1) + cmb_evmd.Text +
          " (" + lvl_mnmx[cmb_evmd.SelectedIndex,0] + " - " + lvl_mnmx[cmb_evmd.SelectedIndex,1] + " Unit)");

    }
    /// <summary>
    ///  設定幅入力フォーカス離脱イベント
    /// </summary>
    private void txt_evdf_Leave(object sender, EventArgs e)
    {
      int val = parent_form.vol_change(txt_evdf.Text, 99);
      // The width is bounded to 1 through 1000, the range announced by txt_evdf_Enter.
      parent_form.vol_check(ref val,1, 1000);
      txt_evdf.Text = parent_form.text_change((short)val, 99);
      parent_form.Para_Rang_Label("");
    }
    /// <summary>
    ///  設定幅入力フォーカス取得イベント
    /// </summary>
    private void txt_evdf_Enter(object sender, EventArgs e)
    {
      parent_form.Para_Rang_Label("E" + (ev_inx + 1) + "_d" + " (1 - 1000 Unit)");
    }
    /// <summary>
    ///  遅延コンボボックス入力フォーカス離脱イベント
    /// </summary>
    private void cmb_delay_Leave(object sender, EventArgs e)
    {
      int val=0;
      val=parent_form.vol_change(cmb_delay.Text,0);
      // Zero maps to the OFF item, so btn_ok_Click stores a delay of 0.
      if (val == 0)
      {
        cmb_delay.SelectedIndex = 0;
        cmb_delay.Text = "OFF";
      }
      else
      {
        // The selection is cleared before Text is set, because clearing a ComboBox selection also
        // clears its text. Index -1 also keeps btn_ok_Click from reading the entry as OFF.
        cmb_delay.SelectedIndex = -1;
        // A nonzero delay is bounded to 1 through 9999 seconds.
        parent_form.vol_check(ref val, 1, 9999);
        cmb_delay.Text = parent_form.text_change((short)val, 0);
      }
      parent_form.Para_Rang_Label("");
    }
    /// <summary>
    ///  遅延コンボボックス入力フォーカス取得イベント
    /// </summary>
    private void cmb_delay_Enter(object sender, EventArgs e)
    {
      // Shows OFF or 1 to 9999 seconds as the allowed delay, and cmb_delay_Leave clears this
      // label.
      parent_form.Para_Rang_Label("E" + (ev_inx + 1) + "_i" + " (oFF, 1 - 9999 Sec)");
    }

  }
}
