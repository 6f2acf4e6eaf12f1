/*
 * Runs the rule-based earthquake check for masonry buildings under DIN EN 1998-1/NA. It customises
 * the building tree, the earthquake dialog, the materials, the plan drawing and the report tree
 * for this norm. doCalc handles only a single floor plan. It analyses floor 0 (effective lengths,
 * mass distribution, midpoints, stiffness and equivalent masses) and copies the results to the
 * upper floors. It then builds or refreshes the building's simple-evidence item list and shows the
 * evidence dialog. The static condition methods (wallArea, parallelWalls, moment and others) are
 * attached to those items, find other items by id and read the CalcVals that doCalc filled. The
 * nested DIN_EN_NA_Tables class holds the minimum wall-area ratios and moment factors by storey,
 * SFK class and reference acceleration, and interpolates between them.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZALRINIX.Properties;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using reportGeneration;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
  /// <summary>
  /// Implements norm DIN 1998-1/NA (2020) for constructive method.
  /// </summary>
  public class DIN_EN_1998_NA_DE_konstruktiv : DIN_EN_1998_NA_DE_basics
  {
    #region Construction

    /// <summary>
    /// Setup the instance
    /// </summary>
    public DIN_EN_1998_NA_DE_konstruktiv()
    {
      // Runs InitNorm first, then loads the saved globals, then overwrites the resistance method,
      // the effective length method and the masonry type. Those three therefore always start from
      // these defaults, whatever the loaded file held. Any exception in this sequence is
      // swallowed, which can leave the instance only partly set up.
      try
      {
        InitNorm();

        //Settings of main norm class
        _globalsEnabled = true;

        //Specific settings for this norm class
        //Initialize the instance of the global settings of norm. Load previously saved settings from user settings file/profile.
        globalSettingsFile = Basics.UserPath + "\\DIN1998_NA_DE_2020_konstr.ini.xml"; //UserPath is a static property of Basics
        // Deserialises with the shared DIN_EN_1998_NA_DE_globals type, so the file at
        // globalSettingsFile must contain that type. The casts to it below rely on this.
        loadGlobalSettings(typeof(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals)); //IMPORTANT: Always remember to enter your globals class as parameter for correct deserialization, settings may be lost otherwise!

        //DIN_EN1998_NA_DE
        ((DIN_EN_1998_NA_DE_globals)_globalSettings).ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.bendingTheory; //default method "bending theory"
        ((DIN_EN_1998_NA_DE_globals)_globalSettings).EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_plusGeometry; //default: "DIN + Geometry"
        ((DIN_EN_1998_NA_DE_globals)_globalSettings).masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.Porenbeton;
      }
      catch (Exception) {/* Errorhandling has to be placed here, because an exception here would be rather uncomfortable. */}
    }

    protected override void InitNorm()
    {
      try
      {
        // The base call fills buildingTreeElems. The three RemoveAt calls then drop its last three
        // entries, so they assume the base list has at least three. The four entries appended
        // afterwards become the last rows of the tree.
        base.InitNorm(); //Do not forget to call the method of the base norm class!

        //Remove unused tree list entries, add entries for art der gebrauchslast, SaP(R), Untergrundtyp, Verhaltensbeiwerte
        buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);
        buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);
        buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);
        // Only the use-type row is a building entry and passes true. The three earthquake rows
        // that follow are SapR, subsoil and behaviour factors, and GiveEQFormVals returns its
        // three values in this same order.
        buildingTreeElems.Add(new TreeListEntry(Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten, DevExpress.Utils.HorzAlignment.Center, true, TreeListEntry.entryType.building));
        buildingTreeElems.Add(new TreeListEntry(Text_DIN_EN_1998_common.BuildingTreeEntry_SapR, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
        buildingTreeElems.Add(new TreeListEntry(Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
        buildingTreeElems.Add(new TreeListEntry(Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwerte, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
      }
      catch (Exception) {/* Errorhandling has to be placed here, because an exception here would be rather uncomfortable. */}
    }

    protected override void InitBuilding(Building b)
    {
      try
      {
        base.InitBuilding(b); //Do not forget to call the method of the base norm class!

        // The cast throws for any building that is not a BuildingDINEN1998_konstr. The catch
        // absorbs that after the base initialisation has already run.
        BuildingDINEN1998_konstr ec8b = (BuildingDINEN1998_konstr)b;
      }
      catch (Exception) {/* Errorhandling has to be placed here, because an exception here would be rather uncomfortable. */}
    }

    public override string Description
    {
      get { return Text_DIN_EN_1998_NA_DE_2020_konstruktiv.DINEN1998_konstruktiv_Description; }
    }

    public override List<KeyValuePair<String, String>> UsedNorms
    {
      get
      {
        // Builds a new list on every read, in the fixed order Norm1 to Norm4. A pair is added only
        // when the norm's name text is not empty, and it pairs that name with its value text.
        List<KeyValuePair<string, string>> tmp = new List<KeyValuePair<string, string>>();
        if (NormDesc.DIN1998_SE_2020_Norm1 != "")
        {
          tmp.Add(new KeyValuePair<string, string>(
            NormDesc.DIN1998_SE_2020_Norm1, NormDesc.DIN1998_SE_2020_Norm1Val));

        }
        if (NormDesc.DIN1998_SE_2020_Norm2 != "")
        {
          tmp.Add(new KeyValuePair<string, string>(
            NormDesc.DIN1998_SE_2020_Norm2, NormDesc.DIN1998_SE_2020_Norm2Val));
        }
        if (NormDesc.DIN1998_SE_2020_Norm3 != "")
        {
          tmp.Add(new KeyValuePair<string, string>(
            NormDesc.DIN1998_SE_2020_Norm3, NormDesc.DIN1998_SE_2020_Norm3Val));
        }
        if (NormDesc.DIN1998_SE_2020_Norm4 != "")
        {
          tmp.Add(new KeyValuePair<string, string>(
            NormDesc.DIN1998_SE_2020_Norm4, NormDesc.DIN1998_SE_2020_Norm4Val));
        }

        return tmp;
      }
    }


    /// <summary>
    /// Gets wether only a single floor plan is used for all floors.
    /// </summary>
    public override bool singleFloorPlanOnly
    {
      get { return true; }
    }

    /// <summary>
    /// Gets wether only the simple evidence can be carried out.
    /// </summary>
    public override bool simpleEvidenceOnly
    {
      get { return false; }
    }

    /// <summary>
    /// Gets the list of strings describing the simple evidence.
    /// </summary>
    public override string[] EvidenceDescription
    {
      get { return new string[] { NormDesc.DIN1998_SE_2020_EvDescMain }; }
    }

    #endregion

    #region Method Wrappers

    /// <summary>
    /// Gets a new(default) building.
    /// </summary>
    /// <returns></returns>
    public override Building GiveInitBuilding()
    {
      BuildingDINEN1998_konstr b = new BuildingDINEN1998_konstr();
      // Calls the base InitBuilding directly rather than the override in this class, so the new
      // building gets only the base defaults.
      base.InitBuilding(b);
      return b;
    }

    /// <summary>
    /// Gets a form for the input of earthquake relevant building values.
    /// </summary>
    /// <param name="b">Building for which earthquake relevant values are to be entered.</param>
    /// <returns>Form for entering values.</returns>
    public override Form GiveEQForm(Building b)
    {
      // check if hardlock is available and registered correct, currently valid only for norm classes licenced with external library
      if (!hasValidLicense())
        return null;

      // Reached only with a valid licence; otherwise null is returned above, so callers must cope
      // with a missing form. The cast requires a BuildingDINEN1998_konstr.
      BuildingDINEN1998_konstr bEc8b = (BuildingDINEN1998_konstr)b;
      // Passes the building's current values as the dialog's starting state, with the set suffixed
      // 4149 alongside the plain set. UpdateBuildingEQVals later copies the edited values back
      // into the same properties. The literal flags are passed as they stand.
      return new EQZoneDialog_2020(bEc8b.SpectrumType, bEc8b.SignificanceCategory, bEc8b.SignificanceFactor, (float)bEc8b.ViscousDamping, bEc8b.BedrockClass, bEc8b.SubSoilClass, bEc8b.LongVal, bEc8b.LatVal, bEc8b.Town, bEc8b.Street, (double)bEc8b.Sapr, bEc8b.Factor_q_x, bEc8b.Factor_q_y, true, true, true, bEc8b.Spectrum_expandedPlateau, CanCustomSpectrum, bEc8b.CustomSpectrum, bEc8b.EQZone, (float)bEc8b.ViscousDamping4149, bEc8b.BedrockClass4149, bEc8b.SubSoilClass4149, bEc8b.Factor_q_x4149, bEc8b.Factor_q_y4149, bEc8b.Spectrum_expandedPlateau4149, false, true, false);
    }

    /// <summary>
    /// Gets some earthquake relevant values from the building object to fill them in a form.
    /// </summary>
    /// <param name="dlg">Values wanted form.</param>
    /// <returns>Array of objects, which can be converted to a string and be shown in a control.</returns>
    public override object[] GiveEQFormVals(Form dlg)
    {
      // Returns three values matching, in order, the three earthquake rows added in InitNorm: SapR
      // with three decimals, the subsoil text, and both behaviour factors joined by a semicolon.
      // Whether values or the no-earthquake text is returned depends on EqActivated, which reads
      // Global.building, not the dialog.
      EQZoneDialog_2020 rDlg = (EQZoneDialog_2020)dlg;
      if (EqActivated)
      {
        return new object[]
        {
          String.Format("{0:f3}", rDlg.SapR),
          rDlg.UgData,
          String.Format("{0}; {1}", rDlg.Factor_q_x, rDlg.Factor_q_y),
        };
      }
      else
      {
        return new object[]
        {
          Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben,
          Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben,
          Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben,
        };
      }



    }

    public override void UpdateBuildingEQVals(Form dlg, Building b)
    {
      try
      {
        EQZoneDialog_2020 rdlg = (EQZoneDialog_2020)dlg;
        // Both casts must succeed. The second checks that the runtime type is
        // BuildingDINEN1998_konstr before viewing it through its base type. The assignments run
        // top to bottom: if one throws, those before it stay applied and the rest are skipped
        // without notice.
        BuildingDIN_EN_1998_base bEc8b = (BuildingDIN_EN_1998_base)(BuildingDINEN1998_konstr)b;
        bEc8b.UgIndex = rdlg.UgIndex;
        bEc8b.BedrockClass = rdlg.Bedrock;
        bEc8b.SubSoilClass = rdlg.Subsoil;
        bEc8b.Sapr = rdlg.SapR;
        bEc8b.Street = rdlg.Street;
        bEc8b.Town = rdlg.Town;
        bEc8b.LongVal = rdlg.LongVal;
        bEc8b.LatVal = rdlg.LatVal;
        bEc8b.ViscousDamping = rdlg.ViscDamp;
        bEc8b.Spectrum_expandedPlateau = rdlg.Spectrum_ExpandedPlateau;
        bEc8b.CustomSpectrum = rdlg.CustomSpectrum;
        bEc8b.Factor_q_x = rdlg.Factor_q_x;
        bEc8b.Factor_q_y = rdlg.Factor_q_y;
        // EqActivated reads ForceEq. At a ground acceleration Ag of 0.5 or less, the earthquake
        // check stays on only when this flag is set.
        bEc8b.ForceEq = rdlg.ForceEq;
        bEc8b.SpectrumType = rdlg.SpectrumType;
        bEc8b.EQZone = rdlg.EqZone;
        bEc8b.BedrockClass4149 = rdlg.Bedrock4149;
        bEc8b.SubSoilClass4149 = rdlg.Subsoil4149;
        bEc8b.Factor_q_x4149 = rdlg.Factor_q_x4149;
        bEc8b.Factor_q_y4149 = rdlg.Factor_q_y4149;
        bEc8b.ViscousDamping4149 = rdlg.ViscDamp4149;
        bEc8b.Spectrum_expandedPlateau4149 = rdlg.Spectrum_ExpandedPlateau4149;
      }
      catch (Exception)
      {

      }
    }

    public override object GiveBuildingVal(string descr, Building b)
    {
      // Finds the requested row by its display text, so descr must equal one of the resource
      // strings exactly. Each matched branch returns, so any other text ends in the base class
      // fallback at the end.
      BuildingDINEN1998_konstr bEc8b = (BuildingDINEN1998_konstr)b;
      if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten)
      {
        // A UseType of 0 gives null, which leaves the cell empty; any other value is returned
        // unchanged.
        if (bEc8b.UseType != 0)
          return bEc8b.UseType;
        else
          return null;
      }
      if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_SapR)
      {
        if (EqActivated)
          return string.Format("{0:f3}", bEc8b.Sapr);
        else
          return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
      }
      if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp)
      {
        if (EqActivated)
          return bEc8b.UgData;
        else
          return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
      }
      if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_viskoseDaempfung)
      {
        // The p1 format multiplies by 100 and keeps one decimal, so 0.05 is shown as 5.0 percent.
        // The separator and the placement of the percent sign follow the current culture.
        if (EqActivated)
          return string.Format("{0:p1}", bEc8b.ViscousDamping);
        else
          return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
      }
      if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwerte)
      {
        if (EqActivated)
          return string.Format("{0}; {1}", bEc8b.Factor_q_x, bEc8b.Factor_q_y);
        else
          return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
      }
      else
        return base.GiveBuildingVal(descr, b);
    }

    /// <summary>
    /// Gets a dialog for entering the number of floors in building.
    /// </summary>
    /// <param name="b">Building in which the number of floors are to be entered.</param>
    /// <returns>Form for the number of floors.</returns>
    public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
    {
      // Starts the dialog with the current floor count and this norm's single-plan flag.
      return new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
    }

    public override List<SlabControls> getSlabControlsNotToEnable()
    {
      // Returns a new list on each call. Only the Ueberzahnung slab control is listed as not to be
      // enabled.
      return new List<SlabControls>(new SlabControls[] { SlabControls.EnableUeberzahnung });
    }

    public override Form giveGlobalSettingsDlg()
    {
      return new DIN_EN_1998_NA_DE_2020_konstr_globalsDlg(this);
    }

    public override List<Type> getUsableMaterialTypes()
    {
      // These are the material types offered by this norm; every default returned by
      // getStandardMaterialType is one of them.
      return new List<Type>(new Type[] { typeof(MaterialSimpleMasonry_DIN_EN), 
        typeof(MaterialSupport),
        typeof(MaterialSlabConcreteDIN_EN_NA_DE), 
        typeof(MaterialRoofConcreteDIN_EN_NA_DE), 
        typeof(MaterialCommonMasonryDIN_EN), 
        typeof(MaterialSupportConcreteDIN_EN_NA_DE),
        typeof(MaterialDIN_EN_1996_NA_DE_v2),
        typeof(MaterialLicencedMasonryDIN_EN)
      });
    }

    public override Type getStandardMaterialType(Type baseType)
    {
      // Compares types exactly, so a subclass of a base type does not match. Each of the four base
      // types maps to a default. Any other type ends in an ApplicationException, which the caller
      // must handle.
      if (typeof(MaterialWall) == baseType)
      {
        return typeof(MaterialSimpleMasonry_DIN_EN);

      }
      if (typeof(MaterialSupport) == baseType)
      {
        return typeof(MaterialSupport);

      }
      if (typeof(MaterialSlab_intermediate) == baseType)
      {
        return typeof(MaterialSlabConcreteDIN_EN_NA_DE);
      }
      if (typeof(MaterialSlab_roof) == baseType)
      {
        return typeof(MaterialRoofConcreteDIN_EN_NA_DE);
      }
      else
        throw new ApplicationException(Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
    }

    public override NormWallData_EditControl_Base GiveNormWallDataControl()
    {
      return new DIN_EN_1998_NA_DE_2020_WallData_EditControl(true);
    }

    /// <summary>
    /// Gets wether globals are allowed/possible in this norm.
    /// </summary>
    public override bool canSettings
    {
      get { return false; }
    }

    /// <summary>
    /// Gets wether wall type ziegel(masonry brick wall) is preferred over other possibilities, when creating a new building with this norm
    /// </summary>
    public override bool PreferZiegel()
    {
      return true;
    }



    #endregion

    #region Function overrides

    public override XtraUserControl giveResultControl(Building b, Options options, int floor, List<int> wall, List<int> sup, bool isWall)
    {
      // The floor, wall and support selection arguments are not passed on. The control receives
      // the whole building, the element size and torsion flag from Globals, and this norm
      // instance.
      return new DIN_EN_SE_2020_ResultControl(b, options, Globals.ElemSize, Globals.UseTorsionFactor, this);
    }

    public override void DrawStiffnessPoint(Building b, int floor, Graphics g, GraphicsState gs, float xscale, float yscale)
    {
      try
      {
        // Needs the floor CalcVals that doCalc creates. Before a calculation, the cast or the
        // member access below throws, and the catch leaves the drawing as it was.
        DIN_EN_CompSpecifics_Floor fCv = (DIN_EN_CompSpecifics_Floor)b.floors[floor].CalcVals;

        Pen blue = new Pen(Color.Blue);
        Pen red = new Pen(Color.Red);
        Font captionFont = new Font("Arial", 30);

        // Scales by 100 into drawing coordinates. This reverses the division by 100 that doCalc
        // applies to floor coordinates.
        float x1 = (float)fCv.StiffnessMidpointX * 100;
        float y1 = (float)fCv.StiffnessMidpointY * 100;

        // A stiffness midpoint that could not be computed is NaN; it is drawn at -500, -500 so the
        // mark lands off the plan instead of failing. The centroid below has no such guard.
        if (float.IsNaN(x1))
          x1 = -500f;
        if (float.IsNaN(y1))
          y1 = -500f;

        float x2 = (float)fCv.CentroidX * 100;
        float y2 = (float)fCv.CentroidY * 100;

        // Returns to the caller's saved state and saves it again. Each mark then starts from the
        // same base transform, and the Restore after the first caption undoes all changes made for
        // it.
        g.Restore(gs);
        gs = g.Save();

        // Scale, translate, unscale. The offset is applied in scaled plan units, so the cross
        // lands on the point at any zoom. The cross itself is drawn in unscaled units and keeps a
        // fixed size of 8 by 8.
        Matrix tween = g.Transform.Clone();
        tween.Scale(xscale, yscale);
        tween.Translate(x1, y1);
        tween.Scale(1f / xscale, 1f / yscale);

        g.Transform = tween;
        g.DrawLine(blue, -4, -4, 4, 4);
        g.DrawLine(blue, -4, 4, 4, -4);
        // Mirrors the y axis and moves the origin half a font height back in x and one font height
        // in y, so the S caption is drawn beside the cross.
        Matrix translate = new Matrix(1, 0, 0, -1, captionFont.Height / -2, 0 + captionFont.Height);
        Matrix rotate = g.Transform.Clone();
        rotate.Multiply(translate);
        g.Transform = rotate;
        g.DrawString("S", captionFont, Brushes.Blue, 0f, 0f, StringFormat.GenericTypographic);

        g.Restore(gs);

        tween = g.Transform.Clone();
        tween.Scale(xscale, yscale);
        tween.Translate(x2, y2);
        tween.Scale(1f / xscale, 1f / yscale);

        g.Transform = tween;
        g.DrawLine(red, -4, -4, 4, 4);
        g.DrawLine(red, -4, 4, 4, -4);

        rotate = g.Transform.Clone();
        // Uses the same mirror as for S but shifts y by -4 instead of a font height, so the M
        // caption is placed differently from the S caption.
        translate = new Matrix(1, 0, 0, -1, captionFont.Height / -2, -4);
        rotate.Multiply(translate);

        g.Transform = rotate;
        g.DrawString("M", captionFont, Brushes.Red, 0f, 0f, StringFormat.GenericTypographic);

        captionFont.Dispose();
        blue.Dispose();
        red.Dispose();
      }
      catch (Exception) { }
    }

    public override bool EqActivated
    {
      get
      {
        // Reads the global current building, not a parameter. A building of any other type counts
        // as active. A SapR of exactly 0 switches the check off. An Ag of 0.5 or less keeps it on
        // only with ForceEq set, and a larger Ag always keeps it on. Example: Sapr 0.8, Ag 0.4 and
        // ForceEq false give false.
        if (!(Global.building is BuildingDINEN1998_konstr))
          return true;
        BuildingDINEN1998_konstr bEC8 = Global.building as BuildingDINEN1998_konstr;
        if (bEC8.Sapr == 0)
          return false;
        if (bEC8.Ag <= 0.5)
        {
          if (bEC8.ForceEq)
            return true;
          else
            return false;
        }
        return true;
      }
    }

    public override bool doCalc(Building b, Options opts)
    {
      // This cast sits before the try, so an InvalidCastException for another building type
      // reaches the caller instead of returning false.
      BuildingDINEN1998_konstr buildingDINEN = (BuildingDINEN1998_konstr)b;

      SimpleEvidenceDialog_v2 evidenceDialog = null;
      // Every run forces bending theory and DIN plus geometry, whatever the globals dialog or the
      // loaded settings file chose.
      try
      {
        ((DIN_EN_1998_NA_DE_globals)_globalSettings).ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.bendingTheory;
        ((DIN_EN_1998_NA_DE_globals)_globalSettings).EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_plusGeometry;

        // Cleared first so that a failed or cancelled run offers no simple-evidence report pages;
        // FillReportAvailableSettings checks this flag.
        simpleEvidenceCompleted = false;

        // Only the single-floor-plan case is calculated: floor 0 is analysed and copied to the
        // other floors. Any other layout returns false and leaves the results alone.
        if (_singleFloorPlan)
        {
          #region setup values and calculate resistances
          // must be set in order to avoid entering an array, which contains cached values and is not available at the moment
          _resultsAvailable = false;
          ResetSupportingWalls(buildingDINEN);

          foreach (Wall w in b.floors[0].walls)
          {
            // Every wall gets fresh CalcVals, dropping values from an earlier run. A wall without
            // NormVals gets the default 2020 wall data, which wallArea and moment later cast to
            // read Auflagertiefe and K_v.
            w.CalcVals = new DIN_EN_CompSpecifics_Wall();
            if (w.NormVals == null)
              w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData();
            (w.CalcVals as DIN_EN_CompSpecifics_Wall).h_k = calcDIN1053_100_EffectiveLength(buildingDINEN, b.floors[0], w);
          }

          MassDistribution massDist = new MassDistribution();
          // Distributes the floor load over walls and supports using the global element size. The
          // shares it returns are scaled by the net slab area below.
          massDist.Init((Floor)buildingDINEN.floors[0], Globals.ElemSize);
          massDist.Calc(0);

          buildingDINEN.floors[0].CalcVals = new DIN_EN_CompSpecifics_Floor();
          // Net slab area is the outline area minus every opening. Example: a 12 m by 10 m slab
          // with a 2 m by 3 m opening gives 114 m², here still in squared drawing units.
          double deckenflaeche = buildingDINEN.floors[0].slab.edgePolygon.Area();
          foreach (Polygon opening in buildingDINEN.floors[0].slab.openings)
          {
            deckenflaeche -= opening.Area();
          }

          //DIN EN 1996/NA
          for (int i = 0; i < buildingDINEN.floors[0].walls.Count; i++)
          {
            (buildingDINEN.floors[0].walls[i].CalcVals as DIN_EN_CompSpecifics_Wall).UnitLoad = massDist.walls[i] * deckenflaeche / buildingDINEN.floors[0].walls[i].Length / 100;
          }
          // Each wall's unit load is its mass share times the net area, divided by the wall length
          // and by 100. Each support's load divides the area by 10000, the same factor used
          // elsewhere to turn the squared drawing units into m². Both loops assume massDist.walls
          // and massDist.supports follow the order of the floor's lists.
          for (int i = 0; i < buildingDINEN.floors[0].supports.Count; i++)
          {
            buildingDINEN.floors[0].supports[i].UnitLoad = massDist.supports[i] * deckenflaeche / 10000;
          }
          (buildingDINEN.floors[0].CalcVals as DIN_EN_CompSpecifics_Floor).LoadAreaBorders = massDist.LoadAreaBorders;
          //Save moments of inertia
          (buildingDINEN.floors[0].CalcVals as DIN_EN_CompSpecifics_Floor).Ix = massDist.Ix_;
          (buildingDINEN.floors[0].CalcVals as DIN_EN_CompSpecifics_Floor).Iy = massDist.Iy_;
          (buildingDINEN.floors[0].CalcVals as DIN_EN_CompSpecifics_Floor).Ip = massDist.Ip_;
          //Save polar moment of intertia of the center of gravity of the load area
          (buildingDINEN.floors[0].CalcVals as DIN_EN_CompSpecifics_Floor).ls = massDist.ls_;
          //Copy calculations to other floors, needs ROD values for calculation
          SFP_CopyFirstFloor(buildingDINEN);

          // truss height is the height of all floors and ceilings for DIN 1053-100
          double trussHeightDIN1998_NA_DE = 0;
          // Total height of all storeys in metres, since Height is divided by 100. Example: three
          // storeys of 275 give 8.25. The total is passed to CalcMidpoints for every floor.
          foreach (Floor f in buildingDINEN.floors)
          {
            trussHeightDIN1998_NA_DE += (f.Height / 100d);
          }

          // Holds one pair of matrices per floor, filled by FillStiffnessMatrices in the loop
          // below. Only floor 0's torsion flag is preset to true here.
          double[,][,] HshrMatrices = new double[buildingDINEN.floors.Count, 2][,];
          (buildingDINEN.floors[0].CalcVals as DIN_EN_CompSpecifics_Floor).TorsionCondFulfilled = true;
          foreach (Floor f in buildingDINEN.floors)
          {
            //Calculate Midpoints and store in floor_1cv, valid for all floors
            CalcMidpoints(buildingDINEN, f, trussHeightDIN1998_NA_DE);

            DIN_EN_CompSpecifics_Floor currFCv = (f.CalcVals as DIN_EN_CompSpecifics_Floor);
            // Real eccentricity is the absolute distance per axis between stiffness midpoint and
            // mass centroid. Example: 6.2 and 5.0 give 1.2.
            currFCv.RealExcentricityX = Math.Abs(currFCv.StiffnessMidpointX - currFCv.CentroidX);
            currFCv.RealExcentricityY = Math.Abs(currFCv.StiffnessMidpointY - currFCv.CentroidY);

            double xSummin = 0d;
            double ySumMax = 0d;
            double xSum = double.MaxValue;
            double ySum = double.MaxValue;

            // xSummin and ySumMax end as the largest x and y of the slab outline; xSum and ySum
            // end as the smallest.
            foreach (PointF p in f.slab.edgePolygon)
            {
              xSummin = Math.Max(xSummin, p.X);
              ySumMax = Math.Max(ySumMax, p.Y);
              xSum = Math.Min(xSum, p.X);
              ySum = Math.Min(ySum, p.Y);
            }
            double dim_x = (xSummin - xSum) / 100;
            double dim_y = (ySumMax - ySum) / 100;

            // Accidental eccentricity is 5 % of the plan extent along each axis. Example: a plan
            // 12 m wide gives 0.6 m.
            currFCv.RandomExcentricityX = 0.05 * dim_x;
            currFCv.RandomExcentricityY = 0.05 * dim_y;

            CalcFlexibilityMatrix(f);

            CalcExtraExcentricities(buildingDINEN, f, dim_x, dim_y);
            FillStiffnessMatrices(buildingDINEN, f, HshrMatrices);
            // The equivalent floor masses computed here are what moment later sums from
            // EquivalentMass, so moment depends on this step.
            CalcEquFloorMass(buildingDINEN, f);
          }
          #endregion

          // The evidence items are built once per building. Later runs keep the user's answers and
          // only refresh the items that depend on SapR and material, through Update_Sapr_Values.
          if (buildingDINEN.se == null)
          {
            buildingDINEN.se = new SimpleEvidence_v2();
            Setup_SE_Conditions(buildingDINEN);
          }

          Update_Sapr_Values(buildingDINEN);

          // The dialog works on the building's se item list. The maximum values of floor 0 are
          // found just before it is shown.
          evidenceDialog = new SimpleEvidenceDialog_v2(b, buildingDINEN.se, SE_DIN_EN_2020.Evidence_Name);
          b.floors[0].findMaxValues();
          // Only a No result counts as completing the evidence. Any other result, including
          // closing the dialog, returns false and leaves _resultsAvailable false.
          if (evidenceDialog.ShowDialog() != DialogResult.No)
            return false;
          // Must run after the dialog, because it reads each item's conditionResult as set while
          // the dialog was open.
          Update_FormatString_indicies(buildingDINEN);

          _resultsAvailable = true;
          simpleEvidenceCompleted = true;
          return true;
        }
        else
        {
          return false;
        }
      }
      catch (Exception) { return false; }
      finally
      {
        // Disposes the dialog on every exit path, including the early return after the dialog was
        // closed.
        if (evidenceDialog != null)
          evidenceDialog.Dispose();
      }
    }

    public override void FillReportAvailableSettings(Building b, Options options)
    {
      // The base call sits outside the try, so its exceptions reach the caller; errors after it
      // are swallowed.
      base.FillReportAvailableSettings(b, options);
      try
      {
        ReportGenerationSetting rgs_se = null;
        ReportGenerationSetting rgs_sup = null;
        ReportGenerationSetting rgs_lastEQ = null;

        //Load Distribution EQ
        rgs_lastEQ = new ReportGenerationSetting();
        rgs_lastEQ.shortDescription = ReportCaption.Lastverteilung_EQ;
        rgs_lastEQ.longDescription = ReportCaption.Lastverteilung_EQ;
        // Ids double as layout paths. CreateLoadDistrEQPages splits them at backslashes: one part
        // draws the whole block, and a second part selects a single sub page.
        rgs_lastEQ.id = "LoadDistrEQ";
        rgs_lastEQ.pageBreak = PageBreak.AfterBand;
        rgs_lastEQ.commonEdit = "PageBreak";
        Basics.extendedBuildingData.availableReportSettings.Add(rgs_lastEQ);

        // Maps each id to its page builder. The two children below map to the same method, which
        // tells them apart by their id.
        genSubDict.Add(rgs_lastEQ.id, CreateLoadDistrEQPages);

        rgs_sup = new ReportGenerationSetting();
        rgs_sup.longDescription = ReportCaption.Stockwerksmassen;
        rgs_sup.shortDescription = ReportCaption.Stockwerksmassen;
        // The part after the backslash must match a case label in CreateLoadDistrEQPages exactly,
        // or no page is produced.
        rgs_sup.id = rgs_lastEQ.id + @"\FloorMasses";
        rgs_sup.pageBreak = PageBreak.AfterBand;
        rgs_sup.commonEdit = "PageBreak";
        rgs_lastEQ.settings.Add(rgs_sup);
        rgs_sup.parent = rgs_lastEQ;

        genSubDict.Add(rgs_sup.id, CreateLoadDistrEQPages);

        // wall stiffness
        rgs_sup = new ReportGenerationSetting();
        rgs_sup.longDescription = ReportCaption.Wandkennwerte;
        rgs_sup.shortDescription = ReportCaption.Wandkennwerte;
        rgs_sup.id = rgs_lastEQ.id + @"\wallStiffness";
        rgs_sup.pageBreak = PageBreak.AfterBand;
        rgs_sup.commonEdit = "PageBreak";
        rgs_lastEQ.settings.Add(rgs_sup);
        rgs_sup.parent = rgs_lastEQ;

        genSubDict.Add(rgs_sup.id, CreateLoadDistrEQPages);

        #region Simple Evidence
        //Simple Evidences
        if (simpleEvidenceCompleted)
        {
          // Offered only when doCalc finished with the evidence dialog completed. These ids form a
          // second tree rooted at SimpleResults.
          rgs_sup = new ReportGenerationSetting();
          rgs_sup.longDescription = Text_DIN_EN_1998_NA_DE_2020_konstruktiv.rgs_SimpleResults_longDescr;
          rgs_sup.shortDescription = Text_DIN_EN_1998_NA_DE_2020_konstruktiv.rgs_SimpleResults_shortDescr;
          rgs_sup.id = "SimpleResults";
          rgs_sup.commonEdit = "PageBreak";
          rgs_sup.pageBreak = PageBreak.AfterBand;
          Basics.extendedBuildingData.availableReportSettings.Add(rgs_sup);

          genSubDict.Add(rgs_sup.id, CreateSimpleResults_Page);

          rgs_se = new ReportGenerationSetting();
          rgs_se.longDescription = Text_DIN_EN_1998_NA_DE_2020_konstruktiv.rgs_SimpleEvidenceDIN_longDescr;
          rgs_se.shortDescription = Text_DIN_EN_1998_NA_DE_2020_konstruktiv.rgs_SimpleEvidenceDIN_shortDescr;
          rgs_se.id = @"SimpleResults\SimpleEvidenceDIN_EN";
          rgs_se.parent = rgs_sup;
          rgs_se.commonEdit = "PageBreak";
          rgs_se.pageBreak = PageBreak.AfterBand;
          rgs_sup.settings.Add(rgs_se);

          // CreateSE_Page reads the building's se, which exists once doCalc has built it.
          genSubDict.Add(rgs_se.id, CreateSE_Page);
        }
        #endregion

        // Keeps the load-case root entry out of this norm's report selection.
        excludeReportGenerationSettingsIds.Add("LoadCasesRoot");
      }
      catch (Exception) { }
    }

    public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_EqData_DIN_EN tmpEqData = new CustomReport_EqData_DIN_EN(cr);
        tmpEqData.FillEqDataNew(true, false);
        cr.AddSubreport(tmpEqData, rgs.pageBreak);
      }
      catch (Exception) { }
    }

    public override void CreateHelpPage(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_Help_DIN_EN_NA_konstr cHelp = new CustomReport_Help_DIN_EN_NA_konstr();
        cHelp.FillHelpTable();
        cr.AddSubreport(cHelp, rgs.pageBreak);
      }
      catch (Exception) { }
    }

    public void CreateSE_Page(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_DIN_SE cSe = new CustomReport_DIN_SE();
        // The report's building must be a BuildingDINEN1998_konstr with se set; otherwise the
        // exception is swallowed and no page is added.
        cSe.FillSE_Report(((BuildingDINEN1998_konstr)cr.building).se);
        cr.AddSubreport(cSe, rgs.pageBreak);
      }
      catch (Exception) { }
    }

    private void CreateLoadDistrEQPages(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        string[] paths = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries); //Split the given id of the Reportsetting. The id defines the layout and also where the settings ar to be found.

        // An empty or separator-only id adds nothing.
        if (paths.Length == 0) return;

        switch (paths.Length)
        {
          // Root entry: the floor masses come first with a page header, which becomes the bookmark
          // parent. Mass point and wall stiffness follow nested under that header, without their
          // own page breaks.
          case 1:
            // LoadDistrEQ
            XRControl parent = FillFloorMasses(cr, rgs, true);
            FillMassPoint(cr, rgs, parent);

            // wall stiffness
            FillWallStiffness(cr, rgs, parent);
            break;

          // Single sub page by name; a name matching no case adds nothing.
          case 2:
            switch (paths[1])
            {
              case "FloorMasses":
                FillFloorMasses(cr, rgs, false);
                break;
              case "ModalAnalysis":
                FillModalAnalysis(cr, rgs, null);
                break;
              case "FloorForces":
                FillFloorForces(cr, rgs, null);
                break;
              case "MassPoint":
                FillMassPoint(cr, rgs, null);
                break;
              case "wallStiffness":
                FillWallStiffness(cr, rgs, null);
                break;
            }
            break;
          default:
            break;
        }
      }
      catch (Exception) { }
    }

    private XRControl FillFloorMasses(CustomReport cr, ReportGenerationSetting rgs, bool isHeader)
    {
      try
      {
        // parent stays null unless a header is requested. The root case passes the returned
        // control on as bookmark parent for the blocks that follow.
        XRControl parent = null;
        CustomReport_StoreyMasses storeyMasses = new CustomReport_StoreyMasses();
        if (isHeader)
        {
          parent = storeyMasses.AddPageHeader(ReportCaption.Lastverteilung_EQ);
          storeyMasses.SetLastBookmark();
          storeyMasses.SetBookmarkParent(parent);
        }
        // Uses the static ec8nadeParams shared by the DIN EN 1998 classes, not values held by this
        // instance.
        storeyMasses.FillStoreyMasses(((BuildingDINEN1998_konstr)cr.building), DIN_EN_1998_NA_DE_basics.ec8nadeParams);
        cr.AddSubreport(storeyMasses, rgs.pageBreak);
        return parent;
      }
      catch (Exception) { return null; }
    }

    private void FillModalAnalysis(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
    {
      try
      {
        CustomReport_ModalAnalysis modalAnalysis = new CustomReport_ModalAnalysis();
        modalAnalysis.SetBookmarkParent(parent);
        modalAnalysis.FillModalAnalysis(((BuildingDINEN1998_konstr)cr.building), base.Globals);
        // With a parent, the block joins the header's section without a page break; on its own it
        // uses the setting's page break. The builders below follow the same pattern.
        if (parent == null)
          cr.AddSubreport(modalAnalysis, rgs.pageBreak);
        else
          cr.AddSubreport(modalAnalysis);
      }
      catch (Exception) { }
    }

    private void FillFloorForces(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
    {
      try
      {
        //Load distribution on each floor
        CustomReport_FloorForces floorForces = new CustomReport_FloorForces();
        floorForces.SetBookmarkParent(parent);
        floorForces.FillFloorForces(((BuildingDINEN1998_konstr)cr.building), base.Globals);
        if (parent == null)
          cr.AddSubreport(floorForces, rgs.pageBreak);
        else
          cr.AddSubreport(floorForces);
      }
      catch (Exception) { }
    }

    private void FillWallStiffness(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
    {
      try
      {
        CustomReport_WallStiffness_DIN_EN_konstr wallStiffness = new CustomReport_WallStiffness_DIN_EN_konstr();
        wallStiffness.SetBookmarkParent(parent);
        // Reports only floor 0, matching the single floor plan that doCalc requires.
        wallStiffness.FillWallStiffness(cr.building.floors[0], cr.options);
        if (parent == null)
          cr.AddSubreport(wallStiffness, rgs.pageBreak);
        else
          cr.AddSubreport(wallStiffness);
      }
      catch (Exception) { }
    }

    protected void FillMassPoint(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
    {
      try
      {
        CustomReport_MassPoint massPoint = new CustomReport_MassPoint();
        massPoint.SetBookmarkParent(parent);
        bool isPage = false;
        massPoint.FillMassPointBlock(cr.building.floors[0], isPage);

        if (parent == null)
          cr.AddSubreport(massPoint, rgs.pageBreak);
        else
          cr.AddSubreport(massPoint);
      }
      catch (Exception) { }
    }

    private void FillLoadAreas(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        CustomReport_LoadAreas surchargePage = new CustomReport_LoadAreas();
        surchargePage.FillSurchargePage((BuildingDINEN1998_konstr)cr.building, cr.norm.Globals.ElemSize);
        cr.AddSubreport(surchargePage, rgs.pageBreak);
      }
      catch (Exception) { }
    }

    public override void CreateFloorInfoPages(CustomReport cr, ReportGenerationSetting rgs)
    {
      try
      {
        string[] paths = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries); //Split the given id of the Reportsetting. The id defines the layout and also where the settings ar to be found.

        //id: FloorInfo
        if (paths.Length == 1)
        {
          // Single-part id: writes floor data and then floor plans. With a single floor plan, both
          // loops stop after floor 0.
          XRControl parent = null;
          for (int i = 0; i < cr.building.floors.Count; i++)
          {
            if (cr.building.SingleFloorPlan && i > 0)
            {
              break;
            }

            CustomReport_Floorinfo floorInfo = new CustomReport_Floorinfo(cr);
            // Only the first info block gets the Grundrissdaten header and a page break after it.
            // Later blocks follow without a break, all bookmarked under that header.
            if (i == 0)
            {
              parent = floorInfo.AddPageHeader(ReportCaption.Grundrissdaten);
              floorInfo.SetLastBookmark();
            }
            floorInfo.SetBookmarkParent(parent);
            floorInfo.CreateFloorInfo(i, false);
            if (i == 0)
              cr.AddSubreport(floorInfo, PageBreak.AfterBand);
            else
              cr.AddSubreport(floorInfo, PageBreak.None);
          }
          for (int i = 0; i < cr.building.floors.Count; i++)
          {
            if (cr.building.SingleFloorPlan && i > 0)
            {
              break;
            }

            // Each floor plan gets a page of its own, bookmarked under the same header.
            CustomReport_Floorplan floorPlan = new CustomReport_Floorplan(cr);
            floorPlan.SetBookmarkParent(parent);
            floorPlan.CreateFloorPlan(i);
            cr.AddSubreport(floorPlan, PageBreak.AfterBand);
          }
        }
        else if (paths.Length == 2)
        {
          // For an id part such as Floor2, the prefix is removed and the number is used directly
          // as a zero-based index. A rest that is not a number leaves -1, and the range check then
          // adds nothing.
          string floorNum = paths[1].Replace("Floor", "");
          int floor = -1;
          try { floor = Convert.ToInt32(floorNum); }
          catch (Exception) { }
          if (floor > -1 && floor < cr.building.floors.Count)
          {
            CustomReport_Floorinfo fi = new CustomReport_Floorinfo(cr);
            fi.CreateFloorInfo(floor, false);
            cr.AddSubreport(fi, rgs.pageBreak);
          }


        }
      }
      catch (Exception) { }
    }
    #endregion

    #region Privates
    /// <summary>
    /// Erstellt das Basis SE_Element inkl. der FormatStrings Data und Para.
    /// </summary>
    ///<param name="building">Gebäude, dessen Nachweis aufgebaut wird</param>
    private void Setup_SE_Conditions(BuildingDINEN1998_konstr building)
    {
      try
      {
        double S_0 = 0;
        double SaP_R = building.Sapr;
        ZenmeRia.UndergroundData currUg = ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex];
        // Picks S_0 from the subsoil row UgIndex by SapR band: up to 1 uses S_06, above 1 up to 2
        // uses S_10, above 2 uses S_20. A UgIndex outside ugData throws and aborts the whole setup
        // through the catch.
        if (SaP_R <= 1)
          S_0 = currUg.S_06;
        else if (1 < SaP_R && SaP_R <= 2)
          S_0 = currUg.S_10;
        else if (SaP_R > 2)
          S_0 = currUg.S_20;

        // S_A is SapR divided by 2.5, and Parameter is the product of the significance factor, S_A
        // and S_0. Example: SapR 1.5, S_10 of 1.2 and factor 1.0 give S_A 0.6 and Parameter 0.72.
        double S_A = SaP_R / 2.5;
        double Parameter = building.SignificanceFactor * S_A * S_0;

        double h_v_tmp = 0d;
        double h_ago_tmp = 0d;
        // Parameter selects the limits shown in the NDP zu 1 (5) items: up to 0.6 gives 27 and
        // 115, up to 0.9 gives 18 and 150, up to 2.5 gives 15 and 175. Above 2.5 both stay 0.
        // Update_Sapr_Values repeats this banding, and the two must stay identical.
        if (Parameter <= 0.6)
        {
          h_ago_tmp = 27;
          h_v_tmp = 115;
        }
        else if (0.6 < Parameter && Parameter <= 0.9)
        {
          h_ago_tmp = 18;
          h_v_tmp = 150;
        }
        else if (0.9 < Parameter && Parameter <= 2.5)
        {
          h_ago_tmp = 15;
          h_v_tmp = 175;
        }


        // True only when every wall on floor 0 has the DIN EN 1996 v2 material type, and also when
        // floor 0 has no walls. Only the material class is checked here, not the brick type as in
        // wallArea.
        bool porenbeton = true;
        foreach (Wall w in building.floors[0].walls)
        {
          if (w.Material is MaterialDIN_EN_1996_NA_DE_v2)
            continue;
          porenbeton = false;
          break;
        }

        SimpleEvidence_v2 se = building.se;

        se.b = building;
        // Rebuilds the list from scratch. doCalc calls this only when se is new, so no user
        // answers exist yet to be lost.
        se.itemList.Clear();
        SeItem item = null;

        // Ids are lookup keys. wallArea, moment and parallelWalls find the two dropdowns by
        // Einspannung and Reihenhaus, and the update methods find the NDP zu 1 items by id, so
        // these strings must not change.
        item = new SeItem(
          "Einspannung",
          SeMainCategory.UserInput,
          SeSubCategory.Dropdown,
          (int)SeDataType.Basics);
        item.dialogText = SE_DIN_EN_2020.Question_Deckeneinspannung;
        item.reportText = SE_DIN_EN_2020.Report_Deckeneinspannung;
        item.enumType = typeof(SlabType);
        // Default choice is index 1. wallArea and moment cast this index straight to SlabType.
        item.dropDownIndex = 1;
        item.normCategory = "";
        se.itemList.Add(item);

        item = new SeItem(
          "Reihenhaus",
          SeMainCategory.UserInput,
          SeSubCategory.Dropdown,
          (int)SeDataType.Basics);
        item.dialogText = SE_DIN_EN_2020.Question_Reihenhaus;
        item.reportText = SE_DIN_EN_2020.Report_Reihenhaus;
        item.enumType = typeof(Rowhouse);
        // Default choice is index 1. Index 0 is what parallelWalls and wallArea read as a row
        // house.
        item.dropDownIndex = 1;
        item.normCategory = "";
        se.itemList.Add(item);

        item = new SeItem(
          "NDP zu 1 (1)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Material);
        item.dialogText = SE_DIN_EN_2020.Question_9_2_1;
        item.reportText = SE_DIN_EN_2020.Report_9_2_1;
        item.normCategory = "NDP zu 1 (1)";
        se.itemList.Add(item);

        item = new SeItem(
          "NDP zu 3 (1)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Material);
        item.dialogText = SE_DIN_EN_2020.Question_9_2_3;
        item.reportText = SE_DIN_EN_2020.Report_9_2_3;
        item.normCategory = "NDP zu 3 (1)";
        se.itemList.Add(item);

        // When all walls have that material, the two material questions become calculations that
        // always pass. Update_Sapr_Values switches them back to plain questions if the walls
        // change.
        if (porenbeton)
        {
          item = se.GetById("NDP zu 1 (1)");
          item.subCategory = SeSubCategory.Calculation;
          item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.alwaysTrue;

          item = se.GetById("NDP zu 3 (1)");
          item.subCategory = SeSubCategory.Calculation;
          item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.alwaysTrue;
        }


        // Shares the id 1 (1) with the significance item added later; nothing in this class looks
        // either of them up by id.
        item = new SeItem(
          "1 (1)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Design);
        item.dialogText = SE_DIN_EN_2020.Question_9_5_1;
        item.reportText = SE_DIN_EN_2020.Report_9_5_1;
        item.normCategory = "1 (1)";
        se.itemList.Add(item);

        item = new SeItem(
          "1 (2), 2 (2)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Design);
        item.dialogText = SE_DIN_EN_2020.Question_9_5_2;
        item.reportText = SE_DIN_EN_2020.Report_9_5_2;
        item.normCategory = "1 (2), 2 (2)";
        se.itemList.Add(item);

        item = new SeItem(
        "1 (3)",
        SeMainCategory.Question,
        SeSubCategory.Calculation,
        (int)SeDataType.Design);
        item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.alwaysTrue;
        item.dialogText = SE_DIN_EN_2020.Question_9_5_3;
        item.reportText = SE_DIN_EN_2020.Report_9_5_3;
        item.normCategory = "1 (3)";
        se.itemList.Add(item);

        item = new SeItem(
          "1 (4)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Design);
        item.dialogText = SE_DIN_EN_2020.Question_9_5_4;
        item.reportText = SE_DIN_EN_2020.Report_9_5_4;
        item.normCategory = "1 (4)";
        se.itemList.Add(item);

        #region NDP zu 1 (5) gedöns
        // Both NDP zu 1 (5) items carry their limit (h_v here, h_ago in the next item) as the only
        // format value, plus two report format strings. Update_FormatString_indicies later picks
        // the first string when the item is fulfilled and the second otherwise.
        item = new SeItem(
          "NDP zu 1 (5)_1",
          SeMainCategory.Question,
          SeSubCategory.Assist,
          (int)SeDataType.Design);
        item.dialogText = SE_DIN_EN_2020.Question_9_5_5a;
        item.reportText = SE_DIN_EN_2020.Report_9_5_5a;
        item.normCategory = "NDP zu 1 (5)";
        item.DialogTextFormatValues.Clear();
        item.DialogTextFormatValues.Add(h_v_tmp);
        item.ReportTextFormatValues.Clear();
        item.ReportTextFormatValues.Add(h_v_tmp);
        item.ReportFormatStrings.Add(
          SE_DIN_EN_2020.FormatString_NDP_1_5_1);
        item.ReportFormatStrings.Add(
          SE_DIN_EN_2020.FormatString_NDP_1_5_2);
        // The help dialog receives Parameter to work with the same band. Update_Sapr_Values
        // replaces it with a new dialog on each run.
        item.helpForm = new ZALRINIX.EffectiveThicknessDialog(building, Parameter);
        se.itemList.Add(item);

        item = new SeItem(
          "NDP zu 1 (5)_2",
          SeMainCategory.Question,
          SeSubCategory.Assist,
          (int)SeDataType.Design);
        item.dialogText = SE_DIN_EN_2020.Question_9_5_5b;
        item.reportText = SE_DIN_EN_2020.Report_9_5_5b;
        item.normCategory = "NDP zu 1 (5)";
        item.DialogTextFormatValues.Clear();
        item.DialogTextFormatValues.Add(h_ago_tmp);
        item.ReportTextFormatValues.Clear();
        item.ReportTextFormatValues.Add(h_ago_tmp);
        item.ReportFormatStrings.Add(
          SE_DIN_EN_2020.FormatString_NDP_1_5_1);
        item.ReportFormatStrings.Add(
          SE_DIN_EN_2020.FormatString_NDP_1_5_2);
        item.helpForm = new ZALRINIX.EffectiveLengthDialog(building, this, Parameter);
        se.itemList.Add(item);
        #endregion

        item = new SeItem(
          "1 (1)",
          SeMainCategory.Question,
          SeSubCategory.Calculation,
          (int)SeDataType.Section);
        // Evaluated by significanceCategory, which passes for a significance factor of at most
        // 1.0.
        item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.significanceCategory;
        item.dialogText = SE_DIN_EN_2020.Question_9_7_1;
        item.reportText = SE_DIN_EN_2020.Report_9_7_1;
        item.normCategory = "1 (1)";
        se.itemList.Add(item);

        item = new SeItem(
          "wallArea",
          SeMainCategory.Question,
          SeSubCategory.Calculation,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_wallARea;
        item.reportText = SE_DIN_EN_2020.Report_wallARea;
        item.normCategory = "NDP zu 2 (1)";
        item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.wallArea;
        se.itemList.Add(item);

        item = new SeItem(
          "2 (2) a)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_2a;
        item.reportText = SE_DIN_EN_2020.Report_9_7_2a;
        item.normCategory = "2 (2) a)";
        se.itemList.Add(item);

        item = new SeItem(
          "NDP zu 2 (2) b)",
          SeMainCategory.Question,
          SeSubCategory.Calculation,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_2b;
        item.reportText = SE_DIN_EN_2020.Report_9_7_2b;
        item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.compactFloorPlan;
        item.ReportFormatStrings.Add(SE_DIN_EN_2020.FormatString_9_7_2b);
        item.normCategory = "NDP zu 2 (2) b)";
        se.itemList.Add(item);

        item = new SeItem(
          "NDP zu 2 (2) c)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_2c;
        item.reportText = SE_DIN_EN_2020.Report_9_7_2c;
        item.normCategory = "NDP zu 2 (2) c)";
        se.itemList.Add(item);

        item = new SeItem(
          "2 (3) a)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_3a;
        item.reportText = SE_DIN_EN_2020.Report_9_7_3a;
        item.normCategory = "2 (3) a)";
        se.itemList.Add(item);

        item = new SeItem(
          "NCI zu 2 (3) b), c)",
          SeMainCategory.Question,
          SeSubCategory.Calculation,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_3bc;
        item.reportText = SE_DIN_EN_2020.Report_9_7_3bc;
        item.normCategory = "NCI zu 2 (3) b), c)";
        item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.parallelWalls;
        se.itemList.Add(item);


        item = new SeItem(
          "NCI zu 2(3) d)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_3d;
        item.reportText = SE_DIN_EN_2020.Report_9_7_3d;
        item.normCategory = "NCI zu 2(3) d)";
        se.itemList.Add(item);

        item = new SeItem(
          "2 (3) e)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_3e;
        item.reportText = SE_DIN_EN_2020.Report_9_7_3e;
        item.normCategory = "2 (3) e)";
        se.itemList.Add(item);

        item = new SeItem(
          "NDP zu 2 (5)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_5a;
        item.reportText = SE_DIN_EN_2020.Report_9_7_5a;
        item.normCategory = "NDP zu 2 (5)";
        se.itemList.Add(item);

        // A second item with the id NDP zu 2 (5), as a calculation; floorWallArea always fulfils
        // it and only picks the report text by floor count.
        item = new SeItem(
          "NDP zu 2 (5)",
          SeMainCategory.Question,
          SeSubCategory.Calculation,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_5b;
        item.reportText = SE_DIN_EN_2020.Report_9_7_5b;
        item.ReportFormatStrings.Add(SE_DIN_EN_2020.FormatString_9_7_5b_1);
        item.ReportFormatStrings.Add(SE_DIN_EN_2020.FormatString_9_7_5b_2);
        item.normCategory = "NDP zu 2 (5)";
        item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.floorWallArea;
        se.itemList.Add(item);

        item = new SeItem(
          "2 (6)",
          SeMainCategory.Question,
          SeSubCategory.Simple,
          (int)SeDataType.Section);
        item.dialogText = SE_DIN_EN_2020.Question_9_7_6;
        item.reportText = SE_DIN_EN_2020.Report_9_7_6;
        item.normCategory = "2 (6)";
        se.itemList.Add(item);

        // Hidden from both dialog and report. It exists so that moment runs and stores its tables
        // in item.data and item.para.
        item = new SeItem(
          "moment",
          SeMainCategory.Question,
          SeSubCategory.Calculation,
          (int)SeDataType.Section);
        item.dialogText = "moment";
        item.reportText = "moment";
        item.normCategory = "moment";
        item.ItemCalcMethod = moment;
        item.guiVisible = false;
        item.reportVisible = false;
        se.itemList.Add(item);



      }
      catch (Exception) { }
    }

    /// <summary>
    /// Erstellt das erweiterte SE_Element inkl. der FormatStrings Data und Para.
    /// </summary>
    /// <param name="building">Gebäude, dessen Nachweis aktualisiert wird</param>
    private void Update_Sapr_Values(BuildingDINEN1998_konstr building)
    {
      // Runs on every doCalc, so changes to SapR, subsoil, significance factor or wall material
      // reach the items built once by Setup_SE_Conditions. GetById must find every id used here; a
      // missing id gives a null item, which throws, and the catch stops the update at that point.
      try
      {
        SimpleEvidence_v2 se = building.se;

        double S_0 = 0;
        double SaP_R = building.Sapr;
        ZenmeRia.UndergroundData currUg = ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex];
        if (SaP_R <= 1)
          S_0 = currUg.S_06;
        else if (1 < SaP_R && SaP_R <= 2)
          S_0 = currUg.S_10;
        else if (SaP_R > 2)
          S_0 = currUg.S_20;

        double S_A = SaP_R / 2.5;
        double Parameter = building.SignificanceFactor * S_A * S_0;

        double h_v_tmp = 0d;
        double h_ago_tmp = 0d;
        if (Parameter <= 0.6)
        {
          h_ago_tmp = 27;
          h_v_tmp = 115;
        }
        else if (0.6 < Parameter && Parameter <= 0.9)
        {
          h_ago_tmp = 18;
          h_v_tmp = 150;
        }
        else if (0.9 < Parameter && Parameter <= 2.5)
        {
          h_ago_tmp = 15;
          h_v_tmp = 175;
        }

        #region NDP zu 1(5) gedöns
        bool porenbeton = true;
        foreach (Wall w in building.floors[0].walls)
        {
          if (w.Material is MaterialDIN_EN_1996_NA_DE_v2)
            continue;
          porenbeton = false;
          break;
        }

        SeItem item = null;

        // Unlike Setup_SE_Conditions, this also turns the material items back into plain questions
        // without a calculation method when not all walls have that material.
        if (porenbeton)
        {
          item = se.GetById("NDP zu 1 (1)");
          item.subCategory = SeSubCategory.Calculation;
          item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.alwaysTrue;

          item = se.GetById("NDP zu 3 (1)");
          item.subCategory = SeSubCategory.Calculation;
          item.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.alwaysTrue;
        }
        else
        {
          item = se.GetById("NDP zu 1 (1)");
          item.subCategory = SeSubCategory.Simple;
          item.ItemCalcMethod = null;

          item = se.GetById("NDP zu 3 (1)");
          item.subCategory = SeSubCategory.Simple;
          item.ItemCalcMethod = null;
        }

        item = se.GetById("NDP zu 1 (5)_1");
        item.DialogTextFormatValues.Clear();
        item.DialogTextFormatValues.Add(h_v_tmp);
        item.ReportTextFormatValues.Clear();
        item.ReportTextFormatValues.Add(h_v_tmp);
        // The 150 band, Parameter above 0.6 up to 0.9, uses the Note_b texts; every other band
        // uses the plain texts.
        if (h_v_tmp == 150)
        {
          item.reportText = SE_DIN_EN_2020.Report_9_5_5a_Note_b;
          item.dialogText = SE_DIN_EN_2020.Question_9_5_5a_Note_b;
        }
        else
        {
          item.reportText = SE_DIN_EN_2020.Report_9_5_5a;
          item.dialogText = SE_DIN_EN_2020.Question_9_5_5a;
        }
        // New help dialogs built with the current Parameter replace the ones made earlier.
        item.helpForm = new ZALRINIX.EffectiveThicknessDialog(building, Parameter);

        item = se.GetById("NDP zu 1 (5)_2");
        item.DialogTextFormatValues.Clear();
        item.DialogTextFormatValues.Add(h_ago_tmp);
        item.ReportTextFormatValues.Clear();
        item.ReportTextFormatValues.Add(h_ago_tmp);
        item.helpForm = new ZALRINIX.EffectiveLengthDialog(building, this, Parameter);
        #endregion

      }
      catch (Exception) { }
    }

    /// <summary>
    /// Überschreibt die FormatStrings Indizies
    /// </summary>
    /// <param name="building"></param>
    private void Update_FormatString_indicies(BuildingDINEN1998_konstr building)
    {
      try
      {
        SimpleEvidence_v2 se = building.se;

        SeItem item = null;
        // Index 0 selects the report string for a fulfilled item and index 1 the one for an
        // unfulfilled item.
        item = se.GetById("NDP zu 1 (5)_1");
        if (item.conditionResult)
          item.ReportFormatStringIndex = 0;
        else
          item.ReportFormatStringIndex = 1;

        item = se.GetById("NDP zu 1 (5)_2");
        // Also empties this item's dialog format values; Update_Sapr_Values fills them again on
        // the next run.
        item.DialogTextFormatValues.Clear();
        if (item.conditionResult)
          item.ReportFormatStringIndex = 0;
        else
          item.ReportFormatStringIndex = 1;
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Gibt massenverhältnis für die grundrissübergreifende Decke und Dach aus, zusätzlich boolean
    /// </summary>
    /// <param name="b">Building-Objekt</param>
    /// <param name="item">Übergebenes SE-Element</param>
    /// <param name="evidence">Basis-SE-Objekt</param>
    public static void massDiff(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        // Starts as failed; an exception anywhere below also leaves the item failed.
        item.conditionResult = false;
        item.ReportFormatValues.Clear();

        double wallWeight = 0;
        double massOfFloor = 0;
        double massOfRoof = 0;

        // With several floors there are six format slots: floor count, floor mass, count minus
        // one, roof mass, ratio and the comparison sign.
        if (b.floors.Count > 1)
        {
          item.ReportFormatStringIndex = 0;

          for (int i = 0; i < 6; i++)
            item.ReportFormatValues.Add(new object());

          item.ReportFormatValues[0] = b.floors.Count;
          item.ReportFormatValues[2] = b.floors.Count - 1;
          foreach (Wall w in b.floors[0].walls)
          {
            // Wall mass is length in m times thickness in m (Width in mm) times storey height in m
            // times Rohdichte, divided by 1000. Example: 5 × 0.24 × 2.75 × 1200 / 1000 = 3.96.
            wallWeight += w.Length / 100d * (w.Width / 1000d) * (b.floors[0].Height / 100d) * Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000d;
          }
          foreach (Support s in b.floors[0].supports)
          {
            // Support area is divided by 1,000,000 before the storey height and Rohdichte scale it
            // the same way as the walls.
            wallWeight += s.Area / 1000000d * (b.floors[0].Height / 100d) * Convert.ToDouble(s.Material[Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000d;
          }
          double floorArea = b.floors[0].slab.edgePolygon.Area();
          foreach (Polygon opening in b.floors[0].slab.openings)
          {
            floorArea -= opening.Area();
          }
          // Both masses share the same wall mass. massOfFloor uses the slab material of the top
          // floor and massOfRoof that of floor 0; each self weight is divided by 9.81 and
          // multiplied by the net area in m².
          massOfFloor = wallWeight + (b.floors[b.floors.Count - 1].slab.Material.SelfWeight / 9.81) * (floorArea / 10000d);
          massOfRoof = wallWeight + (b.floors[0].slab.Material.SelfWeight / 9.81) * (floorArea / 10000d);
          // Relative difference measured against massOfRoof. Example: 60 and 50 give 0.2, which is
          // not above 0.2, so the item passes with the sign ≤.
          double massRatio = Math.Abs(massOfFloor - massOfRoof) / massOfRoof;
          item.ReportFormatValues[1] = string.Format("{0:f3}", massOfFloor);
          item.ReportFormatValues[3] = string.Format("{0:f3}", massOfRoof);
          item.ReportFormatValues[4] = string.Format("{0:p2}", massRatio);
          if (massRatio > 0.2)
          {
            item.ReportFormatValues[5] = ">";
            item.conditionResult = false;
          }
          else
          {
            item.ReportFormatValues[5] = "≤";
            item.conditionResult = true;
          }
        }
        else
        {
          // A single floor has nothing to compare: second format string, one value 0, fulfilled.
          item.ReportFormatStringIndex = 1;
          item.ReportFormatValues.Add(0);
          item.conditionResult = true;
        }
      }
      catch (Exception)
      {
        item.conditionResult = false;
      }
    }

    /// <summary>
    /// Gibt string für Anlagendecke, aus bool-Wert
    /// </summary>
    /// <param name="b"></param>
    /// <param name="item"></param>
    /// <param name="evidence"></param>
    public static void floorWallArea(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        // Always fulfilled; only the report text differs, index 0 for one floor and 1 for more.
        item.conditionResult = true;
        if (b.floors.Count == 1)
        {
          item.ReportFormatStringIndex = 0;
        }
        else
        {
          item.ReportFormatStringIndex = 1;
        }
      }
      catch (Exception)
      { }
    }

    /// <summary>
    /// Always fulfilled condition
    /// bool
    /// </summary>
    /// <param name="b"></param>
    /// <param name="item"></param>
    /// <param name="evidence"></param>
    public static void alwaysTrue(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        item.conditionResult = true;
      }
      catch (Exception) { }
    }

    /// <summary>
    /// DIN EN 1998-1/NA (1) 
    /// bool
    /// </summary>
    /// <param name="b"></param>
    /// <param name="item"></param>
    /// <param name="evidence"></param>
    public static void wallLengthHeight(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        BuildingDIN_EN_1998_NA_DE_base b_DIN_EN = (BuildingDIN_EN_1998_NA_DE_base)b;
        item.conditionResult = true;
        item.ReportFormatStringIndex = 0;
        item.ReportFormatValues.Clear();

        foreach (Wall w in b_DIN_EN.floors[0].walls)
        {
          // Fails at the first supporting wall whose length is at most 0.27 of the floor 0 storey
          // height, both in the same unit. Example: 70 over 275 is 0.255 and fails, 80 over 275 is
          // 0.291 and passes. Non-supporting walls are skipped.
          if (!w.IsSupporting || !(w.Length / b_DIN_EN.floors[0].Height <= 0.27d))
            continue;
          item.conditionResult = false;
          item.ReportFormatStringIndex = 1;
          break;
        }
      }
      catch (Exception) { item.conditionResult = false; }
    }

    /// <summary>
    /// Check if minWallWidth for each supporting wall is at least 115mm
    /// </summary>
    /// <param name="b"></param>
    /// <param name="item"></param>
    /// <param name="evidence"></param>
    public static void minWallWidth(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        BuildingDIN_EN_1998_NA_DE_base b_DIN_EN = (BuildingDIN_EN_1998_NA_DE_base)b;
        item.conditionResult = true;
        item.ReportFormatStringIndex = 0;
        item.ReportFormatValues.Clear();

        foreach (Wall w in b_DIN_EN.floors[0].walls)
        {
          // Width is in millimetres, as elsewhere in this class. Any supporting wall narrower than
          // 115 fails the item: 100 fails, 115 passes.
          if (!w.IsSupporting || !(w.Width < 115))
            continue;
          item.conditionResult = false;
          item.ReportFormatStringIndex = 1;
          break;
        }
      }
      catch (Exception) { item.conditionResult = false; }
    }

    public static void maxFloors(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        BuildingDINEN1998_konstr bac = (BuildingDINEN1998_konstr)b;
        double S_0 = 0;
        double SaP_R = bac.Sapr;
        ZenmeRia.UndergroundData currUg = ZenmeRia.NormSpectDIN_EN_2020.ugData[bac.UgIndex];
        // Same SapR banding for S_0 as in Setup_SE_Conditions.
        if (SaP_R <= 1)
          S_0 = currUg.S_06;
        else if (1 < SaP_R && SaP_R <= 2)
          S_0 = currUg.S_10;
        else if (SaP_R > 2)
          S_0 = currUg.S_20;

        double S_A = SaP_R / 2.5;
        double Parameter = bac.SignificanceFactor * S_A * S_0;

        item.conditionResult = false;

        item.ReportFormatValues.Clear();
        // Seven slots: [0] floor count, [1] comparison sign, [2] allowed floors, [3] S_A, [4] S_0,
        // [5] significance factor, [6] Parameter.
        for (int i = 0; i < 7; i++)
          item.ReportFormatValues.Add(new object());

        item.ReportFormatValues[0] = bac.floors.Count;
        item.ReportFormatValues[2] = bac.floors.Count;
        // Allowed storeys drop as Parameter rises: up to 0.6 allows four, up to 0.9 three, above
        // 0.9 two. Example: Parameter 0.72 passes with 3 floors and fails with 4.
        if (Parameter <= 0.6)
        {
          item.ReportFormatValues[2] = 4;
          if (b.floors.Count <= 4)
          {
            item.conditionResult = true;
          }
        }
        else if (0.6 < Parameter && Parameter <= 0.9)
        {
          item.ReportFormatValues[2] = 3;
          if (b.floors.Count <= 3)
          {
            item.conditionResult = true;
          }
        }
        else if (Parameter > 0.9)
        {
          item.ReportFormatValues[2] = 2;
          if (b.floors.Count <= 2)
          {
            item.conditionResult = true;
          }
        }

        //soll reportGeneration ausgegeben werden.
        item.ReportFormatValues[3] = S_A;
        item.ReportFormatValues[4] = S_0;
        item.ReportFormatValues[5] = bac.SignificanceFactor;
        item.ReportFormatValues[6] = Parameter;
        if (item.conditionResult)
          item.ReportFormatValues[1] = "≤";
        else
          item.ReportFormatValues[1] = ">";
      }
      catch (Exception) { item.conditionResult = false; }
    }

    /// <summary>
    /// NDP zu 2 (2) b)
    /// </summary>
    /// <param name="b"></param>
    /// <param name="item"></param>
    /// <param name="evidence"></param>
    public static void compactFloorPlan(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        item.conditionResult = true;
        item.ReportFormatValues.Clear();

        for (int i = 0; i < 2; i++)
          item.ReportFormatValues.Add(new object());

        double r_ratio;
        double xmax = 0;
        double ymax = 0;
        double xmin = double.MaxValue;
        double ymin = double.MaxValue;
        // Takes the bounding box of the floor 0 slab outline.
        foreach (PointF p in b.floors[0].slab.edgePolygon)
        {
          xmax = Math.Max(xmax, p.X);
          ymax = Math.Max(ymax, p.Y);
          xmin = Math.Min(xmin, p.X);
          ymin = Math.Min(ymin, p.Y);
        }
        double x = xmax - xmin;
        double y = ymax - ymin;
        // Divides the short side by the long side, so the ratio is at most 1. Example: 12 by 4
        // gives 0.333 and passes; 20 by 4 gives 0.2 and fails the 0.25 limit.
        if (x < y)
          r_ratio = x / y;
        else
          r_ratio = y / x;
        item.ReportFormatValues[0] = String.Format("{0:f3}", r_ratio);
        if (r_ratio >= 0.25)
        {
          item.conditionResult = true;
          item.ReportFormatValues[1] = "≥";
        }
        else
        {
          item.conditionResult = false;
          item.ReportFormatValues[1] = "<";
        }
      }
      catch (Exception) { item.conditionResult = false; }
    }

    public static void parallelWalls(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        item.conditionResult = false;
        item.ReportFormatValues.Clear();
        item.ReportTextFormatValues.Clear();

        // A missing Reihenhaus item fails the check without any report values.
        SeItem dropDownItem = evidence.GetById("Reihenhaus");
        if (dropDownItem == null)
        {
          item.conditionResult = false;
          return;
        }
        // ReportTextFormatValues receive three texts in fixed order: row house, first condition,
        // second condition. An empty insert marks a fulfilled part and " nicht" one that is not.
        // Choosing row house (index 0) is enough to pass on its own.
        if (dropDownItem.dropDownIndex == 0)
        {
          item.conditionResult = true;
          item.ReportTextFormatValues.Add(
          String.Format(SE_DIN_EN_2020.FormatString_9_7_3bc_1, ""));
        }
        else
        {
          item.ReportTextFormatValues.Add(
          String.Format(SE_DIN_EN_2020.FormatString_9_7_3bc_1, " nicht"));
        }

        double xmax = 0;
        double ymax = 0;
        double xmin = double.MaxValue;
        double ymin = double.MaxValue;
        foreach (PointF p in b.floors[0].slab.edgePolygon)
        {
          xmax = Math.Max(xmax, p.X);
          ymax = Math.Max(ymax, p.Y);
          xmin = Math.Min(xmin, p.X);
          ymin = Math.Min(ymin, p.Y);
        }

        List<int> indexX = new List<int>();
        List<int> indexY = new List<int>();
        List<double> posX = new List<double>();
        List<double> posY = new List<double>();

        // Storey height of floor 0 in metres.
        double h = b.floors[0].Height / 100d;

        List<SplitWall> listSplitX = new List<SplitWall>();
        List<SplitWall> listSplitY = new List<SplitWall>();
        // listSplitX collects lines of walls running along x, each with its y position. listSplitY
        // collects lines running along y, each with its x position. Both use drawing units until
        // divided by 100 below.
        GetSplitWalls(ref listSplitX, ref listSplitY, b);

        //foreach wall with length at least 0.54 * h
        //store its x-position in posX.
        foreach (SplitWall sW in listSplitX)
        {
          // A line counts when its combined length exceeds 0.54 of the storey height, for example
          // more than 1.485 m at h 2.75. indexX holds only zeros and serves as a counter parallel
          // to posX.
          if (sW.length / 100d > 0.54 * h)
          {
            indexX.Add(0);
            posX.Add(sW.pos / 100d);
          }
        }

        //foreach wall with length at least 0.54 * h
        //store its y-position in posY.
        foreach (SplitWall sW in listSplitY)
        {
          if (sW.length / 100d > 0.54 * h)
          {
            indexY.Add(0);
            posY.Add(sW.pos / 100d);
          }
        }

        double s_x = 0.0d;
        double s_y = 0.0d;
        // l_s is the longer side of the slab bounding box, in metres.
        double l_b_x = (xmax - xmin) / 100;
        double l_b_y = (ymax - ymin) / 100;
        double l_s = Math.Max(l_b_x, l_b_y);

        // Finds the largest distance between any two counted lines of one direction; with fewer
        // than two lines it stays 0.
        for (int i = 0; i < indexX.Count; i++)
        {
          for (int j = 0; j < indexX.Count; j++)
          {
            if (i == j)
              continue;

            double tmp = Math.Abs(posX[i] - posX[j]);
            if (tmp > s_x)
              s_x = tmp;
          }
        }
        for (int i = 0; i < indexY.Count; i++)
        {
          for (int j = 0; j < indexY.Count; j++)
          {
            if (i == j)
              continue;

            double tmp = Math.Abs(posY[i] - posY[j]);
            if (tmp > s_y)
              s_y = tmp;
          }
        }

        // s_x und s_y sind max entfernungen in PosY bzw Posx
        // first of the 2 or-conditions
        bool cond1 = false;

        if (!(indexX.Count < 2 && indexY.Count < 2))
        {
          if ((indexX.Count >= 2 && s_x > 0.6 * l_s) || (indexY.Count >= 2 && s_y > 0.6 * l_s))
            cond1 = true;
        }

        if (cond1)
        {
          item.conditionResult = true;
          item.ReportTextFormatValues.Add(String.Format(SE_DIN_EN_2020.FormatString_9_7_3bc_1, ""));
        }
        else
        {
          item.ReportTextFormatValues.Add(String.Format(SE_DIN_EN_2020.FormatString_9_7_3bc_1, " nicht"));
        }



        // second of the 2 or-conditions
        bool cond2 = false;
        // Second condition: both directions have at least two lines, and at least one spacing
        // exceeds 0.75 of the plan extent across it (s_x against the y extent, s_y against the x
        // extent). Example: s_x 6.5 on an 8 m deep plan passes, since 6.5 is more than 6.
        if (!(indexX.Count < 2 || indexY.Count < 2 || (s_x <= 0.75 * l_b_y && s_y <= 0.75 * l_b_x)))
          cond2 = true;

        if (cond2)
        {
          item.conditionResult = true;
          item.ReportTextFormatValues.Add(String.Format(SE_DIN_EN_2020.FormatString_9_7_3bc_1, ""));
        }
        else
        {
          item.ReportTextFormatValues.Add(String.Format(SE_DIN_EN_2020.FormatString_9_7_3bc_1, " nicht"));
        }


        //conditionResult is true if (row house or cond1 or cond2).... else it stays false.
      }
      catch (Exception) { item.conditionResult = false; }
    }

    private static void GetSplitWalls(ref List<SplitWall> splitX, ref List<SplitWall> splitY, Building b)
    {
      try
      {
        //reset all values
        splitY.Clear();
        List<double> arrayY = new List<double>();

        splitX.Clear();
        List<double> arrayX = new List<double>();

        bool alreadySplittingX = false;
        bool alreadySplittingY = false;

        // A direction is grouped only if at least one supporting wall in it reaches 0.54 of the
        // storey height. Otherwise each wall of at least 0.27 of the height stands alone at its
        // own coordinate, without merging or removal of duplicates.
        foreach (Wall w in b.floors[0].walls)
        {
          if (w.Y1 == w.Y2 && w.IsSupporting
            && (w.Length >= 0.54 * b.floors[0].Height))
            alreadySplittingX = true;
          if (w.X1 == w.X2 && w.IsSupporting
            && (w.Length >= 0.54 * b.floors[0].Height))
            alreadySplittingY = true;
        }


        if (alreadySplittingX)
        {
          foreach (Wall w in b.floors[0].walls)
          {
            // Starts a line at each qualifying supporting wall along x. Its band extends half the
            // wall width (mm divided by 10, then halved) on either side of its y coordinate.
            if (w.Y1 == w.Y2 && w.IsSupporting
              && (w.Length / b.floors[0].Height >= 0.27d))
            {
              SplitWall sW = new SplitWall();
              sW.walls.Add(w);
              double minX = w.Y1 - w.Width / 10 / 2;
              double maxX = w.Y1 + w.Width / 10 / 2;
              double length = w.Length;
              // The outer loop repeats the whole inner scan once per wall. A wall that only
              // touches the band after it has widened is therefore still picked up on a later
              // pass, and Contains stops any wall from being added twice.
              foreach (Wall w2 in b.floors[0].walls)
              {
                foreach (Wall w3 in b.floors[0].walls)
                {
                  if (w3.IsSupporting && w3.Y1 == w3.Y2 && w3 != w)
                  {
                    // Each candidate's band uses the starting wall's width. The candidate joins
                    // when either band edge lies inside the current band. Example: a start at y
                    // 500 with width 240 gives a band from 488 to 512; a wall at 520 spans 508 to
                    // 532, and 508 lies inside, so the merged band runs from 488 to 532.
                    double minY_w2 = w3.Y1 - w.Width / 10 / 2;
                    double maxY_w2 = w3.Y1 + w.Width / 10 / 2;
                    if ((minY_w2 >= minX && minY_w2 <= maxX) || (maxY_w2 >= minX && maxY_w2 <= maxX))
                    {
                      if (!sW.walls.Contains(w3))
                      {
                        sW.walls.Add(w3);
                        length += w3.Length;
                        minX = Math.Min(minX, minY_w2);
                        maxX = Math.Max(maxX, maxY_w2);
                      }
                    }
                  }
                }
              }
              // The line's position is the band centre rounded to one decimal, 510 in that
              // example. A position already recorded, for instance the same group reached from
              // another of its walls, is dropped.
              double xPos = Math.Round((maxX - minX) / 2 + minX, 1);
              if (!arrayX.Contains(xPos))
              {
                arrayX.Add(xPos);
                sW.length = length;
                sW.pos = xPos;
                splitX.Add(sW);
              }
            }
          }
        }
        else
        {
          // Without grouping, each wall is its own line at its y coordinate, with its own length.
          foreach (Wall w in b.floors[0].walls)
          {
            if (w.Y1 == w.Y2 && w.IsSupporting
              && (w.Length / b.floors[0].Height >= 0.27d))
            {
              SplitWall sW = new SplitWall();
              sW.walls.Add(w);
              sW.length = w.Length;
              sW.pos = w.Y1;
              splitX.Add(sW);
            }
          }
        }


        // Same grouping for walls along y: the band lies around X1, and the merged position goes
        // into splitY.
        if (alreadySplittingY)
        {

          foreach (Wall w in b.floors[0].walls)
          {
            if (w.X1 == w.X2 && w.IsSupporting
              && (w.Length / b.floors[0].Height >= 0.27d))
            {
              SplitWall sW = new SplitWall();
              sW.walls.Add(w);
              double minY = w.X1 - w.Width / 10 / 2;
              double maxY = w.X1 + w.Width / 10 / 2;
              double length = w.Length;
              foreach (Wall w2 in b.floors[0].walls)
              {
                foreach (Wall w3 in b.floors[0].walls)
                {
                  if (w3.IsSupporting && w3.X1 == w3.X2 && w3 != w)
                  {
                    double minX_w2 = w3.X1 - w.Width / 10 / 2;
                    double maxX_w2 = w3.X1 + w.Width / 10 / 2;
                    if ((minX_w2 >= minY && minX_w2 <= maxY) || (maxX_w2 >= minY && maxX_w2 <= maxY))
                    {
                      if (!sW.walls.Contains(w3))
                      {
                        sW.walls.Add(w3);
                        length += w3.Length;
                        minY = Math.Min(minY, minX_w2);
                        maxY = Math.Max(maxY, maxX_w2);
                      }
                    }
                  }
                }
              }
              double yPos = Math.Round((maxY - minY) / 2 + minY, 1);
              if (!arrayY.Contains(yPos))
              {
                arrayY.Add(yPos);
                sW.length = length;
                sW.pos = yPos;
                splitY.Add(sW);
              }
            }
          }
        }
        else
        {
          foreach (Wall w in b.floors[0].walls)
          {
            if (w.X1 == w.X2 && w.IsSupporting
              && (w.Length / b.floors[0].Height >= 0.27d))
            {
              SplitWall sW = new SplitWall();
              sW.walls.Add(w);
              sW.length = w.Length;
              sW.pos = w.X1;
              splitY.Add(sW);
            }
          }
        }


      }
      catch (Exception) { }
    }

    /// <summary>
    /// 9.7(1)
    /// 
    /// </summary>
    /// <param name="b"></param>
    /// <param name="item"></param>
    /// <param name="evidence"></param>
    public static void significanceCategory(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        BuildingDIN_EN_1998_NA_DE_base bEC = (BuildingDIN_EN_1998_NA_DE_base)b;
        item.conditionResult = false;
        item.ReportFormatStringIndex = 0;
        item.ReportFormatValues.Clear();
        // Fulfilled when the significance factor is at most 1.0; 1.0 passes and 1.2 fails.
        if (bEC.SignificanceFactor <= 1.0)
        {
          item.conditionResult = true;
        }
        else
        {
          item.conditionResult = false;
        }
      }
      catch (Exception) { item.conditionResult = false; }
    }

    /// <summary>
    /// wallArea starts at None and sets KeinVersagen on success. The other values are failure
    /// reasons, which wallArea stores in advancedStatusObject.
    /// </summary>
    public enum WallAreaFailType
    {
      None = 0,
      MaximaleGeschosszahl,
      MaximaleGeschosshoehe,
      MindestwertDeckendicke,
      MittlereWandlaengeX,
      MittlereWandlaengeY,
      KeinTabellenwert,
      MindestanforderungSchubwandflaechen,
      KeinVersagen
    };


    /// <summary>
    /// Returns the description of the given wall area fail type.
    /// </summary>
    /// <param name="failType">The fail type of the wall area to be evaluated.</param>
    /// <returns></returns>
    public static string WallAReaFailTypeDesc(WallAreaFailType failType)
    {
      try
      {
        // The fallback text covers None, KeinVersagen and any value without a text of its own.
        String strRet = "Unerwarteter Fehler";

        if (failType == WallAreaFailType.MaximaleGeschosszahl)
        {
          strRet = "Die maximale Geschossanzahl wurde überschritten.";
        }
        else if (failType == WallAreaFailType.MaximaleGeschosshoehe)
        {
          strRet = "Die maximale lichte Geschosshöhe von 2,90 m wurde überschritten.";
        }
        else if (failType == WallAreaFailType.MindestwertDeckendicke)
        {
          strRet = "Der Mindestwert der Deckendicke von 18 cm wurde unterschritten.";
        }
        else if (failType == WallAreaFailType.MittlereWandlaengeX)
        {
          strRet = "Der Mindestwert der mittleren Wandlänge l_av in x-Richtung wurde unterschritten.";
        }
        else if (failType == WallAreaFailType.MittlereWandlaengeY)
        {
          strRet = "Der Mindestwert der mittleren Wandlänge l_av in y-Richtung wurde unterschritten.";
        }
        else if (failType == WallAreaFailType.KeinTabellenwert)
        {
          strRet = "Für mindestens eine Wand ist kein Tabellenwert definiert.";
        }
        else if (failType == WallAreaFailType.MindestanforderungSchubwandflaechen)
        {
          strRet = "Die Mindestanforderung an die Schubwandflächen wurde unterschritten.";
        }
        return strRet;
      }
      catch (Exception) { return "Unerwarteter Fehler"; }
    }

    /// <summary>
    /// Gibt eine erfüllung basierend auf SFK, Fk+f'k an.
    /// </summary>
    /// <param name="b">Gebäude</param>
    /// <param name="item">SE-Element</param>
    /// <param name="evidence">SE-Objekt</param>
    public static void wallArea(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        // Starts fulfilled, and any failed check below switches it off. All result lists are
        // cleared first so repeated runs do not add up rows.
        item.conditionResult = true;

        item.ReportFormatValues.Clear();
        item.ReportFormatStrings.Clear();
        item.ReportFormatStringIndex = 0;

        item.data.Clear();
        item.para.Clear();

        WallAreaFailType fail_type = WallAreaFailType.None;

        string fail_out = "\nNachweis fehlgeschlagen: ";

        BuildingDINEN1998_konstr bAC = (BuildingDINEN1998_konstr)b;

        double S_0 = 0;
        double SaP_R = bAC.Sapr;
        ZenmeRia.UndergroundData currUg = ZenmeRia.NormSpectDIN_EN_2020.ugData[bAC.UgIndex];
        // Same SapR banding for S_0 as in Setup_SE_Conditions.
        if (SaP_R <= 1)
          S_0 = currUg.S_06;
        else if (1 < SaP_R && SaP_R <= 2)
          S_0 = currUg.S_10;
        else if (SaP_R > 2)
          S_0 = currUg.S_20;

        // Without either dropdown item, the check fails at once with no report data.
        SeItem ztrItem = evidence.GetById("Einspannung");
        if (ztrItem == null)
        {
          item.conditionResult = false;
          return;
        }

        SeItem dropDownItem = evidence.GetById("Reihenhaus");
        if (dropDownItem == null)
        {
          item.conditionResult = false;
          return;
        }
        bool rowHouseSelected = false;
        if (dropDownItem.dropDownIndex == 0)
        {
          rowHouseSelected = true;
        }

        // Casts the Einspannung index straight to SlabType. The rules below distinguish High from
        // everything else, and Low again for the slab thickness check.
        SlabType slabType = (SlabType)ztrItem.dropDownIndex;

        double floorArea = b.floors[0].slab.edgePolygon.Area();

        for (int i = 0; i < bAC.floors[0].slab.openings.Count; i++)
        {
          floorArea -= bAC.floors[0].slab.openings[i].Area();
        }
        // Net slab area of floor 0 in m², converted by dividing by 10000.
        floorArea /= 10000;

        double h = b.floors[0].Height / 100d;

        // longest supporting wall in x and y direction
        double xmax = double.MinValue;
        double ymax = double.MinValue;
        // Finds the largest x and y projections among all supporting walls, in metres, taken from
        // the X1s to Y2s coordinates.
        foreach (Wall w in b.floors[0].walls)
        {
          if (w.IsSupporting)
          {
            double l_M_x = Math.Abs((w.X2s - w.X1s) / 100d);
            double l_M_y = Math.Abs((w.Y2s - w.Y1s) / 100d);
            xmax = Math.Max(xmax, l_M_x);
            ymax = Math.Max(ymax, l_M_y);
          }
        }

        double l_star = 0.0d; // l*
        double l_av_req = 0.0d; // erforderliche mittlere Wandlänge

        // Sets l_star, the length that admits a wall regardless of the 40 % rule, and l_av_req,
        // the required mean length, from slab type and floor count. Example: SlabType.High, two
        // floors and h 2.75 give l_star 2.75 and l_av_req 2.0. Above five floors both stay 0, and
        // the floor count check below fails the item.
        if (slabType == SlabType.High)
        {
          if (b.floors.Count == 1)
          {
            l_star = 0.6 * h;
            l_av_req = 2.0d;
          }
          else if (b.floors.Count == 2)
          {
            l_star = 1.0 * h;
            l_av_req = 2.0d;
          }
          else if (b.floors.Count == 3)
          {
            l_star = 1.4 * h;
            l_av_req = 2.8d;
          }
          else if (b.floors.Count == 4)
          {
            l_star = 1.9 * h;
            l_av_req = 3.2d;
          }
          else if (b.floors.Count == 5)
          {
            l_star = 2.3 * h;
            l_av_req = 3.2d;
          }
        }
        else
        {
          if (b.floors.Count == 1)
          {
            l_star = 0.4 * h;
            l_av_req = 1.3d;
          }
          else if (b.floors.Count == 2)
          {
            l_star = 0.5 * h;
            l_av_req = 1.3d;
          }
          else if (b.floors.Count == 3)
          {
            l_star = 0.9 * h;
            l_av_req = 2.2d;
          }
          else if (b.floors.Count == 4)
          {
            l_star = 1.2 * h;
            l_av_req = 2.5d;
          }
          else if (b.floors.Count == 5)
          {
            l_star = 1.4 * h;
            l_av_req = 2.5d;
          }
        }

        #region PB 16 Tabellen neu definiert

        List<int> indexX = new List<int>();
        List<int> indexY = new List<int>();

        List<double> l_av_i_x = new List<double>();
        List<double> l_av_i_y = new List<double>();

        List<double> XvorhRoh = new List<double>();
        List<double> Yvorhroh = new List<double>();

        List<int> sfkX = new List<int>();
        List<int> sfkY = new List<int>();

        List<double> fkX = new List<double>();
        List<double> fkY = new List<double>();

        List<bool> porenbetonX = new List<bool>();
        List<bool> porenbetonY = new List<bool>();

        List<double> Kvs = new List<double>();
        List<double> Kvys = new List<double>();

        List<double> SXsS = new List<double>();
        List<double> SYsS = new List<double>();

        List<double> SXsSSum = new List<double>();
        List<double> SYsSSum = new List<double>();
        double summeSXs = 0.0d;
        double summeSYs = 0.0d;
        double summeSYsROhX = 0.0d;
        double summeSXsROhY = 0.0d;

        #endregion

        #region Wandkennwerte X+Y
        // Only supporting walls whose length is at least 0.27 of the storey height enter the
        // tables; the variable h_k holds that ratio.
        foreach (Wall w in b.floors[0].walls)
        {
          double h_k = w.Length / 100d / h;
          if (w.IsSupporting && h_k >= 0.27d)
          {

            // Länge
            double l_M_x = Math.Abs((w.X2s - w.X1s) / 100d);
            double l_M_y = Math.Abs((w.Y2s - w.Y1s) / 100d);
            double l_summe = l_M_x + l_M_y;

            // auffangfläche
            double A_summe = Math.Sqrt((Math.Pow(l_M_x, 2) + Math.Pow(l_M_y, 2))) * w.Width / 1000;

            // Teilflächen X+Y
            double A_x = l_M_x / l_summe * A_summe;
            // Cross-section area is true length times thickness in metres, split between the axes
            // by projection share. Example: a 3 m wall along x, 0.24 m thick, gives A_x 0.72 and
            // A_y 0. A diagonal wall with projections 3 and 4 gives 5 × 0.24 = 1.2 m², split into
            // A_x 0.514 and A_y 0.686.
            double A_y = l_M_y / l_summe * A_summe;

            // Materialkennwerte
            double pf = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]);
            double fk = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
            double ausbaulast = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Ausbaulast]);

            double t = w.Width / 1000d;

            bool isPB = false;

            // A wall counts as Porenbeton when any of these four masonry material classes reports
            // Porenbetonsteine as brick type. The flag selects the Porenbeton tables in
            // DIN_EN_NA_Tables.
            if (w.Material is MaterialDIN_EN_1996_NA_DE_v2 && (((MaterialDIN_EN_1996_NA_DE_v2)w.Material).BrickTypeVal == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine))
              isPB = true;
            if (w.Material is MaterialSimpleMasonry_DIN_EN && (((MaterialSimpleMasonry_DIN_EN)w.Material).BrickTypeVal == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine))
              isPB = true;
            if (w.Material is MaterialCommonMasonryDIN_EN && (((MaterialCommonMasonryDIN_EN)w.Material).BrickTypeVal_v2 == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine))
              isPB = true;
            if (w.Material is MaterialLicencedMasonryDIN_EN && (((MaterialLicencedMasonryDIN_EN)w.Material).BrickType_v2 == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine))
              isPB = true;

            // p is the ausbaulast divided by thickness, plus Rohdichte times 9.81 divided by 1000.
            // Example: ausbaulast 0.5, thickness 0.24 and Rohdichte 800 give 2.083 + 7.848 = 9.93.
            double z = 1000d / 9.81;

            //pa
            double p = ausbaulast / t + pf / z;

            // Takes the Auflagertiefe from the wall's norm data, divided by 100. One minus it
            // scales the load taken from the cross direction in the sums below.
            double l_auflager_wall = ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).Auflagertiefe / 100d;

            // A wall joins the x set if its x projection is at least 40 % of the longest x
            // projection or at least l_star. A diagonal wall can join both sets.
            if (l_M_x >= 0.4 * xmax || l_M_x >= l_star)
            {
              indexX.Add(w.Name);
              l_av_i_x.Add(l_M_x);
              XvorhRoh.Add(A_x);
              sfkX.Add(w.StoneStrength);
              fkX.Add(fk);
              porenbetonX.Add(isPB);

              double x_S = A_x / floorArea;
              SXsS.Add(x_S);
              // summeSXs adds p times the own-direction area share in percent, plus (1 −
              // Auflagertiefe) × p × the cross-direction share. The summed (1 − Auflagertiefe)
              // values are averaged below.
              summeSXs += p * (A_x / floorArea) * 100 + (1.0d - l_auflager_wall) * p * (A_y / floorArea);
              Kvs.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).K_v);
              summeSYsROhX += (1.0d - l_auflager_wall);
            }
            if (l_M_y >= 0.4 * ymax || l_M_y >= l_star)
            {
              indexY.Add(w.Name);
              l_av_i_y.Add(l_M_y);
              Yvorhroh.Add(A_y);
              sfkY.Add(w.StoneStrength);
              fkY.Add(fk);
              porenbetonY.Add(isPB);

              double y_S = A_y / floorArea;
              SYsS.Add(y_S);
              summeSYs += p * (A_y / floorArea) * 100 + (1.0d - l_auflager_wall) * p * (A_x / floorArea);
              Kvys.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).K_v);
              summeSXsROhY += (1.0d - l_auflager_wall);
            }
          }
        }

        // Averages (1 − Auflagertiefe) over each set. An empty set divides by zero and gives NaN;
        // NaN is never greater than 1.2, so the increase factor then stays 1.
        summeSYsROhX /= indexX.Count;
        summeSXsROhY /= indexY.Count;

        // Mit SXs/SYs interpolieren
        double gamma_x = (summeSYs + summeSYsROhX * summeSXs) / (summeSXs - summeSYsROhX * summeSXs);
        // Both ratios follow (S_other + r × S_own) / ((1 − r) × S_own), where r is that set's
        // average. Example: S_x 10, S_y 15 and r 0.5 give gamma_x = 20 / 5 = 4.
        double gamma_y = (summeSXs + summeSXsROhY * summeSYs) / (summeSYs - summeSXsROhY * summeSYs);

        double erh_1_x = 1.0d;
        double erh_1_y = 1.0d;

        // Above 1.2, the increase factor is (270 + (1 + gamma) × S) / (270 + 2.2 × S). In the
        // example, (270 + 50) / (270 + 22) = 1.096. At 1.2 or below it stays 1.
        if (gamma_x > 1.2)
        {
          erh_1_x = (270 + (1 + gamma_x) * summeSXs) / (270 + 2.2 * summeSXs);
        }
        if (gamma_y > 1.2)
        {
          erh_1_y = (270 + (1 + gamma_y) * summeSYs) / (270 + 2.2 * summeSYs);
        }
        #endregion

        #region 9.7(4) OR Condition
        bool ST_on_top_oneFloor = false;
        // With Tc above 0.3, at most two floors and no row house, SapR is raised by 20 % for the
        // accelerations below. S_0 was chosen from the unraised value, and the flag adds a star to
        // the report labels.
        if (currUg.Tc > 0.3 && (bAC.floors.Count <= 2) && (!rowHouseSelected))
        {
          SaP_R *= 1.2;
          ST_on_top_oneFloor = true;
        }
        #endregion

        #region Referenzbeschleunigung
        double ag_x = 0.0d;
        double ag_y = 0.0d;
        // ag = SapR × S_0 × significance factor × increase factor. Example: 1.5 × 1.2 × 1.0 ×
        // 1.096 = 1.97.
        ag_x = SaP_R * S_0 * bAC.SignificanceFactor * erh_1_x;
        ag_y = SaP_R * S_0 * bAC.SignificanceFactor * erh_1_y;
        #endregion

        double l_av_w_x = 0.0d;
        double l_av_w_y = 0.0d;

        for (int i = 0; i < l_av_i_x.Count; i++)
        {
          l_av_w_x += l_av_i_x[i];
        }
        for (int i = 0; i < l_av_i_y.Count; i++)
        {
          l_av_w_y += l_av_i_y[i];
        }

        // Mean projected length over the walls of each set, compared with l_av_req below.
        l_av_w_x /= l_av_i_x.Count;
        l_av_w_y /= l_av_i_y.Count;

        #region PB12-14 p_a,min
        DIN_EN_1998_NA_DE_konstruktiv.DIN_EN_NA_Tables PBTables = new DIN_EN_1998_NA_DE_konstruktiv.DIN_EN_NA_Tables();
        // The beta factors are read at storey index floor count minus one. They are the same for x
        // and y until the note rules below raise one direction.
        double x_beta_mf = PBTables.Get_beta_mf(slabType, b.floors.Count - 1);
        double y_beta_mf = PBTables.Get_beta_mf(slabType, b.floors.Count - 1);
        double x_beta_md1 = PBTables.Get_beta_md1(slabType, b.floors.Count - 1);
        double y_beta_md1 = PBTables.Get_beta_md1(slabType, b.floors.Count - 1);

        double sfx = 0;
        double sfy = 0;
        bool note_24_x = false;
        bool note_24_y = false;
        bool note_42_x = false;
        bool note_42_y = false;


        // sFk x
        for (int i = 0; i < indexX.Count; i++)
        {
          int sfk = sfkX[i];
          double fk = fkX[i];
          bool porenbeton = porenbetonX[i];

          double rho_vorh_x = XvorhRoh[i] / floorArea;
          // sfx sums ρ × 100 × fk over the x walls. Example: ρ 0.02 and fk 5 add 10.
          sfx += rho_vorh_x * 100 * fk;


          bool local_note_24 = false;
          bool local_note_42 = false;
          // A direction's note flag is set when any of its walls has that note in its table cell.
          PBTables.Get_note_info(slabType, b.floors.Count - 1, porenbeton, ag_x, sfk, ref local_note_24, ref local_note_42);
          if (local_note_24)
            note_24_x = true;
          if (local_note_42)
            note_42_x = true;
        }

        // sFk y
        for (int i = 0; i < indexY.Count; i++)
        {
          int sfk = sfkY[i];
          double fk = fkY[i];
          bool porenbeton = porenbetonY[i];

          double rho_vorh_y = Yvorhroh[i] / floorArea;
          sfy += rho_vorh_y * 100 * fk;

          bool local_note_24 = false;
          bool local_note_42 = false;
          PBTables.Get_note_info(slabType, b.floors.Count - 1, porenbeton, ag_y, sfk, ref local_note_24, ref local_note_42);
          if (local_note_24)
            note_24_y = true;
          if (local_note_42)
            note_42_y = true;
        }

        // besonderheiten
        if (note_42_x)
        {
          // Under the 4.2 note, a sum below 4.2 raises both moment factors by 25 %. The 2.4 note,
          // with a threshold of 2.4, is only checked when the 4.2 note is absent.
          if (sfx < 4.2)
          {
            x_beta_mf *= 1.25;
            x_beta_md1 *= 1.25;
          }
        }
        else if (note_24_x)
        {
          if (sfx < 2.4)
          {
            x_beta_mf *= 1.25;
            x_beta_md1 *= 1.25;
          }
        }

        if (note_42_y)
        {
          if (sfy < 4.2)
          {
            y_beta_mf *= 1.25;
            y_beta_md1 *= 1.25;
          }
        }
        else if (note_24_y)
        {
          if (sfy < 2.4)
          {
            y_beta_mf *= 1.25;
            y_beta_md1 *= 1.25;
          }
        }

        //Data für Report

        List<List<object>> textAndValues = new List<List<object>>();
        List<reportGeneration.ColDesc> colVal = new List<reportGeneration.ColDesc>();

        List<object> data = new List<object>();
        data = new List<object>();
        // Each report row holds label and value for x, then label and value for y, matching the
        // four column descriptions below.
        data.Add("Vorhandene Wandmassenverhältnis α{_m,W_} [−]:");
        data.Add(gamma_x);
        data.Add("Vorhandene Wandmassenverhältnis α{_m,W_} [−]:");
        data.Add(gamma_y);
        textAndValues.Add(data);

        data = new List<object>();
        data.Add("Erhöhungsbeiwert α{_m_} [−]:");
        data.Add(erh_1_x);
        data.Add("Erhöhungsbeiwert α{_m_} [−]:");
        data.Add(erh_1_y);
        textAndValues.Add(data);

        data = new List<object>();
        if (ST_on_top_oneFloor)
          data.Add("*Referenzbeschleuningung  S{_aP,R_} * S * γ{_I_} *  α{_m_} [m/s²]:");
        else
          data.Add("Referenzbeschleuningung  S{_aP,R_} * S * γ{_I_} *  α{_m_} [m/s²]:");
        data.Add(ag_x);
        if (ST_on_top_oneFloor)
          data.Add("*Referenzbeschleuningung  S{_aP,R_} * S * γ{_I_} *  α{_m_} [m/s²]:");
        else
          data.Add("Referenzbeschleuningung  S{_aP,R_} * S * γ{_I_} *  α{_m_} [m/s²]:");
        data.Add(ag_y);
        textAndValues.Add(data);

        data = new List<object>();
        data.Add("Erf. mittlere Wandlänge l{_av_} [m]:");
        data.Add(l_av_req);
        data.Add("Erf. mittlere Wandlänge l{_av_} [m]:");
        data.Add(l_av_req);
        textAndValues.Add(data);

        data = new List<object>();
        data.Add("Erf. Mindestlänge (l* bzw. 40 % l{_w,max_}) [m]:");
        // The reported minimum is the smaller of l_star and 40 % of the longest projection; the
        // selection above admits a wall that meets either one.
        data.Add(Math.Min(l_star, 0.4 * xmax));
        data.Add("Erf. Mindestlänge (l* bzw. 40 % l{_w,max_}) [m]:");
        data.Add(Math.Min(l_star, 0.4 * ymax));
        textAndValues.Add(data);

        data = new List<object>();
        data.Add("Faktor für Einspannmoment β{_M,F_} [m]:");
        data.Add(x_beta_mf);
        data.Add("Faktor für Einspannmoment β{_M,F_} [m]:");
        data.Add(y_beta_mf);
        textAndValues.Add(data);

        data = new List<object>();
        data.Add("Faktor für Einspannmoment β{_M,D1_} [m]:");
        data.Add(x_beta_md1);
        data.Add("Faktor für Einspannmoment β{_M,D1_} [m]:");
        data.Add(y_beta_md1);
        textAndValues.Add(data);

        colVal.Add(new ColDesc(750, "Beschreibung", "", 0, TextAlignment.MiddleLeft));
        colVal.Add(new ColDesc(150, "Wert", "", 1, @"{0:f2}", TextAlignment.MiddleRight));
        colVal.Add(new ColDesc(750, "Beschreibung", "", 2, TextAlignment.MiddleLeft));
        colVal.Add(new ColDesc(150, "Wert", "", 3, @"{0:f2}", TextAlignment.MiddleRight));
        // item.data and item.para are paired by position; this summary table is entry 0 of both.
        item.data.Add(textAndValues);
        item.para.Add(colVal);
        //Ende von Data zu Report

        if (l_av_w_x < l_av_req)
        {
          // Each failure appends its own report line and overwrites advancedStatusObject. Several
          // lines can therefore appear, while the status keeps the last failure found.
          item.conditionResult = false;
          fail_type = WallAreaFailType.MittlereWandlaengeX;
          item.ReportFormatStrings.Add(
            fail_out + DIN_EN_1998_NA_DE_konstruktiv.WallAReaFailTypeDesc(fail_type));
          item.advancedStatusObject = fail_type;
        }
        if (l_av_w_y < l_av_req)
        {
          item.conditionResult = false;
          fail_type = WallAreaFailType.MittlereWandlaengeY;
          item.ReportFormatStrings.Add(
            fail_out + DIN_EN_1998_NA_DE_konstruktiv.WallAReaFailTypeDesc(fail_type));
          item.advancedStatusObject = fail_type;
        }

        #region PB 16 Testfunktionen

        // The tables cover five storeys at most, so six or more fail the item.
        if (b.floors.Count >= 6)
        {
          item.conditionResult = false;
          fail_type = WallAreaFailType.MaximaleGeschosszahl;
          item.ReportFormatStrings.Add(
            fail_out + DIN_EN_1998_NA_DE_konstruktiv.WallAReaFailTypeDesc(fail_type));
          item.advancedStatusObject = fail_type;
        }
        // h is the floor 0 height in metres, so 2.9 matches the 2,90 m in the message.
        if ( h > 2.9)
        {
          item.conditionResult = false;
          fail_type = WallAreaFailType.MaximaleGeschosshoehe;
          item.ReportFormatStrings.Add(
            fail_out + DIN_EN_1998_NA_DE_konstruktiv.WallAReaFailTypeDesc(fail_type));
          item.advancedStatusObject = fail_type;
        }

        if (slabType == SlabType.Low)
        {
          for (int i = 0; i < b.floors.Count; i++)
          {
            // Only for SlabType.Low: every floor's slab must be at least 18 cm thick, with
            // Thickness in mm divided by 10. One line is added per thin slab.
            if (b.floors[i].slab.Material.Thickness / 10d < 18d)
            {
              item.conditionResult = false;
              fail_type = WallAreaFailType.MindestwertDeckendicke;
              item.advancedStatusObject = fail_type;
              item.ReportFormatStrings.Add(
                fail_out + DIN_EN_1998_NA_DE_konstruktiv.WallAReaFailTypeDesc(fail_type));
            }
          }
        }

        // Keeps one accumulator per SFK class present; each collects ν = K_v × ρ / ρ_min for its
        // walls.
        Dictionary<int, double> dictSfkX = new Dictionary<int, double>();
        Dictionary<int, double> dictSfkY = new Dictionary<int, double>();

        for (int i = 0; i < sfkX.Count; i++)
        {
          int sfk = sfkX[i];
          if (!dictSfkX.ContainsKey(sfk))
            dictSfkX[sfk] = 0;
        }

        for (int i = 0; i < sfkY.Count; i++)
        {
          int sfk = sfkY[i];
          if (!dictSfkY.ContainsKey(sfk))
            dictSfkY[sfk] = 0;
        }

        bool hasNaN = false;

        // sfk p_a,min x+y
        for (int i = 0; i < indexX.Count; i++)
        {
          int sfk = sfkX[i];
          double fk = fkX[i];
          bool porenbeton = porenbetonX[i];

          // Passes the floor count itself, not the index. The table percent is divided by 100 to a
          // fraction, so a table value of 2.0 becomes 0.02.
          double pa_min_x = PBTables.Get_pa_min(slabType, bAC.floors.Count, porenbeton, ag_x, sfk, fk) / 100;
          SXsSSum.Add(pa_min_x);
        }

        for (int i = 0; i < indexY.Count; i++)
        {
          int sfk = sfkY[i];
          double fk = fkY[i];
          bool porenbeton = porenbetonY[i];

          double pa_min_y = PBTables.Get_pa_min(slabType, bAC.floors.Count, porenbeton, ag_y, sfk, fk) / 100;
          SYsSSum.Add(pa_min_y);
        }


        // sfk-fk-rho_vorh_avg & rho_min (x+y)
        DIN_EN_1998_NA_DE_konstruktiv.SfkFkRhoList sfkfkrholisX = new DIN_EN_1998_NA_DE_konstruktiv.SfkFkRhoList();
        DIN_EN_1998_NA_DE_konstruktiv.SfkFkRhoList sfkfkrholisY = new DIN_EN_1998_NA_DE_konstruktiv.SfkFkRhoList();

        for (int i = 0; i < indexX.Count; i++)
        {
          int sfk = sfkX[i];
          double fk = fkX[i];
          bool porenbeton = porenbetonX[i];

          double rho_vorh_i_x = XvorhRoh[i] / floorArea;

          double pa_min_x = PBTables.Get_pa_min(slabType, bAC.floors.Count, porenbeton, ag_x, sfk, fk) / 100;
          // A NaN ρ_min means there is no table value for that wall's slab, floor count, material,
          // acceleration and SFK. It makes that class sum NaN and fails the item below.
          if (Double.IsNaN(pa_min_x))
            hasNaN = true;

          // ν for one wall is K_v × ρ_vorh / ρ_min. Example: K_v 1.0, ρ 0.015 and ρ_min 0.02 give
          // 0.75.
          dictSfkX[sfk] += Kvs[i] * rho_vorh_i_x / pa_min_x;

          // Also groups the wall by SFK and fk for the report's detail table.
          sfkfkrholisX.Add(sfk, fk, pa_min_x, rho_vorh_i_x, Kvs[i]);
        }

        for (int i = 0; i < indexY.Count; i++)
        {
          int sfk = sfkY[i];
          double fk = fkY[i];
          bool porenbeton = porenbetonY[i];

          double rho_vorh_i_y = Yvorhroh[i] / floorArea;

          double pa_min_y = PBTables.Get_pa_min(slabType, bAC.floors.Count, porenbeton, ag_y, sfk, fk) / 100;
          if (Double.IsNaN(pa_min_y))
            hasNaN = true;

          dictSfkY[sfk] += Kvys[i] * rho_vorh_i_y / pa_min_y;

          sfkfkrholisY.Add(sfk, fk, pa_min_y, rho_vorh_i_y, Kvys[i]);
        }

        if (hasNaN)
        {
          item.conditionResult = false;
          fail_type = WallAreaFailType.KeinTabellenwert;
          item.ReportFormatStrings.Add(
            fail_out + DIN_EN_1998_NA_DE_konstruktiv.WallAReaFailTypeDesc(fail_type));
          item.advancedStatusObject = fail_type;
        }

        //overal x+y summe
        double dictSfkXSum = 0;
        double dictSfkYSum = 0;
        foreach (KeyValuePair<int, double> entry in dictSfkX)
        {
          dictSfkXSum += entry.Value;
        }
        foreach (KeyValuePair<int, double> entry in dictSfkY)
        {
          dictSfkYSum += entry.Value;
        }


        //Mindestanforderung an die Schubwandfläche
        if (fail_type == WallAreaFailType.None)
        {
          // Runs only when no earlier check has failed. Both directions need a ∑ν of at least 1;
          // for example, 0.75 + 0.40 = 1.15 passes.
          if (dictSfkXSum < 1 || dictSfkYSum < 1)
          {
            item.conditionResult = false;
            //fail
            fail_type = WallAreaFailType.MindestanforderungSchubwandflaechen;
            item.advancedStatusObject = fail_type;
            string temp2 = "";
            if (dictSfkXSum < 1)
              temp2 += String.Format("\n∑ν_x,i = {0:f2} < 1,00", dictSfkXSum);
            else
              temp2 += String.Format("\n∑ν_x,i = {0:f2} ≥ 1,00", dictSfkXSum);

            if (dictSfkYSum < 1)
              temp2 += String.Format("\n∑ν_y,i = {0:f2} < 1,00", dictSfkYSum);
            else
              temp2 += String.Format("\n∑ν_y,i = {0:f2} ≥ 1,00", dictSfkYSum);

            item.ReportFormatStrings.Add(temp2);
          }
          else
          {
            // success
            fail_type = WallAreaFailType.KeinVersagen;
            item.advancedStatusObject = fail_type;
            string temp2 = "";
            temp2 += String.Format("\n∑ν_x,i = {0:f2} ≥ 1,00", dictSfkXSum);
            temp2 += String.Format("\n∑ν_y,i = {0:f2} ≥ 1,00", dictSfkYSum);
            item.ReportFormatStrings.Add(temp2);
          }
        }

        // The per-wall tables for x and y follow as data and para entries 1 and 2.
        textAndValues = new List<List<object>>();
        List<List<object>> textAndValues2 = new List<List<object>>();
        List<reportGeneration.ColDesc> colVal2 = new List<reportGeneration.ColDesc>();
        List<reportGeneration.ColDesc> colVal3 = new List<reportGeneration.ColDesc>();

        colVal2.Add(new ColDesc(0, "Wand", "", 0, TextAlignment.MiddleLeft));
        colVal2.Add(new ColDesc(0, "SFK", "[-]", 1, TextAlignment.MiddleRight));
        colVal2.Add(new ColDesc(0, "f{_k_}", "[N/mm²]", 2, "{0:f2}", TextAlignment.MiddleRight));
        colVal2.Add(new ColDesc(0, "Länge", "[m]", 3, "{0:f2}", TextAlignment.MiddleRight));
        colVal2.Add(new ColDesc(0, "Fläche", "[m²]", 4, "{0:f2}", TextAlignment.MiddleRight));
        colVal2.Add(new ColDesc(0, "ρ{_A,vorh_}", "[%]", 5, "{0:p2}", TextAlignment.MiddleRight));
        colVal2.Add(new ColDesc(0, "Porenbeton", "[-]", 6, TextAlignment.MiddleRight));

        colVal3.Add(new ColDesc(0, "Wand", "", 0, TextAlignment.MiddleLeft));
        colVal3.Add(new ColDesc(0, "SFK", "[-]", 1, TextAlignment.MiddleRight));
        colVal3.Add(new ColDesc(0, "f{_k_}", "[N/mm²]", 2, "{0:f2}", TextAlignment.MiddleRight));
        colVal3.Add(new ColDesc(0, "Länge", "[m]", 3, "{0:f2}", TextAlignment.MiddleRight));
        colVal3.Add(new ColDesc(0, "Fläche", "[m²]", 4, "{0:f2}", TextAlignment.MiddleRight));
        colVal3.Add(new ColDesc(0, "ρ{_A,vorh_}", "[%]", 5, "{0:p2}", TextAlignment.MiddleRight));
        colVal3.Add(new ColDesc(0, "Porenbeton", "[-]", 6, TextAlignment.MiddleRight));

        item.para.Add(colVal2);
        item.para.Add(colVal3);

        for (int i = 0; i < indexX.Count; i++)
        {
          data = new List<object>();

          data.Add(indexX[i]);
          data.Add(sfkX[i]);
          data.Add(fkX[i]);
          data.Add(l_av_i_x[i]);
          data.Add(XvorhRoh[i]);
          data.Add(XvorhRoh[i] / floorArea);
          data.Add(porenbetonX[i]);

          textAndValues.Add(data);
        }

        for (int i = 0; i < indexY.Count; i++)
        {
          data = new List<object>();

          data.Add(indexY[i]);
          data.Add(sfkY[i]);
          data.Add(fkY[i]);
          data.Add(l_av_i_y[i]);
          data.Add(Yvorhroh[i]);
          data.Add(Yvorhroh[i] / floorArea);
          data.Add(porenbetonY[i]);

          textAndValues2.Add(data);
        }

        item.data.Add(textAndValues);
        item.data.Add(textAndValues2);

        // The grouped SFK tables are added as entries 3 and 4 only for success or one of these
        // three failures; other failures end the report data after the wall lists.
        if (fail_type == WallAreaFailType.KeinVersagen
          || fail_type == WallAreaFailType.MindestanforderungSchubwandflaechen
          || fail_type == WallAreaFailType.MittlereWandlaengeX
          || fail_type == WallAreaFailType.MittlereWandlaengeY)
        {
          colVal = new List<reportGeneration.ColDesc>();
          List<reportGeneration.ColDesc> colVal1 = new List<reportGeneration.ColDesc>();

          colVal.Add(new ColDesc(0, "SFK", "[-]", 0, TextAlignment.MiddleRight));
          colVal.Add(new ColDesc(0, "f{_k_}", "[N/mm²]", 1, @"{0:f2}", TextAlignment.MiddleRight));
          colVal.Add(new ColDesc(0, "ρ{_A,min_}", "[%]", 2, @"{0:p2}", TextAlignment.MiddleRight));
          colVal.Add(new ColDesc(0, "∑ ρ{_A,vorh_}", "[%]", 3, @"{0:p2}", TextAlignment.MiddleRight));
          colVal.Add(new ColDesc(0, "ν{_x,i_}", "[-]", 4, @"{0:f2}", TextAlignment.MiddleRight));

          colVal1.Add(new ColDesc(0, "SFK", "[-]", 0, TextAlignment.MiddleRight));
          colVal1.Add(new ColDesc(0, "f{_k_}", "[N/mm²]", 1, @"{0:f2}", TextAlignment.MiddleRight));
          colVal1.Add(new ColDesc(0, "ρ{_A,min_}", "[%]", 2, @"{0:p2}", TextAlignment.MiddleRight));
          colVal1.Add(new ColDesc(0, "∑ ρ{_A,vorh_}", "[%]", 3, @"{0:p2}", TextAlignment.MiddleRight));
          colVal1.Add(new ColDesc(0, "ν{_y,i_}", "[-]", 4, @"{0:f2}", TextAlignment.MiddleRight));

          item.para.Add(colVal);
          item.para.Add(colVal1);

          textAndValues = new List<List<object>>();
          textAndValues2 = new List<List<object>>();
          for (int i = 0; i < sfkfkrholisX.data.Count; i++)
          {
            data = new List<object>();
            data.Add(sfkfkrholisX.data[i].sfk);
            data.Add(sfkfkrholisX.data[i].fk);
            data.Add(sfkfkrholisX.data[i].rho_min);
            data.Add(sfkfkrholisX.data[i].rho_vorhSum);
            data.Add(sfkfkrholisX.data[i].rhoSum);

            textAndValues.Add(data);
          }
          for (int i = 0; i < sfkfkrholisY.data.Count; i++)
          {
            data = new List<object>();
            data.Add(sfkfkrholisY.data[i].sfk);
            data.Add(sfkfkrholisY.data[i].fk);
            data.Add(sfkfkrholisY.data[i].rho_min);
            data.Add(sfkfkrholisY.data[i].rho_vorhSum);
            data.Add(sfkfkrholisY.data[i].rhoSum);

            textAndValues2.Add(data);
          }
          item.data.Add(textAndValues);
          item.data.Add(textAndValues2);
        }

        #endregion

        #endregion
      }
      catch (Exception)
      {
        item.conditionResult = false;
      }
    }

    /// <summary>
    /// Gibt eine erfüllung basierend auf der Bemessung auf Einspannmomente
    /// </summary>
    /// <param name="b">Gebäude</param>
    /// <param name="item">SE-Element</param>
    /// <param name="evidence">SE-Objekt</param>
    public static void moment(Building b, SeItem item, SimpleEvidence_v2 evidence)
    {
      try
      {
        // Starts fulfilled and clears all output, so a rerun does not add rows; later steps switch
        // the item off only through a missing dropdown or an exception.
        item.conditionResult = true;
        item.ReportFormatValues.Clear();
        item.ReportFormatStrings.Clear();
        item.ReportFormatStringIndex = 0;

        item.data.Clear();
        item.para.Clear();

        BuildingDINEN1998_konstr bAC = (BuildingDINEN1998_konstr)b;

        #region Masse, Stiffness, Einspannung

        DIN_EN_1998_NA_DE_basics.EC8NADEParameters b_ec8Params = DIN_EN_1998_NA_DE_basics.ec8nadeParams;

        // Wichtige Variablen
        string stxParams = "\n\n";

        // Einspannmomente
        bool porenbetonExists = false;
        for (int i = 0; i < bAC.floors.Count; i++)
        {
          // True when any floor's slab material has UseSecondLiveLoad set; it chooses between two
          // log lines with the same format.
          porenbetonExists |= bAC.floors[i].slab.Material.UseSecondLiveLoad;
        }
        //Für Stockwerkmasse
        double m_sum = 0d;
        #region Stockwerkmassen
        stxParams += "\nStockwerksmassen";
        for (int i = 0; i < bAC.floors.Count; i++)
        {
          Floor fac = bAC.floors[i];
          double floorArea_i = bAC.floors[i].slab.edgePolygon.Area();
          foreach (Polygon opening in bAC.floors[i].slab.openings)
          {
            floorArea_i -= opening.Area();
          }

          double currSecLiveLoad;
          // The top floor reads useTypeFactorsTopFloor and the other floors useTypeFactors, both
          // indexed by UseType − 1. UseType must therefore be at least 1; 0 makes the index −1,
          // and the catch fails the item.
          if (bAC.floors.IndexOf(fac) < bAC.floors.Count - 1)
          {
            currSecLiveLoad = b_ec8Params.useTypeFactors[bAC.UseType - 1];
          }
          else
          {
            currSecLiveLoad = b_ec8Params.useTypeFactorsTopFloor[bAC.UseType - 1];
          }
          // EquivalentMass comes from CalcEquFloorMass in doCalc, so this method needs a finished
          // calculation. Example: floors of 80 and 65 give m_sum 145.
          m_sum += ((DIN_EN_CompSpecifics_Floor)fac.CalcVals).EquivalentMass;

          if (porenbetonExists && fac.slab.Material is MaterialSlab_roof)
          {
            stxParams += String.Format("\nStockwerk: {0} mass {1:f4} t", i + 1, ((DIN_EN_CompSpecifics_Floor)fac.CalcVals).EquivalentMass);
          }
          else
          {
            stxParams += String.Format("\nStockwerk: {0} mass {1:f4} t", i + 1, ((DIN_EN_CompSpecifics_Floor)fac.CalcVals).EquivalentMass);
          }
        }
        stxParams += String.Format("\nGesamtmasse: {0:f4}t", m_sum);
        #endregion

        #region Massenpunkt + Steifigkeitsmittelpunkt
        // The centroid and stiffness midpoint logged next come from floor 0's CalcVals, which
        // doCalc has copied to the other floors.
        DIN_EN_CompSpecifics_Floor fCv = b.floors[0].CalcVals as DIN_EN_CompSpecifics_Floor;

        //Masseschwerpunkt
        stxParams += String.Format("\nMassenschwerpunkt: x {0:f4} / y {1:f4}", fCv.CentroidX, fCv.CentroidY);

        //Steifigkeit
        stxParams += String.Format("\nSteifigkeitsschwerpunkt: x {0:f4} / y {1:f4}", fCv.StiffnessMidpointX, fCv.StiffnessMidpointY);
        #endregion


        #region 10.4 ANL 12

        double S_0 = 0;
        double SaP_R = bAC.Sapr;
        ZenmeRia.UndergroundData currUg = ZenmeRia.NormSpectDIN_EN_2020.ugData[bAC.UgIndex];
        // Same SapR banding for S_0 as in wallArea.
        if (SaP_R <= 1)
          S_0 = currUg.S_06;
        else if (1 < SaP_R && SaP_R <= 2)
          S_0 = currUg.S_10;
        else if (SaP_R > 2)
          S_0 = currUg.S_20;

        // Without the Einspannung or Reihenhaus item, the check fails at once, keeping only what
        // was logged so far in a local string.
        SeItem ztrItem = evidence.GetById("Einspannung");
        if (ztrItem == null)
        {
          item.conditionResult = false;
          return;
        }

        SeItem dropDownItem = evidence.GetById("Reihenhaus");
        if (dropDownItem == null)
        {
          item.conditionResult = false;
          return;
        }
        bool rowHouseSelected = false;
        if (dropDownItem.dropDownIndex == 0)
        {
          rowHouseSelected = true;
        }

        SlabType slabType = (SlabType)ztrItem.dropDownIndex;

        double floorArea = b.floors[0].slab.edgePolygon.Area();

        for (int i = 0; i < bAC.floors[0].slab.openings.Count; i++)
        {
          floorArea -= bAC.floors[0].slab.openings[i].Area();
        }
        floorArea /= 10000;

        double h = b.floors[0].Height / 100d;

        double xmax = double.MinValue;
        double ymax = double.MinValue;
        foreach (Wall w in b.floors[0].walls)
        {
          if (w.IsSupporting)
          {
            double l_M_x = Math.Abs((w.X2s - w.X1s) / 100d);
            double l_M_y = Math.Abs((w.Y2s - w.Y1s) / 100d);
            xmax = Math.Max(xmax, l_M_x);
            ymax = Math.Max(ymax, l_M_y);
          }
        }

        // Same l_star table as in wallArea, so both methods select the same walls.
        double l_star = 0.0d; // l*

        if (slabType == SlabType.High)
        {
          if (b.floors.Count == 1)
          {
            l_star = 0.6 * h;
          }
          else if (b.floors.Count == 2)
          {
            l_star = 1.0 * h;
          }
          else if (b.floors.Count == 3)
          {
            l_star = 1.4 * h;
          }
          else if (b.floors.Count == 4)
          {
            l_star = 1.9 * h;
          }
          else if (b.floors.Count == 5)
          {
            l_star = 2.3 * h;
          }
        }
        else
        {
          if (b.floors.Count == 1)
          {
            l_star = 0.4 * h;
          }
          else if (b.floors.Count == 2)
          {
            l_star = 0.5 * h;
          }
          else if (b.floors.Count == 3)
          {
            l_star = 0.9 * h;
          }
          else if (b.floors.Count == 4)
          {
            l_star = 1.2 * h;
          }
          else if (b.floors.Count == 5)
          {
            l_star = 1.4 * h;
          }
        }
        #endregion

        List<int> indexX = new List<int>();
        List<int> indexY = new List<int>();
        List<double> a_i_x = new List<double>();
        List<double> a_i_y = new List<double>();
        List<double> XvorhRoh = new List<double>();
        List<double> Yvorhroh = new List<double>();
        List<int> sfkX = new List<int>();
        List<int> sfkY = new List<int>();
        List<double> fk_x = new List<double>();
        List<double> fk_y = new List<double>();
        List<bool> porenbetonX = new List<bool>();
        List<bool> porenbetonY = new List<bool>();
        List<double> MFDx = new List<double>();
        List<double> SXs = new List<double>();
        List<double> Ss = new List<double>();
        List<double> Kvs = new List<double>();
        List<double> MFDy = new List<double>();
        List<double> SYs = new List<double>();
        List<double> Ssy = new List<double>();
        List<double> Kvys = new List<double>();
        List<double> SXsS = new List<double>();
        List<double> SYsS = new List<double>();
        List<double> MFXs = new List<double>();
        List<double> MFYs = new List<double>();
        double EiewDaIx_av = 0.0d;
        double EiewDaIy_av = 0.0d;
        double EI_ano_x = 0.0d;
        double EI_ano_y = 0.0d;
        double sumpf_x = 0;
        double sumpf_y = 0;
        double summeSXs = 0; //Kvs und Yv/XvorhRoh x Normalkraft Wände Summe x und y
        double summeSYs = 0;
        // Set when any selected wall is oblique; it marks the stiffness column with a star.
        bool Tens = false;
        #region MFD x+y
        foreach (Wall w in b.floors[0].walls)
        {
          double h_k = w.Length / 100d / h;
          if (w.IsSupporting && h_k >= 0.27d)
          {
            // Länge
            double l_M_x = Math.Abs((w.X2s - w.X1s) / 100d);
            double l_M_y = Math.Abs((w.Y2s - w.Y1s) / 100d);
            double l_summe = l_M_x + l_M_y;

            // Auffangfläche
            double A_summe = Math.Sqrt((Math.Pow(l_M_x, 2) + Math.Pow(l_M_y, 2))) * w.Width / 1000;

            // Teilflächen X+Y
            double A_x = l_M_x / l_summe * A_summe;
            double A_y = l_M_y / l_summe * A_summe;

            // Materialkennwerte
            double pf = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Rohdichte]);
            double fk = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);

            double ausbaulast = Convert.ToDouble(w.Material[Text_NoTranslation.MaterialProperty_Ausbaulast]);

            double t = w.Width / 1000d;
            bool isPB = false;

            if (w.Material is MaterialDIN_EN_1996_NA_DE_v2 && (((MaterialDIN_EN_1996_NA_DE_v2)w.Material).BrickTypeVal == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine))
              isPB = true;
            if (w.Material is MaterialSimpleMasonry_DIN_EN && (((MaterialSimpleMasonry_DIN_EN)w.Material).BrickTypeVal == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine))
              isPB = true;
            if (w.Material is MaterialCommonMasonryDIN_EN && (((MaterialCommonMasonryDIN_EN)w.Material).BrickTypeVal_v2 == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine))
              isPB = true;
            if (w.Material is MaterialLicencedMasonryDIN_EN && (((MaterialLicencedMasonryDIN_EN)w.Material).BrickType_v2 == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine))
              isPB = true;

            double z = 1000d / 9.81;

            //pa
            double p = ausbaulast / t + pf / z;

            // Tiefe des Wandauflagers wurde im Deckenmodul bei den Wandeigenschaften eingestellt
            double l_auflager_wall = ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).Auflagertiefe / 100d;

            // The wall's CalcVals from doCalc supply the bending stiffness used below.
            DIN_EN_CompSpecifics_Wall wall = w.CalcVals as DIN_EN_CompSpecifics_Wall;

            // x+y Workcase
            if (l_M_x >= 0.4 * xmax || l_M_x >= l_star)
            {
              indexX.Add(w.Name);
              a_i_x.Add(l_M_x);
              XvorhRoh.Add(A_x);
              sfkX.Add(w.StoneStrength);
              fk_x.Add(fk);
              porenbetonX.Add(isPB);

              // Takes the direction share of the bending stiffness by the cosine of the normal
              // angle minus 90 degrees; the y case below uses the sine.
              double mf_x_w = wall.BendingStiffness_ * Math.Cos(w.NormalAngle - (Math.PI / 2));
              // Projected stiffness scales the bending stiffness by the cube of projection over
              // length. Example: a 5 m diagonal wall with a 3 m x projection keeps 27/125 = 0.216
              // of it.
              double s_x = wall.BendingStiffness_ / Math.Pow(w.Length / 100d, 3) * Math.Pow(l_M_x, 3);
              MFDx.Add(mf_x_w);
              Ss.Add(s_x);

              // MFXs and SXsS keep the raw values for the report; MFDx and Ss are turned into
              // shares later.
              MFXs.Add(mf_x_w);
              SXsS.Add(s_x);

              EiewDaIx_av += mf_x_w;
              EI_ano_x += s_x;

              double x_S = A_x / floorArea;
              SXs.Add(x_S);
              summeSXs += p * (A_x / floorArea) * 100 + (1.0d - l_auflager_wall) * p * (A_y / floorArea);
              Kvs.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).K_v);
              sumpf_x += (1.0d - l_auflager_wall);

            }
            if (l_M_y >= 0.4 * ymax || l_M_y >= l_star)
            {
              indexY.Add(w.Name);
              a_i_y.Add(l_M_y);
              Yvorhroh.Add(A_y);
              sfkY.Add(w.StoneStrength);
              fk_y.Add(fk);
              porenbetonY.Add(isPB);

              double my_x = wall.BendingStiffness_ * Math.Sin(w.NormalAngle - (Math.PI / 2));
              double s_y = wall.BendingStiffness_ / Math.Pow(w.Length / 100d, 3) * Math.Pow(l_M_y, 3);
              MFDy.Add(my_x);
              Ssy.Add(s_y);
              MFYs.Add(my_x);
              SYsS.Add(s_y);

              EiewDaIy_av += my_x;
              EI_ano_y += s_y;

              double y_S = A_y / floorArea;
              SYs.Add(y_S);
              summeSYs += p * (A_y / floorArea) * 100 + (1.0d - l_auflager_wall) * p * (A_x / floorArea);
              Kvys.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).K_v);
              sumpf_y += (1.0d - l_auflager_wall);
            }
            #region überprüfen auf Tensionswände => SAP-Erhöhung
            // Any wall with both projections non-zero marks the stiffness column as S_v* in the
            // report.
            if (l_M_x > 0 && l_M_y > 0)
              Tens = true;
            #endregion
          }
        }

        // Summierung der vorhandenen Wandmassenverhältnisse
        sumpf_x /= indexX.Count;
        // Same averaging and gamma formula as in wallArea; an empty set gives NaN and leaves the
        // increase factor at 1.
        sumpf_y /= indexY.Count;

        // Gamma App.F
        double gamma_x = (summeSYs + sumpf_x * summeSXs) / (summeSXs - sumpf_x * summeSXs);
        double gamma_y = (summeSXs + sumpf_y * summeSYs) / (summeSYs - sumpf_y * summeSYs);

        // EA App.F
        double erh_1_x = 1.0d;
        double erh_1_y = 1.0d;
        #region SAP Erhöhung gamma
        if (gamma_x > 1.2)
        {
          erh_1_x = (270 + (1 + gamma_x) * summeSXs) / (270 + 2.2 * summeSXs);
        }
        if (gamma_y > 1.2)
        {
          erh_1_y = (270 + (1 + gamma_y) * summeSYs) / (270 + 2.2 * summeSYs);
        }
        #endregion
        #endregion

        #region 9.7(4) OR Condition
        // Same 20 % raise as in wallArea. Here the raised SapR also enters the moment values
        // below.
        if (currUg.Tc > 0.3 && (bAC.floors.Count <= 2) && (!rowHouseSelected))
        {
          SaP_R *= 1.20;
        }
        #endregion

        // MF x and y
        double ag_x = 0.0d;
        double ag_y = 0.0d;

        // These accelerations only choose the table notes; the moments below do not include the
        // increase factor.
        ag_x = SaP_R * S_0 * bAC.SignificanceFactor * erh_1_x;
        ag_y = SaP_R * S_0 * bAC.SignificanceFactor * erh_1_y;

        // EI-x and y
        for (int i = 0; i < MFDx.Count; i++)
        {
          // Divides each stiffness list by its own sum, so the shares add up to 1. Example: EI 100
          // and 300 become 0.25 and 0.75.
          MFDx[i] /= EiewDaIx_av;
        }
        for (int i = 0; i < Ss.Count; i++)
        {
          Ss[i] /= EI_ano_x;
        }

        for (int i = 0; i < MFDy.Count; i++)
        {
          MFDy[i] /= EiewDaIy_av;
        }
        for (int i = 0; i < Ssy.Count; i++)
        {
          Ssy[i] /= EI_ano_y;
        }

        #region Data to Report

        // stxParams collects a plain-text log, which becomes the item's report format string at
        // the end.
        stxParams += String.Format("\nEIew sum x: {0:f4}\n", EiewDaIx_av);
        stxParams += String.Format("\nEIew sum y: {0:f4}\n", EiewDaIy_av);

        stxParams += "\n\nx-Wände\n";
        for (int i = 0; i < indexX.Count; i++)
        {
          int sfk = sfkX[i];
          double fk = fk_x[i];
          bool porenbeton = porenbetonX[i];
          string identifier = "W" + indexX[i];
          double rho_vorh_i_x = XvorhRoh[i] / floorArea;

          double S_x = MFDx[i];

          stxParams += String.Format("Wand {0} x - SFK {1} - pa_vorh {2:p2} - fk {3:f4} - S: {4:f4} - Porenbeton: {5}\n",
            identifier, sfk, rho_vorh_i_x, fk, S_x, porenbeton);
        }
        stxParams += "\ny-Wände\n";
        for (int i = 0; i < indexY.Count; i++)
        {
          int sfk = sfkY[i];
          double fk = fk_y[i];
          bool porenbeton = porenbetonY[i];
          string identifier = "W" + indexY[i];
          double rho_vorh_i_y = Yvorhroh[i] / floorArea;

          double S_y = MFDy[i];
          stxParams += String.Format("Wand {0} y - SFK {1} - pa_vorh {2:p2} - fk {3:f4} - S: {4:f4} - Porenbeton: {5}\n",
            identifier, sfk, rho_vorh_i_y, fk, S_y, porenbeton);

        }


        #endregion
        #region PB 12-14 Zeugs
        DIN_EN_1998_NA_DE_konstruktiv.DIN_EN_NA_Tables PBTables = new DIN_EN_1998_NA_DE_konstruktiv.DIN_EN_NA_Tables();
        double x_beta_mf = PBTables.Get_beta_mf(slabType, b.floors.Count - 1);
        double y_beta_mf = PBTables.Get_beta_mf(slabType, b.floors.Count - 1);
        double x_beta_md1 = PBTables.Get_beta_md1(slabType, b.floors.Count - 1);
        double y_beta_md1 = PBTables.Get_beta_md1(slabType, b.floors.Count - 1);
        double sfx = 0;
        double sfy = 0;
        bool note_24_x = false;
        bool note_24_y = false;
        bool note_42_x = false;
        bool note_42_y = false;
        // sFk x
        for (int i = 0; i < indexX.Count; i++)
        {
          int sfk = sfkX[i];
          double fk = fk_x[i];
          bool porenbeton = porenbetonX[i];

          double rho_vorh_x = XvorhRoh[i] / floorArea;
          // Same ρ × 100 × fk sum and note rules as in wallArea, so both methods raise the beta
          // factors under the same conditions.
          sfx += rho_vorh_x * 100 * fk;

          bool local_note_24 = false;
          bool local_note_42 = false;
          PBTables.Get_note_info(slabType, b.floors.Count - 1, porenbeton, ag_x, sfk, ref local_note_24, ref local_note_42);
          if (local_note_24)
            note_24_x = true;
          if (local_note_42)
            note_42_x = true;
        }

        // sFk y
        for (int i = 0; i < indexY.Count; i++)
        {
          int sfk = sfkY[i];
          double fk = fk_y[i];
          bool porenbeton = porenbetonY[i];

          double rho_vorh_y = Yvorhroh[i] / floorArea;
          sfy += rho_vorh_y * 100 * fk;

          bool local_note_24 = false;
          bool local_note_42 = false;
          PBTables.Get_note_info(slabType, b.floors.Count - 1, porenbeton, ag_y, sfk, ref local_note_24, ref local_note_42);
          if (local_note_24)
            note_24_y = true;
          if (local_note_42)
            note_42_y = true;
        }

        stxParams += string.Format("\npa x sum: {0:f2}\n", sfx);
        stxParams += string.Format("\npa y sum: {0:f2}\n", sfy);

        // besonderheiten
        if (note_42_x)
        {
          if (sfx < 4.2)
          {
            x_beta_mf *= 1.25;
            x_beta_md1 *= 1.25;
          }
        }
        else if (note_24_x)
        {
          if (sfx < 2.4)
          {
            x_beta_mf *= 1.25;
            x_beta_md1 *= 1.25;
          }
        }

        if (note_42_y)
        {
          if (sfy < 4.2)
          {
            y_beta_mf *= 1.25;
            y_beta_md1 *= 1.25;
          }
        }
        else if (note_24_y)
        {
          if (sfy < 2.4)
          {
            y_beta_mf *= 1.25;
            y_beta_md1 *= 1.25;
          }
        }

        stxParams += string.Format("Beta mf x: {0:f4}\n", x_beta_mf);
        stxParams += string.Format("Beta mf y: {0:f4}\n", y_beta_mf);
        stxParams += string.Format("beta_md x: {0:f4}\n", x_beta_md1);
        stxParams += string.Format("beta_md y: {0:f4}\n", y_beta_md1);

        // Total fixing moment: β_MF × SapR × S_0 × significance factor × total mass, without the
        // increase factor. Example: 0.9 × 1.5 × 1.2 × 1.0 × 145 = 234.9.
        double mf_x = x_beta_mf * SaP_R * S_0 * bAC.SignificanceFactor * m_sum;
        double mf_y = y_beta_mf * SaP_R * S_0 * bAC.SignificanceFactor * m_sum;

        stxParams += string.Format("MF x: {0:f4}\n", mf_x);
        stxParams += string.Format("MF y: {0:f4}\n", mf_y);

        List<double> x_md_list = new List<double>();
        List<double> y_md_list = new List<double>();
        // Holds one β_MD per storey, starting with the table value for the lowest; a single floor
        // keeps only that.
        x_md_list.Add(x_beta_md1);
        y_md_list.Add(y_beta_md1);

        if (bAC.floors.Count > 1)
        {
          if (slabType == SlabType.Low)
          {
            // Low slab with two floors: the second factor is 40 % of the first.
            if (bAC.floors.Count == 2)
            {
              x_md_list.Add(x_beta_md1 * 0.4);
              y_md_list.Add(y_beta_md1 * 0.4);
            }
            else
            {
              for (int i = 1; i < bAC.floors.Count; i++)
              {
                // Low slab with three or more floors: the top storey takes half of the one below,
                // and the others take (0.7 + 0.05 × (n − 3) − 0.2 × (i − 1)^(2/3)) of the first.
                // Example for n 4: 0.75, 0.55, then 0.275 times β_MD1.
                if (i + 1 == bAC.floors.Count)
                {
                  x_md_list.Add(x_md_list[i - 1] * 0.5);
                  y_md_list.Add(y_md_list[i - 1] * 0.5);
                }
                else
                {
                  x_md_list.Add(((0.7 + (bAC.floors.Count - 3) * 0.05 - Math.Pow(i - 1, 2d / 3d) * 0.2) * x_md_list[0]));
                  y_md_list.Add(((0.7 + (bAC.floors.Count - 3) * 0.05 - Math.Pow(i - 1, 2d / 3d) * 0.2) * y_md_list[0]));
                }
              }
            }
          }
          else
          {
            // Other slabs: two floors give 0.4 of the first; three floors give 0.4 and then 0.16.
            if (bAC.floors.Count == 2)
            {
              x_md_list.Add(x_beta_md1 * 0.4);
              y_md_list.Add(y_beta_md1 * 0.4);
            }
            else if (bAC.floors.Count == 3)
            {
              x_md_list.Add(x_beta_md1 * 0.4);
              y_md_list.Add(y_beta_md1 * 0.4);

              x_md_list.Add(x_md_list[1] * 0.4);
              y_md_list.Add(y_md_list[1] * 0.4);
            }
            else
            {
              for (int i = 1; i < bAC.floors.Count; i++)
              {
                // Four or more floors: the top storey takes 65 % of the one below, and the others
                // take (0.55 + 0.05 × (n − 3) − 0.25 × (i − 1)^(2/3)) of the first. Example for n
                // 4: 0.6, 0.35, then 0.2275.
                if (i + 1 == bAC.floors.Count)
                {
                  x_md_list.Add(x_md_list[i - 1] * 0.65);
                  y_md_list.Add(y_md_list[i - 1] * 0.65);
                }
                else
                {
                  x_md_list.Add(((0.55 + (bAC.floors.Count - 3) * 0.05 - Math.Pow(i - 1, 2d / 3d) * 0.25) * x_md_list[0]));
                  y_md_list.Add(((0.55 + (bAC.floors.Count - 3) * 0.05 - Math.Pow(i - 1, 2d / 3d) * 0.25) * y_md_list[0]));
                }
              }
            }
          }
        }
        for (int i = 0; i < x_md_list.Count; i++)
        {
          stxParams += string.Format("MD{0} x: {1:f4}\n", i + 1, x_md_list[i]);
        }
        for (int i = 0; i < y_md_list.Count; i++)
        {
          stxParams += string.Format("MD{0} y: {1:f4}\n", i + 1, y_md_list[i]);
        }

        stxParams += "\nWände in x-Richtung\n";
        for (int i = 0; i < indexX.Count; i++)
        {
          stxParams += String.Format("Wand {0} - S: {1:f4} - MF * S: {2:f4}\n", indexX[i], MFDx[i], mf_x * MFDx[i]);
          for (int j = 0; j < x_md_list.Count; j++)
          {
            stxParams += String.Format("Wand {0} - S: {1:f4} - beta_MD_{2} * S: {3:f4}\n", indexX[i], MFDx[i], j + 1, MFDx[i] * x_md_list[j]);
          }
        }

        stxParams += "\nWände in y-Richtung\n";
        for (int i = 0; i < indexY.Count; i++)
        {
          stxParams += String.Format("Wand {0} - S: {1:f4} - MF * S: {2:f4}\n", indexY[i], MFDy[i], mf_y * MFDy[i]);
          for (int j = 0; j < y_md_list.Count; j++)
          {
            stxParams += String.Format("Wand {0} - S: {1:f4} - beta_MD_{2} * S: {3:f4}\n", indexY[i], MFDy[i], j + 1, MFDy[i] * y_md_list[j]);
          }
        }

        // The whole log becomes the item's only report format string.
        item.ReportFormatStrings.Add(stxParams);

        //Data für Report
        List<List<object>> textAndValues = new List<List<object>>();
        List<List<object>> textAndValues2 = new List<List<object>>();
        List<List<object>> textAndValues3 = new List<List<object>>();
        List<reportGeneration.ColDesc> colVal = new List<reportGeneration.ColDesc>();
        List<reportGeneration.ColDesc> colVal1 = new List<reportGeneration.ColDesc>();
        List<reportGeneration.ColDesc> colVal2 = new List<reportGeneration.ColDesc>();

        colVal.Add(new ColDesc(0, "Wand", "", 0, TextAlignment.MiddleLeft));
        colVal.Add(new ColDesc(0, "EI{_ew_}", "[kNm²]", 1, @"{0:f0}", TextAlignment.MiddleRight));
        // Oblique walls change the header of the stiffness share column to S_v*.
        if (!Tens)
          colVal.Add(new ColDesc(0, "S{_v_}", "[-]", 2, @"{0:f3}", TextAlignment.MiddleRight));
        else
          colVal.Add(new ColDesc(0, "S{_v_}*", "[-]", 2, @"{0:f3}", TextAlignment.MiddleRight));
        colVal.Add(new ColDesc(0, "M{_F,d,Wi_}", "[kNm]", 3, @"{0:f2}", TextAlignment.MiddleRight));
        colVal.Add(new ColDesc(0, "M{_D1,d,Wi_}", "[kNm]", 4, @"{0:f2}", TextAlignment.MiddleRight));
        colVal.Add(new ColDesc(0, "M{_D2,d,Wi_}", "[kNm]", 5, @"{0:f2}", TextAlignment.MiddleRight));
        colVal.Add(new ColDesc(0, "M{_D3,d,Wi_}", "[kNm]", 6, @"{0:f2}", TextAlignment.MiddleRight));
        colVal.Add(new ColDesc(0, "M{_D4,d,Wi_}", "[kNm]", 7, @"{0:f2}", TextAlignment.MiddleRight));
        colVal.Add(new ColDesc(0, "M{_D5,d,Wi_}", "[kNm]", 8, @"{0:f2}", TextAlignment.MiddleRight));

        colVal1.Add(new ColDesc(0, "Wand", "", 0, TextAlignment.MiddleLeft));
        colVal1.Add(new ColDesc(0, "EI{_ew_}", "[kNm²]", 1, "{0:f0}", TextAlignment.MiddleRight));
        if (!Tens)
          colVal1.Add(new ColDesc(0, "S{_v_}", "[-]", 2, "{0:f3}", TextAlignment.MiddleRight));
        else
          colVal1.Add(new ColDesc(0, "S{_v_}*", "[-]", 2, "{0:f3}", TextAlignment.MiddleRight));
        colVal1.Add(new ColDesc(0, "M{_F,d,Wi_}", "[kNm]", 3, "{0:f2}", TextAlignment.MiddleRight));
        colVal1.Add(new ColDesc(0, "M{_D1,d,Wi_}", "[kNm]", 4, "{0:f2}", TextAlignment.MiddleRight));
        colVal1.Add(new ColDesc(0, "M{_D2,d,Wi_}", "[kNm]", 5, "{0:f2}", TextAlignment.MiddleRight));
        colVal1.Add(new ColDesc(0, "M{_D3,d,Wi_}", "[kNm]", 6, "{0:f2}", TextAlignment.MiddleRight));
        colVal1.Add(new ColDesc(0, "M{_D4,d,Wi_}", "[kNm]", 7, "{0:f2}", TextAlignment.MiddleRight));
        colVal1.Add(new ColDesc(0, "M{_D5,d,Wi_}", "[kNm]", 8, "{0:f2}", TextAlignment.MiddleRight));

        colVal2.Add(new ColDesc(0, "β-Faktoren", "", 0, TextAlignment.MiddleLeft));
        colVal2.Add(new ColDesc(0, "[m]", "", 1, @"{0:f2}", TextAlignment.MiddleLeft));
        colVal2.Add(new ColDesc(0, "Gesamteinspann-\nmomente", "", 2, TextAlignment.MiddleLeft));
        colVal2.Add(new ColDesc(0, "[kNm]", "", 3, @"{0:f2}", TextAlignment.MiddleLeft));
        colVal2.Add(new ColDesc(0, "β-Faktoren", "", 4, TextAlignment.MiddleLeft));
        colVal2.Add(new ColDesc(0, "[m]", "", 5, @"{0:f2}", TextAlignment.MiddleLeft));
        colVal2.Add(new ColDesc(0, "Gesamteinspann-\nmomente", "", 6, TextAlignment.MiddleLeft));
        colVal2.Add(new ColDesc(0, "[kNm]", "", 7, @"{0:f2}", TextAlignment.MiddleLeft));

        #region Wandmomente die zu Data werden
        for (int i = 0; i < indexX.Count; i++)
        {
          // Each wall uses the larger of its two shares. The raw value behind that share is shown
          // in the EI_ew column.
          double onetime_Kv = Math.Max(MFDx[i], Ss[i]);
          double tmp = MFXs[i];
          if (Ss[i] > MFDx[i])
          {
            tmp = SXsS[i];
          }

          List<object> data = new List<object>();
          data.Add(indexX[i]);
          data.Add(tmp);
          data.Add(onetime_Kv);

          //moment
          data.Add(onetime_Kv * mf_x);
          //md
          for (int y = 0; y < x_md_list.Count; y++)
          {
            // Storey moments are share × β_MD × SapR × S_0 × significance factor × total mass.
            // Missing storeys up to five are filled with "-", so every row has the nine cells the
            // columns define.
            data.Add(onetime_Kv * x_md_list[y] * SaP_R * S_0 * bAC.SignificanceFactor * m_sum);
          }
          //Platzhalter
          for (int y = x_md_list.Count; y < 5; y++)
          {
            data.Add("-");
          }
          textAndValues.Add(data);
        }
        for (int i = 0; i < indexY.Count; i++)
        {
          double onetime_Kv = Math.Max(MFDy[i], Ssy[i]);
          double tmp = MFYs[i];
          if (Ssy[i] > MFDy[i])
          {
            tmp = SYsS[i];
          }

          List<object> data = new List<object>();
          data.Add(indexY[i]);
          data.Add(tmp);
          data.Add(onetime_Kv);
          //moment
          data.Add(onetime_Kv * mf_y);
          //md
          for (int y = 0; y < y_md_list.Count; y++)
          {
            data.Add(onetime_Kv * y_md_list[y] * SaP_R * S_0 * bAC.SignificanceFactor * m_sum);
          }
          //Platzhalter
          for (int y = y_md_list.Count; y < 5; y++)
          {
            data.Add("-");
          }
          textAndValues2.Add(data);
        }
        #endregion

        double sumSx = 0;
        for (int i = 0; i < MFDx.Count; i++)
        {
          // Sums the larger shares times the base product. The summary multiplies each β_MD by
          // this sum, while the M_F,D total uses mf_x.
          sumSx += Math.Max(MFDx[i], Ss[i]) * SaP_R * S_0 * bAC.SignificanceFactor * m_sum;
        }
        double sumSy = 0;
        for (int i = 0; i < MFDy.Count; i++)
        {
          sumSy += Math.Max(MFDy[i], Ssy[i]) * SaP_R * S_0 * bAC.SignificanceFactor * m_sum;
        }

        // The summary table has one β_MF row and five β_MD rows, with "-" where a storey does not
        // exist.
        List<object> tmpRow = new List<object>();
        tmpRow.Add("β{_M,F_}");
        tmpRow.Add(x_beta_mf);
        tmpRow.Add("M{_F,D_}");
        tmpRow.Add(mf_x);
        tmpRow.Add("β{_M,F_}");
        tmpRow.Add(y_beta_mf);
        tmpRow.Add("M{_F,D_}");
        tmpRow.Add(mf_y);
        textAndValues3.Add(tmpRow);

        for (int i = 0; i < 5; i++)
        {
          tmpRow = new List<object>();
          tmpRow.Add("β{_M,D" + (i + 1) + "_}");
          if (i < x_md_list.Count)
            tmpRow.Add(x_md_list[i]);
          else
            tmpRow.Add("-");
          tmpRow.Add("M{_M" + (i + 1) + ",d_}");
          if (i < x_md_list.Count)
            tmpRow.Add(x_md_list[i] * sumSx);
          else
            tmpRow.Add("-");

          tmpRow.Add("β{_M,D" + (i + 1) + "_}");
          if (i < y_md_list.Count)
            tmpRow.Add(y_md_list[i]);
          else
            tmpRow.Add("-");
          tmpRow.Add("M{_M" + (i + 1) + ",d_}");
          if (i < y_md_list.Count)
            tmpRow.Add(y_md_list[i] * sumSy);
          else
            tmpRow.Add("-");
          textAndValues3.Add(tmpRow);
        }


        // data and para are paired by index: x walls, y walls, then the summary.
        item.data.Add(textAndValues);
        item.para.Add(colVal);
        item.data.Add(textAndValues2);
        item.para.Add(colVal1);
        item.para.Add(colVal2);
        item.data.Add(textAndValues3);
        #endregion PB 12-14 Zeugs

        #endregion
      }
      catch (Exception)
      {
        item.conditionResult = false;
      }
    }
    /// <summary>
    /// Represents a sfk-fkspeicher + calculation functions
    /// </summary>
    public class SfkFkRhoList
    {
      /// <summary>
      /// One entry per distinct SFK and fk pair, in the order first seen.
      /// </summary>
      public List<SfkFkRhoData> data = new List<SfkFkRhoData>();

      public void Add(int sfk, double fk, double rhoMin, double rhoVorh, double kv)
      {
        SfkFkRhoData searchData = null;
        // Suche nach data
        for (int i = 0; i < data.Count; i++)
        {
          // Matches fk exactly as a double. The search keeps the last match, though Add never
          // stores a pair twice.
          if (data[i].sfk == sfk && data[i].fk == fk)
            searchData = data[i];
        }
        // Erstelle Daten
        if (searchData == null)
        {
          SfkFkRhoData tmp = new SfkFkRhoData();
          tmp.sfk = sfk;
          tmp.fk = fk;
          // ρ_min is taken from the first wall of a group; later walls with the same pair share
          // it.
          tmp.rho_min = rhoMin;
          data.Add(tmp);

          searchData = tmp;
        }
        // rhoSum gathers K_v × ρ_vorh / ρ_min and rho_vorhSum the plain ρ_vorh, over every wall of
        // the group.
        searchData.rhoSum += kv * rhoVorh / rhoMin;
        searchData.rho_vorhSum += rhoVorh;
      }
    }

    /// <summary>
    /// One row of the grouped SFK table in wallArea's report.
    /// </summary>
    public class SfkFkRhoData
    {
      public int sfk;
      public double fk;
      public double rho_min;
      public double rho_vorhSum;
      public double rhoSum;
    }

    /// <summary>
    /// Represents tables to be used for some calculations in DIN EN 1998-1 NA (11.2019)
    /// </summary>
    private class DIN_EN_NA_Tables
    {
      //Group 1
      private Table table_NA12_13_14 = new Table();
      /// <summary>
      /// Tables 12-14 and 17-19 serve walls other than Porenbeton, chosen by slab type Low or not.
      /// Tables 21-22 and 24-25 serve Porenbeton walls. Only the first pair holds beta factors.
      /// table_NA16 holds fk-dependent values that interpolate lays over table 12-14.
      /// </summary>
      private Table table_NA17_18_19 = new Table();
      //Group 2
      private Table table_NA21_22 = new Table();
      private Table table_NA24_25 = new Table();
      //Group 3
      private Table table_NA16 = new Table();

      /// <summary>
      /// SFK classes in column order; the position of an SFK in this list is its column in every
      /// table row.
      /// </summary>
      private List<int> sfkTypes = new List<int>();

      /// <summary>
      /// Setup the instance
      /// </summary>
      public DIN_EN_NA_Tables()
      {
        // Rows are storeys, with row 0 for one storey, and the second argument is the acceleration
        // column. Cells that are never set stay NaN and mean there is no table value.
        try
        {
          #region NA_12, NA_13, NA_14
          //reference accelerations
          table_NA12_13_14.SetRefAcc(1.25d, 1.7d, 2.1d, 2.6d, 3d, 3.6d);
          //factors
          table_NA12_13_14.SetBetaVals(0, 0.9d, 0.6d);
          // SetBetaVals stores β_MF and β_MD for one storey row.
          table_NA12_13_14.SetBetaVals(1, 0.9d, 0.95d);
          table_NA12_13_14.SetBetaVals(2, 1.75d, 1.0d);
          table_NA12_13_14.SetBetaVals(3, 2.4d, 1.0d);
          table_NA12_13_14.SetBetaVals(4, 2.85d, 1.0d);
          //SFK Vals
          table_NA12_13_14.SetSfkVals(0, 0, 2.2d, 2.0d, 1.5d, 1.5d, 1.5d, 1.5d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(1, 0, 3.5d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(2, 0, 5.8d, 2.6d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(3, 0, double.NaN, 5.4d, 3.3d, 2.6d, 2.0d, 2.0d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(4, 0, double.NaN, 11.2d, 6.3d, 4.7d, 3.2d, 2.6d, 2.0d, 2.0d);

          table_NA12_13_14.SetSfkVals(0, 1, 3.3d, 2.2d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(1, 1, 6.9d, 3.7d, 2.6d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(2, 1, double.NaN, 7.0d, 4.3d, 3.0d, 2.4d, 2.0d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(3, 1, double.NaN, double.NaN, 9.1d, 6.2d, 4.5d, 3.5d, 2.5d, 2.0d);
          table_NA12_13_14.SetSfkVals(4, 1, double.NaN, double.NaN, double.NaN, double.NaN, 10d, 6.5d, 4.2d, 3.0d);

          table_NA12_13_14.SetSfkVals(0, 2, 5.5d, 2.7d, 2.1d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(1, 2, 9.8d, 5.8d, 4.0d, 3.0d, 2.2d, 2.0d, 2.0d, 1.5d);
          table_NA12_13_14.SetSfkVals(2, 2, double.NaN, double.NaN, 8.4d, 5.7d, 4.2d, 3.4d, 2.3d, 2.0d);
          table_NA12_13_14.SetSfkVals(3, 2, double.NaN, double.NaN, double.NaN, double.NaN, 8.9d, 6.8d, 4.3d, 3.0d);

          table_NA12_13_14.SetSfkVals(0, 3, 9.3d, 4.3d, 2.8d, 2.1d, 2.0d, 2.0d, 1.5d, 1.5d);
          table_NA12_13_14.SetSfkVals(1, 3, double.NaN, 7.8d, 4.7d, 4.1d, 2.6d, 2.1d, 2.0d, 1.5d);
          table_NA12_13_14.SetSfkVals(2, 3, double.NaN, double.NaN, double.NaN, 12d, 7.8d, 6.1d, 4.0d, 2.8d);

          table_NA12_13_14.SetSfkVals(0, 4, double.NaN, 5.8d, 3.7d, 2.7d, 2.1d, 2.0d, 2.0d, 2.0d);
          table_NA12_13_14.SetSfkVals(1, 4, double.NaN, 12d, 7d, 4.8d, 3.6d, 2.9d, 2.1d, 2.0d);

          table_NA12_13_14.SetSfkVals(0, 5, double.NaN, 8.6d, 7.3d, 6d, 5d, 4.3d, 3.8d, 3.5d);
          table_NA12_13_14.SetSfkVals(1, 5, double.NaN, double.NaN, 12d, 10.5d, 8d, 6.3d, 5d, 4.3d);
          //notes
          table_NA12_13_14.SetBeta24Vals(0, 0, true, true, false, false, false, false, false, false);
          // Note flags mark cells where the moment factors rise by 25 % if the ρ × fk sum stays
          // below 2.4 or 4.2. Here the 2.4 note covers one storey and the 4.2 note two storeys,
          // each at the two lowest acceleration columns and the smaller SFK classes.
          table_NA12_13_14.SetBeta24Vals(0, 1, false, true, false, false, false, false, false, false);
          table_NA12_13_14.SetBeta42Vals(1, 0, true, true, true, true, true, false, false, false);
          table_NA12_13_14.SetBeta42Vals(1, 1, false, true, true, true, true, false, false, false);
          #endregion  NA_12, NA_13, NA_14

          #region NA_17, NA_18, NA_19
          //reference accelerations
          table_NA17_18_19.SetRefAcc(1.25d, 1.7d, 2.1d, 2.6d, 3d, 3.6d);
          //factors
          table_NA17_18_19.SetBetaVals(0, 1.6d, 0.3d);
          table_NA17_18_19.SetBetaVals(1, 2d, 0.5d);
          table_NA17_18_19.SetBetaVals(2, 2.8d, 0.55d);
          table_NA17_18_19.SetBetaVals(3, 3.75d, 0.55d);
          table_NA17_18_19.SetBetaVals(4, 4.5d, 0.55d);
          //SFK Vals
          table_NA17_18_19.SetSfkVals(0, 0, 2.3d, 2.0d, 1.5d, 1.5d, 1.5d, 1.5d, 1.5d, 1.5d);
          table_NA17_18_19.SetSfkVals(1, 0, 5.7d, 2.6d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d, 1.5d);
          table_NA17_18_19.SetSfkVals(2, 0, 9.3d, 4.0d, 2.6d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d);
          table_NA17_18_19.SetSfkVals(3, 0, double.NaN, 8d, 4.8d, 3.7d, 2.6d, 2.0d, 2.0d, 1.5d);
          table_NA17_18_19.SetSfkVals(4, 0, double.NaN, double.NaN, double.NaN, 10d, 6.5d, 4.0d, 3.0d, 2.3d);

          table_NA17_18_19.SetSfkVals(0, 1, 5.0d, 2.5d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d, 1.5d);
          table_NA17_18_19.SetSfkVals(1, 1, double.NaN, 5.8d, 3.6d, 2.6d, 2.0d, 2.0d, 2.0d, 1.5d);
          table_NA17_18_19.SetSfkVals(2, 1, double.NaN, 10.5d, 6.1d, 4.2d, 3.1d, 2.6d, 2.0d, 2.0d);
          table_NA17_18_19.SetSfkVals(3, 1, double.NaN, double.NaN, double.NaN, 12d, 7.5d, 5.0d, 4.0d, 2.8d);

          table_NA17_18_19.SetSfkVals(0, 2, 8.3d, 4.0d, 2.6d, 2.0d, 2.0d, 1.5d, 1.5d, 1.5d);
          table_NA17_18_19.SetSfkVals(1, 2, double.NaN, 10.3d, 7.3d, 5.9d, 4.5d, 3.3d, 2.7d, 2.3d);
          table_NA17_18_19.SetSfkVals(2, 2, double.NaN, double.NaN, 12d, 9.6d, 6.7d, 4.7d, 3.7d, 2.8d);

          table_NA17_18_19.SetSfkVals(0, 3, double.NaN, 6.3d, 4.0d, 2.9d, 2.3d, 2.0d, 2.0d, 1.5d);

          table_NA17_18_19.SetSfkVals(0, 4, double.NaN, 8.5d, 6.1d, 5.0d, 4.3d, 3.6d, 3.0d, 2.8d);

          table_NA17_18_19.SetSfkVals(0, 5, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, 11.5d, 10.0d, 9.5d);

          //notes
          table_NA17_18_19.SetBeta24Vals(0, 0, true, false, false, false, false, false, false, false);
          #endregion NA_17, NA_18, NA_19

          #region NA_21, NA_22
          //reference accelerations
          table_NA21_22.SetRefAcc(1.25d, 1.7d, 2.1d, 2.6d, 3d, 3.6d);
          // The band up to refAcc5 returns the pa5 cell without interpolation; that cell is NaN in
          // every row of this table.
          table_NA21_22.interpolate5 = false;
          //Sfk Vals
          table_NA21_22.SetSfkVals(0, 0, 1.5d, 1.5d, 1.5d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(1, 0, 2.0d, 1.5d, 1.5d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(2, 0, 2.7d, 2.0d, 1.5d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(3, 0, 4.8d, 2.4d, 2.2d, 2.0d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(4, 0, 9.3d, 4.3d, 4.1d, 3.0d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA21_22.SetSfkVals(0, 1, 2.0d, 1.5d, 1.5d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(1, 1, 3.3d, 2.0d, 2.0d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(2, 1, 6.5d, 3.0d, 2.9d, 2.2d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(3, 1, double.NaN, 6.0d, 6.0d, 4.3d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(4, 1, double.NaN, double.NaN, double.NaN, 8.6d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA21_22.SetSfkVals(0, 2, 3.0d, 2.0d, 1.5d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(1, 2, 4.5d, 2.4d, 2.1d, 2.0d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(2, 2, double.NaN, 6.0d, 5.8d, 4.1d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(3, 2, double.NaN, double.NaN, double.NaN, 8.9d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA21_22.SetSfkVals(0, 3, 5.3d, 2.6d, 2.4d, 2.0d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(1, 3, 8.3d, 3.9d, 3.8d, 2.8d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(2, 3, double.NaN, double.NaN, double.NaN, 8.0d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA21_22.SetSfkVals(0, 4, 7.5d, 3.7d, 3.3d, 2.4d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(1, 4, double.NaN, 5.9d, 5.5d, 4.0d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA21_22.SetSfkVals(0, 5, double.NaN, 6.7d, 5.3d, 4.6d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA21_22.SetSfkVals(1, 5, double.NaN, double.NaN, 9.3d, 6.4d, double.NaN, double.NaN, double.NaN, double.NaN);
          //notes
          table_NA21_22.SetBeta42Vals(1, 0, true, true, false, false, false, false, false, false);
          #endregion NA_21, NA_22

          #region NA_24, NA_25
          // No sixth reference acceleration: values above refAcc5 find no column and give NaN.
          table_NA24_25.SetRefAcc(1.25d, 1.7d, 2.1d, 2.6d, 3d, double.NaN);
          // The band up to refAcc4 takes the refAcc4 cell without interpolation.
          table_NA24_25.interpolate4 = false;
          //SFK Vals
          table_NA24_25.SetSfkVals(0, 0, 2.0d, 2.0d, 1.5d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(1, 0, 2.6d, 2.0d, 1.5d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(2, 0, 3.9d, 2.0d, 2.0d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(3, 0, 7.1d, 3.4d, 3.3d, 2.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(4, 0, double.NaN, 6.7d, 6.5d, 4.5d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA24_25.SetSfkVals(0, 1, 2.6d, 2.0d, 1.5d, 1.5d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(1, 1, 6.5d, 3.0d, 2.9d, 2.2d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(2, 1, 10.3d, 4.6d, 4.5d, 3.2d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(3, 1, double.NaN, 9.7d, 9.1d, 6.2d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA24_25.SetSfkVals(0, 2, 4.6d, 2.3d, 2.2d, 2.0d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(1, 2, double.NaN, 5.8d, 5.0d, 3.6d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA24_25.SetSfkVals(2, 2, double.NaN, 9.2d, 8.8d, 5.9d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA24_25.SetSfkVals(0, 3, 8.0d, 3.9d, 3.5d, 2.6d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA24_25.SetSfkVals(0, 4, 11.6d, 6.0d, 4.8d, 3.8d, double.NaN, double.NaN, double.NaN, double.NaN);
          #endregion NA_24, NA_25

          #region NA_16 custom table?
          // NA16 pairs each value with an fk: SetSfkFkVals holds the value at the lower fk and
          // SetSfkFkVals_ the value at the upper fk, for the first five SFK classes. getNA16val
          // interpolates in fk between them.
          table_NA16.SetRefAcc(1.25d, 1.7d, 2.1d, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals(0, 0, 2.2d, 0.8d, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals_(0, 0, 2.0d, 1.6d, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals(1, 0, 3.5d, 0.8d, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals_(1, 0, 2.3d, 1.8d, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA16.SetSfkFkVals(0, 1, double.NaN, double.NaN, 2.2d, 1.0d, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals_(0, 1, double.NaN, double.NaN, 2.0d, 1.3d, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals(1, 1, 6.9d, 0.8d, 3.7d, 1.0d, 2.6d, 1.2d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals_(1, 1, 5.0d, 1.1d, 2.4d, 1.9d, 2.0d, 2.4d, double.NaN, double.NaN, double.NaN, double.NaN);

          table_NA16.SetSfkFkVals(0, 2, double.NaN, double.NaN, double.NaN, double.NaN, 2.1d, 1.2d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals_(0, 2, double.NaN, double.NaN, double.NaN, double.NaN, 2.0d, 1.4d, double.NaN, double.NaN, double.NaN, double.NaN);
          table_NA16.SetSfkFkVals(1, 2, double.NaN, double.NaN, 5.8d, 1.0d, 4.0d, 1.2d, 3.0d, 1.5d, 2.2d, 2.0d);
          table_NA16.SetSfkFkVals_(1, 2, double.NaN, double.NaN, 4.3d, 1.3d, 2.8d, 1.8d, 2.1d, 2.3d, 2.0d, 2.5d);
          #endregion NA_16 custom table?

          //populate sfk list
          sfkTypes.Clear();
          sfkTypes.AddRange(new int[] { 2, 4, 6, 8, 10, 12, 16, 20 });
        }
        catch (Exception) { }
      }

      /// <summary>
      /// Get the pa,min factor as described in DIN EN 1998-1 NA (11.2019).
      /// </summary>
      /// <param name="slabType"></param>
      /// <param name="floors"></param>
      /// <param name="porenbeton"></param>
      /// <param name="acc"></param>
      /// <param name="sfk"></param>
      /// <param name="fk"></param>
      /// <returns></returns>
      public double Get_pa_min(SlabType slabType, int floors, bool porenbeton, double acc, int sfk, double fk)
      {
        // floors is the storey count here; interpolate reads the table row at floors − 1.
        try
        {
          //EC8 Nationaler Anhang (2019) must not account for more than 5 Floors
          if (floors > 5) return double.NaN;
          //choose proper table
          Table table = null;
          // Picks the table by material first, then slab type. Get_note_info uses the same
          // selection.
          if (porenbeton == false)
          {
            if (slabType == SlabType.Low)
            {
              table = table_NA12_13_14;
            }
            else
            {
              table = table_NA17_18_19;
            }
          }
          else
          {
            if (slabType == SlabType.Low)
            {
              table = table_NA21_22;
            }
            else
            {
              table = table_NA24_25;
            }
          }
          //round sfc to avialable value
          int sfkIndex = sfkTypes.IndexOf(Math.Min(sfk, 20));
          //if sfk is smaller 2, there is no tabled value
          if (sfkIndex < 0)
            return double.NaN;
          //find given accleration over table
          int accIndex = -1;
          // The first reference acceleration at or above acc chooses the column; acc 1.5 lies
          // between 1.25 and 1.7 and gives column 1. Above the last available value the result is
          // NaN. An SFK above 20 counts as 20, and any other SFK must match a listed class
          // exactly.
          if (acc <= table.refAcc1)
          {
            accIndex = 0;
          }
          else if (acc <= table.refAcc2)
          {
            accIndex = 1;
          }
          else if (acc <= table.refAcc3)
          {
            accIndex = 2;
          }
          else if (acc <= table.refAcc4)
          {
            accIndex = 3;
          }
          else if (acc <= table.refAcc5)
          {
            accIndex = 4;
          }
          else if (!double.IsNaN(table.refAcc6) && acc <= table.refAcc6)
          {
            accIndex = 5;
          }
          else
            return double.NaN;
          // Everything after the column choice, including table overrides, happens in interpolate.
          return interpolate(table, accIndex, sfkIndex, floors, acc, fk);
        }
        catch (Exception) { return double.NaN; }
      }

      public double Get_beta_mf(SlabType slabType, int floors)
      {
        // floors is the zero-based storey index here. An index of 5 or more gives NaN; a negative
        // index throws, and the catch also gives NaN.
        try
        {
          //EC8 Nationaler Anhang (2019) must not account for more than 5 Floors
          if (floors >= 5) return double.NaN;
          //choose proper table
          Table table = null;

          if (slabType == SlabType.Low)
          {
            table = table_NA12_13_14;
          }
          else
          {
            table = table_NA17_18_19;
          }
          //read value
          return table.data[floors].beta_mf;
        }
        catch (Exception) { return double.NaN; }
      }
      public double Get_beta_md1(SlabType slabType, int floors)
      {
        try
        {
          //EC8 Nationaler Anhang (2019) must not account for more than 5 Floors
          if (floors >= 5) return double.NaN;
          //choose proper table
          Table table = null;

          if (slabType == SlabType.Low)
          {
            table = table_NA12_13_14;
          }
          else
          {
            table = table_NA17_18_19;
          }
          //read value
          return table.data[floors].beta_md;
        }
        catch (Exception) { return double.NaN; }
      }

      public bool Get_note_info(SlabType slabType, int floors, bool porenbeton, double acc, int sfk, ref bool note_24, ref bool note_42)
      {
        // Returns true after copying both flags from the cell. On false the flags keep the
        // caller's values: for an SFK not in the list, an acceleration beyond the table, or an
        // error. floors is the zero-based index.
        try
        {
          //choose proper table
          Table table = null;

          if (porenbeton == false)
          {
            if (slabType == SlabType.Low)
            {
              table = table_NA12_13_14;
            }
            else
            {
              table = table_NA17_18_19;
            }
          }
          else
          {
            if (slabType == SlabType.Low)
            {
              table = table_NA21_22;
            }
            else
            {
              table = table_NA24_25;
            }
          }
          //round sfc to avialable value
          int sfkIndex = sfkTypes.IndexOf(Math.Min(sfk, 20));
          //if sfk is smaller 2, there is no tabled value
          if (sfkIndex < 0)
            return false;
          //find given accleration over table
          int accIndex = -1;
          if (acc <= table.refAcc1)
          {
            accIndex = 0;
          }
          else if (acc <= table.refAcc2)
          {
            accIndex = 1;
          }
          else if (acc <= table.refAcc3)
          {
            accIndex = 2;
          }
          else if (acc <= table.refAcc4)
          {
            accIndex = 3;
          }
          else if (acc <= table.refAcc5)
          {
            accIndex = 4;
          }
          else if (!double.IsNaN(table.refAcc6) && acc <= table.refAcc6)
          {
            accIndex = 5;
          }
          else
            return false;

          // Picks the row by zero-based storey, then the flag lists of the chosen acceleration
          // column.
          TableRow row = table.data[floors];
          List<bool> note_24list = null;
          List<bool> note_42list = null;

          if (accIndex == 0)
          {
            note_24list = row.beta24_1;
            note_42list = row.beta42_1;
          }
          else if (accIndex == 1)
          {
            note_24list = row.beta24_2;
            note_42list = row.beta42_2;
          }
          else if (accIndex == 2)
          {
            note_24list = row.beta24_3;
            note_42list = row.beta42_3;
          }
          else if (accIndex == 3)
          {
            note_24list = row.beta24_4;
            note_42list = row.beta42_4;
          }
          else if (accIndex == 4)
          {
            note_24list = row.beta24_5;
            note_42list = row.beta42_5;
          }
          else if (accIndex == 5)
          {
            note_24list = row.beta24_6;
            note_42list = row.beta42_6;
          }

          note_24 = note_24list[sfkIndex];
          note_42 = note_42list[sfkIndex];

          return true;
        }
        catch (Exception) { return false; }
      }

      private double interpolate(Table table, int paIndex, int sfkIndex, int floors, double acc, double fk)
      {
        try
        {
          // The names are used crosswise: acc1 is the lower table value, p_A1 the lower reference
          // acceleration, val3over2 the upper table value and acc2 the upper reference
          // acceleration. floors is the storey count, so rows are read at floors − 1.
          if (floors > 5) return double.NaN;
          double p_A1 = 0;
          double p_A2 = 0;
          double acc1 = 0;
          double acc2 = 0;
          double val3over2 = 0;
          double val3over2_fk3 = 0;
          bool interpolate = false;
          // Column 0 has no lower neighbour. Its flag is false in every table, so the cell itself
          // is returned.
          if (paIndex == 0)
          {
            //upper bound
            val3over2 = table.data[floors - 1].pa1[sfkIndex];
            acc2 = table.refAcc1;
            //can I interpolate?
            interpolate = table.interpolate1;
            //12-14: special treatment NA16
            {
              // For table 12-14, an fk-dependent NA16 value replaces the table value wherever one
              // exists for this storey and SFK.
              if (table == table_NA12_13_14)
              {
                val3over2_fk3 = getNA16val(table_NA16, paIndex, sfkIndex, floors, acc, fk);
                if (!double.IsNaN(val3over2_fk3))
                {
                  val3over2 = val3over2_fk3;
                }
              }
            }
          }
          else if (paIndex == 1)
          {
            //lower bound
            acc1 = table.data[floors - 1].pa1[sfkIndex];
            p_A1 = table.refAcc1;
            //upper bound
            val3over2 = table.data[floors - 1].pa2[sfkIndex];
            acc2 = table.refAcc2;
            //can I interpolate?
            interpolate = table.interpolate2;

            // Fixed override of one cell for two storeys, the first SFK and fk of at least 1.5. It
            // is applied to both neighbouring columns, so interpolation on either side uses the
            // same value.
            if (table == table_NA21_22)
            {
              if (floors == 2 && sfkIndex == 0)
              {
                if (fk >= 1.5)
                {
                  val3over2 = 3;
                }
              }
            }

            //12-14: special treatment NA16
            {
              if (table == table_NA12_13_14)
              {
                val3over2_fk3 = getNA16val(table_NA16, paIndex, sfkIndex, floors, acc, fk);
                if (!double.IsNaN(val3over2_fk3))
                {
                  val3over2 = val3over2_fk3;
                }
                // NA16 column paIndex − 1 also replaces the lower bound.
                val3over2_fk3 = getNA16val(table_NA16, paIndex - 1, sfkIndex, floors, acc, fk);
                if (!double.IsNaN(val3over2_fk3))
                {
                  acc1 = val3over2_fk3;
                }
              }
            }
          }
          else if (paIndex == 2)
          {
            //lower bound
            acc1 = table.data[floors - 1].pa2[sfkIndex];
            p_A1 = table.refAcc2;
            //upper bound
            val3over2 = table.data[floors - 1].pa3[sfkIndex];
            acc2 = table.refAcc3;
            //can I interpolate?
            interpolate = table.interpolate3;

            if (table == table_NA21_22)
            {
              if (floors == 2 && sfkIndex == 0)
              {
                if (fk >= 1.5)
                {
                  acc1 = 3;
                }
              }
            }

            //12-14: special treatment NA16
            {
              if (table == table_NA12_13_14)
              {
                val3over2_fk3 = getNA16val(table_NA16, paIndex, sfkIndex, floors, acc, fk);
                if (!double.IsNaN(val3over2_fk3))
                {
                  val3over2 = val3over2_fk3;
                }
                val3over2_fk3 = getNA16val(table_NA16, paIndex - 1, sfkIndex, floors, acc, fk);
                if (!double.IsNaN(val3over2_fk3))
                {
                  acc1 = val3over2_fk3;
                }
              }
            }
          }
          else if (paIndex == 3)
          {
            //lower bound
            acc1 = table.data[floors - 1].pa3[sfkIndex];
            p_A1 = table.refAcc3;
            //upper bound
            val3over2 = table.data[floors - 1].pa4[sfkIndex];
            acc2 = table.refAcc4;
            //can I interpolate?
            interpolate = table.interpolate4;

            //12-14: special treatment NA16
            {
              // Column 3 replaces only the lower bound, since NA16 has no fourth column.
              if (table == table_NA12_13_14)
              {
                val3over2_fk3 = getNA16val(table_NA16, paIndex - 1, sfkIndex, floors, acc, fk);
                if (!double.IsNaN(val3over2_fk3))
                {
                  acc1 = val3over2_fk3;
                }
              }
            }
          }
          else if (paIndex == 4)
          {
            //lower bound
            acc1 = table.data[floors - 1].pa4[sfkIndex];
            p_A1 = table.refAcc4;
            //upper bound
            val3over2 = table.data[floors - 1].pa5[sfkIndex];
            acc2 = table.refAcc5;
            //can I interpolate?
            interpolate = table.interpolate5;

            // Fixed override for one storey, the second SFK and fk of at least 3, mirrored in the
            // next column as its lower bound.
            if (table == table_NA24_25)
            {
              if (floors == 1 && sfkIndex == 1)
              {
                if (fk >= 3)
                {
                  val3over2 = 5;
                }
              }
            }
          }
          else if (paIndex == 5)
          {
            //lower bound
            acc1 = table.data[floors - 1].pa5[sfkIndex];
            p_A1 = table.refAcc5;
            //upper bound
            val3over2 = table.data[floors - 1].pa6[sfkIndex];
            acc2 = table.refAcc6;
            //can I interpolate?
            interpolate = table.interpolate6;

            if (table == table_NA24_25)
            {
              if (floors == 1 && sfkIndex == 1)
              {
                if (fk >= 3)
                {
                  acc1 = 5;
                }
              }
            }
          }

          // Without interpolation the upper cell is the result.
          if (!interpolate)
            return val3over2;

          // A NaN bound gives NaN, which callers treat as no table value.
          if (double.IsNaN(acc1) || double.IsNaN(val3over2))
            return double.NaN;

          // Linear in acceleration. Example from table 17-19, one storey, SFK 2: 2.3 at 1.25 and
          // 5.0 at 1.7 give at 1.5 the value 2.3 + 2.7 / 0.45 × 0.25 = 3.8.
          return acc1 + (val3over2 - acc1) / (acc2 - p_A1) * (acc - p_A1);
        }
        catch (Exception) { return double.NaN; }
      }

      private double getNA16val(Table table, int paIndex, int sfkIndex, int floors, double acc, double fk)
      {
        try
        {
          // NA16 covers only the first three columns and one or two storeys. Otherwise NaN is
          // returned, and the caller keeps the table value. The acc argument is not used in the
          // lookup.
          if (paIndex > 2) return double.NaN;
          if (floors > 2) return double.NaN;
          double val1 = double.NaN;
          double val2 = double.NaN;
          double fk1 = double.NaN;
          double fk2 = double.NaN;
          if (paIndex == 0)
          {
            val1 = table.data[floors - 1].pa1[sfkIndex];
            // A NaN lower value means the cell has no fk variant.
            if (double.IsNaN(val1))
              return double.NaN;
            val2 = table.data[floors - 1].pa1_[sfkIndex];
            fk1 = table.data[floors - 1].fk1[sfkIndex];
            fk2 = table.data[floors - 1].fk1_[sfkIndex];
          }
          else if (paIndex == 1)
          {
            val1 = table.data[floors - 1].pa2[sfkIndex];
            if (double.IsNaN(val1))
              return double.NaN;
            val2 = table.data[floors - 1].pa2_[sfkIndex];
            fk1 = table.data[floors - 1].fk2[sfkIndex];
            fk2 = table.data[floors - 1].fk2_[sfkIndex];
          }
          else if (paIndex == 2)
          {
            val1 = table.data[floors - 1].pa3[sfkIndex];
            if (double.IsNaN(val1))
              return double.NaN;
            val2 = table.data[floors - 1].pa3_[sfkIndex];
            fk1 = table.data[floors - 1].fk3[sfkIndex];
            fk2 = table.data[floors - 1].fk3_[sfkIndex];
          }

          // Linear in fk, held at the ends: at or below the lower fk the lower value, at or above
          // the upper fk the upper value. Example for one storey, SFK 2, first column: 2.2 at fk
          // 0.8 and 2.0 at 1.6, so fk 1.2 gives 2.1.
          if (fk <= fk1)
            return val1;
          if (fk >= fk2)
            return val2;
          return val1 + (val2 - val1) / (fk2 - fk1) * (fk - fk1);
        }
        catch (Exception) { return double.NaN; }
      }

      /// <summary>
      /// Represents a table holding all tabled values
      /// </summary>
      public class Table
      {
        /// <summary>
        /// Setup the instance
        /// </summary>
        public Table()
        {
          // Five rows, one per storey from one to five.
          data.Clear();
          for (int i = 0; i < 5; i++)
          {
            data.Add(new TableRow());
          }
        }

        public void SetSfkVals(int row, int paIndex, double sfk2, double sfk4, double sfk6, double sfk8, double sfk10, double sfk12, double sfk16, double sfk20)
        {
          try
          {
            TableRow r = data[row];
            List<double> vals = null;
            // A column index outside 0 to 5 leaves vals null. The assignment then throws, and the
            // catch ignores the call; the setters below behave the same way.
            if (paIndex == 0)
            {
              vals = r.pa1;
            }
            else if (paIndex == 1)
            {
              vals = r.pa2;
            }
            else if (paIndex == 2)
            {
              vals = r.pa3;
            }
            else if (paIndex == 3)
            {
              vals = r.pa4;
            }
            else if (paIndex == 4)
            {
              vals = r.pa5;
            }
            else if (paIndex == 5)
            {
              vals = r.pa6;
            }

            vals[0] = sfk2;
            vals[1] = sfk4;
            vals[2] = sfk6;
            vals[3] = sfk8;
            vals[4] = sfk10;
            vals[5] = sfk12;
            vals[6] = sfk16;
            vals[7] = sfk20;
          }
          catch (Exception) { }
        }
        public void SetBeta24Vals(int row, int paIndex, bool sfk2, bool sfk4, bool sfk6, bool sfk8, bool sfk10, bool sfk12, bool sfk16, bool sfk20)
        {
          try
          {
            TableRow r = data[row];
            List<bool> vals = null;
            // Picks the 2.4 note list of the given column; the eight arguments fill the SFK
            // positions in order.
            if (paIndex == 0)
            {
              vals = r.beta24_1;
            }
            else if (paIndex == 1)
            {
              vals = r.beta24_2;
            }
            else if (paIndex == 2)
            {
              vals = r.beta24_3;
            }
            else if (paIndex == 3)
            {
              vals = r.beta24_4;
            }
            else if (paIndex == 4)
            {
              vals = r.beta24_5;
            }
            else if (paIndex == 5)
            {
              vals = r.beta24_6;
            }

            vals[0] = sfk2;
            vals[1] = sfk4;
            vals[2] = sfk6;
            vals[3] = sfk8;
            vals[4] = sfk10;
            vals[5] = sfk12;
            vals[6] = sfk16;
            vals[7] = sfk20;
          }
          catch (Exception) { }
        }

        public void SetAllBeta24Vals(bool value)
        {
          try
          {
            // Sets every 2.4 note flag of every row and column to value.
            for (int i = 0; i < data.Count; i++)
            {
              TableRow tr = data[i];
              for (int j = 0; j < tr.beta24_1.Count; j++)
              {
                tr.beta24_1[j] = value;
                tr.beta24_2[j] = value;
                tr.beta24_3[j] = value;
                tr.beta24_4[j] = value;
                tr.beta24_5[j] = value;
                tr.beta24_6[j] = value;
              }
            }
          }
          catch (Exception) { }
        }

        public void SetAllBeta42Vals(bool value)
        {
          try
          {
            for (int i = 0; i < data.Count; i++)
            {
              TableRow tr = data[i];
              // Loops over the length of beta24_1, which InitVals makes 8 like every beta42 list.
              for (int j = 0; j < tr.beta24_1.Count; j++)
              {
                tr.beta42_1[j] = value;
                tr.beta42_2[j] = value;
                tr.beta42_3[j] = value;
                tr.beta42_4[j] = value;
                tr.beta42_5[j] = value;
                tr.beta42_6[j] = value;
              }
            }
          }
          catch (Exception) { }
        }

        public void SetBeta42Vals(int row, int paIndex, bool sfk2, bool sfk4, bool sfk6, bool sfk8, bool sfk10, bool sfk12, bool sfk16, bool sfk20)
        {
          try
          {
            TableRow r = data[row];
            List<bool> vals = null;
            if (paIndex == 0)
            {
              vals = r.beta42_1;
            }
            else if (paIndex == 1)
            {
              vals = r.beta42_2;
            }
            else if (paIndex == 2)
            {
              vals = r.beta42_3;
            }
            else if (paIndex == 3)
            {
              vals = r.beta42_4;
            }
            else if (paIndex == 4)
            {
              vals = r.beta42_5;
            }
            else if (paIndex == 5)
            {
              vals = r.beta42_6;
            }

            vals[0] = sfk2;
            vals[1] = sfk4;
            vals[2] = sfk6;
            vals[3] = sfk8;
            vals[4] = sfk10;
            vals[5] = sfk12;
            vals[6] = sfk16;
            vals[7] = sfk20;
          }
          catch (Exception) { }
        }

        public void SetSfkFkVals(int row, int paIndex, double sfk2, double fk2, double sfk4, double fk4, double sfk6, double fk6, double sfk8, double fk8, double sfk10, double fk10)
        {
          try
          {
            TableRow r = data[row];
            List<double> vals = null;
            List<double> fk_vals = null;
            // fk pairs exist only for columns 0 to 2, and only the first five SFK positions are
            // written.
            if (paIndex == 0)
            {
              vals = r.pa1;
              fk_vals = r.fk1;
            }
            else if (paIndex == 1)
            {
              vals = r.pa2;
              fk_vals = r.fk2;
            }
            else if (paIndex == 2)
            {
              vals = r.pa3;
              fk_vals = r.fk3;
            }

            vals[0] = sfk2;
            vals[1] = sfk4;
            vals[2] = sfk6;
            vals[3] = sfk8;
            vals[4] = sfk10;

            fk_vals[0] = fk2;
            fk_vals[1] = fk4;
            fk_vals[2] = fk6;
            fk_vals[3] = fk8;
            fk_vals[4] = fk10;
          }
          catch (Exception) { }
        }

        public void SetSfkFkVals_(int row, int paIndex, double sfk2, double fk2, double sfk4, double fk4, double sfk6, double fk6, double sfk8, double fk8, double sfk10, double fk10)
        {
          try
          {
            TableRow r = data[row];
            List<double> vals = null;
            List<double> fk_vals = null;
            if (paIndex == 0)
            {
              vals = r.pa1_;
              fk_vals = r.fk1_;
            }
            else if (paIndex == 1)
            {
              vals = r.pa2_;
              fk_vals = r.fk2_;
            }
            else if (paIndex == 2)
            {
              vals = r.pa3_;
              fk_vals = r.fk3_;
            }

            vals[0] = sfk2;
            vals[1] = sfk4;
            vals[2] = sfk6;
            vals[3] = sfk8;
            vals[4] = sfk10;

            fk_vals[0] = fk2;
            fk_vals[1] = fk4;
            fk_vals[2] = fk6;
            fk_vals[3] = fk8;
            fk_vals[4] = fk10;
          }
          catch (Exception) { }
        }

        public void SetBetaVals(int row, double beta_mf, double beta_md)
        {
          try
          {
            TableRow r = data[row];

            r.beta_md = beta_md;
            r.beta_mf = beta_mf;
          }
          catch (Exception) { }
        }

        public void SetRefAcc(double acc1, double acc2, double acc3, double acc4, double acc5, double acc6)
        {
          try
          {
            refAcc1 = acc1;
            refAcc2 = acc2;
            refAcc3 = acc3;
            refAcc4 = acc4;
            refAcc5 = acc5;
            refAcc6 = acc6;
          }
          catch (Exception) { }
        }

        /// <summary>
        /// Upper acceleration bound of each column; a NaN ends the table early for the column
        /// search.
        /// </summary>
        public double refAcc1;
        public double refAcc2;
        public double refAcc3;
        public double refAcc4;
        public double refAcc5;
        public double refAcc6;

        public List<TableRow> data
          = new List<TableRow>();

        //specialties
        public bool interpolate1 = false;
        /// <summary>
        /// Interpolation switches per column; column 1 stays false, so the first band never
        /// interpolates.
        /// </summary>
        public bool interpolate2 = true;
        public bool interpolate3 = true;
        public bool interpolate4 = true;
        public bool interpolate5 = true;
        public bool interpolate6 = true;
      }

      /// <summary>
      /// Holds all tabled values belonging to one storey.
      /// </summary>
      public class TableRow
      {
        public TableRow()
        {
          InitVals();
        }

        /// <summary>
        /// Gives every list eight entries, one per SFK class: NaN for values and false for notes.
        /// Unset cells therefore read as missing values, and unset notes as off.
        /// </summary>
        private void InitVals()
        {
          try
          {
            pa1.Clear();
            pa2.Clear();
            pa3.Clear();
            pa4.Clear();
            pa5.Clear();
            pa6.Clear();

            pa1_.Clear();
            pa2_.Clear();
            pa3_.Clear();

            fk1.Clear();
            fk2.Clear();
            fk3.Clear();

            fk1_.Clear();
            fk2_.Clear();
            fk3_.Clear();

            beta24_1.Clear();
            beta24_2.Clear();
            beta24_3.Clear();
            beta24_4.Clear();
            beta24_5.Clear();
            beta24_6.Clear();

            beta42_1.Clear();
            beta42_2.Clear();
            beta42_3.Clear();
            beta42_4.Clear();
            beta42_5.Clear();
            beta42_6.Clear();

            for (int i = 0; i < 8; i++)
            {
              pa1.Add(double.NaN);
              pa2.Add(double.NaN);
              pa3.Add(double.NaN);
              pa4.Add(double.NaN);
              pa5.Add(double.NaN);
              pa6.Add(double.NaN);
              pa1_.Add(double.NaN);
              pa2_.Add(double.NaN);
              pa3_.Add(double.NaN);
              fk1.Add(double.NaN);
              fk2.Add(double.NaN);
              fk3.Add(double.NaN);
              fk1_.Add(double.NaN);
              fk2_.Add(double.NaN);
              fk3_.Add(double.NaN);
              beta24_1.Add(false);
              beta24_2.Add(false);
              beta24_3.Add(false);
              beta24_4.Add(false);
              beta24_5.Add(false);
              beta24_6.Add(false);
              beta42_1.Add(false);
              beta42_2.Add(false);
              beta42_3.Add(false);
              beta42_4.Add(false);
              beta42_5.Add(false);
              beta42_6.Add(false);
            }
          }
          catch (Exception) { }
        }

        /// <summary>
        /// Minimum area ratios in percent per acceleration column, indexed by SFK position.
        /// </summary>
        public List<double> pa1 = new List<double>();
        public List<double> pa2 = new List<double>();
        public List<double> pa3 = new List<double>();
        public List<double> pa4 = new List<double>();
        public List<double> pa5 = new List<double>();
        public List<double> pa6 = new List<double>();

        /// <summary>
        /// Moment factors for this storey, set only in tables 12-14 and 17-19.
        /// </summary>
        public double beta_mf;
        public double beta_md;

        /// <summary>
        /// 2.4 note flags per acceleration column, indexed by SFK position; the beta42 lists hold
        /// the 4.2 notes.
        /// </summary>
        public List<bool> beta24_1 = new List<bool>();
        public List<bool> beta24_2 = new List<bool>();
        public List<bool> beta24_3 = new List<bool>();
        public List<bool> beta24_4 = new List<bool>();
        public List<bool> beta24_5 = new List<bool>();
        public List<bool> beta24_6 = new List<bool>();

        public List<bool> beta42_1 = new List<bool>();
        public List<bool> beta42_2 = new List<bool>();
        public List<bool> beta42_3 = new List<bool>();
        public List<bool> beta42_4 = new List<bool>();
        public List<bool> beta42_5 = new List<bool>();
        public List<bool> beta42_6 = new List<bool>();

        //special NA16
        public List<double> pa1_ = new List<double>();
        /// <summary>
        /// NA16 values at the upper fk, paired with fk1_ to fk3_; pa1 to pa3 hold the values at the
        /// lower fk.
        /// </summary>
        public List<double> pa2_ = new List<double>();
        public List<double> pa3_ = new List<double>();

        /// <summary>
        /// fk at which the plain NA16 pa value applies; below it getNA16val returns that value
        /// unchanged.
        /// </summary>
        public List<double> fk1 = new List<double>();
        public List<double> fk2 = new List<double>();
        public List<double> fk3 = new List<double>();

        public List<double> fk1_ = new List<double>();
        public List<double> fk2_ = new List<double>();
        public List<double> fk3_ = new List<double>();
      }
    }

    #endregion
  }
}
