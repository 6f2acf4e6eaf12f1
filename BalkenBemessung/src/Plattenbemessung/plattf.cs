using System;

namespace Plattenbemessung
{
    /*! plattf steht für die zweiaxiale Plattenbemessung auf der Grundlage von DIN EN 1992-1-1.
    Sie dient der Ermittlung der Bewehrung, wenn die Plattenbemessung mit voller Schnittgrösse ohne Betonanteil erfolgt.
    Folgende Hinweise sind zu beachten:
    <ul><li>Die Mindestachsabstände analog Einachsigkeit.</li>
      <li> Der geschlossene Lösungsweg für die Berechnungsschritte 4 bis 7 in [1] wird nicht genutzt, da die nichtlinearen iterativen Lösungswege zwar aufwendiger sind,
       aber zum einen eine Bemessung an allen Kombinationen ermöglichen (mit nur zeitweilig und vereinzeltem Auftreten von Oberflächenzugkräften) und 
       zum anderen zur Einhaltung statischer Randbedingungen insbesondere zur Staffelung von Längsbewehrung führen.
       Hinsichtlich der Ergebniszuverlässigkeit ist noch Validierungsbedarf.</li></ul>

    References ----------- [1] DAfStb "Bemessung und Konstruktion von Stahlbetonbauteilen - Eingeschränkt biaxial beanspruchte Platten aus Stahlbeton"
         Heft 667, Berlin, Beuth, 2019
    */
    public class plattf
    {
        // Bemessungsgrößen:
        private double nx;   //! Abtriebskraft (normalkraefte) dir. x
        private double ny;   //! normalkraefte dir. y
        private double nxy;  //! twisting forces
        private double mx;   //! moment dir. x
        private double my;   //! moment dir. y
        private double mxy;  //! twisting moments

        private double delta;     //lower limit for Ncxy_top and Ncxy_bot
        private double tolhe;    //! tolerance value for iteration
        private double tolan;     //! tolerance angle value for iteration
        private double tomin;    //! angle offset for minimum baseline theta = 0°
        private double tomax;    //! angle offset for maximum baseline theta = 90°

        //Additional dimensions (all entered from Medium plane of the plate) from top and bottom to the bending rods (d1 resp. d2)
        private double hx_top;
        private double hx_bot;
        private double hy_top;
        private double hy_bot;
        private double hc;      //! lever arm for the diagonal compression => in relation to the middle plane :(hc =h -(a_top-a_bot/2)

        private int icrush;   //! Crushing failure, icrush = 1 -> Crushing failure, icrush = 0 -> No crushing der Druckzone

        // Calculation of inner normal forces
        private double Nc_top;   //! compressive force on the top (section to be designed)  
        private double Nc_bot;   //! Compressive force on the bottom (non design section)
        private double Ncx_top;
        private double Ncx_bot;
        private double Ncy_top;
        private double Ncy_bot;
        private double Nc_bot1;
        private double Nc_top1;
        private double Ncxy_top;
        private double Ncxy_bot;
        private double Mc_top;
        private double Mc_bot;

        //Reinforcement used for biaxial loads

        private double Nsx_bot;
        private double Nsy_bot;
        private double Nsx_top;
        private double Nsy_top;

        private double a_top;    //! height of the compression zone (top)
        private double a_bot;    //! height of the compression zone (bot)

        //variables for calculation of height of the compression zone (top resp. bot)
        private double a1;  //! height of the compression zone
        private double b1;
        private double a2;
        private double b2;

        private double theta_top; //! Top angle (batch model)
        private double theta_bot;
        private double alpha;


        private double old_a_top;  //! Initial height of the compression zone for valuation including A_s
        private double old_a_bot;

        //Flags for switching
        private bool nur_druck;
        private bool schalter1;
        private bool bem_check;
        private bool re;        //! reset the flag

        //! fcd ergibt sich aus fck(Betonfestigkeit):
        private double fcd;

        //! fyd ergibt sich aus fyk:
        private double fyd;

