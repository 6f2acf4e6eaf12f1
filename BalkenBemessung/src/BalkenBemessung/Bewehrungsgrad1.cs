/*
 * Looks up a value in a fixed table whose rows are 0.01 apart in muebem and interpolates linearly
 * between neighbouring rows. The constructor does all the index arithmetic and fills the tables,
 * so getomega only reads stored state and returns the same result on every call. The result is a
 * two-element array whose second element is always 0, the same shape that getomega in
 * Bewehrungsgrad3 and Bewehrungsgrad4 fills with two table values.
 */
using System;

namespace BalkenBemessung
{
    /// <summary>
    /// Row i belongs to muebem = i / 100, from 0.00 to 0.30. Interpolation reads row index + 1, so
    /// muebem must be at least 0 and below 0.30, or 0.30 with a remainder of at most 0.001. A
    /// negative muebem, or a value past that range, makes the array access throw
    /// IndexOutOfRangeException.
    /// </summary>
    internal class Bewehrungsgrad1
    {
        /// <summary>
        /// Set once by the constructor: index is the whole part of muebem * 100, faktor the
        /// fractional part in [0, 1), and interpol records whether faktor is large enough to
        /// interpolate.
        /// </summary>
        int index;
        double faktor;
        bool interpol;
        /// <summary>
        /// getomega reads this table. Entry 0 holds 0, so muebem below 0.01 interpolates between 0
        /// and the 0.01 row.
        /// </summary>
        double[] omega = new double[31];
        /// <summary>
        /// The remaining tables use the same row numbering as omega. Their entry 0 is never
        /// assigned and keeps the array default of 0.
        /// </summary>
        double[] xi = new double[31];
        double[] zeta = new double[31];
        double[] sigma = new double[31];
        double[] epsc2 = new double[31];
        double[] epss1 = new double[31];

