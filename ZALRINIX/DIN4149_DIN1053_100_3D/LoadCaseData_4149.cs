using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Lastfall-Tabellen-Daten
    /// </summary>
    public class LoadCaseData_4149 : TableData
    {
        /// <summary>
        /// Name
        /// </summary>
        private int lc;
        /// <summary>
        /// Beschreibung
        /// </summary>
        private string desc = "";
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="lc">Name</param>
        /// <param name="desc">Beschreibung</param>
        public LoadCaseData_4149(int lc, string desc) { this.lc = lc; this.desc = desc; }

        #region Eigenschaft
        /// <summary>
        /// Name returns the integer combination number lc, not a text; the column header binds to
        /// this property by its name.
        /// </summary>
        public int Name { get { return lc; } }
        public string Desc { get { return desc; } }

        #endregion

    }
}
