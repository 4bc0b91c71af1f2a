/*
 * Builds the footer strip of the main form and writes the live status and monitor values of the
 * controllers. footer_Disp clears splitContainer2.Panel2, adds the shared labels and three
 * buttons, then hands off to a per-model builder such as MR13_Button. Status_disp and Data_disp
 * first test the selected tree node, then paint s_pic lamps or fill vol_lbl texts. They do this
 * once for a single-controller node, or once per connection slot of a group that holds the
 * controller. disp_str_set turns one monitor value into text by error, raw code, graph flag, model
 * and option bits. The MR13 handlers check m_op_flg and m_sub again, open a settings dialog and
 * then call Para_Rang_Label.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using priroza.Properties;
using System.Windows.Forms.DataVisualization.Charting;

namespace priroza
{
    public partial class Priroza : Form
    {
        /* フッターを描くための関数 */
        /*------------------------*/
        /* 機種名の表示           */
        /* 詳細、初期化、ハードでエラー */
        /*------------------------*/
        public void footer_Disp(int inx)
        {
            //	/* ﾌｯﾀｰ表示 */
            splitContainer2.Panel2.Controls.Clear();

            // Panel2 was cleared just above, so each call rebuilds the strip from nothing instead
            // of stacking controls on top of an earlier model's. lbl_footer, footer_lable and the
            // three footer buttons are replaced by new instances on every call.
            lbl_footer = new System.Windows.Forms.Label();
            lbl_footer.Location = new System.Drawing.Point(5, 5);
            lbl_footer.Size = new System.Drawing.Size(105, 23);
            lbl_footer.Font = new System.Drawing.Font("MS UI Gothic", (float)9);
            lbl_footer.Text = Resources.MSG_CONTROLLER;
            lbl_footer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            splitContainer2.Panel2.Controls.Add(lbl_footer);

            footer_lable = new System.Windows.Forms.Label();
            footer_lable.Location = new System.Drawing.Point(115, 5);
            footer_lable.Size = new System.Drawing.Size(185, 23);
            footer_lable.Font = new System.Drawing.Font("MS UI Gothic", (float)9);
            footer_lable.ForeColor = Color.White;
            // FromArgb with three arguments takes red, green and blue, so M_INFO_SIZE is used here
            // as the red part. It must lie in 0 to 255, or FromArgb throws ArgumentException.
            footer_lable.BackColor = Color.FromArgb(M_INFO_SIZE, 80, 80);
            footer_lable.BorderStyle = BorderStyle.Fixed3D;
            footer_lable.Text = m_machine_type[inx].m_disp_name;
            footer_lable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // With UseMnemonic off, an ampersand in the display name is shown as written instead
            // of marking an access key.
            footer_lable.UseMnemonic = false;
            splitContainer2.Panel2.Controls.Add(footer_lable);

            //	/* 詳細機能 */
            m_details_btn = new System.Windows.Forms.Button();
            m_details_btn.Location = new System.Drawing.Point(308, 5);
            m_details_btn.Size = new System.Drawing.Size(GROUP_SIZE, 23);
            m_details_btn.Text = Resources.BTN_DISPLAY_DETAILS;	/* 詳細表示 */
            // Int32.Parse reads the font size from a resource string, so that string must hold a
            // plain integer or the call throws FormatException. The same parse is repeated for
            // every button built in this file.
            m_details_btn.Font = new System.Drawing.Font("MS UI Gothic", (float)System.Int32.Parse(Resources.BTN_FONT_SIZE));
            m_details_btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            splitContainer2.Panel2.Controls.Add(m_details_btn);
            // Bit 0 of m_acc_lock disables the button. The Click handler is still attached below,
            // so the button responds again as soon as Enabled is set back to true.
            if ((m_acc_lock & 1) == 1)
            {
                m_details_btn.Enabled = false;
            }
            m_details_btn.Click += new EventHandler(detial_btn_Click);

            m_com_btn = new System.Windows.Forms.Button();
            m_com_btn.Location = new System.Drawing.Point(409, 5);
            m_com_btn.Size = new System.Drawing.Size(GROUP_SIZE, 23);
            m_com_btn.Text = Resources.BTN_COM_MODE;	/* COMﾓｰﾄﾞ */
            m_com_btn.Font = new System.Drawing.Font("MS UI Gothic", (float)System.Int32.Parse(Resources.BTN_FONT_SIZE));
            m_com_btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            splitContainer2.Panel2.Controls.Add(m_com_btn);
            if ((m_acc_lock & 1) == 1)
            {
                m_com_btn.Enabled = false;
            }
            m_com_btn.Click += new EventHandler(com_btn_Click);

            m_default_btn = new System.Windows.Forms.Button();
            m_default_btn.Location = new System.Drawing.Point(510, 5);
            m_default_btn.Size = new System.Drawing.Size(GROUP_SIZE, 23);
            m_default_btn.Text = Resources.BTN_DEFAULT_SET;	/* 出荷時設定 */
            m_default_btn.Font = new System.Drawing.Font("MS UI Gothic", (float)System.Int32.Parse(Resources.BTN_FONT_SIZE));
            m_default_btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            splitContainer2.Panel2.Controls.Add(m_default_btn);
            if ((m_acc_lock & 1) == 1)
            {
                m_default_btn.Enabled = false;
            }
            m_default_btn.Click += new EventHandler(default_btn_Click);
            String type_name;
            // The model buttons are picked from the entry at m_sel_index, not from the inx
            // argument. They start at (5, 33), one row below the footer controls placed at y = 5.
            type_name = m_machine_type.TypeNameGet(m_machine_type[m_sel_index].m_type_name);
            if (type_name == Resources.MSG_SR90)
            {
                SR90_Button(5, 33);
            }
            else if (type_name == Resources.MSG_SR80)
            {
                SR80_Button(5, 33);
            }
            else if (type_name == Resources.MSG_SR23)
            {
                SR23_Button(5, 33);
            }
            else if (type_name == Resources.MSG_SRS10A)
            {
                SRS10A_Button(5, 33);
            }
            else if (type_name == Resources.MSG_FP93)
            {
                FP93_Button(5, 33);
            }
            else if (type_name == Resources.MSG_FP23)
            {
                FP23_Button(5, 33);
            }
            else if (type_name == Resources.MSG_FP30 || type_name == Resources.MSG_SRP30)
            {
                // FP30 and SRP30 share one builder.
                FP33_Button(5, 33);
            }
            else if (type_name == Resources.MSG_SD24)
            {
                sd24_Button(5, 33);
            }
            else if (type_name == Resources.MSG_SD16A)
            {
                sd16a_Button(5, 33);
            }
            else if (type_name == Resources.MSG_MR13)
            {
                // A type name that matches none of these branches leaves only the footer labels
                // and the three shared buttons.
                MR13_Button(5, 33);
            }
            else if (type_name == Resources.MSG_MRM57)
            {
                MRM57_Button(5, 33);
            }
            return;
        }


        /***********************************************/
        /* 0=nothing,1=C,2=F                          */
        /***********************************************/
        public string get_unit(int unit_no)
        {
            // Only none and unit_C are tested. Any other number, including one outside the enum,
            // falls through to "F"; for example, unit_no 7 returns "F".
            string temper_unit = "";
            if (unit_no == (short)tempe_unit.none)
            {
                temper_unit = "";
            }
            else if (unit_no == (short)tempe_unit.unit_C)
            {
                temper_unit = "C";
            }
            else
            {
                temper_unit = "F";
            }
            return temper_unit;
        }
        /************************************************/
        /*  0=OFF 1=ON                         			*/
        /************************************************/
        public void Status_disp(int inx, int s_inx, int err = (int)disp_err.err_nomal)
        {
            string status_mode;
            string status_com;
            string[] split_str = new string[CSV_10MIN];
            // The shared machineInfo_Ini reader is pointed at Machine_info.ini on every call,
            // before the lookup below.
            machineInfo_Ini.SetFileName("Machine_info.ini");
            String type_name;
            type_name = m_machine_type.TypeNameGet(m_machine_type[inx].m_type_name);
            // The key is the status index followed by "s", inside the section named after the
            // controller type. For example, s_inx 3 looks up key "3s". A missing key gives the
            // empty default, and the method returns without drawing.
            status_mode = s_inx + "s";
            status_com = machineInfo_Ini.GetIniString(type_name, status_mode, "");
            if (status_com == "")
            {
                return;
            }
            String s = status_com;
            char[] delimiterChars = { ',' };
            // Split replaces the array allocated above. The INI value must hold at least
            // (int)led_color.led_on + 1 comma-separated fields, or the index used further down
            // throws IndexOutOfRangeException.
            split_str = s.Split(delimiterChars);
            // With no node selected, or with a root node selected, there is no controller or group
            // to draw for, and the method returns.
            if (treeMachineView.SelectedNode == null)
            {
                return;
            }
            if (treeMachineView.SelectedNode.Parent == null)
            {
                return;
            }
            SolidBrush myBrush = new SolidBrush(Color.FromArgb(0, 0, 0));
            // A node under NODE_DRATELIO is matched against inx by its own index, and its lamps
            // live in row 0 of s_pic. Any other parent text is handled as a group node in the else
            // branch.
            if (treeMachineView.SelectedNode.Parent.Text == Resources.NODE_DRATELIO)
            {
                if (inx != treeMachineView.SelectedNode.Index)
                {
                    return;
                }
                // A new bitmap the size of the picture box is drawn here and then assigned as its
                // Image, so each call replaces the lamp picture as a whole.
                Bitmap b = new Bitmap(s_pic[0, s_inx].Width, s_pic[0, s_inx].Height);
                Graphics g = Graphics.FromImage(b);
                // Any error paints red. Otherwise an active status (address set and data not OFF)
                // shows green and an inactive one black. A "1" in the led_on field of the INI
                // entry swaps the two. For example, data OFF with led_on "1" gives LimeGreen,
                // while data ON with led_on "1" gives Black.
                if (err != (short)disp_err.err_nomal)
                {
                    myBrush.Color = Color.Red;
                }
                else
                {
                    if ((m_machine_type[inx].m_status_com[s_inx].com_adress != null) && (m_machine_type[inx].m_status_com[s_inx].data != (int)ON_OFF.OFF))
                    {
                        if (split_str[(int)led_color.led_on] == "1")
                        {
                            myBrush.Color = Color.Black;
                        }
                        else
                        {
                            myBrush.Color = Color.LimeGreen;
                        }
                    }
                    else
                    {
                        if (split_str[(int)led_color.led_on] == "1")
                        {
                            myBrush.Color = Color.LimeGreen;
                        }
                        else
                        {
                            myBrush.Color = Color.Black;
                        }
                    }
                }
                // Only the rectangle given by led_disp is filled, and the Graphics object is
                // released before the bitmap is handed to the picture box.
                g.FillRectangle(myBrush, (int)led_disp.led_x, (int)led_disp.led_y, (int)led_disp.led_w, (int)led_disp.led_h);
                g.Dispose();

                s_pic[0, s_inx].Image = b;
            }
            else
            {
                // A group node holds MAX_connection controller slots. Every slot whose
                // m_controller entry equals inx gets its own lamp in column conn of s_pic. A
                // controller listed in two slots is therefore drawn twice, with the same colour
                // rule as the single-controller branch.
                int tre_inx = treeMachineView.SelectedNode.Index;
                for (int conn = 0; conn < (int)connection_num.MAX_connection; conn++)
                {
                    if (inx == m_gourp_brivaria[tre_inx].m_controller[conn])
                    {
                        Bitmap b = new Bitmap(s_pic[conn, s_inx].Width, s_pic[conn, s_inx].Height);
                        Graphics g = Graphics.FromImage(b);
                        if (err != (short)disp_err.err_nomal)
                        {
                            myBrush.Color = Color.Red;
                        }
                        else
                        {
                            if ((m_machine_type[inx].m_status_com[s_inx].com_adress != null) && (m_machine_type[inx].m_status_com[s_inx].data != (int)ON_OFF.OFF))
                            {
                                if (split_str[(int)led_color.led_on] == "1")
                                {
                                    myBrush.Color = Color.Black;
                                }
                                else
                                {
                                    myBrush.Color = Color.LimeGreen;
                                }
                            }
                            else
                            {
                                if (split_str[(int)led_color.led_on] == "1")
                                {
                                    myBrush.Color = Color.LimeGreen;
                                }
                                else
                                {
                                    myBrush.Color = Color.Black;
                                }
                            }
                        }
                        g.FillRectangle(myBrush, (int)led_disp.led_x, (int)led_disp.led_y, (int)led_disp.led_w, (int)led_disp.led_h);
                        g.Dispose();

                        s_pic[conn, s_inx].Image = b;
                    }
                }
            }
            // One brush serves all lamps drawn in this call; its colour is reset before each fill,
            // and it is released once here.
            myBrush.Dispose();
        }

        public void Data_disp(int inx, int m_inx, int err = (int)disp_err.err_nomal)
        {
            if (treeMachineView.SelectedNode == null)
            {
                return;
            }
            if (treeMachineView.SelectedNode.Parent == null)
            {
                return;
            }
            
            // The same selection rule as in Status_disp applies. A single-controller node updates
            // column 0 only when its index equals inx. A group node calls disp_str_set once for
            // each connection slot that holds inx, passing the slot as g_inx.
            if (treeMachineView.SelectedNode.Parent.Text == Resources.NODE_DRATELIO)
            {
                if (inx != treeMachineView.SelectedNode.Index)
                {
                    return;
                }
                disp_str_set(err,inx,0,m_inx);
            }
            else
            {
                int tre_inx = treeMachineView.SelectedNode.Index;
                for (int conn=0; conn < (int)connection_num.MAX_connection; conn++ )
                {
                    if(inx == m_gourp_brivaria[tre_inx].m_controller[conn])
                    {
                         disp_str_set(err,inx,conn,m_inx);
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Writes the text for monitor item m_inx of controller inx into vol_lbl[g_inx, m_inx]. The
        /// tests run in a fixed order: communication error, then the HHHH, LLLL and bar codes in
        /// the raw data, then the graph flag, then the model type. The first match sets the text.
        /// Without a monitor address the label is left unchanged.
        /// </summary>
        public void disp_str_set(int err,int inx,int g_inx,int m_inx)
        {
            if (m_machine_type[inx].m_monitor_com[m_inx].com_adress != null)
            {
                // The raw value is read as a short, so the special codes are compared with the
                // signed values of data_mode.
                short data_set = m_machine_type[inx].m_monitor_com[m_inx].data;
                if (err != (short)disp_err.err_nomal)
                {
                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_ERR;
                }
                else
                {
                    if (data_set == (short)data_mode.data_hhhh)
                    {
                        vol_lbl[g_inx, m_inx].Text = Resources.MSG_HHHH;
                    }
                    else if (data_set == (short)data_mode.data_llll)
                    {
                        // An LLLL code on an item whose graph flag is not proglem_no shows LLLL.
                        // On the program item the same code stands for program state, and its text
                        // depends on the model.
                        if (m_machine_type[inx].m_monitor_com[m_inx].graph_flg != (short)graph_c.proglem_no)
                        {
                            vol_lbl[g_inx, m_inx].Text = Resources.MSG_LLLL;
                        }
                        else	/* 0x8000(-32768)=PRG */
                        {
                            // The || skips Substring for MRM57. For any other name, Substring(0,
                            // 3) needs at least three characters or it throws
                            // ArgumentOutOfRangeException. A model that matches neither branch
                            // keeps its previous label text.
                            if ((m_machine_type[inx].m_type_name == "MRM57") || (m_machine_type[inx].m_type_name.Substring(0, 3) == "SRS"))
                            {
                                vol_lbl[g_inx, m_inx].Text = Resources.MSG_PROG;
                                // Bit 0 of m_prog_flg chooses the RUN or RST suffix, here and in
                                // every program branch below.
                                if ((m_machine_type[inx].m_prog_flg & 1) == 1)
                                {
                                    vol_lbl[g_inx, m_inx].Text += Resources.MSG__RUN;
                                }
                                else
                                {
                                    vol_lbl[g_inx, m_inx].Text += Resources.MSG__RST;
                                }
                            }
                            else if (m_machine_type[inx].m_type_name == "MR13")
                            {
                                // On the MR13, program state is shown only for sub address
                                // fix_mode; any other sub address shows MSG_FIX for the same code.
                                if (m_machine_type[inx].m_sub == (int)oparation_mode.fix_mode)
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_PROG;
                                    if ((m_machine_type[inx].m_prog_flg & 1) == 1)
                                    {
                                        vol_lbl[g_inx, m_inx].Text += Resources.MSG__RUN;
                                    }
                                    else
                                    {
                                        vol_lbl[g_inx, m_inx].Text += Resources.MSG__RST;
                                    }
                                }
                                else
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_FIX;
                                }
                            }
                        }
                    }
                    else if (data_set == (short)data_mode.data_bar)
                    {
                        vol_lbl[g_inx, m_inx].Text = Resources.MSG_BAR;

                    }
                    else
                    {
                        // For the program item, MR13, SRS and MRM57 split fixed-value from program
                        // display on the prg_end bit of the data. Other models compare the whole
                        // value with prog_mode.fix_run instead.
                        if (m_machine_type[inx].m_monitor_com[m_inx].graph_flg == (short)graph_c.proglem_no)
                        {
                            if (m_machine_type[inx].m_type_name == "MR13")
                            {
                                // MR13 example: data with prg_end clear shows MSG_FIX whatever the
                                // sub address. With the bit set, sub address fix_mode gives PROG
                                // plus RUN or RST, and any other sub address gives MSG_FIX.
                                if ((m_machine_type[inx].m_monitor_com[m_inx].data & (int)run_end.prg_end) == 0)
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_FIX;
                                }
                                else
                                {
                                    if (m_machine_type[inx].m_sub == (int)oparation_mode.fix_mode)
                                    {
                                        vol_lbl[g_inx, m_inx].Text = Resources.MSG_PROG;
                                        if ((m_machine_type[inx].m_prog_flg & 1) == 1)
                                        {
                                            vol_lbl[g_inx, m_inx].Text += Resources.MSG__RUN;
                                        }
                                        else
                                        {
                                            vol_lbl[g_inx, m_inx].Text += Resources.MSG__RST;
                                        }
                                    }
                                    else
                                    {
                                        vol_lbl[g_inx, m_inx].Text = Resources.MSG_FIX;
                                    }
                                }
                            }
                            else if (m_machine_type[inx].m_type_name.Substring(0, 3) == "SRS")
                            {
                                // SRS models build their suffix as "_" plus MSG_EXE, MSG_STBY,
                                // MSG_RUN or MSG_RST. They also add a suffix to FIX, which the
                                // MR13 branch does not.
                                if ((m_machine_type[inx].m_monitor_com[m_inx].data & (int)run_end.prg_end) == 0)
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_FIX;
                                    if ((m_machine_type[inx].m_prog_flg & 1) == 1)
                                    {
                                        vol_lbl[g_inx, m_inx].Text += "_" + Resources.MSG_EXE;
                                    }
                                    else
                                    {
                                        vol_lbl[g_inx, m_inx].Text += "_" + Resources.MSG_STBY;
                                    }
                                }
                                else
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_PROG;
                                    if ((m_machine_type[inx].m_prog_flg & 1) == 1)
                                    {
                                        vol_lbl[g_inx, m_inx].Text += "_" + Resources.MSG_RUN;
                                    }
                                    else
                                    {
                                        vol_lbl[g_inx, m_inx].Text += "_" + Resources.MSG_RST;
                                    }
                                }
                            }
                            else if (m_machine_type[inx].m_type_name == "MRM57")
                            {
                                if ((m_machine_type[inx].m_monitor_com[m_inx].data & (int)run_end.prg_end) == 0)
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_FIX;
                                }
                                else
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_PROG;
                                }
                                // MRM57 appends the RUN or RST suffix to both FIX and PROG.
                                if ((m_machine_type[inx].m_prog_flg & 1) == 1)
                                {
                                    vol_lbl[g_inx, m_inx].Text += Resources.MSG__RUN;
                                }
                                else
                                {
                                    vol_lbl[g_inx, m_inx].Text += Resources.MSG__RST;
                                }
                            }
                            else
                            {
                                // Only an exact match with fix_run shows FIX. Every other value,
                                // including one with extra bits set, shows PROG.
                                if (m_machine_type[inx].m_monitor_com[m_inx].data == (int)prog_mode.fix_run)
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_FIX;
                                }
                                else
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_PROG;
                                }
                                if ((m_machine_type[inx].m_prog_flg & 1) == 1)
                                {
                                    vol_lbl[g_inx, m_inx].Text += Resources.MSG__RUN;
                                }
                                else
                                {
                                    vol_lbl[g_inx, m_inx].Text += Resources.MSG__RST;
                                }
                            }
                        }
                        else if ((m_machine_type[inx].m_monitor_com[m_inx].graph_flg == (short)graph_c.runout_time ) ||	/* 動作時間 */
                                (m_machine_type[inx].m_monitor_com[m_inx].graph_flg == (short)graph_c.relay_count))	/* リレー作動回数 */
                        {
                            // Operating-time and relay-count items are formatted by get_time_data
                            // from the graph flag and the raw data. The bar and LLLL codes are
                            // tested earlier, so they never reach it.
                            vol_lbl[g_inx, m_inx].Text = get_time_data(m_machine_type[inx].m_monitor_com[m_inx].graph_flg,m_machine_type[inx].m_monitor_com[m_inx].data);
                        }
                        else if (m_machine_type[inx].m_monitor_com[m_inx].graph_flg == CSV_10MIN)
                        {/* SRP=10min */
                            // A graph flag equal to CSV_10MIN is tested before any model name, so
                            // it wins for every model. get_srptime_data gets the item's tim_md
                            // together with the raw data.
                            vol_lbl[g_inx, m_inx].Text = get_srptime_data(m_machine_type[inx].m_monitor_com[m_inx].tim_md, m_machine_type[inx].m_monitor_com[m_inx].data);
                        }
                        else if ((m_machine_type[inx].m_type_name == "SR23") || (m_machine_type[inx].m_type_name == "FP23"))
                        {
                            if (m_inx == (int)disp_type.mv1_disp)
                            {		// MV側であるか？
                                // The top three bits of m_op_flg are kept. The values 0 and
                                // 0x80000000 (bit 31 alone) show a bar on the MV item; every other
                                // combination shows the number. For example, m_op_flg 0xA0001234
                                // masks to 0xA0000000 and so shows the value.
                                uint pid_md = (uint)(m_machine_type[inx].m_op_flg & 0xE0000000u);
                                if( (pid_md == 0u) || (pid_md == 0x80000000u))
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_BAR;
                                }
                                else
                                {
                                    // dp 99 marks a variable decimal point, whose format string
                                    // comes from sp_form_make. Otherwise "F" plus dp fixes the
                                    // digits after the point: dp 2 gives "F2", and a value of 12.5
                                    // prints as 12.50.
                                    if (m_machine_type[inx].m_monitor_com[m_inx].dp == 99)
                                    {			// 不定小数
                                        vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, 99).ToString(sp_form_make(inx));
                                    }
                                    else
                                    {
                                        vol_lbl[g_inx,m_inx].Text = vol_dp_change(inx,data_set,m_machine_type[inx].m_monitor_com[m_inx].dp).ToString("F"+m_machine_type[inx].m_monitor_com[m_inx].dp);
                                    }
                                }
                            }
                            else
                            {		/* PV*/
                                if (m_machine_type[inx].m_monitor_com[m_inx].dp == 99)
                                {			/* 不定小数 */
                                    vol_lbl[g_inx,m_inx].Text = vol_dp_change(inx,data_set,99).ToString(sp_form_make(inx));
                                }
                                else
                                {
                                    vol_lbl[g_inx,m_inx].Text = vol_dp_change(inx,data_set,m_machine_type[inx].m_monitor_com[m_inx].dp).ToString("F"+m_machine_type[inx].m_monitor_com[m_inx].dp);
                                }
                            }
                        }
                        else if (m_machine_type[inx].m_type_name == "MR13")
                        {
                            // The MR13 wait-time item shows a number only on sub address fix_mode
                            // with the pid2_mode.wait_time bit set in m_op_flg. In every other
                            // case it shows a bar.
                            if (m_machine_type[inx].m_monitor_com[m_inx].graph_flg == (short)graph_c.wait_time)
                            {
                                if (m_machine_type[inx].m_sub != (int)oparation_mode.fix_mode)
                                {
                                    vol_lbl[g_inx, m_inx].Text = Resources.MSG_BAR;
                                }
                                else
                                {
                                    if ((m_machine_type[inx].m_op_flg & ((UInt32)pid2_mode.wait_time)) == 0)
                                    {
                                        vol_lbl[g_inx, m_inx].Text = Resources.MSG_BAR;
                                    }
                                    else
                                    {
                                        if (m_machine_type[inx].m_monitor_com[m_inx].dp == 99)
                                        {			// 不定小数
                                            vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, 99).ToString(sp_form_make(inx));
                                        }
                                        else
                                        {
                                            vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, m_machine_type[inx].m_monitor_com[m_inx].dp).ToString("F" + m_machine_type[inx].m_monitor_com[m_inx].dp);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (m_machine_type[inx].m_monitor_com[m_inx].dp == 99)
                                {			// 不定小数
                                    vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, 99).ToString(sp_form_make(inx));
                                }
                                else
                                {
                                    vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, m_machine_type[inx].m_monitor_com[m_inx].dp).ToString("F" + m_machine_type[inx].m_monitor_com[m_inx].dp);
                                }
                            }
                        }
                        else if ((m_machine_type[inx].m_type_name == "SD24") &&
                                  (m_machine_type[inx].m_monitor_com[m_inx].graph_flg == (short)graph_c.none))
                        {
                            // SD24 items with no graph flag show a bar from ANS onward in single
                            // mode, and from V_ANS onward in ALT_D mode. Every shown value uses
                            // the variable format, whatever dp holds.
                            if ((m_machine_type[inx].m_alt_cnt == (short)single_dual.single) && (m_inx >= (short)sd24_sin.ANS))
                            {
                                vol_lbl[g_inx, m_inx].Text = Resources.MSG_BAR;
                            }
                            else if ((m_machine_type[inx].m_alt_cnt == (short)single_dual.ALT_D) && (m_inx >= (short)sd24_dul.V_ANS))
                            {
                                vol_lbl[g_inx, m_inx].Text = Resources.MSG_BAR;
                            }
                            else
                            {
                                vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, 99).ToString(sp_form_make(inx));
                            }

                        }
                        else if ((m_machine_type[inx].m_type_name == "SD16A") &&
                                  (m_machine_type[inx].m_monitor_com[m_inx].graph_flg == (short)graph_c.none))
                        {
                            // SD16A items with no graph flag show a bar from V_INP onward in
                            // single mode. Otherwise they always use the variable format.
                            if ((m_machine_type[inx].m_alt_cnt == (short)sd16a_set.single) && (m_inx >= (short)sd16a_sin.V_INP))
                            {
                                vol_lbl[g_inx, m_inx].Text = Resources.MSG_BAR;
                            }
                            else
                            {
                                vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, 99).ToString(sp_form_make(inx));
                            }
                        }
                        else
                        {
                            // All remaining models and items use the plain dp rule, choosing the
                            // variable format for dp 99 and "F" plus dp for anything else.
                            if (m_machine_type[inx].m_monitor_com[m_inx].dp == 99)
                            {			// 不定小数
                                vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, 99).ToString(sp_form_make(inx));
                            }
                            else
                            {
                                vol_lbl[g_inx, m_inx].Text = vol_dp_change(inx, data_set, m_machine_type[inx].m_monitor_com[m_inx].dp).ToString("F" + m_machine_type[inx].m_monitor_com[m_inx].dp);
                            }
                        }
                    }
                }
            }
        }
        /* MR13-----------------------------------------------------*/

        /* m_op_flg bits of the MR13 (MR13_Type): 26 program, 25 events, 22-23 remote, 21 DI */
        public enum op_mode : uint
        {
            op_none = 0,
            /// <summary>
            /// op_controller and op_prg share one value, so the controller test in MR13_Button also
            /// matches the PROG and program PID rows. op_ev1 to op_ev3 share one value too, so the
            /// three event buttons appear and disappear together.
            /// </summary>
            op_controller = 0x04000000,     // the run page goes with the program option
            op_prg = 0x04000000,
            op_ev1 = 0x02000000,
            op_ev2 = 0x02000000,
            op_ev3 = 0x02000000,
            /// <summary>
            /// The REM row combines op_rem0 and op_remlock and is shown when either bit is set.
            /// </summary>
            op_rem0 = 0x00400000,
            op_remlock = 0x00800000,
            op_di = 0x00200000,
        }
        /// <summary>
        /// pid2_mode.wait_time has the same value as op_mode.op_prg. The MR13 wait-time value in
        /// disp_str_set therefore follows the program bit.
        /// </summary>
        public enum pid2_mode : uint { wait_time = 0x04000000 }
        /* the MR13's sub address 1 is the channel that runs fixed-value and program control */
        public enum oparation_mode { fix_mode = 1 }
        /// <summary>
        /// The values 0 to 10 are the combo values built in make_mr13ev_cmb, with 0 shown as OFF.
        /// </summary>
        public enum event_info { ev_set_off, ev_set_1, ev_set_2, ev_set_3, ev_set_4, ev_set_5, ev_set_6, ev_set_7, ev_set_8, ev_set_9, ev_set_10 }
        /// <summary>
        /// EV_1 to EV_3 are cast to Int16 and passed to MR13_Event by the three event handlers.
        /// </summary>
        public enum event_num { EV_1, EV_2, EV_3 }
        /* PID group of MR13_PID: 0 fixed-value control, 1-3 the program's */
        public enum pid_set_num { SEL_DEF, PID_1, PID_2, PID_3 }
        /// <summary>
        /// The AT handler uses 0x0104 as the read address and MR13_INIT, 0x0184, as the write
        /// address.
        /// </summary>
        public enum start_adr { REG_PARA_AT = 0x0104 }
        public enum wite_adr { MR13_INIT = 0x0184 }

        // One row per handler of MR13_Button, in the same order.
        internal sr90_btn_tbl[] mr13_btn_info =
        {
            new sr90_btn_tbl((uint)op_mode.op_controller, Resources.MSG_CONTROLLER),
            new sr90_btn_tbl(0, Resources.MSG_SV_SET),
            new sr90_btn_tbl(0, Resources.MSG_AT_SET),
            new sr90_btn_tbl(0, Resources.MSG_PID_SET),
            new sr90_btn_tbl((uint)op_mode.op_ev1, Resources.MSG_EV1_SET),
            new sr90_btn_tbl((uint)op_mode.op_ev2, Resources.MSG_EV2_SET),
            new sr90_btn_tbl((uint)op_mode.op_ev3, Resources.MSG_EV3_SET),
            new sr90_btn_tbl(0, Resources.MSG_MISC_SET),
            new sr90_btn_tbl(0, Resources.MSG_MISC2_SET),
            new sr90_btn_tbl((uint)op_mode.op_di, Resources.MSG_DI_SET),
            new sr90_btn_tbl((uint)(op_mode.op_rem0 | op_mode.op_remlock), Resources.MSG_REM_SET),
            new sr90_btn_tbl(0, Resources.MSG_ACT_SET),
            new sr90_btn_tbl(0, Resources.MSG_RANGE_SET),
            new sr90_btn_tbl((uint)op_mode.op_prg, Resources.MSG_PROG_SET),
            new sr90_btn_tbl((uint)op_mode.op_prg, Resources.MSG_PRG_PID1_SET),
            new sr90_btn_tbl((uint)op_mode.op_prg, Resources.MSG_PRG_PID2_SET),
            new sr90_btn_tbl((uint)op_mode.op_prg, Resources.MSG_PRG_PID3_SET),
        };

        // The MR13 input type (m_op_flg bits 29-31, coded as for the SR80) picks the SR80 range list.
        internal struct_cmbbox[] mr13_range
        {
            // Each get builds a new array of the five SR80 lists and indexes it with mr13_input.
            // The result therefore follows the current m_op_flg of the selected controller.
            get { return new[] { sr80_range_th, sr80_range_pt, sr80_range_mv, sr80_range_v, sr80_range_ma }[mr13_input()]; }
        }
        internal range_tbl[,] mr13_tbl
        {
            get { return new[] { sr80_tbl_th, sr80_tbl_pt, sr80_tbl_mv, sr80_tbl_v, sr80_tbl_ma }[mr13_input()]; }
        }
        int mr13_input()
        {
            // Shifting right by 29 leaves the top three bits, 0 to 7, and Math.Min caps them at 4,
            // so codes 5, 6 and 7 all select the fifth list. For example, m_op_flg 0x40000000
            // gives 2 and picks sr80_range_mv, while 0xE0000000 gives 7, capped to 4.
            return (int)Math.Min(m_machine_type[m_sel_index].m_op_flg >> 29, 4u);
        }

        /// <summary>
        /// Builds the MR13 buttons in two passes over mr13_btn_info. The first pass counts the rows
        /// that will show, so mr13_button can be sized. The second pass creates and places them.
        /// Both passes must keep the same tests, or the second one writes past the array or leaves
        /// slots unset.
        /// </summary>
        public void MR13_Button(int x, int y)
        {
            Int16 conter = 0;
            int dp_x = x;
            int dp_y = y;
            UInt32 op_flg = m_machine_type[m_sel_index].m_op_flg;
            for (int i = 0; i < mr13_btn_info.Length; i++ )
            {
                // Rows with op_inf 0 always show, and an option row shows when any of its bits is
                // set in op_flg. Rows equal to op_controller, which includes the op_prg rows, are
                // dropped off sub address fix_mode. For example, m_sub 2 with bit 26 set drops
                // five rows, leaving at most 12 buttons.
                if (mr13_btn_info[i].op_inf == (UInt32)op_mode.op_none)
                {
                    conter++;
                }
                else if ((mr13_btn_info[i].op_inf & op_flg) != (UInt32)op_mode.op_none)
                {
                    if ((mr13_btn_info[i].op_inf == (UInt32)op_mode.op_controller) && (m_machine_type[m_sel_index].m_sub != (int)oparation_mode.fix_mode))
                    {

                    }
                    else
                    {
                        conter++;
                    }
                }
            }
            /* ﾎﾞﾀﾝの作成 */
            mr13_button = new Button[conter];

            // Row i of mr13_btn_info is wired to first[i]. A row without an entry at the same
            // position here throws IndexOutOfRangeException when its button is built.
            msg_func[] first = new msg_func[] { mr13_Contriller_Click,	/* コントローラ */
                                                    mr13_SV_Click,			/* SV */
                                                    mr13_AT_Click,			/* AT */ 
                                                    mr13_PID_Click,			/* PID */
                                                    mr13_EV1_Click,			/* EV1 */
                                                    mr13_EV2_Click,			/* EV2 */
                                                    mr13_EV3_Click,			/* EV3 */
                                                    mr13_MISC_Click,			/* Misc */
                                                    mr13_MISC2_Click,		/* Misc2 */
                                                    mr13_DI_Click,			/* DI*/
                                                    mr13_REM_Click,			/* REM */
                                                    mr13_ACT_Click,			/* 動作 */
                                                    mr13_RANGE_Click,		/* 入力レンジ */
                                                    mr13_PROG_Click,		/* PROG */
                                                    mr13_PRG_PID1_Click,		/* PID1 */
                                                    mr13_PRG_PID2_Click,		/* PID2 */
                                                    mr13_PRG_PID3_Click		/* PID3 */
                                                    };

            // conter restarts at 0. It now counts the buttons placed, which is also the next free
            // slot of mr13_button.
            conter = 0;
            for (int i = 0; i < mr13_btn_info.Count(); i++)
            {
                if (mr13_btn_info[i].op_inf == (UInt32)op_mode.op_none)
                {
                    mr13_button[conter] = new Button();
                    mr13_button[conter].Location = new System.Drawing.Point(dp_x, dp_y);
                    mr13_button[conter].Size = new System.Drawing.Size(GROUP_SIZE, 23);
                    mr13_button[conter].Text = mr13_btn_info[i].md_str;
                    mr13_button[conter].Font = new System.Drawing.Font("MS UI Gothic", (float)System.Int32.Parse(Resources.BTN_FONT_SIZE));
                    mr13_button[conter].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    splitContainer2.Panel2.Controls.Add(mr13_button[conter]);
                    if ((m_acc_lock & 1) == 1)
                    {
                        mr13_button[conter].Enabled = false;
                    }
                    mr13_button[conter].Click += new EventHandler(first[i]);
                    
                    // Each button moves the next one GROUP_SIZE plus x_add to the right. Once dp_x
                    // passes GROUP_SIZE times conn_4 plus conn_3 gaps of x_add, the next button
                    // starts a new row at the original x, y_add lower.
                    dp_x += (GROUP_SIZE+(int)btn_dp.x_add);
                    if (dp_x > (GROUP_SIZE * (int)conn_num.conn_4) + (((int)conn_num.conn_3) * (int)btn_dp.x_add))
                    {
                        dp_x = x;
                        dp_y += (int)btn_dp.y_add;
                    }
                    conter++;
                }

                else if ((mr13_btn_info[i].op_inf & op_flg) != (uint)op_mode.op_none)
                {
                    /* ラン無しは抜く */
                    if ((mr13_btn_info[i].op_inf == (UInt32)op_mode.op_controller) && (m_machine_type[m_sel_index].m_sub != (int)oparation_mode.fix_mode))
                    {

                    }
                    else
                    {
                        mr13_button[conter] = new Button();
                        mr13_button[conter].Location = new System.Drawing.Point(dp_x, dp_y);
                        mr13_button[conter].Size = new System.Drawing.Size(GROUP_SIZE, 23);
                        mr13_button[conter].Text = mr13_btn_info[i].md_str;
                        mr13_button[conter].Font = new System.Drawing.Font("MS UI Gothic", (float)System.Int32.Parse(Resources.BTN_FONT_SIZE));
                        mr13_button[conter].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        splitContainer2.Panel2.Controls.Add(mr13_button[conter]);
                        if ((m_acc_lock & 1) == 1)
                        {
                            mr13_button[conter].Enabled = false;
                        }
                        mr13_button[conter].Click += new EventHandler(first[i]);
                        dp_x += (GROUP_SIZE+(int)btn_dp.x_add);
                        if (dp_x > (GROUP_SIZE * (int)conn_num.conn_4) + (((int)conn_num.conn_3) * (int)btn_dp.x_add))
                        {
                            dp_x = x;
                            dp_y += (int)btn_dp.y_add;
                        }
                        conter++;
                    }
                }
                
            }
	    }

        private void mr13_Contriller_Click(object sender, EventArgs e)
        {
            // The handler repeats the tests MR13_Button used. Without the controller bit, or on a
            // sub address other than fix_mode, the click does nothing.
            if ((m_machine_type[m_sel_index].m_op_flg & (UInt32)op_mode.op_controller) == (UInt32)op_mode.op_none)
            {				// p89 コントローラ
            }
            else if (m_machine_type[m_sel_index].m_sub != (int)oparation_mode.fix_mode)		// ラン状態か？
            {
            }
            else
            {
                // The dialog is disposed when the using block ends. Para_Rang_Label("") runs only
                // after ShowDialog returns, and any exception from either call is caught and
                // dropped, so the click ends without a message.
                using (MR13_Controller frm = new MR13_Controller(this))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void mr13_SV_Click(object sender, EventArgs e)
        {
            // The MR13 reuses the SR90 SV dialog, with the same close-then-refresh pattern as the
            // other handlers.
            using (SR90_SV frm = new SR90_SV(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                }
            }
        }

        private void mr13_AT_Click(object sender, EventArgs e)
        {
            com_bit at_info;
            // com_bit is a struct local filled field by field, so every field must be assigned
            // before it is passed to ComMode or the code does not compile. The two addresses, the
            // data bit, the title and the ON and OFF texts go to ComMode together, with r_data
            // starting at OFF.
            at_info.com_adr = (Int16)start_adr.REG_PARA_AT;	/* AD=0x104 */
            at_info.write_adr = (Int16)wite_adr.MR13_INIT;	/* 初期化 */
            at_info.data_bit = 1;
            at_info.title_name = Resources.MSG_AT;		/* [AT] */
            at_info.on_str = Resources.MSG_ON;	/* [ON] */
            at_info.off_str = Resources.MSG_OFF;	/* [OFF] */
            at_info.com_cntl = true;
            at_info.r_data = (int)ON_OFF.OFF;
            using (ComMode cmMode_btn = new ComMode(this, at_info))
            {
                try
                {
                    cmMode_btn.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                }
            }
        }
        private void mr13_PID_Click(object sender, EventArgs e)
        {
            // The general PID button opens group SEL_DEF. The three program PID buttons pass PID_1
            // to PID_3 to the same dialog.
            using (MR13_PID frm = new MR13_PID(this,(Int16)pid_set_num.SEL_DEF))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                }
            }
        }
        private void mr13_EV1_Click(object sender, EventArgs e)
        {
            // op_ev1 to op_ev3 are one bit, so this combined mask tests that single bit. The same
            // test guards all three event handlers.
            if ((m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_ev1 | (UInt32)op_mode.op_ev2 | (UInt32)op_mode.op_ev3)) == (UInt32)op_mode.op_none)
            {				// p89 EV1-3

            }
            else
            {
                // EV_1 is the value handed to MR13_Event here; the EV2 and EV3 handlers pass EV_2
                // and EV_3.
                using (MR13_Event frm = new MR13_Event(this,(Int16)event_num.EV_1))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }

            }
        }
        private void mr13_EV2_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_ev1 | (UInt32)op_mode.op_ev2 | (UInt32)op_mode.op_ev3)) == (UInt32)op_mode.op_none)
            {				// p89 EV1-3
            }
            else
            {
                using (MR13_Event frm = new MR13_Event(this,(Int16)event_num.EV_2))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }

        }
        private void mr13_EV3_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_ev1 | (UInt32)op_mode.op_ev2 | (UInt32)op_mode.op_ev3)) == (UInt32)op_mode.op_none)
            {				// p89 EV1-3
            }
            else
            {
                using (MR13_Event frm = new MR13_Event(this,(Int16)event_num.EV_3))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Misc, Misc2, SV, AT, PID, action and range open with no option check.
        /// </summary>
        private void mr13_MISC_Click(object sender, EventArgs e)
        {
            using (MR13_Misc frm = new MR13_Misc(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                }
            }
        }
        private void mr13_MISC2_Click(object sender, EventArgs e)
        {
            using (MR13_Misc2 frm = new MR13_Misc2(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                }
            }
        }
        private void mr13_DI_Click(object sender, EventArgs e)
        {
            // Without the DI option bit the click does nothing.
            if ((m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_di)) == (UInt32)op_mode.op_none)
            {
            }
            else
            {
                using (MR13_DI frm = new MR13_DI(this))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void mr13_REM_Click(object sender, EventArgs e)
        {
            // Either remote bit opens the shared SR80 remote dialog.
            if ((m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_rem0 | (UInt32)op_mode.op_remlock)) == (UInt32)op_mode.op_none)
            {
            }
            else
            {
                using (SR80_REM frm = new SR80_REM(this))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void mr13_ACT_Click(object sender, EventArgs e)
        {
            using (MR13_ACT frm = new MR13_ACT(this))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                }
            }
        }
        private void mr13_RANGE_Click(object sender, EventArgs e)
        {
            range_set_tbl range_set;
            // mr13_range and mr13_tbl are read at click time, so both lists match the input code
            // m_op_flg holds at that moment. range_set_tbl is a struct local, so both fields must
            // be set before it is passed to SR80_Range.
            range_set.cmb = mr13_range;
            range_set.mnmx = mr13_tbl;
            using (SR80_Range frm = new SR80_Range(this,range_set))
            {
                try
                {
                    frm.ShowDialog();
                    Para_Rang_Label("");
                }
                catch
                {
                }
            }
        }
        private void mr13_PROG_Click(object sender, EventArgs e)
        {
            // Program settings need both sub address fix_mode and the program bit, which are the
            // same conditions that keep this row in MR13_Button. If either is missing, the click
            // does nothing.
            if ((m_machine_type[m_sel_index].m_sub != (int)oparation_mode.fix_mode) || 
                (m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_prg)) == (UInt32)op_mode.op_none)
            {
                
            }
            else
            {
                using (MR13_PROG frm = new MR13_PROG(this))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void mr13_PRG_PID1_Click(object sender, EventArgs e)
        {
            // The program PID groups use the same test as the PROG handler.
            if ((m_machine_type[m_sel_index].m_sub != (int)oparation_mode.fix_mode) || 
                (m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_prg)) == (UInt32)op_mode.op_none)
            {
            }
            else
            {
                using (MR13_PID frm = new MR13_PID(this,(Int16)pid_set_num.PID_1))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void mr13_PRG_PID2_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_sub != (int)oparation_mode.fix_mode) || 
                (m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_prg)) == (UInt32)op_mode.op_none)
            {
            }
            else
            {
                using (MR13_PID frm = new MR13_PID(this,(Int16)pid_set_num.PID_2))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void mr13_PRG_PID3_Click(object sender, EventArgs e)
        {
            if ((m_machine_type[m_sel_index].m_sub != (int)oparation_mode.fix_mode) || 
                (m_machine_type[m_sel_index].m_op_flg & ((UInt32)op_mode.op_prg)) == (UInt32)op_mode.op_none)
            {
            }
            else
            {
                using (MR13_PID frm = new MR13_PID(this,(Int16)pid_set_num.PID_3))
                {
                    try
                    {
                        frm.ShowDialog();
                        Para_Rang_Label("");
                    }
                    catch
                    {
                    }
                }
            }
        }
        /* MR13イベント*/
        public void make_mr13ev_cmb(ref ComboBox cmb,int di_inx = (int)di_num.di_none)
        {
            // The list has eleven entries, OFF plus 1 to 10, each with the value of its event_info
            // position. Single digits get a leading space so their text is as wide as "10".
            struct_cmbbox[] ev_inf = new struct_cmbbox[] {
                new struct_cmbbox((int)event_info.ev_set_off,"OFF"),	// 0:OFF
                new struct_cmbbox((int)event_info.ev_set_1," 1"),	// 1
                new struct_cmbbox((int)event_info.ev_set_2," 2"),	// 2
                new struct_cmbbox((int)event_info.ev_set_3," 3"),	// 3
                new struct_cmbbox((int)event_info.ev_set_4," 4"),	// 4
                new struct_cmbbox((int)event_info.ev_set_5," 5"),	// 5
                new struct_cmbbox((int)event_info.ev_set_6," 6"),	// 6
                new struct_cmbbox((int)event_info.ev_set_7," 7"),	// 7
                new struct_cmbbox((int)event_info.ev_set_8," 8"),	// 8
                new struct_cmbbox((int)event_info.ev_set_9," 9"),	// 9
                new struct_cmbbox((int)event_info.ev_set_10,"10"),	// 10
            };
            make_cmb(ref cmb, ev_inf);
        }

        public void start_graph_write()
        {
            // Only sets timer_Graph.Enabled; nothing is drawn or written in this call.
            timer_Graph.Enabled = true;
        }
    }
}
