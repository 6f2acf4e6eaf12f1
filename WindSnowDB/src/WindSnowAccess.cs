/*
 * Looks up place records in a password-protected Access database file through the Jet OLE DB
 * provider and returns them as Entry objects. The first OpenDB call creates one shared instance,
 * which fixes the database folder and password for every later query. Query builds a SELECT that
 * joins GemeindenWindSchnee to ZuordnungOrtPLZ on AGS. It adds a LIKE filter for each non-empty
 * argument and an optional nearest-first ordering, then binds positional parameters in the same
 * order. QueryAccessDB opens a new connection for each call and fills a DataTable, which
 * ConvertDataTableToList maps row by row into at most 12 entries.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Linq;
namespace WindSnowDB
{
    public sealed class WindSnowAccess
    {

        /// <summary>
        /// Used both as the SQL TOP limit and as the Take count when rows are converted, so a query
        /// never returns more than 12 entries.
        /// </summary>
        private const int MAX_ENTRIES_TO_RETURN = 12;
        /// <summary>
        /// Appended directly to FullPath, so FullPath must either end with a directory separator or
        /// be empty.
        /// </summary>
        private const string DB_FILENAME = "DatenbankWindSchnee.mdb";

        public class Entry : IEquatable<Entry>
        {
            public int Nr { get; set; }
            public int ID { get; set; }

            public string Bundesland { get; set; }         //DatenbankWindSchnee.mdb <- Access
            public string Landkreis { get; set; }
            public string GemeindeVerband { get; set; }
            public string RS { get; set; }
            public string AGSorg { get; set; }
            public string Gemeinde { get; set; }
            public string PLZ { get; set; }
            public double Lon { get; set; }//LänggenGrad
            public double Lat { get; set; }//BreitenGrad
            public int HueNN { get; set; }
            public string SLZ { get; set; }
            public string BemerkungSLZ { get; set; }
            public int WZ { get; set; }
            public string BemerkungWZ { get; set; }
            public string RegierungsBezirk { get; set; }
            public string Ortsteil { get; set; }
            public string AGS { get; set; }

            /// <summary>
            /// Reads fields by column alias, and ID becomes -1 when that column is absent. Numeric
            /// columns go through ToString and then Parse, so a DBNull in one of them yields an
            /// empty string and the constructor throws a FormatException.
            /// </summary>
            public Entry(DataRow dataRow)
            {
                Nr = int.Parse(dataRow["Nr"].ToString());
                ID = dataRow.Table.Columns.Contains("ID") ? int.Parse(dataRow["ID"].ToString()) : -1;
                Bundesland = dataRow["Bundesland"].ToString();
                Landkreis = dataRow["Landkreis"].ToString();
                GemeindeVerband = dataRow["GemeindeVerband"].ToString();
                RS = dataRow["RS"].ToString();
                AGSorg = dataRow["AGSorg"].ToString();
                Gemeinde = dataRow["Gemeinde"].ToString();
                PLZ = dataRow["PLZ"].ToString();
                Lon = double.Parse(dataRow["Laengengrad"].ToString());
                Lat = double.Parse(dataRow["Breitengrad"].ToString());
                HueNN = int.Parse(dataRow["HüNN"].ToString());
                SLZ = dataRow["SLZ"].ToString();
                BemerkungSLZ = dataRow["BemerkungSLZ"].ToString();
                WZ = int.Parse(dataRow["WZ"].ToString());
                BemerkungWZ = dataRow["BemerkungWZ"].ToString();
                RegierungsBezirk = dataRow["RegierungsBezirk"].ToString();
                Ortsteil = dataRow["Ortsteil"].ToString();
                AGS = dataRow["AGS"].ToString();
            }

            public Entry()
            {

            }

            public override string ToString()
            {
                return $"{PLZ} {Gemeinde} ({Landkreis}) - {Bundesland}: WL={WZ} SLZ={SLZ}";
            }

            /// <summary>
            /// Hashes only AGS, so AGS must be set before hashing; the parameterless constructor
            /// leaves it null.
            /// </summary>
            public override int GetHashCode()
            {
                return AGS.GetHashCode();
            }

            /// <summary>
            /// Two entries count as equal when the hash codes of their AGS values match.
            /// </summary>
            public bool Equals(Entry other)
            {
                return GetHashCode() == other.GetHashCode();
            }
        }


        /// <summary>
        /// Creates the shared instance on first use; once it exists, later calls return it and
        /// ignore their arguments.
        /// </summary>
        public static WindSnowAccess OpenDB(string dbPassword)
        {
            if(DB == null)
            {
                DB = new WindSnowAccess(dbPassword);
            }

            return DB;
        }

        public static WindSnowAccess OpenDB(string fullPath, string dbPassword)
        {
            if (DB == null)
            {
                DB = new WindSnowAccess(fullPath, dbPassword);
            }

            return DB;
        }

        /// <summary>
        /// Shared by both OpenDB overloads, so whichever runs first decides the path and password.
        /// </summary>
        private static WindSnowAccess DB;

        private string DbPassword;
        private string FullPath = "";

        private WindSnowAccess(string dbPassword)
        {
            this.DbPassword = dbPassword;
        }

        private WindSnowAccess(string fullPath, string dbPassword)
        {
            this.DbPassword = dbPassword;
            this.FullPath = fullPath;
        }

        /// <summary>
        /// An empty string disables that filter. Landkreis, Gemeinde and Ortsteil match anywhere
        /// through %x%, and PLZ matches as a prefix through x%. Bundesland is passed unchanged, so
        /// the caller supplies any wildcards.
        /// </summary>
        public List<Entry> Query(string bundesland_like = "", string landkreis_like = "", string gemeinde_like = "", string plz_like = "", string ortsteil_like = "", double lon = 0, double lat = 0)
        {
            // Ordering is added only when lon or lat is positive. For example, lon=-5 and lat=0
            // give no ORDER BY, and TOP then takes the first 12 rows the provider yields.
            bool useOrderBy = (lon > 0 || lat > 0);

            // Placeholders appear in this order: Bundesland, Landkreis, PLZ, Gemeinde, Ortsteil,
            // then the four distance values. OleDb binds ? by position, so the AddWithValue calls
            // below must keep exactly that order. ORDER BY ranks rows by squared degree distance:
            // for lat=52.5 and lon=13.4, a row at 52.0/13.0 scores 0.25+0.16=0.41.
            OleDbCommand query = new OleDbCommand("SELECT " +
                $"TOP {MAX_ENTRIES_TO_RETURN} " +
                "Nr, ID, " +
                "ZuordnungOrtPLZ.Bundesland           AS Bundesland, " +
                "ZuordnungOrtPLZ.Landkreis            AS Landkreis, " +
                "Gemeindeverband, " +
                "ZuordnungOrtPLZ.RS                   AS RS, " +
                "ZuordnungOrtPLZ.AGSorg               AS AGSorg, " +
                "ZuordnungOrtPLZ.Gemeinde             AS Gemeinde, " +
                "ZuordnungOrtPLZ.PLZ                  AS PLZ, " +
                "Laengengrad, Breitengrad, HüNN, SLZ, BemerkungSLZ, WZ, BemerkungWZ, Regierungsbezirk, " +
                "ZuordnungOrtPLZ.Ortsteil             AS Ortsteil, " +
                "ZuordnungOrtPLZ.AGS                  AS AGS " +
            "FROM GemeindenWindSchnee " +
                "INNER JOIN ZuordnungOrtPLZ ON GemeindenWindSchnee.AGS=ZuordnungOrtPLZ.AGS " +
            "WHERE (1=1)" +
            (bundesland_like != "" ? "AND GemeindenWindSchnee.Bundesland LIKE ? " : " ") +
            (landkreis_like != "" ? "AND GemeindenWindSchnee.Landkreis  LIKE ? " : " ") +
            (plz_like != "" ? "AND ZuordnungOrtPlz.PLZ            LIKE ? " : " ") +
            (gemeinde_like != "" ? "AND GemeindenWindSchnee.Gemeinde   LIKE ? " : " ") +
            (ortsteil_like != "" ? "AND GemeindenWindSchnee.Ortsteil   LIKE ? " : " ") +
            (useOrderBy ? "ORDER BY (Breitengrad - ?)*(Breitengrad - ?) + (Laengengrad - ?)*(Laengengrad - ?) ASC " : " ") +
            ";");

            if (bundesland_like != "")
            {
                query.Parameters.AddWithValue("?", bundesland_like ?? "");
            }
            if(landkreis_like != "")
            {
                query.Parameters.AddWithValue("?", $"%{landkreis_like}%");
            }
            if (plz_like != "")
            {
                query.Parameters.AddWithValue("?", $"{plz_like}%");
            }
            if (gemeinde_like != "")
            {
                query.Parameters.AddWithValue("?", $"%{gemeinde_like}%");
            }
            if (ortsteil_like != "")
            {
                query.Parameters.AddWithValue("?", $"%{ortsteil_like}%");
            }
            if (useOrderBy)//If lon and lat given the order the result to get the nearest ones first:
            {
                // Latitude goes in twice and then longitude twice, matching the Breitengrad and
                // Laengengrad terms of the ORDER BY.
                query.Parameters.AddWithValue("?", lat);
                query.Parameters.AddWithValue("?", lat);
                query.Parameters.AddWithValue("?", lon);
                query.Parameters.AddWithValue("?", lon);
            }
            
            //Execute query:
            DataTable table = QueryAccessDB(query);

            return ConvertDataTableToList(table);
        }

        private DataTable QueryAccessDB(OleDbCommand dbQuery)
        {
            try
            {
                // Each query gets its own connection, and using disposes it even when Open or Fill
                // throws.
                using (OleDbConnection connection = new OleDbConnection($"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={FullPath}" + DB_FILENAME + $";Jet OLEDB:Database Password={DbPassword};"))
                {
                    connection.Open();
                    dbQuery.Connection = connection;

                    DataSet data = new DataSet();
                    OleDbDataAdapter adapter = new OleDbDataAdapter(dbQuery);
                    // Fill puts the result into one new table, which is read back as Tables[0].
                    adapter.Fill(data);

                    connection.Close();

                    return data.Tables[0];
                }
            }
            catch (Exception ex)
            {
                // Any exception while opening or filling is written to the console and returned to
                // the caller as null.
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        private List<Entry> ConvertDataTableToList(DataTable table)
        {
            // Builds each Entry with the DataRow constructor; Take applies the TOP limit again on
            // the client side.
            return table.AsEnumerable().Select(row => new Entry(row)).Take(MAX_ENTRIES_TO_RETURN).ToList();
        }
    }
}
