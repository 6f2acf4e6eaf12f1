/*
 * Looks up a pair of values in two-way tables indexed by muebem, in rows 0.01 apart from 0.30 to
 * 0.60, and by d2zud, in columns at 0.05, 0.10, 0.15 and 0.20. The constructor fixes the row
 * position once from muebem and stores d2zud. getomega picks the d2zud band, interpolates each
 * bounding column along muebem, then interpolates between those two results along d2zud. The first
 * element of the returned pair comes from the om1 tables and the second from the om2 tables.
 */
using System;

namespace BalkenBemessung
{
    /// <summary>
    /// Rows 1 to 31 hold data and row 0 keeps the array defaults of 0. Interpolation reads row
    /// index + 1, so muebem has to map to index 0 to 30, or to 31 with a remainder of at most
    /// 0.001. Anything lower or higher makes the array access throw IndexOutOfRangeException. A
    /// muebem between 0.29 and 0.30 gives index 0 and interpolates from the zero row.
    /// </summary>
    internal class Bewehrungsgrad3
    {
        /// <summary>
        /// Kept as given and only examined in getomega. The constructor does not check its range.
        /// </summary>
        double d2zud;
        int index;
        double faktor;
        bool interpol;
        /// <summary>
        /// Lists the muebem value that each row stands for, mue[i] = 0.29 + i / 100, which matches
        /// the offset subtracted in the constructor.
        /// </summary>
        double[] mue = new double[32];
        /// <summary>
        /// Tables come in pairs per d2zud column: om1005 and om2005 belong to column 0.05, om1010
        /// and om2010 to 0.10, and so on. The om1 table feeds element 0 of the result and the om2
        /// table feeds element 1.
        /// </summary>
        double[] om1005 = new double[32];
        double[] om2005 = new double[32];
        double[] om1010 = new double[32];
        double[] om2010 = new double[32];
        double[] om1015 = new double[32];
        double[] om2015 = new double[32];
        double[] om1020 = new double[32];
        double[] om2020 = new double[32];

