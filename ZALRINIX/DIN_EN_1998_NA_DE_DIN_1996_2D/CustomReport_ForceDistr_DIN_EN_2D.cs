/*
 * Builds the vertical load distribution report for one floor of a 2D building. The first table
 * lists the load shares at each wall foot. A second table, for the support feet, follows only when
 * every wall is listed and the floor has supports. Loads from the top slab and the intermediate
 * slabs are split by each element's unit load, scaled by one multiplier taken from floor 0's slab
 * area. The roof load instead follows RoofLoadDistrMode. Column descriptions and row values are
 * built side by side, so the optional columns in each colDescs list must match the optional values
 * added to each row.
 */
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Document of vertical load distribution.
    /// The copy of DIN4149_DIN1053_1_2D's CustomReport_ForceDistr for this module's norm: its 2D building, the DIN EN wall
    /// values (DIN_EN_CompSpecifics_Wall) and this module's texts (Text_DIN_EN_1998_DIN_EN_1996_2D).
    /// </summary>
    public class CustomReport_ForceDistr_DIN_EN_2D : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Designer container; it is non-null only after InitializeComponent and is released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public CustomReport_ForceDistr_DIN_EN_2D()
            : base()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Fill the reports with contents.
        /// </summary>
        public void FillForceDistribution(BuildingDIN_EN_1998_NA_DE_DIN_1996_2D building, Floor f, int wallId, Options opts)
        {
            // Any exception ends the table building without a message, and the report keeps
            // whatever sections were already added.
            try
            {
                // The floor number in the header is 1-based, so the floor at index 0 is shown as
                // 1.
                this.AddSectionHeader(string.Format(Properties.CommonText.Stockwerk, building.floors.IndexOf(f) + 1));
                // A bookmark is set only when the report is embedded in a parent report.
                if (this.parent != null)
                {
                    this.SetLastBookmark();
                }

                List<reportGeneration.ColDesc> colDescs = new List<reportGeneration.ColDesc>();
                List<List<object>> values = new List<List<object>>();

                // Takes the roof values from the slab material of the last floor in the list and
                // throws InvalidCastException if that material is not MaterialSlab_roof.
                MaterialSlab_roof topSlab = (MaterialSlab_roof)building.floors[building.floors.Count - 1].slab.Material;

                // Linienlast oberste Decke
                double multiplier = 1.0;    // Multiplikator zur Berücksichtigung von nichttragenden Stellen in der Decke

                // Linienlasten in den Wänden und lotbelastende Stützen
                double totalForcesOnSlab = 0.0;
                // Sums the unit load of every wall and support on floor 0, with each wall's unit
                // load scaled by its length divided by 100.
                foreach (Wall w in building.floors[0].walls)
                {
                    totalForcesOnSlab += ((DIN_EN_CompSpecifics_Wall)w.CalcVals).UnitLoad * w.Length / 100.0;
                }
                foreach (Support sup in building.floors[0].supports)
                {
                    totalForcesOnSlab += sup.UnitLoad;
                }
                // Deckenfläche
                double surfance = building.floors[0].slab.edgePolygon.Area();
                // Openings are subtracted from the slab edge area, so the multiplier spreads only
                // the load-bearing slab surface.
                foreach (Polygon o in building.floors[0].slab.openings)
                {
                    surfance -= o.Area();
                }
                // Makes the shares of all floor-0 walls and supports add up to the net slab area
                // divided by 10000. Example: a net area of 1,000,000 gives 100, and with a total
                // of 50 the multiplier is 2, so a wall with unit load 0.5 and length 500 gets
                // 0.5·5·2 = 5. If the total is 0, double division gives infinity, or NaN when the
                // area is also 0.
                multiplier = (surfance / 10000.0) / totalForcesOnSlab;

                // Höhe der Zellen in der Tabelle ausrechnen, sodass die Tabelle auf die Seite passt
                int rowCtWidth = 214;
                // The four base columns are the top slab self weight, the top slab live load, the
                // roof self weight and the wall self weight. The optional columns can raise the
                // count to at most 7.
                int colCount = 4; // eigengewicht oberste Decke + 2 Verkehrslasten oberste Decke (aber in den Wänden bzw. als Druck in den Stützen)
                                  // + eigengewicht Dach (aber nur in den Wänden)
                if (topSlab.UseSecondLiveLoad) colCount++;  // ggf. mehr Verkehrslasten auf Dach
                                                            // falls es Zwischendecken gibt
                if ((building.floors.Count > 1) && (building.floors.IndexOf(f) < (building.floors.Count - 1))) colCount += 2;    // + Zwischendecken-Eigengewicht + Zwischendecken-Verkehrslast
                // Both start values are replaced in every branch below, because colCount is always
                // between 4 and 7.
                int firstColWidth = 200;
                // Keeps the table 1800 wide: the load columns share the width and the first column
                // takes the rest. Example: 5 columns give 319 each and 1800 − 5·319 = 205 for the
                // first column.
                if (colCount == 4)
                {
                    rowCtWidth = 399;
                    firstColWidth = 1800 - 4 * rowCtWidth;
                }
                else if (colCount == 5)
                {
                    rowCtWidth = 319;
                    firstColWidth = 1800 - 5 * rowCtWidth;
                }
                else if (colCount == 6)
                {
                    rowCtWidth = 266;
                    firstColWidth = 1800 - 6 * rowCtWidth;
                }
                else if (colCount == 7)
                {
                    rowCtWidth = 228;
                    firstColWidth = 1800 - 7 * rowCtWidth;
                }

                // Wandfüße
                colDescs = new List<reportGeneration.ColDesc>();
                // The first column is split into the wall name and a 20-wide colour cell, which
                // use data indices 0 and 1.
                colDescs.Add(new reportGeneration.ColDesc(firstColWidth - 20, "Wand", string.Empty, 0, string.Empty, TextAlignment.MiddleLeft));
                colDescs.Add(new reportGeneration.ColDesc(20, string.Empty, string.Empty, 1, string.Empty, TextAlignment.MiddleLeft));
                // 1. Spezifische Gewichtskraft des Daches
                colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke, "[kN]", 2, "{0:f2}", TextAlignment.MiddleRight));
                // Verkehrslast Decke
                colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke, "[kN]", 3, "{0:f2}", TextAlignment.MiddleRight));
                // Dachlast
                colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Eigengewicht_Dach, "[kN]", 4, "{0:f2}", TextAlignment.MiddleRight));
                // idx is the next data index; each optional column shifts the columns after it,
                // and the wall self weight column always comes last.
                int idx = 5;
                // 2. Verkehrslast des Daches
                if (topSlab.UseSecondLiveLoad)
                {
                    colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Verkehrslast_Dach, "[kN]", idx, "{0:f2}", TextAlignment.MiddleRight));
                    idx++;
                }
                // Gewichtslast der Zwischendecken
                if ((building.floors.Count > 1) && (building.floors.IndexOf(f) < (building.floors.Count - 1)))
                {
                    colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken, "[kN]", idx, "{0:f2}", TextAlignment.MiddleRight));
                    idx++;
                    colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken, "[kN]", idx, "{0:f2}", TextAlignment.MiddleRight));
                    idx++;
                }
                // eigene Wandlast
                colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Eigengewicht_Wandscheiben, "[kN]", idx, "{0:f2}", TextAlignment.MiddleRight));

                values = new List<List<object>>();

                // A wallId of 0 or more selects that single wall by its index in f.walls; any
                // negative value lists every wall of the floor.
                List<Wall> li_walls = new List<Wall>(f.walls.Count);
                if (wallId > -1)
                {
                    li_walls.Add(f.walls[wallId]);
                }
                else
                {
                    foreach (Wall w in f.walls)
                    {
                        li_walls.Add(w);
                    }
                }

                foreach (Wall w in li_walls)
                {
                    DIN_EN_CompSpecifics_Wall wcs = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                    List<object> fy = new List<object>();
                    fy.Add(w.NameText);
                    fy.Add(Basics.GetMaterialColor(opts.wallColors, w.Material.Id));
                    // Dachlasten
                    double cur_slab10Load = topSlab.RoofSelfWeight;     // Eigengewicht Dach
                    double cur_slab11Load = topSlab.LiveLoad2;       // Verkehrslast auf Dach
                    // In every mode except unitLoad, the wall's RoofLoadDistrFactor takes that
                    // share of the whole roof. Example: a RoofSelfWeight of 2, a factor of 0.1 and
                    // an edge area of 1,000,000 give 2·0.1·100 = 20. Openings are not subtracted
                    // from the area here.
                    if (building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad)
                    {
                        // Dachlast über den Verteilungsfaktor der Wand auf die Dachfläche bezogen
                        cur_slab10Load *= w.RoofLoadDistrFactor;
                        cur_slab10Load *= building.floors[0].slab.edgePolygon.Area() / 10000.0;
                        cur_slab11Load *= w.RoofLoadDistrFactor;
                        cur_slab11Load *= building.floors[0].slab.edgePolygon.Area() / 10000.0;
                    }
                    else
                    {
                        // Wenn die Berechnung mit Trapezlasten durchgeführt wird, so wird die Dachlast dann von Trapezlasten verteilt
                        cur_slab10Load *= wcs.UnitLoad * (w.Length / 100.0) * multiplier;
                        // In unitLoad mode the roof loads follow the same unit-load share as the
                        // slab loads.
                        cur_slab11Load *= wcs.UnitLoad * (w.Length / 100.0) * multiplier;
                    }
                    // Values are added in the same order as the columns above; a value left out or
                    // added in the wrong order would put a number under the wrong caption.
                    fy.Add((topSlab.SelfWeight1 + topSlab.SelfWeight2) * wcs.UnitLoad * (w.Length / 100.0) * multiplier);            // Eigengewicht der obersten Decke
                    fy.Add(topSlab.LiveLoad1 * wcs.UnitLoad * (w.Length / 100.0) * multiplier);            // Verkehrslast der obersten Decke
                    fy.Add(cur_slab10Load);     // Eigengewicht Dach
                    if (topSlab.UseSecondLiveLoad)
                    {
                        fy.Add(cur_slab11Load);     // Verkehrslast auf Dach
                    }
                    // Wenn es Zwischendecken gibt
                    if ((building.floors.Count > 1) && (building.floors.IndexOf(f) < (building.floors.Count - 1)))
                    {
                        // The multiplier counts the slabs above floor f. Example: with 4 floors
                        // and f at index 1, the factor is 4 − 1 − 1 = 2. The intermediate slab
                        // load comes from floor 0's slab material.
                        fy.Add(building.floors[0].slab.Material.SelfWeight * wcs.UnitLoad * (w.Length / 100.0) * multiplier * (building.floors.Count - 1 - building.floors.IndexOf(f)));
                        fy.Add(building.floors[0].slab.Material.LiveLoad * wcs.UnitLoad * (w.Length / 100.0) * multiplier * (building.floors.Count - 1 - building.floors.IndexOf(f)));
                    }
                    // Eigenlast der darüberstehenden Wänden
                    fy.Add(wcs.NormalForceFootFromWalls);

                    values.Add(fy);
                }

                // Tabellen-Einheiten
                List<reportGeneration.ColDesc> u = new List<reportGeneration.ColDesc>();
                // A single unit-row cell spans every column of the table.
                u.Add(new reportGeneration.ColDesc(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Wandfuss, colDescs.Count));
                // Tabellenbericht erstellen
                reportGeneration.TableReport distrReport = new reportGeneration.TableReport();
                distrReport.SetData(values, "tableStyleGrayWhiteBorderUnitRow", colDescs, u);
                distrReport.CreateTable();
                // Bericht anfügen
                this.AddSubreport(distrReport);

                // Stützenfuß
                if ((wallId <= -1) && (f.supports.Count > 0))
                {
                    // Supports get roof columns only in unitLoad mode, so the column count runs
                    // from 2 to 6.
                    rowCtWidth = 214;
                    colCount = 2;   // eigene Last + Verkehrslast des Stützenfußes, eigenes Gewicht + Verkehrslast des Daches (AUS Decken, also nur treffend bei Trapezfaktoren...)
                    if (building.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad)
                    {
                        colCount++;
                        if (topSlab.UseSecondLiveLoad) colCount++;
                    }
                    // falls es Zwischendecken gibt
                    if ((building.floors.Count > 1) && (building.floors.IndexOf(f) < (building.floors.Count - 1))) colCount += 2;    // + Zwischendecken-Eigengewicht + Zwischendecken-Verkehrslast

                    // The fixed name and colour cells take 180 + 20 = 200, and the load columns
                    // share about 1600. Example: 3 columns get 533 each, which is 1599.
                    if (colCount == 2)
                    {
                        rowCtWidth = 799;
                    }
                    else if (colCount == 3)
                    {
                        rowCtWidth = 533;
                    }
                    else if (colCount == 4)
                    {
                        rowCtWidth = 399;
                    }
                    else if (colCount == 5)
                    {
                        rowCtWidth = 319;
                    }
                    else if (colCount == 6)
                    {
                        rowCtWidth = 266;
                    }

                    colDescs = new List<reportGeneration.ColDesc>();
                    colDescs.Add(new reportGeneration.ColDesc(180, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Stuetze, string.Empty, 0, string.Empty, TextAlignment.MiddleLeft));
                    colDescs.Add(new reportGeneration.ColDesc(20, string.Empty, string.Empty, 1, string.Empty, TextAlignment.MiddleLeft));
                    // 1. Spezifische Gewichtskraft des Daches
                    colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke, "[kN]", 2, "{0:f2}", TextAlignment.MiddleRight));
                    // Verkehrslast Decke
                    colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke, "[kN]", 3, "{0:f2}", TextAlignment.MiddleRight));
                    idx = 4;
                    if (building.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad)
                    {
                        // Dachlast
                        colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Eigengewicht_Dach, "[kN]", idx, "{0:f2}", TextAlignment.MiddleRight));
                        idx++;
                        // 2. Verkehrslast des Daches
                        if (topSlab.UseSecondLiveLoad)
                        {
                            colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Verkehrslast_Dach, "[kN]", idx, "{0:f2}", TextAlignment.MiddleRight));
                            idx++;
                        }
                    }
                    // Gewichtslast der Zwischendecken
                    if ((building.floors.Count > 1) && (building.floors.IndexOf(f) < (building.floors.Count - 1)))
                    {
                        colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken, "[kN]", idx, "{0:f2}", TextAlignment.MiddleRight));
                        idx++;
                        colDescs.Add(new reportGeneration.ColDesc(rowCtWidth, Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken, "[kN]", idx, "{0:f2}", TextAlignment.MiddleRight));
                        idx++;
                    }

                    values = new List<List<object>>();

                    // Support loads use the unit load times the multiplier with no length factor,
                    // because a support's UnitLoad already counts whole in the slab sum.
                    foreach (Support sup in f.supports)
                    {
                        List<object> fy = new List<object>();
                        fy.Add(sup.NameText);
                        // The support colour comes from the same wallColors table, through the
                        // support-specific lookup.
                        fy.Add(Basics.GetSupportMaterialColor(opts.wallColors, sup.Material.Id));
                        fy.Add((topSlab.SelfWeight1 + topSlab.SelfWeight2) * sup.UnitLoad * multiplier);            // Eigengewicht der obersten Decke
                        fy.Add(topSlab.LiveLoad1 * sup.UnitLoad * multiplier);            // Verkehrslast der obersten Decke
                        if (building.RoofLoadDistrMode == Building.RoofLoadDistributionMode.unitLoad)
                        {
                            fy.Add(topSlab.RoofSelfWeight * sup.UnitLoad * multiplier);     // Eigengewicht Dach
                            if (topSlab.UseSecondLiveLoad)
                            {
                                fy.Add(topSlab.LiveLoad2 * sup.UnitLoad * multiplier);     // Verkehrslast auf Dach
                            }
                        }
                        // Wenn es Zwischendecken gibt
                        if ((building.floors.Count > 1) && (building.floors.IndexOf(f) < (building.floors.Count - 1)))
                        {
                            fy.Add(building.floors[0].slab.Material.SelfWeight * sup.UnitLoad * multiplier * (building.floors.Count - 1 - building.floors.IndexOf(f)));
                            fy.Add(building.floors[0].slab.Material.LiveLoad * sup.UnitLoad * multiplier * (building.floors.Count - 1 - building.floors.IndexOf(f)));
                        }

                        values.Add(fy);
                    }

                    // Tabellen-Einheiten
                    u = new List<reportGeneration.ColDesc>();
                    u.Add(new reportGeneration.ColDesc(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Stuetzenfuss, colDescs.Count));
                    // Tabellenbericht erstellen
                    distrReport = new reportGeneration.TableReport();
                    distrReport.SetData(values, "tableStyleGrayWhiteBorderUnitRow", colDescs, u);
                    distrReport.CreateTable();
                    // Bericht anfügen
                    this.AddSubreport(distrReport);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit dispose and leaves the rest to
            // the base report.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_ForceDistr_DIN_EN_2D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_ForceDistr_DIN_EN_2D
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
