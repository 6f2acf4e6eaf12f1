/*
 * Looks up a pair of values in two-way tables indexed by muebem, in rows 0.01 apart from 0.38 to
 * 0.60, and by d2zud, in columns at 0.05, 0.10, 0.15 and 0.20. The constructor turns muebem into a
 * row and fraction once and stores d2zud. getomega then interpolates along muebem within the two
 * bounding d2zud columns, and along d2zud between them. The structure matches Bewehrungsgrad3, but
 * the rows start at a different muebem and hold different values.
 */
using System;

namespace BalkenBemessung
{
    /// <summary>
    /// Rows 1 to 23 hold data and row 0 keeps the array defaults of 0. Interpolation reads row
    /// index + 1, so muebem must map to index 0 to 22, or to 23 with a remainder of at most 0.001.
    /// Outside that range the array access throws IndexOutOfRangeException. muebem between 0.37 and
    /// 0.38 gives index 0 and interpolates from the zero row.
    /// </summary>
    internal class Bewehrungsgrad4
    {
        /// <summary>
        /// Stored unchanged. Its band is chosen only when getomega runs.
        /// </summary>
        double d2zud;
        int index;
        double faktor;
        bool interpol;

        /// <summary>
        /// mue[i] = 0.37 + i / 100, so row i belongs to that muebem. For example, mue[13] = 0.50.
        /// </summary>
        double[] mue = new double[24];
        /// <summary>
        /// om1 tables feed element 0 and om2 tables feed element 1. The digits after om1 or om2
        /// name the d2zud column, 0.05 to 0.20.
        /// </summary>
        double[] om1005 = new double[24];
        double[] om2005 = new double[24];
        double[] om1010 = new double[24];
        double[] om2010 = new double[24];
        double[] om1015 = new double[24];
        double[] om2015 = new double[24];
        double[] om1020 = new double[24];
        double[] om2020 = new double[24];

