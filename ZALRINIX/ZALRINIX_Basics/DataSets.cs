/*
 * Typed tables for material, masonry type and masonry graph data, each filled from an XML file in
 * the "files" folder below the program's start folder. A table adapter passes its file name, its
 * ClearBeforeFill flag and a row filter to DataSetTable.FillFromFile. That method reads the whole
 * file with its schema and imports only the matching rows. Each DataSet holds one table whose
 * columns and primary key are declared in its constructor, and the row classes expose the columns
 * as typed properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Typed DataSets of the material database (materialDataSet.xsd, masonryDataSet.xsd,
    /// graphsDataSet.xsd). Their table adapters read the tables from the XML files in the
    /// program's files folder (written by DataTable.WriteXml with schema) instead of the OLE DB
    /// database.
    /// </summary>
    public class DataSetTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        /// <summary>
        /// The columns arrive as pairs of name and type; e.g. ("MWId", typeof(int), "Dicke",
        /// typeof(int)) gives two columns. The key must name one of them, since it becomes the
        /// single-column primary key that Find relies on.
        /// </summary>
        public DataSetTable(string tableName, string key, params object[] columns) : base(tableName)
        {
            for (int i = 0; i < columns.Length; i += 2)
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
            PrimaryKey = new DataColumn[] { Columns[key] };
        }

        public int Count { get { return Rows.Count; } }

        public TRow this[int index] { get { return (TRow)Rows[index]; } }

        /// <summary>
        /// DataRowCollection.Find searches by the primary key and returns null when no row has that
        /// key, so callers must check for null.
        /// </summary>
        protected TRow Find(object key) { return (TRow)Rows.Find(key); }

        /// <summary>
        /// Together with NewRowFromBuilder this makes the table create TRow objects, which lets the
        /// indexer, Find and the enumerator cast rows to TRow.
        /// </summary>
        protected override Type GetRowType() { return typeof(TRow); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // TRow needs a public constructor taking a DataRowBuilder; each row class below has
            // one.
            return (TRow)Activator.CreateInstance(typeof(TRow), builder);
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            foreach (DataRow row in Rows) yield return (TRow)row;
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>
        /// Fills the table with the rows of the data file that match.
        /// </summary>
        internal int FillFromFile(string file, bool clearBeforeFill, Predicate<DataRow> match)
        {
            // Without clearing, the new rows are added to those already in the table.
            if (clearBeforeFill) Clear();
            DataSet data = new DataSet();
            // The whole file is read on every call, with the schema it contains. Its table must
            // carry the same name as this table, since it is picked by TableName.
            data.ReadXml(Path.Combine(Application.StartupPath, "files", file), XmlReadMode.ReadSchema);
            int count = 0;
            foreach (DataRow row in data.Tables[TableName].Rows)
            {
                if (!match(row)) continue;
                // ImportRow copies the row, values included, into this table.
                ImportRow(row);
                count++;
            }
            // The count is of imported rows, not of rows in the file or in the table.
            return count;
        }

        /// <summary>
        /// The SQL LIKE test with the wildcards % and _.
        /// </summary>
        internal static bool Like(object value, string pattern)
        {
            // Regex.Escape leaves % and _ untouched, so they can be turned into wildcards
            // afterwards while every other character matches literally. For example, "DIN EN%"
            // becomes "^DIN\ EN.*$" and matches "din en 1996", because case is ignored.
            string regex = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            // The anchors ^ and $ make the whole value match, as LIKE does. A null value converts
            // to "" and matches only patterns such as "%".
            return Regex.IsMatch(Convert.ToString(value), regex, RegexOptions.IgnoreCase);
        }
    }

    public class materialDataSet : DataSet
    {
        public materialDataSet()
        {
            DataSetName = "materialDataSet";
            Tables.Add(Material = new MaterialDataTable());
        }

        public MaterialDataTable Material { get; private set; }

        public class MaterialDataTable : DataSetTable<MaterialRow>
        {
            /// <summary>
            /// The table name must equal the one in materialDataSet.xml, because FillFromFile
            /// selects the file's table by that name.
            /// </summary>
            public MaterialDataTable() : base("Material", "MaterialId",
                "MaterialId", typeof(int), "MaterialBez", typeof(string), "MaterialKurzBez", typeof(string),
                "Norm", typeof(string), "Steindruckfestigkeitsklasse", typeof(double), "MW_E-Modul", typeof(double),
                "MW_Querdehnungszahl", typeof(double), "Rohdichte", typeof(double)) { }

            public MaterialRow FindByMaterialId(int MaterialId) { return Find(MaterialId); }
        }

        public class MaterialRow : DataRow
        {
            public MaterialRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These getters cast the cell directly, so reading a null cell throws; the Is...Null
            /// methods below test a column first.
            /// </summary>
            public int MaterialId { get { return (int)this["MaterialId"]; } }
            public string MaterialBez { get { return (string)this["MaterialBez"]; } }
            public string MaterialKurzBez { get { return (string)this["MaterialKurzBez"]; } }
            public double Steindruckfestigkeitsklasse { get { return (double)this["Steindruckfestigkeitsklasse"]; } }
            public double _MW_E_Modul { get { return (double)this["MW_E-Modul"]; } }
            public double MW_Querdehnungszahl { get { return (double)this["MW_Querdehnungszahl"]; } }
            public double Rohdichte { get { return (double)this["Rohdichte"]; } }
            /// <summary>
            /// Call this before reading _MW_E_Modul, whose cast fails on a null cell.
            /// </summary>
            public bool Is_MW_E_ModulNull() { return IsNull("MW_E-Modul"); }
            public bool IsMW_QuerdehnungszahlNull() { return IsNull("MW_Querdehnungszahl"); }
            public bool IsRohdichteNull() { return IsNull("Rohdichte"); }
        }
    }

    public class masonryDataSet : DataSet
    {
        public masonryDataSet()
        {
            DataSetName = "masonryDataSet";
            Tables.Add(MWTypen = new MWTypenDataTable());
        }

        public MWTypenDataTable MWTypen { get; private set; }

        public class MWTypenDataTable : DataSetTable<MWTypenRow>
        {
            public MWTypenDataTable() : base("MWTypen", "MWId",
                "MWId", typeof(int), "MaterialId", typeof(int), "Dicke", typeof(int)) { }

            public MWTypenRow FindByMWId(int MWId) { return Find(MWId); }
        }

        public class MWTypenRow : DataRow
        {
            public MWTypenRow(DataRowBuilder builder) : base(builder) { }

            public int MWId { get { return (int)this["MWId"]; } }
            public int Dicke { get { return (int)this["Dicke"]; } }
        }
    }

    public class graphsDataSet : DataSet
    {
        public graphsDataSet()
        {
            DataSetName = "graphsDataSet";
            Tables.Add(Mauerwerkskennwerte = new MauerwerkskennwerteDataTable());
        }

        public MauerwerkskennwerteDataTable Mauerwerkskennwerte { get; private set; }

        public class MauerwerkskennwerteDataTable : DataSetTable<MauerwerkskennwerteRow>
        {
            /// <summary>
            /// Rows are keyed by Id, so several rows may share one MWId, and FillByMasonry returns
            /// them all.
            /// </summary>
            public MauerwerkskennwerteDataTable() : base("Mauerwerkskennwerte", "Id",
                "Id", typeof(int), "MWId", typeof(int), "Geometrie", typeof(double), "Auflast", typeof(double),
                "Graphdaten", typeof(byte[])) { }
        }

        public class MauerwerkskennwerteRow : DataRow
        {
            public MauerwerkskennwerteRow(DataRowBuilder builder) : base(builder) { }

            public double Geometrie { get { return (double)this["Geometrie"]; } }
            public double Auflast { get { return (double)this["Auflast"]; } }
            public byte[] Graphdaten { get { return (byte[])this["Graphdaten"]; } }
        }
    }

    namespace materialDataSetTableAdapters
    {
        /// <summary>
        /// Fill loads every row of materialDataSet.xml, while FillByNorm keeps only the rows whose
        /// Norm matches the LIKE pattern.
        /// </summary>
        public class MaterialTableAdapter : System.ComponentModel.Component
        {
            /// <summary>
            /// True by default, so each fill replaces the table's rows; false appends them instead.
            /// </summary>
            public bool ClearBeforeFill { get; set; } = true;

            public int Fill(materialDataSet.MaterialDataTable dataTable)
            {
                return dataTable.FillFromFile("materialDataSet.xml", ClearBeforeFill, row => true);
            }

            public int FillByNorm(materialDataSet.MaterialDataTable dataTable, string Norm)
            {
                return dataTable.FillFromFile("materialDataSet.xml", ClearBeforeFill, row => materialDataSet.MaterialDataTable.Like(row["Norm"], Norm));
            }
        }
    }

    namespace masonryDataSetTableAdapters
    {
        public class MWTypenTableAdapter : System.ComponentModel.Component
        {
            public bool ClearBeforeFill { get; set; } = true;

            public int FillByMaterial(masonryDataSet.MWTypenDataTable dataTable, int MaterialId)
            {
                // Keeps only the masonry types of one material, compared by MaterialId.
                return dataTable.FillFromFile("masonryDataSet.xml", ClearBeforeFill, row => (int)row["MaterialId"] == MaterialId);
            }
        }
    }

    namespace graphsDataSetTableAdapters
    {
        public class MauerwerkskennwerteTableAdapter : System.ComponentModel.Component
        {
            public bool ClearBeforeFill { get; set; } = true;

            public int FillByMasonry(graphsDataSet.MauerwerkskennwerteDataTable dataTable, int MWId)
            {
                // Keeps only the graph rows of one masonry type, compared by MWId.
                return dataTable.FillFromFile("graphsDataSet.xml", ClearBeforeFill, row => (int)row["MWId"] == MWId);
            }
        }
    }
}
