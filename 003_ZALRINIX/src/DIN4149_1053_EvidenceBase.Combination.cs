using System;

namespace ZALRINIX
{
    public partial class DIN4149_1053_EvidenceBase
    {
        /// <summary>
        /// Live-load part of the seismic combination for one wall: the per-floor live-load cases
        /// (linear cases maxLc, maxLc+1, ...) each times the combination coefficient of that floor's
        /// slab. Six values in the order F_top, Q_top, M_top, F_bottom, Q_bottom, M_bottom.
        /// </summary>
        protected double[] GetEqWallLiveLoadCombinationValues(int fl, int wa)
        {
            double[] sum = new double[6];
            for (int i = 0; i < b.floors.Count && maxLc + i < linearForces.Count; i++)
            {
                double psi = b.floors[i].slab.CombinationCoefficient;
                WallForcesBase w = linearForces[maxLc + i].floorForces[fl].wallForces[wa];
                sum[0] += psi * w.F_top;
                sum[1] += psi * w.Q_top;
                sum[2] += psi * w.M_top;
                sum[3] += psi * w.F_bottom;
                sum[4] += psi * w.Q_bottom;
                sum[5] += psi * w.M_bottom;
            }
            return sum;
        }

        /// <summary>
        /// As GetEqWallLiveLoadCombinationValues for one support: F_top, then F_bottom.
        /// </summary>
        protected double[] GetEqSupportLiveLoadCombinationValues(int fl, int su)
        {
            double[] sum = new double[2];
            for (int i = 0; i < b.floors.Count && maxLc + i < linearForces.Count; i++)
            {
                double psi = b.floors[i].slab.CombinationCoefficient;
                SupportForcesBase s = linearForces[maxLc + i].floorForces[fl].supportForces[su];
                sum[0] += psi * s.F_top;
                sum[1] += psi * s.F_bottom;
            }
            return sum;
        }

        /// <summary>
        /// Writes the static forces (sum of the linear cases 1 to 4, as the STAT deformation) in the
        /// layout of WriteLcToTxt.
        /// </summary>
        protected void WriteStaticLcToTxt(string filename)
        {
            try
            {
                BuildingForces stat = new BuildingForces();
                stat.desc = "STAT";
                for (int fl = 0; fl < linearForces[0].floorForces.Count; fl++)
                {
                    FloorForces f = new FloorForces();
                    f.floor = fl;
                    for (int wa = 0; wa < linearForces[0].floorForces[fl].wallForces.Count; wa++)
                    {
                        WallForcesBase w = GetEmptyWallForces();
                        w.floor = fl;
                        w.wall = wa;
                        for (int lc = 0; lc < 4; lc++)
                        {
                            WallForcesBase l = linearForces[lc].floorForces[fl].wallForces[wa];
                            w.F_top += l.F_top;
                            w.Q_top += l.Q_top;
                            w.M_top += l.M_top;
                            w.F_bottom += l.F_bottom;
                            w.Q_bottom += l.Q_bottom;
                            w.M_bottom += l.M_bottom;
                        }
                        f.wallForces.Add(w);
                    }
                    stat.floorForces.Add(f);
                }
                WriteLcToTxt(filename, stat);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the linear wind case of one direction (cases 5 to 8: X, Y, -X, -Y).
        /// </summary>
        protected void WriteWindLcToTxt(string filename, bool xDirection, bool negative)
        {
            WriteLcToTxt(filename, linearForces[4 + (xDirection ? 0 : 1) + (negative ? 2 : 0)]);
        }
    }
}
