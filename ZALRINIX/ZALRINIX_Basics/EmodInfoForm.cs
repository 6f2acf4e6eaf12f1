using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// Information on the modulus of elasticity of the simple DIN EN masonry.
    /// </summary>
    public class EmodInfoForm : InfoForm
    {
        public EmodInfoForm() : base(Text_Common.MaterialProperty_Elastizitätsmodul, 400, 100)
        {
            Text = Text_Common.MaterialProperty_Elastizitätsmodul;
        }
    }
}