        public Bewehrungsgrad1(double muebem)
        {
            // Scaling by 100 turns the 0.01 row spacing into whole steps. For muebem = 0.123 the
            // value becomes 12.3, giving d1 = 12, index = 12 and faktor of about 0.3. Because the
            // product is a double, a value meant to be whole can come out just under it. The floor
            // then drops one row and faktor lands close to 1, which interpolation turns into
            // nearly the upper row value.
            muebem = muebem * 100;
            double d1 = Math.Floor(muebem);
            faktor = muebem - d1;
            index = Convert.ToInt32(d1);
            // A remainder of 0.001 or less counts as an exact row hit. The remainder is dropped,
            // getomega returns the row itself, and row index + 1 is never read, which lets the
            // last row be hit exactly.
            if (faktor <= 0.001) interpol = false;
            else interpol = true;

            omega[0] = 0.0;
            omega[1] = 0.0101;
            omega[2] = 0.0203;
            omega[3] = 0.0306;
            omega[4] = 0.0410;
            omega[5] = 0.0515;
            omega[6] = 0.0621;
            omega[7] = 0.0728;
            omega[8] = 0.0836;
            omega[9] = 0.0946;
            omega[10] = 0.1057;
            omega[11] = 0.1170;
            omega[12] = 0.1285;
            omega[13] = 0.1401;
            omega[14] = 0.1518;
            omega[15] = 0.1638;
            omega[16] = 0.1759;
            omega[17] = 0.1882;
            omega[18] = 0.2007;
            omega[19] = 0.2134;
            omega[20] = 0.2263;
            omega[21] = 0.2395;
            omega[22] = 0.2528;
            omega[23] = 0.2665;
            omega[24] = 0.2804;
            omega[25] = 0.2946;
            omega[26] = 0.3091;
            omega[27] = 0.3239;
            omega[28] = 0.3391;
            omega[29] = 0.3546;
            omega[30] = 0.3706;

            xi[1] = 0.030;
            xi[2] = 0.044;
            xi[3] = 0.055;
            xi[4] = 0.066;
            xi[5] = 0.076;
            xi[6] = 0.086;
            xi[7] = 0.097;
            xi[8] = 0.107;
            xi[9] = 0.118;
            xi[10] = 0.131;
            xi[11] = 0.145;
            xi[12] = 0.159;
            xi[13] = 0.173;
            xi[14] = 0.188;
            xi[15] = 0.202;
            xi[16] = 0.217;
            xi[17] = 0.232;
            xi[18] = 0.248;
            xi[19] = 0.264;
            xi[20] = 0.280;
            xi[21] = 0.296;
            xi[22] = 0.312;
            xi[23] = 0.329;
            xi[24] = 0.346;
            xi[25] = 0.364;
            xi[26] = 0.382;
            xi[27] = 0.400;
            xi[28] = 0.419;
            xi[29] = 0.438;
            xi[30] = 0.458;

            zeta[1] = 0.990;
            zeta[2] = 0.985;
            zeta[3] = 0.980;
            zeta[4] = 0.976;
            zeta[5] = 0.971;
            zeta[6] = 0.967;
            zeta[7] = 0.962;
            zeta[8] = 0.956;
            zeta[9] = 0.951;
            zeta[10] = 0.946;
            zeta[11] = 0.940;
            zeta[12] = 0.934;
            zeta[13] = 0.928;
            zeta[14] = 0.922;
            zeta[15] = 0.916;
            zeta[16] = 0.910;
            zeta[17] = 0.903;
            zeta[18] = 0.897;
            zeta[19] = 0.890;
            zeta[20] = 0.884;
            zeta[21] = 0.877;
            zeta[22] = 0.870;
            zeta[23] = 0.863;
            zeta[24] = 0.856;
            zeta[25] = 0.849;
            zeta[26] = 0.841;
            zeta[27] = 0.834;
            zeta[28] = 0.826;
            zeta[29] = 0.818;
            zeta[30] = 0.810;

            epsc2[1] = -0.77;
            epsc2[2] = -1.15;
            epsc2[3] = -1.46;
            epsc2[4] = -1.76;
            epsc2[5] = -2.06;
            epsc2[6] = -2.37;
            epsc2[7] = -2.68;
            epsc2[8] = -3.01;
            epsc2[9] = -3.35;
            epsc2[10] = -3.50;
            epsc2[11] = -3.50;
            epsc2[12] = -3.50;
            epsc2[13] = -3.50;
            epsc2[14] = -3.50;
            epsc2[15] = -3.50;
            epsc2[16] = -3.50;
            epsc2[17] = -3.50;
            epsc2[18] = -3.50;
            epsc2[19] = -3.50;
            epsc2[20] = -3.50;
            epsc2[21] = -3.50;
            epsc2[22] = -3.50;
            epsc2[23] = -3.50;
            epsc2[24] = -3.50;
            epsc2[25] = -3.50;
            epsc2[26] = -3.50;
            epsc2[27] = -3.50;
            epsc2[28] = -3.50;
            epsc2[29] = -3.50;
            epsc2[30] = -3.50;

            epss1[1] = 25.00;
            epss1[2] = 25.00;
            epss1[3] = 25.00;
            epss1[4] = 25.00;
            epss1[5] = 25.00;
            epss1[6] = 25.00;
            epss1[7] = 25.00;
            epss1[8] = 25.00;
            epss1[9] = 25.00;
            epss1[10] = 23.29;
            epss1[11] = 20.71;
            epss1[12] = 18.55;
            epss1[13] = 16.73;
            epss1[14] = 15.16;
            epss1[15] = 13.80;
            epss1[16] = 12.61;
            epss1[17] = 11.56;
            epss1[18] = 10.62;
            epss1[19] = 9.78;
            epss1[20] = 9.02;
            epss1[21] = 8.33;
            epss1[22] = 7.71;
            epss1[23] = 7.13;
            epss1[24] = 6.60;
            epss1[25] = 6.12;
            epss1[26] = 5.67;
            epss1[27] = 5.25;
            epss1[28] = 4.86;
            epss1[29] = 4.49;
            epss1[30] = 4.15;

            sigma[1] = 435;
            sigma[2] = 435;
            sigma[3] = 435;
            sigma[4] = 435;
            sigma[5] = 435;
            sigma[6] = 435;
            sigma[7] = 435;
            sigma[8] = 435;
            sigma[9] = 435;
            sigma[10] = 435;
            sigma[11] = 435;
            sigma[12] = 435;
            sigma[13] = 435;
            sigma[14] = 435;
            sigma[15] = 435;
            sigma[16] = 435;
            sigma[17] = 435;
            sigma[18] = 435;
            sigma[19] = 435;
            sigma[20] = 435;
            sigma[21] = 435;
            sigma[22] = 435;
            sigma[23] = 435;
            sigma[24] = 435;
            sigma[25] = 435;
            sigma[26] = 435;
            sigma[27] = 435;
            sigma[28] = 435;
            sigma[29] = 435;
            sigma[30] = 435;
        }

        public double[] getomega()
        {
            // A new array is built on each call, so a caller can change it without affecting this
            // object. The local name hides the field, which is why the table is reached through
            // this.omega.
            double[] omega = new double[2];
            omega[1] = 0;
            // Weights the step to the next row by faktor. For muebem = 0.123 this gives (0.1401 -
            // 0.1285) * 0.3 + 0.1285, about 0.13198.
            if (interpol == true) omega[0] = ((this.omega[index + 1] - this.omega[index]) * faktor) + this.omega[index];
            else omega[0] = this.omega[index];

            return omega;
        }
    }
}
