/*
 * Rotates a plane stress state s by win degrees and derives reinforcement demand in the two
 * rotated directions plus any excess compression beyond a reduced concrete limit, all divided by
 * the design steel strength. scheiben picks one of three cases (uniaxial limit, strut pinned to
 * one zero-tension direction, or biaxial compression) and calls hsp200 only in the biaxial case,
 * for principal stresses and their angle.
 */
using System;

namespace Bemessung
{
    public class Scheif
    {
        public double[] scheiben(double fck, double fsy, double[] s, double t, double win, double yc, double ys)
        {
            //s[3]:statischen Wert von sxx, syy, sxy
            //t//Wandstärke
            //win//Drehwinkel vongegebenen Spannungen
            //yc//new Konstant für Beton
            //ys//new Konstant für Bewehrstahl
            //zsxy, zsnd, zsnw//Ausgabe von Bemessungswert von (sigma-xy,sigma n-d, sigma n-w)
            double ctmax = 0.00001;
            // Standard plane stress transformation; for win = 0 it reduces to xb0 = s[0], xb90 =
            // s[1], xb90b0 = s[2].
            double wb0 = win * Math.PI / 180;
            double xb0 = s[0] * Math.Pow(Math.Cos(wb0), 2) + s[1] * Math.Pow(Math.Sin(wb0), 2) + s[2] * 2 * Math.Sin(wb0) * Math.Cos(wb0);
            double xb90 = s[0] * Math.Pow(Math.Sin(wb0), 2) + s[1] * Math.Pow(Math.Cos(wb0), 2) - s[2] * 2 * Math.Sin(wb0) * Math.Cos(wb0);
            double xb90b0 = -(s[0] - s[1]) * Math.Cos(wb0) * Math.Sin(wb0) + s[2] * (Math.Pow(Math.Cos(wb0), 2) - Math.Pow(Math.Sin(wb0), 2));//s-xy für den gegeben Winkel
            double fcd = fck / yc;//Zulässige-Beton-Druckkraft
            double fsd = fsy / ys;//Zulässige-Fließgrenze-von-Armierungsstahl            
            // Negative compression limit per unit width; fck = 30 gives max(0.55, 0.5) = 0.55, so
            // szbr = -0.55·fcd·t.
            double szbr = -Math.Max(0.7 - fck / 200, 0.5) * fcd * t;//Grenze für die Überschreitung von Einaxiale-Betondruckfestigkeit
            //Bemessung
            double wb;
            //Vergleich mit die Betondruckfestigkeit(bewehren ja oder nein)
            double xb0p = xb0 + System.Math.Abs(xb90b0);
            // Default assumes a 45° strut: xb0 = 2, xb90 = 1, xb90b0 = 3 give xb0p = 5, xb90p = 4,
            // xb9090p = -6.
            double xb90p = xb90 + System.Math.Abs(xb90b0);
            double xb9090p = -2 * System.Math.Abs(xb90b0);
            double ns = 0;
            // The excess ns is only recorded when the 45° strut force 2|xb90b0| exceeds the
            // magnitude of szbr.
            if (((2 * Math.Abs(xb90b0)) > -szbr))
            {
               ns = Math.Abs(xb9090p - szbr);
            }
            double []signxb9090p = new double[3];
            // Enters the refined analysis when one direction would need no steel under the 45°
            // assumption and the cross condition against xb90b0² holds; otherwise the 45° values
            // are returned as they stand.
            if ((xb0p < ctmax && xb90 < Math.Pow(xb90b0, 2) / xb0) || (xb90p < ctmax && xb0 > Math.Pow(xb90b0, 2) / -xb90))
            {
                // Minor principal stress from Mohr's circle; xb0 = -4, xb90 = -1, xb90b0 = 2 give
                // -2.5 - 2.5 = -5.
                xb9090p = 0.5 * (xb0 + xb90) - 0.5 * Math.Sqrt(Math.Pow((xb0 - xb90),2) + 4*Math.Pow(xb90b0,2));
                // Minor principal stress beyond the limit: no steel is set in either direction and
                // the limit is rescaled by the ratio xb0/xb90 before ns is recomputed.
                if (xb9090p < szbr)
                {
                    xb0p = 0;
                    xb90p = 0;  
                    signxb9090p[0] = xb0;
                    signxb9090p[1] = xb90;
                    signxb9090p[2] = xb90b0;
                    double []si = hsp200(signxb9090p);
                    szbr = (1 + 3.65 * (signxb9090p[0] / signxb9090p[1])) / (Math.Pow(1 + (signxb9090p[0] / signxb9090p[1]), 2)) * szbr;
                    ns = Math.Abs(xb9090p - szbr);
                    // hsp200 returns degrees; adding 90, converting to radians and subtracting π/2
                    // once folds the angle below π/2.
                    wb = (si[2] + 90) ;
                    wb = wb * Math.PI / 180;
                    if (wb >= Math.PI/2)
                    {
                        wb = wb - Math.PI/2;
                    }
                }
                else if (xb0p < ctmax)
                {
                    xb0p = 0;
                    // The angle is chosen so that xb0 + xb90b0·tan(wb) = 0, so the first direction
                    // needs no steel; xb0 = -2, xb90b0 = 4 give tan wb = 0.5.
                    wb = Math.Atan(-xb0 / xb90b0);
                    xb90p = xb90 + xb90b0 / Math.Tan(wb);
                    xb9090p = -2 * xb90b0 / Math.Sin(2*wb);
                    // Keeps the strut angle within the bounds from the summary: tan between 0.5714
                    // and 1.75, that is 4/7 and 7/4. wb is then set to the angles with those tan
                    // values, and steel and strut force are recomputed with that value.
                    if (Math.Tan(Math.Abs(wb)) < 0.5714285714285714)
                    {
                        // In that example tan 0.5 < 4/7, so wb becomes atan(4/7), xb90p = xb90 + 7
                        // and xb9090p = -8/sin(59.5°) ≈ -9.29.
                        if (xb90b0 > ctmax)
                        {
                            wb = Math.Atan(0.5714285714285714);
                        }
                        if (xb90b0 < ctmax)
                        {
                            wb = -Math.Atan(0.5714285714285714);
                        }
                        xb90p = xb90 + xb90b0 / Math.Tan(wb);
                        xb9090p = -2 * xb90b0 / Math.Sin(2 * wb);
                    }
                    if (Math.Tan(Math.Abs(wb)) > 1.75)
                    {
                        if (xb90b0 > ctmax)
                        {
                            wb = Math.Atan(1.75);
                        }
                        if (xb90b0 < ctmax)
                        {
                            wb = -Math.Atan(1.75);
                        }
                        xb90p = xb90 + xb90b0 / Math.Tan(wb);
                        xb9090p = -2 * xb90b0 / Math.Sin(2 * wb);
                    }
                    // Here ns is only set when the adjusted strut is beyond the limit; otherwise
                    // it keeps the value from the 45° check.
                    if (xb9090p < szbr)
                    {
                        ns = Math.Abs(xb9090p - szbr);
                    }
                }
                else if (xb90p < ctmax)
                {
                    xb90p = 0;
                    // Mirror case: tan(wb) = xb90b0/-xb90 makes xb90 + xb90b0/tan(wb) vanish, so
                    // the steel demand moves to xb0p.
                    wb = Math.Atan(xb90b0 / -xb90);
                    xb0p = xb0 + xb90b0 * Math.Tan(wb);
                    xb9090p = -2 * xb90b0 / Math.Sin(2 * wb);
                    if (Math.Tan(Math.Abs(wb)) < 0.5714285714285714)
                    {
                        if (xb90b0 > ctmax)
                        {
                            wb = Math.Atan(0.5714285714285714);
                        }
                        if (xb90b0 < ctmax)
                        {
                            wb = -Math.Atan(0.5714285714285714);
                        }
                        xb0p = xb0 + xb90b0 * Math.Tan(wb);
                        xb9090p = -2 * xb90b0 / Math.Sin(2 * wb);
                    }
                    if (Math.Tan(Math.Abs(wb)) > 1.75)
                    {
                        if (xb90b0 > ctmax)
                        {
                            wb = Math.Atan(1.75);
                        }
                        if (xb90b0 < ctmax)
                        {
                            wb = -Math.Atan(1.75);
                        }
                        xb0p = xb0 + xb90b0 * Math.Tan(wb);
                        xb9090p = -2 * xb90b0 / Math.Sin(2 * wb);
                    }
                    if (xb9090p < szbr)
                    {
                        ns = Math.Abs(xb9090p - szbr);
                    }
                }
            }
            // Order is rotated direction, direction at +90°, excess compression, each divided by
            // fsd.
            double[] ba = { xb0p / fsd, xb90p / fsd, ns / fsd };
            return ba; 
        }
        private double[] hsp200(double[] sl) //Potenzielle Hauptspannungueber Vorzeichen von Sigma feststellen
        {
            double[] hsvw = new double[3];//Potenzielle Hauptspannungsrichtung           
            double[] hsp = new double[2];//HSP anbietet der iteration
            double win = 57.29577951308232;
            double minimal = 1e-8;
            // Normalising by rho makes the threshold checks independent of the stress magnitude;
            // for an all-zero input the ratios are NaN, every comparison fails and the result is
            // zeros with angle 0.
            double rho = Math.Sqrt(sl[0] * sl[0] + sl[1] * sl[1] + sl[2] * sl[2]);//HSL radial rechnen
            double acossl0 = Math.Abs(sl[0]) / rho;//Cosinus des geg. Winkels bzgl sxx
            double acossl1 = Math.Abs(sl[1]) / rho;//Cosinus des geg. Winkels bzgl syy
            double acossl2 = Math.Abs(sl[2]) / rho;//Cosinus des geg. Winkels bzgl sxy
            //Prüfen ob Hauptdrehwinkel ohne Drehung
            double x, y;
            // Relevant shear: principal stresses from Mohr's circle, with hsp[0] ≥ hsp[1].
            if (acossl2 >= minimal)//kein 0-bzw.90-Grad-Henkel
            {
                x = 0.5 * (sl[0] + sl[1]);
                y = sl[0] - sl[1];
                y = Math.Sqrt(0.25 * y * y + sl[2] * sl[2]);
                hsp[0] = x + y;
                hsp[1] = x - y;
            }
            else
            {
                // Negligible shear: the normal stresses are already principal and are only swapped
                // into descending order.
                hsp[0] = sl[0];
                hsp[1] = sl[1];
                if (acossl0 > minimal || acossl1 > minimal)
                {
                    if (hsp[0] < hsp[1])
                    {
                        x = hsp[0];
                        hsp[0] = hsp[1];
                        hsp[1] = x;
                    }
                }
            }
            //Drehwinkel berechnen
            double wb = 0;
            // The angle is computed only when σ1 differs from sxx or shear is relevant; otherwise
            // it stays 0.
            x = Math.Abs(hsp[0] - sl[0]);
            if (x > minimal || acossl2 > minimal)
            {
                // win equals 180/π, so the Atan2 result is in degrees.
                wb = win * Math.Atan2(hsp[0] - sl[0], sl[2]);
                if (sl[2] < 0)
                {
                    // For negative shear the angle moves 180° toward zero, e.g. 150 becomes -30;
                    // Math.Sign(0) leaves 0 unchanged.
                    wb -= Math.Sign(wb) * 180;
                }
            }
            //Übergabe danach Bemessung
            hsvw[0] = hsp[0];
            // Result layout is major principal, minor principal, angle in degrees.
            hsvw[1] = hsp[1];
            hsvw[2] = wb;
            return hsvw;
        }
    }
}