        //! theta top, theta bot in der Platte in 4 Teilbereiche aufgeteilt, theta top = 0°-90°, theta bot = 0°-90°
        public void sonderfaelle(double hoehe)
        {
            //=================spezial cases (if neither 0 < x < 90° nor theta_top/bot = 0 || theta_top/bot = 90° applies) ==================
            if (Math.Abs(theta_top) <= tomin && Math.Abs(theta_bot) <= tomin)//theta_top unnd theta_bot < tomin
            {
                theta_top = 0.0;
                theta_bot = 0.0;
                Nc_bot = (my + 0.5 * (hoehe - a_top) * ny) / hc;
                Nc_top = ny - Nc_bot;
                schalter1 = true;//Abbruchbedingung
            }
            if (Math.Abs(theta_top) <= tomin && Math.Abs(theta_bot) >= tomax && !schalter1)//theta_top < tomin && theta_bot > tomax
            {
                theta_top = 0.0;
                theta_bot = Math.PI / 2.0;
                Nc_bot = (mx + nx * hx_top) / (0.5 * (hoehe - a_bot) + hx_top);
                Nc_top = (my - ny * hy_bot) / (-0.5 * (hoehe - a_top) - hy_bot);
                schalter1 = true;
            }
            if (Math.Abs(theta_top) >= tomax && Math.Abs(theta_bot) >= tomax && !schalter1)
            {
                theta_top = Math.PI / 2.0; //90°
                theta_bot = Math.PI / 2.0;
                Nc_bot = (mx + 0.5 * (hoehe - a_top) * nx) / hc;
                Nc_top = nx - Nc_bot;
                schalter1 = true;
            }
            if (Math.Abs(theta_top) >= tomax && Math.Abs(theta_bot) <= tomin && !schalter1)
            {
                theta_top = Math.PI / 2.0; //90°
                theta_bot = 0.0;
                Nc_bot = (my + ny * hy_top) / (0.5 * (hoehe - a_bot) + hy_top);
                Nc_top = (mx - nx * hx_bot) / (-0.5 * (hoehe - a_top) - hx_bot);
                schalter1 = true;
            }
            if (Math.Abs(theta_top) >= tomax && !schalter1) //theta top >90°
            {
                theta_top = Math.PI / 2.0;
                // Nc_top is computed with the Nc_bot of the previous pass, and only then is Nc_bot
                // updated. Swapping these two lines changes the result.
                Nc_top = (mx - nx * hx_bot - (0.5 * (hoehe - a_bot) - hx_bot) * Nc_bot * Math.Pow(Math.Sin(theta_bot), 2.0)) / (-0.5 * (hoehe - a_top) - hx_bot);
                Nc_bot = (2.0 * mxy + (hoehe - a_top) * nxy) / (-hc * Math.Sin(2 * theta_bot));
                schalter1 = true;
            }
            if (Math.Abs(theta_top) <= tomin && !schalter1) //theta_top < 0°
            {
                theta_top = 0.0;
                Nc_top = (my - ny * hy_bot - (0.5 * (hoehe - a_bot) - hy_bot) * Nc_bot * Math.Pow(Math.Cos(theta_bot), 2.0)) / (-0.5 * (hoehe - a_top) - hy_bot);
                Nc_bot = (2 * mxy + (hoehe - a_top) * nxy) / (-hc * Math.Sin(2 * theta_bot));
                schalter1 = true;
            }
            if (Math.Abs(theta_bot) >= tomax && !schalter1) //theta_bot >= 90°
            {
                theta_bot = Math.PI / 2.0;
                // Mirror of the branch above: Nc_bot uses the previous Nc_top, and only then is
                // Nc_top recomputed.
                Nc_bot = (mx + nx * hx_top - (-0.5 * (hoehe - a_top) + hx_top) * Nc_top * Math.Pow(Math.Sin(theta_top), 2.0)) / (0.5 * (hoehe - a_bot) + hx_top);
                Nc_top = (2 * mxy - (hoehe - a_bot) * nxy) / (hc * Math.Sin(2 * theta_top));
                schalter1 = true;
            }
            if (Math.Abs(theta_bot) <= tomin && !schalter1) //theta_bot <= 0°
            {
                theta_bot = 0.0;
                Nc_bot = (my + ny * hy_top - (-0.5 * (hoehe - a_top) + hy_top) * Nc_top * Math.Pow(Math.Cos(theta_top), 2.0)) / (0.5 * (hoehe - a_bot) + hy_top);
                Nc_top = (2.0 * mxy - (hoehe - a_bot) * nxy) / (hc * Math.Sin(2.0 * theta_top));
                schalter1 = true;
            }
        }

        //++++++++++++++++++ Section no tensile force in top/bottom reinforcement++++++++++++++++++
        //! Keine Zugkraefte an der Unter- und Oberseite
        public void kein_zug(bool schalter2, double hoehe)
        {
            //Initial value for a top / bot
            int counter = 0;

            do//itirative solution to calculate a_top, a_bot, theta_top, theta_bot (dependend on precalcualted values)
            {
                counter++;
                double cn_new = 1.0; // check -->Alpha_N
                double cp_new = 1.0;
                // Lever arm between the centroids of the two compression blocks; it becomes zero
                // or negative once a_top + a_bot ≥ 2·hoehe.
                hc = hoehe - (a_bot + a_top) / 2.0;
                //Calculation of the longitudinal direct force and bending moment in the concrete
                Ncxy_bot = (mxy + 0.5 * (hoehe - a_top) * nxy) / hc;
                Ncxy_top = nxy - Ncxy_bot;
                Ncx_bot = (mx + 0.5 * (hoehe - a_top) * nx) / hc;
                Ncx_top = nx - Ncx_bot;
                Ncy_bot = (my + 0.5 * (hoehe - a_top) * ny) / hc;
                Ncy_top = ny - Ncy_bot;
                // The smaller principal value (centre minus radius of Mohr's circle) is the
                // compressive force. The larger one, the "1" variant, is used only for the ratio
                // alpha.
                Nc_bot = (Ncx_bot + Ncy_bot) / 2.0 - Math.Sqrt(Math.Pow((Ncx_bot - Ncy_bot) / 2.0, 2.0) + Math.Pow(Ncxy_bot, 2.0));
                Nc_top = (Ncx_top + Ncy_top) / 2.0 - Math.Sqrt(Math.Pow((Ncx_top - Ncy_top) / 2.0, 2.0) + Math.Pow(Ncxy_top, 2.0));
                Nc_bot1 = (Ncx_bot + Ncy_bot) / 2.0 + Math.Sqrt(Math.Pow((Ncx_bot - Ncy_bot) / 2.0, 2.0) + Math.Pow(Ncxy_bot, 2.0));
                Nc_top1 = (Ncx_top + Ncy_top) / 2.0 + Math.Sqrt(Math.Pow((Ncx_top - Ncy_top) / 2.0, 2.0) + Math.Pow(Ncxy_top, 2.0));
                // The factor is applied only when both principal forces share a sign. alpha ≥ 0
                // gives biaxial compression: alpha = 0 gives 1.0, and alpha = 1 gives 4.65/4 =
                // 1.1625, which enlarges the usable concrete strength.
                if (Nc_bot != 0.0 && Nc_bot1 / Nc_bot >= 0)
                {
                    alpha = Nc_bot1 / Nc_bot;
                    cp_new = (1.0 + 3.65 * alpha) / Math.Pow(1.0 + alpha, 2.0);
                }
                if (Nc_top != 0.0 && Nc_top1 / Nc_top >= 0)
                {
                    alpha = Nc_top1 / Nc_top;
                    cn_new = (1.0 + 3.65 * alpha) / Math.Pow(1.0 + alpha, 2.0);
                }
                old_a_top = a_top;
                old_a_bot = a_bot;
                // The forces are compressive (negative), so a negative sign gives a positive zone
                // depth.
                a_top = -Nc_top / (fcd * cn_new);
                a_bot = -Nc_bot / (fcd * cp_new);

                //Crushing failure of the compression zone:
                if (a_top + a_bot > hoehe)
                {
                    icrush = 1;
                    bem_check = true;
                    break; //Break out of loop and end calculation
                }
                if (Math.Abs(old_a_bot - a_bot) <= tolhe && Math.Abs(old_a_top - a_top) <= tolhe)
                {
                    schalter2 = true;
                }
            } while (!schalter2 && counter < 1000);
            if (!bem_check)
            {
                icrush = 0;
                // Successful convergence here means the concrete alone carries everything, so all
                // four steel forces are zero.
                Nsx_top = 0.0; //asume, that the iterative calculation results in no reinforecement needed (!!!)
                Nsy_top = 0.0;
                Nsx_bot = 0.0;
                Nsy_bot = 0;
                bem_check = true;
            }
        }

