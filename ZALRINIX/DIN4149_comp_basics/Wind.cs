namespace ZALRINIX
{
    /// <summary>
    /// Wind load entry of the building tree (DIN4149_comp_base.InitBuilding sets its initial mode).
    /// </summary>
    public class Wind
    {
        /// <summary>How the wind loads are given; global: for the whole building.</summary>
        public enum WindMode { global }
    }
}
