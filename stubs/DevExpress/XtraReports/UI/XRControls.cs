// Stand-in for the DevExpress library: DevExpress.XtraReports.UI report controls (labels, tables,
// pictures, panels, lines, page info, rich text, page breaks, sub-reports) with their layout members.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum PageBreak { None, BeforeBand, AfterBand, BeforeBandExceptFirstEntry, AfterBandExceptLastEntry }
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }

    /// <summary>Which of a control's own appearance values win over its style (kept; the stand-in always uses the control's own values first).</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
    }

    /// <summary>A named set of appearance values, found by a control's StyleName in the report's StyleSheet.</summary>
    public class XRControlStyle
    {
        public XRControlStyle() { }
        public XRControlStyle(string name) { Name = name; }
        public string Name { get; set; }
        public DXFont Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public BorderSide? Borders { get; set; }
        public float? BorderWidth { get; set; }
        public PaddingInfo? Padding { get; set; }
        public TextAlignment? TextAlignment { get; set; }
    }

    public class XRControlStyleSheet : Collection<XRControlStyle>
    {
        public XRControlStyle this[string name] { get { foreach (XRControlStyle s in this) if (s.Name == name) return s; return null; } }
        public void AddRange(XRControlStyle[] styles) { foreach (XRControlStyle s in styles) Add(s); }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, XRControl item) { item.Parent = owner; base.InsertItem(index, item); }
        protected override void SetItem(int index, XRControl item) { item.Parent = owner; base.SetItem(index, item); }
        public void AddRange(XRControl[] controls) { foreach (XRControl c in controls) Add(c); }
        public void SetChildIndex(XRControl control, int index)
        {
            if (!Items.Remove(control)) return;
            Items.Insert(Math.Max(0, Math.Min(index, Count)), control);
        }
    }

    /// <summary>Base of all report elements. Sizes and positions are in report units (1/Dpi inch; 254 = tenths of a millimetre).</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class XRControl : Component, ISupportInitialize
    {
        float left, top, width, height;
        DXFont font; Color foreColor = Color.Empty, backColor = Color.Empty, borderColor = Color.Empty;
        BorderSide? borders; float? borderWidth; PaddingInfo? padding; TextAlignment? textAlignment;

        public XRControl()
        {
            Controls = new XRControlCollection(this);
            width = 254; height = 58.42f; // 100 x 23 hundredths of an inch
        }

        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public float Dpi { get; set; } = 254f;
        public XRControlCollection Controls { get; }
        public XRControl Parent { get; internal set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public string StyleName { get; set; }
        public string Bookmark { get; set; }
        public XRControl BookmarkParent { get; set; }
        public virtual bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool KeepTogether { get; set; }

        public virtual float LeftF { get => left; set => left = value; }
        public virtual float TopF { get => top; set => top = value; }
        public virtual float WidthF { get => width; set => width = value; }
        public virtual float HeightF { get => height; set => height = value; }
        public float RightF => LeftF + WidthF;
        public float BottomF => TopF + HeightF;
        public int Left { get => (int)Math.Round(LeftF); set => LeftF = value; }
        public int Top { get => (int)Math.Round(TopF); set => TopF = value; }
        public int Width { get => (int)Math.Round(WidthF); set => WidthF = value; }
        public int Height { get => (int)Math.Round(HeightF); set => HeightF = value; }
        public int Right => (int)Math.Round(RightF);
        public int Bottom => (int)Math.Round(BottomF);
        public PointF LocationF { get => new PointF(LeftF, TopF); set { LeftF = value.X; TopF = value.Y; } }
        public Point Location { get => new Point(Left, Top); set { LeftF = value.X; TopF = value.Y; } }
        public SizeF SizeF { get => new SizeF(WidthF, HeightF); set { WidthF = value.Width; HeightF = value.Height; } }
        public Size Size { get => new Size(Width, Height); set { WidthF = value.Width; HeightF = value.Height; } }
        public RectangleF BoundsF { get => new RectangleF(LocationF, SizeF); set { LocationF = value.Location; SizeF = value.Size; } }
        public Rectangle Bounds { get => new Rectangle(Location, Size); set { LocationF = value.Location; SizeF = value.Size; } }

        // Appearance values not set on a control come from its style, then from its parent.
        XRControlStyle Style => StyleName == null ? null : RootReport?.StyleSheet[StyleName];
        public DXFont Font { get => font ?? Style?.Font ?? Parent?.Font ?? new DXFont("Times New Roman", 9.75f); set => font = value; }
        public Color ForeColor { get => !foreColor.IsEmpty ? foreColor : Style != null && !Style.ForeColor.IsEmpty ? Style.ForeColor : Parent?.ForeColor ?? Color.Black; set => foreColor = value; }
        public Color BackColor { get => !backColor.IsEmpty ? backColor : Style != null && !Style.BackColor.IsEmpty ? Style.BackColor : Parent?.BackColor ?? Color.Transparent; set => backColor = value; }
        public Color BorderColor { get => !borderColor.IsEmpty ? borderColor : Style != null && !Style.BorderColor.IsEmpty ? Style.BorderColor : Parent?.BorderColor ?? Color.Black; set => borderColor = value; }
        public BorderSide Borders { get => borders ?? Style?.Borders ?? Parent?.Borders ?? BorderSide.None; set => borders = value; }
        public float BorderWidth { get => borderWidth ?? Style?.BorderWidth ?? Parent?.BorderWidth ?? 1f; set => borderWidth = value; }
        public PaddingInfo Padding { get => padding ?? Style?.Padding ?? Parent?.Padding ?? PaddingInfo.Empty; set => padding = value; }
        public TextAlignment TextAlignment { get => textAlignment ?? Style?.TextAlignment ?? Parent?.TextAlignment ?? TextAlignment.TopLeft; set => textAlignment = value; }

        public Band Band { get { XRControl c = Parent; while (c != null && !(c is Band)) c = c.Parent; return (Band)c; } }
        public XtraReport RootReport { get { XRControl c = this; while (c.Parent != null) c = c.Parent; return c as XtraReport; } }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class XRLabel : XRControl
    {
        public XRLabel() { WidthF = 254; HeightF = 58.42f; }
    }

    public class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
        public int StartPageNumber { get; set; } = 1;

        internal string GetText(int pageNumber, int pageCount)
        {
            int n = StartPageNumber - 1 + pageNumber, total = StartPageNumber - 1 + pageCount;
            object v = PageInfo == PageInfo.DateTime ? (object)DateTime.Now : n;
            if (!string.IsNullOrEmpty(Format)) return string.Format(Format, v, total);
            return PageInfo == PageInfo.NumberOfTotal ? n + " / " + total : PageInfo == PageInfo.DateTime ? DateTime.Now.ToString() : n.ToString();
        }
    }

    public class XRPanel : XRControl { }

    public class XRPageBreak : XRControl
    {
        public XRPageBreak() { HeightF = 0; }
    }

    public class XRLine : XRControl
    {
        public float LineWidth { get; set; } = 1f;
        public LineDirection LineDirection { get; set; }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    /// <summary>Rich text; the stand-in prints the RTF's plain text.</summary>
    public class XRRichText : XRLabel
    {
        string rtf;
        public XRRichText() { Multiline = true; }
        public string Rtf { get => rtf; set { rtf = value; base.Text = RtfToText(value); } }

        /// <summary>The plain text of an RTF document: groups of fonts, colours, styles, pictures and other destinations are left out.</summary>
        internal static string RtfToText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf) || !rtf.StartsWith("{\\rtf")) return rtf ?? "";
            StringBuilder sb = new StringBuilder();
            Stack<bool> skip = new Stack<bool>();
            bool skipping = false; int uc = 1, pendingSkip = 0;
            for (int i = 0; i < rtf.Length; i++)
            {
                char ch = rtf[i];
                if (ch == '{') { skip.Push(skipping); continue; }
                if (ch == '}') { skipping = skip.Count > 0 && skip.Pop(); continue; }
                if (ch == '\r' || ch == '\n') continue;
                if (ch != '\\')
                {
                    if (pendingSkip > 0) pendingSkip--; else if (!skipping) sb.Append(ch);
                    continue;
                }
                if (++i >= rtf.Length) break;
                ch = rtf[i];
                if (ch == '\\' || ch == '{' || ch == '}') { if (!skipping) sb.Append(ch); continue; }
                if (ch == '*') { skipping = true; continue; }
                if (ch == '\'')
                {
                    if (i + 2 < rtf.Length && !skipping)
                    {
                        if (pendingSkip > 0) pendingSkip--;
                        else sb.Append((char)Convert.ToByte(rtf.Substring(i + 1, 2), 16));
                    }
                    i += 2; continue;
                }
                if (!char.IsLetter(ch)) { if (ch == '~' && !skipping) sb.Append('\u00a0'); continue; }
                int s = i;
                while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                string word = rtf.Substring(s, i - s);
                int ps = i;
                if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i]))) { i++; while (i < rtf.Length && char.IsDigit(rtf[i])) i++; }
                int.TryParse(rtf.Substring(ps, i - ps), out int param);
                if (i >= rtf.Length || rtf[i] != ' ') i--;
                switch (word)
                {
                    case "fonttbl": case "colortbl": case "stylesheet": case "info": case "pict": case "header": case "footer":
                    case "listtable": case "listoverridetable": case "rsidtbl": case "generator": case "xmlnstbl": case "themedata":
                        skipping = true; break;
                    case "par": case "line": case "row": if (!skipping) sb.Append('\n'); break;
                    case "tab": case "cell": if (!skipping) sb.Append('\t'); break;
                    case "uc": uc = param; break;
                    case "u": if (!skipping) sb.Append((char)(param < 0 ? param + 65536 : param)); pendingSkip = uc; break;
                }
            }
            return sb.ToString().TrimEnd('\n');
        }
    }

    public class XRTableCellCollection : Collection<XRTableCell>
    {
        readonly XRTableRow row;
        internal XRTableCellCollection(XRTableRow row) { this.row = row; }
        protected override void InsertItem(int index, XRTableCell item) { item.Parent = row; base.InsertItem(index, item); }
        public void AddRange(XRTableCell[] cells) { foreach (XRTableCell c in cells) Add(c); }
    }

    public class XRTableRowCollection : Collection<XRTableRow>
    {
        readonly XRTable table;
        internal XRTableRowCollection(XRTable table) { this.table = table; }
        protected override void InsertItem(int index, XRTableRow item) { item.Parent = table; base.InsertItem(index, item); }
        public void AddRange(XRTableRow[] rows) { foreach (XRTableRow r in rows) Add(r); }
    }

    /// <summary>A table: rows share the table's height by their Weight, cells share the row's width by theirs.</summary>
    public class XRTable : XRControl
    {
        public XRTable() { Rows = new XRTableRowCollection(this); WidthF = 0; HeightF = 0; }
        public XRTableRowCollection Rows { get; }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public XRTableCellCollection Cells { get; }
        public double Weight { get; set; } = 1;
        public XRTable Table => Parent as XRTable;
        public override float WidthF { get => Table?.WidthF ?? base.WidthF; set => base.WidthF = value; }
        /// <summary>The row's share of the table height; setting it keeps the other rows' heights and grows the table.</summary>
        public override float HeightF
        {
            get
            {
                if (Table == null || Table.HeightF <= 0) return Table == null ? base.HeightF : (float)Weight;
                double sum = 0; foreach (XRTableRow r in Table.Rows) sum += r.Weight;
                return sum > 0 ? (float)(Table.HeightF * Weight / sum) : 0;
            }
            set
            {
                if (Table == null) { base.HeightF = value; Weight = value; return; }
                float total = 0;
                foreach (XRTableRow r in Table.Rows) { float h = r == this ? value : r.HeightF; r.Weight = h; total += h; }
                Table.HeightF = total;
            }
        }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
        public XRTableRow Row => Parent as XRTableRow;
        public override float HeightF { get => Row?.HeightF ?? base.HeightF; set => base.HeightF = value; }
        /// <summary>The cell's share of the row width; setting it keeps the other cells' widths and grows the table.</summary>
        public override float WidthF
        {
            get
            {
                float rowW = Row?.WidthF ?? 0;
                if (Row == null || rowW <= 0) return Row == null ? base.WidthF : (float)Weight;
                double sum = 0; foreach (XRTableCell c in Row.Cells) sum += c.Weight;
                return sum > 0 ? (float)(rowW * Weight / sum) : 0;
            }
            set
            {
                if (Row == null) { base.WidthF = value; Weight = value; return; }
                float total = 0;
                foreach (XRTableCell c in Row.Cells) { float w = c == this ? value : c.WidthF; c.Weight = w; total += w; }
                if (Row.Table != null) Row.Table.WidthF = total; else Row.WidthF = total;
            }
        }
    }
}