        //++++++++++++++++++ Section tensile force in bottom but not top reinforcement++++++++++++++++++
        //! Zugkraefte an der Unterseite
        public void zug_unten(bool schalter2, double hoehe)
        {
            int counter = 0;

            do//itirative solution to calculate a_top, a_bot, theta_top, theta_bot (dependend on precalcualted values)
            {
                counter++;
                double c_new = 1.0; // check -->Alpha_N
                bool c = false;
                int counter2 = 0;
                do  //Differenzierung in die Flaecehn theta_top >= theta_bot bzw. theta_bot > theta_top
                {
                    c = true;
                    counter2++;
                    hc = hoehe - (a_bot + a_top) / 2.0; //lever arm of the system

                    // Schnittgröße an der maßgebenden Stelle (diejenige mit größter Schnittgröße+Bewehrung) 
                    if (Math.Abs(theta_bot) <= tomin) //[rad]
                    {
                        theta_bot = 0.0;
                        Nc_bot = (my + 0.5 * (hoehe - a_top) * ny) / hc;
                    }

                    else if (Math.Abs(theta_bot) >= tomax) //[rad]
                    {
                        theta_bot = Math.PI / 2.0;
                        Nc_bot = (mx + 0.5 * (hoehe - a_top) * nx) / hc;
                    }
                    else //[rad]
                    {
                        Nc_bot = -(nxy * (hoehe - a_top) + 2.0 * mxy) / hc / Math.Sin(2.0 * theta_bot);
                    }
                    Mc_bot = 0.5 * (hoehe - a_bot) * Nc_bot;

                    //Compression forces after reducing the tensile force in cross-section (see also designation H667)
                    a1 = nx - Nc_bot * Math.Pow(Math.Sin(theta_bot), 2.0);
                    b1 = mx - Mc_bot * Math.Pow(Math.Sin(theta_bot), 2.0);
                    a2 = ny - Nc_bot * Math.Pow(Math.Cos(theta_bot), 2.0);
                    b2 = my - Mc_bot * Math.Pow(Math.Cos(theta_bot), 2.0);
                    Nsx_bot = (a1 * 0.5 * (hoehe - a_top) + b1) / (hx_bot + 0.5 * (hoehe - a_top));
                    Nsy_bot = (a2 * 0.5 * (hoehe - a_top) + b2) / (hy_bot + 0.5 * (hoehe - a_top));
                    // When both bottom forces are compressive, the tension-bottom case does not
                    // apply. nur_druck hands over to kein_druck.
                    if (Nsx_bot <= 0.001 && Nsy_bot <= 0.001) //no tensile forces in the bottom reinforcement
                    {
                        nur_druck = true;
                        break;
                    }
                    else if (Nsx_bot <= -0.001) //[rad]
                    {
                        // A negative x-steel force turns theta_bot, and c = false repeats the
                        // inner loop with the new angle. The inner loop is capped at 2001 passes.
                        theta_bot = Math.Atan((2.0 * mx + (hoehe - a_top) * nx) / (0.5 * (hoehe - a_top) * Nc_bot + Mc_bot) / Math.Sin(2.0 * theta_bot));
                        c = false;
                    }
                    if (Nsy_bot <= -0.001) //[rad]
                    {
                        theta_bot = Math.Atan((Mc_bot + 0.5 * (hoehe - a_top) * Nc_bot) * Math.Sin(2.0 * theta_bot) / (2.0 * my + (hoehe - a_top) * ny));
                        c = false;
                    }

                } while (!c && counter2 <= 2000);

                if (nur_druck)
                {
                    break;
                }

                Ncxy_top = nxy + Nc_bot * Math.Sin(theta_bot) * Math.Cos(theta_bot);
                Ncx_top = a1 - Nsx_bot;
                Ncy_top = a2 - Nsy_bot;
                Nc_top = ((Ncx_top + Ncy_top) / 2.0) - (Math.Sqrt(Math.Pow((Ncx_top - Ncy_top) / 2.0, 2) + Math.Pow(Ncxy_top, 2)));
                old_a_top = a_top;
                old_a_bot = a_bot;
                Nc_top1 = (((Ncx_top + Ncy_top) / 2.0) + Math.Sqrt(Math.Pow((Ncx_top - Ncy_top) / 2.0, 2) + Math.Pow(Ncxy_top, 2)));
                if (Nc_top != 0.0 && Nc_top1 / Nc_top >= 0)
                {
                    alpha = Nc_top1 / Nc_top;
                    c_new = (1.0 + 3.65 * alpha) / Math.Pow(1 + alpha, 2.0);
                }
                a_top = -Nc_top / fcd / c_new;
                // Unlike a_top, the bottom zone gets no biaxial factor here.
                a_bot = -Nc_bot / fcd;
                if ((Math.Abs(a_top + a_bot)) > hoehe)
                {
                    icrush = 1;
                    bem_check = true;
                    break;
                }
                // This case stops when both zones have settled, as kein_zug requires.
                if (Math.Abs(old_a_bot - a_bot) <= tolhe && Math.Abs(old_a_top - a_top) <= tolhe)
                {
                    schalter2 = true;
                }
            } while (!schalter2 && counter < 1000);

            if (!bem_check && !nur_druck)
            {
                icrush = 0;
                Nsx_top = 0.0; //Zugkraefte top --theoretisch- aber aufgrund der Plattenmodells schon
                Nsy_top = 0.0;
                bem_check = true;
            }
        }

