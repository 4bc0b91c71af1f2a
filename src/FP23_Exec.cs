/*
 * A dialog that edits a repeat count and twenty link values held by a connected device. On load it
 * reads device words 0x0805 to 0x080F into the rep and link fields, along with a pattern type, a
 * count and a status bit. It then fills the combos from those fields. OK packs the combos back
 * into the fields and asks for a write. The write sends rep and then, unless a program-status
 * check stops it, the ten link words. When bit 0 of word 0x0104 was set during the read, every
 * combo is disabled and Writing returns at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace priroza
{

public class FP23_Exec
    : BaseSetForm
{
	/// <summary>
	/// Repeat count. 0 corresponds to cmb_rep item 0; other values are kept from 1 to 9999 by
	/// cmb_rep_Leave.
	/// </summary>
	private short rep;
    /// <summary>
    /// Each linkN_M word packs two 8-bit values: the high byte for combo N and the low byte for
    /// combo M. Example: 0x0305 shows 3 in cmb_1 and 5 in cmb_2.
    /// </summary>
    private short link1_2;
    private short link3_4;
    private short link5_6;
    private short link7_8;
    private short link9_10 ;
    private short link11_12 ;
    private short link13_14 ;
    private short link15_16 ;
    private short link17_18 ;
    private short link19_20 ;
	/// <summary>
	/// Pattern limit taken from word 0x44: 10 when its low byte is 'A', otherwise 20.
	/// </summary>
	private short PTN_INI_MAX = 20; //ptncnt初期値
    /// <summary>
    /// Top three bits of the selected machine's m_op_flg. The load handler sets this before the
    /// read.
    /// </summary>
    private uint op_type;
    /// <summary>
    /// Count passed to make_fp23link_cmb for every link combo. Reading derives it from PLCNT,
    /// PTN_INI_MAX, op_type and the machine's m_sub.
    /// </summary>
    private short ptncnt;
    /// <summary>
    /// Set when bit 0 of word 0x0104 reads as 1 and never cleared in this class. It locks the
    /// combos and blocks Writing.
    /// </summary>
    private bool exe_flg = false;
	// 通信種別(ComExecのflg)
	private enum TCOM_RW { READ_NORETRY = 0, WRITE_NORETRY = 1 }

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Button btn_cancel;
	private System.Windows.Forms.Button btn_ok;
	private System.Windows.Forms.ComboBox cmb_10;
	private System.Windows.Forms.ComboBox cmb_9;
	private System.Windows.Forms.ComboBox cmb_rep;
	private System.Windows.Forms.ComboBox cmb_8;
	private System.Windows.Forms.Label label24;
	private System.Windows.Forms.ComboBox cmb_7;
	private System.Windows.Forms.Label label23;
	private System.Windows.Forms.ComboBox cmb_6;
	private System.Windows.Forms.Label label22;
	private System.Windows.Forms.ComboBox cmb_5;
	private System.Windows.Forms.Label label21;
	private System.Windows.Forms.ComboBox cmb_4;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.ComboBox cmb_3;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.ComboBox cmb_2;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.ComboBox cmb_1;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.Label label25;
	private System.Windows.Forms.Label label27;
	private System.Windows.Forms.Label label26;
	private System.Windows.Forms.ComboBox cmb_20;
	private System.Windows.Forms.ComboBox cmb_19;
	private System.Windows.Forms.ComboBox cmb_18;
	private System.Windows.Forms.ComboBox cmb_17;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ComboBox cmb_16;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.ComboBox cmb_15;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.ComboBox cmb_14;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.ComboBox cmb_13;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.ComboBox cmb_12;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.ComboBox cmb_11;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Label label10;


	#region コンストラクタ
	/// <summary>
	///
	/// コンストラクタ
	///
	/// </summary>
	public FP23_Exec()
	{
		InitializeComponent();
	}
	public FP23_Exec(Priroza fm)
		:base(fm)
	{
		InitializeComponent();
	}
	#endregion

	#region 通信
	/// <summary>
	/// 通信処理（読込）
	/// </summary>
	public override void Reading()
	{
        // Six slots because the first read fills buf[0] to buf[5], matching words 0x0805 to
        // 0x080A, which Writing sends one at a time.
        short[] buf = new short[6];
		uint ret;

        // A failed read returns at once. Fields already read keep their new values and the rest
        // stay unchanged.
        ret = Read_data(0x0805, ref buf[0], 5, true, false, false, 1);
        if (ret != 0) return;
        this.rep = buf[0];
        this.link1_2 = buf[1];
        this.link3_4 = buf[2];
        this.link5_6 = buf[3];
        this.link7_8 = buf[4];
        this.link9_10 = buf[5];

        // Continues at 0x080B; link11_12 to link19_20 arrive in buf[0] to buf[4].
        ret = Read_data(0x080B, ref buf[0], 4, true, false, false, 1);
        if (ret != 0) return;
        this.link11_12 = buf[0];
        this.link13_14 = buf[1];
        this.link15_16 = buf[2];
        this.link17_18 = buf[3];
        this.link19_20 = buf[4];

        ret = Read_data(0x44, ref buf[0], 0, true, false, false, 1); //PTN
        if (ret != 0) return;
        // Only the low byte is compared with the character code of 'A'.
        if ((buf[0] & 0x00FF) == (short)'A')
        {
            PTN_INI_MAX = 10;
        }
        else
        {
            PTN_INI_MAX = 20;
        }

        ret = Read_data(0x0813, ref this.ptncnt, 0, true, false, false, 1); //PLCNT
        if (ret != 0) return;

        // Unless op_type is exactly 0x40000000, the count just read from 0x0813 is replaced by
        // PTN_INI_MAX.
        if (op_type != 0x40000000)
        {
            ptncnt = PTN_INI_MAX;
        }

        if (parent_form.m_machine_type[parent_form.m_sel_index].m_sub == 2)
        {
            // For sub type 2 the count is measured from the limit. Example: limit 20 and count 8
            // give 12. When the override above applied, the result is 20 - 20 = 0.
            ptncnt = (short)(PTN_INI_MAX - ptncnt);
        }

		ret = Read_data(0x0104, ref buf[0], 0, true, false, false, 1);
        if (ret != 0) return;
        // Only bit 0 matters. A clear bit leaves exe_flg as it was.
        if ((buf[0] & 0x0001) != 0)
        {
        	exe_flg = true;
        }

    }

	/// <summary>
	/// 通信処理（書込）
	/// </summary>
	public override void Writing()
	{
		short check = 0;
        uint ret;

		// While exe_flg is set nothing is written, not even rep.
		if (exe_flg)
			return;

        // rep is written before the status check, so it is sent even when the link writes are then
        // skipped.
        ret = Write_data(0x805, this.rep, true, false);
        if (ret != 0) return;

        ret = Read_data(0x120, ref check, 0, true, false, false, 1); //PROGST
        if (ret != 0) return;
        // Both bit 15 and bit 0 of PROGST must be set to skip; either bit alone lets the link
        // writes go ahead. Sign extension of check has no effect because the mask keeps only those
        // two bits.
        if ((check & 0x00008001) == 0x00008001)
        	return;

        // Each write stops the sequence on failure, and words already sent are not undone here.
        ret = Write_data(0x0806, this.link1_2, true, false);
        if (ret != 0) return;

        ret = Write_data(0x0807, this.link3_4, true, false);
        if (ret != 0) return;

        ret = Write_data(0x0808, this.link5_6, true, false);
        if (ret != 0) return;

        ret = Write_data(0x0809, this.link7_8, true, false);
        if (ret != 0) return;

        ret = Write_data(0x080A, this.link9_10, true, false);
        if (ret != 0) return;

        ret = Write_data(0x080B, this.link11_12, true, false);
        if (ret != 0) return;

        ret = Write_data(0x080C, this.link13_14, true, false);
        if (ret != 0) return;

        ret = Write_data(0x080D, this.link15_16, true, false);
        if (ret != 0) return;

        ret = Write_data(0x080E, this.link17_18, true, false);
        if (ret != 0) return;

        ret = Write_data(0x080F, this.link19_20, true, false);
        if (ret != 0) return;



	}
	#endregion

	#region 画面イベント
	/// <summary>
	///
	/// 画面Load時のイベント
	///
	/// </summary>
	private void FP23_Exec_Load(object sender, EventArgs e)
	{

        // Reading compares op_type with 0x40000000, so it is taken before the read request below.
        op_type = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg & 0xE0000000;

		this.ComExec((int)TCOM_RW.READ_NORETRY,true);

		// コンボのFormへのセットは受信の後に行わないと値が表示されない

		if (rep == 0)
			cmb_rep.SelectedIndex = 0;
		else
			cmb_rep.Text = parent_form.text_change(rep, 0);

        // Every combo gets the same count. The odd-numbered combo gets the high byte and the even
        // one the low byte. The 0x00FF mask keeps each value in 0 to 255 even when the arithmetic
        // shift acts on a negative short.
        parent_form.make_fp23link_cmb(ref this.cmb_1, ptncnt);
        cmb_1.SelectedValue = (short)((link1_2 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_2, ptncnt);
        cmb_2.SelectedValue = (short)(link1_2 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_3, ptncnt);
        cmb_3.SelectedValue = (short)((link3_4 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_4, ptncnt);
        cmb_4.SelectedValue = (short)(link3_4 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_5, ptncnt);
        cmb_5.SelectedValue = (short)((link5_6 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_6, ptncnt);
        cmb_6.SelectedValue = (short)(link5_6 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_7, ptncnt);
        cmb_7.SelectedValue = (short)((link7_8 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_8, ptncnt);
        cmb_8.SelectedValue = (short)(link7_8 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_9, ptncnt);
        cmb_9.SelectedValue = (short)((link9_10 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_10, ptncnt);
        cmb_10.SelectedValue = (short)(link9_10 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_11, ptncnt);
        cmb_11.SelectedValue = (short)((link11_12 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_12, ptncnt);
        cmb_12.SelectedValue = (short)(link11_12 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_13, ptncnt);
        cmb_13.SelectedValue = (short)((link13_14 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_14, ptncnt);
        cmb_14.SelectedValue = (short)(link13_14 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_15, ptncnt);
        cmb_15.SelectedValue = (short)((link15_16 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_16, ptncnt);
        cmb_16.SelectedValue = (short)(link15_16 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_17, ptncnt);
        cmb_17.SelectedValue = (short)((link17_18 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_18, ptncnt);
        cmb_18.SelectedValue = (short)(link17_18 & 0x00FF);

        parent_form.make_fp23link_cmb(ref this.cmb_19, ptncnt);
        cmb_19.SelectedValue = (short)((link19_20 >> 8) & 0x00FF);
        parent_form.make_fp23link_cmb(ref this.cmb_20, ptncnt);
        cmb_20.SelectedValue = (short)(link19_20 & 0x00FF);

        // With exe_flg set, the values stay visible but cannot be changed. Writing would skip them
        // anyway.
        if (exe_flg)
        {
        	cmb_rep.Enabled = false;
        	cmb_1.Enabled = false;
        	cmb_2.Enabled = false;
        	cmb_3.Enabled = false;
        	cmb_4.Enabled = false;
        	cmb_5.Enabled = false;
        	cmb_6.Enabled = false;
        	cmb_7.Enabled = false;
        	cmb_8.Enabled = false;
        	cmb_9.Enabled = false;
        	cmb_10.Enabled = false;
        	cmb_11.Enabled = false;
        	cmb_12.Enabled = false;
        	cmb_13.Enabled = false;
        	cmb_14.Enabled = false;
        	cmb_15.Enabled = false;
        	cmb_16.Enabled = false;
        	cmb_17.Enabled = false;
        	cmb_18.Enabled = false;
        	cmb_19.Enabled = false;
        	cmb_20.Enabled = false;
        }
	}


	/// <summary>
	/// ＯＫボタンのイベント
	/// </summary>
	private void btn_ok_Click(object sender, EventArgs e)
	{
		// Index 0 stands for 0. Any other selection or typed text is parsed with vol_change.
		if (cmb_rep.SelectedIndex != 0)
			this.rep = (short)parent_form.vol_change(cmb_rep.Text,0);
		else
			this.rep = 0;

        // This reverses the split done in Load: the even combo goes to the low byte and the odd
        // combo to the high byte. Example: cmb_1 = 3 and cmb_2 = 5 give 0x0305. The unboxing casts
        // need each SelectedValue to be a boxed short.
        this.link1_2 = (short)((short)cmb_2.SelectedValue & 0x00FF);
        this.link1_2 |= (short)(((short)cmb_1.SelectedValue << 8) & 0xFF00);

        this.link3_4 = (short)((short)cmb_4.SelectedValue & 0x00FF);
        this.link3_4 |= (short)(((short)cmb_3.SelectedValue << 8) & 0xFF00);

        this.link5_6 = (short)((short)cmb_6.SelectedValue & 0x00FF);
        this.link5_6 |= (short)(((short)cmb_5.SelectedValue << 8) & 0xFF00);

        this.link7_8 = (short)((short)cmb_8.SelectedValue & 0x00FF);
        this.link7_8 |= (short)(((short)cmb_7.SelectedValue << 8) & 0xFF00);

        this.link9_10 = (short)((short)cmb_10.SelectedValue & 0x00FF);
        this.link9_10 |= (short)(((short)cmb_9.SelectedValue << 8) & 0xFF00);

        this.link11_12 = (short)((short)cmb_12.SelectedValue & 0x00FF);
        this.link11_12 |= (short)(((short)cmb_11.SelectedValue << 8) & 0xFF00);

        this.link13_14 = (short)((short)cmb_14.SelectedValue & 0x00FF);
        this.link13_14 |= (short)(((short)cmb_13.SelectedValue << 8) & 0xFF00);

        this.link15_16 = (short)((short)cmb_16.SelectedValue & 0x00FF);
        this.link15_16 |= (short)(((short)cmb_15.SelectedValue << 8) & 0xFF00);

        this.link17_18 = (short)((short)cmb_18.SelectedValue & 0x00FF);
        this.link17_18 |= (short)(((short)cmb_17.SelectedValue << 8) & 0xFF00);

        this.link19_20 = (short)((short)cmb_20.SelectedValue & 0x00FF);
        this.link19_20 |= (short)(((short)cmb_19.SelectedValue << 8) & 0xFF00);

		// All packed fields must be filled before this write request. btn_ok has DialogResult OK,
		// so the dialog closes after this handler.
		this.ComExec((int)TCOM_RW.WRITE_NORETRY,true);
	}


	/// <summary>
	/// レピート回数フォーカス外れの時のイベント
	/// </summary>
	private void cmb_rep_Leave(object sender, EventArgs e)
	{
        int data = 0;

        // Only typed text that matches no list item is checked; a selection from the list is kept
        // as is.
        if (cmb_rep.SelectedIndex == -1)
        {
            data = parent_form.vol_change(cmb_rep.Text,0);
            // A parsed 0 falls back to item 0, which btn_ok turns into rep = 0. The early return
            // leaves the range label in place.
            if (data == 0)
            {
                cmb_rep.SelectedIndex = 0;
                return;
            }
            else
            {
                // Other values go to vol_check with limits 1 and 9999, and the text is rewritten
                // from the result with text_change.
                parent_form.vol_check(ref data, 1, 9999);
                cmb_rep.Text = parent_form.text_change((short)data, 0);
            }
        }
        parent_form.Para_Rang_Label(""); //ラベル削除
	}
	/// <summary>
	/// レピート回数フォーカスの時のイベント
	/// </summary>
	private void cmb_rep_Enter(object sender, EventArgs e)
	{
		// Shows the allowed range while the combo has focus; cmb_rep_Leave clears it.
		parent_form.Para_Rang_Label("PLREP (OFF, 1 - 9999)");
	}
	#endregion

	#region フォームデザイナ
	/// <summary>
	/// 使用中のリソースを解放する
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Releases designer-created components only on an explicit dispose; the base class then
		// releases the form.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The link combos use DropDownList, so only listed values can be chosen. cmb_rep stays
	/// editable, with one item from resources and Enter and Leave handlers.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FP23_Exec));
		this.btn_cancel = new System.Windows.Forms.Button();
		this.btn_ok = new System.Windows.Forms.Button();
		this.cmb_10 = new System.Windows.Forms.ComboBox();
		this.cmb_9 = new System.Windows.Forms.ComboBox();
		this.cmb_rep = new System.Windows.Forms.ComboBox();
		this.cmb_8 = new System.Windows.Forms.ComboBox();
		this.label24 = new System.Windows.Forms.Label();
		this.cmb_7 = new System.Windows.Forms.ComboBox();
		this.label23 = new System.Windows.Forms.Label();
		this.cmb_6 = new System.Windows.Forms.ComboBox();
		this.label22 = new System.Windows.Forms.Label();
		this.cmb_5 = new System.Windows.Forms.ComboBox();
		this.label21 = new System.Windows.Forms.Label();
		this.cmb_4 = new System.Windows.Forms.ComboBox();
		this.label20 = new System.Windows.Forms.Label();
		this.cmb_3 = new System.Windows.Forms.ComboBox();
		this.label19 = new System.Windows.Forms.Label();
		this.cmb_2 = new System.Windows.Forms.ComboBox();
		this.label18 = new System.Windows.Forms.Label();
		this.cmb_1 = new System.Windows.Forms.ComboBox();
		this.label17 = new System.Windows.Forms.Label();
		this.label25 = new System.Windows.Forms.Label();
		this.label27 = new System.Windows.Forms.Label();
		this.label26 = new System.Windows.Forms.Label();
		this.cmb_20 = new System.Windows.Forms.ComboBox();
		this.cmb_19 = new System.Windows.Forms.ComboBox();
		this.cmb_18 = new System.Windows.Forms.ComboBox();
		this.cmb_17 = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.cmb_16 = new System.Windows.Forms.ComboBox();
		this.label2 = new System.Windows.Forms.Label();
		this.cmb_15 = new System.Windows.Forms.ComboBox();
		this.label3 = new System.Windows.Forms.Label();
		this.cmb_14 = new System.Windows.Forms.ComboBox();
		this.label4 = new System.Windows.Forms.Label();
		this.cmb_13 = new System.Windows.Forms.ComboBox();
		this.label5 = new System.Windows.Forms.Label();
		this.cmb_12 = new System.Windows.Forms.ComboBox();
		this.label6 = new System.Windows.Forms.Label();
		this.cmb_11 = new System.Windows.Forms.ComboBox();
		this.label7 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.label10 = new System.Windows.Forms.Label();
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
		// cmb_10
		//
		this.cmb_10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_10, "cmb_10");
		this.cmb_10.FormattingEnabled = true;
		this.cmb_10.Name = "cmb_10";
		//
		// cmb_9
		//
		this.cmb_9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_9, "cmb_9");
		this.cmb_9.FormattingEnabled = true;
		this.cmb_9.Name = "cmb_9";
		//
		// cmb_rep
		//
		this.cmb_rep.FormattingEnabled = true;
		this.cmb_rep.Items.AddRange(new object[] {
			resources.GetString("cmb_rep.Items")});
		resources.ApplyResources(this.cmb_rep, "cmb_rep");
		this.cmb_rep.Name = "cmb_rep";
		this.cmb_rep.Enter += new System.EventHandler(this.cmb_rep_Enter);
		this.cmb_rep.Leave += new System.EventHandler(this.cmb_rep_Leave);
		//
		// cmb_8
		//
		this.cmb_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_8, "cmb_8");
		this.cmb_8.FormattingEnabled = true;
		this.cmb_8.Name = "cmb_8";
		//
		// label24
		//
		resources.ApplyResources(this.label24, "label24");
		this.label24.Name = "label24";
		//
		// cmb_7
		//
		this.cmb_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_7, "cmb_7");
		this.cmb_7.FormattingEnabled = true;
		this.cmb_7.Name = "cmb_7";
		//
		// label23
		//
		resources.ApplyResources(this.label23, "label23");
		this.label23.Name = "label23";
		//
		// cmb_6
		//
		this.cmb_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_6, "cmb_6");
		this.cmb_6.FormattingEnabled = true;
		this.cmb_6.Name = "cmb_6";
		//
		// label22
		//
		resources.ApplyResources(this.label22, "label22");
		this.label22.Name = "label22";
		//
		// cmb_5
		//
		this.cmb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_5, "cmb_5");
		this.cmb_5.FormattingEnabled = true;
		this.cmb_5.Name = "cmb_5";
		//
		// label21
		//
		resources.ApplyResources(this.label21, "label21");
		this.label21.Name = "label21";
		//
		// cmb_4
		//
		this.cmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_4, "cmb_4");
		this.cmb_4.FormattingEnabled = true;
		this.cmb_4.Name = "cmb_4";
		//
		// label20
		//
		resources.ApplyResources(this.label20, "label20");
		this.label20.Name = "label20";
		//
		// cmb_3
		//
		this.cmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_3, "cmb_3");
		this.cmb_3.FormattingEnabled = true;
		this.cmb_3.Name = "cmb_3";
		//
		// label19
		//
		resources.ApplyResources(this.label19, "label19");
		this.label19.Name = "label19";
		//
		// cmb_2
		//
		this.cmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_2, "cmb_2");
		this.cmb_2.FormattingEnabled = true;
		this.cmb_2.Name = "cmb_2";
		//
		// label18
		//
		resources.ApplyResources(this.label18, "label18");
		this.label18.Name = "label18";
		//
		// cmb_1
		//
		this.cmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_1, "cmb_1");
		this.cmb_1.FormattingEnabled = true;
		this.cmb_1.Name = "cmb_1";
		//
		// label17
		//
		resources.ApplyResources(this.label17, "label17");
		this.label17.Name = "label17";
		//
		// label25
		//
		resources.ApplyResources(this.label25, "label25");
		this.label25.Name = "label25";
		//
		// label27
		//
		resources.ApplyResources(this.label27, "label27");
		this.label27.Name = "label27";
		//
		// label26
		//
		resources.ApplyResources(this.label26, "label26");
		this.label26.Name = "label26";
		//
		// cmb_20
		//
		this.cmb_20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_20, "cmb_20");
		this.cmb_20.FormattingEnabled = true;
		this.cmb_20.Name = "cmb_20";
		//
		// cmb_19
		//
		this.cmb_19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_19, "cmb_19");
		this.cmb_19.FormattingEnabled = true;
		this.cmb_19.Name = "cmb_19";
		//
		// cmb_18
		//
		this.cmb_18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_18, "cmb_18");
		this.cmb_18.FormattingEnabled = true;
		this.cmb_18.Name = "cmb_18";
		//
		// cmb_17
		//
		this.cmb_17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_17, "cmb_17");
		this.cmb_17.FormattingEnabled = true;
		this.cmb_17.Name = "cmb_17";
		//
		// label1
		//
		resources.ApplyResources(this.label1, "label1");
		this.label1.Name = "label1";
		//
		// cmb_16
		//
		this.cmb_16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_16, "cmb_16");
		this.cmb_16.FormattingEnabled = true;
		this.cmb_16.Name = "cmb_16";
		//
		// label2
		//
		resources.ApplyResources(this.label2, "label2");
		this.label2.Name = "label2";
		//
		// cmb_15
		//
		this.cmb_15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_15, "cmb_15");
		this.cmb_15.FormattingEnabled = true;
		this.cmb_15.Name = "cmb_15";
		//
		// label3
		//
		resources.ApplyResources(this.label3, "label3");
		this.label3.Name = "label3";
		//
		// cmb_14
		//
		this.cmb_14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_14, "cmb_14");
		this.cmb_14.FormattingEnabled = true;
		this.cmb_14.Name = "cmb_14";
		//
		// label4
		//
		resources.ApplyResources(this.label4, "label4");
		this.label4.Name = "label4";
		//
		// cmb_13
		//
		this.cmb_13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_13, "cmb_13");
		this.cmb_13.FormattingEnabled = true;
		this.cmb_13.Name = "cmb_13";
		//
		// label5
		//
		resources.ApplyResources(this.label5, "label5");
		this.label5.Name = "label5";
		//
		// cmb_12
		//
		this.cmb_12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_12, "cmb_12");
		this.cmb_12.FormattingEnabled = true;
		this.cmb_12.Name = "cmb_12";
		//
		// label6
		//
		resources.ApplyResources(this.label6, "label6");
		this.label6.Name = "label6";
		//
		// cmb_11
		//
		this.cmb_11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cmb_11, "cmb_11");
		this.cmb_11.FormattingEnabled = true;
		this.cmb_11.Name = "cmb_11";
		//
		// label7
		//
		resources.ApplyResources(this.label7, "label7");
		this.label7.Name = "label7";
		//
		// label8
		//
		resources.ApplyResources(this.label8, "label8");
		this.label8.Name = "label8";
		//
		// label9
		//
		resources.ApplyResources(this.label9, "label9");
		this.label9.Name = "label9";
		//
		// label10
		//
		resources.ApplyResources(this.label10, "label10");
		this.label10.Name = "label10";
		//
		// FP23_Exec
		//
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btn_cancel;
		this.Controls.Add(this.cmb_20);
		this.Controls.Add(this.cmb_19);
		this.Controls.Add(this.cmb_18);
		this.Controls.Add(this.cmb_17);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.cmb_16);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.cmb_15);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.cmb_14);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.cmb_13);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.cmb_12);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.cmb_11);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.label8);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.btn_cancel);
		this.Controls.Add(this.btn_ok);
		this.Controls.Add(this.cmb_10);
		this.Controls.Add(this.cmb_9);
		this.Controls.Add(this.cmb_rep);
		this.Controls.Add(this.cmb_8);
		this.Controls.Add(this.label24);
		this.Controls.Add(this.cmb_7);
		this.Controls.Add(this.label23);
		this.Controls.Add(this.cmb_6);
		this.Controls.Add(this.label22);
		this.Controls.Add(this.cmb_5);
		this.Controls.Add(this.label21);
		this.Controls.Add(this.cmb_4);
		this.Controls.Add(this.label20);
		this.Controls.Add(this.cmb_3);
		this.Controls.Add(this.label19);
		this.Controls.Add(this.cmb_2);
		this.Controls.Add(this.label18);
		this.Controls.Add(this.cmb_1);
		this.Controls.Add(this.label17);
		this.Controls.Add(this.label25);
		this.Controls.Add(this.label27);
		this.Controls.Add(this.label26);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FP23_Exec";
		this.Load += new System.EventHandler(this.FP23_Exec_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
}
