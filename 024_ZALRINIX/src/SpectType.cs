namespace ZALRINIX
{
    /// <summary>
    /// Kind of response spectrum of a DIN EN 1998 building (stored as Int32 in the building file
    /// by BuildingDIN_EN_1998_base, so the first values keep their places). Holds the names the
    /// buildings, dialogs and reports of all DIN EN parts use.
    /// </summary>
    public enum SpectType
    {
        DinEn, Din4149, Custom,
        Standard, NAb, Budapest4149, DIN4149_V2_2024, Define, SapR, Type0, Type1, Type2,
        DIN_4149, DIN_EN_1998, DIN_EN_1998_DE, DIN_EN_1998_NA_DE, DIN_EN_2020, DIN_EN_1998_NA_DE_2010, EN_1998_NA_DE_2020,
        FreeDesignSpect, normal, userdefined, UserDefined, Benutzerdefiniert, Normspektrum, Manual, Spring,
        custom, customMinMax, normConstants, regular, Default
    }
}
