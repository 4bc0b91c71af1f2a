// Stands in for the framework's chart control (System.Windows.Forms.DataVisualization), whose
// Mono build throws NotImplementedException. Only what src/Priroza.Display.cs and src/MR13_PROG.cs
// use: each bound series is drawn as a line in one chart area with axes, grids, titles, legend.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }

    public enum AxisType { Primary, Secondary }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name) return item;
                throw new ArgumentException("No chart element named " + name);
            }
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        public Series Add(string name)
        {
            Series s = new Series(name);
            Add(s);
            return s;
        }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Grid
    {
        internal Grid(bool enabled) { Enabled = enabled; }
        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public double Interval { get; set; } = double.NaN;
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid(true);
        public Grid MinorGrid { get; } = new Grid(false);
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; } = double.NaN;
        public string Title { get; set; } = "";
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea(string name) { Name = name; }
        public Color BackColor { get; set; }
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public Axis AxisX { get; set; } = new Axis();
        public Axis AxisY { get; set; } = new Axis();
        public Axis AxisY2 { get; set; } = new Axis();
    }

    public class Legend : ChartNamedElement
    {
        public Legend(string name) { Name = name; }
        public string DockedToChartArea { get; set; } = "NotSet";
        public Color BackColor { get; set; }
    }

    public class Series : ChartNamedElement
    {
        // X, Y and the X text of each bound point; replaced whole on each DataBind.
        internal List<double[]> points = new List<double[]>();
        internal Dictionary<double, string> labels = new Dictionary<double, string>();

        public Series(string name) { Name = name; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public AxisType YAxisType { get; set; }
        public string XValueMember { get; set; } = "";
        public string YValueMembers { get; set; } = "";
    }

    public class Chart : Control
    {
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public object DataSource { get; set; }

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        // Rows of the source become points: a numeric X member gives X, text gives the row
        // number from 1 (shown as that text on the X axis), as the framework chart does.
        public void DataBind()
        {
            DataTable table = DataSource is DataSet ? ((DataSet)DataSource).Tables[0] : DataSource as DataTable;
            if (table == null) return;
            foreach (Series s in Series)
            {
                List<double[]> points = new List<double[]>();
                Dictionary<double, string> labels = new Dictionary<double, string>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    double x = i + 1, y;
                    object xv = s.XValueMember != "" ? table.Rows[i][s.XValueMember] : null;
                    if (xv is string) labels[x] = (string)xv;
                    else if (xv != null && xv != DBNull.Value) x = Convert.ToDouble(xv);
                    object yv = table.Rows[i][s.YValueMembers];
                    if (yv == DBNull.Value || !double.TryParse(Convert.ToString(yv), out y)) continue;
                    points.Add(new double[] { x, y });
                }
                s.labels = labels;
                s.points = points;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            Graphics g = e.Graphics;
            // Only the first chart area is drawn, whereas the framework chart draws every area in
            // ChartAreas.
            ChartArea ca = ChartAreas[0];
            Series[] series = new Series[Series.Count];
            Series.CopyTo(series, 0);
            int line = Font.Height;
            RectangleF area = new RectangleF(0, 0, Width, Height);

            if (Legends.Count > 0 && series.Length > 0)
            {
                float w = 0;
                foreach (Series s in series) w = Math.Max(w, g.MeasureString(s.Name, Font).Width);
                RectangleF box = new RectangleF(Width - w - 34, 4, w + 30, series.Length * line + 6);
                // The legend is always drawn at the top right of the control, whatever
                // DockedToChartArea says. The framework chart instead places the legend by its
                // docking settings.
                using (Brush b = new SolidBrush(Legends[0].BackColor.IsEmpty ? BackColor : Legends[0].BackColor))
                    g.FillRectangle(b, box);
                for (int i = 0; i < series.Length; i++)
                {
                    float y = box.Y + 3 + i * line + line / 2f;
                    using (Pen p = new Pen(LineColor(series[i]), 2)) g.DrawLine(p, box.X + 4, y, box.X + 22, y);
                    g.DrawString(series[i].Name, Font, Brushes.Black, box.X + 26, y - line / 2f);
                }
                area.Width = box.X - 4;
            }

            bool y2 = Array.Exists(series, s => s.YAxisType == AxisType.Secondary);
            RectangleF plot;
            if (ca.InnerPlotPosition.Auto)
                plot = RectangleF.FromLTRB(area.X + 50, area.Y + 8, area.Right - (y2 ? 40 : 10),
                    area.Bottom - line * (ca.AxisX.Title != "" ? 2 : 1) - 8);
            else
                plot = new RectangleF(area.X + area.Width * ca.InnerPlotPosition.X / 100, area.Y + area.Height * ca.InnerPlotPosition.Y / 100,
                    area.Width * ca.InnerPlotPosition.Width / 100, area.Height * ca.InnerPlotPosition.Height / 100);
            if (plot.Width < 2 || plot.Height < 2) return;

            double[] rx = Range(ca.AxisX, series, s => true, 0);
            double[] ry = Range(ca.AxisY, series, s => s.YAxisType == AxisType.Primary, 1);
            double[] ry2 = Range(ca.AxisY2, series, s => s.YAxisType == AxisType.Secondary, 1);
            Func<double, float> px = v => plot.X + (float)((v - rx[0]) / (rx[1] - rx[0]) * plot.Width);
            Func<double, double[], float> py = (v, r) => plot.Bottom - (float)((v - r[0]) / (r[1] - r[0]) * plot.Height);

            if (!ca.BackColor.IsEmpty)
                using (Brush b = new SolidBrush(ca.BackColor)) g.FillRectangle(b, plot);
            foreach (Grid grid in new[] { ca.AxisX.MinorGrid, ca.AxisX.MajorGrid })
                Ticks(ca.AxisX, grid, rx, v => DrawLine(g, grid.LineColor, px(v), plot.Top, px(v), plot.Bottom));
            foreach (Grid grid in new[] { ca.AxisY.MinorGrid, ca.AxisY.MajorGrid })
                Ticks(ca.AxisY, grid, ry, v => DrawLine(g, grid.LineColor, plot.Left, py(v, ry), plot.Right, py(v, ry)));
            if (y2)
                foreach (Grid grid in new[] { ca.AxisY2.MinorGrid, ca.AxisY2.MajorGrid })
                    Ticks(ca.AxisY2, grid, ry2, v => DrawLine(g, grid.LineColor, plot.Left, py(v, ry2), plot.Right, py(v, ry2)));
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);

            StringFormat right = new StringFormat { Alignment = StringAlignment.Far };
            StringFormat centre = new StringFormat { Alignment = StringAlignment.Center };
            Ticks(ca.AxisX, null, rx, v =>
            {
                string text = null;
                foreach (Series s in series) if (s.labels.TryGetValue(v, out text)) break;
                g.DrawString(text ?? v.ToString("0.##"), Font, Brushes.Black, px(v), plot.Bottom + 2, centre);
            });
            Ticks(ca.AxisY, null, ry, v => g.DrawString(v.ToString("0.##"), Font, Brushes.Black, plot.Left - 2, py(v, ry) - line / 2f, right));
            if (y2)
                Ticks(ca.AxisY2, null, ry2, v => g.DrawString(v.ToString("0.##"), Font, Brushes.Black, plot.Right + 2, py(v, ry2) - line / 2f));
            if (ca.AxisX.Title != "")
                g.DrawString(ca.AxisX.Title, Font, Brushes.Black, plot.X + plot.Width / 2, plot.Bottom + line + 4, centre);

            g.SetClip(plot);
            foreach (Series s in series)
            {
                double[] r = s.YAxisType == AxisType.Secondary ? ry2 : ry;
                List<double[]> pts = s.points;
                if (pts.Count < 2) continue;
                PointF[] line_pts = pts.ConvertAll(p => new PointF(px(p[0]), py(p[1], r))).ToArray();
                using (Pen p = new Pen(LineColor(s), Math.Max(1, s.BorderWidth))) g.DrawLines(p, line_pts);
            }
            g.ResetClip();
        }

        static Color LineColor(Series s)
        {
            return s.Color.IsEmpty ? System.Drawing.Color.SteelBlue : s.Color;
        }

        static void DrawLine(Graphics g, Color c, float x1, float y1, float x2, float y2)
        {
            using (Pen p = new Pen(c)) g.DrawLine(p, x1, y1, x2, y2);
        }

        // Minimum and maximum of the axis, from the bound points where it leaves them unset.
        static double[] Range(Axis axis, Series[] series, Predicate<Series> uses, int index)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (Series s in series)
                if (uses(s))
                    foreach (double[] p in s.points) { min = Math.Min(min, p[index]); max = Math.Max(max, p[index]); }
            if (min > max) { min = 0; max = 100; }
            if (!double.IsNaN(axis.Minimum)) min = axis.Minimum;
            if (!double.IsNaN(axis.Maximum)) max = axis.Maximum;
            if (max <= min) max = min + 1;
            return new double[] { min, max };
        }

        // Calls draw at each grid line (or, with no grid, each label) from the minimum up.
        static void Ticks(Axis axis, Grid grid, double[] range, Action<double> draw)
        {
            if (grid != null && !grid.Enabled) return;
            double step = axis.Interval > 0 ? axis.Interval : (range[1] - range[0]) / 5;
            if (grid != null && grid.Interval > 0) step = grid.Interval;
            else if (grid != null && !ReferenceEquals(grid, axis.MajorGrid)) step /= 5;
            for (int i = 0; i <= 1000 && range[0] + i * step <= range[1] + step * 1e-9; i++)
                draw(range[0] + i * step);
        }
    }
}
