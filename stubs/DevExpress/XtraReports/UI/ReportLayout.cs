// Stand-in for the DevExpress library: lays a report's bands out on pages. Controls are placed at
// their positions from the top of their band; a growing control (CanGrow) pushes the controls
// below it down; a control that does not fit on the rest of a page moves to the next page
// (tables row by row); page headers/footers and margin bands repeat on each page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UI
{
    internal class ReportLayout
    {
        const float Eps = 0.01f;
        readonly XtraReport report;
        readonly List<Page> pages = new List<Page>();
        readonly float dpi, pageW, pageH;
        float contentTop, contentH;
        int usedPages, pageCount;

        public ReportLayout(XtraReport report)
        {
            this.report = report;
            dpi = report.Dpi; pageW = report.PageWidth; pageH = report.PageHeight;
        }

        T Find<T>() where T : Band => report.Bands.OfType<T>().FirstOrDefault(b => b.Visible);

        public List<Page> Run()
        {
            float mL = report.Margins.Left, mT = report.Margins.Top, mB = report.Margins.Bottom;
            Band ph = Find<PageHeaderBand>(), pf = Find<PageFooterBand>(), tm = Find<TopMarginBand>(), bm = Find<BottomMarginBand>();
            Page scratch = new Page(pageW, pageH, dpi);
            float phH = ph == null ? 0 : Arrange(ph.Controls, 0, 0, ph.HeightF, scratch);
            float pfH = pf == null ? 0 : Arrange(pf.Controls, 0, 0, pf.HeightF, scratch);
            contentTop = mT + phH;
            contentH = Math.Max(dpi / 4, pageH - mT - mB - phH - pfH);

            FlowBody(report, mL, 0);

            pageCount = Math.Max(1, usedPages);
            for (int k = 0; k < pageCount; k++)
            {
                Page page = GetPage(k);
                if (tm != null) Arrange(tm.Controls, mL, 0, 0, page);
                // Headers and footers go on every page here; a PrintOn setting that leaves some
                // pages out in DevExpress has no effect.
                if (ph != null) Arrange(ph.Controls, mL, mT, 0, page);
                if (pf != null) Arrange(pf.Controls, mL, pageH - mB - pfH, 0, page);
                if (bm != null) Arrange(bm.Controls, mL, pageH - mB, 0, page);
                AddWatermark(page);
            }
            return pages.GetRange(0, pageCount);
        }

        Page GetPage(int k)
        {
            while (pages.Count <= k) pages.Add(new Page(pageW, pageH, dpi) { Index = pages.Count });
            return pages[k];
        }

        int PageIndex(float v) => Math.Max(0, (int)Math.Floor((v + Eps) / contentH));

        Page PageAt(float v, out float y)
        {
            int k = PageIndex(v);
            usedPages = Math.Max(usedPages, k + 1);
            y = contentTop + v - k * contentH;
            return GetPage(k);
        }

        /// <summary>The start of the next page, unless v already is at the top of a page.</summary>
        float BreakAt(float v)
        {
            int k = PageIndex(v);
            return v - k * contentH > Eps ? (k + 1) * contentH : v;
        }

        /// <summary>Where a block of height h starting at v goes: on the next page if it does not fit on the rest of this one.</summary>
        float Fit(float v, float h)
        {
            int k = PageIndex(v);
            return v + h > (k + 1) * contentH + Eps ? BreakAt(v) : v;
        }

        float FlowBody(XtraReportBase r, float x, float v)
        {
            IEnumerable<Band> bands = r.Bands.OfType<ReportHeaderBand>().Cast<Band>()
                .Concat(r.Bands.OfType<GroupHeaderBand>().OrderByDescending(b => b.Level))
                .Concat(r.Bands.OfType<DetailBand>())
                .Concat(r.Bands.OfType<GroupFooterBand>().OrderBy(b => b.Level))
                .Concat(r.Bands.OfType<ReportFooterBand>());
            foreach (Band band in bands)
            {
                if (!band.Visible) continue;
                if (band.PageBreak == PageBreak.BeforeBand) v = BreakAt(v);
                // Each control is fitted to the pages on its own, so a band can split across
                // pages; DevExpress keeps the band whole when its KeepTogether is set.
                v = Arrange(band.Controls, x, v, band.HeightF, null);
                // AfterBandExceptLastEntry also breaks after the last entry here, unlike
                // DevExpress, which leaves out that final break.
                if (band.PageBreak == PageBreak.AfterBand || band.PageBreak == PageBreak.AfterBandExceptLastEntry) v = BreakAt(v);
            }
            return v;
        }

        /// <summary>
        /// Places controls below y0 (design positions plus the shift of any control above that grew or
        /// moved, or up by a control above that shrank). With page == null, y is a position in the flow of page bodies and controls are
        /// fitted to pages; otherwise all go on that page. Returns where the block ends.
        /// </summary>
        float Arrange(IList<XRControl> controls, float x0, float y0, float designH, Page page)
        {
            List<KeyValuePair<float, float>> placed = new List<KeyValuePair<float, float>>();
            float end = y0;
            foreach (XRControl c in controls.Where(c => c.Visible).OrderBy(c => c.TopF).ThenBy(c => c.LeftF).ToList())
            {
                float? shift = null; // a shrunk control above moves this one up, a grown or moved one down
                foreach (KeyValuePair<float, float> p in placed) if (p.Key <= c.TopF + Eps) shift = Math.Max(shift ?? float.MinValue, p.Value);
                float y = Math.Max(y0, y0 + c.TopF + (shift ?? 0));
                float e = page == null ? Flow(c, x0 + c.LeftF, y) : Place(c, page, x0 + c.LeftF, y);
                placed.Add(new KeyValuePair<float, float>(c.BottomF, e - (y0 + c.BottomF)));
                end = Math.Max(end, e);
            }
            float bandShift = 0;
            foreach (KeyValuePair<float, float> p in placed) if (p.Key <= designH + Eps) bandShift = Math.Max(bandShift, p.Value);
            return Math.Max(end, y0 + designH + bandShift);
        }

        float Flow(XRControl c, float x, float v)
        {
            switch (c)
            {
                case XRPageBreak _:
                    return BreakAt(v);
                case XRTable t when t.Rows.Count > 0:
                    foreach (XRTableRow row in t.Rows)
                    {
                        if (!row.Visible) continue;
                        float h = RowHeight(row);
                        v = Fit(v, h);
                        DrawRow(row, PageAt(v, out float y), x, y, h);
                        v += h;
                    }
                    return v;
                default:
                    float hh = Measure(c);
                    if (hh > contentH + Eps && c is XRLabel lab && !(c is XRPageInfo)) return FlowText(lab, x, v);
                    v = Fit(v, hh);
                    Draw(c, PageAt(v, out float yy), x, yy, hh);
                    return v + hh;
            }
        }

        /// <summary>A text taller than a page: as many lines as fit go on each page.</summary>
        float FlowText(XRLabel l, float x, float v)
        {
            Font f = FontOf(l);
            PaddingInfo p = l.Padding;
            float pt = p.Scaled(p.Top, dpi), pb = p.Scaled(p.Bottom, dpi), lh = TextLayout.LineHeight(f), w = l.WidthF;
            List<string> lines = TextLayout.Wrap(l.Text, f, w - p.Scaled(p.Left, dpi) - p.Scaled(p.Right, dpi), l.WordWrap, l.Multiline);
            for (int i = 0; i < lines.Count;)
            {
                float rest = (PageIndex(v) + 1) * contentH - v;
                int n = Math.Min(lines.Count - i, (int)Math.Floor((rest - pt - pb + Eps) / lh));
                if (n < 1 && rest < contentH - Eps) { v = BreakAt(v); continue; }
                n = Math.Max(1, n);
                float h = n * lh + pt + pb;
                Page page = PageAt(v, out float y);
                if (i == 0 && !string.IsNullOrEmpty(l.Bookmark)) page.Items.Add(new BookmarkItem { Text = l.Bookmark, Key = l, ParentKey = l.BookmarkParent, Y = y });
                if (l.BackColor.A > 0) page.Items.Add(new FillItem { Rect = new RectangleF(x, y, w, h), Color = l.BackColor });
                DrawLines(page, l, lines.GetRange(i, n), x, y, w, h);
                DrawBorders(page, l, x, y, w, h);
                i += n; v += h;
                if (i < lines.Count) v = BreakAt(v);
            }
            return v;
        }

        float Place(XRControl c, Page page, float x, float y)
        {
            if (c is XRPageBreak) return y;
            if (c is XRTable t && t.Rows.Count > 0)
            {
                foreach (XRTableRow row in t.Rows)
                {
                    if (!row.Visible) continue;
                    float rh = RowHeight(row);
                    DrawRow(row, page, x, y, rh);
                    y += rh;
                }
                return y;
            }
            float h = Measure(c);
            Draw(c, page, x, y, h);
            return y + h;
        }

        float RowHeight(XRTableRow row)
        {
            float h = row.HeightF;
            foreach (XRTableCell cell in row.Cells) h = Math.Max(h, Measure(cell));
            return h;
        }

        void DrawRow(XRTableRow row, Page page, float x, float y, float h)
        {
            foreach (XRTableCell cell in row.Cells.ToList())
            {
                float w = cell.WidthF;
                if (cell.Visible) Draw(cell, page, x, y, h);
                x += w;
            }
        }

        /// <summary>The height a control takes when printed.</summary>
        float Measure(XRControl c)
        {
            float h = c.HeightF;
            switch (c)
            {
                case XRTable t when t.Rows.Count > 0:
                    return t.Rows.Where(r => r.Visible).Sum(r => RowHeight(r));
                case XRPictureBox pb when pb.Sizing == ImageSizeMode.AutoSize && pb.Image != null:
                    return NaturalSize(pb.Image).Height;
                case XRLabel l:
                    string text = TextOf(l, GetPage(0));
                    float th = 0;
                    if (!string.IsNullOrEmpty(text))
                    {
                        Font f = FontOf(l); PaddingInfo p = l.Padding;
                        th = TextLayout.Wrap(text, f, l.WidthF - p.Scaled(p.Left, dpi) - p.Scaled(p.Right, dpi), l.WordWrap, l.Multiline).Count * TextLayout.LineHeight(f)
                             + p.Scaled(p.Top, dpi) + p.Scaled(p.Bottom, dpi);
                    }
                    if (l.CanGrow && th > h || l.CanShrink && th < h) h = th;
                    break;
            }
            if (c.Controls.Count > 0 && !(c is XRTable) && (c.CanGrow || c is XRTableCell))
                h = Math.Max(h, Arrange(c.Controls, 0, 0, 0, new Page(pageW, pageH, dpi)));
            return h;
        }

        Font FontOf(XRControl c) { var f = c.Font; return TextLayout.GetFont(f.Name, f.Size, f.Style, dpi); }

        string TextOf(XRLabel l, Page page) => l is XRPageInfo pi ? pi.GetText(page.Index + 1, pageCount) : l.Text;

        SizeF NaturalSize(Image img)
        {
            float rx = img.HorizontalResolution > 0 ? img.HorizontalResolution : 96, ry = img.VerticalResolution > 0 ? img.VerticalResolution : 96;
            return new SizeF(img.Width / rx * dpi, img.Height / ry * dpi);
        }

        void Draw(XRControl c, Page page, float x, float y, float h)
        {
            float w = c.WidthF;
            if (!string.IsNullOrEmpty(c.Bookmark)) page.Items.Add(new BookmarkItem { Text = c.Bookmark, Key = c, ParentKey = c.BookmarkParent, Y = y });
            Color back = c.BackColor;
            if (back.A > 0 && !(c is Band)) page.Items.Add(new FillItem { Rect = new RectangleF(x, y, w, h), Color = back });
            switch (c)
            {
                case XRLabel l: DrawText(page, l, TextOf(l, page), x, y, w, h); break;
                case XRPictureBox pb: if (pb.Image != null) DrawImage(page, pb, x, y, w, h); break;
                case XRLine ln:
                    float lw = Math.Max(1f, ln.LineWidth), cx = x + w / 2, cy = y + h / 2;
                    PointF a = ln.LineDirection == LineDirection.Vertical ? new PointF(cx, y) : ln.LineDirection == LineDirection.Slant ? new PointF(x, y + h) : ln.LineDirection == LineDirection.BackSlant ? new PointF(x, y) : new PointF(x, cy);
                    PointF b = ln.LineDirection == LineDirection.Vertical ? new PointF(cx, y + h) : ln.LineDirection == LineDirection.Slant ? new PointF(x + w, y) : ln.LineDirection == LineDirection.BackSlant ? new PointF(x + w, y + h) : new PointF(x + w, cy);
                    page.Items.Add(new LineItem { A = a, B = b, Width = lw, Color = c.ForeColor });
                    break;
                case XRChart ch:
                    Image img = ch.Render((int)Math.Max(1, w / dpi * 150), (int)Math.Max(1, h / dpi * 150));
                    if (img != null) page.Items.Add(new ImageItem { Image = img, Rect = new RectangleF(x, y, w, h) });
                    break;
            }
            if (c.Controls.Count > 0 && !(c is XRTable)) Arrange(c.Controls, x, y, 0, page);
            DrawBorders(page, c, x, y, w, h);
        }

        void DrawText(Page page, XRLabel l, string text, float x, float y, float w, float h)
        {
            if (string.IsNullOrEmpty(text)) return;
            PaddingInfo p = l.Padding;
            DrawLines(page, l, TextLayout.Wrap(text, FontOf(l), w - p.Scaled(p.Left, dpi) - p.Scaled(p.Right, dpi), l.WordWrap, l.Multiline), x, y, w, h);
        }

        void DrawLines(Page page, XRLabel l, List<string> lines, float x, float y, float w, float h)
        {
            Font f = FontOf(l);
            PaddingInfo p = l.Padding;
            float pl = p.Scaled(p.Left, dpi), pr = p.Scaled(p.Right, dpi), pt = p.Scaled(p.Top, dpi), pb = p.Scaled(p.Bottom, dpi);
            float lh = TextLayout.LineHeight(f), asc = TextLayout.Ascent(f), total = lines.Count * lh, innerH = h - pt - pb;
            int a = (int)l.TextAlignment;
            float ty = y + pt + (a >= 256 ? innerH - total : a >= 16 ? (innerH - total) / 2 : 0);
            var df = l.Font;
            foreach (string line in lines)
            {
                if (ty >= y + h - Eps && ty > y + pt) break; // lines below a fixed-height box are cut off
                float lw = TextLayout.Width(line, f);
                int col = a >= 256 ? a / 256 : a >= 16 ? a / 16 : a;
                // Justified alignments fall to the left edge here, unlike DevExpress, which
                // spreads the words over the full width.
                float lx = col == 2 ? x + pl + (w - pl - pr - lw) / 2 : col == 4 ? x + w - pr - lw : x + pl;
                page.Items.Add(new TextItem { Text = line, X = lx, Y = ty + asc, Width = lw, FontName = df.Name, SizePt = df.Size, Style = df.Style, Color = l.ForeColor });
                ty += lh;
            }
        }

        void DrawImage(Page page, XRPictureBox pb, float x, float y, float w, float h)
        {
            SizeF n = NaturalSize(pb.Image);
            RectangleF r;
            switch (pb.Sizing)
            {
                case ImageSizeMode.StretchImage: r = new RectangleF(x, y, w, h); break;
                case ImageSizeMode.ZoomImage:
                case ImageSizeMode.Squeeze:
                    float s = Math.Min(w / n.Width, h / n.Height);
                    if (pb.Sizing == ImageSizeMode.Squeeze) s = Math.Min(1, s);
                    r = new RectangleF(x + (w - n.Width * s) / 2, y + (h - n.Height * s) / 2, n.Width * s, n.Height * s);
                    break;
                case ImageSizeMode.CenterImage: r = new RectangleF(x + (w - n.Width) / 2, y + (h - n.Height) / 2, n.Width, n.Height); break;
                default: r = new RectangleF(x, y, Math.Min(n.Width, w), Math.Min(n.Height, h)); break;
            }
            page.Items.Add(new ImageItem { Image = pb.Image, Rect = r });
        }

        void DrawBorders(Page page, XRControl c, float x, float y, float w, float h)
        {
            BorderSide sides = c is Band || c is XRTable || c is XRTableRow ? BorderSide.None : c.Borders;
            if (sides == BorderSide.None) return;
            float bw = Math.Max(0.5f, c.BorderWidth * dpi / 96);
            Color col = c.BorderColor;
            void Line(float x1, float y1, float x2, float y2) => page.Items.Add(new LineItem { A = new PointF(x1, y1), B = new PointF(x2, y2), Width = bw, Color = col });
            if ((sides & BorderSide.Top) != 0) Line(x, y, x + w, y);
            if ((sides & BorderSide.Bottom) != 0) Line(x, y + h, x + w, y + h);
            if ((sides & BorderSide.Left) != 0) Line(x, y, x, y + h);
            if ((sides & BorderSide.Right) != 0) Line(x + w, y, x + w, y + h);
        }

        void AddWatermark(Page page)
        {
            var wm = report.Watermark;
            // Only the text is drawn, always along the diagonal; DevExpress also applies the
            // watermark's text direction, transparency and picture.
            if (string.IsNullOrEmpty(wm.Text)) return;
            var df = wm.Font;
            Font f = TextLayout.GetFont(df.Name, df.Size, df.Style, dpi);
            float tw = TextLayout.Width(wm.Text, f), asc = TextLayout.Ascent(f);
            double ang = Math.Atan2(pageH, pageW);
            float cos = (float)Math.Cos(ang), sin = (float)Math.Sin(ang);
            // the text runs up from bottom left to top right, centred on the page
            float x = pageW / 2 - cos * tw / 2 + sin * asc * 0.35f, y = pageH / 2 + sin * tw / 2 + cos * asc * 0.35f;
            TextItem t = new TextItem { Text = wm.Text, X = x, Y = y, Width = tw, FontName = df.Name, SizePt = df.Size, Style = df.Style, Color = wm.ForeColor, Angle = (float)(ang * 180 / Math.PI) };
            if (wm.ShowBehind) page.Items.Insert(0, t); else page.Items.Add(t);
        }
    }
}
