using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;

namespace ZenmeRia
{
    /// <summary>
    /// Elastic and design response spectra of DIN EN 1998-1/NA (2020 draft, NA:2021). The site
    /// action is the plateau spectral acceleration Sa,P,R (m/s²) read from the map; the ground
    /// acceleration is taken as Sa,P,R / 2.5, so the elastic plateau at 5 % damping is
    /// gammaI * S * Sa,P,R. The curve shapes are those of NormSpectDIN_4149.
    /// </summary>
    public class NormSpectDIN_EN_2020
    {
        /// <summary>
        /// Ground conditions in the order of the bedrock and subsoil lists below: the index of a
        /// row is the count of subsoils of the earlier bedrocks plus the subsoil's index.
        /// </summary>
        public static List<UndergroundData> ugData = new List<UndergroundData>();

        private const int SpecPointNumber = 1024;

        private const double Beta0 = 2.5;

        /// <summary>
        /// Geological subsoil classes (Untergrundklassen); index k pairs with subsoils[k].
        /// </summary>
        public static List<char> bedrocks = new List<char>() { 'R', 'T', 'S' };

        /// <summary>
        /// Ground classes (Baugrundklassen) allowed with each bedrock class.
        /// </summary>
        public static List<List<char>> subsoils = new List<List<char>>() {
            new List<char>(){'A', 'B', 'C' },
            new List<char>(){ 'B', 'C' },
            new List<char>(){ 'C' }
        };

        static NormSpectDIN_EN_2020()
        {
            // TB, TC, TD and S as in DIN EN 1998-1/NA:2011 (same as DIN 4149), one S for all three
            // Sa,P,R bands; the band values of the 2021 table are to be checked against the standard.
            ugData.Clear();
            ugData.Add(new UndergroundData("A-R", 0.05, 0.20, 2, 1.00, 1.00, 1.00));
            ugData.Add(new UndergroundData("B-R", 0.05, 0.25, 2, 1.25, 1.25, 1.25));
            ugData.Add(new UndergroundData("C-R", 0.05, 0.30, 2, 1.50, 1.50, 1.50));
            ugData.Add(new UndergroundData("B-T", 0.10, 0.30, 2, 1.00, 1.00, 1.00));
            ugData.Add(new UndergroundData("C-T", 0.10, 0.40, 2, 1.25, 1.25, 1.25));
            ugData.Add(new UndergroundData("C-S", 0.10, 0.50, 2, 0.75, 0.75, 0.75));
        }

        /// <summary>
        /// Inverse of the row index: gives the bedrock and subsoil class of row ugIndex. An index
        /// outside the table leaves both classes unchanged.
        /// </summary>
        public static void GetBedrockSubsoilFromIndex(int ugIndex, ref char bedrockClass, ref char subSoilClass)
        {
            int numb = ugIndex;
            for (int i = 0; i < bedrocks.Count; i++)
            {
                if (numb >= 0 && numb < subsoils[i].Count)
                {
                    bedrockClass = bedrocks[i];
                    subSoilClass = subsoils[i][numb];
                    return;
                }
                numb -= subsoils[i].Count;
            }
        }

        /// <summary>
        /// Leaves Tc at 0 when the index is outside the table.
        /// </summary>
        public static void GetTc(int ugIndex, ref double Tc)
        {
            Tc = 0;
            if (ugIndex >= 0 && ugIndex < ugData.Count)
                Tc = ugData[ugIndex].Tc;
        }

        /// <summary>
        /// Soil factor of the Sa,P,R band and the corner periods of row ugIndex; all 0 when the
        /// index is outside the table.
        /// </summary>
        public static void GetS_T(int ugIndex, double Sapr, ref double S, ref double Tb, ref double Tc, ref double Td)
        {
            S = 0;
            Tb = 0;
            Tc = 0;
            Td = 0;
            if (ugIndex < 0 || ugIndex >= ugData.Count)
                return;
            UndergroundData ugdata = ugData[ugIndex];
            if (Sapr <= 1.0)
                S = ugdata.S_06;
            else if (Sapr <= 2.0)
                S = ugdata.S_10;
            else
                S = ugdata.S_20;
            Tb = ugdata.Tb;
            Tc = ugdata.Tc;
            Td = ugdata.Td;
        }