        public Bewehrungsgrad3(double muebem, double d2zud)
        {
            this.d2zud = d2zud;
            // Subtracting 29 puts muebem = 0.30 on row 1 and 0.60 on row 31, in line with mue. For
            // muebem = 0.355 the value is about 6.5, so index = 6 and faktor is about 0.5.
            // Floating-point rounding can leave a value meant to be whole just under it, which
            // gives the lower row with faktor near 1.
            muebem = muebem * 100 - 29;
            double d1 = Math.Floor(muebem);
            faktor = muebem - d1;
            index = Convert.ToInt32(d1);
            // A remainder of 0.001 or less is dropped and treated as an exact row. This is what
            // allows muebem = 0.60 to use row 31 without reading past the table.
            if (faktor <= 0.001) interpol = false;
            else interpol = true;

            mue[1] = 0.30;
            mue[2] = 0.31;
            mue[3] = 0.32;
            mue[4] = 0.33;
            mue[5] = 0.34;
            mue[6] = 0.35;
            mue[7] = 0.36;
            mue[8] = 0.37;
            mue[9] = 0.38;
            mue[10] = 0.39;
            mue[11] = 0.40;
            mue[12] = 0.41;
            mue[13] = 0.42;
            mue[14] = 0.43;
            mue[15] = 0.44;
            mue[16] = 0.45;
            mue[17] = 0.46;
            mue[18] = 0.47;
            mue[19] = 0.48;
            mue[20] = 0.49;
            mue[21] = 0.50;
            mue[22] = 0.51;
            mue[23] = 0.52;
            mue[24] = 0.53;
            mue[25] = 0.54;
            mue[26] = 0.55;
            mue[27] = 0.56;
            mue[28] = 0.57;
            mue[29] = 0.58;
            mue[30] = 0.59;
            mue[31] = 0.60;

            om1005[1] = 0.368;
            om1005[2] = 0.379;
            om1005[3] = 0.389;
            om1005[4] = 0.400;
            om1005[5] = 0.410;
            om1005[6] = 0.421;
            om1005[7] = 0.432;
            om1005[8] = 0.442;
            om1005[9] = 0.453;
            om1005[10] = 0.463;
            om1005[11] = 0.474;
            om1005[12] = 0.484;
            om1005[13] = 0.495;
            om1005[14] = 0.505;
            om1005[15] = 0.516;
            om1005[16] = 0.526;
            om1005[17] = 0.537;
            om1005[18] = 0.547;
            om1005[19] = 0.558;
            om1005[20] = 0.568;
            om1005[21] = 0.579;
            om1005[22] = 0.589;
            om1005[23] = 0.600;
            om1005[24] = 0.610;
            om1005[25] = 0.621;
            om1005[26] = 0.632;
            om1005[27] = 0.642;
            om1005[28] = 0.653;
            om1005[29] = 0.663;
            om1005[30] = 0.674;
            om1005[31] = 0.684;

            om2005[1] = 0.004;
            om2005[2] = 0.015;
            om2005[3] = 0.025;
            om2005[4] = 0.036;
            om2005[5] = 0.046;
            om2005[6] = 0.057;
            om2005[7] = 0.067;
            om2005[8] = 0.078;
            om2005[9] = 0.088;
            om2005[10] = 0.099;
            om2005[11] = 0.109;
            om2005[12] = 0.120;
            om2005[13] = 0.130;
            om2005[14] = 0.141;
            om2005[15] = 0.151;
            om2005[16] = 0.162;
            om2005[17] = 0.173;
            om2005[18] = 0.183;
            om2005[19] = 0.194;
            om2005[20] = 0.204;
            om2005[21] = 0.215;
            om2005[22] = 0.225;
            om2005[23] = 0.236;
            om2005[24] = 0.246;
            om2005[25] = 0.257;
            om2005[26] = 0.267;
            om2005[27] = 0.278;
            om2005[28] = 0.288;
            om2005[29] = 0.299;
            om2005[30] = 0.309;
            om2005[31] = 0.320;

            om1010[1] = 0.369;
            om1010[2] = 0.380;
            om1010[3] = 0.391;
            om1010[4] = 0.402;
            om1010[5] = 0.413;
            om1010[6] = 0.424;
            om1010[7] = 0.435;
            om1010[8] = 0.446;
            om1010[9] = 0.458;
            om1010[10] = 0.469;
            om1010[11] = 0.480;
            om1010[12] = 0.491;
            om1010[13] = 0.502;
            om1010[14] = 0.513;
            om1010[15] = 0.524;
            om1010[16] = 0.535;
            om1010[17] = 0.546;
            om1010[18] = 0.558;
            om1010[19] = 0.569;
            om1010[20] = 0.580;
            om1010[21] = 0.591;
            om1010[22] = 0.602;
            om1010[23] = 0.613;
            om1010[24] = 0.624;
            om1010[25] = 0.635;
            om1010[26] = 0.646;
            om1010[27] = 0.658;
            om1010[28] = 0.669;
            om1010[29] = 0.680;
            om1010[30] = 0.691;
            om1010[31] = 0.702;

            om2010[1] = 0.004;
            om2010[2] = 0.015;
            om2010[3] = 0.027;
            om2010[4] = 0.038;
            om2010[5] = 0.049;
            om2010[6] = 0.060;
            om2010[7] = 0.071;
            om2010[8] = 0.082;
            om2010[9] = 0.093;
            om2010[10] = 0.104;
            om2010[11] = 0.115;
            om2010[12] = 0.127;
            om2010[13] = 0.138;
            om2010[14] = 0.149;
            om2010[15] = 0.160;
            om2010[16] = 0.171;
            om2010[17] = 0.182;
            om2010[18] = 0.193;
            om2010[19] = 0.204;
            om2010[20] = 0.215;
            om2010[21] = 0.227;
            om2010[22] = 0.238;
            om2010[23] = 0.249;
            om2010[24] = 0.260;
            om2010[25] = 0.271;
            om2010[26] = 0.282;
            om2010[27] = 0.293;
            om2010[28] = 0.304;
            om2010[29] = 0.315;
            om2010[30] = 0.327;
            om2010[31] = 0.338;

            om1015[1] = 0.369;
            om1015[2] = 0.381;
            om1015[3] = 0.392;
            om1015[4] = 0.404;
            om1015[5] = 0.416;
            om1015[6] = 0.428;
            om1015[7] = 0.439;
            om1015[8] = 0.451;
            om1015[9] = 0.463;
            om1015[10] = 0.475;
            om1015[11] = 0.487;
            om1015[12] = 0.498;
            om1015[13] = 0.510;
            om1015[14] = 0.522;
            om1015[15] = 0.534;
            om1015[16] = 0.545;
            om1015[17] = 0.557;
            om1015[18] = 0.569;
            om1015[19] = 0.581;
            om1015[20] = 0.592;
            om1015[21] = 0.604;
            om1015[22] = 0.616;
            om1015[23] = 0.628;
            om1015[24] = 0.639;
            om1015[25] = 0.651;
            om1015[26] = 0.663;
            om1015[27] = 0.675;
            om1015[28] = 0.687;
            om1015[29] = 0.698;
            om1015[30] = 0.710;
            om1015[31] = 0.722;

            om2015[1] = 0.005;
            om2015[2] = 0.016;
            om2015[3] = 0.028;
            om2015[4] = 0.040;
            om2015[5] = 0.052;
            om2015[6] = 0.063;
            om2015[7] = 0.075;
            om2015[8] = 0.087;
            om2015[9] = 0.099;
            om2015[10] = 0.110;
            om2015[11] = 0.122;
            om2015[12] = 0.134;
            om2015[13] = 0.146;
            om2015[14] = 0.158;
            om2015[15] = 0.169;
            om2015[16] = 0.181;
            om2015[17] = 0.193;
            om2015[18] = 0.205;
            om2015[19] = 0.216;
            om2015[20] = 0.228;
            om2015[21] = 0.240;
            om2015[22] = 0.252;
            om2015[23] = 0.263;
            om2015[24] = 0.275;
            om2015[25] = 0.287;
            om2015[26] = 0.299;
            om2015[27] = 0.310;
            om2015[28] = 0.322;
            om2015[29] = 0.334;
            om2015[30] = 0.346;
            om2015[31] = 0.358;
            
            om1020[1] = 0.369;
            om1020[2] = 0.382;
            om1020[3] = 0.394;
            om1020[4] = 0.407;
            om1020[5] = 0.419;
            om1020[6] = 0.432;
            om1020[7] = 0.444;
            om1020[8] = 0.457;
            om1020[9] = 0.469;
            om1020[10] = 0.482;
            om1020[11] = 0.494;
            om1020[12] = 0.507;
            om1020[13] = 0.519;
            om1020[14] = 0.532;
            om1020[15] = 0.544;
            om1020[16] = 0.557;
            om1020[17] = 0.569;
            om1020[18] = 0.582;
            om1020[19] = 0.594;
            om1020[20] = 0.607;
            om1020[21] = 0.619;
            om1020[22] = 0.632;
            om1020[23] = 0.644;
            om1020[24] = 0.657;
            om1020[25] = 0.669;
            om1020[26] = 0.682;
            om1020[27] = 0.694;
            om1020[28] = 0.707;
            om1020[29] = 0.719;
            om1020[30] = 0.732;
            om1020[31] = 0.744;

            om2020[1] = 0.005;
            om2020[2] = 0.019;
            om2020[3] = 0.033;
            om2020[4] = 0.047;
            om2020[5] = 0.061;
            om2020[6] = 0.075;
            om2020[7] = 0.089;
            om2020[8] = 0.103;
            om2020[9] = 0.117;
            om2020[10] = 0.131;
            om2020[11] = 0.145;
            om2020[12] = 0.159;
            om2020[13] = 0.173;
            om2020[14] = 0.187;
            om2020[15] = 0.201;
            om2020[16] = 0.215;
            om2020[17] = 0.229;
            om2020[18] = 0.243;
            om2020[19] = 0.257;
            om2020[20] = 0.271;
            om2020[21] = 0.285;
            om2020[22] = 0.299;
            om2020[23] = 0.313;
            om2020[24] = 0.327;
            om2020[25] = 0.341;
            om2020[26] = 0.355;
            om2020[27] = 0.369;
            om2020[28] = 0.383;
            om2020[29] = 0.397;
            om2020[30] = 0.411;
            om2020[31] = 0.425;
        }

