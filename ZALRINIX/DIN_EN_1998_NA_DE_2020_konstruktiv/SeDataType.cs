namespace ZALRINIX
{
    /// <summary>
    /// Kind of building data a simplified-evidence item of the 2020 rules asks about
    /// (the fourth argument of the SeItem constructor in DIN_EN_1998_NA_DE_konstruktiv).
    /// </summary>
    public enum SeDataType
    {
        Basics,
        Design,
        Material,
        Section
    }
}
