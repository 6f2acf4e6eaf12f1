// Stand-in for the DevExpress library: XRChart, a chart in a report. It keeps the chart model of
// DevExpress.XtraCharts (series, diagram, legend, titles) and prints a plain line drawing of the
// series points with axes, axis titles, chart titles, the point labels a CustomDrawSeriesPoint handler gives, and a legend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI
{
    public class XRChart : XRControl
    {
        Diagram diagram;

        public XRChart() { WidthF = 1000; HeightF = 750; Diagram = new XYDiagram(); }

        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); Series.AddRange(value); } }
        /// <summary>
        /// The template is kept, but nothing here reads it and no series are generated from a data
        /// source, whereas DevExpress builds bound series from this template.
        /// </summary>
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        /// <summary>The diagram; its auto axis ranges read this chart's series.</summary>
        public Diagram Diagram { get => diagram; set { diagram = value; if (value != null) value.Series = Series; } }
        public Legend Legend { get; } = new Legend();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        /// <summary>
        /// PaletteName and AppearanceName are only stored. Render ignores them and colours a series
        /// that has no view colour from the fixed list below by its index, whereas DevExpress takes
        /// those colours from the named palette or appearance.
        /// </summary>
        public string PaletteName { get; set; }
        public string AppearanceName { get; set; }
        public string AppearanceNameSerializable { get => AppearanceName; set => AppearanceName = value; }
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;

        static readonly Color[] palette = { Color.Black, Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal };

        /// <summary>The chart drawn into a bitmap of the given pixel size (at 150 dpi).</summary>
        internal Image Render(int w, int h)
        {
            List<Series> series = Series.Where(s => s.Visible && s.Points.Count > 0).ToList();
            XYDiagram xy = Diagram as XYDiagram ?? new XYDiagram { Series = Series };
            Bitmap bmp = new Bitmap(Math.Max(w, 10), Math.Max(h, 10));
            bmp.SetResolution(150, 150);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font("Arial", 8f))
            using (Font titleFont = new Font("Arial", 10f, FontStyle.Bold))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                float top = 5, fh = font.GetHeight(g);
                foreach (ChartTitle t in Titles.Where(t => t.Visible && !string.IsNullOrEmpty(t.Text)))
                {
                    SizeF ts = g.MeasureString(t.Text, titleFont);
                    g.DrawString(t.Text, titleFont, Brushes.Black, (w - ts.Width) / 2, top);
                    top += ts.Height + 2;
                }
                if (Legend.Visibility != DefaultBoolean.False)
                {
                    float lx = 10;
                    for (int i = 0; i < series.Count; i++)
                    {
                        string name = LegendText(series[i]);
                        if (!series[i].ShowInLegend || string.IsNullOrEmpty(name)) continue;
                        using (Pen p = PenOf(series[i], i)) g.DrawLine(p, lx, top + fh / 2, lx + 20, top + fh / 2);
                        g.DrawString(name, font, Brushes.Black, lx + 24, top);
                        lx += 34 + g.MeasureString(name, font).Width;
                    }
                    if (lx > 10) top += fh + 4;
                }
                AxisYBase secondary = series.Select(s => xy.AxisOf(s)).FirstOrDefault(a => a != xy.AxisY);
                string xTitle = Title(xy.AxisX), yTitle = Title(xy.AxisY), y2Title = secondary == null ? null : Title(secondary);
                if (!string.IsNullOrEmpty(yTitle) || !string.IsNullOrEmpty(y2Title)) top += fh + 2;
                RectangleF plot = new RectangleF(60, top + 5, w - (secondary == null ? 75 : 120), h - top - 10 - 2 * fh - (string.IsNullOrEmpty(xTitle) ? 0 : fh));
                if (plot.Width < 10 || plot.Height < 10) return bmp;
                xy.AxisX.Limits(out double x0, out double x1);
                g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
                Ticks(g, font, plot, x0, x1, true, plot.Bottom);
                xy.AxisY.Limits(out double y0, out double y1);
                Ticks(g, font, plot, y0, y1, false, plot.Left);
                if (secondary != null) { secondary.Limits(out double s0, out double s1); Ticks(g, font, plot, s0, s1, false, plot.Right); }
                if (!string.IsNullOrEmpty(xTitle))
                    g.DrawString(xTitle, font, Brushes.Black, plot.Left + (plot.Width - g.MeasureString(xTitle, font).Width) / 2, plot.Bottom + 5 + fh);
                if (!string.IsNullOrEmpty(yTitle)) g.DrawString(yTitle, font, Brushes.Black, 2, plot.Top - fh - 6);
                if (!string.IsNullOrEmpty(y2Title)) g.DrawString(y2Title, font, Brushes.Black, w - 5 - g.MeasureString(y2Title, font).Width, plot.Top - fh - 6);
                g.SetClip(RectangleF.Inflate(plot, 2, 2));
                for (int si = 0; si < series.Count; si++)
                {
                    Series s = series[si];
                    xy.AxisOf(s).Limits(out double a0, out double a1);
                    List<PointF> pts = new List<PointF>();
                    foreach (SeriesPoint pt in s.Points)
                    {
                        if (pt.Values == null || pt.Values.Length == 0) continue;
                        PointF p = new PointF(plot.Left + (float)((pt.NumericalArgument - x0) / (x1 - x0)) * plot.Width,
                                              plot.Bottom - (float)((pt.Values[0] - a0) / (a1 - a0)) * plot.Height);
                        pts.Add(p);
                        string label = "";
                        if (CustomDrawSeriesPoint != null)
                        {
                            CustomDrawSeriesPointEventArgs e = new CustomDrawSeriesPointEventArgs(s, pt, label);
                            CustomDrawSeriesPoint(this, e);
                            label = e.LabelText;
                        }
                        if (!string.IsNullOrEmpty(label)) g.DrawString(label, font, Brushes.Black, p.X + 3, p.Y - fh - 2);
                    }
                    using (Pen pen = PenOf(s, si))
                        if (pts.Count > 1) g.DrawLines(pen, pts.ToArray()); else if (pts.Count == 1) g.FillEllipse(Brushes.Black, pts[0].X - 2, pts[0].Y - 2, 4, 4);
                }
            }
            return bmp;
        }

        /// <summary>
        /// Each axis always gets six labels spaced evenly between its limits, whereas DevExpress
        /// chooses its own grid spacing from the axis range.
        /// </summary>
        static void Ticks(Graphics g, Font font, RectangleF plot, double lo, double hi, bool x, float at)
        {
            for (int i = 0; i <= 5; i++)
            {
                string s = (lo + (hi - lo) * i / 5).ToString("G3", CultureInfo.CurrentCulture);
                SizeF sz = g.MeasureString(s, font);
                if (x)
                {
                    float px = plot.Left + plot.Width * i / 5;
                    g.DrawLine(Pens.Black, px, at, px, at + 3);
                    g.DrawString(s, font, Brushes.Black, px - sz.Width / 2, at + 4);
                }
                else
                {
                    float py = plot.Bottom - plot.Height * i / 5;
                    bool left = at <= plot.Left;
                    g.DrawLine(Pens.Black, left ? at - 3 : at, py, left ? at : at + 3, py);
                    g.DrawString(s, font, Brushes.Black, left ? at - 5 - sz.Width : at + 5, py - sz.Height / 2);
                }
            }
        }

        static string Title(AxisBase a) => a.Title.Visibility == DefaultBoolean.False ? null : a.Title.Text;

        static string LegendText(Series s)
        {
            if (!string.IsNullOrEmpty(s.LegendText)) return s.LegendText;
            string t = s.LegendTextPattern;
            return string.IsNullOrEmpty(t) || t.Contains("{") ? s.Name : t;
        }

        static Pen PenOf(Series s, int i)
        {
            Color c = s.View?.Color ?? Color.Empty;
            Pen p = new Pen(c.IsEmpty || c.A == 0 ? palette[i % palette.Length] : c, 1.5f);
            if (s.View is LineSeriesView v)
            {
                p.Width = Math.Max(1, v.LineStyle.Thickness);
                if (v.LineStyle.DashStyle == XtraCharts.DashStyle.Dash) p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                else if (v.LineStyle.DashStyle == XtraCharts.DashStyle.Dot) p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                else if (v.LineStyle.DashStyle == XtraCharts.DashStyle.DashDot) p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            }
            return p;
        }
    }
}
