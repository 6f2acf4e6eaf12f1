// Stand-in for the DevExpress library: a minimal PDF writer for laid-out pages (standard Type 1
// fonts with WinAnsi text, lines, fills and Flate-compressed RGB images).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace DevExpress.XtraPrinting.Native
{
    public class PdfWriter
    {
        readonly Stream output;
        readonly List<long> offsets = new List<long> { 0 };
        readonly Dictionary<string, int> fontIds = new Dictionary<string, int>();
        long pos;

        PdfWriter(Stream s) { output = s; }

        public static void Write(IList<Page> pages, Stream s) => new PdfWriter(s).WriteDocument(pages);

        static string F(float v) => v.ToString("0.###", CultureInfo.InvariantCulture);

        void Raw(string s) { byte[] b = Encoding.ASCII.GetBytes(s); output.Write(b, 0, b.Length); pos += b.Length; }
        void Raw(byte[] b) { output.Write(b, 0, b.Length); pos += b.Length; }
        int Reserve() { offsets.Add(0); return offsets.Count - 1; }
        void Begin(int id) { offsets[id] = pos; Raw(id + " 0 obj\n"); }
        void Obj(int id, string body) { Begin(id); Raw(body + "\nendobj\n"); }
        void StreamObj(int id, string dict, byte[] data)
        {
            Begin(id);
            Raw("<<" + dict + " /Length " + data.Length + ">>\nstream\n");
            Raw(data);
            Raw("\nendstream\nendobj\n");
        }

        void WriteDocument(IList<Page> pages)
        {
            Raw("%PDF-1.4\n");
            Raw(new byte[] { (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3, (byte)'\n' });
            int catalog = Reserve(), pagesId = Reserve();
            List<int> kids = new List<int>();
            foreach (Page p in pages) kids.Add(WritePage(p, pagesId));
            int outlines = WriteOutlines(pages, kids);
            foreach (KeyValuePair<string, int> f in fontIds)
                Obj(f.Value, "<< /Type /Font /Subtype /Type1 /BaseFont /" + f.Key + (f.Key == "Symbol" ? "" : " /Encoding /WinAnsiEncoding") + " >>");
            StringBuilder k = new StringBuilder();
            foreach (int id in kids) k.Append(id).Append(" 0 R ");
            Obj(pagesId, "<< /Type /Pages /Kids [" + k + "] /Count " + kids.Count + " >>");
            Obj(catalog, "<< /Type /Catalog /Pages " + pagesId + " 0 R" + (outlines > 0 ? " /Outlines " + outlines + " 0 R /PageMode /UseOutlines" : "") + " >>");
            long xref = pos;
            StringBuilder x = new StringBuilder("xref\n0 " + offsets.Count + "\n0000000000 65535 f \n");
            for (int i = 1; i < offsets.Count; i++) x.Append(offsets[i].ToString("D10")).Append(" 00000 n \n");
            Raw(x.ToString());
            Raw("trailer\n<< /Size " + offsets.Count + " /Root " + catalog + " 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        }

        class Mark { public BookmarkItem Item; public int Page, Id; public float Top; public Mark Parent; public List<Mark> Kids = new List<Mark>(); }

        /// <summary>The bookmarks as the PDF outline (document map), nested by their bookmark parents; returns its object id or 0.</summary>
        int WriteOutlines(IList<Page> pages, List<int> pageIds)
        {
            List<Mark> all = new List<Mark>();
            Dictionary<object, Mark> byKey = new Dictionary<object, Mark>();
            for (int i = 0; i < pages.Count; i++)
                foreach (BookmarkItem b in pages[i].Items.OfType<BookmarkItem>())
                {
                    Mark m = new Mark { Item = b, Page = pageIds[i], Id = Reserve(), Top = (pages[i].Height - b.Y) * 72f / pages[i].Dpi };
                    all.Add(m);
                    if (b.Key != null && !byKey.ContainsKey(b.Key)) byKey[b.Key] = m;
                }
            if (all.Count == 0) return 0;
            Mark root = new Mark { Id = Reserve() };
            foreach (Mark m in all)
            {
                m.Parent = m.Item.ParentKey != null && byKey.TryGetValue(m.Item.ParentKey, out Mark p) && p != m ? p : root;
                m.Parent.Kids.Add(m);
            }
            foreach (Mark m in all)
            {
                int i = m.Parent.Kids.IndexOf(m);
                StringBuilder t = new StringBuilder("<FEFF");
                foreach (char ch in m.Item.Text) t.Append(((int)ch).ToString("X4"));
                Obj(m.Id, "<< /Title " + t + "> /Parent " + m.Parent.Id + " 0 R" + (i > 0 ? " /Prev " + m.Parent.Kids[i - 1].Id + " 0 R" : "")
                    + (i < m.Parent.Kids.Count - 1 ? " /Next " + m.Parent.Kids[i + 1].Id + " 0 R" : "")
                    + (m.Kids.Count > 0 ? " /First " + m.Kids[0].Id + " 0 R /Last " + m.Kids[m.Kids.Count - 1].Id + " 0 R /Count -" + m.Kids.Count : "")
                    + " /Dest [" + m.Page + " 0 R /XYZ 0 " + F(m.Top) + " 0] >>");
            }
            Obj(root.Id, "<< /Type /Outlines /First " + root.Kids[0].Id + " 0 R /Last " + root.Kids[root.Kids.Count - 1].Id + " 0 R /Count " + root.Kids.Count + " >>");
            return root.Id;
        }

        int WritePage(Page page, int parent)
        {
            float k = 72f / page.Dpi, h = page.Height * k;
            StringBuilder c = new StringBuilder();
            Dictionary<string, int> images = new Dictionary<string, int>();
            Dictionary<string, int> used = new Dictionary<string, int>();
            foreach (PageItem item in page.Items)
            {
                switch (item)
                {
                    case FillItem fi:
                        c.Append(Rgb(fi.Color, "rg")).Append(F(fi.Rect.X * k)).Append(' ').Append(F(h - fi.Rect.Bottom * k)).Append(' ')
                         .Append(F(fi.Rect.Width * k)).Append(' ').Append(F(fi.Rect.Height * k)).Append(" re f\n");
                        break;
                    case LineItem li:
                        c.Append(F(Math.Max(0.1f, li.Width * k))).Append(" w ").Append(Rgb(li.Color, "RG"))
                         .Append(F(li.A.X * k)).Append(' ').Append(F(h - li.A.Y * k)).Append(" m ")
                         .Append(F(li.B.X * k)).Append(' ').Append(F(h - li.B.Y * k)).Append(" l S\n");
                        break;
                    case ImageItem ii:
                        int imgId;
                        try { imgId = ImageObj(ii, page.Dpi); } catch (Exception) { break; }
                        string name = "Im" + imgId;
                        images[name] = imgId;
                        c.Append("q ").Append(F(ii.Rect.Width * k)).Append(" 0 0 ").Append(F(ii.Rect.Height * k)).Append(' ')
                         .Append(F(ii.Rect.X * k)).Append(' ').Append(F(h - ii.Rect.Bottom * k)).Append(" cm /").Append(name).Append(" Do Q\n");
                        break;
                    case TextItem ti:
                        Text(c, ti, k, h, used);
                        break;
                }
            }
            int contentId = Reserve();
            StreamObj(contentId, "", Encoding.ASCII.GetBytes(c.ToString()));
            StringBuilder res = new StringBuilder("<< /Font <<");
            foreach (KeyValuePair<string, int> f in used) res.Append(" /F").Append(f.Value).Append(' ').Append(f.Value).Append(" 0 R");
            res.Append(" >> /XObject <<");
            foreach (KeyValuePair<string, int> im in images) res.Append(" /").Append(im.Key).Append(' ').Append(im.Value).Append(" 0 R");
            res.Append(" >> >>");
            int pageId = Reserve();
            Obj(pageId, "<< /Type /Page /Parent " + parent + " 0 R /MediaBox [0 0 " + F(page.Width * k) + " " + F(h) + "] /Resources " + res + " /Contents " + contentId + " 0 R >>");
            return pageId;
        }

        readonly Dictionary<Tuple<Image, int, int>, int> imageIds = new Dictionary<Tuple<Image, int, int>, int>();

        /// <summary>The object id of the image at its placed size; an image placed alike again is written once.</summary>
        int ImageObj(ImageItem ii, float dpi)
        {
            int w = Math.Max(1, (int)Math.Min(ii.Image.Width, Math.Max(1, ii.Rect.Width / dpi * 200)));
            int h = Math.Max(1, (int)Math.Min(ii.Image.Height, Math.Max(1, ii.Rect.Height / dpi * 200)));
            Tuple<Image, int, int> key = Tuple.Create(ii.Image, w, h);
            if (imageIds.TryGetValue(key, out int id)) return id;
            byte[] data = ImageData(ii.Image, w, h);
            imageIds[key] = id = Reserve();
            StreamObj(id, "/Type /XObject /Subtype /Image /Width " + w + " /Height " + h + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /FlateDecode", data);
            return id;
        }

        static string Rgb(Color col, string op) => F(col.R / 255f) + " " + F(col.G / 255f) + " " + F(col.B / 255f) + " " + op + " ";

        int FontId(string baseFont, Dictionary<string, int> used)
        {
            if (!fontIds.TryGetValue(baseFont, out int id)) fontIds[baseFont] = id = Reserve();
            used[baseFont] = id;
            return id;
        }

        static string BaseFont(string name, FontStyle st)
        {
            bool b = (st & FontStyle.Bold) != 0, i = (st & FontStyle.Italic) != 0;
            string n = (name ?? "").ToLowerInvariant();
            if (n.Contains("times") || n.Contains("serif") && !n.Contains("sans"))
                return b && i ? "Times-BoldItalic" : b ? "Times-Bold" : i ? "Times-Italic" : "Times-Roman";
            string fam = n.Contains("courier") || n.Contains("mono") ? "Courier" : "Helvetica";
            return fam + (b && i ? "-BoldOblique" : b ? "-Bold" : i ? "-Oblique" : "");
        }

        const string GreekUpper = "ABGDEZHQIKLMNXOPR?STUFCYW", GreekLower = "abgdezhqiklmnxoprVstufcyw";
        const string WinAnsi80 = "\u20ac?\u201a\u0192\u201e\u2026\u2020\u2021\u02c6\u2030\u0160\u2039\u0152?\u017d??\u2018\u2019\u201c\u201d\u2022\u2013\u2014\u02dc\u2122\u0161\u203a\u0153?\u017e\u0178";

        /// <summary>The byte of c in WinAnsi (symbol=false) or in the Symbol font (symbol=true), or -1.</summary>
        static int Code(char c, out bool symbol)
        {
            symbol = false;
            if (c < 0x80 || c >= 0xA0 && c <= 0xFF) return c;
            int i = WinAnsi80.IndexOf(c);
            if (i >= 0) return 0x80 + i;
            symbol = true;
            if (c >= 0x391 && c <= 0x3A9 && GreekUpper[c - 0x391] != '?') return GreekUpper[c - 0x391];
            if (c >= 0x3B1 && c <= 0x3C9) return GreekLower[c - 0x3B1];
            switch (c)
            {
                case '\u2264': return 0xA3; case '\u2265': return 0xB3; case '\u221e': return 0xA5; case '\u2248': return 0xBB;
                case '\u2260': return 0xB9; case '\u221a': return 0xD6; case '\u2211': return 0xE5; case '\u2202': return 0xB6;
                case '\u2206': return 'D'; case '\u00b5': return 'm';
            }
            symbol = false;
            return '?';
        }

        void Text(StringBuilder c, TextItem t, float k, float h, Dictionary<string, int> used)
        {
            if (string.IsNullOrEmpty(t.Text)) return;
            float x = t.X * k, y = h - t.Y * k, size = t.SizePt;
            c.Append("BT ").Append(Rgb(t.Color, "rg"));
            if (t.Angle != 0)
            {
                double a = t.Angle * Math.PI / 180;
                c.Append(F((float)Math.Cos(a))).Append(' ').Append(F((float)Math.Sin(a))).Append(' ').Append(F((float)-Math.Sin(a))).Append(' ')
                 .Append(F((float)Math.Cos(a))).Append(' ').Append(F(x)).Append(' ').Append(F(y)).Append(" Tm\n");
            }
            else c.Append(F(x)).Append(' ').Append(F(y)).Append(" Td\n");
            string font = BaseFont(t.FontName, t.Style);
            int i = 0;
            while (i < t.Text.Length)
            {
                Code(t.Text[i], out bool sym);
                StringBuilder run = new StringBuilder();
                for (; i < t.Text.Length; i++)
                {
                    int b = Code(t.Text[i], out bool s2);
                    if (s2 != sym) break;
                    if (b == '(' || b == ')' || b == '\\') run.Append('\\').Append((char)b);
                    else if (b < 32 || b > 126) run.Append('\\').Append(Convert.ToString(b, 8).PadLeft(3, '0'));
                    else run.Append((char)b);
                }
                c.Append("/F").Append(FontId(sym ? "Symbol" : font, used)).Append(' ').Append(F(size)).Append(" Tf (").Append(run).Append(") Tj\n");
            }
            c.Append("ET\n");
            if ((t.Style & FontStyle.Underline) != 0 && t.Angle == 0)
                c.Append(F(size / 18)).Append(" w ").Append(Rgb(t.Color, "RG")).Append(F(x)).Append(' ').Append(F(y - size / 8)).Append(" m ")
                 .Append(F(x + t.Width * k)).Append(' ').Append(F(y - size / 8)).Append(" l S\n");
        }

        /// <summary>RGB bytes of the image flattened on white at w x h pixels (at most about 200 dpi at its placed size), zlib-compressed.</summary>
        static byte[] ImageData(Image image, int w, int h)
        {
            byte[] raw = new byte[w * h * 3];
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(image, 0, 0, w, h);
                }
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[Math.Abs(bd.Stride)];
                for (int y = 0; y < h; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(bd.Scan0 + y * bd.Stride, row, 0, row.Length);
                    for (int x = 0; x < w; x++)
                    {
                        raw[(y * w + x) * 3] = row[x * 3 + 2];
                        raw[(y * w + x) * 3 + 1] = row[x * 3 + 1];
                        raw[(y * w + x) * 3 + 2] = row[x * 3];
                    }
                }
                bmp.UnlockBits(bd);
            }
            return Zlib(raw);
        }

        static byte[] Zlib(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(0x78); ms.WriteByte(0x9C);
                using (DeflateStream z = new DeflateStream(ms, CompressionMode.Compress, true)) z.Write(data, 0, data.Length);
                uint a = 1, b = 0;
                foreach (byte d in data) { a = (a + d) % 65521; b = (b + a) % 65521; }
                uint ad = (b << 16) | a;
                ms.WriteByte((byte)(ad >> 24)); ms.WriteByte((byte)(ad >> 16)); ms.WriteByte((byte)(ad >> 8)); ms.WriteByte((byte)ad);
                return ms.ToArray();
            }
        }
    }
}