        //++++++++++++++++++ Section tensile force in top but not bottom reinforcement++++++++++++++++++
        //! Zugkraefte an der Oberseite
        public void zug_oben(bool schalter2, double hoehe)
        {
            int counter = 0;
            do
            {
                counter++;
                double c = 1.0;
                // The loop here continues while schalter2 is true, which is set when a zone still
                // changes by more than tolhe. This is the inverse of the convention in the two
                // methods above.
                schalter2 = false;
                int counter2 = 0;
                bool cn = false;
                do
                {
                    cn = false;
                    counter2++;
                    // Inner angle loop capped at 2001 passes: cn is reset each pass, so it repeats
                    // only while an angle was corrected.
                    hc = hoehe - (a_bot + a_top) / 2.0;
                    if (Math.Abs(theta_top) <= tomin) //[rad]
                    {
                        theta_top = 0.0;
                        Nc_top = (my - 0.5 * (hoehe - a_bot) * ny) / (-hc);
                    }
                    else if (Math.Abs(theta_top) >= tomax) //[rad]
                    {
                        theta_top = Math.PI / 2.0;
                        Nc_top = (mx - 0.5 * (hoehe - a_bot) * nx) / (-hc);
                    }
                    else
                    {
                        Nc_top = -(nxy * (hoehe - a_bot) - 2.0 * mxy) / hc / Math.Sin(2.0 * theta_top);
                    }
                    Mc_top = -0.5 * (hoehe - a_top) * Nc_top;
                    //Compression forces after reducing the tensile force in cross-section (see also designation H667)
                    a1 = nx - Nc_top * Math.Pow(Math.Sin(theta_top), 2.0);
                    b1 = mx - Mc_top * Math.Pow(Math.Sin(theta_top), 2.0);
                    a2 = ny - Nc_top * Math.Pow(Math.Cos(theta_top), 2.0);
                    b2 = my - Mc_top * Math.Pow(Math.Cos(theta_top), 2.0);
                    Nsx_top = (a1 * 0.5 * (hoehe - a_bot) - b1) / (hx_top + 0.5 * (hoehe - a_bot));
                    Nsy_top = (a2 * 0.5 * (hoehe - a_bot) - b2) / (hy_top + 0.5 * (hoehe - a_bot));
                    if (Nsx_top <= 0.001 && Nsy_top <= 0.001) //no tensile forces in the top reinforcement
                    {
                        nur_druck = true;
                        break;
                    }
                    else if (Nsx_top <= -0.001 && !cn)
                    {
                        theta_top = Math.Atan((2.0 * mx - (hoehe - a_bot) * nx) / (Mc_top - 0.5 * (hoehe - a_bot) * Nc_top) / Math.Sin(2.0 * theta_top));
                        cn = true;
                    }
                    if (Nsy_top <= -0.001 && !cn)
                    {
                        theta_top = Math.Atan((Mc_top - 0.5 * (hoehe - a_bot) * Nc_top) * Math.Sin(2.0 * theta_top) / (2.0 * my - (hoehe - a_bot) * ny));
                        cn = true;
                    }
                } while (counter2 <= 2000 && cn != false);

                if (nur_druck)
                {
                    break;
                }

                Ncxy_bot = nxy + Nc_top * Math.Sin(theta_top) * Math.Cos(theta_top);
                Ncx_bot = a1 - Nsx_top;
                Ncy_bot = a2 - Nsy_top;
                Nc_bot = (((Ncx_bot + Ncy_bot) / 2.0) - (Math.Sqrt(Math.Pow((Ncx_bot - Ncy_bot) / 2.0, 2) + Math.Pow(Ncxy_bot, 2))));
                old_a_bot = a_bot;
                old_a_top = a_top;
                Nc_bot1 = (((Ncx_bot + Ncy_bot) / 2.0) + Math.Sqrt(Math.Pow((Ncx_bot - Ncy_bot) / 2, 2) + Math.Pow(Ncxy_bot, 2)));
                if (Nc_bot != 0.0 && Nc_bot1 / Nc_bot >= 0)
                {
                    alpha = Nc_bot1 / Nc_bot;
                    c = (1.0 + 3.65 * alpha) / Math.Pow((1.0 + alpha), 2.0);
                }
                a_top = -Nc_top / fcd;
                a_bot = -Nc_bot / fcd / c;
                if ((a_top + a_bot) > hoehe)
                {
                    icrush = 1;
                    bem_check = true;
                    break;
                }
                if (Math.Abs(old_a_bot - a_bot) > tolhe || Math.Abs(old_a_top - a_top) > tolhe)
                {
                    schalter2 = true;
                }
            } while (schalter2 && counter < 1000); //For loop until a_bot, a_top, theta_bot, theta_top does not change much anymore

            if (!bem_check && !nur_druck)
            {
                icrush = 0;
            }
            // The bottom steel forces are zeroed even when the top iteration ended through
            // nur_druck or crushing.
            Nsx_bot = 0.0;
            Nsy_bot = 0.0;
            bem_check = true;
        }