        /// <summary>
        /// Elastic spectrum, 1024 points up to Tmax (s). vdamp is the damping in percent.
        /// isPrincipAxis selects the capacity-spectrum damping correction sqrt(7 / (2 + vdamp)),
        /// as isCsm does in NormSpectDIN_4149; otherwise sqrt(10 / (5 + vdamp)), at least 0.55.
        /// </summary>
        public static List<SeriesPoint> getElasticSpect(double S, double Tb, double Tc, double Td, double Tmax, double Sapr, double gammaI, double vdamp, bool expandPlateau, bool isPrincipAxis = false)
        {
            double ag = Sapr / Beta0;
            double eta;
            if (!isPrincipAxis)
                eta = Math.Sqrt(10.0 / (5.0 + vdamp));
            else
                eta = Math.Sqrt(7.0 / (2.0 + vdamp));
            if (eta < 0.55)
                eta = 0.55;

            List<SeriesPoint> spData = new List<SeriesPoint>(SpecPointNumber);
            for (int i = 0; i < SpecPointNumber; i++)
            {
                double T = Tmax / SpecPointNumber * (i + 1);
                // With expandPlateau periods below Tb take the plateau value.
                double Tx = ((expandPlateau == true) && (T < Tb)) ? Tb : T;
                spData.Add(new SeriesPoint(T, new double[] { Shape(ag, gammaI, eta * Beta0, S, Tb, Tc, Td, Tx) }));
            }
            return spData;
        }

        public static List<SeriesPoint> GetElasticSpect(double S, double Tb, double Tc, double Td, double Tmax, double Sapr, double gammaI, double vdamp, bool expandPlateau, bool isPrincipAxis = false)
        {
            return getElasticSpect(S, Tb, Tc, Td, Tmax, Sapr, gammaI, vdamp, expandPlateau, isPrincipAxis);
        }

        /// <summary>
        /// Design spectrum: the elastic shape with eta * 2.5 replaced by 2.5 / q, 1024 points up
        /// to Tmax (s). There is no lower bound on the descending branches, as in NormSpectDIN_4149.
        /// </summary>
        public static List<SeriesPoint> getDesignSpect(double S, double Tb, double Tc, double Td, double Tmax, double Sapr, double gammaI, double q, bool expandPlateau)
        {
            double ag = Sapr / Beta0;

            List<SeriesPoint> spData = new List<SeriesPoint>(SpecPointNumber);
            for (int i = 0; i < SpecPointNumber; i++)
            {
                double T = Tmax / SpecPointNumber * (i + 1);
                double Tx = ((expandPlateau == true) && (T < Tb)) ? Tb : T;
                spData.Add(new SeriesPoint(T, new double[] { Shape(ag, gammaI, Beta0 / q, S, Tb, Tc, Td, Tx) }));
            }
            return spData;
        }

        public static List<SeriesPoint> GetSpect(double S, double Tb, double Tc, double Td, double Tmax, double Sapr, double gammaI, double q, bool expandPlateau)
        {
            return getDesignSpect(S, Tb, Tc, Td, Tmax, Sapr, gammaI, q, expandPlateau);
        }

        /// <summary>
        /// Spectral value at period T, linear between the points; below the first and above the
        /// last point the end values hold. An empty spectrum gives 0.
        /// </summary>
        public static void InterpolateSdVal(List<SeriesPoint> spect, double T, ref double val)
        {
            val = 0;
            if (spect == null || spect.Count == 0)
                return;
            if (T <= spect[0].NumericalArgument)
            {
                val = spect[0].Values[0];
                return;
            }
            for (int i = 1; i < spect.Count; i++)
            {
                double T1 = spect[i].NumericalArgument;
                if (T <= T1)
                {
                    double T0 = spect[i - 1].NumericalArgument;
                    double v0 = spect[i - 1].Values[0];
                    val = v0 + (spect[i].Values[0] - v0) * (T - T0) / (T1 - T0);
                    return;
                }
            }
            val = spect[spect.Count - 1].Values[0];
        }

        /// <summary>
        /// Four branches (ramp, plateau, 1/T, 1/T²) with plateau factor f = eta * 2.5 (elastic) or
        /// 2.5 / q (design); at T = 0 the value is ag * gamma * S.
        /// </summary>
        private static double Shape(double ag, double gamma, double f, double S, double Tb, double Tc, double Td, double T)
        {
            if (T < Tb)
                return ag * gamma * S * (1.0 + (T / Tb) * (f - 1.0));
            else if (T < Tc)
                return ag * gamma * S * f;
            else if (T < Td)
                return ag * gamma * S * f * (Tc / T);
            else
                return ag * gamma * S * f * ((Tc * Td) / Math.Pow(T, 2));
        }
    }
}
