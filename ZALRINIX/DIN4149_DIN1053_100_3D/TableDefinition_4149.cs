/*
 * Holds the static column layout for load-case tables. The two columns are bound by property name
 * to the Name and Desc properties of rows such as LoadCaseData_4149.
 */
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// Berichts-Tabellen
    /// </summary>
    public static class TableDefinition_4149
    {
        /// <summary>
        /// Tabellenkopf Lastfälle
        /// </summary>
        public static List<ColDesc> loadCaseDefinition;

        /// <summary>
        /// Konstruktor
        /// </summary>
        static TableDefinition_4149()
        {
            // The static constructor builds the list once, before first use; the description
            // column is twice as wide as the name column.
            loadCaseDefinition = new List<ColDesc>();
            loadCaseDefinition.Add(new ColDesc(600, Text_DIN4149_comp_common.CR_LoadCases_TableRowCaption_Kombination, "Name", "", TextAlignment.MiddleLeft));
            loadCaseDefinition.Add(new ColDesc(1200, Text_DIN4149_comp_common.CR_LoadCases_TableRowCaption_Beschreibung, "Desc", "", TextAlignment.MiddleLeft));
        }
    }
}