        //++++++++++++++++++ Section No compressive force in reinforcement ++++++++++++++++++
        //! Keine Druckkraefte
        public void kein_druck(double hoehe)
        {
            // The order of the four checks sets priority: after the first angle correction re
            // blocks the rest, so one angle changes per outer pass.
            nur_druck = false;
            if (Nsx_top <= -0.001)
            {
                // At theta = 0, sin(2θ) in the divisor would be zero, so the angle is kept and
                // only re is set.
                if (theta_top != 0.0)
                {
                    theta_top = Math.Atan(2.0 * (mx - hx_bot * nx - (Mc_bot - Nc_bot * hx_bot) * Math.Pow(Math.Sin(theta_bot), 2.0)) / (Math.Sin(2.0 * theta_top) * (Mc_top - Nc_top * hx_bot)));
                }
                re = true;
            }
            if (Nsy_top <= -0.001 && !re)
            {
                theta_top = Math.Atan(Math.Sin(2.0 * theta_top) * (Mc_top - Nc_top * hy_bot) / 2.0 / (my - hy_bot * ny - (Mc_bot - Nc_bot * hy_bot) * Math.Pow(Math.Cos(theta_bot), 2.0)));
                re = true;
            }
            if (Nsx_bot <= -0.001 && !re)
            {
                if (theta_bot != 0.0)
                {
                    theta_bot = Math.Atan(2.0 * (mx + hx_top * nx - (Mc_top + Nc_top * hx_top) * Math.Pow(Math.Sin(theta_top), 2.0)) / (Math.Sin(2.0 * theta_bot) * (Mc_bot + Nc_bot * hx_top)));
                }
                re = true;
            }
            if (Nsy_bot <= -0.001 && !re)
            {
                theta_bot = Math.Atan(Math.Sin(2.0 * theta_bot) * (Mc_bot + Nc_bot * hy_top) / 2.0 / (my + hy_top * ny - (Mc_top + Nc_top * hy_top) * Math.Pow(Math.Cos(theta_top), 2.0)));
                re = true;
            }
            if (!re)
            {
                old_a_top = a_top; //Highest position of the top edge of the stress block
                old_a_bot = a_bot; //Highest position of the bottom edge of the pressure stress block
                a_top = -Nc_top / fcd;     //height of the pressure stress block at the top crossing point for the correct height of the compressive stress zone)
                a_bot = -Nc_bot / fcd;     //height of the pressure stress block at the bottom crossing point for the correct height of the compressive stress zone
                if ((a_top + a_bot) > hoehe) //Crushing failure of the compression zone:
                {
                    icrush = 1;
                    bem_check = true;
                }
                if (!bem_check)
                {
                    if (Math.Abs(old_a_bot - a_bot) > tolhe || Math.Abs(old_a_top - a_top) > tolhe)
                    {
                        // The zones are still moving, so return with re set to force another outer
                        // pass without finishing the design.
                        re = true;
                        return;
                    }
                    icrush = 0; //Abbruch des Iterationsverlauf ueber icrush=0
                    bem_check = true;
                }
            }
        }

        public void bew()
        {
            //Global erforderlich:
            a_s[0] = Nsx_bot / fyd;
            a_s[1] = Nsx_top / fyd;
            a_s[2] = Nsy_bot / fyd;
            a_s[3] = Nsy_top / fyd;
        }

