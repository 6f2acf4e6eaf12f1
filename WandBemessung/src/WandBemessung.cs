/*
 * Sizes reinforcement for a plane element from membrane forces nx, ny and nxy. Init derives the
 * design strengths fcd and fyd, mindestbewehrung stores minimum and maximum reinforcement limits
 * from axial force and geometry, and bemessung rotates the forces, picks a strut angle theta,
 * splits them into steel forces nsx, nsy and a concrete strut force nc, and derives asx, asy and
 * compression reinforcement. The calls must come in that order, since each reads fields the one
 * before writes. Each public method swallows exceptions, so results stay as last assigned.
 */
using System;

namespace WandBemessung
{
    public class WandBemessung
    {
        public void Init(double fck, double fyk, double acc, double yc, double ys)
        {
            try
            {
                this.fck = fck;
                // Example: fck 30, acc 0.85 and yc 1.5 give fcd 17; fyk 500 and ys 1.15 give fyd
                // about 434.8.
                fcd = fck * acc / yc;
                fyd = fyk / ys;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Needs Init first, since fcd is read here, and must run before bemessung, which reads
        /// asymin, fakasxmin and asvmax; if it is skipped, all three stay 0.
        /// </summary>
        public void mindestbewehrung(double ned, double t, double l, double h)
        {
            try
            {
                asymin = 0;
                fakasxmin = 0;
                double lam = h;
                // a/l reduces to t*10000, so with t 0.2 the limits below are asymin 3 or 6 and
                // asvmax 80.
                double a = l * t * 10000;
                double i =  t / Math.Sqrt(12);

                double lamdach = lam /i;
                double k_lamdach = Math.Abs(ned) / a / fcd*10;
                double lam_lim = 0;
                if (k_lamdach >= 0.41)
                {
                    lam_lim = 25;
                }
                else
                {
                    // An ned of 0 gives k_lamdach 0 and an infinite lam_lim in double arithmetic,
                    // so the slenderness test then always passes.
                    lam_lim = 16 / Math.Sqrt(k_lamdach);
                }

                // Example: t 0.2, l 1, h 3, ned -1000, fcd 17 give lamdach about 52, k_lamdach
                // about 0.294 and lam_lim about 29.5, so the stricter branch is taken.
                if (lamdach < lam_lim && Math.Abs(ned) < 0.3*fcd*a/10)
                {
                    asymin = 0.0015 * a / l;
                    fakasxmin = 0.2;
                }
                else
                {
                    asymin = 0.003 * a / l;
                    fakasxmin = 0.5;
                }
               
                asvmax = 0.04 * a /l;
               
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Rotates the forces by elerich given in degrees; at 90 the results are about nx = nyalt,
        /// ny = nxalt, nxy = -nxyalt.
        /// </summary>
        private void elementtransformation(double elerich, double nxalt, double nyalt, double nxyalt, ref double nx, ref double ny,
            ref double nxy)
        {
            try
            {

                double elerich_deg = elerich * Math.PI / 180;

                // Each formula reads only the by-value inputs, so callers may pass the same
                // variables as both inputs and ref outputs.
                nx = nxalt * Math.Pow(Math.Cos(elerich_deg), 2) + nyalt * Math.Pow(Math.Sin(elerich_deg), 2) +
                     2 * nxyalt * Math.Cos(elerich_deg) * Math.Sin(elerich_deg);

                ny = nxalt * Math.Pow(Math.Sin(elerich_deg), 2) + nyalt * Math.Pow(Math.Cos(elerich_deg), 2) -
                     2 * nxyalt * Math.Cos(elerich_deg) * Math.Sin(elerich_deg);

                nxy = (-nxalt + nyalt) * Math.Cos(elerich_deg) * Math.Sin(elerich_deg) + nxyalt *
                    (Math.Pow(Math.Cos(elerich_deg), 2) - Math.Pow(Math.Sin(elerich_deg), 2));
            }
            catch (Exception)
            {
            }
        }



        private double bewehrungsmenge(double n)
        {
            // Example: n 434.8 with fyd 434.8 gives 10.
            return n / fyd * 10;
        }

        /// <summary>
        /// Returns whether compression nc stays within the concrete limit and writes into druckbew
        /// the steel needed for the excess, otherwise 0; any exception returns false.
        /// </summary>
        private bool checkbeton(double nc, double t,double nx,double ny,double nxy, ref double druckbew)
        {
            try
            {
                druckbew = 0;
                double k1 = 1;
                // Abminderungsfaktor wegen schlechter Betonverdichtung 
                double k2 = 1; // HPC
                double k3 = 1;
                double k4 = 1;
                double app = 1;
                double bpp = 1;
                if (fck>=55)
                {
                    // Example: fck 60 gives k2 0.98.
                    k2 = 1.1 - fck / 500;
                }

                if (biaxial)
                {
                    // app and bpp are the principal values, app >= bpp, so when both are negative
                    // k4 lies in (0, 1] and k3 rises from 1 toward 1.1625 at k4 = 1.
                    app = (nx + ny) / 2 + Math.Sqrt(Math.Pow((nx - ny) / 2, 2) + Math.Pow(nxy, 2));
                    bpp = (nx + ny) / 2 - Math.Sqrt(Math.Pow((nx - ny) / 2, 2) + Math.Pow(nxy, 2));
                    if (app<0 && bpp <0)
                    {
                        k4 = app / bpp;
                        k3 = (1 + 3.65 * k4) / (1 +  k4) / (1 + k4) ;
                    }
                }

                // Example: fcd 17, t 0.2 and all factors 1 give a limit of -2040; nc -2500 then
                // yields druckbew 460/fyd*10.
                if (nc < -0.6 * k1 * k2 * fcd * k3 * t * 1000)
                {
                    druckbew = (Math.Abs(nc) - 0.6 * k1 * k2 * fcd * k3 * t * 1000) / fyd * 10;
                    return false;
                }
                    
                druckbew = 0;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void bemessung(double nx, double ny, double nxy, double t , double bewrich, double elerich, bool konstanttheta, out double asx, out double asy, out bool betonreicht, out double druckbew, out bool maxbeweingehalten, out double theta)
        {
            // Outputs are assigned before the try so the caller receives defined values even if an
            // exception aborts the design.
            asx = asy = druckbew = theta = 0; betonreicht = maxbeweingehalten = false;
            try
            {
                asx = 0;
                asy = 0;
                betonreicht = false;
                druckbew = 0;
                maxbeweingehalten = false;
                nsx = 0;
                nsy = 0;
                nc = 0;

                double grenzspannung_cv = 0.0872664626;

                theta = 0;

                biaxial = false;

                elementtransformation(elerich, nx, ny, nxy, ref nx, ref ny, ref nxy);

                // Starts at 45 degrees with the sign of nxy, so nsx = nx + |nxy|, nsy = ny + |nxy|
                // and nc = -2|nxy|; example: nx 100, ny -300, nxy 200 give nsx 300, nsy -100, nc
                // -400.
                theta = Math.PI/2 / 2;
                if (nxy<0)
                {
                    theta = -theta;
                }


                nsx = nx + nxy * Math.Tan(theta);
                nsy = ny + nxy / Math.Tan(theta);
                nc = -nxy / Math.Sin(theta) / Math.Cos(theta);

                // biaxial is set before the first checkbeton call and is not revised when theta
                // changes below.
                if (nsy < 0 && nsx < 0)
                {
                    biaxial = true;
                }

                betonreicht = checkbeton(nc, t, nx, ny, nxy, ref druckbew);

                if (nsx > 0 && nsy < 0)
                {
                    if (betonreicht && konstanttheta == false)
                    {

                        // A smaller |theta| lowers nsx but raises nsy and |nc|, which grows as
                        // 1/(sin cos), so this is tried only when the concrete passed at 45
                        // degrees.
                        theta = 0.3217505544; // hier optimum 
                        if (nxy < 0)
                        {
                            theta = -theta;
                        }

                        nsx = nx + nxy * Math.Tan(theta);
                        nsy = ny + nxy / Math.Tan(theta);
                        nc = -nxy / Math.Sin(theta) / Math.Cos(theta);

                        betonreicht = checkbeton(nc, t, nx, ny, nxy, ref druckbew);

                        // Each pass steps theta back toward ±45 degrees and clamps it there, so
                        // the loop ends once the concrete passes or the clamp is reached.
                        while (!betonreicht && Math.Abs(theta) < Math.PI/2/2)
                        {
                            if (nxy >= 0)
                            {
                                theta = theta + grenzspannung_cv;
                                if (theta>Math.PI/2/2)
                                {
                                    theta = Math.PI / 2 / 2;
                                }
                            }
                            else
                            {
                                theta = theta - grenzspannung_cv;
                                if (theta < -Math.PI / 2 / 2)
                                {
                                    theta = -Math.PI / 2 / 2;
                                }
                            }
                           
                            nsx = nx + nxy * Math.Tan(theta);
                            nsy = ny + nxy / Math.Tan(theta);
                            nc = -nxy / Math.Sin(theta) / Math.Cos(theta);

                            betonreicht = checkbeton(nc, t, nx, ny, nxy, ref druckbew);
                        }
                    }
                }


                if (nsy > 0)
                {
                    asy = bewehrungsmenge(nsy);
                }
                else
                {
                    // For a compressive nsy, checkbeton writes the compression reinforcement for
                    // that direction into asy; its return value is discarded.
                    checkbeton(nsy, t, nx, ny, nxy, ref asy);
                }



                if (nsx>0)
                {
                    asx = bewehrungsmenge(nsx);
                }
                else
                {
                    checkbeton(nsx, t, nx, ny, nxy, ref asx);
                }


                if (asy<asymin)
                {
                    asy = asymin;
                }

                // Also applies when nsy is compressive, using its magnitude.
                if (asy<0.15*Math.Abs(nsy)/fyd*10)
                {
                    asy = 0.15 * Math.Abs(nsy) / fyd * 10;
                }

                // Runs after both asy adjustments, so asx follows the final asy.
                if (asx<fakasxmin*asy)
                {
                    asx = fakasxmin * asy;
                }

                // Only asy is compared with asvmax; asx is not checked.
                if (asy>asvmax)
                {
                    maxbeweingehalten = false;
                }
                else
                {
                    maxbeweingehalten = true;
                }


                // theta is returned in degrees, while all calculations above use radians.
                theta = theta * 180 / Math.PI;

            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Design values written by Init.
        /// </summary>
        double fck;
        double fcd;
        double fyd;



        /// <summary>
        /// Steel forces and strut force of the most recent bemessung call.
        /// </summary>
        double nsx;
        double nsy;
        double nc;

        /// <summary>
        /// Limits written by mindestbewehrung and applied in bemessung.
        /// </summary>
        double asymin;
        double fakasxmin;

        double asvmax;

        /// <summary>
        /// Set by bemessung when both steel forces at 45 degrees are compressive; checkbeton only
        /// applies k3 while it is true.
        /// </summary>
        bool biaxial;
    }
}
