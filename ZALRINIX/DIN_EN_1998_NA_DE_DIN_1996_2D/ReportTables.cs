/*
 * Row classes for the report tables: each wraps model objects and exposes read-only properties as
 * the row's values, computing sums, ratios and direction-dependent picks at read time instead of
 * storing them. Several classes take a dir string, where "x" selects the X value and any other
 * string selects the Y value. The CustomRowHandler overrides adjust a row after it is built, by
 * marking a cell, inserting a panel or bolding the last cell, and each one swallows its own
 * errors. Properties cast CalcVals and NormVals, so those objects must be of the cast types
 * whenever a property is read.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DIN_EN_1998_NA_DE_basics;
using ZALRINIX.Properties;
using reportGeneration;
using Text_DIN_EN_1998_NA_DE_common = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common;

namespace ZALRINIX
{
   /// <summary>
   /// Row for the effective-length check of one wall; the building is used only for the
   /// earthquake-zone lookup in LambdaMax.
   /// </summary>
   public class EffectiveLengthData : TableData
   {
      Wall w;
      int[] wallColors;
      Building b;
      public EffectiveLengthData(Wall w, Building b, int[] colors)
      {
         this.w = w;
         this.wallColors = colors;
         this.b = b;
      }
      public string Name { get { return w.NameText; } }
      public Color Color { get { return Basics.GetMaterialColor(wallColors, w.Material.Id); } }
      /// <summary>
      /// Joins the bracing-wall entries with a "w" prefix and comma separators; entries 3 and 7
      /// give "w3, w7", and an empty list gives "-".
      /// </summary>
      public string Haltend
      {
         get
         {
            string text = "";
            for (int i = 0; i < ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).BracingWalls.Count; i++)
            {
               text += "w" + ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).BracingWalls[i];
               if (i < ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).BracingWalls.Count - 1)
                  text += ", ";
            }
            if (text == "")
               text = "-";
            return text;
         }
      }
      public int Gehalten { get { return ((DIN_EN_CompSpecifics_Wall)w.CalcVals).origBracingCount; } }
      public int RechGehalten { get { return ((DIN_EN_CompSpecifics_Wall)w.CalcVals).bracingCount; } }
      public double Lw { get { return ((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLength; } }
      public double Hef { get { return ((DIN_EN_CompSpecifics_Wall)w.CalcVals).h_k; } }
      public int Tef { get { return w.Width; } }
      /// <summary>
      /// Effective height times 1000, divided by the wall width; h_k 2.5 and Width 250 give 2500 /
      /// 250 = 10. Because this is double division, Width 0 yields infinity instead of throwing.
      /// </summary>
      public double LambdaVorh { get { return ((DIN_EN_CompSpecifics_Wall)w.CalcVals).h_k * 1000 / w.Width; } }
      /// <summary>
      /// Limit by earthquake zone: 1 gives 27, 2 gives 18 and 3 gives 15. Any other zone, including
      /// 0, gives 0.
      /// </summary>
      public double LambdaMax
      {
         get
         {
            int _lambdaMax = 0;
            if (((BuildingDIN_EN_1998_NA_DE_base)b).EQZone == 1)
            {
               _lambdaMax = 27;
            }
            else if (((BuildingDIN_EN_1998_NA_DE_base)b).EQZone == 2)
            {
               _lambdaMax = 18;
            }
            else if (((BuildingDIN_EN_1998_NA_DE_base)b).EQZone == 3)
            {
               _lambdaMax = 15;
            }
            return _lambdaMax;
         }
      }
      /// <summary>
      /// Appends "*" to the fifth cell (index 4) when this row's own wall failed the length check;
      /// the data parameter is not read. A row with fewer than five cells, or a CalcVals of another
      /// type, is left unchanged by the empty catch.
      /// </summary>
      public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
      {
         try
         {
            if (((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLengthFailed)
            {
               var cell = row.Cells[4];
               cell.Text += "*";
            }
         }
         catch (Exception){}
      }
   }
   /// <summary>
   /// Row of horizontal floor forces. A floor index of -1 (the default) or any other negative value
   /// makes this the totals row.
   /// </summary>
   public class FloorForcesRepData : TableData
   {
      BuildingDIN_EN_1998_NA_DE_base b;
      int floor = -1;
      public FloorForcesRepData(BuildingDIN_EN_1998_NA_DE_base b, int floor)
      {
         this.b = b;
         this.floor = floor;
      }
      /// <summary>
      /// A negative index shows "Σ"; any other index shows the 1-based floor number, so floor 0
      /// shows "1".
      /// </summary>
      public string Floor
      {
         get
         {
            if (floor < 0)
               return "Σ";
            else
               return string.Format("{0}", floor + 1);
         }
      }
      /// <summary>
      /// The totals row sums ForceByHeightX over all floors, so 120 + 80 gives 200; a floor row
      /// returns only its own value. An index at or beyond the floor count throws on read.
      /// </summary>
      public double ForceX
      {
         get {
            if (floor < 0)
            {
               double forceX = 0;
               for (int i = 0; i < b.floors.Count; ++i)
               {
                  forceX += ((DIN_EN_CompSpecifics_Floor)b.floors[i].CalcVals).ForceByHeightX;
               }
               return forceX;
            }
            return ((DIN_EN_CompSpecifics_Floor)b.floors[floor].CalcVals).ForceByHeightX;
         }
      }
      /// <summary>
      /// Same scheme as ForceX, for the Y direction.
      /// </summary>
      public double ForceY
      {
         get
         {
            if (floor < 0)
            {
               double forceY = 0;
               for (int i = 0; i < b.floors.Count; ++i)
               {
                  forceY += ((DIN_EN_CompSpecifics_Floor)b.floors[i].CalcVals).ForceByHeightY;
               }
               return forceY;
            }
            return ((DIN_EN_CompSpecifics_Floor)b.floors[floor].CalcVals).ForceByHeightY;
         }
      }
      /// <summary>
      /// The totals row gets the reversed bottom image; every floor row gets the floor image.
      /// </summary>
      public Bitmap FloorImage
      {
         get
         {
            if (floor < 0)
               return Properties.ImageResource.Bottom_reverse;
            return Properties.ImageResource.Floor;
         }
      }
      /// <summary>
      /// Puts an empty, borderless panel 80 high and as wide as the first cell into that cell.
      /// </summary>
      public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
      {
         try
         {
            var panel = new XRPanel();
            row.Cells[0].Controls.Add(panel);
            panel.WidthF = row.Cells[0].WidthF;
            panel.HeightF = 80;
            panel.Borders = DevExpress.XtraPrinting.BorderSide.None;
         }
         catch (Exception) { }
      }
   }
   /// <summary>
   /// One row of the modal-analysis summary. dir "x" reads the X period, ground acceleration and
   /// lambda; any other value reads the Y ones.
   /// </summary>
   public class ModalAnalysisData : TableData
   {
      BuildingDIN_EN_1998_NA_DE_base building;
      string dir = "";
      public ModalAnalysisData(BuildingDIN_EN_1998_NA_DE_base building, string dir)
      {
         this.building = building;
         this.dir = dir;
      }
      public string Desc { get { return dir; } }
      public double T1 { get { if(dir == "x"){ return building.PeriodX;} 
         else { return building.PeriodY;} } }
      public double Sd { get {if(dir == "x"){return building.GroundAccelerationX;} 
         else { return building.GroundAccelerationY;}} }
      public double Lambda { get { if (dir == "x") { return building.lambdaX; } else { return building.lambdaY; } } }
      /// <summary>
      /// Identical for both directions: the sum of EquivalentMass over all floors.
      /// </summary>
      public double Mass
      {
         get
         {
            double mass = 0;
            foreach (var floor in building.floors)
            {
               mass += ((DIN_EN_CompSpecifics_Floor)floor.CalcVals).EquivalentMass;
            }
            return mass;
         }
      }
      /// <summary>
      /// Sums the per-floor forces of the chosen direction, giving the same total as the Σ row of
      /// FloorForcesRepData for that direction.
      /// </summary>
      public double Fb
      {
         get
         {
            double fb = 0;
            if(dir == "x")
            {
               foreach (var floor in building.floors)
               {
                  fb += ((DIN_EN_CompSpecifics_Floor)floor.CalcVals).ForceByHeightX;
               }
            }else
            { 
               foreach (var floor in building.floors)
               {
                  fb += ((DIN_EN_CompSpecifics_Floor)floor.CalcVals).ForceByHeightY;
               }
            }
            return fb;
         }
      }
      /// <summary>
      /// Bolds the last cell of the row, keeping the font family and size of the cell's current
      /// font.
      /// </summary>
      public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
      {
         try
         {
            var cell = row.Cells[row.Cells.Count - 1];
            cell.Font = new Font(cell.Font, FontStyle.Bold);
         }
         catch (Exception) { }
      }
   }
   /// <summary>
   /// Eccentricities of one floor: dir "x" uses the X values, any other value the Y values.
   /// </summary>
   public class ExcentricitiesData_DIN_EN_2D : TableData
   {
      DIN_EN_CompSpecifics_Floor fVals;
      string dir = "";
      public ExcentricitiesData_DIN_EN_2D(DIN_EN_CompSpecifics_Floor fVals, string dir)
      {
         this.fVals = fVals;
         this.dir = dir;
      }
      public string Desc { get { return dir; } }
      public double E0 { get 
         { 
            if(dir == "x")
            {
               return fVals.RealExcentricityX;
            }
            else
            {
               return fVals.RealExcentricityY;
            }
         } }
      public double E1 { get
         {
            if (dir == "x")
            {
               return fVals.RandomExcentricityX;
            }
            else
            {
               return fVals.RandomExcentricityY;
            }
         }
      }
      public double E2
      {
         get
         {
            if (dir == "x")
            {
               return fVals.ExtraExcentricityX;
            }
            else
            {
               return fVals.ExtraExcentricityY;
            }
         }
      }
      /// <summary>
      /// Emin = 0.5·E0 − E1; E0 0.8 and E1 0.3 give 0.1. The result is negative whenever E1 exceeds
      /// half of E0.
      /// </summary>
      public double Emin { get
         {
            if (dir == "x")
            {
               return 0.5 * fVals.RealExcentricityX - fVals.RandomExcentricityX;
            }
            else
            {
               return 0.5 * fVals.RealExcentricityY - fVals.RandomExcentricityY;
            }
         }
      }
      /// <summary>
      /// Emax = E0 + E1 + E2; 0.8 + 0.3 + 0.2 gives 1.3.
      /// </summary>
      public double Emax { get {
            if (dir == "x")
            {
               return fVals.RealExcentricityX + fVals.RandomExcentricityX + fVals.ExtraExcentricityX;
            }
            else
            {
               return fVals.RealExcentricityY + fVals.RandomExcentricityY + fVals.ExtraExcentricityY;
            }
        } }
   }
   /// <summary>
   /// Centroid and stiffness-midpoint coordinate of one floor for the direction named by dir, where
   /// any value other than "x" reads Y.
   /// </summary>
   public class MassPointData_DIN_EN_2D : TableData
   {
      DIN_EN_CompSpecifics_Floor fVals;
      string dir = "";
      public MassPointData_DIN_EN_2D(DIN_EN_CompSpecifics_Floor fVals, string dir)
      {
         this.fVals = fVals;
         this.dir = dir;
      }
      public string Desc { get { return dir; } }
      public double MassPoint
      {
         get
         {
            if (dir == "x")
            {
               return fVals.CentroidX;
            }
            else
            {
               return fVals.CentroidY;
            }
         }
      }
      public double StiffPoint
      {
         get
         {
            if (dir == "x")
            {
               return fVals.StiffnessMidpointX;
            }
            else
            {
               return fVals.StiffnessMidpointY;
            }
         }
      }
   }

   /// <summary>
   /// Wall-property row that rescales the wall's raw dimensions at read time.
   /// </summary>
   public class WallStiffnessData_DIN_EN_2D : TableData
   {
      DIN_EN_CompSpecifics_Wall wVals;
      Wall w;
      int[] wallColors;
      public WallStiffnessData_DIN_EN_2D(DIN_EN_CompSpecifics_Wall wVals, Wall w, int[] colors)
      {
         this.wVals = wVals;
         this.w = w;
         this.wallColors = colors;
      }
      public string Wall { get { return w.NameText; } }
      public Color Color { get { return Basics.GetMaterialColor(wallColors, w.Material.Id); } }
      /// <summary>
      /// Length is divided by 100 and width by 1000, so Length 365 gives 3.65 and Width 240 gives
      /// 0.24.
      /// </summary>
      public double Lw { get { return w.Length / 100.0; } }
      public double T { get { return w.Width / 1000.0; } }
      public double Xs { get { return wVals.CentroidX; } }
      public double Ys { get { return wVals.CentroidY; } }
      /// <summary>
      /// Subtracts a quarter turn from the normal angle and converts it to degrees; a normal angle
      /// of π gives (π − π/2)·180/π = 90.
      /// </summary>
      public double Alpha { get { return (w.NormalAngle - Math.PI / 2) * 180 / Math.PI; } }
      public double Iew { get { return wVals.ReducedMomentOfInertia; } }
      public double Eiew { get { return wVals.BendingStiffness_; } }
   }
   /// <summary>
   /// Stores the extreme values passed in by the caller; only the name and colour are read from the
   /// wall.
   /// </summary>
   public class MinMaxData : TableData
   {
      Wall w;
      int[] wallColors;
      double nedMin, nedMax, vedMax, medMax;
      public MinMaxData(Wall w, int[] colors, double nedMin, double nedMax, double vedMax, double medMax)
      {
         this.w = w;
         this.wallColors = colors;
         this.nedMin = nedMin;
         this.nedMax = nedMax;
         this.vedMax = vedMax;
         this.medMax = medMax;
      }
      public string Wall { get { return w.NameText; } }
      public Color Color { get { return Basics.GetMaterialColor(wallColors, w.Material.Id); } }
      public double NedMin { get { return nedMin; } }
      public double NedMax { get { return nedMax; } }
      public double VedMax { get { return vedMax; } }
      public double MedMax { get { return medMax; } }

   }
   /// <summary>
   /// Earthquake resultants of one wall at foot, middle and head, read from the wall's calculation
   /// values each time a property is accessed.
   /// </summary>
   public class StressResultantsEQ : TableData
   {
      DIN_EN_CompSpecifics_Wall wVals;
      Wall w;
      int[] wallColors;
      public StressResultantsEQ(DIN_EN_CompSpecifics_Wall wVals, Wall w, int[] colors)
      {
         this.wVals = wVals;
         this.w = w;
         this.wallColors = colors;
      }
      public string Wall { get { return w.NameText; } }
      public Color Color { get { return Basics.GetMaterialColor(wallColors, w.Material.Id); } }
      public double NedFoot { get { return wVals.NormalForceFoot; } }
      public double VedFoot { get { return wVals.ShearForceFoot; } }
      public double MedFoot { get { return wVals.MomentumFoot; } }
      public double NedMiddle { get { return wVals.NormalForceMiddle; } }
      public double VedMiddle { get { return wVals.ShearForceMiddle; } }
      public double MedMiddle { get { return wVals.MomentumMiddle; } }
      public double NedTop { get { return wVals.NormalForceHead; } }
      public double VedTop { get { return wVals.ShearForceMiddle; } }
      public double MedTop { get { return wVals.MomentumHead; } }

   }
   /// <summary>
   /// Wind resultants of one wall for the positive and negative cases at foot and middle, with no
   /// head values and no normal forces.
   /// </summary>
   public class StressResultantsWind : TableData
   {
      DIN_EN_CompSpecifics_Wall wVals;
      Wall w;
      int[] wallColors;
      public StressResultantsWind(DIN_EN_CompSpecifics_Wall wVals, Wall w, int[] colors)
      {
         this.wVals = wVals;
         this.w = w;
         this.wallColors = colors;
      }
      public string Wall { get { return w.NameText; } }
      public Color Color { get { return Basics.GetMaterialColor(wallColors, w.Material.Id); } }
      public double VedFoot { get { return wVals.ShearForceWindFoot; } }
      public double MedFoot { get { return wVals.MomentumWindFoot; } }
      public double VedMiddle { get { return wVals.ShearForceWindMiddle; } }
      public double MedMiddle { get { return wVals.MomentumWindMiddle; } }
      public double VedFootNeg { get { return wVals.ShearForceWindFootNeg; } }
      public double MedFootNeg { get { return wVals.MomentumWindFootNeg; } }
      public double VedMiddleNeg { get { return wVals.ShearForceWindMiddleNeg; } }
      public double MedMiddleNeg { get { return wVals.MomentumWindMiddleNeg; } }
   }

}
