/*
 * Walks every wall on every floor of the building and gives it new calculation and norm data
 * objects where either is still null, leaving existing objects as they are; any exception during
 * the walk is caught and dropped.
 */
namespace ZALRINIX
{
    using System;
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence
	{
		/// <summary>
		/// Checks for calc vals.
		/// </summary>
        public void CheckForCalcVals()
        {
            try
            {
                foreach (Floor f in this.b.floors)
                    foreach (Wall w in f.walls)
                    {
                        if (w.CalcVals == null)
                            w.CalcVals = new DINCompSpecifics_Wall_3D_base();

                        if (w.NormVals == null)
                            w.NormVals = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                    }
            }
            catch (Exception e)
            {
            }
        }
	}
}
