using System;
using System.Collections.Generic;
using System.Linq;

using CSMmath;
using CSMBasics;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using MINEA_Basics;
using System.Collections.Concurrent;

using DevExpress.XtraTreeList;
using DevExpress.XtraCharts;

using CSMBasics.Capacity;

using DIN_EN_1996_CSM;

namespace ZALRINIX
{
    #region Spektrenformeln Kapitel 7 Norma Italiana (antissizmica)

    /// <summary>
    /// Spektrenformeln für Italien antissizmica
    /// </summary>
    public class ItalianSpect
    {
        #region meine Definitionen

        /// <summary>
        /// Untergrunddefintion für Italien (A: Felsen oder Felsähnliche Untergründe, B: sehr sehr grober Boden, C: mitteldichter Boden, D: lockeres Gestein, E: mittelfestes Material)
        /// </summary>
        public enum ItSpectUnderground
        {
            /// <summary>
            /// A: Felsen oder Felsähnliche Untergründe, B: sehr sehr grober Boden, C: mitteldichter Boden, D: lockeres Gestein, E: mittelfestes Material
            /// </summary>
            A,
            /// <summary>
            /// A: Felsen oder Felsähnliche Untergründe, B: sehr sehr grober Boden, C: mitteldichter Boden, D: lockeres Gestein, E: mittelfestes Material
            /// </summary>
            B,
            /// <summary>
            /// A: Felsen oder Felsähnliche Untergründe, B: sehr sehr grober Boden, C: mitteldichter Boden, D: lockeres Gestein, E: mittelfestes Material
            /// </summary>
            C,
            /// <summary>
            /// A: Felsen oder Felsähnliche Untergründe, B: sehr sehr grober Boden, C: mitteldichter Boden, D: lockeres Gestein, E: mittelfestes Material
            /// </summary>
            D,
            /// <summary>
            /// A: Felsen oder Felsähnliche Untergründe, B: sehr sehr grober Boden, C: mitteldichter Boden, D: lockeres Gestein, E: mittelfestes Material
            /// </summary>
            E,
        }

        /// <summary>
        /// Topografie-Klassen für Italien antissizmica
        /// </summary>
        public enum ItSpectTopografie
        {
            /// <summary>
            /// Topografie-Klassen für Italien antissizmica
            /// </summary>
            T1,
            /// <summary>
            /// Topografie-Klassen für Italien antissizmica
            /// </summary>
            T2,
            /// <summary>
            /// Topografie-Klassen für Italien antissizmica
            /// </summary>
            T3,
            /// <summary>
            /// Topografie-Klassen für Italien antissizmica
            /// </summary>
            T4,
        }


        #endregion

        #region public methods


