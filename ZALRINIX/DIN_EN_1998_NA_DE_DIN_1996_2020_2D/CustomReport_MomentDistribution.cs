/*
 * Builds a table of moment distribution factors for the supporting walls of a building's first
 * floor. FillMomentDistributionData adds a caption and sizes the columns from the floor count. It
 * then writes one row per wall: name, material color, plate width, distance to adjacent walls, and
 * one psi value per floor. Psi comes either from the wall's stored 2020 norm data or from
 * EinspanngradTable, depending on Globals.einspanngradCalcType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using ZALRINIX.Properties;

using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_MomentDistribution : ReportDinA4
    {
        private IContainer components = null;
        public CustomReport_MomentDistribution()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the effective plate width and moment distribution factors (2020) in a table
        /// </summary>
        /// <param name="building"></param>
        public void FillMomentDistributionData(BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D building, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals Globals, Options opts)
        {
            try
            {
                //Create caption
                AddTableCaption(ReportCaption.MomentDistributionFactors);
                SetLastBookmark();

                //Create header cols
                List<ColDesc> cd = new List<ColDesc>();
                List<List<object>> data = new List<List<object>>();
                // The starting values 214 and 200 are overwritten before use. storeyCount is the
                // two fixed numeric columns plus one psi column per floor.
                int colWidth = 214;
                int storeyCount = 2 + building.floors.Count;
                int captionColWidth = 200;
                //recalculate col width and caption size
                colWidth = Convert.ToInt32(1580 / storeyCount);
                captionColWidth = 1800 - (storeyCount * colWidth);
                cd = new List<ColDesc>();
                // The 20 units taken from the caption column go to the narrow color column. Column
                // indices 0 to 3, then 4+i, must match the order in which values are added to each
                // row.
                cd.Add(new ColDesc(captionColWidth - 20, Text_Common.ReportTableRowCaption_Wall, "", 0, "", TextAlignment.MiddleLeft));
                cd.Add(new ColDesc(20, "", string.Empty, 1, "", TextAlignment.MiddleLeft));
                cd.Add(new ColDesc(colWidth, ReportContent.EffectiveSlabWidth, "[m]", 2, "{0:f2}", TextAlignment.MiddleRight));
                cd.Add(new ColDesc(colWidth, ReportContent.DistanceAdjacentWalls, "[m]", 3, "{0:f2}", TextAlignment.MiddleRight));
                for (int i = 0; i < building.floors.Count; i++)
                {
                    cd.Add(new ColDesc(colWidth, string.Format(ReportContent.PsiStorey, i + 1), "[-]", 4 + i, "{0:f2}", TextAlignment.MiddleRight));
                }

                //Write values
                data = new List<List<object>>();
                // Only walls of floors[0] are listed. With no floors this index throws, and the
                // catch ends the method without adding the table.
                for (int i = 0; i < building.floors[0].walls.Count; i++)
                {
                    Wall wall = building.floors[0].walls[i];
                    // Walls of type MaterialWallConcreteArbitrary and walls with IsSupporting
                    // false get no row.
                    if (wall.Material is MaterialWallConcreteArbitrary || wall.IsSupporting == false) continue;

                    double effSlabWidth = wall.Length/ 100d;
                    double thickness = wall.Width/ 1000d;
                    double E = Convert.ToDouble(wall.Material[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]);
                    BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData normVals2020 = wall.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData;
                    // When NormVals is not the 2020 type, both values fall back to 0.
                    double distAdjWall = normVals2020 != null ? normVals2020.FreieWandlaenge : 0d;
                    double plateWidth = normVals2020 != null ? normVals2020.MitwPlattenbreite : 0d;

                    List<object> lo = new List<object>();
                    lo.Add(wall.NameText);
                    lo.Add(Basics.GetMaterialColor(opts.wallColors, wall.Material.Id));
                    lo.Add(plateWidth);
                    lo.Add(distAdjWall);
                    for (int j = 0; j < building.floors.Count; j++)
                    {
                        // Psi stays 1 unless NormVals is the 2020 type and the calc type is one of
                        // the two handled cases. s_Einspanngrad repeats the stored Psi for every
                        // floor. The table lookup also receives the floor index j.
                        double psi_value = 1;
                        if (wall.NormVals != null && wall.NormVals is BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)
                        {
                            if (Globals.einspanngradCalcType == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.s_Einspanngrad)
                            {
                                psi_value = ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)(BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_WallData) wall.NormVals).Psi;
                            }
                            else if (Globals.einspanngradCalcType == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.Tafel_Einspanngrad)
                            {
                                psi_value = EinspanngradTable.GetValue(effSlabWidth, plateWidth, distAdjWall, building.floors.Count, j, E, thickness);
                            }
                        }
                        lo.Add(psi_value);
                    }

                    data.Add(lo);
                }
                TableReport tr = new TableReport();
                tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", cd);
                tr.CreateTable();

                AddSubreport(tr);

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generiert
        /// <summary>
        /// Creates the components container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
