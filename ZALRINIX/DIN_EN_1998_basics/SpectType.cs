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
        // The same three kinds under the other parts' names: EQZoneDialog_2020 sets (SpectType)combo index
        // (0 norm spectrum, 1 DIN 4149, 2 custom) and the modules compare it with these names.
        DIN_EN_1998_NA_DE = DinEn, DIN_EN_2020 = DinEn, DIN_EN_1998 = DinEn, EN_1998_NA_DE_2020 = DinEn, normal = DinEn,
        Normspektrum = DinEn, regular = DinEn, normConstants = DinEn, Default = DinEn,
        DIN_4149 = Din4149, DIN_EN_1998_DE = Din4149,
        Manual = Custom, UserDefined = Custom, userdefined = Custom, Benutzerdefiniert = Custom, FreeDesignSpect = Custom,
        custom = Custom, customMinMax = Custom,
        Type0 = DinEn, Type1 = Din4149, Type2 = Custom,
        Standard, NAb, Budapest4149, DIN4149_V2_2024, Define, SapR, DIN_EN_1998_NA_DE_2010, Spring
    }
}
