/*
 * Product IDs; the license constructor casts a numeric license ID to this enum.
 */
namespace XmlLicense
{
    public enum ProductType
    {
        None = 0,
        MINEA_Demo = 1101,
        MINEA_Din4149_DinEn = 1102,
        MINEA_DinEn = 1103,
        MINEA_Din4149 = 1104,
        MINEA_NonLinear_Demo = 1201,
        MINEA_NonLinear = 1202,
        MINEA_Research = 1301,
    }


}