        //! Eine Methode zur Berechnung der minimalen Bewehrung nach EC2
        public double[] asmin_riss(double d1, double d2, double dy_bot, double dy_top, double fyk, double fck, double hoehe, double[] bm, double main_ang, double loc_ang)
        {
            // Converts to kN/cm², matching fctm, which is also divided by 10 below.
            fyk = fyk / 10.00; //Umrichnung N/mm2 zu MN/m2
            main_ang = (main_ang - loc_ang) * Math.PI / 180.0;
            //Transformation of the internal forces from the principal stress direction and the reinforcement directions into global coordinates
            //nx, ny, mx, my are local coordinates
            nx = bm[3] * Math.Pow(Math.Cos(main_ang), 2.0) + bm[4] * Math.Pow(Math.Sin(main_ang), 2.0) + bm[5] * Math.Sin(2.0 * main_ang); //Gleichung 24
            ny = bm[3] * Math.Pow(Math.Sin(main_ang), 2.0) + bm[4] * Math.Pow(Math.Cos(main_ang), 2.0) - bm[5] * Math.Sin(2.0 * main_ang); //Gleichung 25
            mx = bm[0] * Math.Pow(Math.Cos(main_ang), 2.0) + bm[1] * Math.Pow(Math.Sin(main_ang), 2.0) + bm[2] * Math.Sin(2.0 * main_ang);
            my = bm[0] * Math.Pow(Math.Sin(main_ang), 2.0) + bm[1] * Math.Pow(Math.Cos(main_ang), 2.0) - bm[2] * Math.Sin(2.0 * main_ang);
            // i = 1 is the x direction and i = 2 the y direction. Results go to slots 2(i−1)
            // (bottom) and 2i−1 (top), so x fills 0/1 and y fills 2/3.
            for (int i = 1; i < 3; i++)//Gilt nur für globale Richtungen x,y, nicht für lokale Richtungen 1,2
            {
                double k = 0.0;
                double kc = 0.0;
                double act_bot = 0.0;
                double act_top = 0.0;
                double fctm = 0.0;
                double fcm = fck + 8.00;
                // ============================
                //Festigkeiten
                if (fck <= 50.0)
                    fctm = 0.3 * Math.Pow(fck, 2.0 / 3.0) / 10.0;
                else
                    fctm = 2.12 * Math.Log(1 + (fcm / 10.0)) / 10.0;
                // The lower bound on fctm is 0.29 kN/cm² (2.9 N/mm²).
                if (fctm < 2.9 / 10) { fctm = 2.9 / 10; }
                k = 0.8;
                //! Beiwert kc je Richtung
                switch (i)
                {
                    case 1:
                        if (mx == 0.0 && nx > 0.0)
                        {
                            kc = 1.0;
                        }
                        else
                        {
                            double k1, h_star;
                            if (hoehe < 1.0) { h_star = hoehe; }
                            else { h_star = 1.0; }
                            if (nx <= 0.0) { k1 = 1.5; }
                            else { k1 = 2.0 * h_star / (3.0 * hoehe); }
                            kc = 0.4 * (1.0 - Math.Abs(nx / hoehe) / (k1 * fctm * (hoehe / h_star)));
                            // kc is capped at 1; negative values pass through and are set to zero
                            // by the final loop.
                            if (kc > 1.0) { kc = 1.0; }
                        }
                        break;
                    case 2:
                        if (my == 0.0 && ny > 0.0)
                        {
                            kc = 1.0;
                        }
                        else
                        {
                            double k1, h_star;
                            if (hoehe < 1.0) { h_star = hoehe; }
                            else { h_star = 1.0; }
                            if (ny <= 0.0) { k1 = 1.5; }
                            else { k1 = 2.0 * h_star / (3.0 * hoehe); }
                            kc = 0.4 * (1.0 - Math.Abs(ny) / hoehe / (k1 * fctm * (hoehe / h_star)));
                            if (kc > 1.0) { kc = 1.0; }
                        }
                        break;
                }
                //! Wirksame Zugzone unten / oben
                if (i == 1)
                {
                    // The effective tension zone is 2.5 or 5 times the axis distance, chosen by
                    // the slenderness hoehe/d. The factor 10000 converts m² to cm².
                    if (hoehe / d1 <= 10.0) { act_bot = 2.5 * d1 * 10000.0; }
                    else { act_bot = 5.0 * d1 * 10000.0; }
                    if (hoehe / d2 <= 10.0) { act_top = 2.5 * d2 * 10000.0; }
                    else { act_top = 5.0 * d2 * 10000.0; }
                }
                else
                {
                    // The y layer lies one bar layer further in, so its axis distance adds dy_bot
                    // or dy_top.
                    if (hoehe / (d1 + dy_bot) <= 10.0) { act_bot = 2.5 * (d1 + dy_bot) * 10000.0; }
                    else { act_bot = 5.0 * (d1 + dy_bot) * 10000.0; }
                    if (hoehe / (d2 + dy_top) <= 10.0) { act_top = 2.5 * (d2 + dy_top) * 10000.0; }
                    else { act_top = 5.0 * (d2 + dy_top) * 10000.0; }
                }
                a_s_min[2 * (i - 1)] = 1.0 / fyk * (kc * k * fctm * act_bot);
                a_s_min[2 * i - 1] = 1.0 / fyk * (kc * k * fctm * act_top);
            }
            for (int i = 0; i < a_s_min.GetLength(0); i++)
            {
                if (a_s_min[i] < 0.0)
                {
                    a_s_min[i] = 0.0;
                }
            }

            return a_s_min;
        }

        public double[] asmin_robust(double d1, double d2, double dy_bot, double dy_top, double fyk, double fck, double hoehe)
        {
            //as_min_robust
            //	a_s_robust sind jeweils 4 komponenten (_u _o) (lay 1 = x , lay2 = y)
            double fctm = 0.0;
            // Here fctm stays in N/mm², unlike asmin_riss; the result depends on the units of fyk
            // passed in.
            if (fck <= 50.0)
                fctm = 0.3 * Math.Pow(fck, 2.0 / 3.0);
            else
            {
                double fcm = fck + 8.00;
                fctm = 2.12 * Math.Log(1 + (fcm / 10.0));
            }
            // Cracking moment fctm·h²/6 over the lever arm 0.9·z times fyk, in the order x-bot,
            // x-top, y-bot, y-top.
            a_s_robust[0] = fctm * (1.00 * Math.Pow(hoehe, 2.0) / 6.00) * (1.0 / (0.9 * (hoehe - d1) * fyk));
            a_s_robust[1] = fctm * (1.00 * Math.Pow(hoehe, 2.0) / 6.00) * (1.0 / (0.9 * (hoehe - d2) * fyk));
            a_s_robust[2] = fctm * (1.00 * Math.Pow(hoehe, 2.0) / 6.00) * (1.0 / (0.9 * (hoehe - (d1 + dy_bot)) * fyk));
            a_s_robust[3] = fctm * (1.00 * Math.Pow(hoehe, 2.0) / 6.00) * (1.0 / (0.9 * (hoehe - (d2 + dy_top)) * fyk));
            int i = 0;
            foreach (double as_min_i in a_s_robust)
            {
                // Scales each entry by 100² = 10000 (m² to cm²).
                a_s_robust[i] *= Math.Pow(100.0, 2.0);
                i++;
            }
            return a_s_robust;
        }

