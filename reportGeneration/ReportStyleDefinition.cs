using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace reportGeneration
{
    /// <summary>
    /// Fonts, colours and table styles of the printed reports. Read from a file written by
    /// XmlSerializer (default.RepStyle next to the program); without the file the defaults apply.
    /// </summary>
    public class ReportStyleDefinition
    {
        /// <summary>
        /// Printable width of an A4 page in report units (tenths of a millimetre).
        /// </summary>
        public static int reportWidth = 1800;

        public string fontName = "Times New Roman";
        public float textFontSize = 11f;
        public float footnoteFontSize = 9f;
        public float pageHeaderFontSize = 16f;
        public float chapterHeaderFontSize = 14f;
        public float sectionHeaderFontSize = 12f;
        public float captionFontSize = 11f;
        public string tableFontName = "Arial";
        public float tableFontSize = 8f;
        /// <summary>
        /// Colours as ARGB values: header cells and cell borders.
        /// </summary>
        public int headerBackColor = Color.FromArgb(217, 217, 217).ToArgb();
        public int borderColor = Color.Black.ToArgb();
        public List<TableStyle> tableStyles = new List<TableStyle>();

        /// <summary>
        /// Reads the style file into style. Returns false (style unchanged) when the file is
        /// absent or unreadable.
        /// </summary>
        public static bool Load(string path, ref ReportStyleDefinition style)
        {
            try
            {
                if (!File.Exists(path))
                    return false;
                using (FileStream fs = File.OpenRead(path))
                    style = (ReportStyleDefinition)new XmlSerializer(typeof(ReportStyleDefinition)).Deserialize(fs);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The table style of that name. The same object is returned on each call, so a change a
        /// caller makes to it holds for the later tables of that style.
        /// </summary>
        public TableStyle getStyle(string name)
        {
            foreach (TableStyle s in tableStyles)
                if (s.name.ToString() == name)
                    return s;
            TableStyle.StyleType type;
            if (!Enum.TryParse(name, out type))
                type = TableStyle.StyleType.tableStyleGrayWhiteBorder;
            TableStyle style = new TableStyle(type);
            tableStyles.Add(style);
            return style;
        }

        public TableStyle getStyle(TableStyle.StyleType type)
        {
            return getStyle(type.ToString());
        }
    }

    /// <summary>
    /// How a table is drawn: which header rows it has, whether it has borders, and whether the
    /// column widths are spread over the page width.
    /// </summary>
    public class TableStyle
    {
        public enum StyleType
        {
            tableStyleGrayWhiteBorder,
            tableStyleGrayWhiteBorderUnitRow,
            tableStyleGrayWhiteBorderNoHeader,
            tableStyleGrayWhiteBorderNoHeaderLegend
        }

        public StyleType name;
        public bool headerRow = true;
        public bool headerUnitRow;
        public bool borders = true;
        public bool calcAutoWidth;

        public TableStyle() { }

        public TableStyle(StyleType type)
        {
            name = type;
            headerRow = type == StyleType.tableStyleGrayWhiteBorder || type == StyleType.tableStyleGrayWhiteBorderUnitRow;
            headerUnitRow = type == StyleType.tableStyleGrayWhiteBorderUnitRow;
            borders = type != StyleType.tableStyleGrayWhiteBorderNoHeaderLegend;
        }
    }
}
