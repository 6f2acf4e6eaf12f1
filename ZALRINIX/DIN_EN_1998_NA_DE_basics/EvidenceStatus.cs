/*
 * Records the outcome of one check: an id, two independent flags and a result text. The default
 * constructor gives empty strings and false. The four-argument constructor stores its arguments as
 * given, null strings included.
 */
namespace ZALRINIX {
    public class EvidenceStatus {
        public string evidenceId; //DIN_EN_1998-1_ZYY_XY
        public bool accomplished; //Norm-Nachweis
        public bool provided; //Anwender-Nachweis
        public string resultText;

        #region constructors
        public EvidenceStatus() {
            evidenceId = resultText = string.Empty;
            accomplished = provided = false;
        }

        public EvidenceStatus(string id, bool acc, bool prov, string resTxt) {
            evidenceId = id;
            accomplished = acc;
            provided = prov;
            resultText = resTxt;
        }

        /// <summary>
        /// Throws a NullReferenceException when orig is null. The two strings are shared, which is
        /// harmless because strings are immutable.
        /// </summary>
        public EvidenceStatus(EvidenceStatus orig) {
            evidenceId = orig.evidenceId;
            accomplished = orig.accomplished;
            provided = orig.provided;
            resultText = orig.resultText;
        }
        #endregion
    }
}
