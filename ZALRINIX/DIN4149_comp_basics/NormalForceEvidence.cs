using System;

namespace ZALRINIX
{
    /// <summary>
    /// Berechnung der ansetzbaren Wandlängen für angegebene Normalkraft bei Lasteinleitung in die Wand in Höhe des Fußbodens
    /// nach DIN 1053-100 Standard-Nachweisverfahren
    /// </summary>
    public class NormalForceEvidence : IDIN1053_Evidence
    {
        /// <summary>
        /// Berechnung des Nachweises für Normalkrafteinleitung mit Ansatz 85% der Festigkeit (incl. Gamma_M), siehe auch Formelsammlung Excel-Liste "Wand_Fuß_Mitte"
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination, für die die Normalkraft berechnet werden soll</param>
        /// <param name="norm">zu nutzender Norm</param>
        /// <returns>immer TRUE</returns>
        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm)
        {
            // w.Length divided by 100 gives the wall length for the calculation, as in 250 to 2.5.
            // The default gamma is Gamma_M_Wind and eta is 0.85.
            return this.CalcEvidence(b, f, w, lc, norm, w.Length / 100.0, false, false);
        }

        /// <summary>
        /// Berechnung des Nachweises für Normalkrafteinleitung mit Ansatz 85% der Festigkeit (incl. Gamma_M), siehe auch Formelsammlung Excel-Liste "Wand_Fuß_Mitte"
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination, für die die Normalkraft berechnet werden soll</param>
        /// <param name="norm">zu nutzender Norm</param>
        /// <param name="useLc">Lastfälle der Berechnung auf die Werte aus lc setzen</param>
        /// <returns>immer TRUE</returns>
        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, bool useLc)
        {
            return this.CalcEvidence(b, f, w, lc, norm, w.Length / 100.0, false, useLc);
        }

        /// <summary>
        /// Berechnung des Nachweises für Normalkrafteinleitung mit Ansatz 85% der Festigkeit (incl. Gamma_M), siehe auch Formelsammlung Excel-Liste "Wand_Fuß_Mitte"
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination, für die die Normalkraft berechnet werden soll</param>
        /// <param name="norm">zu nutzender Norm</param>
        /// <param name="wallLength">bereits bekannte Wandlänge</param>
        /// <param name="useFloorWallHeight">wird aktuell nicht ausgewertet</param>
        /// <returns>immer TRUE</returns>
        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight)
        {
            // The foot check always uses the wind safety factor Gamma_M_Wind here, while the
            // mid-height value is rescaled from Gamma_M_EQ.
            return this.CalcEvidence(b, f, w, lc, norm, wallLength, useFloorWallHeight, norm.Globals.Gamma_M_Wind, 0.85, false);
        }

        /// <summary>
        /// Berechnung des Nachweises für Normalkrafteinleitung mit Ansatz 85% der Festigkeit (incl. Gamma_M), siehe auch Formelsammlung Excel-Liste "Wand_Fuß_Mitte"
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination, für die die Normalkraft berechnet werden soll</param>
        /// <param name="norm">zu nutzender Norm</param>
        /// <param name="wallLength">bereits bekannte Wandlänge</param>
        /// <param name="useFloorWallHeight">wird aktuell nicht ausgewertet</param>
        /// <param name="useLc">Lastfälle der Berechnung auf die Werte aus lc setzen</param>
        /// <returns>immer TRUE</returns>
        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight, bool useLc)
        {
            return this.CalcEvidence(b, f, w, lc, norm, wallLength, useFloorWallHeight, norm.Globals.Gamma_M_Wind, 0.85, useLc);
        }

        /// <summary>
        /// Berechnung des Nachweises für Normalkrafteinleitung mit angegebener Festigkeit (incl. Gamma_M und Eta_m), siehe auch Formelsammlung Excel-Liste "Wand_Fuß_Mitte"
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination, für die die Normalkraft berechnet werden soll</param>
        /// <param name="norm">zu nutzender Norm</param>
        /// <param name="wallLength">bereits bekannte Wandlänge</param>
        /// <param name="useFloorWallHeight">wird aktuell nicht ausgewertet</param>
        /// <param name="gamma">verwendeter Gamma-Wert</param>
        /// <param name="eta">verwendeter Eta-Wert</param>
        /// <param name="useLc">Lastfälle der Berechnung auf die Werte aus lc setzen</param>
        /// <returns>immer TRUE</returns>
        public bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight, double gamma, double eta, bool useLc)
        {
            // Relative eccentricity e/l = M / N / l. Example: M = 50, N = 500, l = 2.0 gives 0.05.
            // NormalForceFoot of zero divides by zero, and a zero wallLength does the same. The
            // result is written back into lc.Resistances before any check.
            lc.Resistances.excentricityFoot = lc.RatedVals.MomentumFoot / lc.RatedVals.NormalForceFoot / wallLength;

            // Reduction factor phi1 = 1 - 2·|e|/l. With e/l = 0.05 this gives 0.9. From |e|/l = 0.5
            // upward the factor would turn negative, so it is held at zero and the foot resistance
            // becomes zero.
            lc.Resistances.phi1Foot = 1.0 - 2.0 * Math.Abs(lc.Resistances.excentricityFoot);
            if (lc.Resistances.phi1Foot < 0.0)
                lc.Resistances.phi1Foot = 0.0;
            // Design strength eta · f_k / gamma. With the default eta = 0.85 and gamma = 1.5, a
            // strength of 10 gives about 5.67. The material must be an MType that carries the
            // compressive-strength property, otherwise the cast or the conversion throws.
            var Beton1 = eta * Convert.ToDouble(((MType)w.Material)[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]) / gamma;
            // Width is divided by 1000 and multiplied by wallLength, so this is the cross-section
            // area in the wall length's unit squared. Example: l = 2.0, width 240 gives 0.48.
            var wl = wallLength * (w.Width / 1000.0);
            // The factor 1000 converts the strength-times-area product into the force unit used by
            // the rated values. Example: 0.9 · 5.67 · 0.48 · 1000 ≈ 2449.
            lc.Resistances.MaxNormalForceFoot = lc.Resistances.phi1Foot * Beton1 * wl * 1000.0;

            // Licensed masonry never gets a mid-height value here, so MaxNormalForceMiddle keeps
            // whatever lc already held.
            if (!(w.Material is MaterialLicencedMasonry))
            {
                // The norm call must run before the next line, which reads the
                // MaxNormalForceMiddle it stores in w.CalcVals. With useLc the norm takes its
                // loads from lc, otherwise from its own load case.
                if (useLc)
                    norm.calcDIN1053_100_NormalForceEvidenceWallMiddle(b, f, w, lc);
                else
                    norm.calcDIN1053_100_NormalForceEvidenceWallMiddle(b, f, w);

                // The value from the norm already includes Gamma_M_EQ. Multiplying by Gamma_M_EQ
                // takes that out again, and eta / gamma then applies this call's factors.
                lc.Resistances.MaxNormalForceMiddle = ((DINCompSpecifics_Wall)w.CalcVals).MaxNormalForceMiddle * eta * norm.Globals.Gamma_M_EQ / gamma;
            }
            return true;
        }
    }
}
