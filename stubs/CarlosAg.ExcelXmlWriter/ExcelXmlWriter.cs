// Stand-in for the CarlosAg.ExcelXmlWriter library: workbook, sheets, rows, cells and styles as
// the program calls them; Workbook.Save writes an Excel 2003 XML (SpreadsheetML) file.
using System;
using System.Collections.Generic;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    /// <summary>
    /// The library's DataType also has DateTime, Boolean and Error; this stub has only these three.
    /// </summary>
    public enum DataType { NotSet, String, Number }

    public enum StyleHorizontalAlignment { Automatic, Center }

    public class DocumentProperties
    {
        public DateTime Created = DateTime.MinValue;
    }

    public class WorksheetStyleFont
    {
        public bool Bold;
    }

    public class WorksheetStyleAlignment
    {
        public StyleHorizontalAlignment Horizontal = StyleHorizontalAlignment.Automatic;
    }

    public class WorksheetStyle
    {
        internal string ID;
        public WorksheetStyleFont Font = new WorksheetStyleFont();
        public WorksheetStyleAlignment Alignment = new WorksheetStyleAlignment();
        public WorksheetStyle(string id) { ID = id; }
    }

    public class WorksheetStyleCollection : List<WorksheetStyle>
    {
        public WorksheetStyle Add(string id)
        {
            WorksheetStyle s = new WorksheetStyle(id);
            Add(s);
            return s;
        }
    }

    public class WorksheetCell
    {
        internal string Text;
        internal DataType Type = DataType.NotSet;
        internal string StyleID;
        public int Index;
        public int MergeAcross;

        public WorksheetCell() { }
        public WorksheetCell(string text) : this(text, DataType.String) { }
        public WorksheetCell(string text, DataType type) { Text = text; Type = type; }
        public WorksheetCell(string text, string styleID) : this(text, DataType.String) { StyleID = styleID; }
        public WorksheetCell(string text, DataType type, string styleID) : this(text, type) { StyleID = styleID; }
    }

    public class WorksheetCellCollection : List<WorksheetCell>
    {
        public WorksheetCell Add() { WorksheetCell c = new WorksheetCell(); Add(c); return c; }
        public WorksheetCell Add(string text) { WorksheetCell c = new WorksheetCell(text); Add(c); return c; }
        public WorksheetCell Add(string text, DataType type, string styleID)
        {
            WorksheetCell c = new WorksheetCell(text, type, styleID);
            Add(c);
            return c;
        }
    }

    public class WorksheetRow
    {
        public WorksheetCellCollection Cells = new WorksheetCellCollection();
    }

    public class WorksheetRowCollection : List<WorksheetRow>
    {
        public WorksheetRow Add() { WorksheetRow r = new WorksheetRow(); Add(r); return r; }
    }

    public class WorksheetColumn
    {
        public bool AutoFitWidth;
    }

    public class WorksheetColumnCollection : List<WorksheetColumn>
    {
        public WorksheetColumn Add() { WorksheetColumn c = new WorksheetColumn(); Add(c); return c; }
    }

    public class WorksheetTable
    {
        public WorksheetColumnCollection Columns = new WorksheetColumnCollection();
        public WorksheetRowCollection Rows = new WorksheetRowCollection();
    }

    public class Worksheet
    {
        internal string Name;
        public WorksheetTable Table = new WorksheetTable();
        public Worksheet(string name) { Name = name; }
    }

    public class WorksheetCollection : List<Worksheet>
    {
        public Worksheet Add(string name) { Worksheet w = new Worksheet(name); Add(w); return w; }
    }

    public class Workbook
    {
        const string SS = "urn:schemas-microsoft-com:office:spreadsheet";
        const string O = "urn:schemas-microsoft-com:office:office";

        public DocumentProperties Properties = new DocumentProperties();
        public WorksheetStyleCollection Styles = new WorksheetStyleCollection();
        public WorksheetCollection Worksheets = new WorksheetCollection();

        /// <summary>
        /// Only the style, column and cell settings modelled here reach the file, while the library
        /// also writes settings such as borders, interior and number formats.
        /// </summary>
        public void Save(string filename)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(filename, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", SS);
                w.WriteAttributeString("xmlns", "o", null, O);
                w.WriteAttributeString("xmlns", "x", null, "urn:schemas-microsoft-com:office:excel");
                w.WriteAttributeString("xmlns", "ss", null, SS);

                w.WriteStartElement("DocumentProperties", O);
                if (Properties.Created != DateTime.MinValue)
                    w.WriteElementString("Created", O, Properties.Created.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
                w.WriteEndElement();

                w.WriteStartElement("Styles", SS);
                foreach (WorksheetStyle s in Styles)
                {
                    w.WriteStartElement("Style", SS);
                    w.WriteAttributeString("ID", SS, s.ID);
                    if (s.Alignment.Horizontal != StyleHorizontalAlignment.Automatic)
                    {
                        w.WriteStartElement("Alignment", SS);
                        w.WriteAttributeString("Horizontal", SS, s.Alignment.Horizontal.ToString());
                        w.WriteEndElement();
                    }
                    if (s.Font.Bold)
                    {
                        w.WriteStartElement("Font", SS);
                        w.WriteAttributeString("Bold", SS, "1");
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                foreach (Worksheet sheet in Worksheets)
                {
                    w.WriteStartElement("Worksheet", SS);
                    w.WriteAttributeString("Name", SS, sheet.Name);
                    w.WriteStartElement("Table", SS);
                    foreach (WorksheetColumn col in sheet.Table.Columns)
                    {
                        w.WriteStartElement("Column", SS);
                        if (col.AutoFitWidth)
                            w.WriteAttributeString("AutoFitWidth", SS, "1");
                        w.WriteEndElement();
                    }
                    foreach (WorksheetRow row in sheet.Table.Rows)
                    {
                        w.WriteStartElement("Row", SS);
                        foreach (WorksheetCell cell in row.Cells)
                        {
                            w.WriteStartElement("Cell", SS);
                            if (cell.Index > 0)
                                w.WriteAttributeString("Index", SS, cell.Index.ToString());
                            if (cell.MergeAcross > 0)
                                w.WriteAttributeString("MergeAcross", SS, cell.MergeAcross.ToString());
                            if (!string.IsNullOrEmpty(cell.StyleID))
                                w.WriteAttributeString("StyleID", SS, cell.StyleID);
                            if (cell.Type != DataType.NotSet)
                            {
                                w.WriteStartElement("Data", SS);
                                w.WriteAttributeString("Type", SS, cell.Type.ToString());
                                w.WriteString(cell.Text ?? "");
                                w.WriteEndElement();
                            }
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }
    }
}
