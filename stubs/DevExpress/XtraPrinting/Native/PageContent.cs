// Stand-in for the DevExpress library: DevExpress.XtraPrinting.Native, the page draw-lists a
// laid-out report is made of, drawn with GDI+ for the preview.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace DevExpress.XtraPrinting.Native
{
    /// <summary>One thing drawn on a page; all coordinates in report units from the page's top left corner.</summary>
    public abstract class PageItem { }

    /// <summary>One line of text; Y is its baseline.</summary>
    public class TextItem : PageItem
    {
        public string Text; public float X, Y, Width; public string FontName; public float SizePt; public FontStyle Style; public Color Color;
        public float Angle; // degrees, counter-clockwise (watermarks)
    }
    public class LineItem : PageItem { public PointF A, B; public float Width; public Color Color; }
    public class FillItem : PageItem { public RectangleF Rect; public Color Color; }
    public class ImageItem : PageItem { public RectangleF Rect; public Image Image; }
    /// <summary>A document-map entry (not drawn): its text, the control it stands for and that control's bookmark parent.</summary>
    public class BookmarkItem : PageItem { public string Text; public object Key, ParentKey; public float Y; }

    /// <summary>Text measuring and line breaking in report units (one unit = 1/Dpi inch).</summary>
    public static class TextLayout
    {
        static readonly Graphics measure = CreateMeasureGraphics();
        static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        static Graphics CreateMeasureGraphics()
        {
            Graphics g = Graphics.FromImage(new Bitmap(1, 1));
            g.PageUnit = GraphicsUnit.Pixel;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            return g;
        }
        public static StringFormat Format
        {
            get
            {
                StringFormat f = (StringFormat)StringFormat.GenericTypographic.Clone();
                f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
                return f;
            }
        }
        /// <summary>A GDI+ font whose em size is given in report units (pixels of a unit-scaled Graphics).</summary>
        public static Font GetFont(string name, float sizePt, FontStyle style, float dpi)
        {
            string key = name + "|" + sizePt + "|" + style + "|" + dpi;
            lock (fonts)
            {
                if (!fonts.TryGetValue(key, out Font f))
                    fonts[key] = f = new Font(name, Math.Max(0.1f, sizePt * dpi / 72f), style, GraphicsUnit.Pixel);
                return f;
            }
        }
        public static float Width(string s, Font f)
        {
            if (string.IsNullOrEmpty(s)) return 0;
            lock (measure) using (StringFormat sf = Format) return measure.MeasureString(s, f, PointF.Empty, sf).Width;
        }
        public static float LineHeight(Font f) => f.Size * f.FontFamily.GetLineSpacing(f.Style) / f.FontFamily.GetEmHeight(f.Style);
        public static float Ascent(Font f) => f.Size * f.FontFamily.GetCellAscent(f.Style) / f.FontFamily.GetEmHeight(f.Style);

        /// <summary>Breaks text into lines no wider than maxWidth.</summary>
        public static List<string> Wrap(string text, Font f, float maxWidth, bool wordWrap, bool multiline)
        {
            List<string> lines = new List<string>();
            text = (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n');
            if (!multiline) text = text.Replace('\n', ' ');
            foreach (string para in text.Split('\n'))
            {
                if (!wordWrap || Width(para, f) <= maxWidth) { lines.Add(para); continue; }
                string line = "";
                foreach (string word in para.Split(' '))
                {
                    string cand = line.Length == 0 ? word : line + " " + word;
                    if (Width(cand, f) <= maxWidth) { line = cand; continue; }
                    if (line.Length > 0) lines.Add(line);
                    line = word;
                    // a single word wider than the line is broken between characters
                    while (line.Length > 1 && Width(line, f) > maxWidth)
                    {
                        int n = line.Length - 1;
                        while (n > 1 && Width(line.Substring(0, n), f) > maxWidth) n--;
                        lines.Add(line.Substring(0, n));
                        line = line.Substring(n);
                    }
                }
                lines.Add(line);
            }
            return lines;
        }
    }

    /// <summary>Draws page draw-lists with GDI+.</summary>
    public static class PageRenderer
    {
        /// <summary>Draws the page into g, whose world transform maps report units to its pixels.</summary>
        public static void Draw(Page page, Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            using (StringFormat sf = TextLayout.Format)
                foreach (PageItem item in page.Items)
                {
                    try
                    {
                        switch (item)
                        {
                            case FillItem fi:
                                using (SolidBrush b = new SolidBrush(fi.Color)) g.FillRectangle(b, fi.Rect);
                                break;
                            case LineItem li:
                                using (Pen p = new Pen(li.Color, li.Width)) g.DrawLine(p, li.A, li.B);
                                break;
                            case ImageItem ii:
                                g.DrawImage(ii.Image, ii.Rect);
                                break;
                            case TextItem ti:
                                Font f = TextLayout.GetFont(ti.FontName, ti.SizePt, ti.Style, page.Dpi);
                                using (SolidBrush b = new SolidBrush(ti.Color))
                                {
                                    GraphicsState st = g.Save();
                                    g.TranslateTransform(ti.X, ti.Y);
                                    if (ti.Angle != 0) g.RotateTransform(-ti.Angle);
                                    g.DrawString(ti.Text, f, b, 0, -TextLayout.Ascent(f), sf);
                                    g.Restore(st);
                                }
                                break;
                        }
                    }
                    catch (Exception) { } // an image disposed by its owner is left out
                }
        }

        /// <summary>The page as a bitmap at the given resolution (pixels per inch).</summary>
        public static Bitmap ToBitmap(Page page, float ppi)
        {
            float s = ppi / page.Dpi;
            Bitmap bmp = new Bitmap(Math.Max(1, (int)(page.Width * s)), Math.Max(1, (int)(page.Height * s)));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.ScaleTransform(s, s);
                Draw(page, g);
            }
            return bmp;
        }
    }
}
