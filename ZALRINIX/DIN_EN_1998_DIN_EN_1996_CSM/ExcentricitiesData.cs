/*
 * Provides one row of floor eccentricities for a single direction. Each property reads the X
 * values of the floor's calculated results when dir is "x" and the Y values otherwise. Besides the
 * three stored eccentricities, it derives a minimum and a maximum from them.
 */
using DevExpress.XtraReports.UI;
using reportGeneration;

/// <summary>
/// Tabelle für die Anzeige der Exzentrizitäten des Geschosses.
/// </summary>
namespace ZALRINIX
{
    public class ExcentricitiesData_CSM : TableData
    {
        private CSM_SpecificFloor fVals;
        private string dir = "";

        public ExcentricitiesData_CSM(CSM_SpecificFloor fVals, string dir)
        {
            this.fVals = fVals;
            this.dir = dir;
        }

        /// <summary>
        /// Beschreibung "x" oder "y"
        /// </summary>
        public string Desc
        {
            get
            {
                return dir;
            }
        }

        /// <summary>
        /// Systematische Exzentrizität
        /// </summary>
        public double E0
        {
            get
            {
                // Only the exact, case-sensitive string "x" selects X values; "X" or any other
                // text falls through to Y.
                if (dir == "x")
                {
                    return fVals.RealExcentricityX;
                }
                else
                {
                    return fVals.RealExcentricityY;
                }
            }
        }

        /// <summary>
        /// Zufällige Exzentrizität
        /// </summary>
        public double E1
        {
            get
            {
                if (dir == "x")
                {
                    return fVals.RandomExcentricityX;
                }
                else
                {
                    return fVals.RandomExcentricityY;
                }
            }
        }
        
        /// <summary>
        /// Zusätzliche Exzentrizität aus Masse
        /// </summary>
        public double E2
        {
            get
            {
                if (dir == "x")
                {
                    return fVals.ExtraExcentricityX;
                }
                else
                {
                    return fVals.ExtraExcentricityY;
                }
            }
        }

        /// <summary>
        /// Minimalwert e_min
        /// </summary>
        public double Emin
        {
            get
            {
                if (dir == "x")
                {                    
                    // Half the systematic eccentricity minus the random one. For example, e0 = 2.0
                    // and e1 = 0.5 give 1.0 - 0.5 = 0.5. The result can be negative when e1
                    // exceeds half of e0.
                    return 0.5 * fVals.RealExcentricityX - fVals.RandomExcentricityX;                    
                }
                else
                {
                    return 0.5 * fVals.RealExcentricityY - fVals.RandomExcentricityY; 
                }
            }
        }

        /// <summary>
        /// Maximalwert e_max
        /// </summary>
        public double Emax
        {
            get
            {
                if (dir == "x")
                {
                    // Sums all three parts. For example, 2.0 + 0.5 + 0.3 gives 2.8.
                    return fVals.RealExcentricityX + fVals.RandomExcentricityX + fVals.ExtraExcentricityX;
                }
                else
                {
                    return fVals.RealExcentricityY + fVals.RandomExcentricityY + fVals.ExtraExcentricityY;
                }
            }
        }
    }
}
