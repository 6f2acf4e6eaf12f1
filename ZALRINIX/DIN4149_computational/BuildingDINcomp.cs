namespace ZALRINIX
{
    /// <summary>
    /// Building of the norm DIN4149_computational (DIN 4149 - DIN 1053-100, 2D): the computational
    /// DIN 4149 building saved under this norm's name. Wall data is BuildingDINcomp_base.DINcomp_base_WallData.
    /// </summary>
    public class BuildingDINcomp : BuildingDINcomp_base
    {
        public BuildingDINcomp() : base("DIN4149_computational")
        {
        }
    }
}
