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
            /// <summary>
        /// Material of the first roof slab of the prepared building, or null if no slab is a roof
        /// (the lookup CombineSRSSLf makes).
        /// </summary>
        protected MaterialSlab GetRoofMaterial()
        {
            foreach (PrepareMesh._floor f in pm.preparedBuilding.floors)
            {
                if (!f.slab.isRoof)
                    continue;
                foreach (Material m in Basics.matLists.materialsRoof)
                {
                    if (((MType)m).Id == f.slab.material_id)
                        return (MaterialSlab)m;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Factors of the linear load cases (index = case) for the quasi-permanent static part of
        /// the seismic combinations, as CombineSRSSLf adds it: permanent cases 0 and 1 at 1.0, the
        /// roof live load (case 3) times the roof's CombinationCoefficient2, and the live load of
        /// floor i (case maxLc + i) times that slab's combination coefficient.
        /// </summary>
        protected double[] GetStaticCombFactors()
        {
            double[] f = new double[linearForces.Count];
            f[0] = 1.0;
            f[1] = 1.0;
            MaterialSlab roof = GetRoofMaterial();
            f[3] = roof != null ? roof.CombinationCoefficient2 : 0.0;
            for (int i = 0; i < b.floors.Count && maxLc + i < f.Length; i++)
                f[maxLc + i] = b.floors[i].slab.CombinationCoefficient;
            return f;
        }

        /// <summary>
        /// Factors of the linear load cases for one combination with variable actions (DIN 1055-100):
        /// gammaG on the permanent cases 0 and 1, gamma1 on the floor live loads (cases maxLc + i),
        /// gamma2 on the roof live load (case 3) and gammaW on wind, which is xWind times the X
        /// case (4) and its wind torsion case plus yWind times the Y case (5) and its torsion case.
        /// A variable action that does not lead is taken with its psi0: psi_0_1 of each slab, the
        /// roof's psi_0_2, and 0.6 for wind (as DIN4149_comp_base sets it).
        /// </summary>
        protected double[] GetVariableCombFactors(double gammaG, double gamma1, bool lead1, double gamma2, bool lead2,
            double gammaW, bool leadW, double xWind, double yWind)
        {
            double[] f = new double[linearForces.Count];
            f[0] = gammaG;
            f[1] = gammaG;
            MaterialSlab roof = GetRoofMaterial();
            f[3] = gamma2 * (lead2 ? 1.0 : (roof != null ? roof.psi_0_2 : 0.0));
            for (int i = 0; i < b.floors.Count && maxLc + i < f.Length; i++)
                f[maxLc + i] = gamma1 * (lead1 ? 1.0 : b.floors[i].slab.Material.psi_0_1);
            double w = gammaW * (leadW ? 1.0 : 0.6);
            f[4] = w * xWind;
            f[5] = w * yWind;
            // CalcWindTorsion appends the wind torsion cases X and Y after the floor cases.
            int torsion = maxLc + b.floors.Count;
            if (torsion + 1 < f.Length)
            {
                f[torsion] = w * xWind;
                f[torsion + 1] = w * yWind;
            }
            return f;
        }

        /// <summary>
        /// Sum of the linear load cases, each times its factor, for every wall and support.
        /// </summary>
        protected BuildingForces CombineLinearForces(double[] factors, string desc)
        {
            BuildingForces bf = new BuildingForces();
            bf.desc = desc;
            for (int fl = 0; fl < linearForces[0].floorForces.Count; fl++)
            {
                FloorForces f = new FloorForces();
                f.floor = fl;
                for (int wa = 0; wa < linearForces[0].floorForces[fl].wallForces.Count; wa++)
                {
                    WallForcesBase w = GetEmptyWallForces();
                    w.floor = fl;
                    w.wall = wa;
                    for (int lc = 0; lc < factors.Length && lc < linearForces.Count; lc++)
                    {
                        if (factors[lc] == 0.0)
                            continue;
                        WallForcesBase l = linearForces[lc].floorForces[fl].wallForces[wa];
                        w.F_top += factors[lc] * l.F_top;
                        w.Q_top += factors[lc] * l.Q_top;
                        w.M_top += factors[lc] * l.M_top;
                        w.F_middle += factors[lc] * l.F_middle;
                        w.Q_middle += factors[lc] * l.Q_middle;
                        w.M_middle += factors[lc] * l.M_middle;
                        w.F_bottom += factors[lc] * l.F_bottom;
                        w.Q_bottom += factors[lc] * l.Q_bottom;
                        w.M_bottom += factors[lc] * l.M_bottom;
                    }
                    f.wallForces.Add(w);
                }
                for (int su = 0; su < linearForces[0].floorForces[fl].supportForces.Count; su++)
                {
                    SupportForcesBase s = GetEmptySupportForces();
                    s.floor = fl;
                    s.support = su;
                    for (int lc = 0; lc < factors.Length && lc < linearForces.Count; lc++)
                    {
                        if (factors[lc] == 0.0 || linearForces[lc].floorForces[fl].supportForces.Count <= su)
                            continue;
                        s.F_top += factors[lc] * linearForces[lc].floorForces[fl].supportForces[su].F_top;
                        s.F_bottom += factors[lc] * linearForces[lc].floorForces[fl].supportForces[su].F_bottom;
                    }
                    f.supportForces.Add(s);
                }
                bf.floorForces.Add(f);
            }
            return bf;
        }

        /// <summary>
        /// The quasi-permanent static combination ("STAT") that CombineSRSSLf adds to each seismic
        /// case; an empty BuildingForces if the linear results are missing.
        /// </summary>
        public BuildingForces GetStaticComb()
        {
            try
            {
                return CombineLinearForces(GetStaticCombFactors(), "STAT");
            }
            catch (Exception)
            {
                return new BuildingForces();
            }
        }

        /// <summary>
        /// Fills windBuildingForces: for every combination of CreateWindComb the forces with wind
        /// from X and then from Y (2 x 96 = 192 cases), followed by the twelve rare combinations
        /// (characteristic values, each variable action leading once, wind +X/+Y then -X/-Y) that
        /// DoWindEvidence checks for edge strain from index 192 on.
        /// </summary>
        public void CalcWindComb()
        {
            try
            {
                Message(Properties.Text_DIN_comp_basics.CalcWindCombMsg_Schnittkraftberechnung);
                windBuildingForces.Clear();
                foreach (WindComb wc in windCombList)
                {
                    windBuildingForces.Add(CombineLinearForces(GetVariableCombFactors(wc.gamma1, wc.gamma2, wc.psi0_2, wc.gamma3, wc.psi0_3,
                        wc.gamma4, wc.psi0_4, 1.0, 0.0), wc.desc + " (X)"));
                    windBuildingForces.Add(CombineLinearForces(GetVariableCombFactors(wc.gamma1, wc.gamma2, wc.psi0_2, wc.gamma3, wc.psi0_3,
                        wc.gamma4, wc.psi0_4, 0.0, 1.0), wc.desc + " (Y)"));
                }
                string[] rareDesc = {
                    Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_1, Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_2,
                    Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_3, Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_4,
                    Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_5, Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_pos_Wind_6,
                    Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_1, Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_2,
                    Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_3, Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_4,
                    Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_5, Properties.Text_DIN_comp_basics.CalcWindComb_Descr_Seltene_Komb_neg_Wind_6 };
                // In the order of MeshEvidence.CalcDimensioningWind_optimized: wind leading, live
                // load 1 leading, live load 2 leading, each with wind in X and then in Y.
                for (int i = 0; i < 12; i++)
                {
                    int lead = (i % 6) / 2;
                    double sign = i < 6 ? 1.0 : -1.0;
                    double x = i % 2 == 0 ? sign : 0.0;
                    double y = i % 2 == 0 ? 0.0 : sign;
                    windBuildingForces.Add(CombineLinearForces(GetVariableCombFactors(1.0, 1.0, lead == 1, 1.0, lead == 2, 1.0, lead == 0, x, y), rareDesc[i]));
                }
                Message(Properties.Text_DIN_comp_basics.CalcWindCombMsg_Schnittkraftberechnung_fertig);
            }
            catch (Exception)
            {
            }
        }
    }
}
