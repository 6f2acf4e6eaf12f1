using DevExpress.XtraReports.UI;
using reportGeneration;

/// <summary>
/// Tabelle zur Anzeige des Masseschwerpunkts und des Steifigkeitsmittelpunkts des Geschosses.
/// </summary>
namespace ZALRINIX
{   
    /// <summary>
    /// Row with the mass centre and stiffness centre of a floor for one direction. Any dir other
    /// than "x" gives the y values.
    /// </summary>
    public class MassPointData_CSM : TableData
    {
        private CSM_SpecificFloor fVals;
        private string dir = "";
        
        public MassPointData_CSM(CSM_SpecificFloor fVals, string dir)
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
        /// xm, ym in m
        /// </summary>
        public double MassPoint
        {
            get
            {
                if (dir == "x")
                {
                    return fVals.CentroidX;
                }
                else
                {
                    return fVals.CentroidY;
                }
            }
        }

        /// <summary>
        /// xk, yk in m 
        /// </summary>
        public double StiffPoint
        {
            get
            {
                if (dir == "x")
                {
                    return fVals.StiffnessMidpointX;
                }
                else
                {
                    return fVals.StiffnessMidpointY;
                }
            }
        }                
    }
}
