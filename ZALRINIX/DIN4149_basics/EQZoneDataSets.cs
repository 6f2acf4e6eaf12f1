/*
 * Supplies the earthquake-zone dialogs with single-column lookup tables built from a
 * semicolon-separated CSV file in the program folder. Each data-set subclass creates one EQZone
 * table with one named column. The matching adapter, built with the same column name, fills that
 * table with the sorted distinct values of its column from the file rows whose leading fields
 * equal the given place. The file is read on the first Fill and then kept in a static list shared
 * by every adapter, so later edits to the file are not seen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace ZALRINIX
{
    /// <summary>
    /// Typed data set of the earthquake-zone dialogs: one table "EQZone" with the one column the
    /// dialog's list shows (Land, Kreis_Name, Gemeinde_Name, Gemarkung_Name, EZON or GUK).
    /// </summary>
    public class EQZoneDataSetBase : DataSet
    {
        public class EQZoneRow : DataRow
        {
            internal EQZoneRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Only the bedrock table has a GUK column; on the other tables this lookup throws,
            /// because DataRow has no column of that name.
            /// </summary>
            public string GUK { get { return (string)this["GUK"]; } }
        }

        public class EQZoneDataTable : DataTable
        {
            public EQZoneDataTable(string column, Type type) : base("EQZone") { Columns.Add(column, type); }
            /// <summary>
            /// Creates the table with no columns, so rows cannot hold values until a column is
            /// added.
            /// </summary>
            public EQZoneDataTable() : base("EQZone") { }
            public int Count { get { return Rows.Count; } }
            public void AddEQZoneRow(string value) { Rows.Add(value); }
            /// <summary>
            /// Together with GetRowType, this makes the table create EQZoneRow instances, so its
            /// rows can be cast to EQZoneRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EQZoneRow(builder); }
            protected override Type GetRowType() { return typeof(EQZoneRow); }
        }

        private readonly EQZoneDataTable _table;

        protected EQZoneDataSetBase(string column, Type type)
        {
            _table = new EQZoneDataTable(column, type);
            Tables.Add(_table);
        }

        public EQZoneDataTable EQZone { get { return _table; } }
    }

    /// <summary>
    /// EZON is the only integer column; Fill converts the file's text to int for it.
    /// </summary>
    public class eqZoneDataSet : EQZoneDataSetBase { public eqZoneDataSet() : base("EZON", typeof(int)) { } }
    public class stateDataSet : EQZoneDataSetBase { public stateDataSet() : base("Land", typeof(string)) { } }
    public class districtDataSet : EQZoneDataSetBase { public districtDataSet() : base("Kreis_Name", typeof(string)) { } }
    public class townshipDataSet : EQZoneDataSetBase { public townshipDataSet() : base("Gemeinde_Name", typeof(string)) { } }
    public class boundaryDataSet : EQZoneDataSetBase { public boundaryDataSet() : base("Gemarkung_Name", typeof(string)) { } }
    public class bedrockDataSet : EQZoneDataSetBase { public bedrockDataSet() : base("GUK", typeof(string)) { } }

    /// <summary>
    /// Table adapter of the earthquake-zone data sets. The rows come from files\EQZones.csv
    /// in the program folder (semicolon separated: Land;Kreis_Name;Gemeinde_Name;Gemarkung_Name;EZON;GUK, first line
    /// the header); each Fill puts the distinct values of the adapter's column of the rows that
    /// match the given place into the table and returns their number.
    /// </summary>
    public class EQZoneTableAdapterBase : System.ComponentModel.Component
    {
        private static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files", "EQZones.csv");
        private static readonly string[] Header = { "Land", "Kreis_Name", "Gemeinde_Name", "Gemarkung_Name", "EZON", "GUK" };
        /// <summary>
        /// Stays null until Rows first reads the file.
        /// </summary>
        private static List<string[]> rows;
        private readonly int _column;

        public bool ClearBeforeFill { get; set; }

        protected EQZoneTableAdapterBase(string column)
        {
            // The adapters pass names from Header, giving indexes 0 to 5.
            _column = Array.IndexOf(Header, column);
            ClearBeforeFill = true;
        }

        private static List<string[]> Rows
        {
            get
            {
                // Skips the header line and blank lines, then splits each line on ';' and trims
                // each field, so " A ; B ;C" becomes ["A","B","C"].
                if (rows == null)
                    rows = File.ReadAllLines(DataFile).Skip(1).Where(l => l.Trim().Length > 0)
                        .Select(l => l.Split(';').Select(s => s.Trim()).ToArray()).ToList();
                return rows;
            }
        }

        /// <summary>
        /// Each place value is compared, case-sensitively and by position, with the file's leading
        /// fields: place[0] with Land, place[1] with Kreis_Name, and so on. An empty place matches
        /// every row.
        /// </summary>
        protected int Fill(EQZoneDataSetBase.EQZoneDataTable table, params string[] place)
        {
            // ClearBeforeFill is true by default. When it is false, values are appended, and one
            // already in the table is added again.
            if (ClearBeforeFill)
                table.Clear();
            Type type = table.Columns[0].DataType;
            // Values are sorted as strings before conversion, so EZON values "10" and "2" come out
            // as 10, 2.
            List<string> values = Rows.Where(r => place.Select((p, i) => r[i] == p).All(m => m))
                .Select(r => r[_column]).Distinct().OrderBy(v => v).ToList();
            // Converts with the invariant culture to the first column's type, e.g. "3" becomes 3
            // for EZON.
            foreach (string v in values)
                table.Rows.Add(Convert.ChangeType(v, type, System.Globalization.CultureInfo.InvariantCulture));
            // Returns the number of distinct values, which equals the number of rows added.
            return values.Count;
        }

        public int FillDistinct(EQZoneDataSetBase.EQZoneDataTable table, params string[] place) { return Fill(table, place); }
        /// <summary>
        /// Each FillBy overload fixes how many leading fields are matched; e.g. FillByState filters
        /// on Land alone.
        /// </summary>
        public int FillByState(EQZoneDataSetBase.EQZoneDataTable table, string state) { return Fill(table, state); }
        public int FillByDistrict(EQZoneDataSetBase.EQZoneDataTable table, string state, string district) { return Fill(table, state, district); }
        public int FillByTownship(EQZoneDataSetBase.EQZoneDataTable table, string state, string district, string township) { return Fill(table, state, district, township); }
        public int FillByBoundary(EQZoneDataSetBase.EQZoneDataTable table, string state, string district, string township, string boundary) { return Fill(table, state, district, township, boundary); }
    }
}

namespace ZALRINIX.eqZoneDataSetTableAdapters { public class EQZoneTableAdapter : EQZoneTableAdapterBase { public EQZoneTableAdapter() : base("EZON") { } } }
namespace ZALRINIX.stateDataSetTableAdapters { public class EQZoneTableAdapter : EQZoneTableAdapterBase { public EQZoneTableAdapter() : base("Land") { } } }
namespace ZALRINIX.districtDataSetTableAdapters { public class EQZoneTableAdapter : EQZoneTableAdapterBase { public EQZoneTableAdapter() : base("Kreis_Name") { } } }
namespace ZALRINIX.townshipDataSetTableAdapters { public class EQZoneTableAdapter : EQZoneTableAdapterBase { public EQZoneTableAdapter() : base("Gemeinde_Name") { } } }
namespace ZALRINIX.boundaryDataSetTableAdapters { public class EQZoneTableAdapter : EQZoneTableAdapterBase { public EQZoneTableAdapter() : base("Gemarkung_Name") { } } }
namespace ZALRINIX.bedrockDataSetTableAdapters { public class EQZoneTableAdapter : EQZoneTableAdapterBase { public EQZoneTableAdapter() : base("GUK") { } } }
