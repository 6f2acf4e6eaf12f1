/*
 * Computes bending moments for a beam model with span l and a second length fl, which is used for
 * both f and k, under self-weight, a line load and a load term derived from deltaM, using
 * flexibility coefficients. A symmetric 2×2 system of flexibility coefficients and load terms
 * yields two redundants, and from them the moments at three points follow. Moment extremes inside
 * two half-span segments come from quadratic roots clamped to each segment. Together with the
 * point moments and zero, they form the envelope returned through the ref parameters.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using BuildingDIN_EN_1998_NA_DE_base;
using static ZALRINIX.BuildingDIN_EN_1998_NA_DE_base;

namespace ZALRINIX
{
    /// <summary>
    /// Class for report 
    /// </summary>
    public class CustomReport_Biegebemessung : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomReport_Biegebemessung()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Outputs are written only if every step completes; the empty catch swallows any exception
        /// and leaves the ref values as the caller passed them. q is a value parameter, so
        /// rescaling it below does not reach the caller.
        /// </summary>
        private void staticalSystem(double l, double fl, double h, double b_eff, double cnom, double E, double rho, double q, double deltaM, ref double M1, ref double M2, ref double M3, ref double M_Ed_min, ref double M_Ed_max)
        {
            try
            {
                double f = fl;                                          //mm
                double k = fl;                                          //mm
                double b = b_eff;
                double p = rho;
                // Example: deltaM = 2, l = 4 gives g = 12 / 16 = 0.75. With deltaM = 0, g is 0 and
                // every l / g below becomes non-finite; the range checks further down then fall
                // back to the segment ends.
                double g = 6 * deltaM / Math.Pow(l, 2);
                double A = b * h;
                double I = b * Math.Pow(h, 3) / 12;
                // Self-weight per unit length; it is always used together with the line load as (m
                // + q).
                double m = p * A;
                // E4 divides every entry of both T and U, so its scale cancels in X = −T⁻¹U.
                double E4 = E * I * 1000;
                // Turns q into a load per unit length over width b, matching m.
                q = q * b;
                double d = h - cnom;


                // Moments of the released system at the three points. Example: m + q = 2, f = 1
                // gives e = −2 · 1 / 2 = −1.
                double a = (m + q) / l * (Math.Pow((f + l / 2), 2) - Math.Pow((k + l / 2), 2)) - g * l / 3;
                double e = -(m + q) * Math.Pow(f, 2) / 2;
                double n = a * l / 2 - (m + q) * Math.Pow((f + l / 2), 2) / 2 + g * Math.Pow(l, 2) / 12;
                double o = -(m + q) * Math.Pow(k, 2) / 2;

                // J12 fills both off-diagonal entries, so T is symmetric.
                double J11 = 1 / E4 * (Math.Pow(f, 3) / 3 + Math.Pow(f, 2) * l / 6);
                double J22 = 1 / E4 * (Math.Pow(k + l / 2, 2) * l / 6 + Math.Pow(k + l / 2, 3) / 3);
                double J12 = 1 / E4 * (f * (k + l / 2) * l / 12);

                // Load terms built from moment products weighted by factors 1/3, 1/6, 2/15, 7/60
                // and 1/60 over the lengths f, k and l/2.
                double t1 = 1 / E4 * (1.0 / 3 * f * e * f + 1.0 / 3 * f * ((m + q) * Math.Pow(f, 2) / 8) * f + 1.0 / 6 * f * (2 * e + n) * l / 2 + 1.0 / 3 * f * (m + q) * Math.Pow(l / 2, 2) / 8 * l / 2 + 2.0 / 15 * f * (-g * Math.Pow(l / 2, 2) / 6) * l / 2);
                double t2 = 1 / E4 * (1.0 / 3 * k * o * k + 1.0 / 3 * k * (m + q) * Math.Pow(k, 2) / 8 * k + 1.0 / 3 * (k * o + (k + l / 2) * n) * l / 2 + 1.0 / 6 * (k * n + (k + l / 2) * o) * l / 2 + 1.0 / 3 * (k + l / 2 + k) * (m + q) * Math.Pow(l / 2, 2) / 8 * l / 2 + 1.0 / 60 * (7 * (k + l / 2) + 8 * k) * g * Math.Pow(l / 2, 2) / 6 * l / 2 + 1.0 / 6 * (k + l / 2) * (e + 2 * n) * l / 2 + 1.0 / 3 * (k + l / 2) * (m + q) * Math.Pow(l / 2, 2) / 8 * l / 2 + 7.0 / 60 * (k + l / 2) * (-g * Math.Pow(l / 2, 2) / 6) * l / 2);

                QMatrix T = new QMatrix(2);
                T[0, 0] = J11;
                T[0, 1] = J12;
                T[1, 0] = J12;
                T[1, 1] = J22;

                QVector U = new QVector(2);
                U[0] = t1;
                U[1] = t2;

                // Solves T·X = −U for the two redundants.
                QVector X = (-1) * T.Inverse() * U;

                double C1 = X[0];
                double C2 = X[1];

                // Superposition: each point moment is its released value plus each redundant times
                // its lever arm there (f, k + l/2 or k), where 0 means that redundant has no
                // effect at the point.
                M1 = e + C1 * f + C2 * 0;
                M2 = n + C1 * 0 + C2 * (k + l / 2);
                M3 = o + C1 * 0 + C2 * k;

                // The two roots (± square root) locate extreme moments in segment 1–2; a negative
                // discriminant yields NaN.
                double z2_min = l / g * (g - (m + q)) * 1 / 2 - Math.Sqrt(Math.Pow(l / g * 1 / 2 * (g - (m + q)), 2) - l / g * (2 / l * (-M2 + M1 - 1.0 / 2 * (m + q) * Math.Pow(l / 2, 2) + g * ((1.0 / 2) * Math.Pow(l / 2, 2) - 1.0 / 3 / l * Math.Pow(l / 2, 3)))));
                double z2_max = l / g * (g - (m + q)) * 1 / 2 + Math.Sqrt(Math.Pow(l / g * 1 / 2 * (g - (m + q)), 2) - l / g * (2 / l * (-M2 + M1 - 1.0 / 2 * (m + q) * Math.Pow(l / 2, 2) + g * ((1.0 / 2) * Math.Pow(l / 2, 2) - 1.0 / 3 / l * Math.Pow(l / 2, 3)))));


                double z3_min = -(l / g) * (m + q) * 1 / 2 - Math.Sqrt(Math.Pow(l / g * (m + q) * 1 / 2, 2) - l / g * (2 / l * (-M3 + M2 - 1.0 / 2 * (m + q) * Math.Pow(l / 2, 2) - g / 3 / l * Math.Pow(l / 2, 3))));
                double z3_max = -(l / g) * (m + q) * 1 / 2 + Math.Sqrt(Math.Pow(l / g * (m + q) * 1 / 2, 2) - l / g * (2 / l * (-M3 + M2 - 1.0 / 2 * (m + q) * Math.Pow(l / 2, 2) - g / 3 / l * Math.Pow(l / 2, 3))));

                // A NaN root, or one outside [0, l/2], is replaced by a segment end. Example: l =
                // 4 and a root of 2.5 > 2 makes z2_max = 2.
                if (Double.IsNaN(z2_min) || z2_min < 0 || z2_min > (l / 2))
                    z2_min = 0;
                if (Double.IsNaN(z2_max) || z2_max < 0 || z2_max > (l / 2))
                    z2_max = l / 2;
                if (Double.IsNaN(z3_min) || z3_min < 0 || z3_min > (l / 2))
                    z3_min = 0;
                if (Double.IsNaN(z3_max) || z3_max < 0 || z3_max > (l / 2))
                    z3_max = l / 2;

                // Moment along segment 1–2 at position z; at z = 0 the expression reduces to M1,
                // just as the segment 2–3 form below reduces to M2.
                double M12_z2_min = -((1.0 / 2) * (m + q) * Math.Pow(z2_min, 2) - g * ((1.0 / 2) * Math.Pow(z2_min, 2) - 1.0 / 3 / l * Math.Pow(z2_min, 3)) + 2 / l * (-M2 + M1 - 1.0 / 2 * (m + q) * Math.Pow(l / 2, 2) + g * ((1.0 / 2) * Math.Pow(l / 2, 2) - 1.0 / 3 / l * Math.Pow(l / 2, 3))) * z2_min - M1);
                double M12_z2_max = -((1.0 / 2) * (m + q) * Math.Pow(z2_max, 2) - g * ((1.0 / 2) * Math.Pow(z2_max, 2) - 1.0 / 3 / l * Math.Pow(z2_max, 3)) + 2 / l * (-M2 + M1 - 1.0 / 2 * (m + q) * Math.Pow(l / 2, 2) + g * ((1.0 / 2) * Math.Pow(l / 2, 2) - 1.0 / 3 / l * Math.Pow(l / 2, 3))) * z2_max - M1);

                double M23_z3_min = -((1.0 / 2) * (m + q) * Math.Pow(z3_min, 2) + g / 3 / l * Math.Pow(z3_min, 3) + 2 / l * (-M3 + M2 - 1.0 / 2 * (m + q) * Math.Pow(l / 2, 2) - g / 3 / l * Math.Pow(l / 2, 3)) * z3_min - M2);
                double M23_z3_max = -((1.0 / 2) * (m + q) * Math.Pow(z3_max, 2) + g / 3 / l * Math.Pow(z3_max, 3) + 2 / l * (-M3 + M2 - 1.0 / 2 * (m + q) * Math.Pow(l / 2, 2) - g / 3 / l * Math.Pow(l / 2, 3)) * z3_max - M2);

                // Including 0 forces M_Ed_min ≤ 0 and M_Ed_max ≥ 0, even when all moments share a
                // sign.
                M_Ed_min = Math.Min(0, Math.Min(M1, Math.Min(M2, Math.Min(M3, Math.Min(M12_z2_min, Math.Min(M12_z2_max, Math.Min(M23_z3_min, M23_z3_max)))))));
                M_Ed_max = Math.Max(0, Math.Max(M1, Math.Max(M2, Math.Max(M3, Math.Max(M12_z2_min, Math.Max(M12_z2_max, Math.Max(M23_z3_min, M23_z3_max)))))));

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// releases resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only after InitializeComponent; base.Dispose runs in every
            // case.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// do not modify the content of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