        public Bewehrungsgrad4(double muebem, double d2zud)
        {
            this.d2zud = d2zud;
            // Subtracting 37 puts muebem = 0.38 on row 1. muebem = 0.50 gives exactly 13 with
            // faktor 0, so there is no interpolation. In Bewehrungsgrad3 the same muebem gives row
            // 21. For d2zud at or below 0.05 this class returns {0.635, 0.136}, where
            // Bewehrungsgrad3 returns {0.579, 0.215}, so which class handles a muebem changes the
            // result.
            muebem = muebem * 100 - 37;
            double d1 = Math.Floor(muebem);
            faktor = muebem - d1;
            index = Convert.ToInt32(d1);
            // A remainder of 0.001 or less is dropped so that an exact row, including the last
            // one, is read without touching row index + 1.
            if (faktor <= 0.001) interpol = false;
            else interpol = true;

            mue[1] = 0.38;
            mue[2] = 0.39;
            mue[3] = 0.40;
            mue[4] = 0.41;
            mue[5] = 0.42;
            mue[6] = 0.43;
            mue[7] = 0.44;
            mue[8] = 0.45;
            mue[9] = 0.46;
            mue[10] = 0.47;
            mue[11] = 0.48;
            mue[12] = 0.49;
            mue[13] = 0.50;
            mue[14] = 0.51;
            mue[15] = 0.52;
            mue[16] = 0.53;
            mue[17] = 0.54;
            mue[18] = 0.55;
            mue[19] = 0.56;
            mue[20] = 0.57;
            mue[21] = 0.58;
            mue[22] = 0.59;
            mue[23] = 0.60;

            om1005[1] = 0.509;
            om1005[2] = 0.519;
            om1005[3] = 0.530;
            om1005[4] = 0.540;
            om1005[5] = 0.551;
            om1005[6] = 0.561;
            om1005[7] = 0.572;
            om1005[8] = 0.582;
            om1005[9] = 0.593;
            om1005[10] = 0.603;
            om1005[11] = 0.614;
            om1005[12] = 0.624;
            om1005[13] = 0.635;
            om1005[14] = 0.645;
            om1005[15] = 0.656;
            om1005[16] = 0.666;
            om1005[17] = 0.677;
            om1005[18] = 0.688;
            om1005[19] = 0.698;
            om1005[20] = 0.709;
            om1005[21] = 0.719;
            om1005[22] = 0.730;
            om1005[23] = 0.740;

            om2005[1] = 0.009;
            om2005[2] = 0.020;
            om2005[3] = 0.030;
            om2005[4] = 0.041;
            om2005[5] = 0.051;
            om2005[6] = 0.062;
            om2005[7] = 0.072;
            om2005[8] = 0.083;
            om2005[9] = 0.093;
            om2005[10] = 0.104;
            om2005[11] = 0.114;
            om2005[12] = 0.125;
            om2005[13] = 0.136;
            om2005[14] = 0.146;
            om2005[15] = 0.157;
            om2005[16] = 0.167;
            om2005[17] = 0.178;
            om2005[18] = 0.188;
            om2005[19] = 0.199;
            om2005[20] = 0.209;
            om2005[21] = 0.220;
            om2005[22] = 0.230;
            om2005[23] = 0.241;

            om1010[1] = 0.509;
            om1010[2] = 0.520;
            om1010[3] = 0.531;
            om1010[4] = 0.542;
            om1010[5] = 0.554;
            om1010[6] = 0.565;
            om1010[7] = 0.576;
            om1010[8] = 0.587;
            om1010[9] = 0.598;
            om1010[10] = 0.609;
            om1010[11] = 0.620;
            om1010[12] = 0.631;
            om1010[13] = 0.642;
            om1010[14] = 0.654;
            om1010[15] = 0.665;
            om1010[16] = 0.676;
            om1010[17] = 0.687;
            om1010[18] = 0.698;
            om1010[19] = 0.709;
            om1010[20] = 0.720;
            om1010[21] = 0.731;
            om1010[22] = 0.742;
            om1010[23] = 0.754;

            om2010[1] = 0.010;
            om2010[2] = 0.021;
            om2010[3] = 0.032;
            om2010[4] = 0.043;
            om2010[5] = 0.054;
            om2010[6] = 0.065;
            om2010[7] = 0.076;
            om2010[8] = 0.088;
            om2010[9] = 0.099;
            om2010[10] = 0.110;
            om2010[11] = 0.121;
            om2010[12] = 0.132;
            om2010[13] = 0.143;
            om2010[14] = 0.154;
            om2010[15] = 0.165;
            om2010[16] = 0.176;
            om2010[17] = 0.188;
            om2010[18] = 0.199;
            om2010[19] = 0.210;
            om2010[20] = 0.221;
            om2010[21] = 0.232;
            om2010[22] = 0.243;
            om2010[23] = 0.254;

            om1015[1] = 0.510;
            om1015[2] = 0.521;
            om1015[3] = 0.533;
            om1015[4] = 0.545;
            om1015[5] = 0.557;
            om1015[6] = 0.569;
            om1015[7] = 0.580;
            om1015[8] = 0.592;
            om1015[9] = 0.604;
            om1015[10] = 0.616;
            om1015[11] = 0.627;
            om1015[12] = 0.639;
            om1015[13] = 0.651;
            om1015[14] = 0.663;
            om1015[15] = 0.674;
            om1015[16] = 0.686;
            om1015[17] = 0.698;
            om1015[18] = 0.710;
            om1015[19] = 0.721;
            om1015[20] = 0.733;
            om1015[21] = 0.745;
            om1015[22] = 0.757;
            om1015[23] = 0.769;

            om2015[1] = 0.010;
            om2015[2] = 0.022;
            om2015[3] = 0.034;
            om2015[4] = 0.046;
            om2015[5] = 0.057;
            om2015[6] = 0.069;
            om2015[7] = 0.081;
            om2015[8] = 0.093;
            om2015[9] = 0.104;
            om2015[10] = 0.116;
            om2015[11] = 0.128;
            om2015[12] = 0.140;
            om2015[13] = 0.151;
            om2015[14] = 0.163;
            om2015[15] = 0.175;
            om2015[16] = 0.187;
            om2015[17] = 0.199;
            om2015[18] = 0.210;
            om2015[19] = 0.222;
            om2015[20] = 0.234;
            om2015[21] = 0.246;
            om2015[22] = 0.257;
            om2015[23] = 0.269;

            om1020[1] = 0.510;
            om1020[2] = 0.523;
            om1020[3] = 0.535;
            om1020[4] = 0.548;
            om1020[5] = 0.560;
            om1020[6] = 0.573;
            om1020[7] = 0.585;
            om1020[8] = 0.598;
            om1020[9] = 0.610;
            om1020[10] = 0.623;
            om1020[11] = 0.635;
            om1020[12] = 0.648;
            om1020[13] = 0.660;
            om1020[14] = 0.673;
            om1020[15] = 0.685;
            om1020[16] = 0.698;
            om1020[17] = 0.710;
            om1020[18] = 0.723;
            om1020[19] = 0.735;
            om1020[20] = 0.748;
            om1020[21] = 0.760;
            om1020[22] = 0.773;
            om1020[23] = 0.785;

            om2020[1] = 0.011;
            om2020[2] = 0.023;
            om2020[3] = 0.036;
            om2020[4] = 0.048;
            om2020[5] = 0.061;
            om2020[6] = 0.073;
            om2020[7] = 0.086;
            om2020[8] = 0.098;
            om2020[9] = 0.111;
            om2020[10] = 0.123;
            om2020[11] = 0.136;
            om2020[12] = 0.148;
            om2020[13] = 0.161;
            om2020[14] = 0.173;
            om2020[15] = 0.186;
            om2020[16] = 0.198;
            om2020[17] = 0.211;
            om2020[18] = 0.223;
            om2020[19] = 0.236;
            om2020[20] = 0.248;
            om2020[21] = 0.261;
            om2020[22] = 0.273;
            om2020[23] = 0.286;
        }

