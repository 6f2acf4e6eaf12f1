using DevExpress.XtraReports.UI;
using reportGeneration;

/// <summary>
/// Tabelle für die Anzeige der Performance-Point-Ergebnisse.
/// </summary>
namespace ZALRINIX
{
    /// <summary>
    /// Read-only row with the performance-point results for one reference point. The values are
    /// stored as passed, without any checks.
    /// </summary>
    public class PerfPointInfo : TableData
    {
        private double refPointX;
        private double refPointY;
        private double angle;
        private double s_d;
        private double s_a;
        private double d_eg;
        private string refPoint = "";

        /// <param name="refPoint">Refernzpunkt für die Verschiebubg</param>
        /// <param name="refPointX">x-Koordinate des Referenzpunkts</param>
        /// <param name="refPointY">y-Koordinate des Referenzpunkts</param>
        /// <param name="angle">Ausrichtung der Einwirkungsrichtung im gewählten ebenen Koordinatensystem</param>
        /// <param name="s_d">Verschiebungsmaß im Performancepunkt</param>
        /// <param name="s_a">Kapazität im Performancepunkt</param>
        /// <param name="d_eg">Maximale Verschiebungsduktilität bevor ein lokales Versagen eintritt</param>
        public PerfPointInfo(string refPoint, double refPointX, double refPointY, double angle, double s_d, double s_a, double d_eg)
        {
            this.refPoint = refPoint;
            this.refPointX = refPointX;
            this.refPointY = refPointY;
            this.angle = angle;
            this.s_d = s_d;
            this.s_a = s_a;
            this.d_eg = d_eg;
        }

        public string RefPoint
        {
            get
            {
                return refPoint;
            }
        }

        public double RefPointX
        {
            get
            {
                return refPointX;
            }
        }

        public double RefPointY
        {
            get
            {
                return refPointY;
            }
        }

        public double Angle
        {
            get
            {
                return angle;
            }
        }

        public double S_d
        {
            get
            {
                return s_d;
            }
        }

        public double S_a
        {
            get
            {
                return s_a;
            }
        }

        public double D_eg
        {
            get
            {
                return d_eg;
            }
        }
    }
}
