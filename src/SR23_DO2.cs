/*
 * Edits the settings of eight digital outputs, shown as groups DO6 to DO13 and held at index 0 to
 * 7 of the inherited ev_ arrays. Reading pulls option flags, an I/O mode, two pairs of words and
 * seven words per output from device addresses into fields and those arrays. SR23_DO2_Load copies
 * the values into the controls, then enables or hides parts according to the option flags, the I/O
 * mode and a lock bit. btn_ok_Click copies the controls back and calls ComExec(1), and Writing
 * sends each enabled output's words back. Per-control Enter and Leave handlers show a range hint,
 * normalise the typed value and clear the hint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace priroza
{
    /// <summary>
    /// Dialog for the eight outputs. Index i of every ev_ array and every address table belongs to
    /// group grp_do(i+6), so DO6 is index 0 and DO13 is index 7.
    /// </summary>
    public class SR23_DO2 : SR23_Form
    {
        /// <summary>
        /// Container for non-control components. Dispose releases it only when it is set, and
        /// InitializeComponent does not assign it.
        /// </summary>
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Cancel button. InitializeComponent makes it the form's CancelButton with
        /// DialogResult.Cancel, so Escape or a click closes the dialog without running
        /// btn_ok_Click.
        /// </summary>
        Button btn_cancel;
        /// <summary>
        /// Group for DO10 (index 4), one of the four groups DO10 to DO13 that need the OP_DO option
        /// bit. It holds the mode, level, deadband, wait, delay, action and standby controls. The
        /// channel combo and its label sit on the form itself, so disabling the group does not
        /// disable the channel choice.
        /// </summary>
        GroupBox grp_do10;
        Label label50;
        Label label51;
        Label label52;
        Label label53;
        /// <summary>
        /// Mode selector for DO10. Its list is filled by make_SR23evdo_cmb at load, and its
        /// SelectedValue is unboxed as a short wherever it is read.
        /// </summary>
        ComboBox cmb_domd10;
        /// <summary>
        /// Level text for DO10. Its Leave handler is txt_dolvl5_Leave, which checks the value
        /// against ev_md[4].
        /// </summary>
        TextBox txt_dolvl10;
        /// <summary>
        /// Delay combo for DO10. Unlike the other combos it keeps the editable drop-down style, so
        /// the user can type 1 to 9999 or pick the single list item at index 0, which Load uses for
        /// a delay of 0.
        /// </summary>
        ComboBox cmb_delay10;
        /// <summary>
        /// Deadband text for DO10. It is normalised by txt_dodf5_Leave with the range 1 to 9999.
        /// </summary>
        TextBox txt_dodf10;
        Label label55;
        /// <summary>
        /// Wait selector for DO10. It gets no designer items; Load adds "0" to "3", so the selected
        /// index equals the stored wait value.
        /// </summary>
        ComboBox cmb_wait10;
        /// <summary>
        /// Action selector for DO10 with two items, so ev_act[4] is 0 or 1. The mode change methods
        /// never disable it.
        /// </summary>
        ComboBox cmb_act10;
        Label label56;
        Label label57;
        /// <summary>
        /// Standby selector for DO10 with two items. ev_stby[4] is its selected index.
        /// </summary>
        ComboBox cmb_stby10;
        /// <summary>
        /// Channel selector for DO10 with two items. Its index is kept in ev_ch[4], and Writing
        /// compares that index plus one with the machine type's m_sub.
        /// </summary>
        ComboBox cmb_ch10;
        Label lbl_ch10;
        /// <summary>
        /// Group for DO8 (index 2), laid out like grp_do10.
        /// </summary>
        GroupBox grp_do8;
        Label label28;
        Label label29;
        Label label30;
        Label label31;
        ComboBox cmb_domd8;
        TextBox txt_dolvl8;
        ComboBox cmb_delay8;
        TextBox txt_dodf8;
        Label label33;
        ComboBox cmb_wait8;
        ComboBox cmb_act8;
        Label label34;
        Label label35;
        ComboBox cmb_stby8;
        ComboBox cmb_ch8;
        Label lbl_ch8;
        /// <summary>
        /// OK button. Its Click handler copies the controls into the ev_ arrays, and its
        /// DialogResult.OK then closes the dialog.
        /// </summary>
        Button btn_ok;
        Label label2;
        Label label3;
        Label label4;
        ComboBox cmb_domd6;
        TextBox txt_dolvl6;
        TextBox txt_dodf6;
        ComboBox cmb_wait6;
        ComboBox cmb_stby6;
        Label label5;
        ComboBox cmb_act6;
        Label label6;
        ComboBox cmb_delay6;
        Label label7;
        ComboBox cmb_ch6;
        Label lbl_ch6;
        Label label9;
        /// <summary>
        /// Group for DO6 (index 0), the first of the four groups DO6 to DO9 that need the OP_DIO
        /// option bit.
        /// </summary>
        GroupBox grp_do6;
        /// <summary>
        /// Group for DO7 (index 1).
        /// </summary>
        GroupBox grp_do7;
        ComboBox cmb_ch7;
        Label label15;
        Label label16;
        Label label17;
        Label label18;
        ComboBox cmb_domd7;
        Label lbl_ch7;
        TextBox txt_dolvl7;
        ComboBox cmb_delay7;
        TextBox txt_dodf7;
        Label label20;
        ComboBox cmb_wait7;
        ComboBox cmb_act7;
        Label label21;
        Label label22;
        ComboBox cmb_stby7;
        /// <summary>
        /// Group for DO9 (index 3), the last group gated by OP_DIO.
        /// </summary>
        GroupBox grp_do9;
        ComboBox cmb_ch9;
        Label label1;
        Label label8;
        Label label19;
        Label label32;
        ComboBox cmb_domd9;
        Label lbl_ch9;
        TextBox txt_dolvl9;
        ComboBox cmb_delay9;
        TextBox txt_dodf9;
        Label label42;
        ComboBox cmb_wait9;
        ComboBox cmb_act9;
        Label label43;
        Label label44;
        ComboBox cmb_stby9;
        /// <summary>
        /// Group for DO11 (index 5).
        /// </summary>
        GroupBox grp_do11;
        ComboBox cmb_ch11;
        Label label10;
        Label label11;
        Label label12;
        Label label13;
        ComboBox cmb_domd11;
        Label lbl_ch11;
        TextBox txt_dolvl11;
        ComboBox cmb_delay11;
        TextBox txt_dodf11;
        Label label14;
        ComboBox cmb_wait11;
        ComboBox cmb_act11;
        Label label23;
        Label label24;
        ComboBox cmb_stby11;
        /// <summary>
        /// Group for DO12 (index 6).
        /// </summary>
        GroupBox grp_do12;
        ComboBox cmb_ch12;
        Label label26;
        Label label27;
        Label label36;
        Label label37;
        ComboBox cmb_domd12;
        Label lbl_ch12;
        TextBox txt_dolvl12;
        ComboBox cmb_delay12;
        TextBox txt_dodf12;
        Label label38;
        ComboBox cmb_wait12;
        ComboBox cmb_act12;
        Label label39;
        Label label40;
        ComboBox cmb_stby12;
        /// <summary>
        /// Group for DO13 (index 7), the last group gated by OP_DO.
        /// </summary>
        GroupBox grp_do13;
        ComboBox cmb_ch13;
        Label label45;
        Label label46;
        Label label47;
        Label label48;
        ComboBox cmb_domd13;
        Label lbl_ch13;
        TextBox txt_dolvl13;
        ComboBox cmb_delay13;
        TextBox txt_dodf13;
        Label label49;
        ComboBox cmb_wait13;
        ComboBox cmb_act13;
        Label label54;
        Label label58;
        ComboBox cmb_stby13;

        /// <summary>
        /// Loop bound for Reading and Writing. It must equal the length of every address table
        /// below and the number of output groups.
        /// </summary>
        private readonly short DO_COUNT = 8;
        /// <summary>
        /// Mode-word address of each output, one per index, stepping by 8. For example, DO10 (index
        /// 4) uses 0x560. Reading fetches seven consecutive words from here, so the six tables
        /// below must stay at offsets 1 to 6 from these values.
        /// </summary>
        short[] mod_adr = { 0x540,  0x548,  0x550, 0x558, 0x560, 0x568, 0x570, 0x578 };
        /// <summary>
        /// Level address, at offset 1 from the mode address.
        /// </summary>
        short[] lvl_adr = { 0x541,  0x549,  0x551, 0x559, 0x561, 0x569, 0x571, 0x579 };
        /// <summary>
        /// Deadband address, at offset 2.
        /// </summary>
        short[] def_adr = { 0x542,  0x54A,  0x552, 0x55A, 0x562, 0x56A, 0x572, 0x57A };
        /// <summary>
        /// Offset 3. Writing sends ev_wt here, which is the word Reading stores as the wait value.
        /// </summary>
        short[] sty_adr = { 0x543,  0x54B,  0x553, 0x55B, 0x563, 0x56B, 0x573, 0x57B };
        /// <summary>
        /// Delay address, at offset 4.
        /// </summary>
        short[] del_adr = { 0x544,  0x54C,  0x554, 0x55C, 0x564, 0x56C, 0x574, 0x57C };
        /// <summary>
        /// Action address, at offset 5.
        /// </summary>
        short[] act_adr = { 0x545,  0x54D,  0x555, 0x55D, 0x565, 0x56D, 0x575, 0x57D };
        /// <summary>
        /// Standby address, at offset 6. For example, DO13 (index 7) uses 0x57E, which is 0x578 +
        /// 6.
        /// </summary>
        short[] sby_adr = { 0x546,  0x54E,  0x556, 0x55E, 0x566, 0x56E, 0x576, 0x57E };
        /// <summary>
        /// Public field used as the loop counter by both Reading and Writing. After a full pass it
        /// holds DO_COUNT; an early return leaves it at the output being processed.
        /// </summary>
        public short ev_inx;
        /// <summary>
        /// Set when bit 0 of word 260 is read. While true, Writing sends nothing and Load disables
        /// every channel combo and group. No code in this class sets it back to false.
        /// </summary>
        bool exe_flg;

        /// <summary>
        /// Releases components when it was set, then lets the base form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the eight output groups, the channel combos and labels placed directly on the
        /// form, and the OK and Cancel buttons, applying text and layout from resources. Only the
        /// delay combos stay editable; all the others use DropDownList. Several handlers are wired
        /// by names that do not match their control, for example txt_dolvl5_Leave on txt_dolvl10,
        /// so follow these assignments rather than the names when changing one output.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SR23_DO2));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.grp_do10 = new System.Windows.Forms.GroupBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.cmb_domd10 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl10 = new System.Windows.Forms.TextBox();
            this.cmb_delay10 = new System.Windows.Forms.ComboBox();
            this.txt_dodf10 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cmb_wait10 = new System.Windows.Forms.ComboBox();
            this.cmb_act10 = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.cmb_stby10 = new System.Windows.Forms.ComboBox();
            this.cmb_ch10 = new System.Windows.Forms.ComboBox();
            this.lbl_ch10 = new System.Windows.Forms.Label();
            this.grp_do8 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cmb_domd8 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl8 = new System.Windows.Forms.TextBox();
            this.cmb_delay8 = new System.Windows.Forms.ComboBox();
            this.txt_dodf8 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cmb_wait8 = new System.Windows.Forms.ComboBox();
            this.cmb_act8 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.cmb_stby8 = new System.Windows.Forms.ComboBox();
            this.cmb_ch8 = new System.Windows.Forms.ComboBox();
            this.lbl_ch8 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_domd6 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl6 = new System.Windows.Forms.TextBox();
            this.txt_dodf6 = new System.Windows.Forms.TextBox();
            this.cmb_wait6 = new System.Windows.Forms.ComboBox();
            this.cmb_stby6 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_act6 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_delay6 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_ch6 = new System.Windows.Forms.ComboBox();
            this.lbl_ch6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.grp_do6 = new System.Windows.Forms.GroupBox();
            this.grp_do7 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_domd7 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl7 = new System.Windows.Forms.TextBox();
            this.cmb_delay7 = new System.Windows.Forms.ComboBox();
            this.txt_dodf7 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmb_wait7 = new System.Windows.Forms.ComboBox();
            this.cmb_act7 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cmb_stby7 = new System.Windows.Forms.ComboBox();
            this.cmb_ch7 = new System.Windows.Forms.ComboBox();
            this.lbl_ch7 = new System.Windows.Forms.Label();
            this.grp_do9 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.cmb_domd9 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl9 = new System.Windows.Forms.TextBox();
            this.cmb_delay9 = new System.Windows.Forms.ComboBox();
            this.txt_dodf9 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cmb_wait9 = new System.Windows.Forms.ComboBox();
            this.cmb_act9 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.cmb_stby9 = new System.Windows.Forms.ComboBox();
            this.cmb_ch9 = new System.Windows.Forms.ComboBox();
            this.lbl_ch9 = new System.Windows.Forms.Label();
            this.cmb_ch11 = new System.Windows.Forms.ComboBox();
            this.grp_do11 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmb_domd11 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl11 = new System.Windows.Forms.TextBox();
            this.cmb_delay11 = new System.Windows.Forms.ComboBox();
            this.txt_dodf11 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmb_wait11 = new System.Windows.Forms.ComboBox();
            this.cmb_act11 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmb_stby11 = new System.Windows.Forms.ComboBox();
            this.lbl_ch11 = new System.Windows.Forms.Label();
            this.cmb_ch12 = new System.Windows.Forms.ComboBox();
            this.grp_do12 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cmb_domd12 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl12 = new System.Windows.Forms.TextBox();
            this.cmb_delay12 = new System.Windows.Forms.ComboBox();
            this.txt_dodf12 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cmb_wait12 = new System.Windows.Forms.ComboBox();
            this.cmb_act12 = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.cmb_stby12 = new System.Windows.Forms.ComboBox();
            this.lbl_ch12 = new System.Windows.Forms.Label();
            this.cmb_ch13 = new System.Windows.Forms.ComboBox();
            this.grp_do13 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.cmb_domd13 = new System.Windows.Forms.ComboBox();
            this.txt_dolvl13 = new System.Windows.Forms.TextBox();
            this.cmb_delay13 = new System.Windows.Forms.ComboBox();
            this.txt_dodf13 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cmb_wait13 = new System.Windows.Forms.ComboBox();
            this.cmb_act13 = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.cmb_stby13 = new System.Windows.Forms.ComboBox();
            this.lbl_ch13 = new System.Windows.Forms.Label();
            this.grp_do10.SuspendLayout();
            this.grp_do8.SuspendLayout();
            this.grp_do6.SuspendLayout();
            this.grp_do7.SuspendLayout();
            this.grp_do9.SuspendLayout();
            this.grp_do11.SuspendLayout();
            this.grp_do12.SuspendLayout();
            this.grp_do13.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // grp_do10
            // 
            resources.ApplyResources(this.grp_do10, "grp_do10");
            this.grp_do10.Controls.Add(this.label50);
            this.grp_do10.Controls.Add(this.label51);
            this.grp_do10.Controls.Add(this.label52);
            this.grp_do10.Controls.Add(this.label53);
            this.grp_do10.Controls.Add(this.cmb_domd10);
            this.grp_do10.Controls.Add(this.txt_dolvl10);
            this.grp_do10.Controls.Add(this.cmb_delay10);
            this.grp_do10.Controls.Add(this.txt_dodf10);
            this.grp_do10.Controls.Add(this.label55);
            this.grp_do10.Controls.Add(this.cmb_wait10);
            this.grp_do10.Controls.Add(this.cmb_act10);
            this.grp_do10.Controls.Add(this.label56);
            this.grp_do10.Controls.Add(this.label57);
            this.grp_do10.Controls.Add(this.cmb_stby10);
            this.grp_do10.Name = "grp_do10";
            this.grp_do10.TabStop = false;
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // cmb_domd10
            // 
            resources.ApplyResources(this.cmb_domd10, "cmb_domd10");
            this.cmb_domd10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd10.FormattingEnabled = true;
            this.cmb_domd10.Name = "cmb_domd10";
            this.cmb_domd10.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd10_SelectionChangeCommitted);
            // 
            // txt_dolvl10
            // 
            resources.ApplyResources(this.txt_dolvl10, "txt_dolvl10");
            this.txt_dolvl10.Name = "txt_dolvl10";
            this.txt_dolvl10.Enter += new System.EventHandler(this.txt_dolvl10_Enter);
            this.txt_dolvl10.Leave += new System.EventHandler(this.txt_dolvl5_Leave);
            // 
            // cmb_delay10
            // 
            resources.ApplyResources(this.cmb_delay10, "cmb_delay10");
            this.cmb_delay10.FormattingEnabled = true;
            this.cmb_delay10.Items.AddRange(new object[] {
            resources.GetString("cmb_delay10.Items")});
            this.cmb_delay10.Name = "cmb_delay10";
            this.cmb_delay10.Enter += new System.EventHandler(this.cmb_delay10_Enter);
            this.cmb_delay10.Leave += new System.EventHandler(this.cmb_delay5_Leave);
            // 
            // txt_dodf10
            // 
            resources.ApplyResources(this.txt_dodf10, "txt_dodf10");
            this.txt_dodf10.Name = "txt_dodf10";
            this.txt_dodf10.Enter += new System.EventHandler(this.txt_dodf10_Enter);
            this.txt_dodf10.Leave += new System.EventHandler(this.txt_dodf5_Leave);
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // cmb_wait10
            // 
            resources.ApplyResources(this.cmb_wait10, "cmb_wait10");
            this.cmb_wait10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait10.FormattingEnabled = true;
            this.cmb_wait10.Name = "cmb_wait10";
            // 
            // cmb_act10
            // 
            resources.ApplyResources(this.cmb_act10, "cmb_act10");
            this.cmb_act10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act10.FormattingEnabled = true;
            this.cmb_act10.Items.AddRange(new object[] {
            resources.GetString("cmb_act10.Items"),
            resources.GetString("cmb_act10.Items1")});
            this.cmb_act10.Name = "cmb_act10";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // cmb_stby10
            // 
            resources.ApplyResources(this.cmb_stby10, "cmb_stby10");
            this.cmb_stby10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stby10.FormattingEnabled = true;
            this.cmb_stby10.Items.AddRange(new object[] {
            resources.GetString("cmb_stby10.Items"),
            resources.GetString("cmb_stby10.Items1")});
            this.cmb_stby10.Name = "cmb_stby10";
            // 
            // cmb_ch10
            // 
            resources.ApplyResources(this.cmb_ch10, "cmb_ch10");
            this.cmb_ch10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch10.FormattingEnabled = true;
            this.cmb_ch10.Items.AddRange(new object[] {
            resources.GetString("cmb_ch10.Items"),
            resources.GetString("cmb_ch10.Items1")});
            this.cmb_ch10.Name = "cmb_ch10";
            this.cmb_ch10.SelectedIndexChanged += new System.EventHandler(this.cmb_ch10_SelectedIndexChanged);
            // 
            // lbl_ch10
            // 
            resources.ApplyResources(this.lbl_ch10, "lbl_ch10");
            this.lbl_ch10.Name = "lbl_ch10";
            // 
            // grp_do8
            // 
            resources.ApplyResources(this.grp_do8, "grp_do8");
            this.grp_do8.Controls.Add(this.label28);
            this.grp_do8.Controls.Add(this.label29);
            this.grp_do8.Controls.Add(this.label30);
            this.grp_do8.Controls.Add(this.label31);
            this.grp_do8.Controls.Add(this.cmb_domd8);
            this.grp_do8.Controls.Add(this.txt_dolvl8);
            this.grp_do8.Controls.Add(this.cmb_delay8);
            this.grp_do8.Controls.Add(this.txt_dodf8);
            this.grp_do8.Controls.Add(this.label33);
            this.grp_do8.Controls.Add(this.cmb_wait8);
            this.grp_do8.Controls.Add(this.cmb_act8);
            this.grp_do8.Controls.Add(this.label34);
            this.grp_do8.Controls.Add(this.label35);
            this.grp_do8.Controls.Add(this.cmb_stby8);
            this.grp_do8.Name = "grp_do8";
            this.grp_do8.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // cmb_domd8
            // 
            resources.ApplyResources(this.cmb_domd8, "cmb_domd8");
            this.cmb_domd8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd8.FormattingEnabled = true;
            this.cmb_domd8.Name = "cmb_domd8";
            this.cmb_domd8.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd8_SelectionChangeCommitted);
            // 
            // txt_dolvl8
            // 
            resources.ApplyResources(this.txt_dolvl8, "txt_dolvl8");
            this.txt_dolvl8.Name = "txt_dolvl8";
            this.txt_dolvl8.Enter += new System.EventHandler(this.txt_dolvl8_Enter);
            this.txt_dolvl8.Leave += new System.EventHandler(this.txt_dolvl3_Leave);
            // 
            // cmb_delay8
            // 
            resources.ApplyResources(this.cmb_delay8, "cmb_delay8");
            this.cmb_delay8.FormattingEnabled = true;
            this.cmb_delay8.Items.AddRange(new object[] {
            resources.GetString("cmb_delay8.Items")});
            this.cmb_delay8.Name = "cmb_delay8";
            this.cmb_delay8.Enter += new System.EventHandler(this.cmb_delay8_Enter);
            this.cmb_delay8.Leave += new System.EventHandler(this.cmb_delay3_Leave);
            // 
            // txt_dodf8
            // 
            resources.ApplyResources(this.txt_dodf8, "txt_dodf8");
            this.txt_dodf8.Name = "txt_dodf8";
            this.txt_dodf8.Enter += new System.EventHandler(this.txt_dodf8_Enter);
            this.txt_dodf8.Leave += new System.EventHandler(this.txt_dodf3_Leave);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // cmb_wait8
            // 
            resources.ApplyResources(this.cmb_wait8, "cmb_wait8");
            this.cmb_wait8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait8.FormattingEnabled = true;
            this.cmb_wait8.Name = "cmb_wait8";
            // 
            // cmb_act8
            // 
            resources.ApplyResources(this.cmb_act8, "cmb_act8");
            this.cmb_act8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act8.FormattingEnabled = true;
            this.cmb_act8.Items.AddRange(new object[] {
            resources.GetString("cmb_act8.Items"),
            resources.GetString("cmb_act8.Items1")});
            this.cmb_act8.Name = "cmb_act8";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // cmb_stby8
            // 
            resources.ApplyResources(this.cmb_stby8, "cmb_stby8");
            this.cmb_stby8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stby8.FormattingEnabled = true;
            this.cmb_stby8.Items.AddRange(new object[] {
            resources.GetString("cmb_stby8.Items"),
            resources.GetString("cmb_stby8.Items1")});
            this.cmb_stby8.Name = "cmb_stby8";
            // 
            // cmb_ch8
            // 
            resources.ApplyResources(this.cmb_ch8, "cmb_ch8");
            this.cmb_ch8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch8.FormattingEnabled = true;
            this.cmb_ch8.Items.AddRange(new object[] {
            resources.GetString("cmb_ch8.Items"),
            resources.GetString("cmb_ch8.Items1")});
            this.cmb_ch8.Name = "cmb_ch8";
            this.cmb_ch8.SelectedIndexChanged += new System.EventHandler(this.cmb_ch8_SelectedIndexChanged);
            // 
            // lbl_ch8
            // 
            resources.ApplyResources(this.lbl_ch8, "lbl_ch8");
            this.lbl_ch8.Name = "lbl_ch8";
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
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
            // cmb_domd6
            // 
            resources.ApplyResources(this.cmb_domd6, "cmb_domd6");
            this.cmb_domd6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd6.FormattingEnabled = true;
            this.cmb_domd6.Name = "cmb_domd6";
            this.cmb_domd6.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd6_SelectionChangeCommitted);
            // 
            // txt_dolvl6
            // 
            resources.ApplyResources(this.txt_dolvl6, "txt_dolvl6");
            this.txt_dolvl6.Name = "txt_dolvl6";
            this.txt_dolvl6.Enter += new System.EventHandler(this.txt_dolvl6_Enter);
            this.txt_dolvl6.Leave += new System.EventHandler(this.txt_evlvl_Leave);
            // 
            // txt_dodf6
            // 
            resources.ApplyResources(this.txt_dodf6, "txt_dodf6");
            this.txt_dodf6.Name = "txt_dodf6";
            this.txt_dodf6.Enter += new System.EventHandler(this.txt_dodf6_Enter);
            this.txt_dodf6.Leave += new System.EventHandler(this.txt_evdf_Leave);
            // 
            // cmb_wait6
            // 
            resources.ApplyResources(this.cmb_wait6, "cmb_wait6");
            this.cmb_wait6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait6.FormattingEnabled = true;
            this.cmb_wait6.Name = "cmb_wait6";
            // 
            // cmb_stby6
            // 
            resources.ApplyResources(this.cmb_stby6, "cmb_stby6");
            this.cmb_stby6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stby6.FormattingEnabled = true;
            this.cmb_stby6.Items.AddRange(new object[] {
            resources.GetString("cmb_stby6.Items"),
            resources.GetString("cmb_stby6.Items1")});
            this.cmb_stby6.Name = "cmb_stby6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_act6
            // 
            resources.ApplyResources(this.cmb_act6, "cmb_act6");
            this.cmb_act6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act6.FormattingEnabled = true;
            this.cmb_act6.Items.AddRange(new object[] {
            resources.GetString("cmb_act6.Items"),
            resources.GetString("cmb_act6.Items1")});
            this.cmb_act6.Name = "cmb_act6";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_delay6
            // 
            resources.ApplyResources(this.cmb_delay6, "cmb_delay6");
            this.cmb_delay6.FormattingEnabled = true;
            this.cmb_delay6.Items.AddRange(new object[] {
            resources.GetString("cmb_delay6.Items")});
            this.cmb_delay6.Name = "cmb_delay6";
            this.cmb_delay6.Enter += new System.EventHandler(this.cmb_delay6_Enter);
            this.cmb_delay6.Leave += new System.EventHandler(this.cmb_delay1_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmb_ch6
            // 
            resources.ApplyResources(this.cmb_ch6, "cmb_ch6");
            this.cmb_ch6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch6.FormattingEnabled = true;
            this.cmb_ch6.Items.AddRange(new object[] {
            resources.GetString("cmb_ch6.Items"),
            resources.GetString("cmb_ch6.Items1")});
            this.cmb_ch6.Name = "cmb_ch6";
            this.cmb_ch6.SelectedIndexChanged += new System.EventHandler(this.cmb_ch6_SelectedIndexChanged);
            // 
            // lbl_ch6
            // 
            resources.ApplyResources(this.lbl_ch6, "lbl_ch6");
            this.lbl_ch6.Name = "lbl_ch6";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // grp_do6
            // 
            resources.ApplyResources(this.grp_do6, "grp_do6");
            this.grp_do6.Controls.Add(this.label2);
            this.grp_do6.Controls.Add(this.label9);
            this.grp_do6.Controls.Add(this.label3);
            this.grp_do6.Controls.Add(this.label4);
            this.grp_do6.Controls.Add(this.cmb_domd6);
            this.grp_do6.Controls.Add(this.txt_dolvl6);
            this.grp_do6.Controls.Add(this.cmb_delay6);
            this.grp_do6.Controls.Add(this.txt_dodf6);
            this.grp_do6.Controls.Add(this.label7);
            this.grp_do6.Controls.Add(this.cmb_wait6);
            this.grp_do6.Controls.Add(this.cmb_act6);
            this.grp_do6.Controls.Add(this.label5);
            this.grp_do6.Controls.Add(this.label6);
            this.grp_do6.Controls.Add(this.cmb_stby6);
            this.grp_do6.Name = "grp_do6";
            this.grp_do6.TabStop = false;
            // 
            // grp_do7
            // 
            resources.ApplyResources(this.grp_do7, "grp_do7");
            this.grp_do7.Controls.Add(this.label15);
            this.grp_do7.Controls.Add(this.label16);
            this.grp_do7.Controls.Add(this.label17);
            this.grp_do7.Controls.Add(this.label18);
            this.grp_do7.Controls.Add(this.cmb_domd7);
            this.grp_do7.Controls.Add(this.txt_dolvl7);
            this.grp_do7.Controls.Add(this.cmb_delay7);
            this.grp_do7.Controls.Add(this.txt_dodf7);
            this.grp_do7.Controls.Add(this.label20);
            this.grp_do7.Controls.Add(this.cmb_wait7);
            this.grp_do7.Controls.Add(this.cmb_act7);
            this.grp_do7.Controls.Add(this.label21);
            this.grp_do7.Controls.Add(this.label22);
            this.grp_do7.Controls.Add(this.cmb_stby7);
            this.grp_do7.Name = "grp_do7";
            this.grp_do7.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // cmb_domd7
            // 
            resources.ApplyResources(this.cmb_domd7, "cmb_domd7");
            this.cmb_domd7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd7.FormattingEnabled = true;
            this.cmb_domd7.Name = "cmb_domd7";
            this.cmb_domd7.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd7_SelectionChangeCommitted);
            // 
            // txt_dolvl7
            // 
            resources.ApplyResources(this.txt_dolvl7, "txt_dolvl7");
            this.txt_dolvl7.Name = "txt_dolvl7";
            this.txt_dolvl7.Enter += new System.EventHandler(this.txt_dolvl7_Enter);
            this.txt_dolvl7.Leave += new System.EventHandler(this.txt_dolvl2_Leave);
            // 
            // cmb_delay7
            // 
            resources.ApplyResources(this.cmb_delay7, "cmb_delay7");
            this.cmb_delay7.FormattingEnabled = true;
            this.cmb_delay7.Items.AddRange(new object[] {
            resources.GetString("cmb_delay7.Items")});
            this.cmb_delay7.Name = "cmb_delay7";
            this.cmb_delay7.Enter += new System.EventHandler(this.cmb_delay7_Enter);
            this.cmb_delay7.Leave += new System.EventHandler(this.cmb_delay2_Leave);
            // 
            // txt_dodf7
            // 
            resources.ApplyResources(this.txt_dodf7, "txt_dodf7");
            this.txt_dodf7.Name = "txt_dodf7";
            this.txt_dodf7.Enter += new System.EventHandler(this.txt_dodf7_Enter);
            this.txt_dodf7.Leave += new System.EventHandler(this.txt_dodf2_Leave);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmb_wait7
            // 
            resources.ApplyResources(this.cmb_wait7, "cmb_wait7");
            this.cmb_wait7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait7.FormattingEnabled = true;
            this.cmb_wait7.Name = "cmb_wait7";
            // 
            // cmb_act7
            // 
            resources.ApplyResources(this.cmb_act7, "cmb_act7");
            this.cmb_act7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act7.FormattingEnabled = true;
            this.cmb_act7.Items.AddRange(new object[] {
            resources.GetString("cmb_act7.Items"),
            resources.GetString("cmb_act7.Items1")});
            this.cmb_act7.Name = "cmb_act7";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmb_stby7
            // 
            resources.ApplyResources(this.cmb_stby7, "cmb_stby7");
            this.cmb_stby7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stby7.FormattingEnabled = true;
            this.cmb_stby7.Items.AddRange(new object[] {
            resources.GetString("cmb_stby7.Items"),
            resources.GetString("cmb_stby7.Items1")});
            this.cmb_stby7.Name = "cmb_stby7";
            // 
            // cmb_ch7
            // 
            resources.ApplyResources(this.cmb_ch7, "cmb_ch7");
            this.cmb_ch7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch7.FormattingEnabled = true;
            this.cmb_ch7.Items.AddRange(new object[] {
            resources.GetString("cmb_ch7.Items"),
            resources.GetString("cmb_ch7.Items1")});
            this.cmb_ch7.Name = "cmb_ch7";
            this.cmb_ch7.SelectedIndexChanged += new System.EventHandler(this.cmb_ch7_SelectedIndexChanged);
            // 
            // lbl_ch7
            // 
            resources.ApplyResources(this.lbl_ch7, "lbl_ch7");
            this.lbl_ch7.Name = "lbl_ch7";
            // 
            // grp_do9
            // 
            resources.ApplyResources(this.grp_do9, "grp_do9");
            this.grp_do9.Controls.Add(this.label1);
            this.grp_do9.Controls.Add(this.label8);
            this.grp_do9.Controls.Add(this.label19);
            this.grp_do9.Controls.Add(this.label32);
            this.grp_do9.Controls.Add(this.cmb_domd9);
            this.grp_do9.Controls.Add(this.txt_dolvl9);
            this.grp_do9.Controls.Add(this.cmb_delay9);
            this.grp_do9.Controls.Add(this.txt_dodf9);
            this.grp_do9.Controls.Add(this.label42);
            this.grp_do9.Controls.Add(this.cmb_wait9);
            this.grp_do9.Controls.Add(this.cmb_act9);
            this.grp_do9.Controls.Add(this.label43);
            this.grp_do9.Controls.Add(this.label44);
            this.grp_do9.Controls.Add(this.cmb_stby9);
            this.grp_do9.Name = "grp_do9";
            this.grp_do9.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // cmb_domd9
            // 
            resources.ApplyResources(this.cmb_domd9, "cmb_domd9");
            this.cmb_domd9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd9.FormattingEnabled = true;
            this.cmb_domd9.Name = "cmb_domd9";
            this.cmb_domd9.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd9_SelectionChangeCommitted);
            // 
            // txt_dolvl9
            // 
            resources.ApplyResources(this.txt_dolvl9, "txt_dolvl9");
            this.txt_dolvl9.Name = "txt_dolvl9";
            this.txt_dolvl9.Enter += new System.EventHandler(this.txt_dolvl9_Enter);
            this.txt_dolvl9.Leave += new System.EventHandler(this.txt_dolvl4_Leave);
            // 
            // cmb_delay9
            // 
            resources.ApplyResources(this.cmb_delay9, "cmb_delay9");
            this.cmb_delay9.FormattingEnabled = true;
            this.cmb_delay9.Items.AddRange(new object[] {
            resources.GetString("cmb_delay9.Items")});
            this.cmb_delay9.Name = "cmb_delay9";
            this.cmb_delay9.Enter += new System.EventHandler(this.cmb_delay9_Enter);
            this.cmb_delay9.Leave += new System.EventHandler(this.cmb_delay4_Leave);
            // 
            // txt_dodf9
            // 
            resources.ApplyResources(this.txt_dodf9, "txt_dodf9");
            this.txt_dodf9.Name = "txt_dodf9";
            this.txt_dodf9.Enter += new System.EventHandler(this.txt_dodf9_Enter);
            this.txt_dodf9.Leave += new System.EventHandler(this.txt_dodf4_Leave);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // cmb_wait9
            // 
            resources.ApplyResources(this.cmb_wait9, "cmb_wait9");
            this.cmb_wait9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait9.FormattingEnabled = true;
            this.cmb_wait9.Name = "cmb_wait9";
            // 
            // cmb_act9
            // 
            resources.ApplyResources(this.cmb_act9, "cmb_act9");
            this.cmb_act9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act9.FormattingEnabled = true;
            this.cmb_act9.Items.AddRange(new object[] {
            resources.GetString("cmb_act9.Items"),
            resources.GetString("cmb_act9.Items1")});
            this.cmb_act9.Name = "cmb_act9";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // cmb_stby9
            // 
            resources.ApplyResources(this.cmb_stby9, "cmb_stby9");
            this.cmb_stby9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stby9.FormattingEnabled = true;
            this.cmb_stby9.Items.AddRange(new object[] {
            resources.GetString("cmb_stby9.Items"),
            resources.GetString("cmb_stby9.Items1")});
            this.cmb_stby9.Name = "cmb_stby9";
            // 
            // cmb_ch9
            // 
            resources.ApplyResources(this.cmb_ch9, "cmb_ch9");
            this.cmb_ch9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch9.FormattingEnabled = true;
            this.cmb_ch9.Items.AddRange(new object[] {
            resources.GetString("cmb_ch9.Items"),
            resources.GetString("cmb_ch9.Items1")});
            this.cmb_ch9.Name = "cmb_ch9";
            this.cmb_ch9.SelectedIndexChanged += new System.EventHandler(this.cmb_ch9_SelectedIndexChanged);
            // 
            // lbl_ch9
            // 
            resources.ApplyResources(this.lbl_ch9, "lbl_ch9");
            this.lbl_ch9.Name = "lbl_ch9";
            // 
            // cmb_ch11
            // 
            resources.ApplyResources(this.cmb_ch11, "cmb_ch11");
            this.cmb_ch11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch11.FormattingEnabled = true;
            this.cmb_ch11.Items.AddRange(new object[] {
            resources.GetString("cmb_ch11.Items"),
            resources.GetString("cmb_ch11.Items1")});
            this.cmb_ch11.Name = "cmb_ch11";
            this.cmb_ch11.SelectedIndexChanged += new System.EventHandler(this.cmb_ch11_SelectedIndexChanged);
            // 
            // grp_do11
            // 
            resources.ApplyResources(this.grp_do11, "grp_do11");
            this.grp_do11.Controls.Add(this.label10);
            this.grp_do11.Controls.Add(this.label11);
            this.grp_do11.Controls.Add(this.label12);
            this.grp_do11.Controls.Add(this.label13);
            this.grp_do11.Controls.Add(this.cmb_domd11);
            this.grp_do11.Controls.Add(this.txt_dolvl11);
            this.grp_do11.Controls.Add(this.cmb_delay11);
            this.grp_do11.Controls.Add(this.txt_dodf11);
            this.grp_do11.Controls.Add(this.label14);
            this.grp_do11.Controls.Add(this.cmb_wait11);
            this.grp_do11.Controls.Add(this.cmb_act11);
            this.grp_do11.Controls.Add(this.label23);
            this.grp_do11.Controls.Add(this.label24);
            this.grp_do11.Controls.Add(this.cmb_stby11);
            this.grp_do11.Name = "grp_do11";
            this.grp_do11.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmb_domd11
            // 
            resources.ApplyResources(this.cmb_domd11, "cmb_domd11");
            this.cmb_domd11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd11.FormattingEnabled = true;
            this.cmb_domd11.Name = "cmb_domd11";
            this.cmb_domd11.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd11_SelectionChangeCommitted);
            // 
            // txt_dolvl11
            // 
            resources.ApplyResources(this.txt_dolvl11, "txt_dolvl11");
            this.txt_dolvl11.Name = "txt_dolvl11";
            this.txt_dolvl11.Enter += new System.EventHandler(this.txt_dolvl11_Enter);
            this.txt_dolvl11.Leave += new System.EventHandler(this.txt_dolvl11_Leave);
            // 
            // cmb_delay11
            // 
            resources.ApplyResources(this.cmb_delay11, "cmb_delay11");
            this.cmb_delay11.FormattingEnabled = true;
            this.cmb_delay11.Items.AddRange(new object[] {
            resources.GetString("cmb_delay11.Items")});
            this.cmb_delay11.Name = "cmb_delay11";
            this.cmb_delay11.Enter += new System.EventHandler(this.cmb_delay11_Enter);
            this.cmb_delay11.Leave += new System.EventHandler(this.cmb_delay11_Leave);
            // 
            // txt_dodf11
            // 
            resources.ApplyResources(this.txt_dodf11, "txt_dodf11");
            this.txt_dodf11.Name = "txt_dodf11";
            this.txt_dodf11.Enter += new System.EventHandler(this.txt_dodf11_Enter);
            this.txt_dodf11.Leave += new System.EventHandler(this.txt_dodf11_Leave);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cmb_wait11
            // 
            resources.ApplyResources(this.cmb_wait11, "cmb_wait11");
            this.cmb_wait11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait11.FormattingEnabled = true;
            this.cmb_wait11.Name = "cmb_wait11";
            // 
            // cmb_act11
            // 
            resources.ApplyResources(this.cmb_act11, "cmb_act11");
            this.cmb_act11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act11.FormattingEnabled = true;
            this.cmb_act11.Items.AddRange(new object[] {
            resources.GetString("cmb_act11.Items"),
            resources.GetString("cmb_act11.Items1")});
            this.cmb_act11.Name = "cmb_act11";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // cmb_stby11
            // 
            resources.ApplyResources(this.cmb_stby11, "cmb_stby11");
            this.cmb_stby11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stby11.FormattingEnabled = true;
            this.cmb_stby11.Items.AddRange(new object[] {
            resources.GetString("cmb_stby11.Items"),
            resources.GetString("cmb_stby11.Items1")});
            this.cmb_stby11.Name = "cmb_stby11";
            // 
            // lbl_ch11
            // 
            resources.ApplyResources(this.lbl_ch11, "lbl_ch11");
            this.lbl_ch11.Name = "lbl_ch11";
            // 
            // cmb_ch12
            // 
            resources.ApplyResources(this.cmb_ch12, "cmb_ch12");
            this.cmb_ch12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch12.FormattingEnabled = true;
            this.cmb_ch12.Items.AddRange(new object[] {
            resources.GetString("cmb_ch12.Items"),
            resources.GetString("cmb_ch12.Items1")});
            this.cmb_ch12.Name = "cmb_ch12";
            this.cmb_ch12.SelectedIndexChanged += new System.EventHandler(this.cmb_ch12_SelectedIndexChanged);
            // 
            // grp_do12
            // 
            resources.ApplyResources(this.grp_do12, "grp_do12");
            this.grp_do12.Controls.Add(this.label26);
            this.grp_do12.Controls.Add(this.label27);
            this.grp_do12.Controls.Add(this.label36);
            this.grp_do12.Controls.Add(this.label37);
            this.grp_do12.Controls.Add(this.cmb_domd12);
            this.grp_do12.Controls.Add(this.txt_dolvl12);
            this.grp_do12.Controls.Add(this.cmb_delay12);
            this.grp_do12.Controls.Add(this.txt_dodf12);
            this.grp_do12.Controls.Add(this.label38);
            this.grp_do12.Controls.Add(this.cmb_wait12);
            this.grp_do12.Controls.Add(this.cmb_act12);
            this.grp_do12.Controls.Add(this.label39);
            this.grp_do12.Controls.Add(this.label40);
            this.grp_do12.Controls.Add(this.cmb_stby12);
            this.grp_do12.Name = "grp_do12";
            this.grp_do12.TabStop = false;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // cmb_domd12
            // 
            resources.ApplyResources(this.cmb_domd12, "cmb_domd12");
            this.cmb_domd12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd12.FormattingEnabled = true;
            this.cmb_domd12.Name = "cmb_domd12";
            this.cmb_domd12.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd12_SelectionChangeCommitted);
            // 
            // txt_dolvl12
            // 
            resources.ApplyResources(this.txt_dolvl12, "txt_dolvl12");
            this.txt_dolvl12.Name = "txt_dolvl12";
            this.txt_dolvl12.Enter += new System.EventHandler(this.txt_dolvl12_Enter);
            this.txt_dolvl12.Leave += new System.EventHandler(this.txt_dolvl12_Leave);
            // 
            // cmb_delay12
            // 
            resources.ApplyResources(this.cmb_delay12, "cmb_delay12");
            this.cmb_delay12.FormattingEnabled = true;
            this.cmb_delay12.Items.AddRange(new object[] {
            resources.GetString("cmb_delay12.Items")});
            this.cmb_delay12.Name = "cmb_delay12";
            this.cmb_delay12.Enter += new System.EventHandler(this.cmb_delay12_Enter);
            this.cmb_delay12.Leave += new System.EventHandler(this.cmb_delay12_Leave);
            // 
            // txt_dodf12
            // 
            resources.ApplyResources(this.txt_dodf12, "txt_dodf12");
            this.txt_dodf12.Name = "txt_dodf12";
            this.txt_dodf12.Enter += new System.EventHandler(this.txt_dodf12_Enter);
            this.txt_dodf12.Leave += new System.EventHandler(this.txt_dodf12_Leave);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // cmb_wait12
            // 
            resources.ApplyResources(this.cmb_wait12, "cmb_wait12");
            this.cmb_wait12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait12.FormattingEnabled = true;
            this.cmb_wait12.Name = "cmb_wait12";
            // 
            // cmb_act12
            // 
            resources.ApplyResources(this.cmb_act12, "cmb_act12");
            this.cmb_act12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act12.FormattingEnabled = true;
            this.cmb_act12.Items.AddRange(new object[] {
            resources.GetString("cmb_act12.Items"),
            resources.GetString("cmb_act12.Items1")});
            this.cmb_act12.Name = "cmb_act12";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // cmb_stby12
            // 
            resources.ApplyResources(this.cmb_stby12, "cmb_stby12");
            this.cmb_stby12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stby12.FormattingEnabled = true;
            this.cmb_stby12.Items.AddRange(new object[] {
            resources.GetString("cmb_stby12.Items"),
            resources.GetString("cmb_stby12.Items1")});
            this.cmb_stby12.Name = "cmb_stby12";
            // 
            // lbl_ch12
            // 
            resources.ApplyResources(this.lbl_ch12, "lbl_ch12");
            this.lbl_ch12.Name = "lbl_ch12";
            // 
            // cmb_ch13
            // 
            resources.ApplyResources(this.cmb_ch13, "cmb_ch13");
            this.cmb_ch13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ch13.FormattingEnabled = true;
            this.cmb_ch13.Items.AddRange(new object[] {
            resources.GetString("cmb_ch13.Items"),
            resources.GetString("cmb_ch13.Items1")});
            this.cmb_ch13.Name = "cmb_ch13";
            this.cmb_ch13.SelectedIndexChanged += new System.EventHandler(this.cmb_ch13_SelectedIndexChanged);
            // 
            // grp_do13
            // 
            resources.ApplyResources(this.grp_do13, "grp_do13");
            this.grp_do13.Controls.Add(this.label45);
            this.grp_do13.Controls.Add(this.label46);
            this.grp_do13.Controls.Add(this.label47);
            this.grp_do13.Controls.Add(this.label48);
            this.grp_do13.Controls.Add(this.cmb_domd13);
            this.grp_do13.Controls.Add(this.txt_dolvl13);
            this.grp_do13.Controls.Add(this.cmb_delay13);
            this.grp_do13.Controls.Add(this.txt_dodf13);
            this.grp_do13.Controls.Add(this.label49);
            this.grp_do13.Controls.Add(this.cmb_wait13);
            this.grp_do13.Controls.Add(this.cmb_act13);
            this.grp_do13.Controls.Add(this.label54);
            this.grp_do13.Controls.Add(this.label58);
            this.grp_do13.Controls.Add(this.cmb_stby13);
            this.grp_do13.Name = "grp_do13";
            this.grp_do13.TabStop = false;
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // cmb_domd13
            // 
            resources.ApplyResources(this.cmb_domd13, "cmb_domd13");
            this.cmb_domd13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_domd13.FormattingEnabled = true;
            this.cmb_domd13.Name = "cmb_domd13";
            this.cmb_domd13.SelectionChangeCommitted += new System.EventHandler(this.cmb_domd13_SelectionChangeCommitted);
            // 
            // txt_dolvl13
            // 
            resources.ApplyResources(this.txt_dolvl13, "txt_dolvl13");
            this.txt_dolvl13.Name = "txt_dolvl13";
            this.txt_dolvl13.Enter += new System.EventHandler(this.txt_dolvl13_Enter);
            this.txt_dolvl13.Leave += new System.EventHandler(this.txt_dolvl13_Leave);
            // 
            // cmb_delay13
            // 
            resources.ApplyResources(this.cmb_delay13, "cmb_delay13");
            this.cmb_delay13.FormattingEnabled = true;
            this.cmb_delay13.Items.AddRange(new object[] {
            resources.GetString("cmb_delay13.Items")});
            this.cmb_delay13.Name = "cmb_delay13";
            this.cmb_delay13.Enter += new System.EventHandler(this.cmb_delay13_Enter);
            this.cmb_delay13.Leave += new System.EventHandler(this.cmb_delay13_Leave);
            // 
            // txt_dodf13
            // 
            resources.ApplyResources(this.txt_dodf13, "txt_dodf13");
            this.txt_dodf13.Name = "txt_dodf13";
            this.txt_dodf13.Enter += new System.EventHandler(this.txt_dodf13_Enter);
            this.txt_dodf13.Leave += new System.EventHandler(this.txt_dodf13_Leave);
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // cmb_wait13
            // 
            resources.ApplyResources(this.cmb_wait13, "cmb_wait13");
            this.cmb_wait13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wait13.FormattingEnabled = true;
            this.cmb_wait13.Name = "cmb_wait13";
            // 
            // cmb_act13
            // 
            resources.ApplyResources(this.cmb_act13, "cmb_act13");
            this.cmb_act13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_act13.FormattingEnabled = true;
            this.cmb_act13.Items.AddRange(new object[] {
            resources.GetString("cmb_act13.Items"),
            resources.GetString("cmb_act13.Items1")});
            this.cmb_act13.Name = "cmb_act13";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // cmb_stby13
            // 
            resources.ApplyResources(this.cmb_stby13, "cmb_stby13");
            this.cmb_stby13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stby13.FormattingEnabled = true;
            this.cmb_stby13.Items.AddRange(new object[] {
            resources.GetString("cmb_stby13.Items"),
            resources.GetString("cmb_stby13.Items1")});
            this.cmb_stby13.Name = "cmb_stby13";
            // 
            // lbl_ch13
            // 
            resources.ApplyResources(this.lbl_ch13, "lbl_ch13");
            this.lbl_ch13.Name = "lbl_ch13";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cmb_ch13);
            this.Controls.Add(this.cmb_ch12);
            this.Controls.Add(this.grp_do13);
            this.Controls.Add(this.lbl_ch13);
            this.Controls.Add(this.grp_do12);
            this.Controls.Add(this.lbl_ch12);
            this.Controls.Add(this.cmb_ch11);
            this.Controls.Add(this.grp_do11);
            this.Controls.Add(this.lbl_ch11);
            this.Controls.Add(this.cmb_ch10);
            this.Controls.Add(this.cmb_ch9);
            this.Controls.Add(this.cmb_ch8);
            this.Controls.Add(this.cmb_ch7);
            this.Controls.Add(this.cmb_ch6);
            this.Controls.Add(this.grp_do10);
            this.Controls.Add(this.lbl_ch10);
            this.Controls.Add(this.grp_do9);
            this.Controls.Add(this.lbl_ch9);
            this.Controls.Add(this.lbl_ch8);
            this.Controls.Add(this.grp_do8);
            this.Controls.Add(this.lbl_ch7);
            this.Controls.Add(this.lbl_ch6);
            this.Controls.Add(this.grp_do7);
            this.Controls.Add(this.grp_do6);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SR23_DO2";
            this.Load += new System.EventHandler(this.SR23_DO2_Load);
            this.grp_do10.ResumeLayout(false);
            this.grp_do10.PerformLayout();
            this.grp_do8.ResumeLayout(false);
            this.grp_do8.PerformLayout();
            this.grp_do6.ResumeLayout(false);
            this.grp_do6.PerformLayout();
            this.grp_do7.ResumeLayout(false);
            this.grp_do7.PerformLayout();
            this.grp_do9.ResumeLayout(false);
            this.grp_do9.PerformLayout();
            this.grp_do11.ResumeLayout(false);
            this.grp_do11.PerformLayout();
            this.grp_do12.ResumeLayout(false);
            this.grp_do12.PerformLayout();
            this.grp_do13.ResumeLayout(false);
            this.grp_do13.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Parameterless constructor that only builds the controls.
        /// </summary>
        public SR23_DO2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the owning Priroza form to the SR23_Form base, then builds the controls.
        /// </summary>
        public SR23_DO2(Priroza fm) : base(fm)
        {
            InitializeComponent();
        }

        /*----------------------------------------------------------------------*/
        /*			パラメータ読み出し											*/
        /*----------------------------------------------------------------------*/
        public override void Reading()
        {
            // Ten words cover the largest block read here, which is seven words per output in
            // buf[0] to buf[6].
            short[] buf = new short[10];

            // Every read returns from the whole method on a non-zero result, leaving later fields
            // as they were. Word 95 becomes m_op_flg, whose OP_DIO and OP_DO bits gate which
            // outputs are read.
            if (Read_data(95, ref buf[0], 0, true, false) != 0)
                return;
            m_op_flg = (ushort)buf[0];

            // Word 96 goes straight into io_mode. Load compares it with IOMD_2IN1OUTD to decide
            // whether the channel selectors are shown.
            if (Read_data(96, ref io_mode, 0, true, false) != 0)
                return;

            // Word 276 is tried first through the four-argument overload. Address 0x708 is tried
            // only when that read fails, and reading stops only when both fail. buf[0] and buf[1]
            // are consumed afterwards.
            if (Read_data(276, ref buf[0], 1, false) != 0)
                if (Read_data(0x708, ref buf[0], 1, true, false) != 0)
                    return;
            sc_l = buf[0];
            sc_h = buf[1];
            // Word 778 yields another pair of words, buf[0] to sv_l and buf[1] to sv_h.
            if (Read_data(778, ref buf[0], 1, true, false) != 0)
                return;
            sv_l = buf[0];
            sv_h = buf[1];

            // Outputs are visited in index order 0 to 7. Any failed read ends the method before
            // exe_flg is evaluated.
            for (ev_inx = 0; ev_inx < DO_COUNT; ev_inx++)
            {
                // Together with the inner test, indexes 0 to 3 (DO6 to DO9) are read only when
                // OP_DIO is set, and indexes 4 to 7 (DO10 to DO13) only when OP_DO is set. Skipped
                // outputs keep whatever their ev_ entries already held.
                if ((ev_inx >= 4) 
                  || ((m_op_flg & OP_DIO) == OP_DIO))
                {
                    if ((ev_inx < 4) || ((m_op_flg & OP_DO) == OP_DO))
                    {
                        // Reads seven consecutive words from the output's mode address. These line
                        // up with the other six tables at offsets 1 to 6, which map to buf[1] to
                        // buf[6] below.
                        if (Read_data(mod_adr[ev_inx], ref buf[0], 6, true, false) != 0)
                            return;

                        // Word 0 packs two bytes: the high byte is the channel and the low byte is
                        // the mode. For example, 0x0103 gives channel 1 and mode 3.
                        ev_ch[ev_inx] = (short)(buf[0] >> 8);
                        ev_md[ev_inx] = (short)(buf[0] & 0x00FF);
                        ev_lvl[ev_inx] = buf[1];
                        ev_df[ev_inx] = buf[2];
                        // Offsets 3 to 6 hold wait, delay, action and standby in that order.
                        // Writing sends them back to sty_adr, del_adr, act_adr and sby_adr.
                        ev_wt[ev_inx] = buf[3];
                        ev_dely[ev_inx] = buf[4];
                        ev_act[ev_inx] = buf[5];
                        ev_stby[ev_inx] = buf[6];
                    }
                }
            }
            // Word 260 is read only after all outputs. When bit 0 is set, the form becomes
            // read-only through exe_flg; when it is clear, the flag keeps its previous value.
            if (Read_data(260, ref buf[0], 0, true, false) != 0)
                return;

            if ((buf[0] & 1) != 0)
                exe_flg = true;
        }

        /*----------------------------------------------------------------------*/
        /*			パラメータ書き込み											*/
        /*----------------------------------------------------------------------*/
        public override void Writing()
        {
            // Holds the packed channel and mode word for each output.
            short buf = 0;

            // When the lock bit was seen during Reading, nothing is written at all.
            if (exe_flg)
                return;

            // Same gating as Reading: indexes 0 to 3 need OP_DIO and indexes 4 to 7 need OP_DO.
            for (ev_inx = 0; ev_inx < DO_COUNT; ev_inx++)
            {
                if ((ev_inx >= 4) 
                  || ((m_op_flg & OP_DIO) == OP_DIO))
                {
                    if ((ev_inx < 4) || ((m_op_flg & OP_DO) == OP_DO))
                    {
                        // Rebuilds the word that Reading split. Channel 1 and mode 3 give (1 << 8)
                        // | 3 = 0x0103. This word is written for every enabled output, whatever
                        // its channel.
                        buf = (short)((ev_ch[ev_inx] << 8) | ev_md[ev_inx]);
                        // Any failed write returns at once, so later words and outputs are not
                        // sent.
                        if (Write_data(mod_adr[ev_inx], buf, true, false) != 0)
                            return;
                        // The other six words go out only when the channel index plus one equals
                        // the selected machine type's m_sub. With m_sub 2, an output on channel
                        // index 1 is written fully, while one on index 0 gets only its mode word.
                        if (ev_ch[ev_inx] + 1 == parent_form.m_machine_type[parent_form.m_sel_index].m_sub)
                        {
                            // A 100 ms pause on the calling thread separates the mode write from
                            // the detail writes.
                            System.Threading.Thread.Sleep(100);
                            if (Write_data(lvl_adr[ev_inx], ev_lvl[ev_inx], true, false) != 0)
                                return;
                            // The deadband is sent only when positive, so a zero or negative ev_df
                            // leaves the device word unwritten.
                            if (ev_df[ev_inx] > 0)
                                if (Write_data(def_adr[ev_inx], ev_df[ev_inx], true, false) != 0)
                                    return;
                            if (Write_data(sty_adr[ev_inx], ev_wt[ev_inx], true, false) != 0)
                                return;
                            if (Write_data(del_adr[ev_inx], ev_dely[ev_inx], true, false) != 0)
                                return;
                            if (Write_data(act_adr[ev_inx], ev_act[ev_inx], true, false) != 0)
                                return;
                            if (Write_data(sby_adr[ev_inx], ev_stby[ev_inx], true, false) != 0)
                                return;
                        }
                    }
                }
            }

        }


        /*======================================================================*/
        /*		ダイアログ初期化(Form_Load)					*/
        /*----------------------------------------------------------------------*/
        private void SR23_DO2_Load(object sender, EventArgs e)
        {
            // Loop counter for filling the wait lists.
            int i;

            // ComExec(0) runs first, because everything below reads the ev_ arrays, io_mode,
            // m_op_flg and exe_flg in the form Reading leaves them.
            ComExec(0);

            // Fills the eight mode lists. This must happen before SelectedValue is assigned
            // further down.
            make_SR23evdo_cmb(ref cmb_domd6);
            make_SR23evdo_cmb(ref cmb_domd7);
            make_SR23evdo_cmb(ref cmb_domd8);
            make_SR23evdo_cmb(ref cmb_domd9);
            make_SR23evdo_cmb(ref cmb_domd10);
            make_SR23evdo_cmb(ref cmb_domd11);
            make_SR23evdo_cmb(ref cmb_domd12);
            make_SR23evdo_cmb(ref cmb_domd13);

            // Adds "0" to "3" to every wait list, so SelectedIndex equals the wait value. An ev_wt
            // outside 0 to 3 makes the later SelectedIndex assignment throw
            // ArgumentOutOfRangeException.
            for (i = 0; i < 4; i++)
            {
                cmb_wait6.Items.Add(i.ToString());
                cmb_wait7.Items.Add(i.ToString());
                cmb_wait8.Items.Add(i.ToString());
                cmb_wait9.Items.Add(i.ToString());
                cmb_wait10.Items.Add(i.ToString());
                cmb_wait11.Items.Add(i.ToString());
                cmb_wait12.Items.Add(i.ToString());
                cmb_wait13.Items.Add(i.ToString());
            }
            // Each channel list has two items, so ev_ch must be 0 or 1. When the index changes,
            // SelectedIndexChanged runs the cmb_chN handler, which writes ev_ch back and calls
            // event_mask, and this happens before the modes below are set.
            cmb_ch6.SelectedIndex = ev_ch[0];
            cmb_ch7.SelectedIndex = ev_ch[1];
            cmb_ch8.SelectedIndex = ev_ch[2];
            cmb_ch9.SelectedIndex = ev_ch[3];
            cmb_ch10.SelectedIndex = ev_ch[4];
            cmb_ch11.SelectedIndex = ev_ch[5];
            cmb_ch12.SelectedIndex = ev_ch[6];
            cmb_ch13.SelectedIndex = ev_ch[7];

            // In I/O modes below IOMD_2IN1OUTD the channel selectors and labels are hidden. The
            // stored ev_ch values are still packed into the mode word by Writing.
            if (io_mode < parent_form.IOMD_2IN1OUTD)
            {
                cmb_ch6.Hide();
                cmb_ch7.Hide();
                cmb_ch8.Hide();
                cmb_ch9.Hide();
                cmb_ch10.Hide();
                cmb_ch11.Hide();
                cmb_ch12.Hide();
                cmb_ch13.Hide();

                lbl_ch6.Hide();
                lbl_ch7.Hide();
                lbl_ch8.Hide();
                lbl_ch9.Hide();
                lbl_ch10.Hide();
                lbl_ch11.Hide();
                lbl_ch12.Hide();
                lbl_ch13.Hide();

            }

            // Modes are selected by value rather than by position in the mode lists.
            cmb_domd6.SelectedValue = ev_md[0];
            cmb_domd7.SelectedValue = ev_md[1];
            cmb_domd8.SelectedValue = ev_md[2];
            cmb_domd9.SelectedValue = ev_md[3];
            cmb_domd10.SelectedValue = ev_md[4];
            cmb_domd11.SelectedValue = ev_md[5];
            cmb_domd12.SelectedValue = ev_md[6];
            cmb_domd13.SelectedValue = ev_md[7];

            // from starts at 99, and lvl_data_get may replace it through ref with the display
            // format for the mode. It is reset before each output so that one output's format
            // cannot carry into the next. The returned level is not used here.
            short from = 99;
            short lvl = lvl_data_get(ev_md[0], ref from);
            txt_dolvl6.Text = parent_form.text_change(ev_lvl[0], from);

            from = 99;
            lvl = lvl_data_get(ev_md[1], ref from);
            txt_dolvl7.Text = parent_form.text_change(ev_lvl[1], from);

            from = 99;
            lvl = lvl_data_get(ev_md[2], ref from);
            txt_dolvl8.Text = parent_form.text_change(ev_lvl[2], from);

            from = 99;
            lvl = lvl_data_get(ev_md[3], ref from);
            txt_dolvl9.Text = parent_form.text_change(ev_lvl[3], from);

            from = 99;
            lvl = lvl_data_get(ev_md[4], ref from);
            txt_dolvl10.Text = parent_form.text_change(ev_lvl[4], from);

            from = 99;
            lvl = lvl_data_get(ev_md[5], ref from);
            txt_dolvl11.Text = parent_form.text_change(ev_lvl[5], from);

            from = 99;
            lvl = lvl_data_get(ev_md[6], ref from);
            txt_dolvl12.Text = parent_form.text_change(ev_lvl[6], from);

            from = 99;
            lvl = lvl_data_get(ev_md[7], ref from);
            txt_dolvl13.Text = parent_form.text_change(ev_lvl[7], from);

            // Deadbands are always shown with format 99, the same format their Leave handlers use.
            txt_dodf6.Text = parent_form.text_change(ev_df[0], 99);
            txt_dodf7.Text = parent_form.text_change(ev_df[1], 99);
            txt_dodf8.Text = parent_form.text_change(ev_df[2], 99);
            txt_dodf9.Text = parent_form.text_change(ev_df[3], 99);
            txt_dodf10.Text = parent_form.text_change(ev_df[4], 99);
            txt_dodf11.Text = parent_form.text_change(ev_df[5], 99);
            txt_dodf12.Text = parent_form.text_change(ev_df[6], 99);
            txt_dodf13.Text = parent_form.text_change(ev_df[7], 99);

            // A delay of 0 selects list item 0, the entry the Enter hint calls Off. Any other
            // delay, such as 5, is written into the editable text with format 0 instead of being
            // selected from the list.
            if (ev_dely[0] == 0)
                cmb_delay6.SelectedIndex = ev_dely[0];
            else
                cmb_delay6.Text = parent_form.text_change(ev_dely[0], 0);
            if (ev_dely[1] == 0)
                cmb_delay7.SelectedIndex = ev_dely[1];
            else
                cmb_delay7.Text = parent_form.text_change(ev_dely[1], 0);
            if (ev_dely[2] == 0)
                cmb_delay8.SelectedIndex = ev_dely[2];
            else
                cmb_delay8.Text = parent_form.text_change(ev_dely[2], 0);
            if (ev_dely[3] == 0)
                cmb_delay9.SelectedIndex = ev_dely[3];
            else
                cmb_delay9.Text = parent_form.text_change(ev_dely[3], 0);
            if (ev_dely[4] == 0)
                cmb_delay10.SelectedIndex = ev_dely[4];
            else
                cmb_delay10.Text = parent_form.text_change(ev_dely[4], 0);
            if (ev_dely[5] == 0)
                cmb_delay11.SelectedIndex = ev_dely[5];
            else
                cmb_delay11.Text = parent_form.text_change(ev_dely[5], 0);
            if (ev_dely[6] == 0)
                cmb_delay12.SelectedIndex = ev_dely[6];
            else
                cmb_delay12.Text = parent_form.text_change(ev_dely[6], 0);
            if (ev_dely[7] == 0)
                cmb_delay13.SelectedIndex = ev_dely[7];
            else
                cmb_delay13.Text = parent_form.text_change(ev_dely[7], 0);

            // Wait values index the "0" to "3" entries added above.
            cmb_wait6.SelectedIndex = ev_wt[0];
            cmb_wait7.SelectedIndex = ev_wt[1];
            cmb_wait8.SelectedIndex = ev_wt[2];
            cmb_wait9.SelectedIndex = ev_wt[3];
            cmb_wait10.SelectedIndex = ev_wt[4];
            cmb_wait11.SelectedIndex = ev_wt[5];
            cmb_wait12.SelectedIndex = ev_wt[6];
            cmb_wait13.SelectedIndex = ev_wt[7];

            // The standby lists have two items, so the values must be 0 or 1.
            cmb_stby6.SelectedIndex = ev_stby[0];
            cmb_stby7.SelectedIndex = ev_stby[1];
            cmb_stby8.SelectedIndex = ev_stby[2];
            cmb_stby9.SelectedIndex = ev_stby[3];
            cmb_stby10.SelectedIndex = ev_stby[4];
            cmb_stby11.SelectedIndex = ev_stby[5];
            cmb_stby12.SelectedIndex = ev_stby[6];
            cmb_stby13.SelectedIndex = ev_stby[7];

            // The action lists also have two items.
            cmb_act6.SelectedIndex = ev_act[0];
            cmb_act7.SelectedIndex = ev_act[1];
            cmb_act8.SelectedIndex = ev_act[2];
            cmb_act9.SelectedIndex = ev_act[3];
            cmb_act10.SelectedIndex = ev_act[4];
            cmb_act11.SelectedIndex = ev_act[5];
            cmb_act12.SelectedIndex = ev_act[6];
            cmb_act13.SelectedIndex = ev_act[7];

            // Without OP_DIO, DO6 to DO9 are disabled, matching Reading and Writing, which skip
            // indexes 0 to 3 in that case. The channel label and combo are disabled separately
            // because they are not inside the groups. With the bit set, the change methods run
            // with flg false, which sets enabling from the loaded mode without replacing the
            // loaded level and deadband.
            if ((m_op_flg & OP_DIO) != OP_DIO)
            {
                lbl_ch6.Enabled = lbl_ch7.Enabled = lbl_ch8.Enabled = lbl_ch9.Enabled = false;

                cmb_ch6.Enabled = cmb_ch7.Enabled = cmb_ch8.Enabled = cmb_ch9.Enabled = false;

                grp_do6.Enabled = grp_do7.Enabled = grp_do8.Enabled = grp_do9.Enabled = false;
            }
            else
            {
                cmb_domd6_change(false);
                cmb_domd7_change(false);
                cmb_domd8_change(false);
                cmb_domd9_change(false);
            }
            // Same rule for DO10 to DO13 with the OP_DO bit.
            if ((m_op_flg & OP_DO) != OP_DO)
            {
                lbl_ch10.Enabled = lbl_ch11.Enabled = lbl_ch12.Enabled = lbl_ch13.Enabled
               = false;

                cmb_ch10.Enabled = cmb_ch11.Enabled = cmb_ch12.Enabled = cmb_ch13.Enabled
               = false;

                grp_do10.Enabled = grp_do11.Enabled = grp_do12.Enabled = grp_do13.Enabled
                = false;
            }
            else
            {
                cmb_domd10_change(false);
                cmb_domd11_change(false);
                cmb_domd12_change(false);
                cmb_domd13_change(false);
            }

            // Runs after the option checks, so the lock bit overrides any enabling done above.
            // Labels stay as they are; only combos and groups are disabled.
            if (exe_flg)
            {
                cmb_ch6.Enabled = false;
                cmb_ch7.Enabled = false;
                cmb_ch8.Enabled = false;
                cmb_ch9.Enabled = false;
                cmb_ch10.Enabled = false;
                cmb_ch11.Enabled = false;
                cmb_ch12.Enabled = false;
                cmb_ch13.Enabled = false;
                grp_do6.Enabled = false;
                grp_do7.Enabled = false;
                grp_do8.Enabled = false;
                grp_do9.Enabled = false;
                grp_do10.Enabled = false;
                grp_do11.Enabled = false;
                grp_do12.Enabled = false;
                grp_do13.Enabled = false;
            }
        }

        /*======================================================================*/
        /*		｢設定｣ボタンﾌﾟｯｼｭ				*/
        /*----------------------------------------------------------------------*/
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Unboxing needs each mode list to have a selection holding a boxed short. A null or a
            // value of another type throws here.
            ev_md[0] = (short)cmb_domd6.SelectedValue;
            ev_md[1] = (short)cmb_domd7.SelectedValue;
            ev_md[2] = (short)cmb_domd8.SelectedValue;
            ev_md[3] = (short)cmb_domd9.SelectedValue;
            ev_md[4] = (short)cmb_domd10.SelectedValue;
            ev_md[5] = (short)cmb_domd11.SelectedValue;
            ev_md[6] = (short)cmb_domd12.SelectedValue;
            ev_md[7] = (short)cmb_domd13.SelectedValue;
            // Each level is parsed with the format lvl_data_get gives for the mode just stored,
            // the same format Load used to display it.
            short from = 99;
            short lvl = lvl_data_get(ev_md[0], ref from);
            ev_lvl[0] = (short)parent_form.vol_change(txt_dolvl6.Text, from);
            from = 99;
            lvl = lvl_data_get(ev_md[1], ref from);
            ev_lvl[1] = (short)parent_form.vol_change(txt_dolvl7.Text, from);
            from = 99;
            lvl = lvl_data_get(ev_md[2], ref from);
            ev_lvl[2] = (short)parent_form.vol_change(txt_dolvl8.Text, from);
            from = 99;
            lvl = lvl_data_get(ev_md[3], ref from);
            ev_lvl[3] = (short)parent_form.vol_change(txt_dolvl9.Text, from);
            from = 99;
            lvl = lvl_data_get(ev_md[4], ref from);
            ev_lvl[4] = (short)parent_form.vol_change(txt_dolvl10.Text, from);
            from = 99;
            lvl = lvl_data_get(ev_md[5], ref from);
            ev_lvl[5] = (short)parent_form.vol_change(txt_dolvl11.Text, from);
            from = 99;
            lvl = lvl_data_get(ev_md[6], ref from);
            ev_lvl[6] = (short)parent_form.vol_change(txt_dolvl12.Text, from);
            from = 99;
            lvl = lvl_data_get(ev_md[7], ref from);
            ev_lvl[7] = (short)parent_form.vol_change(txt_dolvl13.Text, from);

            // Deadbands are parsed with format 99, and the result is cast to short.
            ev_df[0] = (short)parent_form.vol_change(txt_dodf6.Text, 99);
            ev_df[1] = (short)parent_form.vol_change(txt_dodf7.Text, 99);
            ev_df[2] = (short)parent_form.vol_change(txt_dodf8.Text, 99);
            ev_df[3] = (short)parent_form.vol_change(txt_dodf9.Text, 99);
            ev_df[4] = (short)parent_form.vol_change(txt_dodf10.Text, 99);
            ev_df[5] = (short)parent_form.vol_change(txt_dodf11.Text, 99);
            ev_df[6] = (short)parent_form.vol_change(txt_dodf12.Text, 99);
            ev_df[7] = (short)parent_form.vol_change(txt_dodf13.Text, 99);

            // ev_ch is not copied here, because the cmb_chN handlers already update it on every
            // change.
            ev_wt[0] = (short)cmb_wait6.SelectedIndex;
            ev_wt[1] = (short)cmb_wait7.SelectedIndex;
            ev_wt[2] = (short)cmb_wait8.SelectedIndex;
            ev_wt[3] = (short)cmb_wait9.SelectedIndex;
            ev_wt[4] = (short)cmb_wait10.SelectedIndex;
            ev_wt[5] = (short)cmb_wait11.SelectedIndex;
            ev_wt[6] = (short)cmb_wait12.SelectedIndex;
            ev_wt[7] = (short)cmb_wait13.SelectedIndex;

            // cmb_Leave converts each delay box again with bounds 0 and 9999, so a value typed
            // without leaving the box is still converted.
            ev_dely[0] = cmb_Leave(ref cmb_delay6, 0, 9999);
            ev_dely[1] = cmb_Leave(ref cmb_delay7, 0, 9999);
            ev_dely[2] = cmb_Leave(ref cmb_delay8, 0, 9999);
            ev_dely[3] = cmb_Leave(ref cmb_delay9, 0, 9999);
            ev_dely[4] = cmb_Leave(ref cmb_delay10, 0, 9999);
            ev_dely[5] = cmb_Leave(ref cmb_delay11, 0, 9999);
            ev_dely[6] = cmb_Leave(ref cmb_delay12, 0, 9999);
            ev_dely[7] = cmb_Leave(ref cmb_delay13, 0, 9999);

            ev_stby[0] = (short)cmb_stby6.SelectedIndex;
            ev_stby[1] = (short)cmb_stby7.SelectedIndex;
            ev_stby[2] = (short)cmb_stby8.SelectedIndex;
            ev_stby[3] = (short)cmb_stby9.SelectedIndex;
            ev_stby[4] = (short)cmb_stby10.SelectedIndex;
            ev_stby[5] = (short)cmb_stby11.SelectedIndex;
            ev_stby[6] = (short)cmb_stby12.SelectedIndex;
            ev_stby[7] = (short)cmb_stby13.SelectedIndex;

            ev_act[0] = (short)cmb_act6.SelectedIndex;
            ev_act[1] = (short)cmb_act7.SelectedIndex;
            ev_act[2] = (short)cmb_act8.SelectedIndex;
            ev_act[3] = (short)cmb_act9.SelectedIndex;
            ev_act[4] = (short)cmb_act10.SelectedIndex;
            ev_act[5] = (short)cmb_act11.SelectedIndex;
            ev_act[6] = (short)cmb_act12.SelectedIndex;
            ev_act[7] = (short)cmb_act13.SelectedIndex;

            // ComExec(1) runs only after every array has been updated.
            ComExec(1);
        }

        /*======================================================================*/
        /*		<DO>領域	*/
        /*----------------------------------------------------------------------*/

        //逸脱アラーム時動作(DO6)フォーカス離脱時処理
        private void txt_evlvl_Leave(object sender, System.EventArgs e)
        {
            // Parses the DO6 level with format 99, lets txt_evlvl_check adjust it for the
            // committed mode in ev_md[0], writes it back in the same format and clears the hint.
            // InitializeComponent wires this handler to txt_dolvl6.
            int i = parent_form.vol_change(txt_dolvl6.Text, 99);

            txt_evlvl_check(ev_md[0], ref i);

            txt_dolvl6.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作(DO6)フォーカス取得時処理
        private void txt_dolvl6_Enter(object sender, System.EventArgs e)
        {
            // The hint uses ev_md[0], which changes only when a mode is committed, together with
            // the text currently shown in the mode list.
            txt_evlvl_hint("DO6", ev_md[0], cmb_domd6.Text);
        }

        //逸脱アラーム時動作(DO7)フォーカス離脱時処理
        private void txt_dolvl2_Leave(object sender, System.EventArgs e)
        {
            // Despite its name, this handler is wired to txt_dolvl7 and checks against ev_md[1].
            int i = parent_form.vol_change(txt_dolvl7.Text, 99);

            txt_evlvl_check(ev_md[1], ref i);

            txt_dolvl7.Text = parent_form.text_change((Int16)i, 99);
            
            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作(DO7)フォーカス取得時処理
        private void txt_dolvl7_Enter(object sender, System.EventArgs e)
        {
            // The hint for DO7 reflects the last committed mode, not one merely highlighted in the
            // list.
            txt_evlvl_hint("DO7", ev_md[1], cmb_domd7.Text);
        }

        //逸脱アラーム時動作(DO8)フォーカス離脱時処理
        private void txt_dolvl3_Leave(object sender, System.EventArgs e)
        {
            // Wired to txt_dolvl8 and checks against ev_md[2].
            int i = parent_form.vol_change(txt_dolvl8.Text, 99);
            
            txt_evlvl_check(ev_md[2], ref i);

            txt_dolvl8.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作(DO8)フォーカス取得時処理
        private void txt_dolvl8_Enter(object sender, System.EventArgs e)
        {
            txt_evlvl_hint("DO8", ev_md[2], cmb_domd8.Text);
        }

        //逸脱アラーム時動作(DO9)フォーカス離脱時処理
        private void txt_dolvl4_Leave(object sender, System.EventArgs e)
        {
            // Wired to txt_dolvl9 and checks against ev_md[3].
            int i = parent_form.vol_change(txt_dolvl9.Text, 99);

            txt_evlvl_check(ev_md[3], ref i);

            txt_dolvl9.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作(DO9)フォーカス取得時処理
        private void txt_dolvl9_Enter(object sender, System.EventArgs e)
        {
            txt_evlvl_hint("DO9", ev_md[3], cmb_domd9.Text);
        }

        //逸脱アラーム時動作(DO10)フォーカス離脱時処理
        private void txt_dolvl5_Leave(object sender, System.EventArgs e)
        {
            // Wired to txt_dolvl10 and checks against ev_md[4].
            int i = parent_form.vol_change(txt_dolvl10.Text, 99);

            txt_evlvl_check(ev_md[4], ref i);

            txt_dolvl10.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作(DO10)フォーカス取得時処理
        private void txt_dolvl10_Enter(object sender, System.EventArgs e)
        {
            txt_evlvl_hint("DO10", ev_md[4], cmb_domd10.Text);
        }

        //逸脱アラーム時動作(DO11)フォーカス離脱時処理
        private void txt_dolvl11_Leave(object sender, System.EventArgs e)
        {
            // Same steps for DO11, index 5.
            int i = parent_form.vol_change(txt_dolvl11.Text, 99);

            txt_evlvl_check(ev_md[5], ref i);

            txt_dolvl11.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作(DO11)フォーカス取得時処理
        private void txt_dolvl11_Enter(object sender, System.EventArgs e)
        {
            txt_evlvl_hint("DO11", ev_md[5], cmb_domd11.Text);
        }

        //逸脱アラーム時動作(DO12)フォーカス離脱時処理
        private void txt_dolvl12_Leave(object sender, System.EventArgs e)
        {
            // Same steps for DO12, index 6.
            int i = parent_form.vol_change(txt_dolvl12.Text, 99);

            txt_evlvl_check(ev_md[6], ref i);

            txt_dolvl12.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作(DO12)フォーカス取得時処理
        private void txt_dolvl12_Enter(object sender, System.EventArgs e)
        {
            txt_evlvl_hint("DO12", ev_md[6], cmb_domd12.Text);
        }

        //逸脱アラーム時動作(DO13)フォーカス離脱時処理
        private void txt_dolvl13_Leave(object sender, System.EventArgs e)
        {
            // Same steps for DO13, index 7.
            int i = parent_form.vol_change(txt_dolvl13.Text, 99);

            txt_evlvl_check(ev_md[7], ref i);

            txt_dolvl13.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作(DO13)フォーカス取得時処理
        private void txt_dolvl13_Enter(object sender, System.EventArgs e)
        {
            txt_evlvl_hint("DO13", ev_md[7], cmb_domd13.Text);
        }

        //逸脱アラーム時動作用不感帯(DO6_d)フォーカス離脱時処理
        private void txt_evdf_Leave(object sender, System.EventArgs e)
        {
            // Parses the DO6 deadband, passes it to vol_check with the 1 to 9999 range shown by
            // the Enter hint, and rewrites the box. This handler is wired to txt_dodf6.
            int i = parent_form.vol_change(txt_dodf6.Text, 99);

            parent_form.vol_check(ref i, 1, 9999);

            txt_dodf6.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作用不感帯(DO6_d)フォーカス取得時処理
        private void txt_dodf6_Enter(object sender, System.EventArgs e)
        {
            // Shows the range that the Leave handler passes to vol_check.
            parent_form.Para_Rang_Label("DO6_d (1 - 9999 Unit)");
        }

        //逸脱アラーム時動作用不感帯(DO7_d)フォーカス離脱時処理
        private void txt_dodf2_Leave(object sender, System.EventArgs e)
        {
            // Wired to txt_dodf7 despite its name.
            int i = parent_form.vol_change(txt_dodf7.Text, 99);

            parent_form.vol_check(ref i, 1, 9999);

            txt_dodf7.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作用不感帯(DO7_d)フォーカス取得時処理
        private void txt_dodf7_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO7_d (1 - 9999 Unit)");
        }

        //逸脱アラーム時動作用不感帯(DO8_d)フォーカス離脱時処理
        private void txt_dodf3_Leave(object sender, System.EventArgs e)
        {
            // Wired to txt_dodf8.
            int i = parent_form.vol_change(txt_dodf8.Text, 99);

            parent_form.vol_check(ref i, 1, 9999);

            txt_dodf8.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作用不感帯(DO8_d)フォーカス取得時処理
        private void txt_dodf8_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO8_d (1 - 9999 Unit)");
        }

        //逸脱アラーム時動作用不感帯(DO9_d)フォーカス離脱時処理
        private void txt_dodf4_Leave(object sender, System.EventArgs e)
        {
            // Wired to txt_dodf9.
            int i = parent_form.vol_change(txt_dodf9.Text, 99);

            parent_form.vol_check(ref i, 1, 9999);

            txt_dodf9.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作用不感帯(DO9_d)フォーカス取得時処理
        private void txt_dodf9_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO9_d (1 - 9999 Unit)");
        }

        //逸脱アラーム時動作用不感帯(DO10_d)フォーカス離脱時処理
        private void txt_dodf5_Leave(object sender, System.EventArgs e)
        {
            // Wired to txt_dodf10.
            int i = parent_form.vol_change(txt_dodf10.Text, 99);

            parent_form.vol_check(ref i, 1, 9999);

            txt_dodf10.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作用不感帯(DO10_d)フォーカス取得時処理
        private void txt_dodf10_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO10_d (1 - 9999 Unit)");
        }

        //逸脱アラーム時動作用不感帯(DO11_d)フォーカス離脱時処理
        private void txt_dodf11_Leave(object sender, System.EventArgs e)
        {
            // Same steps for DO11, index 5.
            int i = parent_form.vol_change(txt_dodf11.Text, 99);

            parent_form.vol_check(ref i, 1, 9999);

            txt_dodf11.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作用不感帯(DO11_d)フォーカス取得時処理
        private void txt_dodf11_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO11_d (1 - 9999 Unit)");
        }

        //逸脱アラーム時動作用不感帯(DO12_d)フォーカス離脱時処理
        private void txt_dodf12_Leave(object sender, System.EventArgs e)
        {
            // Same steps for DO12.
            int i = parent_form.vol_change(txt_dodf12.Text, 99);

            parent_form.vol_check(ref i, 1, 9999);

            txt_dodf12.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作用不感帯(DO12_d)フォーカス取得時処理
        private void txt_dodf12_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO12_d (1 - 9999 Unit)");
        }

        //逸脱アラーム時動作用不感帯(DO13_d)フォーカス離脱時処理
        private void txt_dodf13_Leave(object sender, System.EventArgs e)
        {
            // Same steps for DO13.
            int i = parent_form.vol_change(txt_dodf13.Text, 99);

            parent_form.vol_check(ref i, 1, 9999);

            txt_dodf13.Text = parent_form.text_change((Int16)i, 99);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時動作用不感帯(DO13_d)フォーカス取得時処理
        private void txt_dodf13_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO13_d (1 - 9999 Unit)");
        }

        //逸脱アラーム時遅延時間(DO6_dL)フォーカス離脱時処理
        private void cmb_delay1_Leave(object sender, System.EventArgs e)
        {
            // Stores the converted DO6 delay in ev_dely[0] as soon as the box loses focus;
            // btn_ok_Click converts it again. This handler is wired to cmb_delay6.
            ev_dely[0] = cmb_Leave(ref cmb_delay6, 0, 9999);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時遅延時間(DO6_dL)フォーカス取得時処理
        private void cmb_delay6_Enter(object sender, System.EventArgs e)
        {
            // Off in this hint corresponds to a stored delay of 0, which Load shows as list item
            // 0.
            parent_form.Para_Rang_Label("DO6_dL (Off, 1 - 9999 Sec)");
        }

        //逸脱アラーム時遅延時間(DO7_dL)フォーカス離脱時処理
        private void cmb_delay2_Leave(object sender, System.EventArgs e)
        {
            // Wired to cmb_delay7 and stores index 1.
            ev_dely[1] = cmb_Leave(ref cmb_delay7, 0, 9999);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時遅延時間(DO7_dL)フォーカス取得時処理
        private void cmb_delay7_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO7_dL (Off, 1 - 9999 Sec)");
        }

        //逸脱アラーム時遅延時間(DO8_dL)フォーカス離脱時処理
        private void cmb_delay3_Leave(object sender, System.EventArgs e)
        {
            // Wired to cmb_delay8 and stores index 2.
            ev_dely[2] = cmb_Leave(ref cmb_delay8, 0, 9999);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時遅延時間(DO8_dL)フォーカス取得時処理
        private void cmb_delay8_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO8_dL (Off, 1 - 9999 Sec)");
        }

        //逸脱アラーム時遅延時間(DO9_dL)フォーカス離脱時処理
        private void cmb_delay4_Leave(object sender, System.EventArgs e)
        {
            // Wired to cmb_delay9 and stores index 3.
            ev_dely[3] = cmb_Leave(ref cmb_delay9, 0, 9999);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時遅延時間(DO9_dL)フォーカス取得時処理
        private void cmb_delay9_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO9_dL (Off, 1 - 9999 Sec)");
        }

        //逸脱アラーム時遅延時間(DO10_dL)フォーカス離脱時処理
        private void cmb_delay5_Leave(object sender, System.EventArgs e)
        {
            // Wired to cmb_delay10 and stores index 4.
            ev_dely[4] = cmb_Leave(ref cmb_delay10, 0, 9999);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時遅延時間(DO10_dL)フォーカス取得時処理
        private void cmb_delay10_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO10_dL (Off, 1 - 9999 Sec)");
        }

        //逸脱アラーム時遅延時間(DO11_dL)フォーカス離脱時処理
        private void cmb_delay11_Leave(object sender, System.EventArgs e)
        {
            // Stores the DO11 delay at index 5.
            ev_dely[5] = cmb_Leave(ref cmb_delay11, 0, 9999);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時遅延時間(DO11_dL)フォーカス取得時処理
        private void cmb_delay11_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO11_dL (Off, 1 - 9999 Sec)");
        }

        //逸脱アラーム時遅延時間(DO12_dL)フォーカス離脱時処理
        private void cmb_delay12_Leave(object sender, System.EventArgs e)
        {
            // Stores the DO12 delay at index 6.
            ev_dely[6] = cmb_Leave(ref cmb_delay12, 0, 9999);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時遅延時間(DO12_dL)フォーカス取得時処理
        private void cmb_delay12_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO12_dL (Off, 1 - 9999 Sec)");
        }

        //逸脱アラーム時遅延時間(DO13_dL)フォーカス離脱時処理
        private void cmb_delay13_Leave(object sender, System.EventArgs e)
        {
            // Stores the DO13 delay at index 7.
            ev_dely[7] = cmb_Leave(ref cmb_delay13, 0, 9999);

            parent_form.Para_Rang_Label("");
        }

        //逸脱アラーム時遅延時間(DO13_dL)フォーカス取得時処理
        private void cmb_delay13_Enter(object sender, System.EventArgs e)
        {
            parent_form.Para_Rang_Label("DO13_dL (Off, 1 - 9999 Sec)");
        }

        /**************************<<  ﾊﾟﾗﾒｰﾀの使用可否処理  >>*************************/

        /*「逸脱アラーム時動作(DO6)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理  */
        public void cmb_domd6_change(bool flg = true)
        {
            // from is set to 99 on each call before lvl_data_get may change it through ref.
            short lvl, from = 99;

            // Only a user change (flg true) stores the new mode and resets the level and deadband
            // to defaults. Load passes false to keep the values read from the device.
            if (flg)
            {
                ev_md[0] = (short)cmb_domd6.SelectedValue;
                // lvl_data_get returns the default level for the new mode and sets the format used
                // to show it.
                lvl = lvl_data_get(ev_md[0], ref from);
                txt_dolvl6.Text = parent_form.text_change((Int16)lvl, from);

                // Modes 20 and 21 get a deadband shown as text_change(1, 0); every other mode gets
                // 20 in format 99.
                if ((ev_md[0] == 20) || (ev_md[0] == 21))
                    txt_dodf6.Text = parent_form.text_change(1, 0);
                else
                    txt_dodf6.Text = parent_form.text_change(20, 99);
            }

            // Only modes 1 to 8 enable the detail controls. Mode 0 and modes above 8, including 20
            // and 21, disable them, yet btn_ok_Click still collects the text of the disabled
            // boxes. The action combo is not touched. For example, picking mode 3 stores 3, shows
            // its default level, sets the deadband to 20 and enables the controls.
            if (((short)cmb_domd6.SelectedValue > 0)
            && ((short)cmb_domd6.SelectedValue <= 0x08))
            {
                txt_dolvl6.Enabled = true;
                txt_dodf6.Enabled = true;
                cmb_wait6.Enabled = true;
                cmb_delay6.Enabled = true;
                cmb_stby6.Enabled = true;
            }
            else
            {
                txt_dolvl6.Enabled = false;
                txt_dodf6.Enabled = false;
                cmb_wait6.Enabled = false;
                cmb_delay6.Enabled = false;
                cmb_stby6.Enabled = false;
            }

            // event_mask receives index 0 and grp_do6. It also runs from
            // cmb_ch6_SelectedIndexChanged, so both mode and channel changes pass through it.
            event_mask(0, grp_do6);

        }

        /*「逸脱アラーム時動作(DO6)」ｺﾝﾎﾞﾎﾞｯｸｽ変更時処理  */
        private void cmb_domd6_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user selection, not when Load sets
            // SelectedValue, so loaded values are never replaced by defaults.
            cmb_domd6_change();
        }

        /*「逸脱アラーム時動作(DO7)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理  */
        public void cmb_domd7_change(bool flg = true)
        {
            // Same steps as cmb_domd6_change for DO7, index 1.
            short lvl, from = 99;

            if (flg)
            {
                ev_md[1] = (short)cmb_domd7.SelectedValue;
                lvl = lvl_data_get(ev_md[1], ref from);
                txt_dolvl7.Text = parent_form.text_change((Int16)lvl, from);
                if ((ev_md[1] == 20) || (ev_md[1] == 21))
                    txt_dodf7.Text = parent_form.text_change(1, 0);
                else
                    txt_dodf7.Text = parent_form.text_change(20, 99);
            }
            if (((short)cmb_domd7.SelectedValue > 0)
            && ((short)cmb_domd7.SelectedValue <= 0x08))
            {
                txt_dolvl7.Enabled = true;
                txt_dodf7.Enabled = true;
                cmb_wait7.Enabled = true;
                cmb_delay7.Enabled = true;
                cmb_stby7.Enabled = true;
            }
            else
            {
                txt_dolvl7.Enabled = false;
                txt_dodf7.Enabled = false;
                cmb_wait7.Enabled = false;
                cmb_delay7.Enabled = false;
                cmb_stby7.Enabled = false;
            }


            event_mask(1, grp_do7);
        }

        /*「逸脱アラーム時動作(DO7)」ｺﾝﾎﾞﾎﾞｯｸｽ変更時処理  */
        private void cmb_domd7_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Runs only on a user selection.
            cmb_domd7_change();
        }

        /*「逸脱アラーム時動作(DO8)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理  */
        public void cmb_domd8_change(bool flg = true)
        {
            // Same steps for DO8, index 2.
            short lvl, from = 99;

            if (flg)
            {
                ev_md[2] = (short)cmb_domd8.SelectedValue;
                lvl = lvl_data_get(ev_md[2], ref from);
                txt_dolvl8.Text = parent_form.text_change((Int16)lvl, from);
                if ((ev_md[2] == 20) || (ev_md[2] == 21))
                    txt_dodf8.Text = parent_form.text_change(1, 0);
                else
                    txt_dodf8.Text = parent_form.text_change(20, 99);
            }
            if (((short)cmb_domd8.SelectedValue > 0)
            && ((short)cmb_domd8.SelectedValue <= 0x08))
            {
                txt_dolvl8.Enabled = true;
                txt_dodf8.Enabled = true;
                cmb_wait8.Enabled = true;
                cmb_delay8.Enabled = true;
                cmb_stby8.Enabled = true;

            }
            else
            {
                txt_dolvl8.Enabled = false;
                txt_dodf8.Enabled = false;
                cmb_wait8.Enabled = false;
                cmb_delay8.Enabled = false;
                cmb_stby8.Enabled = false;

            }

            event_mask(2, grp_do8);
        }

        /*「逸脱アラーム時動作(DO8)」ｺﾝﾎﾞﾎﾞｯｸｽ変更時処理  */
        private void cmb_domd8_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            cmb_domd8_change();
        }

        /*「逸脱アラーム時動作(DO9)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理  */
        public void cmb_domd9_change(bool flg = true)
        {
            // Same steps for DO9, index 3.
            short lvl, from = 99;

            if (flg)
            {
                ev_md[3] = (short)cmb_domd9.SelectedValue;
                lvl = lvl_data_get(ev_md[3], ref from);
                txt_dolvl9.Text = parent_form.text_change((Int16)lvl, from);

                if ((ev_md[3] == 20) || (ev_md[3] == 21))
                    txt_dodf9.Text = parent_form.text_change(1, 0);
                else
                    txt_dodf9.Text = parent_form.text_change(20, 99);
            }
            if (((short)cmb_domd9.SelectedValue > 0)
            && ((short)cmb_domd9.SelectedValue <= 0x08))
            {
                txt_dolvl9.Enabled = true;
                txt_dodf9.Enabled = true;
                cmb_wait9.Enabled = true;
                cmb_delay9.Enabled = true;
                cmb_stby9.Enabled = true;

            }
            else
            {
                txt_dolvl9.Enabled = false;
                txt_dodf9.Enabled = false;
                cmb_wait9.Enabled = false;
                cmb_delay9.Enabled = false;
                cmb_stby9.Enabled = false;
            }

            event_mask(3, grp_do9);
        }

        /*「逸脱アラーム時動作(DO9)」ｺﾝﾎﾞﾎﾞｯｸｽ変更時処理  */
        private void cmb_domd9_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            cmb_domd9_change();
        }

        /*「逸脱アラーム時動作(DO10)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理  */
        public void cmb_domd10_change(bool flg = true)
        {
            // Same steps for DO10, index 4. Load calls it only when OP_DO is set.
            short lvl, from = 99;

            if (flg)
            {
                ev_md[4] = (short)cmb_domd10.SelectedValue;
                lvl = lvl_data_get(ev_md[4], ref from);
                txt_dolvl10.Text = parent_form.text_change((Int16)lvl, from);
                if ((ev_md[4] == 20) || (ev_md[4] == 21))
                    txt_dodf10.Text = parent_form.text_change(1, 0);
                else
                    txt_dodf10.Text = parent_form.text_change(20, 99);
            }
            if (((short)cmb_domd10.SelectedValue > 0)
            && ((short)cmb_domd10.SelectedValue <= 0x08))
            {
                txt_dolvl10.Enabled = true;
                txt_dodf10.Enabled = true;
                cmb_wait10.Enabled = true;
                cmb_delay10.Enabled = true;
                cmb_stby10.Enabled = true;

            }
            else
            {
                txt_dolvl10.Enabled = false;
                txt_dodf10.Enabled = false;
                cmb_wait10.Enabled = false;
                cmb_delay10.Enabled = false;
                cmb_stby10.Enabled = false;
            }

            event_mask(4, grp_do10);
        }

        /*「逸脱アラーム時動作(DO10)」ｺﾝﾎﾞﾎﾞｯｸｽ変更時処理  */
        private void cmb_domd10_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            cmb_domd10_change();
        }

        /*「逸脱アラーム時動作(DO11)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理  */
        public void cmb_domd11_change(bool flg = true)
        {
            // Same steps for DO11, index 5.
            short lvl, from = 99;

            if (flg)
            {
                ev_md[5] = (short)cmb_domd11.SelectedValue;
                lvl = lvl_data_get(ev_md[5], ref from);
                txt_dolvl11.Text = parent_form.text_change((Int16)lvl, from);
                if ((ev_md[5] == 20) || (ev_md[5] == 21))
                    txt_dodf11.Text = parent_form.text_change(1, 0);
                else
                    txt_dodf11.Text = parent_form.text_change(20, 99);
            }
            if (((short)cmb_domd11.SelectedValue > 0)
            && ((short)cmb_domd11.SelectedValue <= 0x08))
            {
                txt_dolvl11.Enabled = true;
                txt_dodf11.Enabled = true;
                cmb_wait11.Enabled = true;
                cmb_delay11.Enabled = true;
                cmb_stby11.Enabled = true;

            }
            else
            {
                txt_dolvl11.Enabled = false;
                txt_dodf11.Enabled = false;
                cmb_wait11.Enabled = false;
                cmb_delay11.Enabled = false;
                cmb_stby11.Enabled = false;
            }

            event_mask(5, grp_do11);
        }

        /*「逸脱アラーム時動作(DO11)」ｺﾝﾎﾞﾎﾞｯｸｽ変更時処理  */
        private void cmb_domd11_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            cmb_domd11_change();
        }

        /*「逸脱アラーム時動作(DO12)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理  */
        public void cmb_domd12_change(bool flg = true)
        {
            // Same steps for DO12, index 6.
            short lvl, from = 99;

            if (flg)
            {
                ev_md[6] = (short)cmb_domd12.SelectedValue;
                lvl = lvl_data_get(ev_md[6], ref from);
                txt_dolvl12.Text = parent_form.text_change((Int16)lvl, from);
                if ((ev_md[6] == 20) || (ev_md[6] == 21))
                    txt_dodf12.Text = parent_form.text_change(1, 0);
                else
                    txt_dodf12.Text = parent_form.text_change(20, 99);
            }
            if (((short)cmb_domd12.SelectedValue > 0)
            && ((short)cmb_domd12.SelectedValue <= 0x08))
            {
                txt_dolvl12.Enabled = true;
                txt_dodf12.Enabled = true;
                cmb_wait12.Enabled = true;
                cmb_delay12.Enabled = true;
                cmb_stby12.Enabled = true;

            }
            else
            {
                txt_dolvl12.Enabled = false;
                txt_dodf12.Enabled = false;
                cmb_wait12.Enabled = false;
                cmb_delay12.Enabled = false;
                cmb_stby12.Enabled = false;
            }

            event_mask(6, grp_do12);
        }

        /*「逸脱アラーム時動作(DO12)」ｺﾝﾎﾞﾎﾞｯｸｽ変更時処理  */
        private void cmb_domd12_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            cmb_domd12_change();
        }

        /*「逸脱アラーム時動作(DO13)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理  */
        public void cmb_domd13_change(bool flg = true)
        {
            // Same steps for DO13, index 7, the last output.
            short lvl, from = 99;

            if (flg)
            {
                ev_md[7] = (short)cmb_domd13.SelectedValue;
                lvl = lvl_data_get(ev_md[7], ref from);
                txt_dolvl13.Text = parent_form.text_change((Int16)lvl, from);
                if ((ev_md[7] == 20) || (ev_md[7] == 21))
                    txt_dodf13.Text = parent_form.text_change(1, 0);
                else
                    txt_dodf13.Text = parent_form.text_change(20, 99);
            }
            if (((short)cmb_domd13.SelectedValue > 0)
            && ((short)cmb_domd13.SelectedValue <= 0x08))
            {
                txt_dolvl13.Enabled = true;
                txt_dodf13.Enabled = true;
                cmb_wait13.Enabled = true;
                cmb_delay13.Enabled = true;
                cmb_stby13.Enabled = true;
            }
            else
            {
                txt_dolvl13.Enabled = false;
                txt_dodf13.Enabled = false;
                cmb_wait13.Enabled = false;
                cmb_delay13.Enabled = false;
                cmb_stby13.Enabled = false;

            }

            event_mask(7, grp_do13);
        }

        /*「逸脱アラーム時動作(DO13)」ｺﾝﾎﾞﾎﾞｯｸｽ変更時処理  */
        private void cmb_domd13_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            cmb_domd13_change();
        }

        //「使用ﾁｬﾝﾈﾙ(DO6)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理
        private void cmb_ch6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Stores the channel index right away, because btn_ok_Click does not read the channel
            // combos. It also runs during Load when SelectedIndex is first assigned.
            ev_ch[0] = (short)cmb_ch6.SelectedIndex;

            event_mask(0, grp_do6);
        }
        //「使用ﾁｬﾝﾈﾙ(DO7)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理
        private void cmb_ch7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same for DO7, index 1.
            ev_ch[1] = (short)cmb_ch7.SelectedIndex;

            event_mask(1, grp_do7);
        }
        //「使用ﾁｬﾝﾈﾙ(DO8)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理
        private void cmb_ch8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same for DO8, index 2.
            ev_ch[2] = (short)cmb_ch8.SelectedIndex;

            event_mask(2, grp_do8);
        }
        //「使用ﾁｬﾝﾈﾙ(DO9)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理
        private void cmb_ch9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same for DO9, index 3.
            ev_ch[3] = (short)cmb_ch9.SelectedIndex;

            event_mask(3, grp_do9);
        }
        //「使用ﾁｬﾝﾈﾙ(DO10)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理
        private void cmb_ch10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same for DO10, index 4.
            ev_ch[4] = (short)cmb_ch10.SelectedIndex;

            event_mask(4, grp_do10);
        }
        //「使用ﾁｬﾝﾈﾙ(DO11)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理
        private void cmb_ch11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same for DO11, index 5.
            ev_ch[5] = (short)cmb_ch11.SelectedIndex;

            event_mask(5, grp_do11);
        }
        //「使用ﾁｬﾝﾈﾙ(DO12)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理
        private void cmb_ch12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same for DO12, index 6.
            ev_ch[6] = (short)cmb_ch12.SelectedIndex;

            event_mask(6, grp_do12);
        }
        //「使用ﾁｬﾝﾈﾙ(DO13)」ｺﾝﾎﾞﾎﾞｯｸｽ値変更後処理
        private void cmb_ch13_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same for DO13, index 7.
            ev_ch[7] = (short)cmb_ch13.SelectedIndex;

            event_mask(7, grp_do13);
        }

    }
}