        /*! main routine to call all subroutines for bemessung der L-C's
            Eine Methode zur Berechnung der Bewehrung mit allen Gleichungen im Kapitel 4.4 */
        public double[] bemfig(double fyk, //!Nennstreckgrenze
                               double fck, //! Nennfestigkeit
                               double hoehe, //! Schichtdicke
                               double d1, //! Betondeckung unten
                               double d2, //! Betondeckung oben
                               double dy_top, //! Achsabstand y-Richtung (oben)
                               double dy_bot, //! Achsabstand y-Richtung (unten)
                               double[] bm, //! bm array mit folgenden Elementen: bm[0]: mx, bm[1]: my, bm[2]: mxy, bm[3]: nx, bm[4]: ny, bm[5]: nxy
                               int lfsitu, //! LF-Bedingung
                               double main_ang, //! Winkel zur globalen Hauptnormalspannung
                               bool wall_check, //! nur fuer wand
                               double loc_ang) //! Orientation of the local reinforcement directions (usually as their normals) to the global normal direction (example walls).
        {
            //Initialisieung
            if (wall_check)
            {
                // Walls are designed in the global directions, so the angle offset is ignored.
                // Otherwise the degree difference is converted to radians here, and asmin_riss
                // must receive the angle in degrees.
                main_ang = 0.0;
            }
            else
            {
                main_ang = (main_ang - loc_ang) * Math.PI / 180.0;
            }

            //Set Material Properies
            if (lfsitu == 1) //ULS
            {
                // Stresses are divided by 10, so fck in N/mm² becomes kN/cm². ULS uses γc = 1.5
                // and γs = 1.15; the other branch uses 1.3 for concrete and no factor for steel.
                fcd = fck / 1.50 / (10.0);
                fyd = fyk / 10.0 / 1.15;
            }
            else //SLS
            {
                fcd = fck / 1.30 / (10.0);
                fyd = fyk / 10;
            }

            // Floor used below to replace a near-zero Ncxy_top/Ncxy_bot, so the sign test that
            // seeds theta never divides by zero.
            delta = 0.0000001;
            // Convergence tolerance scales with the plate thickness, e.g. hoehe = 0.30 gives tolhe
            // = 0.000003.
            tolhe = 0.00001 * hoehe;

            // Angles within 10° of 0° or 90° are treated as exactly 0° or 90°: tomin = 0.1745 rad
            // and tomax = 1.3963 rad. This keeps Math.Sin(2*theta) in the divisors of the general
            // case away from zero.
            tolan = 10.0 / 180.0 * Math.PI;
            tomin = tolan;//Offset a side
            tomax = (90.0 / 180.0 * Math.PI) - tolan;//Offset b side

            //Hebelarme der Bewehrung
            hx_top = hoehe / 2.0 - d2;
            hx_bot = hoehe / 2.0 - d1;
            icrush = 0;
            hy_top = hx_top - dy_top;
            hy_bot = hx_bot - dy_bot;

            //Transformation of the internal forces from the principal stress direction and the reinforcement directions into global coordinates
            //nx, ny, nxy, mx, my, mxy are local coordinates
            nx = bm[3] * Math.Pow(Math.Cos(main_ang), 2.0) + bm[4] * Math.Pow(Math.Sin(main_ang), 2.0) + bm[5] * Math.Sin(2.0 * main_ang); //Gleichung 24
            // The sign convention must match nxy below: nx + ny always equals bm[3] + bm[4],
            // whichever angle is used.
            ny = bm[3] * Math.Pow(Math.Sin(main_ang), 2.0) + bm[4] * Math.Pow(Math.Cos(main_ang), 2.0) - bm[5] * Math.Sin(2.0 * main_ang); //Gleichung 25
            nxy = (-0.5 * (bm[3] - bm[4])) * Math.Sin(2.0 * main_ang) + bm[5] * Math.Cos(2.0 * main_ang);                   //nur Platte!!!(unten) 
            mx = bm[0] * Math.Pow(Math.Cos(main_ang), 2.0) + bm[1] * Math.Pow(Math.Sin(main_ang), 2.0) + bm[2] * Math.Sin(2.0 * main_ang);
            my = bm[0] * Math.Pow(Math.Sin(main_ang), 2.0) + bm[1] * Math.Pow(Math.Cos(main_ang), 2.0) - bm[2] * Math.Sin(2.0 * main_ang);
            mxy = (-0.5 * (bm[0] - bm[1])) * Math.Sin(2.0 * main_ang) + bm[2] * Math.Cos(2.0 * main_ang);                   //nur Platte(unten)
            //! ===============================================
            a_top = 0.2 * hoehe;
            a_bot = a_top;
            //! geschätzer Theta_top/bot nach  Gl.33 und Gl.34 DAfStb H667    
            hc = hoehe - (a_top + a_bot) / 2.0;
            Ncxy_top = ((hoehe - a_bot) * nxy - 2.0 * mxy) / 2.0 / hc;
            Ncxy_bot = ((hoehe - a_top) * nxy + 2.0 * mxy) / 2.0 / hc;
            if (Math.Abs(Ncxy_top) <= delta)
            {
                Ncxy_top = delta;
            }
            if (Math.Abs(Ncxy_bot) <= delta)
            {
                Ncxy_bot = delta;
            }
            // The starting angle is ±45° (π/4) with the sign of the shear share, because |x|/x
            // gives only +1 or -1; the clamp above keeps x non-zero.
            theta_top = Math.PI / 4.0 * Math.Abs(Ncxy_top) / Ncxy_top;
            theta_bot = Math.PI / 4.0 * Math.Abs(Ncxy_bot) / Ncxy_bot;

            int counter = 1;
            //LOOP_START for itirative calculation
            do
            {
                //initialisation of the lever arm
                hc = hoehe - (a_top + a_bot) / 2.0;
                //initalisation of the Flags
                schalter1 = false;
                re = false;
                bem_check = false;

                // batch model conform DAfStb H667 from Chap. 4.3
                //Parts of the plate in four areas (dependent on the compressive forces before)
                // for details check batch model
                if (Math.Abs(theta_top) > tomin && Math.Abs(theta_top) < tomax && Math.Abs(theta_bot) > tomin && Math.Abs(theta_bot) < tomax)
                {
                    Nc_top = (2.0 * mxy - (hoehe - a_bot) * nxy) / hc / Math.Sin(2.0 * theta_top);  //! calculet design-pressure force (Gl.30 H667)
                    Nc_bot = (2.0 * mxy + (hoehe - a_top) * nxy) / hc / (-1.0 * Math.Sin(2.0 * theta_bot));//! calculet none design-pressure force (Gl.31 H667)
                    schalter1 = true;
                }
                if (!schalter1)
                {
                    sonderfaelle(hoehe); //! if not meeting the before requirements ("special" loading cases)
                }

                // H667 Gl.4 & Gl.5 bending moment of the compression force
                Mc_top = -0.5 * (hoehe - a_top) * Nc_top;
                Mc_bot = 0.5 * (hoehe - a_bot) * Nc_bot;

                /* notation --> Gl.s 12-15 H667 formula (terms) for the normal forces (x,y-direction)
                (NOT the compression force! - this is the force acting on the concrete part of the layer) */
                a1 = nx - Nc_top * Math.Pow(Math.Sin(theta_top), 2.0) - Nc_bot * Math.Pow(Math.Sin(theta_bot), 2.0);
                b1 = mx - Mc_top * Math.Pow(Math.Sin(theta_top), 2.0) - Mc_bot * Math.Pow(Math.Sin(theta_bot), 2.0);
                a2 = ny - Nc_top * Math.Pow(Math.Cos(theta_top), 2.0) - Nc_bot * Math.Pow(Math.Cos(theta_bot), 2.0);
                b2 = my - Mc_top * Math.Pow(Math.Cos(theta_top), 2.0) - Mc_bot * Math.Pow(Math.Cos(theta_bot), 2.0);

                //calculate reinforcement force with Nsx_top
                Nsx_top = (a1 * hx_bot - b1) / (hx_top + hx_bot);
                Nsy_top = (a2 * hy_bot - b2) / (hy_top + hy_bot);
                Nsx_bot = a1 - Nsx_top;
                Nsy_bot = a2 - Nsy_top;

                /* check for 3 different cases ("Sonderfälle", take note of naming!)
                Nsx_top / Nsy_top = forces in the reinforcement (x,y-direction) that still needs to be designed with respect
                Nsx_bot / Nsy_bot = already designed (as design sections)
                references to chapters in H667
                case 1: Nsx_top <= 0 && Nsy_top <= 0 && Nsx_bot <= 0 && Nsy_bot <= 0 -> no tensile forces at top and bottom Chap 4.4.1
                case 2: Nsx_top <= 0 && Nsy_top <= 0 -> no tensile forces at top, Chap 4.4.2 resp. 4.4.4
                case 3: Nsx_bot <= 0 && Nsy_bot <= 0 -> no tensile forces at bottom, Chap 4.4.3 resp. 4.4.4 */
                bool c = false; //flag reset

                // The thresholds of ±0.001 treat tiny values as zero to avoid chatter. The three
                // case tests run in order, and bem_check set by an earlier case skips the later
                // ones.
                if (Nsx_top <= 0.001 && Nsy_top <= 0.001 && Nsx_bot <= 0.001 && Nsy_bot <= 0.001)
                {
                    // c is passed by value, so the callee's convergence flag never comes back.
                    // Each case reports only through the fields bem_check, nur_druck and icrush.
                    kein_zug(c, hoehe);
                }
                if (Nsx_top <= 0.001 && Nsy_top <= 0.001 && !bem_check)
                {
                    zug_unten(c, hoehe);
                    if (nur_druck)
                    {
                        kein_druck(hoehe);
                    }
                }
                if (Nsx_bot <= 0.001 && Nsy_bot <= 0.001 && !bem_check)
                {
                    zug_oben(c, hoehe);
                    if (nur_druck)
                    {
                        kein_druck(hoehe);
                    }
                }
                // kein_druck either rotates one angle and sets re, which forces another outer
                // pass, or updates a_top/a_bot and ends once they settle.
                if (!bem_check) //if no compression forces in the reinforcement from before is left, continue with no compression forces in reinforcement bot OR top.
                {
                    kein_druck(hoehe);
                }
                //Iteration End
                counter++;
                // The hard cap of 1000 passes forces bem_check, so the last iterate is used even
                // when it has not converged.
                if (counter == 1000)
                {
                    bem_check = true;
                    break;
                }
            }
            while (re || !bem_check);
            //END of the iteration loop
            //!++++++++ Determining the reinforcement and providing varaibles 
            //=============
            bew();
            //=========
            asmin_riss(d1, d2, dy_bot, dy_top, fyk, fck, hoehe, bm, main_ang * 180.0 / Math.PI, 0.0); // analog Einachsigkeit
            // Negative steel forces mean the layer is in compression, so they are clamped to zero
            // area.
            for (int i = 0; i < a_s.GetLength(0); i++)
            {
                if (a_s[i] < 0.00)
                {
                    a_s[i] = 0.00;
                }
            }
            // bew fills the order x-bot, x-top, y-bot, y-top. These swaps return the order x-top,
            // x-bot, y-top, y-bot.
            double tmp = a_s[0];
            a_s[0] = a_s[1];
            a_s[1] = tmp;
            tmp = a_s[2];
            a_s[2] = a_s[3];
            a_s[3] = tmp;

            return a_s; //reordering due to internal GruPaLBi requirements
        }

        //! Rettung der Bemessungsergebnisse
        private double[] a_s = new double[4];
        private double[] a_s_min = new double[4];
        private double[] a_s_robust = new double[4];
    }
}
