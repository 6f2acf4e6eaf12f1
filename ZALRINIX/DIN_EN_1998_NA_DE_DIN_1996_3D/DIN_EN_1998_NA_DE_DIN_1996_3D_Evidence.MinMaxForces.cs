/*
 * Builds per-wall force envelopes across groups of earthquake combinations. GetEmptyMaxForces and
 * GetEmptyMinForces create trees shaped like the prepared building, seeded with Double.MinValue or
 * Double.MaxValue so that the first real value wins. CalcGradientMaxForces and
 * CalcGradientMinForces fold one combination of buildingForces into such a tree, and
 * CalcGradientMinMaxForces drives them over three index ranges. The result replaces minMaxForces
 * with six entries: maximum and minimum for XY, then for X, then for Y.
 */
namespace ZALRINIX
{
    using System;
    
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence
    {
        /// <summary>
        /// Each wall gets all nine F, Q and M slots at Double.MinValue, and each support gets
        /// F_bottom and F_top at Double.MinValue. Wall objects come from GetEmptyWallForces, so in
        /// this class they are WallForces.
        /// </summary>
        protected BuildingForces GetEmptyMaxForces()
        {
            BuildingForces res = new BuildingForces();
            for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
            {
                FloorForces forc = new FloorForces();
                forc.floor = i;
                for (int j = 0; j < this.pm.preparedBuilding.floors[i].nrwalls; j++)
                {
                    WallForcesBase wall = this.GetEmptyWallForces();
                    wall.floor = i;
                    wall.wall = j;
                    wall.F_bottom = Double.MinValue;
                    wall.F_middle = Double.MinValue;
                    wall.F_top = Double.MinValue;
                    wall.Q_bottom = Double.MinValue;
                    wall.Q_middle = Double.MinValue;
                    wall.Q_top = Double.MinValue;
                    wall.M_bottom = Double.MinValue;
                    wall.M_middle = Double.MinValue;
                    wall.M_top = Double.MinValue;
                    forc.wallForces.Add(wall);
                }
                // Support slots are created here, but the gradient methods below update only
                // walls, so support values keep their start value.
                for (int j = 0; j < this.pm.preparedBuilding.floors[i].nrsupports; j++)
                {
                    SupportForcesBase sup = this.GetEmptySupportForces();
                    sup.floor = i;
                    sup.support = j;
                    sup.F_bottom = Double.MinValue;
                    sup.F_top = Double.MinValue;
                    forc.supportForces.Add(sup);
                }
                res.floorForces.Add(forc);
            }
            return res;
        }

        /// <summary>
        /// Mirror of GetEmptyMaxForces with Double.MaxValue as the start value, so the first
        /// Math.Min with a real force replaces it.
        /// </summary>
        protected BuildingForces GetEmptyMinForces()
        {
            BuildingForces res = new BuildingForces();
            for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
            {
                FloorForces forc = new FloorForces();
                forc.floor = i;
                for (int j = 0; j < this.pm.preparedBuilding.floors[i].nrwalls; j++)
                {
                    WallForcesBase wall = this.GetEmptyWallForces();
                    wall.floor = i;
                    wall.wall = j;
                    wall.F_bottom = Double.MaxValue;
                    wall.F_middle = Double.MaxValue;
                    wall.F_top = Double.MaxValue;
                    wall.Q_bottom = Double.MaxValue;
                    wall.Q_middle = Double.MaxValue;
                    wall.Q_top = Double.MaxValue;
                    wall.M_bottom = Double.MaxValue;
                    wall.M_middle = Double.MaxValue;
                    wall.M_top = Double.MaxValue;
                    forc.wallForces.Add(wall);
                }
                for (int j = 0; j < this.pm.preparedBuilding.floors[i].nrsupports; j++)
                {
                    SupportForcesBase sup = this.GetEmptySupportForces();
                    sup.floor = i;
                    sup.support = j;
                    sup.F_bottom = Double.MaxValue;
                    sup.F_top = Double.MaxValue;
                    forc.supportForces.Add(sup);
                }
                res.floorForces.Add(forc);
            }
            return res;
        }

        /// <summary>
        /// Raises each of the nine wall force slots in maxRes to the signed value of combination lc
        /// whenever that value is larger. Compression and tension are not separated: F_bottom
        /// values of -120 and -80 leave -80 as the maximum. The loops follow the prepared
        /// building's counts, so combination lc must hold at least that many floors and walls. Any
        /// exception, such as an index out of range, is swallowed and leaves maxRes partly updated.
        /// </summary>
        protected void CalcGradientMaxForces(Int32 lc, BuildingForces maxRes)
        {
            try
            {
                #region calc

                for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
                {
                    for (int j = 0; j < this.pm.preparedBuilding.floors[i].nrwalls; j++)
                    {
                        // Maximale Kraftgrößen bestimmen
                        maxRes.floorForces[i].wallForces[j].F_bottom = Math.Max(maxRes.floorForces[i].wallForces[j].F_bottom, this.buildingForces[lc].floorForces[i].wallForces[j].F_bottom);
                        maxRes.floorForces[i].wallForces[j].F_middle = Math.Max(maxRes.floorForces[i].wallForces[j].F_middle, this.buildingForces[lc].floorForces[i].wallForces[j].F_middle);
                        maxRes.floorForces[i].wallForces[j].F_top = Math.Max(maxRes.floorForces[i].wallForces[j].F_top, this.buildingForces[lc].floorForces[i].wallForces[j].F_top);
                        maxRes.floorForces[i].wallForces[j].Q_bottom = Math.Max(maxRes.floorForces[i].wallForces[j].Q_bottom, this.buildingForces[lc].floorForces[i].wallForces[j].Q_bottom);
                        maxRes.floorForces[i].wallForces[j].Q_middle = Math.Max(maxRes.floorForces[i].wallForces[j].Q_middle, this.buildingForces[lc].floorForces[i].wallForces[j].Q_middle);
                        maxRes.floorForces[i].wallForces[j].Q_top = Math.Max(maxRes.floorForces[i].wallForces[j].Q_top, this.buildingForces[lc].floorForces[i].wallForces[j].Q_top);
                        maxRes.floorForces[i].wallForces[j].M_bottom = Math.Max(maxRes.floorForces[i].wallForces[j].M_bottom, this.buildingForces[lc].floorForces[i].wallForces[j].M_bottom);
                        maxRes.floorForces[i].wallForces[j].M_middle = Math.Max(maxRes.floorForces[i].wallForces[j].M_middle, this.buildingForces[lc].floorForces[i].wallForces[j].M_middle);
                        maxRes.floorForces[i].wallForces[j].M_top = Math.Max(maxRes.floorForces[i].wallForces[j].M_top, this.buildingForces[lc].floorForces[i].wallForces[j].M_top);
                    }
                }

                #endregion
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same as CalcGradientMaxForces but with Math.Min; with the values -120 and -80 the
        /// minimum is -120.
        /// </summary>
        protected void CalcGradientMinForces(Int32 lc, BuildingForces minRes)
        {
            try
            {
                #region calc

                for (int i = 0; i < this.pm.preparedBuilding.floors.Count; i++)
                {
                    for (int j = 0; j < this.pm.preparedBuilding.floors[i].nrwalls; j++)
                    {
                        // Minimale Kraftgrößen bestimmen
                        minRes.floorForces[i].wallForces[j].F_bottom = Math.Min(minRes.floorForces[i].wallForces[j].F_bottom, this.buildingForces[lc].floorForces[i].wallForces[j].F_bottom);
                        minRes.floorForces[i].wallForces[j].F_middle = Math.Min(minRes.floorForces[i].wallForces[j].F_middle, this.buildingForces[lc].floorForces[i].wallForces[j].F_middle);
                        minRes.floorForces[i].wallForces[j].F_top = Math.Min(minRes.floorForces[i].wallForces[j].F_top, this.buildingForces[lc].floorForces[i].wallForces[j].F_top);
                        minRes.floorForces[i].wallForces[j].Q_bottom = Math.Min(minRes.floorForces[i].wallForces[j].Q_bottom, this.buildingForces[lc].floorForces[i].wallForces[j].Q_bottom);
                        minRes.floorForces[i].wallForces[j].Q_middle = Math.Min(minRes.floorForces[i].wallForces[j].Q_middle, this.buildingForces[lc].floorForces[i].wallForces[j].Q_middle);
                        minRes.floorForces[i].wallForces[j].Q_top = Math.Min(minRes.floorForces[i].wallForces[j].Q_top, this.buildingForces[lc].floorForces[i].wallForces[j].Q_top);
                        minRes.floorForces[i].wallForces[j].M_bottom = Math.Min(minRes.floorForces[i].wallForces[j].M_bottom, this.buildingForces[lc].floorForces[i].wallForces[j].M_bottom);
                        minRes.floorForces[i].wallForces[j].M_middle = Math.Min(minRes.floorForces[i].wallForces[j].M_middle, this.buildingForces[lc].floorForces[i].wallForces[j].M_middle);
                        minRes.floorForces[i].wallForces[j].M_top = Math.Min(minRes.floorForces[i].wallForces[j].M_top, this.buildingForces[lc].floorForces[i].wallForces[j].M_top);
                    }
                }
                #endregion
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// minMaxForces is cleared first, so repeated calls do not stack results. The three ranges
        /// are inclusive: 18 to 25 (eight combinations), then 26 to 29 and 30 to 33 (four each).
        /// The helpers swallow their own exceptions, so a failing combination stops only its own
        /// update and the loop goes on.
        /// </summary>
        protected void CalcGradientMinMaxForces()
        {
            try
            {
                #region calc

                this.minMaxForces.Clear();

                BuildingForces maxRes = this.GetEmptyMaxForces();
                BuildingForces minRes = this.GetEmptyMinForces();

                maxRes.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxXY_Desc_MaxXY;
                minRes.desc = Properties.Text_DIN_EN_3D.MeshEvid_minXY_Desc_MinXY;
                for (int i = 18; i <= 25; i++)
                {
                    this.CalcGradientMaxForces(i, maxRes);
                    this.CalcGradientMinForces(i, minRes);
                }
                // The maximum is added before the minimum in each pair, so positions 0 and 1 hold
                // XY, 2 and 3 X, and 4 and 5 Y.
                this.minMaxForces.Add(maxRes);
                this.minMaxForces.Add(minRes);

                BuildingForces maxResX = this.GetEmptyMaxForces();
                BuildingForces minResX = this.GetEmptyMinForces();

                maxResX.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxX_Desc_MaxX;
                minResX.desc = Properties.Text_DIN_EN_3D.MeshEvid_minX_Desc_MinX;
                for (int i = 26; i <= 29; i++)
                {
                    this.CalcGradientMaxForces(i, maxResX);
                    this.CalcGradientMinForces(i, minResX);
                }
                this.minMaxForces.Add(maxResX);
                this.minMaxForces.Add(minResX);

                BuildingForces maxResY = this.GetEmptyMaxForces();
                BuildingForces minResY = this.GetEmptyMinForces();

                maxResY.desc = Properties.Text_DIN_EN_3D.MeshEvid_maxY_Desc_MaxY;
                minResY.desc = Properties.Text_DIN_EN_3D.MeshEvid_minY_Desc_MinY;
                for (int i = 30; i <= 33; i++)
                {
                    this.CalcGradientMaxForces(i, maxResY);
                    this.CalcGradientMinForces(i, minResY);
                }
                this.minMaxForces.Add(maxResY);
                this.minMaxForces.Add(minResY);
                #endregion
            }
            catch (Exception)
            { }
        }
    }
}
