/*
 * Builds one group screen on the form. For each filled slot of a group it draws a title label, a
 * graph button and a white panel holding status LEDs, value rows and a name strip, then builds a
 * line chart of the selected machine's logged values. Group_Disp drives the per-slot calls and
 * sets the shared m_sel_index, which Gparh_Disp, plotinit and GetData later read to choose the
 * machine for the chart's axes and data. Layout and row content come from the Machine_info.ini
 * section named by each machine's type name, and m_op_flg bits hide some rows. The panel fields
 * are replaced for each slot, so each slot's Machine_Base must be followed by its
 * Machine_infomation before the next slot starts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;

namespace priroza
{
    public partial class Priroza : Form
    {
        /// <summary>
        /// Assigns a new chart to chart1 at (0, 390) in the upper split panel, sets up the time
        /// axis and two value axes, adds legends for the curves present, then fills it through
        /// plotinit. Axis limits and data come from m_sel_index, while the SV, OUT1 and OUT2 legend
        /// checks read the machine at inx.
        /// </summary>
        public void Gparh_Disp(int x, int y, int inx)
        {
            chart1 = new Chart();
            chart1.Location = new Point(0, 390);
            chart1.Size = new Size(1000, 400);
            chart1.BackColor = SystemColors.Control;

            ChartArea ca = new ChartArea("main");
            chart1.ChartAreas.Add(ca);
            ca.BackColor = Color.LightCyan;
            // A fixed inner plot position starts the plot 8 percent from the left for the primary
            // axis labels and makes it 85 percent wide, which leaves the right edge for the
            // secondary axis.
            ca.InnerPlotPosition.Auto = false;
            ca.InnerPlotPosition.Width = 85;
            ca.InnerPlotPosition.Height = 90;
            ca.InnerPlotPosition.X = 8;
            ca.InnerPlotPosition.Y = 0;

            // The X axis spans points 1 to 242, with a major line every 60 and a minor line every
            // 5. These limits are fixed whatever m_graph_cnt holds.
            Axis ax = new Axis();
            ax.MajorGrid.Enabled = true;
            ax.MajorGrid.LineColor = Color.LightGray;
            ax.MinorGrid.Enabled = true;
            ax.MinorGrid.LineColor = Color.LightGray;
            ax.Minimum = 1;
            ax.Maximum = 242;
            ax.Interval = 60;
            ax.MinorGrid.Interval = 5;
            ca.AxisX = ax;

            // The primary Y axis spans m_graph_bottom to m_graph_top of the selected machine, the
            // same limits GetData clamps PV and SV to. The interval divides that span by
            // CSV_10MIN.
            Axis ay = new Axis();
            ay.MajorGrid.LineColor = Color.LightGray;
            ay.MinorGrid.LineColor = Color.LightGray;
            ay.Minimum = (double)m_machine_type[m_sel_index].m_graph_bottom;
            ay.Maximum = (double)m_machine_type[m_sel_index].m_graph_top;
            ay.Interval = (double)((m_machine_type[m_sel_index].m_graph_top - m_machine_type[m_sel_index].m_graph_bottom) / CSV_10MIN);
            ca.AxisY = ay;


            // The secondary Y axis is fixed at 0 to 100 in steps of 10, matching the clamp GetData
            // applies to OUT1 and OUT2.
            Axis ay2 = new Axis();
            ay2.MajorGrid.LineColor = Color.LightGray;
            ay2.MinorGrid.LineColor = Color.LightGray;
            ay2.Minimum = 0;
            ay2.Maximum = 100;
            ay2.Interval = 10;
            ca.AxisY2 = ay2;

            // The PV legend is always added; the others are added only when a monitor entry asks
            // for that curve.
            chart1.Legends.Add(new Legend("PV"));
            chart1.Legends["PV"].DockedToChartArea = "NotSet";
            chart1.Legends["PV"].BackColor = SystemColors.Control;
           
            // Each loop looks at the eight monitor entries and stops at the first match, so a
            // legend is added at most once: graph_flg 2 gives SV, 3 gives OUT1, 4 gives OUT2.
            for (int i = 0; i < 8; i++)
            {
                if (m_machine_type[inx].m_monitor_com[i].graph_flg == 2)
                {
                    chart1.Legends.Add(new Legend("SV"));
                    chart1.Legends["SV"].DockedToChartArea = "NotSet";
                    break;
                }
            }

            for (int i = 0; i < 8; i++)
            {
                if (m_machine_type[inx].m_monitor_com[i].graph_flg == 3)
                {
                    chart1.Legends.Add(new Legend("OUT1"));
                    chart1.Legends["OUT1"].DockedToChartArea = "NotSet";
                    break;
                }
            }

            // For OUT2 the match also needs bit 0 of m_op_flg. Because the flag is the same for
            // every entry, no graph_flg 4 entry adds the legend when that bit is clear. This is
            // the same rule GetData uses for the OUT2 column.
            for (int i = 0; i < 8; i++)
            {
                if (m_machine_type[inx].m_monitor_com[i].graph_flg == 4)
                {
                    if ((m_machine_type[inx].m_op_flg & 0x0001) == 0x0001)
                    {
                        chart1.Legends.Add(new Legend("OUT2"));
                        chart1.Legends["OUT2"].DockedToChartArea = "NotSet";
                        break;
                    }
                }
            }

            // plotinit needs chart1 and its first chart area to exist, so it runs after the axes
            // are set up and before the chart is placed on the panel.
            plotinit();

            splitContainer2.Panel1.Controls.Add(chart1);
        }

        /// <summary>
        /// Rebuilds every series from a fresh table: each column after the first becomes a line
        /// series named after the column, with the first column as X values. It can be called again
        /// to refresh an existing chart, since it clears the series first.
        /// </summary>
        public void plotinit()
        {
            // Clearing first means repeated calls start from an empty collection rather than
            // adding a second series with the same name.
            chart1.Series.Clear();
            DataSet GraphTable = GetData();
            chart1.DataSource = GraphTable;

            // The loop starts at 1 because column 0 holds the time labels, not a curve.
            for (int i = 1; i < GraphTable.Tables[0].Columns.Count; i++ )
            {
                string colname = GraphTable.Tables[0].Columns[i].ColumnName;
                chart1.Series.Add(colname);
                chart1.Series[colname].ChartType = SeriesChartType.Line;

                // Only PV and SV use the primary axis; OUT1 and any other column, such as OUT2(%),
                // go to the 0 to 100 secondary axis.
                if (colname == "PV(C)")
                {
                    chart1.Series[colname].Color = System.Drawing.Color.Red;
                }
                else if (colname == "SV(C)")
                {
                    chart1.Series[colname].Color = System.Drawing.Color.Green;
                }
                else if (colname == "OUT1(%)")
                {
                    chart1.Series[colname].Color = System.Drawing.Color.Orange;
                    chart1.Series[colname].YAxisType = AxisType.Secondary;
                }
                else
                {
                    chart1.Series[colname].Color = System.Drawing.Color.MidnightBlue;
                    chart1.Series[colname].YAxisType = AxisType.Secondary;
                }
                
                
                chart1.Series[colname].BorderWidth = 1;
                // Every series shares column 0 as its X values and uses its own column as Y.
                chart1.Series[colname].XValueMember = GraphTable.Tables[0].Columns[0].ColumnName.ToString();
                chart1.Series[colname].YValueMembers = colname;
            }
            // m_graph_rate 0 and 1 each pick their own axis title; any other value falls back to
            // the third title.
            if (m_machine_type[m_sel_index].m_graph_rate == 0)
            {
                chart1.ChartAreas[0].AxisX.Title = priroza.Properties.Resources.LBL_GRAPH_RATE1;
            }
            else if (m_machine_type[m_sel_index].m_graph_rate == 1)
            {
                chart1.ChartAreas[0].AxisX.Title = priroza.Properties.Resources.LBL_GRAPH_RATE2;                    
            }
            else
            {
                chart1.ChartAreas[0].AxisX.Title = priroza.Properties.Resources.LBL_GRAPH_RATE3;
            }
            // DataBind copies the table rows into the series, and Invalidate requests a repaint so
            // the new points show.
            chart1.DataBind();
            chart1.Invalidate();
        }

        //データテーブル作成
        private DataSet GetData()
        {

        // Builds a one-table data set for the chart from the selected machine's log. The columns
        // are Time and PV(C), then SV(C), OUT1(%) and OUT2(%) in that order, each added only when
        // the matching graph_flg is set. The three flags record which optional columns exist,
        // because a later column moves left when an earlier one is missing.
        DataSet ds = new DataSet();
        DataTable dt = new DataTable();
        bool graph_col_sv = false;
        bool graph_col_out1 = false;
        bool graph_col_out2 = false;
        DataRow dr;

            // Time is stored as text. The value columns are Int32 and receive "F0" strings, which
            // the table converts to integers when each cell is set.
            dt.Columns.Add("Time", Type.GetType("System.String"));
            dt.Columns.Add("PV(C)", Type.GetType("System.Int32"));
            for (int i = 0; i < 8; i++)
            {
                if (m_machine_type[m_sel_index].m_monitor_com[i].graph_flg == 2)
                {
                    dt.Columns.Add("SV(C)", Type.GetType("System.Int32"));
                    graph_col_sv = true;
                    break;
                }
            }
            for (int i = 0; i < 8; i++)
            {
                if (m_machine_type[m_sel_index].m_monitor_com[i].graph_flg == 3)
                {
                    dt.Columns.Add("OUT1(%)", Type.GetType("System.Int32"));
                    graph_col_out1 = true;
                    break;
                }
            }
            for (int i = 0; i < 8; i++)
            {
                if (m_machine_type[m_sel_index].m_monitor_com[i].graph_flg == 4)
                {
                    // OUT2 also needs bit 0 of m_op_flg, the same test used for its legend in
                    // Gparh_Disp.
                    if ((m_machine_type[m_sel_index].m_op_flg & 0x0001) == 0x0001)
                    {
                        dt.Columns.Add("OUT2(%)", Type.GetType("System.Int32"));
                        graph_col_out2 = true;
                        break;
                    }
                }
            }
            ds.Tables.Add(dt);
            // When no points are logged, the else branch adds one placeholder row so the chart
            // still has a row to bind.
            if (m_machine_type[m_sel_index].m_graph_cnt != 0)
            {
                for (int i = 0; i < m_machine_type[m_sel_index].m_graph_cnt; i++)
                {
                    dr = ds.Tables[0].NewRow();
                    dr[0] = m_machine_type[m_sel_index].m_graph_time[i];

                    // PV is divided by jijo(10, m_disp_dp) and then held within m_graph_bottom to
                    // m_graph_top. For example, with limits 0 and 400, a scaled 450 is stored as
                    // 400 and -5 as 0, so out-of-range readings sit on the axis edge.
                    float sd_data = (float)m_machine_type[m_sel_index].m_graph_pv[i] / (float)jijo(10, m_machine_type[m_sel_index].m_disp_dp);

                    if (sd_data > m_machine_type[m_sel_index].m_graph_top)
                    {
                        sd_data = m_machine_type[m_sel_index].m_graph_top;
                    }
                    else if (sd_data < m_machine_type[m_sel_index].m_graph_bottom)
                    {
                        sd_data = m_machine_type[m_sel_index].m_graph_bottom;
                    }
                    // "F0" rounds to a whole number, so 123.6 is stored as 124.
                    dr[1] = sd_data.ToString("F0");
                    
                    // SV uses the same scaling and clamp as PV and always lands in column 2 when
                    // present.
                    if (graph_col_sv)
                    {
                        sd_data = (float)m_machine_type[m_sel_index].m_graph_sv[i] / (float)jijo(10, m_machine_type[m_sel_index].m_disp_dp);
                        if (sd_data > m_machine_type[m_sel_index].m_graph_top)
                        {
                            sd_data = m_machine_type[m_sel_index].m_graph_top;
                        }
                        else if (sd_data < m_machine_type[m_sel_index].m_graph_bottom)
                        {
                            sd_data = m_machine_type[m_sel_index].m_graph_bottom;
                        }
                        dr[2] = sd_data.ToString("F0");
                    }

                    if (graph_col_out1)
                    {
                        // OUT1 is divided by jijo(10, 1) and held within 0 to 100, the range of
                        // the secondary axis.
                        float cj_data = (float)m_machine_type[m_sel_index].m_graph_out1[i] / (float)jijo(10, 1);

                        if (cj_data > 100)
                        {
                            cj_data = 100;
                        }
                        else if (cj_data < 0)
                        {
                            cj_data = 0;
                        }
                        // OUT1 goes to column 3 when SV exists, otherwise to column 2.
                        if (graph_col_sv)
                        {
                            dr[3] = cj_data.ToString("F0");
                        }
                        else
                        {
                            dr[2] = cj_data.ToString("F0");
                        }
                    }

                    if (graph_col_out2)
                    {
                        float ce_data = (float)m_machine_type[m_sel_index].m_graph_out2[i] / (float)jijo(10, 1);

                        if (ce_data > 100)
                        {
                            ce_data = 100;
                        }
                        else if (ce_data < 0)
                        {
                            ce_data = 0;
                        }
                        // OUT2 takes the next free column: 4 with both SV and OUT1, 3 with one of
                        // them, 2 with neither. For example, with SV absent and OUT1 present the
                        // row is Time, PV, OUT1, OUT2, so OUT2 goes to index 3.
                        if (graph_col_sv)
                        {
                            if (graph_col_out1)
                            {
                                dr[4] = ce_data.ToString("F0");
                            }
                            else
                            {
                                dr[3] = ce_data.ToString("F0");
                            }
                        }
                        else
                        {
                            if (graph_col_out1)
                            {
                                dr[3] = ce_data.ToString("F0");
                            }
                            else
                            {
                                dr[2] = ce_data.ToString("F0");
                            }
                        }
                    }

                    ds.Tables[0].Rows.Add(dr);
                }
            }
            else
            {
                // The placeholder row has a blank time and a zero in every column that exists,
                // using the same column shifting as the data rows.
                dr = ds.Tables[0].NewRow();
                dr[0] = " ";
                dr[1] = 0;
                if (graph_col_sv)
                {
                    dr[2] = 0;
                    if (graph_col_out1)
                    {
                        dr[3] = 0;
                    }
                    if (graph_col_out2)
                    {
                        dr[graph_col_out1 ? 4 : 3] = 0;
                    }
                }
                else
                {
                    if (graph_col_out1)
                    {
                        dr[2] = 0;
                    }
                    if (graph_col_out2)
                    {
                        dr[graph_col_out1 ? 3 : 2] = 0;
                    }
                }
                ds.Tables[0].Rows.Add(dr);
            }
            return ds;
        }

        //グループ内の機器を表示する
        public void Group_Disp(int inx)
        {            
            // Lays out up to six slots of group inx in two rows of three. A slot holding -1 is
            // skipped and leaves its place empty. For each other slot, m_sel_index is set to its
            // machine index before the title, panel and contents are built.
            int x = CSV_10MIN;
            int y = 55;

            for (int c = 0; c < 6; c++)
            {
                if (m_gourp_brivaria[inx].m_controller[c] != -1)  //-1:表示しない
                {
                    m_sel_index = m_gourp_brivaria[inx].m_controller[c];
                    
                    // The column is c % 3, and each step is one panel width plus 10. For example,
                    // c = 4 gives column 1, so x = CSV_10MIN + BASE_DISP_SIZE + 10, and y = 433
                    // because c is 3 or more.
                    x = CSV_10MIN + ((c % 3) * (BASE_DISP_SIZE + 10));

                    if (c < 3)
                    {
                        y = 55;
                    }
                    else
                    {
                        y = 433;
                    }
                    Machine_Title(x, y, m_gourp_brivaria[inx].m_controller[c], c);
                    // The panel starts 35 pixels below the title row, which leaves room for the
                    // 30-pixel title label.
                    y = y + 35;
                    Machine_Base(x, y, c);
                    // Machine_infomation must follow Machine_Base for the same slot, since it
                    // fills the panels Machine_Base just stored in the shared fields.
                    Machine_infomation(m_gourp_brivaria[inx].m_controller[c], c);
                }
            }
            // After layout, m_sel_index is reset to the first non-empty slot and Title_label_color
            // is called for that slot, so later chart code reads that machine. If every slot is
            // -1, m_sel_index keeps its earlier value.
            for (int i = 0; i < 6; i++)
            {
                if (m_gourp_brivaria[inx].m_controller[i] != -1)  //-1:表示しない
                {
                    m_sel_index = m_gourp_brivaria[inx].m_controller[i];
                    Title_label_color(i);
                    break;

                }
            }
        }

        //機種名表示
        public void Machine_Title(int x, int y, int inx, int d_inx)
        {
            // Places the title label of slot d_inx at (x, y), shows the machine's m_disp_name, and
            // routes MouseDown to the slot's m_call_back entry.
            title_lbl[d_inx].Location = new Point( x, y );
            title_lbl[d_inx].Size = new Size(BASE_DISP_SIZE - 50, 30);
            title_lbl[d_inx].BackColor = Color.White;
            title_lbl[d_inx].BorderStyle = BorderStyle.FixedSingle;
            title_lbl[d_inx].Font = new Font("MS UI Gothic", 16, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            title_lbl[d_inx].TextAlign = ContentAlignment.MiddleCenter;
            title_lbl[d_inx].Text = m_machine_type[inx].m_disp_name;
            title_lbl[d_inx].MouseDown += new MouseEventHandler(m_call_back[d_inx]);
            splitContainer2.Panel1.Controls.Add(title_lbl[d_inx]);

            // The graph button sits 5 pixels right of the label, which is 50 pixels narrower than
            // the panel. Its name is "graph" followed by d_inx + 1, so slot 0 gives graph1, and
            // its Click goes to graph_btn_Click.
            graph_btn[d_inx].Location = new Point(x + BASE_DISP_SIZE - 50 + 5, y);
            graph_btn[d_inx].Name = "graph" + (d_inx + 1).ToString();
            graph_btn[d_inx].Size = new Size(45, CSV_30MIN);
            graph_btn[d_inx].Text = priroza.Properties.Resources.GROUP_GRAPH;
            graph_btn[d_inx].MouseDown += new MouseEventHandler(m_call_back[d_inx]);
            graph_btn[d_inx].Click += new System.EventHandler(this.graph_btn_Click);
            splitContainer2.Panel1.Controls.Add(graph_btn[d_inx]);


        }
        
        //各機種の表示用のパネルを作成
        public void Machine_Base(int x, int y, int d_inx)
        {
            // Creates the BASE_DISP_SIZE square white panel for slot d_inx and stacks three child
            // panels inside it: status at y 3 (42 high), values at y 47 (246 high) and the name
            // strip at y 295 (30 high). The four panel fields are replaced on each call, so they
            // reach only the latest slot's panels. Every panel forwards MouseDown to the slot's
            // callback.
            base_panel = new Panel();
            base_panel.Location = new Point(x, y);
            base_panel.Size = new Size(BASE_DISP_SIZE, BASE_DISP_SIZE);
            base_panel.BackColor = Color.White;
            base_panel.BorderStyle = BorderStyle.None;
            base_panel.MouseDown += new MouseEventHandler(m_call_back[d_inx]);
            splitContainer2.Panel1.Controls.Add(base_panel);

            status_panel = new Panel();
            status_panel.Location = new Point(3, 3);
            status_panel.Size = new Size(322, 42);
            status_panel.BackColor = Color.Wheat;
            status_panel.BorderStyle = BorderStyle.None;
            status_panel.MouseDown += new MouseEventHandler(m_call_back[d_inx]);
            base_panel.Controls.Add(status_panel);

            pvsv_panel = new Panel();
            pvsv_panel.Location = new Point(3, 47);
            pvsv_panel.Size = new Size(322, 246);
            pvsv_panel.BackColor = Color.Wheat;
            pvsv_panel.BorderStyle = BorderStyle.None;
            pvsv_panel.MouseDown += new MouseEventHandler(m_call_back[d_inx]);
            base_panel.Controls.Add(pvsv_panel);

            name_panel = new Panel();
            name_panel.Location = new Point(3, 295);
            name_panel.Size = new Size(322, 30);
            name_panel.BackColor = Color.FromArgb(190, 143, 103);
            name_panel.BorderStyle = BorderStyle.None;
            name_panel.MouseDown += new MouseEventHandler(m_call_back[d_inx]);
            base_panel.Controls.Add(name_panel);
        }


        //機器の動作状況、温度指示値、機種名を表示
        public void Machine_infomation(int inx, int d_inx)
        {
            // Fills the panels from the latest Machine_Base call: status LEDs first, then value
            // rows, then the name strip.
            Machine_status(inx, d_inx);
            Machine_pvsv(inx, d_inx);
            Machine_type(inx, d_inx);
        }


        //機器の動作状態を表示
        public void Machine_status(int inx, int d_inx)
        {
            // Reads entries "0s", "1s" and so on from the section named by the machine's type
            // name, stopping at the first missing key. Entries must therefore be numbered without
            // gaps, and at most CSV_10MIN are read.
            machineInfo_Ini.SetFileName("Machine_info.ini");

            string type_name = m_machine_type.TypeNameGet(m_machine_type[inx].m_type_name);

            // s_panel and s_lbl are replaced on every call, so they hold only the latest slot's
            // controls; the LED boxes are kept per slot in s_pic.
            s_panel = new Panel[CSV_10MIN];
            s_lbl = new Label[CSV_10MIN];

            for (int i = 0; i < CSV_10MIN; i++)
            {
                string key = i.ToString() + "s";
                string buff = machineInfo_Ini.GetIniString(type_name, key, "");
                if (buff == "")
                {
                    return;
                }

                // Two type-specific checks end the loop rather than skipping one entry. For one
                // type, entry 5 or 6 stops the loop when bit 0 of m_op_flg is clear. For two
                // others, entry 9 stops it when bit 0x04000000 is clear.
                if (type_name == "MRM57")
                {
                    if ((i == 5 || i == 6) && ((m_machine_type[inx].m_op_flg & 0x00000001) == 0x0000))
                    {
                        return;
                    }

                }
                else if (type_name == "FP30" || type_name == "SRP30")
                {
                    if (i == 9 && ((m_machine_type[inx].m_op_flg & 0x04000000) == 0x00000000))
                    {
                        return;
                    }
                }

                string buff2 = buff;
                // Each entry is comma separated. Field 0 is the label text, and field 6, compared
                // with "1", inverts the LED, so an entry needs at least seven fields.
                string[] str = buff2.Split(',');
                s_panel[i] = new Panel();
                s_panel[i].BackColor = System.Drawing.Color.Wheat;
                s_panel[i].ForeColor = System.Drawing.Color.Black;
                // Each entry takes a 32-pixel column. For example, entry 3 starts at x = 2 + 3 *
                // 32 = 98, with its label at y 4 and its LED below at y 21.
                s_panel[i].Location = new Point(2 + (i * 32), 4);
                s_panel[i].Size = new Size(CSV_30MIN, 17);

                s_panel[i].MouseDown += new MouseEventHandler(m_call_back[d_inx]);
                status_panel.Controls.Add(s_panel[i]);

                s_lbl[i] = new Label();
                s_lbl[i].Font = new Font("MS UI Gothic", 7.0f, FontStyle.Bold);
                s_lbl[i].TextAlign = ContentAlignment.MiddleCenter;
                s_lbl[i].BackColor = System.Drawing.Color.Wheat;
                s_lbl[i].ForeColor = System.Drawing.Color.Black;
                s_lbl[i].Text = str[0];
                s_lbl[i].Location = new Point(0, 4);
                s_lbl[i].Size = new Size(CSV_30MIN, 10);

                s_lbl[i].MouseDown += new MouseEventHandler(m_call_back[d_inx]);
                s_panel[i].Controls.Add(s_lbl[i]);

                s_onof[d_inx, i].Font = new Font("MS UI Gothic", 9.0f);
                s_onof[d_inx, i].TextAlign = ContentAlignment.MiddleCenter;
                s_onof[d_inx, i].BackColor = System.Drawing.Color.Black;

                //LED表示

                s_pic[d_inx, i] = new PictureBox();
                s_pic[d_inx, i].Location = new Point(2 + (i * 32), 21);
                s_pic[d_inx, i].Size = new Size(CSV_30MIN, 17);

                // The LED is drawn as a 20 by 10 rectangle at (5, 0) on a bitmap the size of the
                // picture box. The brush and graphics are disposed after drawing, while the bitmap
                // stays as the box image.
                Bitmap pic = new Bitmap(s_pic[d_inx, i].Width, s_pic[d_inx, i].Height);
                Graphics g = Graphics.FromImage(pic);
                SolidBrush brush = new SolidBrush(Color.FromArgb(0, 0, 0));

                // The LED is black while monitoring is off and red while err_flg is set. Otherwise
                // it is lit green when the status data is nonzero; an entry with no com_adress
                // counts as off. Field 6 equal to "1" swaps lit and dark, so data 0 with field 6
                // "1" gives green.
                if (m_machine_type[inx].m_moni_flg == false)
                {
                    brush.Color = System.Drawing.Color.Black;
                }
                else
                {
                    if (m_machine_type[inx].err_flg != 0)
                    {
                        brush.Color = Color.Red;
                    }
                    else if (m_machine_type[inx].m_status_com[i].com_adress != null)
                    {
                        if (m_machine_type[inx].m_status_com[i].data != 0)
                        {
                            if (str[6] == "1")
                            {
                                brush.Color = System.Drawing.Color.Black;
                            }
                            else
                            {
                                brush.Color = System.Drawing.Color.LimeGreen;
                            }
                        }
                        else
                        {
                            if (str[6] == "1")
                            {
                                brush.Color = System.Drawing.Color.LimeGreen;
                            }
                            else
                            {
                                brush.Color = System.Drawing.Color.Black;
                            }
                        }
                    }
                    else
                    {
                        if (str[6] == "1")
                        {
                            brush.Color = System.Drawing.Color.LimeGreen;
                        }
                        else
                        {
                            brush.Color = System.Drawing.Color.Black;
                        }
                    }
                }
                g.FillRectangle(brush, 5, 00, 20, 10);
                brush.Dispose();
                g.Dispose();
                s_pic[d_inx, i].Image = pic;
                s_pic[d_inx, i].MouseDown += new MouseEventHandler(m_call_back[d_inx]);
                status_panel.Controls.Add(s_pic[d_inx, i]);
            }
        }

        //pv,sv表示
        public void Machine_pvsv(int inx, int d_inx)
        {
        // Builds up to eight value rows from entries "0a" to "7a" of the type's section, stopping
        // at the first missing key. Each row has a caption label, a value label and, in the large
        // layout, a unit label. y is the running top position in the value panel.
        string[] str;
        string key1, type_name;
        int i;
        int y = CSV_10MIN;
        uint dat;

            // pv_lbl is replaced per call, so it keeps only the latest slot's captions; vol_lbl
            // and unit_lbl are indexed by slot and row.
            pv_lbl = new Label[8];
            machineInfo_Ini.SetFileName("Machine_info.ini");

            type_name = m_machine_type.TypeNameGet(m_machine_type[inx].m_type_name);
            for (i = 0; i < 8; i++)
            {
                key1 = i.ToString() + "a";
                string buff1 = machineInfo_Ini.GetIniString(type_name, key1, "");
                if (buff1 == "")
                {
                    return;
                }
                string buff2 = buff1;
                str = buff2.Split(',');

                pv_lbl[i] = new Label();
                unit_lbl[d_inx, i].Font = new Font("MS UI Gothic", 12.0f, FontStyle.Bold);
		        // The unit text comes from get_unit(m_disp_unit) for every row, but the unit label
		        // is placed on the panel only in the large layout branch.
		        unit_lbl[d_inx, i].Text = get_unit(m_machine_type[inx].m_disp_unit);
                // Field 3 picks the layout. 0 gives a large 45-pixel row with a unit label,
                // advancing y by 55; any other value gives a compact 18-pixel row, advancing y by
                // 20. Int32.Parse throws if the field is not a number.
                if (Int32.Parse(str[3]) == 0)
                {

                    pv_lbl[i].Font = new Font("MS UI Gothic", 30);
                    pv_lbl[i].Location = new Point(4, y);
                    pv_lbl[i].Size = new Size(98, 45);
                    pv_lbl[i].TextAlign = ContentAlignment.MiddleLeft;

                    vol_lbl[d_inx, i].Font = new Font("MS UI Gothic", 30);
                    vol_lbl[d_inx, i].Location = new Point(102, y);
                    vol_lbl[d_inx, i].Size = new Size(200, 45);
                    
                    unit_lbl[d_inx, i].Location = new Point(302, y);
                    unit_lbl[d_inx, i].Size = new Size(16, 45);
                    unit_lbl[d_inx, i].TextAlign = ContentAlignment.BottomCenter;
                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.White;
                    unit_lbl[d_inx, i].BackColor = System.Drawing.Color.Black;
                    pvsv_panel.Controls.Add(unit_lbl[d_inx, i]);
                    unit_lbl[d_inx, i].MouseDown += new MouseEventHandler(m_call_back[d_inx]);
                    y = y + 55;
                }
                else
                {
                    // A graph_flg 4 row is skipped with continue unless its option is on. A
                    // skipped row does not move y, so the rows after it move up.
                    if (m_machine_type[inx].m_monitor_com[i].graph_flg == 4)
                    {
                        // For two type names, the row is skipped only when bit 0 of m_op_flg is
                        // clear and the top three bits match none of 0x00000000, 0x20000000,
                        // 0x80000000 and 0xa0000000. For other types, bit 0 alone decides.
                        if (type_name == "SR23" || type_name == "FP23")
                        {
                            dat = (m_machine_type[inx].m_op_flg & 0xe0000000);
                            if (dat != 0x00000000
                                && dat != 0x20000000
                                && dat != 0x80000000
                                && dat != 0xa0000000
                                && ((m_machine_type[inx].m_op_flg & 0x00000001) != 0x00000001))
                                continue;
                        }
                        else
                        {
                            if ((m_machine_type[inx].m_op_flg & 0x00000001) != 0x00000001)
                                continue;
                        }
                    }
                    pv_lbl[i].Font = new Font("MS UI Gothic", 12.0f, FontStyle.Bold);
                    pv_lbl[i].Location = new Point(102, y);
                    pv_lbl[i].Size = new Size(GROUP_SIZE, 18);
                    pv_lbl[i].TextAlign = ContentAlignment.MiddleRight;

                    vol_lbl[d_inx, i].Font = new Font("MS UI Gothic", 12.0f, FontStyle.Bold);
                    vol_lbl[d_inx, i].Location = new Point(202, y);
                    vol_lbl[d_inx, i].Size = new Size(116, 18);
                    y = y + 20;
                }


                pv_lbl[i].MouseDown += new MouseEventHandler(m_call_back[d_inx]);
                vol_lbl[d_inx, i].MouseDown += new MouseEventHandler(m_call_back[d_inx]);

                unit_lbl[d_inx, i].BackColor = System.Drawing.Color.Black;
                // Field 4 picks the text colour shared by the unit, caption and value labels: 0
                // red, 1 lime green, 2 white, any other value orange red.
                if (Int32.Parse(str[4]) == 0)
                {
                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.Red;
                }
                else if (Int32.Parse(str[4]) == 1)
                {
                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.LimeGreen;
                }
		        else if (Int32.Parse(str[4]) == 2)
                {
                    unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.White;
                }
                else
                {
    	            unit_lbl[d_inx, i].ForeColor = System.Drawing.Color.OrangeRed;
                }

                pv_lbl[i].BackColor = System.Drawing.Color.Black;
                if (Int32.Parse(str[4]) == 0)
                {
        	        pv_lbl[i].ForeColor = System.Drawing.Color.Red;
                }
                else if (Int32.Parse(str[4]) == 1)
                {
                    pv_lbl[i].ForeColor = System.Drawing.Color.LimeGreen;
                }
		        else if (Int32.Parse(str[4]) == 2)
                {
                    pv_lbl[i].ForeColor = System.Drawing.Color.White;
                }
                else
                {
        	        pv_lbl[i].ForeColor = System.Drawing.Color.OrangeRed;
                }

                pv_lbl[i].Text = str[0];
                
                vol_lbl[d_inx, i].TextAlign = ContentAlignment.MiddleRight;
                vol_lbl[d_inx, i].BackColor = System.Drawing.Color.Black;
                if (Int32.Parse(str[4]) == 0)
                {
                    vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.Red;
                }
                else if (Int32.Parse(str[4]) == 1)
                {
                    vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.LimeGreen;
                }
		        else if (Int32.Parse(str[4]) == 2)
                {
                    vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.White;
                }
                else
                {
        	        vol_lbl[d_inx, i].ForeColor = System.Drawing.Color.OrangeRed;
                }

                // The value text is empty while monitoring is off and shows the error message
                // while err_flg is set. Otherwise disp_str_set(0, inx, d_inx, i) is called for
                // this slot and row.
                if (m_machine_type[inx].m_moni_flg == false)
                {
                    vol_lbl[d_inx, i].Text = "";
                }
                else
                {
                    if (m_machine_type[inx].err_flg != 0)
                    {
                        vol_lbl[d_inx, i].Text = priroza.Properties.Resources.MSG_ERR;
                    }
                    else
                    {
                        disp_str_set(0, inx, d_inx, i);
                    }
                }

                pvsv_panel.Controls.Add(pv_lbl[i]);
                pvsv_panel.Controls.Add(vol_lbl[d_inx, i]);
            }
        }

        //機種名を表示
        public void Machine_type(int inx, int d_inx)
        {
            // Fills the name strip with two labels: a fixed caption on the left and the machine's
            // type name from TypeNameGet, right-aligned on the right. name_lbl is replaced per
            // call, so it keeps only the latest slot's labels.
            string buff2;

            buff2 = m_machine_type.TypeNameGet(m_machine_type[inx].m_type_name);


            name_lbl = new Label[2];

            name_lbl[0] = new Label();
            name_lbl[1] = new Label();

            name_lbl[0].Font = new Font("MS UI Gothic", 16.0f, FontStyle.Bold);
            name_lbl[0].TextAlign = ContentAlignment.MiddleLeft;
            name_lbl[0].ForeColor = System.Drawing.Color.White;
            name_lbl[0].Text = "Dratelio";
            name_lbl[0].Location = new Point(2, 2);
            name_lbl[0].Size = new Size(198, 26);
            name_lbl[0].MouseDown += new MouseEventHandler(m_call_back[d_inx]);

            name_lbl[1].Font = new Font("MS UI Gothic", 16.0f, FontStyle.Bold);
            name_lbl[1].TextAlign = ContentAlignment.MiddleRight;
            name_lbl[1].ForeColor = System.Drawing.Color.White;
            name_lbl[1].Text = buff2;
            name_lbl[1].Location = new Point(200, 2);
            name_lbl[1].Size = new Size(120, 26);
            name_lbl[1].MouseDown += new MouseEventHandler(m_call_back[d_inx]);

            name_panel.Controls.Add(name_lbl[0]);
            name_panel.Controls.Add(name_lbl[1]);
        }
    }
}
