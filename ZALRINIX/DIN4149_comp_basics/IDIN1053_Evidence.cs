namespace ZALRINIX
{
    /// <summary>
    /// Darstellung des abstrakten Nachweisverfahrens
    /// </summary>
    interface IDIN1053_Evidence
    {
        /// <summary>
        /// Berechnung nach DIN 1053-100 für Normalkrafteinleitung in die Wand in der Mitte des Fußpunktes
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination zur Ermittlung der Berechnungswerte</param>
        /// <param name="norm">DIN 4149 als Grundlage</param>
        /// <returns></returns>
        bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, ZALRINIX.DIN4149_comp_base norm);

        /// <summary>
        /// Berechnung nach DIN 1053-100 für Normalkrafteinleitung in die Wand in der Mitte des Fußpunktes
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination zur Ermittlung der Berechnungswerte</param>
        /// <param name="norm">DIN 4149 als Grundlage</param>
        /// <param name="useLc">falls auf True gesetzt, wird ein interner Lastfall zur Ermittlung der in der Wand einzuleitenden Kraft verwendet</param>
        /// <returns></returns>
        bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, ZALRINIX.DIN4149_comp_base norm, bool useLc);

        /// <summary>
        /// Berechnung nach DIN 1053-100 für Normalkrafteinleitung in die Wand in der Mitte des Fußpunktes
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination zur Ermittlung der Berechnungswerte</param>
        /// <param name="norm">DIN 4149 als Grundlage</param>
        /// <param name="wallLength">die zu findende Wandlänge</param>
        /// <param name="useFloorWallHeight">falls auf True gesetzt, wird für die Wand die Höhe das Fußbodens verwendet</param>
        /// <returns></returns>
        bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, ZALRINIX.DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight);

        /// <summary>
        /// Berechnung nach DIN 1053-100 für Normalkrafteinleitung in die Wand in der Mitte des Fußpunktes
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <param name="f">Geschoß</param>
        /// <param name="w">Wand</param>
        /// <param name="lc">Lastfallkombination zur Ermittlung der Berechnungswerte</param>
        /// <param name="norm">DIN 4149 als Grundlage</param>
        /// <param name="wallLength">die zu findende Wandlänge</param>
        /// <param name="useFloorWallHeight">falls auf True gesetzt, wird für die Wand die Höhe das Fußbodens verwendet</param>
        /// <param name="gamma">Teilsicherheitsbeiwert in Höhe der Berechnung</param>
        /// <param name="eta">Korrekturfaktor nach DIN 1053-100</param>
        /// <param name="useLc">falls auf True gesetzt, wird ein interner Lastfall zur Ermittlung der in der Wand einzuleitenden Kraft verwendet</param>
        /// <returns></returns>
        bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight, double gamma, double eta, bool useLc);
    }
}
