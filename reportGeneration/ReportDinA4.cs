using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace reportGeneration
{
    /// <summary>
    /// An A4 portrait report (units: tenths of a millimetre) whose detail band is filled from top
    /// to bottom: headings, texts, tables, charts and the content of other reports
    /// (AddSubreport). Headings can be given bookmarks, which form the document map.
    /// </summary>
    public class ReportDinA4 : XtraReport
    {
        /// <summary>
        /// Style of all reports (fonts, colours, table styles).
        /// </summary>
        public static ReportStyleDefinition reportStyle = new ReportStyleDefinition();

        /// <summary>
        /// Report controls by name, shared by the reports of one run.
        /// </summary>
        public static Dictionary<string, XRControl> reportControlsDict = new Dictionary<string, XRControl>();

        public DetailBand Detail;
        public TopMarginBand TopMargin;
        public BottomMarginBand BottomMargin;

        /// <summary>
        /// The control added last (the one SetLastBookmark marks) and the parent given to new
        /// bookmarks.
        /// </summary>
        XRControl lastControl;
        protected XRControl parent;
        string bookmark;
        XRControl bookmarkOwner;

        static readonly Color[] seriesColors = { Color.Black, Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal };

        public ReportDinA4()
        {
            ReportUnit = ReportUnit.TenthsOfAMillimeter;
            PaperKind = DXPaperKind.A4;
            Margins = new DXMargins(150, 150, 150, 150);
            Detail = new DetailBand { Name = "Detail", HeightF = 0 };
            TopMargin = new TopMarginBand { Name = "TopMargin", HeightF = 150 };
            BottomMargin = new BottomMarginBand { Name = "BottomMargin", HeightF = 150 };
            Bands.AddRange(new Band[] { Detail, TopMargin, BottomMargin });
            Font = new DXFont(reportStyle.fontName, reportStyle.textFontSize);
        }

        /// <summary>
        /// Where the next control goes: below the lowest control of the detail band.
        /// </summary>
        float Bottom()
        {
            float b = 0;
            foreach (XRControl c in Detail.Controls)
                b = Math.Max(b, c.BottomF);
            return b;
        }

        void Append(XRControl c, float gap)
        {
            float b = Bottom();
            c.TopF = b > 0 ? b + gap : 0;
            Detail.Controls.Add(c);
            lastControl = c;
        }

        XRLabel AddLabel(string text, float size, FontStyle style, float gap)
        {
            XRLabel label = new XRLabel();
            label.Text = TableReport.Markup(text);
            label.Font = new DXFont(reportStyle.fontName, size, style);
            label.WidthF = ReportStyleDefinition.reportWidth;
            label.HeightF = size * 254f / 72f * 1.2f;
            label.Multiline = true;
            label.WordWrap = true;
            label.CanGrow = true;
            Append(label, gap);
            return label;
        }

        public XRControl AddPageHeader(string text)
        {
            return AddLabel(text, reportStyle.pageHeaderFontSize, FontStyle.Bold, 60);
        }

        public XRControl AddChapterHeader(string text)
        {
            return AddLabel(text, reportStyle.chapterHeaderFontSize, FontStyle.Bold, 50);
        }

        public XRControl AddSectionHeader(string text)
        {
            return AddLabel(text, reportStyle.sectionHeaderFontSize, FontStyle.Bold, 40);
        }

        public XRControl AddCaption(string text)
        {
            return AddLabel(text, reportStyle.captionFontSize, FontStyle.Bold | FontStyle.Underline, 30);
        }

        public XRControl AddTableCaption(string text)
        {
            return AddLabel(text, reportStyle.captionFontSize, FontStyle.Bold, 30);
        }

        public XRControl AddText(string text)
        {
            return AddLabel(text, reportStyle.textFontSize, FontStyle.Regular, 20);
        }

        public XRControl AddFootnote(string text)
        {
            return AddLabel(text, reportStyle.footnoteFontSize, FontStyle.Italic, 10);
        }

        /// <summary>
        /// Empty space of the given height.
        /// </summary>
        public void AddSpace(int height)
        {
            XRLabel space = new XRLabel { Text = "", HeightF = height, WidthF = ReportStyleDefinition.reportWidth, CanGrow = false };
            Append(space, 0);
        }

        public void AddSpacer()
        {
            AddSpace(50);
        }

        public void AddPageBreak()
        {
            Append(new XRPageBreak(), 0);
        }

        /// <summary>
        /// Places a control the caller made (picture, chart, rich text) below the content.
        /// </summary>
        public void AddXRControl(XRControl control)
        {
            Append(control, 20);
        }

        /// <summary>
        /// The last added control becomes a document-map entry under the current bookmark parent
        /// (SetBookmarkParent), named by its own text or by bookmark.
        /// </summary>
        public void SetLastBookmark()
        {
            SetLastBookmark(parent);
        }

        public void SetLastBookmark(XRControl parent)
        {
            if (lastControl == null)
                return;
            lastControl.Bookmark = lastControl.Text;
            lastControl.BookmarkParent = parent;
        }

        public void SetLastBookmark(string bookmark)
        {
            if (lastControl == null)
                return;
            lastControl.Bookmark = TableReport.Markup(bookmark);
            lastControl.BookmarkParent = parent;
        }

        public void SetBookmarkParent(XRControl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Gives the report's first control the bookmark; on a report still empty it is given
        /// when the content is appended to another report.
        /// </summary>
        public void SetBookmark(string bookmark)
        {
            SetBookmark(bookmark, null);
        }

        public void SetBookmark(string bookmark, XRControl parent)
        {
            this.bookmark = bookmark;
            bookmarkOwner = parent;
            XRControl first = Detail.Controls.OrderBy(c => c.TopF).FirstOrDefault();
            if (first != null)
            {
                first.Bookmark = bookmark;
                first.BookmarkParent = parent;
                this.bookmark = null;
            }
        }

        public void AddSubreport(XtraReport report)
        {
            AddSubreport(report, PageBreak.None);
        }

        /// <summary>
        /// Moves the content of report's body bands (report header, group headers, detail, group
        /// and report footers), in print order, below this report's content. pageBreak
        /// BeforeBand starts it on a new page, AfterBand starts the next content on a new page.
        /// </summary>
        public void AddSubreport(XtraReport report, PageBreak pageBreak)
        {
            if (report == null)
                return;
            ReportDinA4 sub = report as ReportDinA4;
            bool mark = sub != null && sub.bookmark != null;
            if (pageBreak == PageBreak.BeforeBand || pageBreak == PageBreak.BeforeBandExceptFirstEntry && Bottom() > 0)
                AddPageBreak();
            foreach (XRControlStyle s in report.StyleSheet)
                if (StyleSheet[s.Name] == null)
                    StyleSheet.Add(s);
            IEnumerable<Band> bands = report.Bands.OfType<ReportHeaderBand>().Cast<Band>()
                .Concat(report.Bands.OfType<GroupHeaderBand>().OrderByDescending(b => b.Level))
                .Concat(report.Bands.OfType<DetailBand>())
                .Concat(report.Bands.OfType<GroupFooterBand>().OrderBy(b => b.Level))
                .Concat(report.Bands.OfType<ReportFooterBand>());
            foreach (Band band in bands.ToList())
            {
                if (!band.Visible)
                    continue;
                if (band.PageBreak == PageBreak.BeforeBand)
                    AddPageBreak();
                List<XRControl> controls = band.Controls.Where(c => c.Visible).OrderBy(c => c.TopF).ToList();
                if (controls.Count > 0)
                {
                    float top = controls.Min(c => c.TopF);
                    float b = Bottom();
                    float offset = (b > 0 ? b + 20 : 0) - top;
                    foreach (XRControl c in controls)
                    {
                        // inherited appearance stays as it was in the sub-report
                        c.Font = c.Font;
                        c.ForeColor = c.ForeColor;
                        band.Controls.Remove(c);
                        c.TopF += offset;
                        if (mark)
                        {
                            c.Bookmark = sub.bookmark;
                            c.BookmarkParent = sub.bookmarkOwner;
                            mark = false;
                        }
                        Detail.Controls.Add(c);
                        lastControl = c;
                    }
                }
                if (band.PageBreak == PageBreak.AfterBand || band.PageBreak == PageBreak.AfterBandExceptLastEntry)
                    AddPageBreak();
            }
            if (pageBreak == PageBreak.AfterBand || pageBreak == PageBreak.AfterBandExceptLastEntry)
                AddPageBreak();
        }

        /// <summary>
        /// Adds a table of data (see TableReport) with the given header, unit and data row
        /// heights, spaced by distance from the content above.
        /// </summary>
        public TableReport AddTableReport(List<TableData> data, string style, List<ColDesc> columns, List<ColDesc> groups)
        {
            return AddTableReport(50, 50, 50, 40, data, style, columns, groups);
        }

        public TableReport AddTableReport(float headerHeight, float unitHeight, float rowHeight, float distance, List<TableData> data, string style, List<ColDesc> columns)
        {
            return AddTableReport(headerHeight, unitHeight, rowHeight, distance, data, style, columns, null);
        }

        public TableReport AddTableReport(float headerHeight, float unitHeight, float rowHeight, float distance, List<TableData> data, string style, List<ColDesc> columns, List<ColDesc> groups)
        {
            TableReport table = new TableReport();
            table.headerHeight = headerHeight;
            table.unitHeight = unitHeight;
            table.rowHeight = rowHeight;
            table.SetData(data, style, columns, groups);
            table.CreateTable();
            if (Bottom() > 0)
                AddSpace((int)distance);
            AddSubreport(table);
            return table;
        }

        /// <summary>
        /// Spreads width over the columns: columns of width 0 share what the others leave, then
        /// all are scaled to the total.
        /// </summary>
        public static void CalcColWidth(List<ColDesc> columns, int width)
        {
            if (columns == null || columns.Count == 0)
                return;
            int fixedSum = columns.Sum(c => Math.Max(0, c.width));
            int free = columns.Count(c => c.width <= 0);
            if (free > 0)
            {
                int each = fixedSum < width ? (width - fixedSum) / free : Math.Max(1, fixedSum / columns.Count);
                foreach (ColDesc c in columns.Where(c => c.width <= 0))
                    c.width = Math.Max(1, each);
            }
            double sum = columns.Sum(c => c.width);
            int used = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].width = i == columns.Count - 1 ? width - used : (int)Math.Round(columns[i].width * width / sum);
                used += columns[i].width;
            }
        }

        /// <summary>
        /// Adds an x-y line chart of the given size with axis titles, a title and a legend.
        /// </summary>
        public XRControl AddXYChart(float width, float height, string xTitle, string yTitle, string title, bool showLegend)
        {
            XRChart chart = new XRChart();
            chart.WidthF = width;
            chart.HeightF = height;
            XYDiagram diagram = (XYDiagram)chart.Diagram;
            diagram.AxisX.Title.Text = TableReport.Markup(xTitle);
            diagram.AxisX.Title.Visibility = string.IsNullOrEmpty(xTitle) ? DefaultBoolean.False : DefaultBoolean.True;
            diagram.AxisY.Title.Text = TableReport.Markup(yTitle);
            diagram.AxisY.Title.Visibility = string.IsNullOrEmpty(yTitle) ? DefaultBoolean.False : DefaultBoolean.True;
            if (!string.IsNullOrEmpty(title))
                chart.Titles.Add(new ChartTitle { Text = TableReport.Markup(title) });
            chart.Legend.Visibility = showLegend ? DefaultBoolean.True : DefaultBoolean.False;
            Append(chart, 20);
            return chart;
        }

        /// <summary>
        /// Adds a line through the points to a chart made by AddXYChart; a series without name
        /// stays out of the legend.
        /// </summary>
        public Series AddXYSeries(XRControl chart, List<SeriesPoint> points, string name = "", int thickness = 1, DevExpress.XtraCharts.DashStyle dashStyle = DevExpress.XtraCharts.DashStyle.Solid)
        {
            Series series = new Series(TableReport.Markup(name ?? ""), ViewType.ScatterLine);
            ScatterLineSeriesView view = (ScatterLineSeriesView)series.View;
            view.LineStyle.Thickness = thickness;
            view.LineStyle.DashStyle = dashStyle;
            series.ShowInLegend = !string.IsNullOrEmpty(name);
            if (points != null)
                foreach (SeriesPoint p in points)
                    series.Points.Add(p);
            ((XRChart)chart).Series.Add(series);
            return series;
        }

        /// <summary>
        /// A vertical line at x over the value range of the chart's series.
        /// </summary>
        public Series AddConstantLineX(XRControl chart, double x, string title, bool showInLegend, Color color, int thickness, DevExpress.XtraCharts.DashStyle dashStyle)
        {
            double min = 0, max = 0;
            foreach (Series s in ((XRChart)chart).Series)
                foreach (SeriesPoint p in s.Points)
                    if (p.Values != null && p.Values.Length > 0)
                    {
                        min = Math.Min(min, p.Values[0]);
                        max = Math.Max(max, p.Values[0]);
                    }
            if (max <= min)
                max = min + 1;
            Series line = AddXYSeries(chart, new List<SeriesPoint> { new SeriesPoint(x, min), new SeriesPoint(x, max) }, title, thickness, dashStyle);
            line.View.Color = color;
            line.ShowInLegend = showInLegend && !string.IsNullOrEmpty(title);
            return line;
        }

        public Series AddConstantLineX(XRControl chart, double x, string title, bool showInLegend, int thickness, DevExpress.XtraCharts.DashStyle dashStyle)
        {
            return AddConstantLineX(chart, x, title, showInLegend, Color.Black, thickness, dashStyle);
        }

        public void SetMaxXValue(XRControl chart, double max)
        {
            XYDiagram diagram = (XYDiagram)((XRChart)chart).Diagram;
            diagram.AxisX.WholeRange.MinValue = diagram.AxisX.WholeRange.MinValue;
            diagram.AxisX.WholeRange.MaxValue = max;
        }

        /// <summary>
        /// Gives the second series the colour of the first.
        /// </summary>
        public void SetSeriesColor(XRControl chart, Series first, Series second)
        {
            XRChart c = (XRChart)chart;
            if (first.View.Color.IsEmpty)
                first.View.Color = seriesColors[Math.Max(0, c.Series.IndexOf(first)) % seriesColors.Length];
            second.View.Color = first.View.Color;
        }
    }

    /// <summary>
    /// Kinds of help text in the reports.
    /// </summary>
    public enum HelpType
    {
    }
}
