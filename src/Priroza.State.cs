/*
 * Holds the main form's shared state and its core page logic. The constructor builds the labels,
 * pictures, graph buttons and mouse handlers for up to six display slots. Load calls IniFailRead,
 * IniTypeRead, IniGroupRead and FindMachineDisp, then selects the first tree node and opens the
 * CSV log between start_communication and stop_communication. Selecting a tree node clears both
 * right-hand panels and builds the page for that node, and a click on a group slot moves
 * m_sel_index to the controller shown there. Closing runs only after the close-lock check; it then
 * stops the timer, the read thread and the port in that order.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace priroza
{
    /* 形式オプション（m_op_flg のビット） */
    public enum eModelOP_flg : uint
    {
        f110 = 0x00000001,  // MRM57 second output / DI4-6
        f180 = 0x00040000,  // MRM57 program
        f220 = 0x40000000,  // SD24 input code 1 (SD24_Type, bits 30-31)
        f230 = 0x80000000,  // SD24 input code 2
        f231 = 0x08000000,  // SD24 alarm code 1: four alarms (bits 27-28)
        f232 = 0x10000000,  // SD24 alarm code 2: two alarms
    }

    public partial class Priroza : Form
    {
        public delegate void msg_func(object sender, EventArgs e);
        delegate void SetFocusDelegate(int inx, int s_inx, int err);

        public const int M_INFO_SIZE = 0xFF;    // 登録できるコントローラ数、バイトマスク
        public const int GROUP_SIZE = 100;      // グループ数、ボタン幅
        public const int CNT_1MIN = 60;
        public const int CSV_10MIN = 10;
        public const int CSV_30MIN = 30;
        public const int BASE_DISP_SIZE = 328;  // 一台分の表示パネル

        public enum Lock_Mode { LOCK_INTER = 0x01, LOCK_SETUP = 0x02, LOCK_CLOSE = 0x04 }
        public enum disp_err { err_nomal = 0, err_com = 1 }
        public enum led_disp { led_x = 5, led_y = 0, led_w = 20, led_h = 10 }
        public enum led_color { led_on = 6 }    // Machine_info.ini の "s" 行で極性を持つ欄
        public enum btn_dp { x_add = 1, y_add = 28 }
        public enum conn_num { conn_3 = 3, conn_4 = 4 }
        public enum connection_num { MAX_connection = 6 }
        public enum data_mode { data_hhhh = 0x7FFF, data_llll = -32768, data_bar = 0x7FFE }
        public enum disp_type { mv1_disp = 2 }
        public enum tempe_unit { none = 0, unit_C = 1, unit_F = 2 }
        public enum ON_OFF { OFF = 0, ON = 1 }
        public enum di_num { di_none = 0 }
        public enum graph_c { none = 0, proglem_no = 5, runout_time = 6, relay_count = 7, wait_time = 8 }
        public enum run_end { prg_end = 0x0001 }
        public enum prog_mode { fix_run = 0 }

        /* オプションフラグ（m_op_flg のビット） */
        public enum Dratelio_ope : uint
        {
            SR_OUT2_MASK = 0x00003000,
            SR_OUT1_MASK = 0x0000C000,
            SR_OUT_show = 0x00100000,
            SR_OPEIN_2 = 0x000C0000,
            SR_CHANNEL2 = 0x40000000,
            SR_CHANNEL2_OUT2 = 0x60000000,
            SR_ANA2_OUT1_OUT2 = 0xA0000000,
            SD24_POT = 0x80000000,
            MRM57_LCH = 0x80000000,
            MRM57_OPEIN_1 = 0x20000000,
            MRM57_PROG_INF = 0x00040000,
            MRM57_ROT1 = 0x10000000,
        }

        /* 画面表示に使う引数 */
        public static class Key_command
        {
            public const int TASK = 0;      // 読み込み
            public const int STASK = 1;     // 書き込み
        }

        /// <summary>
        /// Sized by M_INFO_SIZE, so 0xFF controller records; m_sel_index and m_moni_index index
        /// into it.
        /// </summary>
        public Brivaria_type m_machine_type = new Brivaria_type(M_INFO_SIZE);
        public Brivaria_group m_gourp_brivaria = new Brivaria_group(GROUP_SIZE);
        IniFile clsIni = new IniFile();
        IniFile machineType_Ini = new IniFile();
        IniFile machineInfo_Ini = new IniFile();

        public int m_sel_index = 0;                 // 選択中のコントローラ
        public int m_moni_index = -1;               // 通信中のコントローラ
        public int m_acc_lock = 0;                  // アクセスロック
        public string m_pass_cntrl;
        public string m_pass_prgset;
        public string m_pass_prgcls;
        bool m_start = false;
        public bool m_alt_opn = false;

        /* 通信設定 */
        public int m_com_port;
        public int m_com_bps;
        public int m_com_parity;
        public int m_com_stop;
        public int m_com_byte;
        public byte m_com_bcc;
        public byte m_com_str;
        public byte m_com_pro;
        public int m_com_delay;
        public int m_com_interval;
        /// <summary>
        /// volatile because these flags are also read outside the UI thread, by the Read thread.
        /// </summary>
        public volatile bool m_com_flg = false;
        volatile bool m_stop_flg = false;
        volatile bool tread_endflg = false;
        Thread Read;

        /* ロギング設定 */
        public int m_csv_on;
        public int m_csv_rate;
        public int m_csv_fsize;
        public string m_path;
        public string filename;
        int interval_cnt = 0;
        int csv_cnt = 0;
        bool csv_w_flg = false;
        // グラフ記録間隔 1s 10s 1min（0.5s の回数）
        int[] rate_cnt = { 2, 20, 120 };
        // 書き込み間隔（分）: 0.5s 1min 10min 30min 60min（ComSet の選択順）
        int[] csv_rate_cnt = { 0, 1, CSV_10MIN, CSV_30MIN, CNT_1MIN };

        /* 表示部品 */
        public Chart chart1;
        Label header_text;
        Label lbl_footer;
        Label footer_lable;
        Button m_details_btn;
        Button m_com_btn;
        Button m_default_btn;
        Button find_btn;
        Button alert_btn;
        Button acc_cde_btn;
        Button acc_csl_btn;
        Button group_btn;
        GroupBox cmd_grp;
        GroupBox acc_grp;
        Panel base_panel;
        Panel status_panel;
        Panel pvsv_panel;
        Panel name_panel;
        Panel[] s_panel;
        Label[] s_lbl;
        Label[] pv_lbl;
        Label[] name_lbl;
        /// <summary>
        /// One entry per display slot, six in all. vol_lbl and unit_lbl hold 8 labels per slot,
        /// matching the up to 8 monitor entries csv_file_Write walks.
        /// </summary>
        Label[] title_lbl = new Label[(int)connection_num.MAX_connection];
        Button[] graph_btn = new Button[(int)connection_num.MAX_connection];
        Label[,] vol_lbl = new Label[(int)connection_num.MAX_connection, 8];
        Label[,] unit_lbl = new Label[(int)connection_num.MAX_connection, 8];
        /// <summary>
        /// These are 10 per slot, the value of CSV_10MIN, used here as a count.
        /// </summary>
        Label[,] s_onof = new Label[(int)connection_num.MAX_connection, CSV_10MIN];
        PictureBox[,] s_pic = new PictureBox[(int)connection_num.MAX_connection, CSV_10MIN];
        // 表示スロットをクリックしたとき、そのコントローラを選択する
        MouseEventHandler[] m_call_back = new MouseEventHandler[(int)connection_num.MAX_connection];

        Button[] mrm57_button;
        Button[] sr23_button;
        Button[] sr90_button;
        Button[] sd24_button;
        Button[] fp33_button;
        Button[] srs10a_button;
        Button[] mr13_button;
        Button[] sr80_button;
        Button[] fp23_button;
        Button[] fp93_button;

        public Priroza()
        {
            InitializeComponent();
            for (int i = 0; i < (int)connection_num.MAX_connection; i++)
            {
                title_lbl[i] = new Label();
                graph_btn[i] = new Button();
                for (int j = 0; j < 8; j++)
                {
                    vol_lbl[i, j] = new Label();
                    unit_lbl[i, j] = new Label();
                }
                for (int j = 0; j < CSV_10MIN; j++)
                {
                    s_onof[i, j] = new Label();
                    s_pic[i, j] = new PictureBox();
                }
                // Each handler needs its own copy of the index. Capturing i itself would give
                // every delegate the shared loop variable, which is 6 once the loop ends.
                int slot = i;
                m_call_back[i] = delegate (object sender, MouseEventArgs e) { Slot_Select(slot); };
            }
        }

        private void Priroza_Load(object sender, EventArgs e)
        {
            IniFailRead();
            IniTypeRead();
            IniGroupRead();
            FindMachineDisp();
            // FindMachineDisp must leave at least one top-level node, or this indexing throws.
            treeMachineView.SelectedNode = treeMachineView.Nodes[0];
            start_communication();
            // Flag 0 closes no earlier file, and with m_csv_on at 0 nothing is opened.
            csv_file_open(0);
            stop_communication(false);
        }

        private void Priroza_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close lock: bit 0x04 closes the program only with the program-close password.
            if (!acc_cls_check())
            {
                // Setting Cancel keeps the form open, and none of the shutdown steps below run.
                e.Cancel = true;
                return;
            }
            timer_Graph.Stop();
            m_com_flg = false;
            // Stops the communication loop first, then waits at most one second for the Read
            // thread so closing cannot hang on it. The port is closed only after that wait.
            tread_endflg = true;
            if (Read != null)
            {
                Read.Join(1000);
            }
            PortClose();
        }

        private void treeMachineView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both panels are emptied first, because each page builds its controls into them
            // afresh.
            splitContainer2.Panel1.Controls.Clear();
            splitContainer2.Panel2.Controls.Clear();
            TreeNode node = e.Node;
            // Top-level node 0 lists the machines and any other top-level node lists groups. A
            // child's Index is the controller index under node 0 and the group index under the
            // others.
            if (node.Parent == null)
            {
                Header_Disp(node.Text);
                if (node.Index == 0)
                {
                    Machine_Root_Disp();
                }
                else
                {
                    Group_Root_Disp();
                }
            }
            else if (node.Parent.Index == 0)
            {
                Header_Disp(node.Text);
                Machine_Disp(node.Index);
            }
            else
            {
                Header_Disp(node.Text);
                Group_Disp(node.Index);
                // Only group pages show the footer, for the controller currently selected.
                footer_Disp(m_sel_index);
            }
        }

        /// <summary>
        /// A click in a group slot selects the controller shown there.
        /// </summary>
        private void Slot_Select(int d_inx)
        {
            TreeNode node = treeMachineView.SelectedNode;
            // Slots exist only on group pages, so with no selection, a top-level node or a machine
            // page there is nothing to select.
            if ((node == null) || (node.Parent == null) || (node.Parent.Index == 0))
            {
                return;
            }
            // Maps the slot to a controller index. For example, slot 2 on the page of group 3
            // selects m_gourp_brivaria[3].m_controller[2].
            m_sel_index = m_gourp_brivaria[node.Index].m_controller[d_inx];
            Title_label_color(d_inx);
            footer_Disp(m_sel_index);
        }

        public void Title_label_color(int d_inx)
        {
            for (int i = 0; i < (int)connection_num.MAX_connection; i++)
            {
                // Exactly one slot title, d_inx, is highlighted; an index outside 0-5 leaves all
                // six white.
                title_lbl[i].BackColor = (i == d_inx) ? Color.LightSkyBlue : Color.White;
            }
        }

        /// <summary>
        /// Shows the input range of the focused field in the status bar.
        /// </summary>
        public void Para_Rang_Label(string str)
        {
            range_label.Text = str;
        }

        public void make_cmb(ref ComboBox cmb, struct_cmbbox[] tbl)
        {
            // Arrays may be sized larger than filled; the first empty entry ends the list.
            int cnt = 0;
            // Counts up to the first entry with a null Name or the end of the array. For example,
            // a 10-entry table with 4 filled gives cnt 4 and a 4-item list.
            while ((cnt < tbl.Length) && (tbl[cnt].Name != null))
            {
                cnt++;
            }
            struct_cmbbox[] list = new struct_cmbbox[cnt];
            Array.Copy(tbl, list, cnt);
            // The binding is cleared before the member names are set, so they apply to the new
            // list rather than to a bound old one.
            cmb.DataSource = null;
            cmb.DisplayMember = "Name";
            cmb.ValueMember = "Value";
            cmb.DataSource = list;
        }

        /// <summary>
        /// Decimal point choices 0 to max, the value being the number of decimals.
        /// </summary>
        public void make_cmb_dp(ref ComboBox cmb, int max)
        {
            // max + 1 entries, so max 0 gives the single choice "0", and a negative max makes the
            // allocation throw.
            struct_cmbbox[] list = new struct_cmbbox[max + 1];
            string str = "0";
            for (int i = 0; i <= max; i++)
            {
                list[i] = new struct_cmbbox(i, str);
                // Traced for max 3: i 0 gives "0", i 1 gives "0.0", i 2 gives "0.00" and i 3 gives
                // "0.000", each entry's value being i.
                str = (i == 0) ? "0.0" : str + "0";
            }
            make_cmb(ref cmb, list);
        }

        private void menu_com_Click(object sender, EventArgs e)
        {
            com_setting();
        }

        private void menu_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menu_version_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once ShowDialog returns.
            using (VerInfo dlg = new VerInfo())
            {
                dlg.ShowDialog();
            }
        }
    }
}
