/*
 * Holds the force entry type that carries a load case and the per-wall summary of the wind checks.
 * FillWindEvidenceInfo reads the LoadCase that DoWindEvidence stored on each wall of each wind
 * combination. For each wall it records which combinations fail and which one governs, for the
 * foot normal force, the foot shear, the mid-height normal force and, over the trailing
 * combinations, the deformation. WindEvidenceInfo.List2String turns one such record into a 1-based
 * text list with the governing combination first.
 */
namespace ZALRINIX
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;

    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence
    {
        /// <summary>
        /// Real evidence forces.
        /// </summary>
        public class WallForces : WallForcesBase 
        {
            /// <summary>
            /// Declared as object, which is why the class registers LoadCase through XmlInclude for
            /// serialization; readers cast it back to LoadCase.
            /// </summary>
            public object loadCase;
		}

        /// <summary>
        /// Filled by DoWindEvidence through FillWindEvidenceInfo and emptied by Clear.
        /// </summary>
        public BuildingWindEvidenceInfo bwei = new BuildingWindEvidenceInfo();
        public class BuildingWindEvidenceInfo
        {
            public List<FloorWindEvidenceInfo> floorRes = new List<FloorWindEvidenceInfo>();

            /// <summary>
            /// Walks the building's floors and, per floor, the prepared building's walls, so
            /// windBuildingForces must list floors and walls in the same order. The first loop
            /// covers indices 0 to Count - 13 and the second 192 to the end; they meet with no gap
            /// or overlap only when there are 204 combinations.
            /// </summary>
            public void FillWindEvidenceInfo(Building_DIN_EN_1998_NA_DE_DIN_1996_3D building, DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
            {
                try
                {
                    floorRes.Clear();
                    for (int i = 0; i < building.floors.Count; i++)
                    {
                        FloorWindEvidenceInfo fwei = new FloorWindEvidenceInfo();
                        fwei.floor = i;
                        for (int j = 0; j < building.pm.preparedBuilding.floors[i].nrwalls; j++)
                        {
                            WallWindEvidenceInfo wwei = new WallWindEvidenceInfo();
                            wwei.wall = j;
                            double maxVal_BottomNf = Double.NegativeInfinity;
                            double maxVal_BottomVf = Double.NegativeInfinity;
                            double maxVal_MiddleMF = Double.NegativeInfinity;
                            //First 192
                            for (int k = 0; k < me.windBuildingForces.Count - 12; k++)
                            {
                                LoadCase lc = (LoadCase)((DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)me.windBuildingForces[k].floorForces[i].wallForces[j]).loadCase;
                                //Normalkraftausnutzung
                                if (double.IsNaN(lc.Resistances.MaxNormalForceFoot) || lc.Resistances.MaxNormalForceFoot < lc.RatedVals.NormalForceFoot)
                                    wwei.bottomNormalForce.failComb.Add(k);
                                
                                // The governing combination is the one with the highest ratio of
                                // design value to resistance. A NaN ratio sets the running maximum
                                // to NaN, after which every comparison is false, so the first NaN
                                // combination stays governing. Example: ratios 0.5, 0.9, NaN, 1.2
                                // make combination 2 governing. With no combinations,
                                // authoritativeComb stays -1.
                                if (!double.IsNaN(lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot))
                                {
                                    if (lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot > maxVal_BottomNf)
                                    {
                                        maxVal_BottomNf = lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot;
                                        wwei.bottomNormalForce.authoritativeComb = k;
                                    }
                                }
                                else if (!double.IsNaN(maxVal_BottomNf))
                                {
                                    maxVal_BottomNf = double.NaN;
                                    wwei.bottomNormalForce.authoritativeComb = k;
                                }
                                //Ausnutzung der Scheibenausnutzung
                                if (double.IsNaN(lc.Resistances.MaxShearForceFoot) || lc.Resistances.MaxShearForceFoot < lc.RatedVals.ShearForceFoot)
                                    wwei.bottomShearForce.failComb.Add(k);
                                
                                if (!double.IsNaN(lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot))
                                {
                                    if (lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot > maxVal_BottomVf)
                                    {
                                        maxVal_BottomVf = lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot;
                                        wwei.bottomShearForce.authoritativeComb = k;
                                    }
                                }
                                else if (!double.IsNaN(maxVal_BottomVf))
                                {
                                    maxVal_BottomVf = double.NaN;
                                    wwei.bottomShearForce.authoritativeComb = k;
                                }

                                //Knickspannungsnachweise in der Wandmitte
                                if (double.IsNaN(lc.Resistances.MaxNormalForceMiddle) || lc.Resistances.MaxNormalForceMiddle < lc.RatedVals.NormalForceMiddle)
                                    wwei.middle.failComb.Add(k);        
                                
                                if (!double.IsNaN(lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle))
                                {
                                    if (lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle > maxVal_MiddleMF)
                                    {
                                        maxVal_MiddleMF = lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle;
                                        wwei.middle.authoritativeComb = k;
                                    }
                                }
                                else if (!double.IsNaN(maxVal_MiddleMF))
                                {
                                    maxVal_MiddleMF = double.NaN;
                                    wwei.middle.authoritativeComb = k;
                                }
                            }
                            //GZG
                            //Only the last 12 load cases
                            double maxVal_Border = Double.NegativeInfinity;
                            for(int k =192;k < me.windBuildingForces.Count; k++)
                            {
                                LoadCase lc = (LoadCase)((DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WallForces)me.windBuildingForces[k].floorForces[i].wallForces[j]).loadCase;
                                //Ausnutzung von Horizontalverformung
                                if (!double.IsNaN(lc.Resistances.eps_D))
                                {
                                    // Only combinations with a defined eps_D are checked for
                                    // failure; they fail when eps_R exceeds 1e-4 or is NaN.
                                    if (lc.Resistances.eps_R > 1e-4 || double.IsNaN(lc.Resistances.eps_R))
                                        wwei.border.failComb.Add(k); 
                                }

                                // Same governing rule as above, applied to eps_R itself instead of
                                // to a ratio.
                                if (!double.IsNaN(lc.Resistances.eps_R))
                                {
                                    if (lc.Resistances.eps_R > maxVal_Border)
                                    {
                                        maxVal_Border = lc.Resistances.eps_R;
                                        wwei.border.authoritativeComb = k;
                                    }
                                }
                                else if (!double.IsNaN(maxVal_Border))
                                {
                                    maxVal_Border = double.NaN;
                                    wwei.border.authoritativeComb = k;
                                }
                            }
                            fwei.wallRes.Add(wwei);
                        }
                        floorRes.Add(fwei);
                    }
                }
                catch (Exception)
                {
                    // floorRes is emptied before rethrowing, so no half-built summary remains.
                    floorRes.Clear();
                    throw;
                }
            }
        }

        public class FloorWindEvidenceInfo
        {
            public List<WallWindEvidenceInfo> wallRes = new List<WallWindEvidenceInfo>();
            public int floor = -1;
        }

        public class WallWindEvidenceInfo
        {
            public int wall = -1;
            public WindEvidenceInfo bottomNormalForce = new WindEvidenceInfo();
            public WindEvidenceInfo bottomShearForce = new WindEvidenceInfo();
            public WindEvidenceInfo middle = new WindEvidenceInfo();
            public WindEvidenceInfo border = new WindEvidenceInfo();
        }

        public class WindEvidenceInfo
        {
            /// <summary>
            /// With no failures it returns only the governing combination, 1-based: 4 for index 3,
            /// and 0 when none was set. Otherwise the governing combination is moved, or added, to
            /// the front and the failures follow in their recorded order. Example: failComb 3, 7,
            /// 10 with governing 7 gives 8, 4, 11; governing 2 with failComb 5 gives 3, 6.
            /// </summary>
            public string List2String()
            {
                if (failComb.Count == 0)
                    return (authoritativeComb+1).ToString();

                String desc = "";
                List<int> failComb_sortet = new List<int>(failComb);
                failComb_sortet.Remove(authoritativeComb);
                failComb_sortet.Insert(0, authoritativeComb);
                for (int i = 0; i < failComb_sortet.Count; i++)
                {
                    desc += (failComb_sortet[i] + 1).ToString();
                    if (i != failComb_sortet.Count - 1)
                        desc += ", ";
                }
                return desc;
            }
            /// <summary>
            /// Stays -1 until FillWindEvidenceInfo finds a governing combination; the values are
            /// positions in windBuildingForces.
            /// </summary>
            public int authoritativeComb = -1;
            public List<int> failComb = new List<int>();
        }        
    }
}