        /// <summary>
        /// Calc italianische Spektren
        /// </summary>
        /// <param name="ag"></param>
        /// <param name="tc_"></param>
        /// <param name="f0"></param>
        /// <param name="q"></param>
        /// <param name="xi"></param>
        /// <param name="ug"></param>
        /// <param name="topo"></param>
        /// <returns></returns>
        public static List<DevExpress.XtraCharts.SeriesPoint> CalcSpect(double ag, double tc_, double f0, double q, double xi, ItSpectUnderground ug, ItSpectTopografie topo)
        {
            // Any exception yields an empty list, so callers must handle a spectrum with no
            // points.
            try
            {
                #region q berechnen

                #region Ss & St berechnen

                // An underground class outside A to E leaves ss and tc at zero, which makes S zero
                // and the whole spectrum zero.
                double ss = 0;
                double S = 0;
                // ag is divided by g to give a ratio, so ag is expected in m/s²; with ag given in
                // units of g the ratio would be far too small.
                double g = 9.81;
                double st = 0;
                double tc = 0;

                // tc_ = tc*

                if (ug == ItSpectUnderground.A)
                {
                    // Class A has no amplification: ss is 1 and the tc factor is 1, so the corner
                    // period equals tc_.
                    ss = 1;
                    tc = 1;
                }
                if (ug == ItSpectUnderground.B)
                {
                    // ss falls as f0·ag/g rises and is clamped to 1.0–1.2; e.g. f0 = 2.5, ag =
                    // 2.45 gives 1.4 − 0.4·2.5·0.25 = 1.15.
                    ss = 1.4 - 0.4 * f0 * (ag / g);
                    // tc_ must be positive; zero gives infinity and a negative value gives NaN.
                    tc = 1.10 * Math.Pow(tc_, -0.20);
                    if (ss < 1.0)
                    {
                        ss = 1.0;
                    }
                    if (ss > 1.2)
                    {
                        ss = 1.2;
                    }
                }

                if (ug == ItSpectUnderground.C)
                {
                    ss = 1.7 - 0.6 * f0 * (ag / g);
                    tc = 1.05 * Math.Pow(tc_, -0.33);
                    if (ss < 1.0)
                    {
                        ss = 1.0;
                    }
                    if (ss > 1.5)
                    {
                        ss = 1.5;
                    }
                }

                if (ug == ItSpectUnderground.D)
                {
                    ss = 2.4 - 1.5 * f0 * (ag / g);
                    tc = 1.25 * Math.Pow(tc_, -1.0 / 2.0);
                    // Class D is the only one whose lower bound is below 1.0, so it can reduce the
                    // spectrum.
                    if (ss < 0.9)
                    {
                        ss = 0.9;
                    }
                    if (ss > 1.8)
                    {
                        ss = 1.8;
                    }
                }

                if (ug == ItSpectUnderground.E)
                {
                    ss = 2.0 - 1.1 * f0 * (ag / g);
                    tc = 1.15 * Math.Pow(tc_, -2.0 / 5.0);

                    if (ss < 1.0)
                    {
                        ss = 1.0;
                    }
                    if (ss > 1.6)
                    {
                        ss = 1.6;
                    }
                }

                // A topography value outside T1 to T4 leaves st at zero and the spectrum at zero.
                if (topo == ItSpectTopografie.T1)
                {
                    // flach
                    st = 1.0;
                }
                if (topo == ItSpectTopografie.T2)
                {
                    // Hang / Hügelspitze
                    st = 1.2;
                }
                if (topo == ItSpectTopografie.T3)
                {
                    // klippen
                    st = 1.2;
                }
                if (topo == ItSpectTopografie.T4)
                {
                    // Gipfeloberfläche
                    st = 1.4;
                }

                // Total amplification is soil times topography, e.g. 1.15 · 1.2 = 1.38.
                S = ss * st;
                #endregion

                // tc_2 is the corner period TC; TB is a third of it, e.g. tc = 1.2, tc_ = 0.5
                // gives TC = 0.6 and TB = 0.2.
                double tc_2 = tc * tc_;

                double tb = tc_2 / 3;
                // TD grows linearly with ag/g, e.g. ag/g = 0.25 gives TD = 2.6.
                double td = 4 * (ag / g) + 1.6;
                // eta is 1 at xi = 5; the 0.55 floor is reached only for xi above about 28.
                double eta = Math.Sqrt(10.0 / (5.0 + xi));

                // minimum eta
                eta = Math.Max(eta, 0.55);
                // end q berechnen

                #endregion


                #region Wert in List schreiben mit Antwortspekträgen
                List<DevExpress.XtraCharts.SeriesPoint> spectLine = new List<SeriesPoint>();

                // 1024 steps of 1/256 cover periods from 0.0039 to 4.0; the period 0 itself is
                // never sampled.
                for (int i = 0; i < 1024; i++)
                {
                    double x = 0.00390625 * (i+1);

                    double y = 0;
                    if (x <tb)
                    {
                        // Below TB the ordinate runs from ag·S at x = 0 to ag·S·eta·f0/q at TB;
                        // here the division by q is inside the term and not applied again.
                        y = ag * S * eta * f0 * (x / (tb * q) + (1 / (eta * f0)) * (1.0 - (x/tb)));
                    }
                    else if (tb <= x && x < tc_2)
                    {
                        // On the plateau the ordinate is constant at ag·S·eta·f0/q; q must not be
                        // zero.
                        y = ag * S * eta * f0;
                        y = y / q;
                    }
                    else if (tc_2 <= x && x < td)
                    {
                        // Between TC and TD the ordinate falls as 1/x, so it is continuous with
                        // the plateau at TC.
                        y = ag * S * eta * f0 * (tc_2 / x);
                        y = y / q;
                    }
                    else if (x >= td)
                    {
                        // Beyond TD the ordinate falls as 1/x², equal to the 1/x branch at x = TD.
                        y = ag * S * eta * f0 * (tc_2 * td / (x * x));
                        y = y / q;
                    }

                    spectLine.Add(new SeriesPoint(x, y));
                }
                #endregion

                return spectLine;
            }

            catch (Exception)
            {
                return new List<DevExpress.XtraCharts.SeriesPoint>();
            }
        }


        #endregion
    }

    #endregion
}