        public double[] getomega()
        {
            // Carry one d2zud column's value at the muebem position. They are filled first for the
            // om1 tables and then again for the om2 tables.
            double c0, c1;
            // Stays {0, 0} when d2zud is above 0.2 or NaN, because none of the disjoint bands
            // below matches.
            double[] omega = new double[2];

            // The 0.05 column is used directly for any d2zud up to 0.05, including zero and
            // negative values.
            if (d2zud <= 0.05)
            {

                if (interpol == true)
                {
                    omega[0] = ((om1005[index + 1] - om1005[index]) * faktor) + om1005[index];
                    omega[1] = ((om2005[index + 1] - om2005[index]) * faktor) + om2005[index];
                }
                else
                {
                    omega[0] = om1005[index];
                    omega[1] = om2005[index];
                }
            }

            // Each band interpolates along muebem within its lower and upper column, then along
            // d2zud with interp running up to 1 at the band's top edge. Because of this the result
            // is continuous where two bands meet.
            if (d2zud <= 0.1 & d2zud > 0.05)
            {
                double interp = (d2zud - 0.05) / 0.05;
                if (interpol == true)
                {
                    c0 = ((om1005[index + 1] - om1005[index]) * faktor) + om1005[index];
                    c1 = ((om1010[index + 1] - om1010[index]) * faktor) + om1010[index];
                    omega[0] = ((c1 - c0) * interp) + c0;
                    c0 = ((om2005[index + 1] - om2005[index]) * faktor) + om2005[index];
                    c1 = ((om2010[index + 1] - om2010[index]) * faktor) + om2010[index];
                    omega[1] = ((c1 - c0) * interp) + c0;
                }
                else
                {
                    omega[0] = ((om1010[index] - om1005[index]) * interp) + om1005[index];
                    omega[1] = ((om2010[index] - om2005[index]) * interp) + om2005[index];
                }
            }

            // Worked case: muebem = 0.425 and d2zud = 0.125 give index 5 with faktor and interp
            // both about 0.5. om1010 and om1015 give 0.5595 and 0.563, so element 0 is 0.56125.
            // om2010 and om2015 give 0.0595 and 0.063, so element 1 is 0.06125.
            if (d2zud <= 0.15 & d2zud > 0.10)
            {
                double interp = (d2zud - 0.10) / 0.05;
                if (interpol == true)
                {
                    c0 = ((om1010[index + 1] - om1010[index]) * faktor) + om1010[index];
                    c1 = ((om1015[index + 1] - om1015[index]) * faktor) + om1015[index];
                    omega[0] = ((c1 - c0) * interp) + c0;
                    c0 = ((om2010[index + 1] - om2010[index]) * faktor) + om2010[index];
                    c1 = ((om2015[index + 1] - om2015[index]) * faktor) + om2015[index];
                    omega[1] = ((c1 - c0) * interp) + c0;
                }
                else
                {
                    // Exact row: row index is read from both columns and only the d2zud weight is
                    // applied.
                    omega[0] = ((om1015[index] - om1010[index]) * interp) + om1010[index];
                    omega[1] = ((om2015[index] - om2010[index]) * interp) + om2010[index];
                }
            }

            // Last band, between the 0.15 and 0.20 columns. interp is measured from 0.15 and
            // reaches 1 at d2zud = 0.20.
            if (d2zud <= 0.2 & d2zud > 0.15)
            {
                double interp = (d2zud - 0.15) / 0.05;
                if (interpol == true)
                {
                    c0 = ((om1015[index + 1] - om1015[index]) * faktor) + om1015[index];
                    c1 = ((om1020[index + 1] - om1020[index]) * faktor) + om1020[index];
                    omega[0] = ((c1 - c0) * interp) + c0;
                    c0 = ((om2015[index + 1] - om2015[index]) * faktor) + om2015[index];
                    c1 = ((om2020[index + 1] - om2020[index]) * faktor) + om2020[index];
                    omega[1] = ((c1 - c0) * interp) + c0;
                }
                else
                {
                    omega[0] = ((om1020[index] - om1015[index]) * interp) + om1015[index];
                    omega[1] = ((om2020[index] - om2015[index]) * interp) + om2015[index];
                }
            }
            // Both elements are taken at the same muebem position and d2zud band.
            return omega; 
        }
    }
}
