/*
 * Runs a 2D seismic and wind check of masonry walls for buildings modelled on a single floor plan,
 * and moves values between buildings, input dialogs, the result view and the report. InitNorm sets
 * up the tree rows and loads the settings, pinning three of them. doCalc prepares floor 0, splits
 * the slab mass onto walls and supports, and copies floor 0 to the other floors. It then computes
 * stiffness and eccentricities per floor, and CalcGroundAccel derives the periods and base forces
 * before wall forces and evidences are computed. The fields windActivated,
 * ComputationalEvidenceDone, _resultsAvailable and _evidDescr carry state from the dialogs and the
 * calculation to the result control and report. The report part registers backslash-path ids in
 * genSubDict, and each generator picks a whole chapter, a subsection or one floor from the id's
 * segment count.
 */
using System;
using ZALRINIX.Properties;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using reportGeneration;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

namespace ZALRINIX
{
    /// <summary>
    /// Builds on DIN_EN_1998_NA_DE_basics and uses its shared members: buildingTreeElems, Globals,
    /// genSubDict, windActivated, simpleEvidenceCompleted, _singleFloorPlan and _resultsAvailable.
    /// It also uses the base's calculation helpers, which doCalc calls in a fixed sequence. The
    /// overrides below narrow or replace base behaviour for this norm.
    /// </summary>
    public class DIN_EN_1998_NA_DE_DIN_1996_2D : DIN_EN_1998_NA_DE_basics
    {
        /// <summary>
        /// Evidence captions in the order simple, main, wind. The list is created anew at the end
        /// of each successful doCalc and nowhere else in this class, so it holds nothing until the
        /// first such run has finished.
        /// </summary>
        protected List<string> _evidDescr;

        /// <summary>
        /// Backing field of ComputationalEvidenceDone. doCalc clears it before any early return and
        /// sets it only after every floor's evidences have been checked. giveResultControl and
        /// FillReportAvailableSettings read it to choose between base output and this norm's
        /// evidence output.
        /// </summary>
        protected bool _computationalEvidenceDone;