        public double[] getomega()
        {
            // Hold one d2zud column's value after interpolating along muebem. They are reused for
            // the om1 pair and then for the om2 pair.
            double c0, c1;
            // Starts as {0, 0}. The four bands below do not overlap, so at most one of them writes
            // the result. A d2zud above 0.2, or NaN, matches no band and is returned as {0, 0}.
            double[] omega = new double[2];

            // At or below 0.05 the 0.05 column is used on its own, with no interpolation along
            // d2zud. A zero or negative d2zud also lands here.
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

            // Bilinear case: c0 and c1 are the 0.05 and 0.10 columns at the muebem position, and
            // interp weights the step between them. For muebem = 0.355 and d2zud = 0.075 both
            // faktor and interp are about 0.5. That gives c0 = 0.4265 and c1 = 0.4295, so element
            // 0 is 0.428. From om2005 and om2010 it gives 0.062 and 0.0655, so element 1 is
            // 0.06375.
            if (d2zud <= 0.1 & d2zud > 0.05)
            {
                // interp runs from just above 0 up to 1 across the band. At d2zud = 0.10 it is 1
                // and the result equals the 0.10 column. This is the same value the next band
                // starts from, so the result has no jump at the band edge.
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
                    // On an exact row only d2zud needs interpolating, so the muebem step is
                    // skipped and row index is read directly from both columns.
                    omega[0] = ((om1010[index] - om1005[index]) * interp) + om1005[index];
                    omega[1] = ((om2010[index] - om2005[index]) * interp) + om2005[index];
                }
            }

            // Same two-step interpolation between the 0.10 and 0.15 columns. interp is measured
            // from 0.10.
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
                    omega[0] = ((om1015[index] - om1010[index]) * interp) + om1010[index];
                    omega[1] = ((om2015[index] - om2010[index]) * interp) + om2010[index];
                }
            }

            // Same two-step interpolation between the 0.15 and 0.20 columns. d2zud = 0.20 is the
            // last value that reaches any band.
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
            // The two elements always come from the same band and the same muebem position, so
            // they belong together as a pair.
            return omega; 
        }
    }
}
