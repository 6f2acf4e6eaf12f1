using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace reportGeneration
{
    /// <summary>
    /// One row of a table. A column's key names the public property or field of the row class
    /// whose value the cell shows.
    /// </summary>
    public abstract class TableData
    {
        /// <summary>
        /// Called for each data row after its cells are made, to change them.
        /// </summary>
        public virtual void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
        }
    }

    /// <summary>
    /// A table column: width (report units), header, unit, the value it shows (key of a
    /// TableData member, or index into a row of objects), a format and an alignment. Made with
    /// (header, span) it is a group header over span columns.
    /// </summary>
    public class ColDesc
    {
        public int width;
        public string headerText = "";
        public string key = "";
        public int index = -1;
        public string unit = "";
        /// <summary>
        /// A composite format for the value ("{0:0.00}", "Stockwerk {0}"), or a format string of
        /// the value ("0.00"); empty shows the value as it is.
        /// </summary>
        public string format = "";
        public TextAlignment align = TextAlignment.MiddleLeft;
        public int span = 1;

        public ColDesc(int width, string header, string key)
        {
            this.width = width;
            this.headerText = header ?? "";
            this.key = key ?? "";
        }

        public ColDesc(int width, string header, string key, string unit, TextAlignment align)
            : this(width, header, key)
        {
            this.unit = unit ?? "";
            this.align = align;
        }

        public ColDesc(int width, string header, string key, string unit, string format, TextAlignment align)
            : this(width, header, key, unit, align)
        {
            this.format = format ?? "";
        }

        public ColDesc(int width, string header, string unit, int index, string format, TextAlignment align)
            : this(width, header, "", unit, format, align)
        {
            this.index = index;
        }

        public ColDesc(int width, string header, string unit, int index)
            : this(width, header, unit, index, "", TextAlignment.MiddleLeft)
        {
        }

        public ColDesc(int width, string header, string unit, int index, TextAlignment align)
            : this(width, header, unit, index, "", align)
        {
        }

        public ColDesc(ColDesc other)
        {
            width = other.width;
            headerText = other.headerText;
            key = other.key;
            index = other.index;
            unit = other.unit;
            format = other.format;
            align = other.align;
            span = other.span;
        }

        public ColDesc(string header, int span)
        {
            this.headerText = header ?? "";
            this.span = span;
        }
    }

    /// <summary>
    /// A report holding one table: SetData gives the rows, the style and the columns,
    /// CreateTable builds it; then it is appended to another report with AddSubreport.
    /// </summary>
    public class TableReport : ReportDinA4
    {
        public string boolTrueVal = "True";
        public string boolFalseVal = "False";
        internal float headerHeight = 50;
        internal float unitHeight = 50;
        internal float rowHeight = 50;

        List<TableData> data;
        List<List<object>> rows;
        TableStyle style;
        List<ColDesc> columns;
        List<ColDesc> groups;

        public void SetData(List<TableData> data, string style, List<ColDesc> columns)
        {
            SetData(data, reportStyle.getStyle(style), columns, null);
        }

        public void SetData(List<TableData> data, string style, List<ColDesc> columns, List<ColDesc> groups)
        {
            SetData(data, reportStyle.getStyle(style), columns, groups);
        }

        public void SetData(List<TableData> data, TableStyle.StyleType style, List<ColDesc> columns)
        {
            SetData(data, reportStyle.getStyle(style), columns, null);
        }

        public void SetData(List<TableData> data, TableStyle style, List<ColDesc> columns, List<ColDesc> groups)
        {
            this.data = data;
            this.rows = null;
            this.style = style;
            this.columns = columns;
            this.groups = groups;
        }

        /// <summary>
        /// Rows of values, each value read by the column's index.
        /// </summary>
        public void SetData(List<List<object>> rows, string style, List<ColDesc> columns)
        {
            SetData(rows, reportStyle.getStyle(style), columns, null);
        }

        public void SetData(List<List<object>> rows, string style, List<ColDesc> columns, List<ColDesc> groups)
        {
            SetData(rows, reportStyle.getStyle(style), columns, groups);
        }

        public void SetData(List<List<object>> rows, TableStyle style, List<ColDesc> columns)
        {
            SetData(rows, style, columns, null);
        }

        public void SetData(List<List<object>> rows, TableStyle style, List<ColDesc> columns, List<ColDesc> groups)
        {
            this.data = null;
            this.rows = rows;
            this.style = style;
            this.columns = columns;
            this.groups = groups;
        }

        /// <summary>
        /// Builds the table in the detail band: group header row, header row, unit row (as the
        /// style says) and one row per data row.
        /// </summary>
        public void CreateTable()
        {
            if (columns == null || style == null)
                return;
            List<ColDesc> cols = columns;
            if (style.calcAutoWidth || cols.Exists(c => c.width <= 0))
            {
                cols = new List<ColDesc>();
                foreach (ColDesc c in columns)
                    cols.Add(new ColDesc(c));
                CalcColWidth(cols, ReportStyleDefinition.reportWidth);
            }
            XRTable table = new XRTable();
            float width = 0;
            foreach (ColDesc c in cols)
                width += c.width;
            table.WidthF = width;
            Color headerBack = Color.FromArgb(reportStyle.headerBackColor);

            if (groups != null && groups.Count > 0)
            {
                XRTableRow row = AddRow(table, headerHeight);
                int col = 0;
                foreach (ColDesc g in groups)
                {
                    int w = 0;
                    for (int i = 0; i < g.span && col < cols.Count; i++, col++)
                        w += cols[col].width;
                    if (w > 0)
                        AddCell(row, w, Markup(g.headerText), TextAlignment.MiddleCenter, headerBack, FontStyle.Bold);
                }
                // columns under no group get an empty cell, so the groups keep their widths
                int rest = 0;
                for (; col < cols.Count; col++)
                    rest += cols[col].width;
                if (rest > 0)
                    AddCell(row, rest, "", TextAlignment.MiddleCenter, headerBack, FontStyle.Bold);
            }
            if (style.headerRow)
            {
                XRTableRow row = AddRow(table, headerHeight);
                foreach (ColDesc c in cols)
                    AddCell(row, c.width, Markup(c.headerText), TextAlignment.MiddleCenter, headerBack, FontStyle.Bold);
            }
            if (style.headerUnitRow)
            {
                XRTableRow row = AddRow(table, unitHeight);
                foreach (ColDesc c in cols)
                    AddCell(row, c.width, Markup(c.unit), TextAlignment.MiddleCenter, headerBack, FontStyle.Regular);
            }
            int count = data != null ? data.Count : rows != null ? rows.Count : 0;
            for (int r = 0; r < count; r++)
            {
                XRTableRow row = AddRow(table, rowHeight);
                foreach (ColDesc c in cols)
                {
                    object value = data != null ? ValueOf(data[r], c) : c.index >= 0 && c.index < rows[r].Count ? rows[r][c.index] : null;
                    XRTableCell cell = AddCell(row, c.width, "", c.align, Color.Empty, FontStyle.Regular);
                    if (value is Color color)
                        cell.BackColor = color;
                    else if (value is Image image)
                        cell.Controls.Add(new XRPictureBox { Image = image, Sizing = ImageSizeMode.ZoomImage, WidthF = c.width, HeightF = rowHeight });
                    else
                        cell.Text = Format(value, c.format);
                }
                if (data != null && data[r] != null)
                    data[r].CustomRowHandler(data[r], row, r, count);
            }
            Detail.Controls.Add(table);
        }

        XRTableRow AddRow(XRTable table, float height)
        {
            XRTableRow row = new XRTableRow();
            table.Rows.Add(row);
            row.Weight = height;
            table.HeightF += height;
            return row;
        }

        XRTableCell AddCell(XRTableRow row, float width, string text, TextAlignment align, Color back, FontStyle fontStyle)
        {
            XRTableCell cell = new XRTableCell();
            row.Cells.Add(cell);
            cell.Weight = width;
            cell.Text = text;
            cell.TextAlignment = align;
            cell.Font = new DXFont(reportStyle.tableFontName, reportStyle.tableFontSize, fontStyle);
            cell.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            cell.Multiline = true;
            cell.WordWrap = true;
            if (!back.IsEmpty)
                cell.BackColor = back;
            if (style.borders)
            {
                cell.Borders = BorderSide.All;
                cell.BorderColor = Color.FromArgb(reportStyle.borderColor);
            }
            return cell;
        }

        /// <summary>
        /// The value of the row's public property or field named by the column's key.
        /// </summary>
        static object ValueOf(TableData row, ColDesc c)
        {
            if (row == null || string.IsNullOrEmpty(c.key))
                return null;
            Type t = row.GetType();
            PropertyInfo p = t.GetProperty(c.key, BindingFlags.Public | BindingFlags.Instance);
            if (p != null && p.GetIndexParameters().Length == 0)
                return p.GetValue(row, null);
            FieldInfo f = t.GetField(c.key, BindingFlags.Public | BindingFlags.Instance);
            return f != null ? f.GetValue(row) : null;
        }

        string Format(object value, string format)
        {
            if (value == null)
                return "";
            if (value is bool b)
                return b ? boolTrueVal : boolFalseVal;
            if (value is string s && string.IsNullOrEmpty(format))
                return Markup(s);
            try
            {
                if (!string.IsNullOrEmpty(format))
                {
                    if (format.Contains("{"))
                        return Markup(string.Format(format, value));
                    if (value is IFormattable fmt)
                        return fmt.ToString(format, null);
                }
            }
            catch (FormatException)
            {
            }
            return Markup(Convert.ToString(value));
        }

        /// <summary>
        /// Text with the report markup for indices, "{_Ed_}" (subscript) and "{^2^}"
        /// (superscript), in plain form: "_Ed" and "^2".
        /// </summary>
        public static string Markup(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('{') < 0)
                return text ?? "";
            return text.Replace("{_", "_").Replace("_}", "").Replace("{^", "^").Replace("^}", "");
        }
    }
}