        /// <summary>
        /// Runs from this class's constructor. It first trims and extends the base tree row list,
        /// then loads this norm's settings file and finally pins three calculation settings. The
        /// last two steps must stay in that order, or the loaded file would overwrite the pinned
        /// values.
        /// </summary>
        protected override void InitNorm()
        {
            // The base must fill buildingTreeElems before the removals below, because they index
            // from the current end of that list.
            base.InitNorm();
            // Removes the last three entries the base list appends, last first. This relies on the
            // base adding torsion moments, multi-storey buildings and constant walls as its final
            // three entries in that order; if the base order or count changes, the wrong rows are
            // dropped.
            buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);    // Torsionsmomente aus Summenliste entfernen
            buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);    // Mehrgeschossige Gebäude aus Summenliste entfernen
            buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);    // Gleichbleibende Wände aus Summenliste entfernen

            // These six entries define the tree rows this class answers in GiveBuildingVal. The
            // SapR, Untergrundtyp and Verhaltensbeiwerte rows also match, in order, the three
            // values GiveEQFormVals returns.
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten, DevExpress.Utils.HorzAlignment.Center, true, TreeListEntry.entryType.building));
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_SapR, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwerte, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.earthquake));
            // GiveBuildingVal answers the wind row by scanning all floors and, as a side effect,
            // refreshing windActivated.
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Windlasten, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.wind));
            // The regularity row has no branch in GiveBuildingVal here, so its value comes from
            // the base implementation through the final else.
            buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Regelmaessigkeit, DevExpress.Utils.HorzAlignment.Center, true, TreeListEntry.entryType.building));

            // Global settings must be enabled and the file path set before loadGlobalSettings,
            // which reads from that path.
            _globalsEnabled = true;
            // A file name of its own under Basics.UserPath, so this norm's saved settings are read
            // from and written to a separate file.
            globalSettingsFile = Basics.UserPath + "\\DIN1998_NA_DE_2D.ini.xml";
            base.loadGlobalSettings(typeof(DIN_EN_1998_NA_DE_globals));

            // These three settings are overwritten after loading, so this class always uses
            // force/capacity resistance, the EC6 effective length method and unreinforced masonry,
            // whatever the file holds. doCalc sets them again before each run.
            Globals.ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Forces_Capacities;
            Globals.EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.EC6_DE_6_2011;
            Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.URM;
        }

        /// <summary>
        /// The constructor calls InitNorm after base construction. InitNorm is virtual, so a
        /// subclass override runs here and must call this version to keep the tree rows and
        /// settings set up.
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_2D()
            : base()
        {
            this.InitNorm();
        }

        #region Member
        /// <summary>
        ///	Norm Description element (normally displayed in building tree).
        /// </summary>
        public override string Description
        {
            get
            {
                // A constant label that does not depend on the loaded settings or the building.
                return "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (2D)";
            }
        }

        /// <summary>
        /// Adds only norm names that are not empty, so the list can have zero to four pairs in a
        /// fixed order.
        /// </summary>
        public override List<KeyValuePair<string, string>> UsedNorms
        {
            get {
                // A new list is built on every get, so callers can change the returned list
                // without affecting later reads.
                List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();

                // Only an exact empty string is left out. A null name differs from "" and would be
                // added as a pair with a null key.
                if (NormDesc.DIN1998_2D_Norm1 != "")
                {
                    result.Add(new KeyValuePair<string, string>(NormDesc.DIN1998_2D_Norm1, NormDesc.DIN1998_2D_Norm1Val));
                }
                if (NormDesc.DIN1998_2D_Norm2 != "")
                {
                    result.Add(new KeyValuePair<string, string>(NormDesc.DIN1998_2D_Norm2, NormDesc.DIN1998_2D_Norm2Val));
                }
                if (NormDesc.DIN1998_2D_Norm3 != "")
                {
                    result.Add(new KeyValuePair<string, string>(NormDesc.DIN1998_2D_Norm3, NormDesc.DIN1998_2D_Norm3Val));
                }
                if (NormDesc.DIN1998_2D_Norm4 != "")
                {
                    result.Add(new KeyValuePair<string, string>(NormDesc.DIN1998_2D_Norm4, NormDesc.DIN1998_2D_Norm4Val));
                }
                return result;
            }
        }

        /// <summary>
        /// Describes the result of the available evidences which can be checked with the norm for Tables and Diagrams.
        /// </summary>
        public override string[] EvidenceDescription
        {
            // _evidDescr is first built in doCalc. Reading this before a successful run finds no
            // list.
            get { return _evidDescr.ToArray(); }
        }

        /// <summary>
        /// True here because doCalc only calculates the single-floor-plan branch and returns false
        /// for any other model.
        /// </summary>
        public override bool singleFloorPlanOnly
        {
            get { return true; }
        }

        /// <summary>
        /// A constant true, so every "CanCustomSpectrum &amp;&amp; ... != null" test in this class
        /// depends only on whether a custom spectrum is set.
        /// </summary>
        public override bool CanCustomSpectrum
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        /// Maps a tree row caption to the value shown for building b. The cast below requires b to
        /// be this norm's building type, and any other type throws InvalidCastException before a
        /// caption is compared. Captions not matched here go to the base.
        /// </summary>
        public override object GiveBuildingVal(string descr, Building b)
        {
            BuildingDIN_EN_1998_NA_DE_DIN_1996_2D bdena = (BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)b;

            // Returns null for an undefined usage type, so the tree shows an empty cell rather
            // than the placeholder value.
            if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten)
            {
                if (bdena.UseType != 0)
                    return bdena.UseType;

                return null;
            }
            else if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_SapR)
            {
                // When a custom spectrum is set, every spectrum-derived row shows the
                // free-spectrum text instead of the site parameters, which are not used then.
                if (this.CanCustomSpectrum && bdena.CustomSpectrum != null)
                    return Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;

                // Three decimals in the current culture, e.g. 0.8 becomes "0.800", or "0,800"
                // where the culture uses a decimal comma.
                return String.Format("{0:f3}", bdena.Sapr);
            }
            else if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp)
            {
                if (this.CanCustomSpectrum && bdena.CustomSpectrum != null)
                    return Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;

                // The subsoil data is returned as stored, without formatting.
                return bdena.UgData;
            }
            else if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_viskoseDaempfung)
            {
                // This caption is not among the rows InitNorm adds. It is reached only when a
                // caller asks for it, for example through rows kept from the base list.
                if (this.CanCustomSpectrum && bdena.CustomSpectrum != null)
                    return Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;

                // The p1 format multiplies by 100 and keeps one decimal: a damping of 0.05 becomes
                // "5.0 %". The culture decides the exact percent sign and spacing.
                return String.Format("{0:p1}", bdena.ViscousDamping);
            }
            else if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwerte)
            {
                if (this.CanCustomSpectrum && bdena.CustomSpectrum != null)
                    return Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;

                // Both factors are joined with "; ", e.g. q_x = 1.5 and q_y = 2 give "1.5; 2"
                // where the culture uses a decimal point.
                return String.Format("{0}; {1}", bdena.Factor_q_x, bdena.Factor_q_y);
            }
            else if (descr == Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Windlasten)
            {
                // Starts false, so a building without floors shows wind as deactivated and clears
                // windActivated.
                bool wind = false;
                foreach (Floor f in b.floors)
                {
                    // The building counts as wind-loaded when any floor has a non-zero X or Y
                    // force. Negative-direction forces count only when negative wind loads are
                    // switched on.
                    wind |= f.WindForceX != 0 || f.WindForceY != 0 || (b.UseNegativeWindLoads && (f.WindForceXNeg != 0 || f.WindForceYNeg != 0));
                }

                // Side effect: windActivated also decides which report sections and evidence
                // descriptions are produced later. Refreshing this tree value can therefore change
                // report content.
                windActivated = wind;

                if (wind)
                    return Properties.Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_aktiviert;
                else
                    return Properties.Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_deaktiviert;
            }
            else
                return base.GiveBuildingVal(descr, b);        // Overridden method
        }

        /// <summary>
        /// Only forwards to the base, so buildings from GiveInitBuilding get exactly the base
        /// defaults.
        /// </summary>
        protected override void InitBuilding(Building b)
        {
            base.InitBuilding(b);
        }

        /// <summary>
        /// Creates this norm's own building type, so the casts in GiveBuildingVal, GiveEQForm and
        /// doCalc succeed for buildings made here. InitBuilding then runs on it before it is
        /// returned.
        /// </summary>
        public override Building GiveInitBuilding()
        {
            BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = new BuildingDIN_EN_1998_NA_DE_DIN_1996_2D();
            this.InitBuilding((Building)b);
            return b;
        }

        /// <summary>
        /// Returns null when the licence check fails, so callers must cope with no dialog being
        /// shown.
        /// </summary>
        public override Form GiveEQForm(Building b)
        {
            if (!hasValidLicense())
                return null;

            BuildingDIN_EN_1998_NA_DE_DIN_1996_2D bdena = (BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)b;
            // The dialog opens in custom-spectrum mode when the building already has a custom
            // spectrum, and otherwise in DIN EN mode. The ...4149 values, the significance
            // category and factor and the EQ zone are passed in, but UpdateBuildingEQVals does not
            // write them back.
            return new EQZoneDialog_2020(this.CanCustomSpectrum && bdena.CustomSpectrum != null ? SpectType.Custom : SpectType.DinEn, bdena.SignificanceCategory, bdena.SignificanceFactor, (float)bdena.ViscousDamping, bdena.BedrockClass, bdena.SubSoilClass, bdena.LongVal,
                            bdena.LatVal, bdena.Town, bdena.Street, bdena.Sapr,
                            bdena.Factor_q_x, bdena.Factor_q_y, true, true, true, bdena.Spectrum_expandedPlateau, CanCustomSpectrum, bdena.CustomSpectrum, bdena.EQZone, (float)bdena.ViscousDamping4149, bdena.BedrockClass4149, bdena.SubSoilClass4149, bdena.Factor_q_x4149, bdena.Factor_q_y4149, bdena.Spectrum_expandedPlateau4149, false);
        }

        /// <summary>
        /// Returns three display values in the order of the SapR, subsoil type and behaviour factor
        /// rows. They use the same formats as GiveBuildingVal, so a row looks the same before and
        /// after the building is updated.
        /// </summary>
        public override object[] GiveEQFormVals(Form dlg)
        {
            // Returns the values (according to the treelist) from the given dialog
            EQZoneDialog_2020 eqDlg = (EQZoneDialog_2020)dlg;
            // With a custom spectrum, all three dialog-driven rows (SapR, subsoil type, behaviour
            // factors) get the placeholder, keeping the array length at three either way.
            if (this.CanCustomSpectrum && eqDlg.CustomSpectrum != null)
            {
                return new object[] {   Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum,
                                        Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum,
                                        Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum};
            }

            // These come from the dialog's current fields, not from the building, so they show
            // input that UpdateBuildingEQVals has not yet stored.
            return new object[] { String.Format("{0:f3}", eqDlg.SapR),
                                  eqDlg.UgData,
                                  String.Format("{0}; {1}", eqDlg.Factor_q_x, eqDlg.Factor_q_y)
            };
        }

        /// <summary>
        /// Any exception ends the update silently. Because the fields are assigned one after
        /// another, a failure part way through leaves the building partly updated.
        /// </summary>
        public override void UpdateBuildingEQVals(Form dlg, Building b)
        {
            // Updates the buildings properties after dialog
            try
            {
                // The cast comes first in the try, so a form of another type throws before any
                // field is assigned and the building stays unchanged.
                EQZoneDialog_2020 eqDlg = (EQZoneDialog_2020)dlg;
                BuildingDIN_EN_1998_NA_DE_DIN_1996_2D bdena = (BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)b;

                // CalcGroundAccel later uses this index into the DIN EN ground-data table, so it
                // must stay within that table's range.
                bdena.UgIndex = eqDlg.UgIndex;
                bdena.BedrockClass = eqDlg.Bedrock;
                bdena.SubSoilClass = eqDlg.Subsoil;

                bdena.Sapr = eqDlg.SapR;

                bdena.Street = eqDlg.Street;
                bdena.Town = eqDlg.Town;
                bdena.LongVal = eqDlg.LongVal;
                bdena.LatVal = eqDlg.LatVal;
                // Stored as double. GiveEQForm casts it back to float when the dialog is opened
                // again.
                bdena.ViscousDamping = (double)eqDlg.ViscDamp;
                bdena.Spectrum_expandedPlateau = eqDlg.Spectrum_ExpandedPlateau;
                // A null here switches the building back to the computed DIN EN spectrum, both for
                // the tree values in GiveBuildingVal and in CalcGroundAccel.
                bdena.CustomSpectrum = eqDlg.CustomSpectrum;
                bdena.Factor_q_x = eqDlg.Factor_q_x;
                bdena.Factor_q_y = eqDlg.Factor_q_y;
            }

            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns the base's advanced settings dialog bound to this norm. The three settings
        /// pinned in InitNorm can be changed there, but doCalc resets them before each run.
        /// </summary>
        public override Form giveGlobalSettingsDlg()
        {
            DIN_EN_1998_NA_DE_basics_globalsDlgAdv settingsForm = new DIN_EN_1998_NA_DE_basics_globalsDlgAdv(this as DIN_EN_1998_NA_DE_basics);
            return settingsForm;
        }

        /// <summary>
        /// Copies each floor's wind forces and points of application into parallel lists. The
        /// dialog edits these copies, and UpdateBuildingWindVals writes them back to the floors.
        /// </summary>
        public override Form GiveWindForm(Building b)
        {
            List<double> ForcesX = new List<double>();
            List<double> ForcesY = new List<double>();
            List<double> PoAX = new List<double>();
            List<double> PoAY = new List<double>();
            List<double> ForcesXNeg = new List<double>();
            List<double> ForcesYNeg = new List<double>();
            List<double> PoAXNeg = new List<double>();
            List<double> PoAYNeg = new List<double>();

            // One entry per floor in floor order. UpdateBuildingWindVals reads the lists back by
            // the same index.
            foreach (Floor f in b.floors)
            {
                ForcesX.Add(f.WindForceX);
                ForcesY.Add(f.WindForceY);
                PoAX.Add(f.WindPointOfApplicationX);
                PoAY.Add(f.WindPointOfApplicationY);
                ForcesXNeg.Add(f.WindForceXNeg);
                ForcesYNeg.Add(f.WindForceYNeg);
                PoAXNeg.Add(f.WindPointOfApplicationXNeg);
                PoAYNeg.Add(f.WindPointOfApplicationYNeg);
            }

            // The negative-load flag is passed with the negative lists. When it is off, the wind
            // activation tests ignore those lists, although they are still copied back.
            return new WindDialog(ForcesX, ForcesY, PoAX, PoAY, b.UseNegativeWindLoads, ForcesXNeg, ForcesYNeg, PoAXNeg, PoAYNeg, _singleFloorPlan);
        }

        /// <summary>
        /// Returns a one-element array for the single wind row, so it lines up with the Windlasten
        /// tree entry.
        /// </summary>
        public override object[] GiveWindFormVals(Form dlg)
        {
            // The "as" cast gives null for any other form type instead of throwing, which leads to
            // the empty-array return below.
            WindDialog wdlg = dlg as WindDialog;
            if (wdlg != null)
            {
                bool wind = false;
                // Loops over ForcesX.Count and indexes ForcesY, ForcesXNeg and ForcesYNeg with the
                // same i, so those lists must be at least as long as ForcesX.
                for (int i = 0; i < wdlg.ForcesX.Count; i++)
                {
                    // Same activation rule as in GiveBuildingVal, but evaluated on the dialog's
                    // unsaved values.
                    wind |= wdlg.ForcesX[i] != 0 || wdlg.ForcesY[i] != 0 || (wdlg.UseNegWindLoad && (wdlg.ForcesXNeg[i] != 0 || wdlg.ForcesYNeg[i] != 0));
                }


                // Sets the shared flag from unsaved dialog values, so the report sections and
                // evidence captions follow the dialog even before the building is updated.
                windActivated = wind;

                if (wind)
                    return new object[]{ Properties.Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_aktiviert, 
                                     };
                else
                    return new object[] { Properties.Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_deaktiviert,
                                     };
            }
            // Returns an empty array when the form is not a WindDialog, so callers get no value
            // rather than an exception.
            return new object[] { };
        }

        /// <summary>
        /// Ignores forms that are not a WindDialog. It does not touch windActivated, which changes
        /// only on the next GiveBuildingVal or GiveWindFormVals call.
        /// </summary>
        public override void UpdateBuildingWindVals(Form dlg, Building b)
        {
            WindDialog wdlg = dlg as WindDialog;
            if (wdlg != null)
            {
                // Stored before the loop. The loop copies the negative-direction values whatever
                // this flag is.
                b.UseNegativeWindLoads = wdlg.UseNegWindLoad;

                // Indexes the dialog lists by floor index, so each list must hold at least
                // floors.Count entries.
                for (int i = 0; i < b.floors.Count; i++)
                {
                    b.floors[i].WindForceX = wdlg.ForcesX[i];
                    b.floors[i].WindForceY = wdlg.ForcesY[i];
                    b.floors[i].WindPointOfApplicationX = wdlg.PoAX[i];
                    b.floors[i].WindPointOfApplicationY = wdlg.PoAY[i];

                    b.floors[i].WindForceXNeg = wdlg.ForcesXNeg[i];
                    b.floors[i].WindForceYNeg = wdlg.ForcesYNeg[i];
                    b.floors[i].WindPointOfApplicationXNeg = wdlg.PoAXNeg[i];
                    b.floors[i].WindPointOfApplicationYNeg = wdlg.PoAYNeg[i];
                }
            }
        }

        /// <summary>
        /// The public setter lets other code clear or set the flag directly. doCalc clears it at
        /// the start of a run and sets it after the evidence pass.
        /// </summary>
        public bool ComputationalEvidenceDone
        {
            get { return _computationalEvidenceDone; }
            set { _computationalEvidenceDone = value; }
        }

        /// <summary>
        /// The dialog starts with the current floor count and the single-floor-plan flag.
        /// </summary>
        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
        {
            FloorNumberDialog dlg = new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
            return dlg;
        }

        /// <summary>
        /// List of Material-Types which can be displayed in options editor.
        /// </summary>
        public override List<Type> getUsableMaterialTypes()
        {
            // Nine types in a fixed order, in a new list on each call. The wall default from
            // getStandardMaterialType, MaterialDIN_EN_1996_NA_DE_v2, is one of them.
            List<Type> types = new List<Type>(new Type[]{typeof(MaterialSupport),
                                                         typeof(MaterialSlabConcreteDIN_EN_NA_DE),
                                                         typeof(MaterialRoofConcreteDIN_EN_NA_DE),
                                                         typeof(MaterialCommonMasonryDIN_EN),
                                                         typeof(MaterialWallConcreteDIN_EN_NA_DE),
                                                         typeof(MaterialSupportConcreteDIN_EN_NA_DE),
                                                         typeof(MaterialWallConcreteArbitrary),
                                                         typeof(MaterialDIN_EN_1996_NA_DE_v2),
                                                         typeof(MaterialLicencedMasonryDIN_EN)
            });
            return types;
        }

        /// <summary>
        /// Factory method for material type in Options (filled with standard values)
        /// </summary>
        /// <param name="baseType">Type of material base type (Wall, Support...)</param>
        /// <returns>Designed standard material type from this norm</returns>
        public override Type getStandardMaterialType(Type baseType)
        {
            // Compares Type objects with ==, so only the exact base types match. A subclass of
            // MaterialWall passed as baseType falls through to the exception.
            if (typeof(MaterialWall) == baseType)
			{
				return typeof(MaterialDIN_EN_1996_NA_DE_v2);
			}
			else if (typeof(MaterialSupport) == baseType)
			{
				// Supports keep the generic support material as their default, not a concrete
				// support type.
				return typeof(MaterialSupport);
			}
			else if (typeof(MaterialSlab_intermediate) == baseType)
			{
				return typeof(MaterialSlabConcreteDIN_EN_NA_DE);
			}
			else if (typeof(MaterialSlab_roof) == baseType)
			{
				return typeof(MaterialRoofConcreteDIN_EN_NA_DE);
			}
			// Reached by every base type other than the four above, and it stops the caller with a
			// localized message.
			throw new ApplicationException(Properties.Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
        }

        /// <summary>
        /// Before a completed evidence run this uses the base control. Afterwards it always builds
        /// the DIN EN evidence control for the main evidence caption, ignoring floor, wall, sup and
        /// isWall.
        /// </summary>
        public override XtraUserControl giveResultControl(Building b, Options options, int floor, List<int> wall, List<int> sup, bool isWall)
        {
            // When simple evidence was completed, its description sits at index 0 (see the end of
            // doCalc), so the main computational evidence moves to index 1.
            if (ComputationalEvidenceDone)
            {
                int index = 0;
                if (simpleEvidenceCompleted) index++;

                // omit any - or max at the beginning (from gamma evidence)
                string s = this.EvidenceDescription[index];

                // Strips leading spaces and dashes so that prefixed descriptions match the plain
                // evidence name.
                s = s.TrimStart(new char[] { ' ', '-' });

                // The control gets an empty extra description.
                string desc = string.Empty;

                // Passes the element size and the torsion factor flag from the current globals,
                // together with the cleaned caption and this norm.
                return new DIN_EN_EvidenceResultControl(b, options, s, desc, this.Globals.ElemSize, this.Globals.UseTorsionFactor, this);
            }
            else
            {
                return base.giveResultControl(b, options, floor, wall, sup, isWall);
            }
        }

        /// <summary>
        /// Only the CM masonry type counts as confined. URM and any other value give false.
        /// </summary>
        public override bool IsConfinedMasonry()
        {
            // doCalc always forces URM, so this returns true only if something changes masonryType
            // after a run.
            if (base.Globals.masonryType == DIN_EN_1998_NA_DE_globals.MasonryType.CM)
                return true;

            return false;
        }

        /// <summary>
        /// Draws a blue cross with "S" at the floor's stiffness midpoint and a red cross with "M"
        /// at its centroid. It needs the floor's CalcVals from a calculation. A missing or
        /// other-typed CalcVals, or a bad floor index, throws, and the catch then leaves the
        /// picture unchanged.
        /// </summary>
        public override void DrawStiffnessPoint(Building b, int floor, Graphics g, System.Drawing.Drawing2D.GraphicsState gs, float xscale, float yscale)
        {

            try
            {
                DIN_EN_CompSpecifics_Floor calcOfFloor = (DIN_EN_CompSpecifics_Floor)b.floors[floor].CalcVals;
                // Blue marks the stiffness midpoint and red the centre of mass, matching the
                // letter brushes used below.
                Pen p = new Pen(Color.Blue);
                Pen p2 = new Pen(Color.Red);

                Font f = new Font("Arial", 30);

                // Midpoints are scaled by 100 into the plan's drawing units (e.g. 3.25 becomes
                // 325).
                float StXO = (float)calcOfFloor.StiffnessMidpointX*100;
                float StYO = (float)calcOfFloor.StiffnessMidpointY * 100;
                
                // A NaN stiffness midpoint, as from zero stiffness, is replaced by -500 so the
                // marker lands off the plan instead of breaking the transform.
                if (float.IsNaN(StXO))
                    StXO = -500;

                if (float.IsNaN(StYO))
                    StYO = -500;


                // The centroid uses the same ×100 scaling, e.g. 4.0 becomes 400.
                float MassXO = (float)calcOfFloor.CentroidX * 100;
                float MassYO = (float)calcOfFloor.CentroidY * 100;

                // Restoring first discards any transform left by an earlier marker. Saving again
                // gives the state that the second marker restores to.
                g.Restore(gs);
                gs = g.Save();
                // The clone is changed and then assigned back, because a Graphics object takes a
                // new transform only through the assignment.
                System.Drawing.Drawing2D.Matrix trans = g.Transform.Clone();
                // Scale, translate, then unscale: the translation follows the plan scale, but the
                // cross and letter are drawn at an unscaled size. Both markers therefore keep the
                // same on-screen size at any zoom.
                trans.Scale(xscale, yscale);
                trans.Translate(StXO, StYO);
                trans.Scale(1/xscale,1/yscale);
                g.Transform=trans;

                // Two diagonals from −4 to 4 form an X centred on the translated point, 8 units
                // wide at unscaled size.
                g.DrawLine(p, -4, -4, 4, 4);
                g.DrawLine(p, -4, 4, 4, -4);

                // Mirrors the y axis so the letter is not drawn upside down in the plan's flipped
                // coordinate system. It also shifts left by half the font height and down by one
                // font height, placing "S" beside the cross.
                System.Drawing.Drawing2D.Matrix sM = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, f.Height/-2, 0+f.Height);

                System.Drawing.Drawing2D.Matrix resM = (g.Transform.Clone());
                // Matrix.Multiply prepends by default, so sM acts on the points first, in the
                // marker's unscaled local space, before the plan transform.
                resM.Multiply(sM);
                g.Transform = resM;

                // GenericTypographic leaves out the default text padding, so the glyph sits where
                // the offsets in sM place it.
                g.DrawString("S", f, Brushes.Blue, 0, 0, StringFormat.GenericTypographic);

                // The restore drops the "S" transform before the "M" marker builds its own from
                // the same saved state.
                g.Restore(gs);
                trans = g.Transform.Clone();
                trans.Scale(xscale, yscale);
                trans.Translate(MassXO, MassYO);
                trans.Scale(1 / xscale, 1 / yscale);
                g.Transform = trans;    
    
                g.DrawLine(p2, -4, -4, 4, 4);
                g.DrawLine(p2, -4, 4, 4, -4);

                resM = (g.Transform.Clone());
                // Same flip for "M", but offset by only -4, so it sits on the other side of its
                // cross and does not overlap "S" when the two points coincide.
                sM = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, f.Height/-2, -4);
                resM.Multiply(sM);
                g.Transform = resM;

                g.DrawString("M", f, Brushes.Red, 0, 0, StringFormat.GenericTypographic);

                // Disposal happens only on the success path. An exception above skips it and is
                // swallowed.
                f.Dispose();
                p.Dispose();
                p2.Dispose();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Interactive entry point. It forwards with silent = false, so prompts appear and a
        /// rejected regularity check stops the run.
        /// </summary>
        public override bool doCalc(Building b, Options opts)
        {
            return this.doCalc(b, opts, false);
        }

        /// <summary>
        /// Batch entry point. It runs the same steps as the interactive call, but with silent =
        /// true.
        /// </summary>
        public override bool doBatchCalc(Building b, Options opts)
        {
            return this.doCalc(b, opts, true);
        }

        /// <summary>
        /// silent is true for batch runs. It suppresses user prompts in the ground-acceleration
        /// step and skips the regularity stop.
        /// </summary>
        protected virtual bool doCalc(Building b, Options opts, bool silent)
        {
            // This cast runs before the try, so a building of another type throws out of doCalc
            // instead of being logged.
            BuildingDIN_EN_1998_NA_DE_DIN_1996_2D buildingDIN_MELVOLIN = (BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)b;

            // Output-Form
            LogForm outputForm = new LogForm(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.calcOutputForm_Caption);

            try
            {
                // The settings are forced again here because the globals dialog or a reload may
                // have changed them since InitNorm.
                Globals.ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Forces_Capacities;
                Globals.EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.EC6_DE_6_2011;
                Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.URM;

                // Runs before the flags are cleared and the walls are prepared, so the later
                // checks start from reset supporting walls.
                base.ResetSupportingWalls(buildingDIN_MELVOLIN);

                // Both flags are reset before any early return, so a failed or aborted run never
                // leaves results from an earlier run marked as available.
                ComputationalEvidenceDone = false;
                _resultsAvailable = false;

                // Only floor 0's walls are prepared here. Other floors get their data when floor 0
                // is copied in the single-floor-plan branch. The effective length h_k is needed
                // before the checks below.
                foreach (Wall w in buildingDIN_MELVOLIN.floors[0].walls)
                {
                    // Each run replaces the wall's calculation object, dropping results from any
                    // earlier run.
                    w.CalcVals = new DIN_EN_CompSpecifics_Wall();
                    // Existing norm data is kept, and only missing data is created, so earlier
                    // wall settings survive a rerun.
                    if (w.NormVals == null)
                        w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                    ((DIN_EN_CompSpecifics_Wall)w.CalcVals).h_k = base.calcDIN1053_100_EffectiveLength((BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)b, b.floors[0], w);
                }

                // Every early return disposes the log form itself, because the form is only shown
                // later.
                if (base.CheckTwoPlaneModels(buildingDIN_MELVOLIN) != DialogResult.Yes)
                {
                    if (outputForm != null)
                        outputForm.Dispose();

                    return false;
                }

                // Only an explicit No aborts. Yes, Cancel or any other result lets the run
                // continue.
                if (DialogResult.No == base.CheckSupporting(buildingDIN_MELVOLIN, false, true, silent))
				{
					if (outputForm != null)
						outputForm.Dispose();

                    return false;
				}

                // The list of used masonry types is rebuilt from scratch each run. With a single
                // floor plan, only floor 0's walls count, because the other floors are copies.
                Basics.usedMasonryTypes.Clear();
                foreach (Floor f in buildingDIN_MELVOLIN.floors)
                {
                    // Called for every floor, including the copies of floor 0, before any later
                    // step uses the floors.
                    f.findMaxValues();
                    f.findMinValues();

                    if (!_singleFloorPlan || b.floors.IndexOf(f) == 0)
                    {
						foreach (Wall wall in f.walls)
						{
							Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
						}
                    }
                }

				outputForm.Message(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.CalcMsg_Starte_Berechnung);
				outputForm.Message("");
                // Shown only after all early checks, so runs that stop above never display the log
                // window.
                outputForm.Show();
                // Lets the newly shown log window paint before the long computation blocks the UI
                // thread.
                Application.DoEvents();
 
                // Ab hier Kraftverteilung
                // Mehrgeschossige Gebäude: Lastmittelpunkte und Stockwerkslasten bestimmen, Lastfälle zusammenstellen
                if (_singleFloorPlan)
                {
                    // Computes each wall's and support's share of the slab mass for floor 0. Only
                    // the single-floor-plan path is supported; the else branch aborts.
                    MassDistribution md = new MassDistribution();
                    md.Init(buildingDIN_MELVOLIN.floors[0], this.Globals.ElemSize);
                    // The shares in md.walls and md.supports are indexed in the same order as
                    // floor 0's walls and supports lists. The loops below rely on that order.
                    md.Calc(0);

                    // Batch only: writes the computed wall shares to mineaLoad.txt next to the
                    // batch file. If customLoad.txt exists there, it overrides the shares.
                    if (Global.singleBatchMode)
                    {
                        #region custom loads
                        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                        // The directory of the batch file. Both text files below are written to
                        // and read from there.
                        string path = System.IO.Path.GetDirectoryName(Global.singleBatchPath);

                        string output = "";
                        // The header and the two sums are "#" lines, so a copy of this file used
                        // as customLoad.txt yields only the wall shares, in wall order.
                        output += String.Format("#werte aus minea\r\n");

                        for (int i = 0; i < buildingDIN_MELVOLIN.floors[0].walls.Count; i++)
                        {
                            output += String.Format("{0}\r\n", md.walls[i]);
                        }
                        // Wall and support shares are summed only for the comment lines. They do
                        // not change the values written above.
                        double wallWeights = 0, supportWeights = 0;
                        foreach (Double d in md.walls)
                        {
                            wallWeights += d;
                        }

                        foreach (Double d in md.supports)
                        {
                            supportWeights += d;
                        }
                        output += String.Format("#summe wände: {0}\r\n", wallWeights);
                        output += String.Format("#summe stützen: {0}\r\n", supportWeights);

                        // Overwrites any earlier mineaLoad.txt in that folder.
                        System.IO.File.WriteAllText(path + "\\mineaLoad.txt", output);

                        if (System.IO.File.Exists(path + "\\customLoad.txt"))
                        {
                            // Read after the write, so in the same run customLoad.txt can be a
                            // renamed copy of an earlier mineaLoad.txt and reproduce its shares.
                            string[] input = System.IO.File.ReadAllLines(path + "\\customLoad.txt");
                            List<double> customLoadVals = new List<double>();
                            foreach (string s1 in input)
                            {
                                string s = s1.Trim();
                                // Lines starting with "#" are comments and hold no value. Each
                                // other line maps to the next wall in order.
                                if (!s.StartsWith("#"))
                                {
                                    // Decimal commas are accepted by turning them into points
                                    // before invariant-culture parsing (e.g. "0,125" becomes
                                    // 0.125).
                                    s = s.Replace(",", ".");
                                    try
                                    {
                                        customLoadVals.Add(Convert.ToDouble(s, culture));
                                    }
                                    catch (Exception ex)
                                    {
                                        // An unparsable line becomes 0 instead of being skipped,
                                        // so later values still line up with their walls.
                                        customLoadVals.Add(0);
                                    }

                                }
                            }
                            // If the file has fewer values than walls, the remaining walls keep
                            // their computed share. Extra values are ignored.
                            for (int i = 0; i < buildingDIN_MELVOLIN.floors[0].walls.Count; i++)
                            {
                                if (customLoadVals.Count > i)
                                    md.walls[i] = customLoadVals[i];
                            }
                        }
                        #endregion
                    }

                    // Created after the mass distribution so the section values below can be
                    // stored on it. The copy step then spreads it to the other floors.
                    buildingDIN_MELVOLIN.floors[0].CalcVals = new DIN_EN_CompSpecifics_Floor();
                    // Net slab area is the edge polygon minus all openings. Dividing by 10000
                    // elsewhere converts it to m², so it is held in cm².
                    double area = buildingDIN_MELVOLIN.floors[0].slab.edgePolygon.Area();
                    foreach (Polygon pol in buildingDIN_MELVOLIN.floors[0].slab.openings)
                    {
                        area -= pol.Area();
                    }

                    // Wall line load = share × net area ÷ wall length ÷ 100. Example: share 0.1,
                    // area 1 000 000 cm² and length 500 cm give 0.1 × 1 000 000 ÷ 500 ÷ 100 = 2.0.
                    for (int i = 0; i < buildingDIN_MELVOLIN.floors[0].walls.Count; i++)
                    {
                        ((DIN_EN_CompSpecifics_Wall)buildingDIN_MELVOLIN.floors[0].walls[i].CalcVals).UnitLoad = (md.walls[i] * area) / buildingDIN_MELVOLIN.floors[0].walls[i].Length / 100.0;
                    }

                    for (int i = 0; i < buildingDIN_MELVOLIN.floors[0].supports.Count; i++)
                    {
                        // Supports get a point load instead: share × area in m². Example: 0.01 × 1
                        // 000 000 ÷ 10000 = 1.0.
                        buildingDIN_MELVOLIN.floors[0].supports[i].UnitLoad = (md.supports[i] * area) / 10000.0;
                    }
                    ((DIN_EN_CompSpecifics_Floor)buildingDIN_MELVOLIN.floors[0].CalcVals).LoadAreaBorders = md.LoadAreaBorders;
                    ((DIN_EN_CompSpecifics_Floor)buildingDIN_MELVOLIN.floors[0].CalcVals).Ix = md.Ix_;
                    ((DIN_EN_CompSpecifics_Floor)buildingDIN_MELVOLIN.floors[0].CalcVals).Iy = md.Iy_;
                    ((DIN_EN_CompSpecifics_Floor)buildingDIN_MELVOLIN.floors[0].CalcVals).Ip = md.Ip_;
                    ((DIN_EN_CompSpecifics_Floor)buildingDIN_MELVOLIN.floors[0].CalcVals).ls = md.ls_;

                    // Must run after floor 0's calculation values are filled, because the copy
                    // spreads them to the other floors.
                    base.SFP_CopyFirstFloor(buildingDIN_MELVOLIN);
                }
                else
                {
                    // Only single-floor-plan models are calculated. Any other model ends the run
                    // with false.
                    if (outputForm != null)
                        outputForm.Dispose();

                    return false;
                }

                // Bestimmung der Höhen der Stockwerke über Erdniveau
                double houses_high = 0;
                // Sums all floors, including those copied from floor 0, so the total height
                // reflects the full floor count.
                foreach (Floor f in buildingDIN_MELVOLIN.floors)
                {
                    // Floor heights are in cm. The total building height passed to CalcMidpoints
                    // is in m.
                    houses_high += f.Height / 100;
                }

                // One stiffness matrix per floor and direction: [floor, 0] for X and [floor, 1]
                // for Y. CalcGroundAccel assembles them.
                double[,][,] stiffnessValues = new double[buildingDIN_MELVOLIN.floors.Count, 2][,];   // Für Jacobi-Verfahren zur Oszillationsperioden-Berechnung der Hausdynamik

                ((DIN_EN_CompSpecifics_Floor)buildingDIN_MELVOLIN.floors[0].CalcVals).TorsionCondFulfilled = true;

                // stiffness and stiffness midpoint
                foreach (Floor currentFloor in buildingDIN_MELVOLIN.floors)
                {
                    outputForm.Message("");
                    // Log numbers are one-based: the floor at index 0 is shown as Floor 1.
                    outputForm.Message(String.Format(" Floor {0}", buildingDIN_MELVOLIN.floors.IndexOf(currentFloor) + 1));
                    outputForm.Message("");

                    outputForm.Message(" Calculating stiffness values and excentricities.......");
                    // Runs first in the loop, before the eccentricity lines below that read this
                    // floor's stiffness midpoint and centroid.
                    base.CalcMidpoints(buildingDIN_MELVOLIN, currentFloor, houses_high);

                    //calculate the additional random and real excentricities
                    DIN_EN_CompSpecifics_Floor calcOfFloor = (DIN_EN_CompSpecifics_Floor)currentFloor.CalcVals;

                    // x_max and y_max start at 0, so plan extents assume non-negative coordinates.
                    // The minimums start at MaxValue so the first point always sets them.
                    double x_max = 0.0, y_max = 0.0;
                    double x_min = Double.MaxValue, y_min = Double.MaxValue;

                    // The plan extent comes only from the slab edge polygon's points, in cm. Walls
                    // outside it do not widen it.
                    foreach (System.Drawing.PointF p in currentFloor.slab.edgePolygon)
                    {
                        x_max = Math.Max(x_max, p.X);
                        y_max = Math.Max(y_max, p.Y);
                        x_min = Math.Min(x_min, p.X);
                        y_min = Math.Min(y_min, p.Y);
                    }

                    // Example: x from 0 to 1200 cm gives 12 m, so the accidental eccentricity
                    // below is 0.6 m.
                    double LengthX_in_m = (x_max - x_min) / 100.0;   // in m
                    double LengthY_in_m = (y_max - y_min) / 100.0;   // in m

                    // Real eccentricity is the unsigned distance between stiffness midpoint and
                    // centre of mass, per axis.
                    calcOfFloor.RealExcentricityX = Math.Abs(calcOfFloor.StiffnessMidpointX - calcOfFloor.CentroidX);
                    calcOfFloor.RealExcentricityY = Math.Abs(calcOfFloor.StiffnessMidpointY - calcOfFloor.CentroidY);

                    // Accidental eccentricity is 5 % of the plan extent. Example: a 12 m plan
                    // gives 0.6 m.
                    calcOfFloor.RandomExcentricityX = 0.05 * LengthX_in_m;
                    calcOfFloor.RandomExcentricityY = 0.05 * LengthY_in_m;

                    outputForm.Message(" Calculating torsion stiffness and flexibility matrix.......");
                    base.CalcFlexibilityMatrix(currentFloor);

                    outputForm.Message(" Calculating max/min excentricities.......");
                    // Needs the real and accidental eccentricities set just above, and the
                    // flexibility matrix from the step before.
                    base.CalcExtraExcentricities(buildingDIN_MELVOLIN, currentFloor, LengthX_in_m, LengthY_in_m);

                    // Für Jacobi-Verfahren zur Oszillationsperioden-Berechnung der Hausdynamik: 2 3x3 Matrizen mit Steifigkeiten und Verdrehung
                    outputForm.Message(" Preparing matrices for oscillation periods.......");
                    // Writes this floor's two matrices at [floor index, 0] and [floor index, 1].
                    // CalcGroundAccel reads entries 0 to 3 of each one, so every matrix must be at
                    // least 4×4.
                    base.FillStiffnessMatrices(buildingDIN_MELVOLIN, currentFloor, stiffnessValues);

                    outputForm.Message(" Calculating floor mass.......");
                    // The equivalent mass stored here is summed in CalcGroundAccel for the base
                    // force and placed on that method's mass diagonal.
                    base.CalcEquFloorMass(buildingDIN_MELVOLIN, currentFloor);
                }

                outputForm.Message("");
                outputForm.Message(" Calculating ground acceleration.......");
                // Filled by reference with the base force per direction. They are still 0 when the
                // call returns false.
                double ground_mass_x = 0.0, ground_mass_y = 0.0;
                // On failure, CalcGroundAccel may already have closed or disposed the log form.
                // That is why the state is checked before Enable.
                if (!CalcGroundAccel(buildingDIN_MELVOLIN, stiffnessValues, ref ground_mass_x, ref ground_mass_y, outputForm, silent))
                {
                    if (!outputForm.IsDisposed && !outputForm.Disposing)
                        outputForm.Enable();

                    return false;
                }
                // The regularity check always runs, because the report uses its result. Only
                // interactive runs stop when it is not accepted.
                base.CheckRegular(buildingDIN_MELVOLIN);
                // The && short-circuits, so silent runs never call RegularCheckOK and always
                // continue past this point.
                if (!silent && !this.RegularCheckOK(buildingDIN_MELVOLIN))
				{
					// After Dispose the disposed check is true, so Enable is not reached on this
					// path.
					outputForm.Close();
                    outputForm.Dispose();
					if (!outputForm.IsDisposed && !outputForm.Disposing)
						outputForm.Enable();
					return false;
				}

                outputForm.Message(" Distributing ground force among floors.......");
                // Needs the base forces from CalcGroundAccel and the floor masses computed in the
                // floor loop.
                base.CalcFloorForces(buildingDIN_MELVOLIN, ground_mass_x, ground_mass_y);

                // distribute load between walls
                for (int pos = buildingDIN_MELVOLIN.floors.Count - 1; pos >= 0; pos--)
                {
                    // Floors are visited from the highest index down to 0, the reverse of the
                    // stiffness loop above. Each base helper receives pos as the floor index.
                    Floor f = buildingDIN_MELVOLIN.floors[pos];

                    outputForm.Message("");
                    outputForm.Message(String.Format(" Floor {0}", pos + 1));
                    outputForm.Message("");

                    base.CalcGlobalDisplVectors(buildingDIN_MELVOLIN, f, pos, this as DIN_EN_1998_NA_DE_basics);

                    base.PrepareWeightSums(buildingDIN_MELVOLIN, f, pos);

                    outputForm.Message(" Distributing loads among walls and calculating evidence.......");

                    // A factor of 1 means support loads are not increased.
                    base.CalcSupportSurcharges(buildingDIN_MELVOLIN, f, 1);      // No surcharge of weights needed here: 1

                    // Every wall on the floor goes through the normal force, shear and wind steps,
                    // supporting or not.
                    foreach (Wall w in f.walls)
                    {
                        ((DIN_EN_CompSpecifics_Wall)w.CalcVals).wallEvidences.Clear();

                        base.CalcWallNormalForces(buildingDIN_MELVOLIN, f, pos, w, 1);
                        double MaxStressResultant = 0;
                        CalcWallShearForces(buildingDIN_MELVOLIN, f, pos, w, ref MaxStressResultant);

                        #region Windnachweise
                        // Wind evidence runs for every wall. The EQ evidence below covers only
                        // supporting walls of common DIN EN masonry material; other walls get no
                        // EQ evidence here.
                        CalcWindEvidence(buildingDIN_MELVOLIN, f, w, pos, base.Globals.Gamma_M_Wind);
                        #endregion Windnachweise

                        #region Nachweise EQ
                        // Non-supporting walls get no EQ evidence. They still took part in the
                        // wind evidence above.
                        if (w.IsSupporting)
                        {
                            // The "is" test also accepts subclasses of
                            // MaterialCommonMasonryDIN_EN. Other materials, such as concrete, get
                            // no EQ evidence.
                            if (w.Material is MaterialCommonMasonryDIN_EN)
                            {
                                // Uses the EQ partial safety factor, while the wind evidence above
                                // used Gamma_M_Wind.
                                CalcEvidence(buildingDIN_MELVOLIN, f, w, base.Globals.Gamma_M_EQ);
                            }
                        }
                        #endregion
                    }
                }

                // check floors with calcvals and evidence data, prepare output
                for (int pos = 0; pos < buildingDIN_MELVOLIN.floors.Count; pos++)
                {
                    Floor f = buildingDIN_MELVOLIN.floors[pos];
                    foreach (Wall w in f.walls)
                    {
                        // Only supporting walls decide a floor's failed flag.
                        if (w.IsSupporting)
                        {
                            // These "as" casts expect the DIN EN calculation types set earlier in
                            // the run. On a floor copied without them, the evidence loop would
                            // throw and end the run through the catch.
                            DIN_EN_CompSpecifics_Floor cvf = f.CalcVals as DIN_EN_CompSpecifics_Floor;
                            DIN_EN_CompSpecifics_Wall cvw = w.CalcVals as DIN_EN_CompSpecifics_Wall;

                            foreach (EvidenceStatus evStatus in cvw.wallEvidences)
                            {
                                // A floor fails when any evidence on a supporting wall was applied
                                // (accomplished) but not met (provided). Evidence that was not
                                // applied does not count.
                                if (!evStatus.provided && evStatus.accomplished)
                                    cvf.EvidenceFailed = true;
                            }
                        }
                    }
                }

                // Set before the caption list is built, so the main evidence caption is added
                // below.
                ComputationalEvidenceDone = true;

                // Write report output file in batch mode
                if (Global.singleBatchMode)
                {
                    // Batch mode writes a per-wall table next to the batch file. Errors there are
                    // caught inside PrintDebugOutput and do not fail the run.
                    PrintDebugOutput(buildingDIN_MELVOLIN);
                }

                // The log form is disposed on success too, so it does not stay open after a
                // completed run.
                if (outputForm != null)
                    outputForm.Dispose();

                // The order matters: simple evidence first, then main, then wind.
                // giveResultControl relies on this and shifts its index by one when simple
                // evidence exists.
                _evidDescr = new List<string>(3);
                // simpleEvidenceCompleted is not changed by this method. It keeps whatever value
                // it had when the run started.
                if (simpleEvidenceCompleted)
                    _evidDescr.Add(NormDesc.DIN1998_2D_EvDescSE);
                if (this.ComputationalEvidenceDone)
                {
                    _evidDescr.Add(NormDesc.DIN1998_2D_EvDescMain);
                    // windActivated is not recomputed here. It holds the value last set when the
                    // wind row or wind dialog was evaluated.
                    if (windActivated)
                        _evidDescr.Add(NormDesc.DIN1998_2D_EvDescWind);
                }

                // Set only at the very end, so any exception above leaves results marked as
                // unavailable.
                _resultsAvailable = true;

                return true;
            }
            catch (Exception ex)
            {
                // The error text goes to the log form, which this path does not dispose. A form
                // that was already shown stays open with the message, and the method returns
                // false.
                if (outputForm != null)
                {
                    outputForm.Message(ex.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Assembles global stiffness matrices from the per-floor ones and gets each direction's
        /// period from flexibility × mass. It then reads spectral accelerations at those periods
        /// and returns the base forces by reference. On false, doCalc stops, and calcOutput may
        /// already be closed or disposed here.
        /// </summary>
        public override bool CalcGroundAccel(BuildingDIN_EN_1998_NA_DE_base building, double[,][,] stiffnessMatrices, ref double gfX, ref double gfY, LogForm calcOutput, bool silent)
        {
            // b is used only for UgIndex and Sapr in the computed-spectrum branch. It is null when
            // building is another type, and those reads then throw.
            BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = building as BuildingDIN_EN_1998_NA_DE_DIN_1996_2D;

            int nf = building.floors.Count;

            // Each direction gets a 2nf × 2nf system. Judging from the assembly below, the first
            // nf rows and columns take the even local indices of each floor matrix, and the last
            // nf take the odd ones.
            double[,] matSx = new double[2 * nf, 2 * nf];
            double[,] matSy = new double[2 * nf, 2 * nf];
            // Example with nf = 2: floor 0's entries [2,2], [2,3], [3,2] and [3,3] go to global
            // [0,0], [0,2], [2,0] and [2,2].
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    // Floor 0 contributes only the lower-right 2×2 block (local indices 2 and 3)
                    // of its 4×4 matrix, at global positions 0 and nf.
                    matSx[i * nf, j * nf] = stiffnessMatrices[0, 0][i + 2, j + 2];
                    matSy[i * nf, j * nf] = stiffnessMatrices[0, 1][i + 2, j + 2];
                }
            }

            // Floor k's local indices land on global rows k − 1 and k in each half. Floor k
            // therefore shares row k − 1 with the floor below, and those entries are summed.
            for (int k = 1; k < building.floors.Count; k++)
            {
                for (int l = 0; l < 4; l++)
                {
                    for (int m = 0; m < 4; m++)
                    {
                        // Maps local index l of floor k to (l % 2) × nf + (k − 1) + l / 2, so the
                        // matrices of neighbouring floors overlap and are summed. Example with nf
                        // = 2, k = 1: l = 0, 1, 2, 3 go to 0, 2, 1, 3.
                        matSx[(l % 2) * nf + (k - 1) + (l / 2), (m % 2) * nf + (k - 1) + (m / 2)] += stiffnessMatrices[k, 0][l, m];
                        matSy[(l % 2) * nf + (k - 1) + (l / 2), (m % 2) * nf + (k - 1) + (m / 2)] += stiffnessMatrices[k, 1][l, m];
                    }
                }
            }

            // A floor-0 stiffness that rounds to zero at three decimals aborts the run, because
            // the inversion below needs stiffness in both directions. In silent mode there is no
            // message; the log form is disposed only if it is not visible.
            if ((0 == Math.Round(((DIN_EN_CompSpecifics_Floor)building.floors[0].CalcVals).StiffnessX, 3)))
            {
                if (!silent)
                    XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsg_Keine_Steifigkeit_X,
                                                        Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsgHeader_Keine_Steifigkeit_X, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if(!calcOutput.Visible)
                    calcOutput.Dispose();

                return false;
            }
            if ((0 == Math.Round(((DIN_EN_CompSpecifics_Floor)building.floors[0].CalcVals).StiffnessY, 3)))
            {
                if (!silent)
                    XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsg_Keine_Steifigkeit_Y,
                                                        Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsgHeader_Keine_Steifigkeit_Y, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (!calcOutput.Visible)
                    calcOutput.Dispose();

                return false;
            }

            QMatrix Sx = new QMatrix(matSx);
            QMatrix Sy = new QMatrix(matSy);
            // A 2nf × 2nf mass matrix. Only its diagonal entries are assigned below.
            QMatrix Mrk = new QMatrix(2 * nf);

            for (int i = 0; i < nf; i++)
            {
                // Floor i's equivalent mass goes on the diagonal of the first block of degrees of
                // freedom.
                Mrk[i, i] = ((DIN_EN_CompSpecifics_Floor)building.floors[i].CalcVals).EquivalentMass;
                // The second block of degrees of freedom gets an almost-zero mass, so it adds
                // virtually no inertia while the mass diagonal holds no exact zeros.
                Mrk[nf + i, nf + i] = 1e-20;
            }

            // Flexibility times mass. Its eigenvalue from Eigenwert is treated as 1/ω², giving T =
            // 2π√λ. Example: λ = 0.0025 gives T = 2π × 0.05 ≈ 0.314 s.
            QMatrix Sx1 = Sx.Inverse() * Mrk;
            // Both directions use the same mass matrix and differ only in their stiffness.
            QMatrix Sy1 = Sy.Inverse() * Mrk;

            // The diagonal of each product is the starting vector passed by reference to
            // Eigenwert, which writes the eigenvalue into jacobiW.
            QVector jacObj = Sx1.GetDiagVector();
            QVector jacObj_y = Sy1.GetDiagVector();

            double jacobiW = 0.0, jacobiW_y = 0.0;
            Sx1.Eigenwert(ref jacObj, ref jacobiW);
            Sy1.Eigenwert(ref jacObj_y, ref jacobiW_y);
            building.PeriodX = 2 * Math.PI * Math.Sqrt(jacobiW);
            building.PeriodY = 2 * Math.PI * Math.Sqrt(jacobiW_y);
           
            // Total equivalent mass of all floors. It multiplies the spectral value to give the
            // base force.
            double masse = 0.0;
            // Example: floors with 150 and 250 give a total of 400, the mass in the base-force
            // example at the end of this method.
            foreach (Floor cf in building.floors)
            {
                masse += ((DIN_EN_CompSpecifics_Floor)cf.CalcVals).EquivalentMass;
            }

            // With a custom spectrum, the value read at the period is scaled only by the
            // significance factor, and λ stays 1.0.
            if (this.CanCustomSpectrum && building.CustomSpectrum != null)
            {
                double y = 0.0;
                // If the period lies outside the custom spectrum, an error is shown even in silent
                // mode. The calculation then ends and returns false.
                if (!ElasticSpectrum.InterpolateSdVal(building.CustomSpectrum, building.PeriodX, ref y))
                {
                    XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsg_Periode_nicht_in_Spektrum_X,
                                        Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_X, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Unlike the period-limit exits below, this exit does not dispose calcOutput,
                    // so doCalc finds the form still open and enables it again.
                    return false;
                }

                // The behaviour factors q_x and q_y play no part on this path. The interpolated
                // value is taken as the design acceleration.
                building.GroundAccelerationX = y * building.SignificanceFactor;
                building.lambdaX = 1.0;

                double y2 = 0.0;
                if (!ElasticSpectrum.InterpolateSdVal(building.CustomSpectrum, building.PeriodY, ref y2))
                {
                    XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsg_Periode_nicht_in_Spektrum_Y,
                                        Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_Y, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                building.GroundAccelerationY = y2 * building.SignificanceFactor;
                building.lambdaY = 1.0;
            }

            else
            {
                #region computed evidences
                double Tc = 0.0;

                // b.UgIndex must be a valid index into ugData, or this line throws before any
                // check below.
                ZenmeRia.UndergroundData udata = ZenmeRia.NormSpectDIN_EN_2020.ugData[b.UgIndex];
                // Tc also sets the period limit and the λ rule below.
                Tc = udata.Tc;

                double S = 0.0;

                // S is chosen by SapR band: up to 1.0, above 1.0 up to 2.0, and above 2.0.
                if (b.Sapr <= 1.0)
                {
                    // Example: SapR 0.6 uses S_06, 1.5 uses S_10 and 2.4 uses S_20. A NaN SapR
                    // matches no band and leaves S at 0.
                    S = udata.S_06;
                }
                else if (1.0 < b.Sapr && b.Sapr <= 2.0)
                {
                    S = udata.S_10;
                }
                else if (b.Sapr > 2.0)
                {
                    S = udata.S_20;
                }

                // Interactive runs ask the user when a period exceeds the smaller of 4·Tc and 2 s.
                // Example: Tc = 0.3 s gives 1.2 s, and Tc = 0.6 s gives 2.0 s. The && shows a
                // message only when the limit is exceeded. Silent runs skip both checks.
                if (!silent)
                {
                    // Check for "limitation of application"
                    if (building.PeriodX > Math.Min(4.0 * Tc, 2.0) &&
                                XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiQuestion_T_greater_4_Tc_X,
                                Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiQuestHeader_T_greater_4_Tc_X, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                    {
                        // Any answer other than Yes closes and disposes the log form here, so
                        // doCalc's disposed check then skips Enable.
                        calcOutput.Close();
                        calcOutput.Dispose();
                        return false;
                    }
                    if (building.PeriodY > Math.Min(4.0 * Tc, 2.0) &&
                                XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiQuestion_T_greater_4_Tc_Y,
                                Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiQuestHeader_T_greater_4_Tc_Y, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                    {
                        calcOutput.Close();
                        calcOutput.Dispose();
                        return false;
                    }
                }

                // The X and Y spectra differ only in their behaviour factor q.
                List<DevExpress.XtraCharts.SeriesPoint> SpectX = ZenmeRia.NormSpectDIN_EN_2020.GetSpect(S, udata.Tb, Tc, udata.Td, 4, b.Sapr, building.SignificanceFactor, building.Factor_q_x, building.Spectrum_expandedPlateau);
                List<DevExpress.XtraCharts.SeriesPoint> SpectY = ZenmeRia.NormSpectDIN_EN_2020.GetSpect(S, udata.Tb, Tc, udata.Td, 4, b.Sapr, building.SignificanceFactor, building.Factor_q_y, building.Spectrum_expandedPlateau);

                double val_x = 0.0, val_y = 0.0;

                // Interpolation for value of ground acceleration
                ZenmeRia.NormSpectDIN_EN_2020.InterpolateSdVal(SpectX, building.PeriodX, ref val_x);
                ZenmeRia.NormSpectDIN_EN_2020.InterpolateSdVal(SpectY, building.PeriodY, ref val_y);

                // Stored without further scaling, because the significance factor and q were
                // already passed into GetSpect.
                building.GroundAccelerationX = val_x;
                building.GroundAccelerationY = val_y;

                building.lambdaX = 1.0;
                // The correction factor drops to 0.85 only for more than two floors and T ≤ 2·Tc.
                // Example: Tc = 0.5 s, T = 0.9 s, three floors gives λ = 0.85.
                if (building.floors.Count > 2 && building.PeriodX <= 2 * Tc)    //2020
                    building.lambdaX = 0.85;
                building.lambdaY = 1.0;
                if (building.floors.Count > 2 && building.PeriodY <= 2 * Tc)    //2020
                    building.lambdaY = 0.85;

                #endregion
            }

            // Base force = spectral acceleration × total mass × λ. Example: 1.2 × 400 × 0.85 =
            // 408.
            gfX = building.GroundAccelerationX * masse * building.lambdaX;
            gfY = building.GroundAccelerationY * masse * building.lambdaY;

            return true;
        }
       
        #region Reporting
        /// <summary>
        /// Builds the report section tree. Each id is a backslash path ("Evidence\EQ\Floor0"), and
        /// the matching generator in genSubDict decides by the number of path segments whether to
        /// render a whole chapter, a subsection or one floor.
        /// </summary>
        public override void FillReportAvailableSettings(Building b, Options options)
        {
            // The base sections are registered first, ahead of this norm's chapters in the shared
            // list.
            base.FillReportAvailableSettings(b, options);

            try
            {
                // top holds the current chapter node and rgs its latest child. Both are reassigned
                // for every new section.
                ReportGenerationSetting rgs;
                ReportGenerationSetting top;
                // Without a completed computational evidence run, only the base class sections are
                // offered.
                if (ComputationalEvidenceDone)
                {
                    #region Ausmitten, Massen und Regelmäßigkeit
                    top = new ReportGenerationSetting();
                    top.shortDescription = ReportCaption.Regelmaessigkeit;
                    top.longDescription = ReportCaption.Regelmaessigkeit;
                    // The first segment of every id names its chapter. The generators split ids on
                    // "\" and rely on that.
                    top.id = "Regular";
                    top.commonEdit = "PageBreak";
                    top.pageBreak = PageBreak.BeforeBand;
                    // Only chapters go into the shared availableReportSettings list. Their
                    // children are reachable only through each chapter's settings.
                    Basics.extendedBuildingData.availableReportSettings.Add(top);

                    // Ids must be unique in genSubDict. Adding the same id twice throws, and the
                    // outer catch then silently drops all sections that follow.
                    genSubDict.Add(top.id, CreateRegularPage);
                    #endregion
                    #region Lasten führend
                    #region Lastfälle vertikal
                    top = new ReportGenerationSetting();
                    top.shortDescription = ReportCaption.Lasten;
                    top.longDescription = ReportCaption.Lasten;
                    top.id = "LoadsRoot";
                    top.commonEdit = "PageBreak";
                    top.pageBreak = PageBreak.BeforeBand;
                    Basics.extendedBuildingData.availableReportSettings.Add(top);

                    // The chapter and its child map to the same generator, which tells them apart
                    // by the number of id segments.
                    genSubDict.Add(top.id, CreateLoadsPages);

                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = ReportCaption.vertikale_Lasten;
                    rgs.longDescription = ReportCaption.vertikale_Lasten;
                    // The id "LoadsRoot\SlabLoads" has two segments, and CreateLoadsPages routes
                    // it by the second one.
                    rgs.id = top.id + "\\SlabLoads";
                    rgs.commonEdit = "PageBreak";
                    rgs.pageBreak = PageBreak.None;
                    rgs.parent = top;
                    top.settings.Add(rgs);

                    genSubDict.Add(rgs.id, CreateLoadsPages);
                    #endregion
                    #region Belastungen aus Wind
                    // Wind subsections and the load-combination chapter are added only when wind
                    // was active at the last evaluation of windActivated.
                    if (windActivated)
                    {
                        rgs = new ReportGenerationSetting();
                        rgs.longDescription = ReportCaption.Windlasten;
                        rgs.shortDescription = ReportCaption.Windlasten;
                        // This second segment must match the case label in CreateLoadsPages
                        // exactly, or the section renders nothing.
                        rgs.id = top.id + "\\DIN_EN_1996_FloorForcesWind";
                        rgs.commonEdit = "PageBreak";
                        rgs.pageBreak = PageBreak.None;
                        top.settings.Add(rgs);

                        rgs.parent = top;

                        genSubDict.Add(rgs.id, CreateLoadsPages);
                    }
                    #endregion
                    #endregion
                    #region Lastfallkombinationen
                    if (windActivated)
                    {
                        // The load-case chapter is created only with wind active, and it is then
                        // put on the exclusion list at the end of this method.
                        top = new ReportGenerationSetting();
                        top.shortDescription = ReportCaption.Lastfallkombinationen;
                        top.longDescription = ReportCaption.Lastfallkombinationen;
                        top.id = "LoadCasesRoot";
                        top.commonEdit = "PageBreak";
                        top.pageBreak = PageBreak.BeforeBand;
                        Basics.extendedBuildingData.availableReportSettings.Add(top);

                        genSubDict.Add(top.id, CreateLoadCasesPages);

                        rgs = new ReportGenerationSetting();
                        rgs.shortDescription = ReportCaption.Lastfallkombinationen_staendig;
                        rgs.longDescription = ReportCaption.Lastfallkombinationen_staendig;
                        // "LoadCases" and "LoadCasesRare" are the second segments that
                        // CreateLoadCasesPages switches on.
                        rgs.id = top.id + "\\LoadCases";
                        rgs.commonEdit = "PageBreak";
                        rgs.pageBreak = PageBreak.None;
                        rgs.parent = top;
                        top.settings.Add(rgs);

                        genSubDict.Add(rgs.id, CreateLoadCasesPages);

                        rgs = new ReportGenerationSetting();
                        rgs.shortDescription = ReportCaption.Lastfallkombinationen_selten;
                        rgs.longDescription = ReportCaption.Lastfallkombinationen_selten;
                        rgs.id = top.id + "\\LoadCasesRare";
                        rgs.commonEdit = "PageBreak";
                        rgs.pageBreak = PageBreak.None;
                        rgs.parent = top;
                        top.settings.Add(rgs);

                        genSubDict.Add(rgs.id, CreateLoadCasesPages);
                    }
                    #endregion
                    #region Lastverteilung Erdbeben
                    top = new ReportGenerationSetting();
                    top.shortDescription = ReportCaption.Lastverteilung_EQ;
                    top.longDescription = ReportCaption.Lastverteilung_EQ;
                    top.id = "LoadDistrEQ";
                    top.pageBreak = PageBreak.BeforeBand;
                    top.commonEdit = "PageBreak";
                    Basics.extendedBuildingData.availableReportSettings.Add(top);

                    // All five children below map to the same generator. The whole chapter renders
                    // the five parts under one page header.
                    genSubDict.Add(top.id, CreateLoadDistrEQPages);

                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = ReportCaption.Stockwerksmassen;
                    rgs.shortDescription = ReportCaption.Stockwerksmassen;
                    rgs.id = top.id + "\\FloorMasses";
                    // Unlike the loads children, these subsections ask for a page break before
                    // each one.
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    top.settings.Add(rgs);
                    rgs.parent = top;

                    genSubDict.Add(rgs.id, CreateLoadDistrEQPages);

                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = ReportCaption.Modalanalyse;
                    rgs.shortDescription = ReportCaption.Modalanalyse;
                    rgs.id = top.id + "\\ModalAnalysis";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    top.settings.Add(rgs);
                    rgs.parent = top;

                    genSubDict.Add(rgs.id, CreateLoadDistrEQPages);

                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = ReportCaption.Stockwerkskraefte;
                    rgs.shortDescription = ReportCaption.Stockwerkskraefte;
                    rgs.id = top.id + "\\FloorForces";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    top.settings.Add(rgs);
                    rgs.parent = top;

                    genSubDict.Add(rgs.id, CreateLoadDistrEQPages);

                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = ReportCaption.Ausmitten;
                    rgs.shortDescription = ReportCaption.Ausmitten;
                    rgs.id = top.id + "\\MassPoint";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    top.settings.Add(rgs);
                    rgs.parent = top;

                    genSubDict.Add(rgs.id, CreateLoadDistrEQPages);

                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = ReportCaption.Wandkennwerte;
                    rgs.shortDescription = ReportCaption.Wandkennwerte;
                    // The case label in CreateLoadDistrEQPages uses the same lower-case
                    // "wallStiffness", and the match is case-sensitive.
                    rgs.id = top.id + "\\wallStiffness";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    top.settings.Add(rgs);
                    rgs.parent = top;

                    genSubDict.Add(rgs.id, CreateLoadDistrEQPages);
                    #endregion
                    #region Lasteinzugsflächen
                    top = new ReportGenerationSetting();
                    top.shortDescription = ReportCaption.Lasteinzugsflaechen;
                    top.longDescription = ReportCaption.Lasteinzugsflaechen;
                    top.id = "LoadAreas";
                    top.pageBreak = PageBreak.BeforeBand;
                    top.commonEdit = "PageBreak";
                    Basics.extendedBuildingData.availableReportSettings.Add(top);

                    // This chapter has no children, and FillLoadAreas renders the whole page
                    // whatever the id.
                    genSubDict.Add(top.id, FillLoadAreas);
                    #endregion
                    #region Schnittgroessen
                    top = new ReportGenerationSetting();
                    top.shortDescription = ReportCaption.Schnittgroessen;
                    top.longDescription = ReportCaption.Schnittgroessen;
                    top.id = "StressResultants";
                    top.pageBreak = PageBreak.BeforeBand;
                    top.commonEdit = "PageBreak";
                    Basics.extendedBuildingData.availableReportSettings.Add(top);

                    // Each child here also gets per-floor grandchildren through FillReportFloors,
                    // giving three-segment ids such as "StressResultants\EqResultants\Floor0".
                    genSubDict.Add(top.id, CreateStressResultantsPages);

                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = ReportCaption.Lastfall_vertikal;
                    rgs.longDescription = ReportCaption.Lastfall_vertikal;
                    rgs.id = top.id + "\\StaticResultants";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    rgs.parent = top;
                    top.settings.Add(rgs);

                    genSubDict.Add(rgs.id, CreateStressResultantsPages);
                    // Runs after the child is registered, because the floor ids are built from
                    // rgs.id.
                    FillReportFloors(rgs, b, this.CreateStressResultantsPages);

                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = ReportCaption.Lastfall_EQ;
                    rgs.longDescription = ReportCaption.Lastfall_EQ;
                    rgs.id = top.id + "\\EqResultants";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    rgs.parent = top;
                    top.settings.Add(rgs);

                    genSubDict.Add(rgs.id, CreateStressResultantsPages);
                    FillReportFloors(rgs, b, this.CreateStressResultantsPages);

                    if (windActivated)
                    {
                        rgs = new ReportGenerationSetting();
                        rgs.shortDescription = ReportCaption.Lastfall_Wind;
                        rgs.longDescription = ReportCaption.Lastfall_Wind;
                        rgs.id = top.id + "\\WindResultants";
                        rgs.pageBreak = PageBreak.BeforeBand;
                        rgs.commonEdit = "PageBreak";
                        rgs.parent = top;
                        top.settings.Add(rgs);

                        genSubDict.Add(rgs.id, CreateStressResultantsPages);
                        FillReportFloors(rgs, b, this.CreateStressResultantsPages);
                    }
                    #endregion
                    #region Bemessungsschnittgrößen
                    top = new ReportGenerationSetting();
                    top.shortDescription = ReportCaption.Bemessungsschnittgroessen;
                    top.longDescription = ReportCaption.Bemessungsschnittgroessen;
                    top.id = "MinMax";
                    top.commonEdit = "PageBreak";
                    top.pageBreak = PageBreak.BeforeBand;
                    Basics.extendedBuildingData.availableReportSettings.Add(top);

                    // MinMax ids of one, two or three segments all go to CreateMinMaxPages. Its
                    // three-segment case parses the floor suffix.
                    genSubDict.Add(top.id, CreateMinMaxPages);

                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = ReportCaption.Kombination_EQ;
                    rgs.longDescription = ReportCaption.Kombination_EQ;
                    rgs.id = top.id + "\\EQ";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    rgs.parent = top;
                    top.settings.Add(rgs);

                    genSubDict.Add(rgs.id, CreateMinMaxPages);
                    FillReportFloors(rgs, b, this.CreateMinMaxPages);

                    if (windActivated)
                    {
                        rgs = new ReportGenerationSetting();
                        rgs.shortDescription = ReportCaption.Kombination_Wind;
                        rgs.longDescription = ReportCaption.Kombination_Wind;
                        rgs.id = top.id + "\\Wind";
                        rgs.pageBreak = PageBreak.BeforeBand;
                        rgs.commonEdit = "PageBreak";
                        rgs.parent = top;
                        top.settings.Add(rgs);

                        genSubDict.Add(rgs.id, CreateMinMaxPages);
                        FillReportFloors(rgs, b, this.CreateMinMaxPages);
                    }

                    #endregion
                    #region Nachweis
                    top = new ReportGenerationSetting();
                    top.shortDescription = ReportCaption.Nachweise;
                    top.longDescription = ReportCaption.Nachweise;
                    top.id = "Evidence";
                    top.commonEdit = "PageBreak";
                    top.pageBreak = PageBreak.BeforeBand;
                    Basics.extendedBuildingData.availableReportSettings.Add(top);

                    genSubDict.Add(top.id, CreateEvidencePages);

                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = ReportCaption.Nachweis_EQ;
                    rgs.longDescription = ReportCaption.Nachweis_EQ;
                    rgs.id = top.id + "\\EQ";
                    rgs.commonEdit = "PageBreak";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    top.settings.Add(rgs);
                    rgs.parent = top;

                    genSubDict.Add(rgs.id, CreateEvidencePages);
                    FillReportFloors(rgs, b, this.CreateEvidencePages);

                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = ReportCaption.Nachweis_Schlankheit;
                    rgs.longDescription = ReportCaption.Nachweis_Schlankheit;
                    rgs.id = top.id + "\\EffectiveLength";
                    rgs.commonEdit = "PageBreak";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    top.settings.Add(rgs);
                    rgs.parent = top;

                    // The two-argument CreateEffectiveLengthPage renders standalone with the
                    // section's own page break. This child gets no floor grandchildren.
                    genSubDict.Add(rgs.id, CreateEffectiveLengthPage);

                    if (windActivated)
                    {
                        rgs = new ReportGenerationSetting();
                        rgs.shortDescription = ReportCaption.Nachweis_Wind;
                        rgs.longDescription = ReportCaption.Nachweis_Wind;
                        rgs.id = top.id + "\\Wind";
                        rgs.commonEdit = "PageBreak";
                        rgs.pageBreak = PageBreak.BeforeBand;
                        top.settings.Add(rgs);
                        rgs.parent = top;

                        genSubDict.Add(rgs.id, CreateEvidencePages);
                        FillReportFloors(rgs, b, this.CreateEvidencePages);
                    }
                    #endregion
                    #region Zusammenfassung
                    top = new ReportGenerationSetting();
                    top.shortDescription = ReportCaption.Zusammenfassung_EQ;
                    top.longDescription = ReportCaption.Zusammenfassung_EQ;
                    top.id = "EvidenceResult";
                    top.commonEdit = "PageBreak";
                    top.pageBreak = PageBreak.BeforeBand;
                    Basics.extendedBuildingData.availableReportSettings.Add(top);

                    // The summary chapters have no children and cover the whole building at once.
                    genSubDict.Add(top.id, CreateEvidenceResultPage);

                    if (windActivated)
                    {
                        top = new ReportGenerationSetting();
                        top.shortDescription = ReportCaption.Zusammenfassung_Wind;
                        top.longDescription = ReportCaption.Zusammenfassung_Wind;
                        // The separate wind summary chapter is offered only with wind active.
                        top.id = "EvidenceResultWind";
                        top.commonEdit = "PageBreak";
                        top.pageBreak = PageBreak.BeforeBand;
                        Basics.extendedBuildingData.availableReportSettings.Add(top);

                        genSubDict.Add(top.id, CreateEvidenceWindResultPage);
                    }
                    #endregion
                    // LoadCasesRoot is registered above but put on the exclusion list.
                    excludeReportGenerationSettingsIds.Add("LoadCasesRoot");
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Builds the earthquake data subreport and appends it with the section's page break. Any
        /// error leaves the report without this page.
        /// </summary>
        public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_EqData_comp ceqd = new CustomReport_EqData_comp(cr);
                ceqd.FillEqDataNew();

                cr.AddSubreport(ceqd, rgs.pageBreak);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Generator for MinMax ids. Each floor becomes its own CustomReport_MinMax subreport
        /// appended to cr.
        /// </summary>
        private void CreateMinMaxPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                // One segment renders the whole chapter, two render a subsection, and three render
                // a single floor ("FloorN", zero-based).
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // An id without segments renders nothing.
                if (opt.Length == 0)
                    return;

                // root and master are the bookmark nodes that later subreports hang under. index
                // holds the current floor's position.
                DevExpress.XtraReports.UI.XRControl root = null;
                DevExpress.XtraReports.UI.XRControl master = null;
                int index = -1;

                CustomReport_MinMax critical = null;

                int pos = 0;

                // pos is the number of id segments, which selects chapter, subsection or single
                // floor.
                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                        foreach (Floor f in cr.building.floors)
                        {
                            index = cr.building.floors.IndexOf(f);
                            critical = new CustomReport_MinMax();
                            // Only the first floor's subreport carries the page and chapter
                            // headers and the configured page break. Later floors are appended
                            // under the same bookmark.
                            if (index == 0)
                            {
                                root = critical.AddPageHeader(ReportCaption.Bemessungsschnittgroessen);
                                critical.SetLastBookmark();
                                critical.SetBookmarkParent(root);
                                master = critical.AddChapterHeader(ReportCaption.Kombination_EQ);
                                critical.SetLastBookmark(root);
                            }

                            critical.SetBookmarkParent(master);
                            // The last argument is false for the EQ tables here and true for the
                            // wind tables below.
                            critical.FillMinMaxTable(cr.building, f, -1, cr.options, false);

                            if (index == 0)
                            {
                                cr.AddSubreport(critical, rgs.pageBreak);
                            }
                            else
                            {
                                cr.AddSubreport(critical);
                            }
                        }

                        // The wind tables are added only with wind active, after all EQ floors of
                        // the chapter.
                        if (windActivated)
                        {

                            #region Max Min Winddiagramme

                            foreach (Floor f in cr.building.floors)
                            {
                                index = cr.building.floors.IndexOf(f);
                                critical = new CustomReport_MinMax();
                                if (index == 0)
                                {
                                    master = critical.AddChapterHeader(ReportCaption.Kombination_Wind);
                                    // The wind chapter uses the same root as the EQ chapter above.
                                    critical.SetLastBookmark(root);
                                }

                                critical.SetBookmarkParent(master);
                                critical.FillMinMaxTable(cr.building, f, -1, cr.options, true);
                                if (index == 0)
                                {
                                    // The wind part always starts on a new page after the EQ part,
                                    // whatever the configured break.
                                    cr.AddSubreport(critical, PageBreak.BeforeBand);
                                }
                                else
                                {
                                    cr.AddSubreport(critical);
                                }
                            }
                            #endregion
                        }
                        break;

                    case 2:
                        // A second segment other than "EQ" or "Wind" matches no case and renders
                        // nothing.
                        switch (opt[1])
                        {
                            case "EQ":
                                foreach (Floor f in cr.building.floors)
                                {
                                    index = cr.building.floors.IndexOf(f);
                                    critical = new CustomReport_MinMax();
                                    if (index == 0)
                                    {
                                        master = critical.AddChapterHeader(ReportCaption.Kombination_EQ);
                                        // root is still null in this branch, because subsections
                                        // create no page header.
                                        critical.SetLastBookmark(root);
                                    }

                                    critical.SetBookmarkParent(master);    
                                    critical.FillMinMaxTable(cr.building, f, -1, cr.options, false);

                                    if (index == 0)
                                    {
                                        cr.AddSubreport(critical, rgs.pageBreak);
                                    }
                                    else
                                    {
                                        cr.AddSubreport(critical);
                                    }
                                }
                                break;
                            case "Wind":
                                foreach (Floor f in cr.building.floors)
                                {
                                    index = cr.building.floors.IndexOf(f);
                                    critical = new CustomReport_MinMax();
                                    if (index == 0)
                                    {
                                        master = critical.AddChapterHeader(ReportCaption.Kombination_Wind);
                                        critical.SetLastBookmark(root);
                                    }

                                    critical.SetBookmarkParent(master);
                                    critical.FillMinMaxTable(cr.building, f, -1, cr.options, true);

                                    if (index == 0)
                                    {
                                        cr.AddSubreport(critical, rgs.pageBreak);
                                    }
                                    else
                                    {
                                        cr.AddSubreport(critical);
                                    }
                                }
                                break;
                        }
                        break;

                    case 3:
                        // stind stays −1 if the suffix does not parse. floors[−1] then throws, and
                        // the outer catch drops the page.
                        int stind = -1;
                        // "Floor0" becomes index 0. The chapter title shows index + 1.
                        try { stind = Convert.ToInt32(opt[2].Replace("Floor", "")); }
                        catch (Exception ex1) { }

                        switch (opt[1])
                        {
                            case "EQ":
                                critical = new CustomReport_MinMax();
                                // Example: "MinMax\EQ\Floor2" gives stind 2, and the title suffix
                                // shows floor 3.
                                master = critical.AddChapterHeader(ReportCaption.Kombination_EQ + String.Format(CommonText.Stockwerk_Anhang, stind + 1));
                                critical.SetLastBookmark(root);
                                critical.FillMinMaxTable(cr.building, cr.building.floors[stind], -1, cr.options, false);
                                cr.AddSubreport(critical, rgs.pageBreak);
                                break;
                            case "Wind":
                                critical = new CustomReport_MinMax();
                                master = critical.AddChapterHeader(ReportCaption.Kombination_Wind + String.Format(CommonText.Stockwerk_Anhang, stind + 1));
                                critical.SetLastBookmark(root);
                                critical.FillMinMaxTable(cr.building, cr.building.floors[stind], -1, cr.options, true);

                                cr.AddSubreport(critical, rgs.pageBreak);
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Adds one child per floor under rgs, each with the id rgs.id + "\FloorN" and the given
        /// generator. A duplicate id makes genSubDict.Add throw, and the catch then stops adding
        /// the remaining floors.
        /// </summary>
        private void FillReportFloors(ReportGenerationSetting rgs, Building building, Norm.GenerateSubreport createMethod)
        {
            try
            {
                for (int i = 0; i < building.floors.Count; i++)
                {
                    ReportGenerationSetting second = new ReportGenerationSetting();
                    second.shortDescription = String.Format(CommonText.Stockwerk, i + 1);
                    second.longDescription = String.Format(CommonText.Stockwerk, i + 1);
                    // Floor ids are zero-based, matching the parsing in the generators. The
                    // captions are one-based.
                    second.id = rgs.id + String.Format("\\Floor{0}", i);
                    second.pageBreak = PageBreak.BeforeBand;
                    second.commonEdit = "PageBreak";
                    rgs.settings.Add(second);

                    second.parent = rgs;

                    genSubDict.Add(second.id, createMethod);
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Passes the custom-spectrum capability, which is always true for this norm, into the
        /// regularity tables.
        /// </summary>
        private void CreateRegularPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_Regular regPage = new CustomReport_Regular();
                regPage.FillRegularTables(cr.building, this.CanCustomSpectrum);

                cr.AddSubreport(regPage, rgs.pageBreak);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// For the whole chapter, slab loads carry the page header and the wind floor forces attach
        /// under it. A two-segment id renders only its own part with its own page break.
        /// </summary>
        private void CreateLoadsPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                int pos = 0;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                        // The returned header becomes the bookmark parent for the wind subreport,
                        // so both nest under one page header.
                        DevExpress.XtraReports.UI.XRControl header = FillSlabLoads(cr, rgs, true);

                        // The wind part is left out unless wind is active.
                        if (windActivated)
                            FillFloorForcesWind(cr, rgs, header);
                        break;
                    case 2:
                        switch (opt[1])
                        {
                            case "SlabLoads":
                                // The return value is dropped, because slab loads rendered alone
                                // need no header.
                                FillSlabLoads(cr, rgs);
                                break;
                            case "DIN_EN_1996_FloorForcesWind":
                                FillFloorForcesWind(cr, rgs, null);
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Returns the page header when isHeader is true, and null otherwise. Null is also returned
        /// on any error, so callers then attach the following subreports without a parent.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControl FillSlabLoads(CustomReport cr, ReportGenerationSetting rgs, bool isHeader = false)
        {
            try
            {
                CustomReport_SlabLoads sl = new CustomReport_SlabLoads();
                DevExpress.XtraReports.UI.XRControl master = null;

                if (isHeader)
                {
                    master = sl.AddPageHeader(ReportCaption.Lasten);
                    sl.SetLastBookmark();
                    sl.SetBookmarkParent(master);
                }

                sl.FillSlabLoad(cr.building);

                cr.AddSubreport(sl, rgs.pageBreak);

                return master;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The cast requires this norm's building type. Another type throws, and the catch drops
        /// the subreport.
        /// </summary>
        private void FillFloorForcesWind(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent)
        {
            try
            {
                CustomReport_FloorForcesWind crFloorForcesWind = new CustomReport_FloorForcesWind();
                crFloorForcesWind.SetBookmarkParent(parent);
                crFloorForcesWind.FillFloorForcesWind((BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)cr.building);

                // Under a parent, the subreport is appended without its own break. Standalone, it
                // uses the section's configured break.
                if (parent != null)
                {
                    cr.AddSubreport(crFloorForcesWind);
                }
                else
                {
                    cr.AddSubreport(crFloorForcesWind, rgs.pageBreak);
                }
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Works like CreateLoadsPages: for the whole chapter, the first load-case tables carry the
        /// header and the rare ones attach under it. Two-segment ids render a single table set.
        /// </summary>
        private void CreateLoadCasesPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                int pos = 0;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                        DevExpress.XtraReports.UI.XRControl header = FillLoadCasesPage(cr, rgs, true);
                        // If FillLoadCasesPage failed, header is null and the rare tables are
                        // appended standalone with the section's page break.
                        FillLoadCasesPageRare(cr, rgs, header);
                        break;
                    case 2:
                        switch (opt[1])
                        {
                            case "LoadCases":
                                FillLoadCasesPage(cr, rgs, false);
                                break;
                            case "LoadCasesRare":
                                FillLoadCasesPageRare(cr, rgs, null);
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Creates a page header only when isHeader is true. The subreport always uses the
        /// section's configured page break.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControl FillLoadCasesPage(CustomReport cr, ReportGenerationSetting rgs, bool isHeader)
        {
            try
            {
                DevExpress.XtraReports.UI.XRControl main = null;

                CustomReport_LoadCases cr_loadCases = new CustomReport_LoadCases();

                if (isHeader)
                {
                    main = cr_loadCases.AddPageHeader(ReportCaption.Lastfallkombinationen);
                    cr_loadCases.SetLastBookmark();
                    cr_loadCases.SetBookmarkParent(main);
                }

                cr_loadCases.FillLoadCaseTables(cr.building);

                cr.AddSubreport(cr_loadCases, rgs.pageBreak);
                return main;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private void FillLoadCasesPageRare(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent)
        {
            try
            {
                CustomReport_LoadCases cr_loadCases = new CustomReport_LoadCases();
                cr_loadCases.SetBookmarkParent(parent);
                cr_loadCases.FillLoadCaseRareTables(cr.building);

                if (parent != null)
                {
                    cr.AddSubreport(cr_loadCases);
                }
                else
                {
                    cr.AddSubreport(cr_loadCases, rgs.pageBreak);
                }
            }
            catch (Exception ex)
            { 
            }
        }

        /// <summary>
        /// Generator for the LoadDistrEQ chapter and its five subsections. It chooses by the number
        /// of id segments, then by the second segment.
        /// </summary>
        private void CreateLoadDistrEQPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                int pos = 0;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                        // Only the first subreport creates the page header. The rest attach to it,
                        // and each falls back to its own break when rendered alone.
                        DevExpress.XtraReports.UI.XRControl header = FillFloorMasses(cr, rgs, true);
                        FillModalAnalysis(cr, rgs, header);
                        FillFloorForces(cr, rgs, header);
                        FillMassPoint(cr, rgs, header);
                        FillWallStiffness(cr, rgs, header);
                        break;

                    case 2:
                        switch (opt[1])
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
                }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Passes the shared ec8nadeParams from DIN_EN_1998_basics along with the building. The
        /// cast requires this norm's building type.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControl FillFloorMasses(CustomReport cr, ReportGenerationSetting rgs, bool isHeader)
        {
            try
            {
                DevExpress.XtraReports.UI.XRControl main = null;

                CustomReport_StoreyMasses cr_floormasses = new CustomReport_StoreyMasses();

                if (isHeader)
                {
                    main = cr_floormasses.AddPageHeader(ReportCaption.Lastverteilung_EQ);
                    cr_floormasses.SetLastBookmark();
                    cr_floormasses.SetBookmarkParent(main);
                }

                cr_floormasses.FillStoreyMasses((BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)cr.building, DIN_EN_1998_basics.ec8nadeParams);

                cr.AddSubreport(cr_floormasses, rgs.pageBreak);

                return main;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The modal analysis table receives the current globals along with the building.
        /// </summary>
        private void FillModalAnalysis(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent)
        {
            try
            {
                CustomReport_ModalAnalysis cr_modalAnalysis = new CustomReport_ModalAnalysis();
                cr_modalAnalysis.SetBookmarkParent(parent);
                cr_modalAnalysis.FillModalAnalysis((BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)cr.building, this.Globals);

                if (parent != null)
                {
                    cr.AddSubreport(cr_modalAnalysis);
                }
                else
                {
                    cr.AddSubreport(cr_modalAnalysis, rgs.pageBreak);
                }
            }
            catch (Exception ex)
            { 
            }
        }

        private void FillFloorForces(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent)
        {
            try
            {
                CustomReport_FloorForces cr_floorForces = new CustomReport_FloorForces();
                cr_floorForces.SetBookmarkParent(parent);
                cr_floorForces.FillFloorForces((BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)cr.building, this.Globals);

                if (parent != null)
                {
                    cr.AddSubreport(cr_floorForces);
                }
                else
                {
                    cr.AddSubreport(cr_floorForces, rgs.pageBreak);
                }
            }
            catch (Exception ex)
            { 
            }
        }

        private void FillWallStiffness(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent)
        {
            try
            {
                CustomReport_WallStiffness cr_wallStiffness = new CustomReport_WallStiffness();
                cr_wallStiffness.SetBookmarkParent(parent);
                // Wall stiffness and the mass point report use floor 0 only, since all floors
                // share the single floor plan.
                cr_wallStiffness.FillWallStiffness(cr.building.floors[0], cr.options);

                if (parent != null)
                {
                    cr.AddSubreport(cr_wallStiffness);
                }
                else
                {
                    cr.AddSubreport(cr_wallStiffness, rgs.pageBreak);
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Protected rather than private, unlike the other report helpers here, so subclasses can
        /// reuse it.
        /// </summary>
        protected void FillMassPoint(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent)
        {
            try
            {
                CustomReport_MassPoint cr_massPoint = new CustomReport_MassPoint();
                cr_massPoint.SetBookmarkParent(parent);
                bool makeLines = false;
                // Lines are drawn in the mass point block only for the default linear design
                // spectrum method.
                if (base.Globals.CalcMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.Design_spectrum_linear_default)
                {
                    makeLines = true;
                }
                cr_massPoint.FillMassPointBlock(cr.building.floors[0], makeLines);

                if (parent != null)
                {
                    cr.AddSubreport(cr_massPoint);
                }
                else
                {
                    cr.AddSubreport(cr_massPoint, rgs.pageBreak);
                }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// header stays null for ids with two or more segments, so those children render without a
        /// bookmark parent.
        /// </summary>
        private void CreateStressResultantsPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                DevExpress.XtraReports.UI.XRControl header = null;
                int pos = 0;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                        // FillStaticResultants returns a page header only because isHeader is true
                        // here. The EQ and wind parts then hang under it.
                        header = FillStaticResultants(cr, rgs, true, opt);
                        FillEqResultants(cr, rgs, header, opt);
                        if (windActivated)
                            FillWindResultants(cr, rgs, header, opt);
                        break;
                    case 2:
                    // Ids with two to five segments are routed by their second segment. The called
                    // method then uses the segment count again to choose between all floors and
                    // one floor.
                    case 3:
                    case 4:
                    case 5:
                        switch (opt[1])
                        {
                            case "StaticResultants":
                                // A three-segment id such as
                                // "StressResultants\StaticResultants\Floor1" arrives here. Four-
                                // and five-segment ids also reach the called methods, which handle
                                // only one to three segments and render nothing for them.
                                FillStaticResultants(cr, rgs, false, opt);
                                break;
                            case "EqResultants":
                                FillEqResultants(cr, rgs, header, opt);
                                break;
                            case "WindResultants":
                                FillWindResultants(cr, rgs, header, opt);
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// For one or two segments this renders every floor, with the chapter header on the first.
        /// For three segments it renders only the parsed floor. The returned page header is null
        /// unless isHeader is true and there is at least one floor.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControl FillStaticResultants(CustomReport cr, ReportGenerationSetting rgs, bool isHeader, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                    return null;

                DevExpress.XtraReports.UI.XRControl root = null;
                DevExpress.XtraReports.UI.XRControl chapter = null;
                int pos = -1;
                CustomReport_ForceDistr_DIN_EN_2D cr_forceDistr = null;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                    case 2:

                        foreach (Floor f in cr.building.floors)
                        {
                            pos = cr.building.floors.IndexOf(f);
                            cr_forceDistr = new CustomReport_ForceDistr_DIN_EN_2D();
                            // Non-short-circuit "&". The page header is created only for the first
                            // floor when this call is the chapter root.
                            if (pos == 0 & isHeader)
                            {
                                root = cr_forceDistr.AddPageHeader(ReportCaption.Schnittgroessen);
                                cr_forceDistr.SetLastBookmark();
                            }
                            // root is null when isHeader is false, so the first floor's subreport
                            // gets no bookmark parent from this call.
                            cr_forceDistr.SetBookmarkParent(root);
                            if (pos == 0)
                            {
                                chapter = cr_forceDistr.AddChapterHeader(ReportCaption.Lastfall_vertikal);
                                cr_forceDistr.SetLastBookmark(root);
                            }

                            cr_forceDistr.SetBookmarkParent(chapter);
                            cr_forceDistr.FillForceDistribution((BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)cr.building, f, -1, cr.options);

                            if (pos == 0)
                            {
                                cr.AddSubreport(cr_forceDistr, rgs.pageBreak);
                            }
                            else
                            {
                                cr.AddSubreport(cr_forceDistr);
                            }
                        }
                        break;
                    case 3:
                        int stind = -1;
                        try { stind = Convert.ToInt32(opt[2].Replace("Floor", "")); }
                        catch (Exception ex1) { }
                        cr_forceDistr = new CustomReport_ForceDistr_DIN_EN_2D();
                        chapter = cr_forceDistr.AddChapterHeader(ReportCaption.Schnittgroessen + " " + ReportCaption.Lastfall_vertikal + String.Format(CommonText.Stockwerk_Anhang, stind + 1));
                        // root is null in this branch, because only the all-floors case creates
                        // it.
                        cr_forceDistr.SetLastBookmark(root);
                        cr_forceDistr.FillForceDistribution((BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)cr.building, cr.building.floors[stind], -1, cr.options);
                        cr.AddSubreport(cr_forceDistr, rgs.pageBreak);
                        break;
                }

                return root;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Has the same structure as FillStaticResultants, but never creates a page header. It
        /// hangs its chapter under the given parent instead.
        /// </summary>
        private void FillWindResultants(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                    return;

                DevExpress.XtraReports.UI.XRControl chapter = null;
                int pos = -1;

                CustomReport_StressResultants_Wind cr_stressResultants_Wind = null;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                    case 2:

                        foreach (Floor f in cr.building.floors)
                        {
                            pos = cr.building.floors.IndexOf(f);
                            cr_stressResultants_Wind = new CustomReport_StressResultants_Wind();
                            cr_stressResultants_Wind.SetBookmarkParent(parent);
                            if (pos == 0)
                            {
                                chapter = cr_stressResultants_Wind.AddChapterHeader(ReportCaption.Lastfall_Wind);
                                cr_stressResultants_Wind.SetLastBookmark();
                            }
                            cr_stressResultants_Wind.SetBookmarkParent(chapter);

                            cr_stressResultants_Wind.FillWindResultants(cr.building, f, -1, cr.options);

                            // Under a parent, the first floor always starts on a new page.
                            // Standalone, it uses the section's configured break.
                            if (pos == 0)
                            {
                                if (parent == null)
                                    cr.AddSubreport(cr_stressResultants_Wind, rgs.pageBreak);
                                else
                                    cr.AddSubreport(cr_stressResultants_Wind, PageBreak.BeforeBand);
                            }
                            else
                            {
                                cr.AddSubreport(cr_stressResultants_Wind);
                            }
                        }
                        break;
                    case 3:
                        int stind = -1;
                        try
                        {
                            stind = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception ex1) { }

                        cr_stressResultants_Wind = new CustomReport_StressResultants_Wind();
                        chapter = cr_stressResultants_Wind.AddChapterHeader(ReportCaption.Schnittgroessen + " " + ReportCaption.Lastfall_Wind + String.Format(CommonText.Stockwerk_Anhang, stind + 1));
                        // In the single-floor case the bookmark goes under parent, which is null
                        // when called from the subsection path.
                        cr_stressResultants_Wind.SetLastBookmark(parent);
                        cr_stressResultants_Wind.FillWindResultants(cr.building, cr.building.floors[stind], -1, cr.options);

                        cr.AddSubreport(cr_stressResultants_Wind, rgs.pageBreak);
                        break;
                }
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Reads the element size from cr.norm's globals rather than from this instance.
        /// </summary>
        private void FillLoadAreas(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_LoadAreas cr_lasteinzugsflaechen = new CustomReport_LoadAreas();
                cr_lasteinzugsflaechen.FillSurchargePage((BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)cr.building, cr.norm.Globals.ElemSize);

                cr.AddSubreport(cr_lasteinzugsflaechen, rgs.pageBreak);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Has the same structure as FillWindResultants but for the EQ load case, and passes this
        /// norm to the EQ table filler.
        /// </summary>
        private void FillEqResultants(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                    return;

                DevExpress.XtraReports.UI.XRControl chapter = null;
                int pos = -1;

                CustomReport_StressResultants_EQ cr_stressResultants_EQ = null;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                    case 2:

                        foreach (Floor f in cr.building.floors)
                        {
                            pos = cr.building.floors.IndexOf(f);
                            cr_stressResultants_EQ = new CustomReport_StressResultants_EQ();
                            cr_stressResultants_EQ.SetBookmarkParent(parent);
                            if (pos == 0)
                            {
                                chapter = cr_stressResultants_EQ.AddChapterHeader(ReportCaption.Lastfall_EQ);
                                cr_stressResultants_EQ.SetLastBookmark();
                            }
                            cr_stressResultants_EQ.SetBookmarkParent(chapter);

                            cr_stressResultants_EQ.FillEQResultants(cr.building, f, -1, cr.options, this);

                            if (pos == 0)
                            {
                                if (parent == null)
                                    cr.AddSubreport(cr_stressResultants_EQ, rgs.pageBreak);
                                else
                                    cr.AddSubreport(cr_stressResultants_EQ, PageBreak.BeforeBand);
                            }
                            else
                            {
                                cr.AddSubreport(cr_stressResultants_EQ);
                            }
                        }
                        break;
                    case 3:
                        int stind = -1;
                        try
                        {
                            stind = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception ex1) { }

                        cr_stressResultants_EQ = new CustomReport_StressResultants_EQ();
                        chapter = cr_stressResultants_EQ.AddChapterHeader(ReportCaption.Schnittgroessen + " " + ReportCaption.Lastfall_EQ + String.Format(CommonText.Stockwerk_Anhang, stind + 1));
                        cr_stressResultants_EQ.SetLastBookmark(parent);
                        cr_stressResultants_EQ.FillEQResultants(cr.building, cr.building.floors[stind], -1, cr.options, this);

                        cr.AddSubreport(cr_stressResultants_EQ, rgs.pageBreak);
                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// header stays null for subsections, so wind evidence rendered alone has no bookmark
        /// parent.
        /// </summary>
        private void CreateEvidencePages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] opt = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (opt.Length == 0)
                    return;

                DevExpress.XtraReports.UI.XRControl header = null;
                int pos = 0;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                        // FillEQEvidPage returns the page header created for floor 0 when isHeader
                        // is true, or null on error.
                        header = FillEQEvidPage(cr, rgs, opt, true);
                        // The effective length table is placed between the EQ and wind evidence
                        // when the whole evidence chapter is rendered.
                        this.CreateEffectiveLengthPage(cr, rgs, header);
                        if (windActivated)
                            FillWindEvidPage(cr, rgs, header, opt);
                        break;
                    case 2:
                    case 3:
                    case 4:
                        // EQ and Wind handle two or three segments. A four-segment id matches no
                        // case in the called methods and renders nothing.
                        switch (opt[1])
                        {
                            case "EQ":
                                FillEQEvidPage(cr, rgs, opt, false);
                                break;
                            case "Wind":
                                FillWindEvidPage(cr, rgs, header, opt);
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// The two-argument form used as a genSubDict generator. It renders without a parent and so
        /// uses the section's page break.
        /// </summary>
        private void CreateEffectiveLengthPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            this.CreateEffectiveLengthPage(cr, rgs, null);
        }

        private void CreateEffectiveLengthPage(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent)
        {
            try
            {
                CustomReport_EffectiveLength_DIN_EN_2D cr_effectiveLength = new CustomReport_EffectiveLength_DIN_EN_2D();
                cr_effectiveLength.SetBookmarkParent(parent);
                // The globals are passed with "as", so a globals object of another type reaches
                // the table filler as null.
                cr_effectiveLength.FillEffectiveLengthTable(cr.building, cr.options, cr.norm.Globals as DIN_EN_1998_NA_DE_globals);

                if (parent != null)
                {
                    cr.AddSubreport(cr_effectiveLength);
                }
                else
                {
                    cr.AddSubreport(cr_effectiveLength, rgs.pageBreak);
                }
            }
            catch (Exception)
            { }
        }

        private void CreateEvidenceResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_EvidenceResult ev_result = new CustomReport_EvidenceResult();
                ev_result.FillResultTable(cr.building, cr.options);

                cr.AddSubreport(ev_result, rgs.pageBreak);
            }
            catch (Exception)
            { }
        }

        private void CreateEvidenceWindResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_EvidenceResultWind ev_resultWind = new CustomReport_EvidenceResultWind();
                ev_resultWind.FillResultTable(cr.building, cr.options);

                cr.AddSubreport(ev_resultWind, rgs.pageBreak);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Each floor gets a section header with its one-based number under the EQ chapter. Only
        /// the first floor carries the chapter header and, for the chapter root, the page header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControl FillEQEvidPage(CustomReport cr, ReportGenerationSetting rgs, string[] opt, bool isHeader)
        {
            try
            {
                if (opt.Length == 0)
                    return null;

                DevExpress.XtraReports.UI.XRControl header = null;
                DevExpress.XtraReports.UI.XRControl chapter = null;
                int pos = -1;
                CustomReport_Evidence_EQ_DIN_EN_2D cr_Ev_eq = null;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                    case 2:

                        foreach (Floor f in cr.building.floors)
                        {
                            pos = cr.building.floors.IndexOf(f);
                            cr_Ev_eq = new CustomReport_Evidence_EQ_DIN_EN_2D();
                            if (pos == 0 & isHeader)
                            {
                                header = cr_Ev_eq.AddPageHeader(ReportCaption.Nachweise);
                                cr_Ev_eq.SetLastBookmark();
                            }
                            cr_Ev_eq.SetBookmarkParent(header);

                            if (pos == 0)
                            {
                                chapter = cr_Ev_eq.AddChapterHeader(ReportCaption.Kombination_EQ);
                                cr_Ev_eq.SetLastBookmark();
                            }
                            cr_Ev_eq.AddSectionHeader(String.Format(CommonText.Stockwerk, pos + 1));
                            cr_Ev_eq.SetLastBookmark(chapter);

                            cr_Ev_eq.FillEvidenceEQ(cr.building, f, -1, cr.options, this);

                            if (pos == 0)
                            {
                                cr.AddSubreport(cr_Ev_eq, rgs.pageBreak);
                            }
                            else
                            {
                                cr.AddSubreport(cr_Ev_eq);
                            }
                        }
                        break;
                    case 3:
                        int stInd = -1;
                        try
                        {
                            stInd = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception ex1)
                        { }

                        cr_Ev_eq = new CustomReport_Evidence_EQ_DIN_EN_2D();
                        chapter = cr_Ev_eq.AddChapterHeader(ReportCaption.Kombination_EQ + String.Format(CommonText.Stockwerk_Anhang, stInd + 1));
                        // header is null here, because no page header is made for a single floor.
                        cr_Ev_eq.SetLastBookmark(header);

                        cr_Ev_eq.FillEvidenceEQ(cr.building, cr.building.floors[stInd], -1, cr.options, this);

                        cr.AddSubreport(cr_Ev_eq, rgs.pageBreak);
                        break;
                }

                return header;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Works like FillEQEvidPage for the wind combination, but never creates a page header. It
        /// hangs its chapter under the given parent.
        /// </summary>
        private void FillWindEvidPage(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                    return;

                DevExpress.XtraReports.UI.XRControl chapter = null;
                int pos = -1;

                CustomReport_Evidence_Wind cr_ev_wind = null;

                pos = opt.Length;
                switch (pos)
                {
                    case 1:
                    case 2:

                        foreach (Floor f in cr.building.floors)
                        {
                            pos = cr.building.floors.IndexOf(f);
                            cr_ev_wind = new CustomReport_Evidence_Wind();
                            cr_ev_wind.SetBookmarkParent(parent);
                            if (pos == 0)
                            {
                                chapter = cr_ev_wind.AddChapterHeader(ReportCaption.Kombination_Wind);
                                cr_ev_wind.SetLastBookmark();
                            }
                            cr_ev_wind.AddSectionHeader(String.Format(CommonText.Stockwerk, pos + 1));
                            cr_ev_wind.SetLastBookmark(chapter);

                            cr_ev_wind.FillEvidenceWind(cr.building, f, -1, cr.options, this);

                            if (pos == 0)
                            {
                                if (parent == null)
                                {
                                    cr.AddSubreport(cr_ev_wind, rgs.pageBreak);
                                }
                                else
                                {
                                    cr.AddSubreport(cr_ev_wind, PageBreak.BeforeBand);
                                }
                            }
                            else
                            {
                                cr.AddSubreport(cr_ev_wind);
                            }
                        }
                        break;
                    case 3:
                        int stind = -1;
                        try
                        {
                            stind = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception ex1) { }

                        cr_ev_wind = new CustomReport_Evidence_Wind();
                        chapter = cr_ev_wind.AddChapterHeader(ReportCaption.Kombination_Wind + String.Format(CommonText.Stockwerk_Anhang, stind + 1));
                        cr_ev_wind.SetLastBookmark(parent);
                        cr_ev_wind.FillEvidenceWind(cr.building, cr.building.floors[stind], -1, cr.options, this);

                        cr.AddSubreport(cr_ev_wind, rgs.pageBreak);
                        break;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Called from doCalc only in batch mode. Writes one tab-separated row per wall of every
        /// floor with load parts, material strengths and normal forces, and any error drops the
        /// whole file silently.
        /// </summary>
        private void PrintDebugOutput(BuildingDIN_EN_1998_NA_DE_DIN_1996_2D building)
        {
            try
            {
                // The top floor's slab material is treated as a roof material. Any other material
                // type throws here, and the catch drops the whole file.
                MaterialSlab_roof msr = (MaterialSlab_roof)building.floors[building.floors.Count - 1].slab.Material;
                // Replaced below by the net slab area in m² divided by the summed loads.
                double divFactorPlatten = 1.0;

                double wallArea = 0.0, wallAreaPrev = 0.0;
                foreach (Wall wal in building.floors[0].walls)
                {
                    // Sum of all wall and support loads on floor 0. It is used to turn a wall's
                    // unit load back into a share of the slab area.
                    wallAreaPrev += ((DIN_EN_CompSpecifics_Wall)wal.CalcVals).UnitLoad * wal.Length / 100.0;
                }
                foreach (Support sup in building.floors[0].supports)
                {
                    wallAreaPrev += sup.UnitLoad;
                }

                // The net slab area in cm², computed the same way doCalc computed the area for the
                // unit loads.
                double houseArea = building.floors[0].slab.edgePolygon.Area();
                foreach (Polygon pol in building.floors[0].slab.openings)
                {
                    houseArea -= pol.Area();
                }

                // Example: 120 m² of slab and a load sum of 60 give a factor of 2.0.
                divFactorPlatten = (houseArea / 10000.0) / wallAreaPrev;

                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;

                string output = "";
                output += String.Format("#'Wand'\t'Länge [mm]'\t'Dicke [mm]'\t'Eigengew. oberste Deckenplatte'\t'Verkehrslast oberste Deckenplatte'\t'Eigengew. Dach'\t'Verkehrslast Dach'\t'Eigengewicht Zwischendecke'\t'Verkehrslast Zwischendecke'\t' Eigengewicht Wandscheiben'\t'Faktor Massenverteilung'\t'fk'\t'fvko'\t'fbtcal'\t'Ned'\r\n");

                foreach (Floor f in building.floors)
                {
                    output += String.Format("#Stockwerk {0}\r\n", building.floors.IndexOf(f) + 1);
                    foreach (Wall wall in f.walls)
                    {
                        DIN_EN_CompSpecifics_Wall cvw = (DIN_EN_CompSpecifics_Wall)wall.CalcVals;

                        // Each wall starts from the top slab material's roof self-weight and
                        // second live load, then scales them as below.
                        double g_o = msr.RoofSelfWeight;        // obere Platte
                        double p_o = msr.LiveLoad2;             // obere Platte

                        // Unless roof load is spread uniformly per storey, the roof loads use each
                        // wall's own roof distribution factor times the gross slab area in m²,
                        // with openings not subtracted.
                        if (building.RoofLoadDistrMode != Building.RoofLoadDistributionMode.unitLoad)
                        {
                            g_o *= wall.RoofLoadDistrFactor;
                            g_o *= building.floors[0].slab.edgePolygon.Area() / 10000.0;
                            p_o *= wall.RoofLoadDistrFactor;
                            p_o *= building.floors[0].slab.edgePolygon.Area() / 10000.0;
                        }
                        else
                        {
                            // Example: unit load 2.0, length 500 cm and factor 2.0 give 2.0 × 5 ×
                            // 2.0 = 20 times the roof value.
                            g_o *= cvw.UnitLoad * (wall.Length / 100.0) * divFactorPlatten;
                            p_o *= cvw.UnitLoad * (wall.Length / 100.0) * divFactorPlatten;
                        }

                        // Intermediate slab values use SelfWeight1 + SelfWeight2 and LiveLoad1 of
                        // the roof material, scaled like the unit-load branch above.
                        double g_z = (msr.SelfWeight1 + msr.SelfWeight2) * cvw.UnitLoad * (wall.Length / 100.0) * divFactorPlatten;
                        double p_z = msr.LiveLoad1 * cvw.UnitLoad * (wall.Length / 100.0) * divFactorPlatten;
                        // g_d repeats g_o, and p_d is p_o or 0.
                        double g_d = g_o;
                        double p_d = 0.0;
                        // The top-slab live load is output only when the roof material uses its
                        // second live load. Otherwise it is written as 0.
                        if (msr.UseSecondLiveLoad)
                        {
                            p_d = p_o;
                        }
                        double g_zw = 0.0;
                        double g_a = 0.0;
                        // Intermediate slab loads are multiplied by the number of floors above the
                        // current one. The top floor gets none.
                        if (building.floors.Count > 1 && building.floors.IndexOf(f) < building.floors.Count - 1)
                        {
                            // Example: four floors at index 1 give a factor of 4 − 1 − 1 = 2.
                            g_zw = building.floors[0].slab.Material.SelfWeight * cvw.UnitLoad * (wall.Length / 100.0) * divFactorPlatten * (building.floors.Count - 1 - building.floors.IndexOf(f));
                            g_a = building.floors[0].slab.Material.LiveLoad * cvw.UnitLoad * (wall.Length / 100.0) * divFactorPlatten * (building.floors.Count - 1 - building.floors.IndexOf(f));
                        }

                        // The row holds, in order: name, length, width, g_z, p_z, g_d, p_d, g_zw,
                        // g_a, fk, the mass factor, the compressive, bond shear and tensile
                        // strengths, and Ned. That makes fifteen values, as many as the header has
                        // columns.
                        double fk = cvw.NormalForceFootFromWalls;

                        double fvko = 0.0;
                        double fbtcal = 0.0;
                        double tensileStrength = 0.0;
                        double Ned = 0.0;

                        // Ned comes from NormalForceFoot and is written last. The mass factor
                        // column is UnitLoad ÷ net area in m² × length in m, e.g. 2.0 ÷ 100 × 5 =
                        // 0.1.
                        Ned = cvw.NormalForceFoot;
                        // The three strength columns stay 0 for materials that are not common DIN
                        // EN masonry or a subclass of it.
                        if (wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            fvko = Convert.ToDouble(wall.Material[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                            fbtcal = Convert.ToDouble(wall.Material[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                            tensileStrength = Convert.ToDouble(wall.Material[Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]);
                        }

                        // Invariant culture so decimals use points in the tab-separated file. Wall
                        // length is cm × 10, giving mm as the header says.
                        output += String.Format(culture, "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}\t{14}\r\n", wall.NameText, wall.Length * 10.0, wall.Width, g_z, p_z, g_d, p_d, g_zw, g_a, fk, (cvw.UnitLoad) / (houseArea / 10000.0) * (wall.Length / 100.0), fvko, fbtcal, tensileStrength, Ned);
                    }
                    // A blank line ends each floor's block, which starts with its "#Stockwerk"
                    // line.
                    output += String.Format("\r\n");
                }

                // Written next to the batch file, with the batch file's name and a .txt extension,
                // replacing any earlier file.
                System.IO.File.WriteAllText(System.IO.Path.GetDirectoryName(Global.singleBatchPath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(Global.singleBatchPath) + ".txt", output);
            }
            catch (Exception)
            { }
        }
        #endregion
    }
}
