using System;
namespace BalkenBemessung
{
    public class Balkena
    {
        public double[] recba2(double Nk, double Mk, double fck_val, double f_yk, double b0, double h, double d1,double d2, double gamma_C, double gamma_S)
        {
            double N = Nk;//[kN]
            double M = Mk;
            double fcd = fck_val * 0.85 / gamma_C;
            double fyd = f_yk / gamma_S;
            double d = h - d1;//[m] statische Höhe (unten)
            double ay = h / 2.00 - d1;//[m] Arm der inneren Kraft
            // Moment about the bottom steel: ay is divided by 1000, so h and d1 are taken in mm. A
            // negative result means the axial force dominates, and mue_sd is then set to zero.
            double langsatz = Math.Abs(M) - ay / 1000.00 * N; //[kNm] 
            double mue_sd;
            if (langsatz < 0)
            {
                mue_sd = 0;
            }
            else
            {
                // Relative moment μ = M / (b·d²·fcd), with 10⁶ converting kNm to Nmm.
                mue_sd = langsatz * 1000000.0 / (b0 * Math.Pow(d, 2.0) * fcd); //!-----LF1-----!
            }

            double mue_dach = d2 / d;
            // μ is capped at 0.60 before the table lookup.
            if (mue_sd > 0.60) //!Gilt nur fuer C30.
            {
                mue_sd = 0.60;
            }

            double[] omega = new double[2];
            // The tables hold concrete up to C50/60 only; for fck > 50 there is none, so the call
            // fails instead of leaving omega at {0, 0} and the bending steel out.
            if (fck_val <= 50)
            {
                if (mue_sd < 0.3)
                {
                    Bewehrungsgrad1 aa = new Bewehrungsgrad1(mue_sd);
                    omega = aa.getomega();
                }
                else if (mue_sd >= 0.3 && mue_sd < 0.38)
                {
                    Bewehrungsgrad3 aa = new Bewehrungsgrad3(mue_sd, mue_dach);
                    omega = aa.getomega();
                }//Druckbewehrung erf,!!!
                else if (mue_sd >= 0.38)
                {
                    Bewehrungsgrad4 aa = new Bewehrungsgrad4(mue_sd, mue_dach);
                    omega = aa.getomega();
                }
            }
            else
                throw new ArgumentOutOfRangeException("fck_val");

            double[] a_s = new double[2]; //[cm^2/m] (from unit cancellation and dimensional analysis with respective powers of 10)
            // The tension steel carries the omega share plus the axial force N.
            a_s[0] = 1.0 / (f_yk / gamma_S) * (omega[0] * b0 * d * fcd / 1000000.0 + N / 1000.0) * 10000.0;// [-]*[m]*[m]*[MN/m^2]=[MN] 
            a_s[1] = 1.0 / (f_yk / gamma_S) * (omega[1] * b0 * d * fcd) / 100.0; //!mit Druckbewehrung

            return a_s;
        }
    }
}
