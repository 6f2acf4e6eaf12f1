/*
 * Supplies ground-class parameters and builds elastic and design response spectra as chart points.
 * The static constructor fills the lookup tables once, before any member is used. Each public
 * method builds a "subsoil-bedrock" name such as "C-T" and searches ugDataHor for it, falling back
 * to zeros when nothing matches. getElasticSpect and getDesignSpect combine those parameters with
 * a zone value from agData and a factor from scData. They then sample the private piecewise
 * formulas Se or Sd at 1024 evenly spaced periods.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;

namespace ZenmeRia
{
    public class NormSpectDIN_4149
    {
        /// <summary>
        /// Every lookup in this class searches this list by the name built from the two class
        /// letters; the six names are distinct, so at most one entry matches.
        /// </summary>
        public static List<UndergroundData> ugDataHor = new List<UndergroundData>();
        /// <summary>
        /// Holds the same six names as ugDataHor, but its third constructor argument is 0.2 in
        /// every entry; no method shown here reads it.
        /// </summary>
        public static List<UndergroundData> ugDataVert = new List<UndergroundData>();
        /// <summary>
        /// Indexed directly by zone number 0..3, so zone 0 yields a ground value of 0 and therefore
        /// a spectrum of zeros.
        /// </summary>
        public static List<double> agData = new List<double>();

        /// <summary>
        /// Importance factors for categories 1..4, read as scData[sigLantatra - 1].
        /// </summary>
        public static List<double> scData = new List<double>();

        /// <summary>
        /// Used with the period step 0.00390625 (1/256), so the sampled periods run from 1/256 up
        /// to 1024/256 = 4.
        /// </summary>
        private const int SpecPointNumber = 1024;

        /// <summary>
        /// Multiplies the plateau: with eta = 1 and q = 1 the plateau is 2.5 times ag*gamma*S.
        /// </summary>
        private const double Beta0 = 2.5;


        /// <summary>
        /// Paired by index with subsoils: bedrock 'R' allows A, B, C, 'T' allows B, C and 'S'
        /// allows only C, which are exactly the six names in the tables.
        /// </summary>
        public static  List<char> bedrocks = new List<char>() { 'R', 'T', 'S' };

        public static List<List<char>> subsoils = new List<List<char>>() {
            new List<char>(){'A', 'B', 'C' },
            new List<char>(){ 'B', 'C' },
            new List<char>(){ 'C' }
        };

        static NormSpectDIN_4149()
        {
            ugDataHor.Clear();
            ugDataHor.Add(new UndergroundData("A-R", 0.05, 0.2, 2, 1.0));   // uG  A-R
            ugDataHor.Add(new UndergroundData("B-R", 0.05, 0.25, 2, 1.25)); // uG  B-R
            ugDataHor.Add(new UndergroundData("C-R", 0.05, 0.30, 2, 1.50)); // uG  C-R
            ugDataHor.Add(new UndergroundData("B-T", 0.10, 0.30, 2, 1.0));  // uG  B-T
            ugDataHor.Add(new UndergroundData("C-T", 0.10, 0.40, 2, 1.25)); // uG  C-T
            ugDataHor.Add(new UndergroundData("C-S", 0.10, 0.50, 2, 0.75)); // uG  C-S


            ugDataVert.Clear();
            ugDataVert.Add(new UndergroundData("A-R", 0.05, 0.2, 2, 1.0));   // uG  A-R
            ugDataVert.Add(new UndergroundData("B-R", 0.05, 0.2, 2, 1.25)); // uG  B-R
            ugDataVert.Add(new UndergroundData("C-R", 0.05, 0.2, 2, 1.50)); // uG  C-R
            ugDataVert.Add(new UndergroundData("B-T", 0.10, 0.2, 2, 1.0));  // uG  B-T
            ugDataVert.Add(new UndergroundData("C-T", 0.10, 0.2, 2, 1.25)); // uG  C-T
            ugDataVert.Add(new UndergroundData("C-S", 0.10, 0.2, 2, 0.75)); // uG  C-S

            agData.Clear();
            agData.Add(0);
            agData.Add(0.4);
            agData.Add(0.6);
            agData.Add(0.8);

            scData.Clear();
            scData.Add(0.8);
            scData.Add(1);
            scData.Add(1.2);
            scData.Add(1.4);
        }

        /// <summary>
        /// Returns through ref; Tc stays 0 when the class pair has no entry, for example 'A' with
        /// 'T'.
        /// </summary>
        public static void GetTc(char ssclass, char brclass, ref double Tc)
        {
            Tc = 0;
            UndergroundData ugdata = null;
            foreach (UndergroundData data in ugDataHor)
            {
                if (data.name == ssclass.ToString() + '-' + brclass.ToString())
                {
                    ugdata = data;
                    break;
                }
            }
            if (ugdata != null)
            {
                Tc = ugdata.Tc;
            }
        }

        /// <summary>
        /// Out-of-range zones return 0 here, whereas the spectrum methods index agData directly and
        /// throw instead.
        /// </summary>
        public static double Get_ag(int eqZone)
        {
            double ag = 0;
            if ((eqZone >= 0) && (eqZone <= 3))
            {
                ag = agData[eqZone];
            }

            return ag;
        }


            /// <summary>
            /// Get norm spectra values for Underground
            /// </summary>
        public static void GetS_T(char ssclass, char brclass, ref double S, ref double Tb, ref double Tc, ref double Td)
        {
            // Zeroed first so that an unknown class pair leaves all four outputs at 0.
            S = 0;
            Tb = 0;
            Tc = 0;
            Td = 0;
            UndergroundData ugdata = null;
            foreach (UndergroundData data in ugDataHor)
            {
                if (data.name == ssclass.ToString() + '-' + brclass.ToString())
                {
                    ugdata = data;
                    break;
                }
            }
            if (ugdata != null)
            {
                Tb = ugdata.Tb;
                Tc = ugdata.Tc;
                Td = ugdata.Td;
                S = ugdata.S;
            }
        }

        /// <summary>
        /// Get Elastic Spectrum (Norm Spectra) for Underground
        /// </summary>
        public static List<SeriesPoint> getElasticSpect(int eqzone, char ssclass, char brclass, double vdamp, int sigLantatra, double sigFactor, bool expandPlateau, bool isCsm = false)
        {
            double S = 0;
            double Tb = 0;
            double Tc = 0;
            double Td = 0;

            // Throws ArgumentOutOfRangeException for eqzone outside 0..3.
            double ag = agData[eqzone];

            // If no name matches, S, Tb, Tc and Td stay 0; Se then falls through to its last
            // branch, whose factor Tc*Td is 0, so every point is 0.
            foreach (UndergroundData data in ugDataHor)
            {
                if (data.name == ssclass.ToString() + '-' + brclass.ToString())
                {
                    S = data.S;
                    Tb = data.Tb;
                    Tc = data.Tc;
                    Td = data.Td;
                }
            }
            double eta;
            if (!isCsm) {
                // Damping correction; vdamp = 5 gives sqrt(10/10) = 1, while the isCsm variant
                // gives 1 at vdamp = 5 as sqrt(7/7).
                eta = Math.Sqrt(10.0 / (5.0 + vdamp));
            } else {
                eta = Math.Sqrt(7.0 / (2.0 + vdamp));
            }
            // Lower bound: for example vdamp = 30 gives sqrt(10/35) ≈ 0.53, which is raised to
            // 0.55.
            if (eta < 0.55)
                eta = 0.55;
            double gamma;
            // Categories 1..4 select scData; a category of 0 or below uses the caller's factor,
            // and a category above 4 throws.
            if (sigLantatra > 0)
                gamma = scData[sigLantatra - 1];
            else
                gamma = sigFactor;

            List<SeriesPoint> spData = new List<SeriesPoint>(SpecPointNumber);
            for (int i = 0; i < SpecPointNumber; i++)
            {
                double T = 0.00390625 * (i + 1);
                // With expandPlateau, every period below Tb is evaluated at Tb, so the curve
                // starts flat at the plateau height instead of ramping up from ag*gamma*S.
                if ((expandPlateau == true) && (T < Tb))
                {
                    spData.Add(new SeriesPoint(T, new double[] { Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, Tb) }));
                }
                else
                {
                    spData.Add(new SeriesPoint(T, new double[] { Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, T) }));
                }
            }
            return spData;
        }

        /// <summary>
        /// Piecewise in T: a linear ramp to Tb, a plateau to Tc, decay as Tc/T to Td, then
        /// Tc*Td/T². Example: ag = 0.8, gamma = 1, S = 1, eta = 1, Tb = 0.1 gives 0.8 at T = 0, 1.4
        /// at T = 0.05 and a plateau of 2.0.
        /// </summary>
        private static double Se(double ag, double gamma, double beta, double eta, double S, double Tb, double Tc, double Td, double T)
        {
            double Sval;
            if (T < Tb)
            {
                Sval = ag * gamma * S * (1.0 + (T / Tb) * (eta * beta - 1.0));
            }
            else if ((T >= Tb) && (T < Tc))
            {
                Sval = ag * gamma * S * eta * beta;
            }
            else if ((T >= Tc) && (T < Td))
            {
                Sval = ag * gamma * S * eta * beta * (Tc / T);
            }
            else
            {
                Sval = ag * gamma * S * eta * beta * ((Tc * Td) / Math.Pow(T, 2));
            }
            return Sval;
        }

        /// <summary>
        /// Same shape as Se, but the plateau is beta/q instead of eta*beta. With q = 1.5, ag = 0.8,
        /// gamma = 1.2 and S = 1, the plateau is 0.96*2.5/1.5 = 1.6.
        /// </summary>
        private static double Sd(double ag, double gamma, double beta, double q, double S, double Tb, double Tc, double Td, double T)
        {
            double Sval = 0.0;
            if (T < Tb)
            {
                Sval = ag * gamma * S * (1.0 + (T / Tb) * (beta / q - 1.0));
            }
            else if ((T >= Tb) && (T < Tc))
            {
                Sval = ag * gamma * S * beta / q;
            }
            else if ((T >= Tc) && (T < Td))
            {
                Sval = ag * gamma * S * (beta / q) * (Tc / T);
            }
            else
            {
                Sval = ag * gamma * S * (beta / q) * ((Tc * Td) / Math.Pow(T, 2));
            }
            return Sval;
        }

        /// <summary>
        /// Calculate design spectra
        /// </summary>
        /// <param name="eqzone">earthquake zone</param>
        /// <param name="ssclass">subsoil class</param>
        /// <param name="brclass">bedrock class</param>
        /// <param name="sigLantatra">significance category</param>
        /// <param name="sigFactor">significance factor (if category = 0)</param>
        /// <param name="q">q-factor</param>
        /// <param name="expandPlateau">if to expand the plateau</param>
        public static List<SeriesPoint> getDesignSpect(int eqzone, char ssclass, char brclass, int sigLantatra, double sigFactor, double q, bool expandPlateau)
        {
            double S = 0;
            double Tb = 0;
            double Tc = 0;
            double Td = 0;

            // Throws for eqzone outside 0..3; an unmatched class pair yields all-zero points, as
            // in getElasticSpect.
            double ag = agData[eqzone];

            foreach (UndergroundData data in ugDataHor)
            {
                if (data.name == ssclass.ToString() + '-' + brclass.ToString())
                {
                    S = data.S;
                    Tb = data.Tb;
                    Tc = data.Tc;
                    Td = data.Td;
                }
            }
            double gamma;
            if (sigLantatra > 0)
                gamma = scData[sigLantatra - 1];
            else
                gamma = sigFactor;

            List<SeriesPoint> spData = new List<SeriesPoint>(SpecPointNumber);
            for (int i = 0; i < SpecPointNumber; i++)
            {
                double T = 0.00390625 * (i + 1);
                // Below Tb the value is held at its Tb level when expandPlateau is set, so the
                // design curve is flat from the first period.
                if ((expandPlateau == true) && (T < Tb))
                {
                    spData.Add(new SeriesPoint(T, new double[] { Sd(ag, gamma, Beta0, q, S, Tb, Tc, Td, Tb) }));
                }
                else
                {
                    spData.Add(new SeriesPoint(T, new double[] { Sd(ag, gamma, Beta0, q, S, Tb, Tc, Td, T) }));
                }
            }
            return spData;
        }
    }
}
