namespace ZALRINIX
{
    // Adressen
    // - Bauherr
    // - Ersteller
    // - Pruefingenieur
    public struct Customer
    {
        // Name / Firma
        public string name;
        // Straße
        public string street;
        // Ort / Stadt
        public string city;
        // Auftragsnummer
        public string jobnr;
        // Bemerkungen / Anlagen
        public string[] notes;
    }
}
