using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace WindSnowDBJson
{
    /// <summary>
    /// One town of the wind and snow load zone table (the properties of WindSnowDB's WindSnowAccess.Entry
    /// that the wind-zone dialog shows).
    /// </summary>
    public class EntryGemeinden
    {
        public string Bundesland { get; set; }
        public string Landkreis { get; set; }
        public string Gemeinde { get; set; }
        public string PLZ { get; set; }
        public double Lon { get; set; }
        public double Lat { get; set; }
        public int HueNN { get; set; }
        public string SLZ { get; set; }
        public int WZ { get; set; }

        public override string ToString()
        {
            return PLZ + " " + Gemeinde + " (" + Bundesland + ")";
        }
    }

    /// <summary>
    /// The wind and snow load zones of the towns, read from files\WindSnowDB.json in the program folder (a JSON array of
    /// EntryGemeinden). Queries match parts of the name or postal code, ignoring case; an empty
    /// state matches every state.
    /// </summary>
    public class WindDb
    {
        private static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files", "WindSnowDB.json");
        private static List<EntryGemeinden> entries;

        private static List<EntryGemeinden> Entries
        {
            get
            {
                if (entries == null)
                    entries = JsonConvert.DeserializeObject<List<EntryGemeinden>>(File.ReadAllText(DataFile));
                return entries;
            }
        }

        private static bool Like(string value, string part)
        {
            return (value ?? "").IndexOf(part ?? "", StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Opens the table. The arguments are the key of the maker's protected table file; the
        /// sample table shipped in files\ is plain JSON and needs none.
        /// </summary>
        public void Init(object key, object iv)
        {
            entries = null;
        }

        /// <summary>The towns of a state (all towns for an empty state) in the order of the table.</summary>
        public List<EntryGemeinden> QueryFirst(string bundesland)
        {
            return Entries.Where(e => Like(e.Bundesland, bundesland)).ToList();
        }

        public List<EntryGemeinden> QueryGemeinde(string bundesland, string gemeinde)
        {
            return Entries.Where(e => Like(e.Bundesland, bundesland) && Like(e.Gemeinde, gemeinde)).ToList();
        }

        public List<EntryGemeinden> QueryPlz(string bundesland, string plz)
        {
            return Entries.Where(e => Like(e.Bundesland, bundesland) && Like(e.PLZ, plz)).ToList();
        }
    }
}
