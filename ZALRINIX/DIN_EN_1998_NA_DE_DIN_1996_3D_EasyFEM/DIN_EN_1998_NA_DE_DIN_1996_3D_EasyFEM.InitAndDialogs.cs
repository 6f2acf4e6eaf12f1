/*
 * Connects the 3D masonry earthquake module to the shared building tree and its dialogs. InitNorm
 * rebuilds the tree rows that the base class appended and loads this module's global settings. The
 * remaining methods work in sets per dialog: a Give…Form method fills a dialog from the building,
 * a Give…FormVals method turns the dialog state into the display values for that dialog's tree
 * rows, and an Update… method writes the dialog back into the building. Most methods cast the
 * building to Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM and silently swallow exceptions, so a
 * failed step leaves earlier values in place.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using System.Xml.Serialization;
using Tools;
using DevExpress.XtraEditors;
using DevExpress.Utils;

using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EasyFEMCalc;
using System.Runtime;
using Bemessung;
using static ZALRINIX.DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals;
using DevExpress.Utils.CodedUISupport;
using ZALRINIX.Properties;

using WandBemessung;

using static ZALRINIX.Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM;

namespace ZALRINIX
{
    /// <summary>
    ///  The supported Norm is: DIN EN 1998-1/NA:2021-10 (Germany)  / Masonry Buildings - 3D Model in EasyFEM.
    /// </summary>
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {
        protected override void InitNorm()
        {
            try
            {
                // The base call must run first, because the three RemoveAt calls below strip
                // entries that it appended to the end of buildingTreeElems.
                base.InitNorm();

                // Each RemoveAt takes the current last entry, so this works only if the base
                // appended wind loads, ground class and behaviour factor last, in that order. With
                // fewer than three entries, RemoveAt throws, the catch below shows the message,
                // and none of the rows or settings after it are set.
                buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1); // remove wind loads
                buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1); // remove ground class
                buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1); // remove behaviour factor

                // The three eqExpandable rows below (SapR, subsoil type, behaviour factor) match,
                // in count and order, the three values returned by GiveEQFormVals. The single
                // windExpandable row matches the one value returned by GiveWindFormVals.
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten, HorzAlignment.Center, true, TreeListEntry.entryType.normal));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_SapR, HorzAlignment.Center, false, TreeListEntry.entryType.eqExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp, HorzAlignment.Center, false, TreeListEntry.entryType.eqExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwert, HorzAlignment.Center, false, TreeListEntry.entryType.eqExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Windlasten, HorzAlignment.Center, false, TreeListEntry.entryType.windExpandable));

                // The six finiteExpandable rows match, in the same order, the six values returned
                // by GiveGridParamsFormVals: element length, then the masonry, concrete and
                // masonry-to-concrete coupling modes.
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_Elementlaenge, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.finiteExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuWandKopplung, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.finiteExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuDeckeKopplung, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.finiteExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuWandKopplung_Concrete, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.finiteExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuDeckeKopplung_Concrete, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.finiteExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuWandKopplung_MasonryConcrete, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.finiteExpandable));

                // The five calcExpandable rows match, in order, the five values returned by
                // GiveCalcParamsFormVals: eigenmodes, control frequencies, superposition rule,
                // random torsion and eccentricity from vertical loads.
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_AnzahlDerEigenfrequenzen, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.calcExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_AnzahlDerKontrollfrequenzen, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.calcExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_Ueberlagerungsregel, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.calcExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_ZufaelligeTorsionseffekte, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.calcExpandable));
                buildingTreeElems.Add(new TreeListEntry(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_ExzentrizitaetenAusVertikallasten, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.calcExpandable));

                _globalsEnabled = true;
                // Settings are stored per user in a file named after this module, kept apart from
                // the files of other modules.
                globalSettingsFile = Basics.UserPath + "\\DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.ini.xml";
                // The two assignments after these flags run after loading, so the effective-length
                // method and the masonry type are fixed to these values whatever the file held. If
                // _globalSettings is not of the globals type, the `as` cast yields null and the
                // catch reports the resulting exception.
                this.loadGlobalSettings(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_globals));
                _showResultContextMenu = false;
                _showResultMenuItem = false;
                (_globalSettings as DIN_EN_1998_NA_DE_DIN_1996_3D_globals).EffectiveLengthMethod = (DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.IntermediatePlateMethod);
                (_globalSettings as DIN_EN_1998_NA_DE_DIN_1996_3D_globals).masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.UnreinforcedMasonry;


            }
            catch (Exception ex)
            {
                // The exception is reported but not rethrown, so initialization stops partway and
                // the program keeps running.
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override XtraUserControl giveResultControl(Building b, Options options, int floor, List<int> wall, List<int> sup, bool isWall)
        {
            // Until the evidence has been computed there is nothing to show, so callers receive
            // null and must handle it.
            if (ComputationalEvidenceDone == false) { return null; }
            return new DIN_EN_1998_3D_ResultControl(b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, floor, wall, sup, options, isWall, Debug, this);
        }

        public override Building GiveInitBuilding()
        {
            // Creating the derived building type here is what lets the later `as
            // Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM` casts succeed on buildings from this
            // module.
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
            InitBuilding(b);
            return b;

        }

        public override Form GiveEQForm(Building b)
        {
            // Without a valid license no dialog is created and null is returned.
            if (!hasValidLicense()) { return null; }
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bd = b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM;
            // Both parameter sets go to the dialog: the EN spectrum values and the separate DIN
            // 4149 values (damping, soil classes, behaviour factors, plateau). The user can
            // therefore switch between them without losing either set. Both damping values are
            // narrowed from double to float.
            return new EQZoneDialog_2020(bd.SpectrumType, bd.SignificanceCategory, bd.SignificanceFactor, (float)(bd.ViscousDamping), bd.BedrockClass,
                                         bd.SubSoilClass, bd.LongVal, bd.LatVal, bd.Town, bd.Street, bd.Sapr, bd.Factor_q_x, bd.Factor_q_y,
                                         true, true, true, bd.Spectrum_expandedPlateau, CanCustomSpectrum, bd.CustomSpectrum, bd.EQZone,
                                         (float)bd.ViscousDamping4149, bd.BedrockClass4149,
                                         bd.SubSoilClass4149, bd.Factor_q_x4149, bd.Factor_q_y4149, bd.Spectrum_expandedPlateau4149, true, true, false);
        }
        /// <summary>
        /// Builds the three display strings for the eqExpandable rows from the dialog itself, not
        /// from the building, and writes nothing back.
        /// </summary>
        public override object[] GiveEQFormVals(Form dlg)
        {
            EQZoneDialog_2020 dl = dlg as EQZoneDialog_2020;
            // A custom spectrum puts the same label in all three rows and does not check
            // EqActivated.
            if (dl.SpectrumType == SpectType.Custom)
            {
                // freies Spektrum, Custom Spectrum
                return new object[] { Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum, Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum, Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum };
            }

            if (dl.SpectrumType == SpectType.SapR)
            {
                if (EqActivated)
                {
                    // SapR is shown with three decimals, for example 0.8 gives "0.800" with the
                    // current culture's separator. The q factors are joined as "x; y", for example
                    // 1.5 and 1.2 give "1.5; 1.2".
                    return new object[] { string.Format("{0:f3}", dl.SapR), dl.UgData, String.Format("{0}; {1}", dl.Factor_q_x, dl.Factor_q_y) };
                }
                else
                {
                    return new object[] { Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben, Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben, Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben };
                }
            }

            if (dl.SpectrumType == SpectType.Budapest4149)
            {
                if (EqActivated)
                {
                    // The format string puts the subsoil class first and the bedrock class second,
                    // so Bedrock4149 "A" with Subsoil4149 "B" shows as "B-A".
                    return new object[] { string.Format("DIN 4149 Zone {0}", dl.EqZone), string.Format("{1}-{0}", dl.Bedrock4149, dl.Subsoil4149), string.Format("{0}; {1}", dl.Factor_q_x4149, dl.Factor_q_y4149) };
                }
                else
                {
                    return new object[] { Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben, Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben, Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben };
                }
            }

            // Any other spectrum type gives an empty array, so none of the three rows gets a
            // value.
            return new object[0];
        }

        public override void UpdateBuildingEQVals(Form dlg, Building b)
        {
            try
            {
                // If dlg is not an EQZoneDialog_2020, or b is not the module's building, a null
                // dereference is caught below. Assignments are made in order, so a failure partway
                // leaves the fields before it already changed.
                EQZoneDialog_2020 dl = dlg as EQZoneDialog_2020;
                BuildingDIN_EN_1998_base bd = b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM;
                // Both the EN fields and the DIN 4149 fields are copied whatever SpectrumType is
                // chosen, so the set that is not in use is kept for later.
                bd.UgIndex = dl.UgIndex;
                bd.BedrockClass = dl.Bedrock;
                bd.SubSoilClass = dl.Subsoil;

                bd.Sapr = dl.SapR;
                bd.Street = dl.Street;
                bd.Town = dl.Town;
                bd.LongVal = dl.LongVal;
                bd.LatVal = dl.LatVal;
                bd.ViscousDamping = dl.ViscDamp;
                bd.Spectrum_expandedPlateau = dl.Spectrum_ExpandedPlateau;
                bd.CustomSpectrum = dl.CustomSpectrum;
                bd.Factor_q_x = dl.Factor_q_x;
                bd.Factor_q_y = dl.Factor_q_y;
                bd.ForceEq = dl.ForceEq;
                bd.SpectrumType = dl.SpectrumType;
                bd.EQZone = dl.EqZone;
                bd.BedrockClass4149 = dl.Bedrock4149;
                bd.SubSoilClass4149 = dl.Subsoil4149;
                bd.Factor_q_x4149 = dl.Factor_q_x4149;
                bd.Factor_q_y4149 = dl.Factor_q_y4149;
                bd.ViscousDamping4149 = dl.ViscDamp4149;
                bd.Spectrum_expandedPlateau4149 = dl.Spectrum_ExpandedPlateau4149;
            }
            catch (Exception )
            {
            }
        }

        protected override void InitBuilding(Building b)
        {
            base.InitBuilding(b);
            // A new building takes over the module's single-floor-plan flag, which the floor
            // number and wind dialogs also receive.
            b.SingleFloorPlan = _singleFloorPlan;
        }

        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
        {
            return new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
        }

        public override Form GiveWindForm(Building b)
        {
            // Eight parallel lists with one entry per floor, in the order of b.floors.
            // UpdateBuildingWindVals reads them back by the same index.
            List<double> fx = new List<double>();
            List<double> fy = new List<double>();
            List<double> ffx = new List<double>();
            List<double> ffy = new List<double>();

            List<double> fxn = new List<double>();
            List<double> fyn = new List<double>();
            List<double> ffxn = new List<double>();
            List<double> ffyn = new List<double>();

            foreach (Floor f in b.floors)
            {
                fx.Add(f.WindForceX);
                fy.Add(f.WindForceY);
                ffx.Add(f.WindTorsionFactorX);
                ffy.Add(f.WindTorsionFactorY);

                fxn.Add(f.WindForceXNeg);
                fyn.Add(f.WindForceYNeg);
                ffxn.Add(f.WindTorsionFactorXNeg);
                ffyn.Add(f.WindTorsionFactorYNeg);
            }
            return new WindDialog_3D(fx, fy, ffx, ffy, _singleFloorPlan, b.UseNegativeWindLoads, fxn, fyn, ffxn, ffyn);
        }

        public override object[] GiveWindFormVals(Form dlg)
        {
            if (dlg is WindDialog_3D)
            {
                // Writes the dialog into Global.building, not into a building passed by the
                // caller, before reporting whether wind loads are active.
                UpdateBuildingWindVals(dlg, Global.building);
                if (WindActivated)
                {
                    return new object[] { Properties.Text_DIN_EN_comp_common.BuildingTreeValue_Windlasten_aktiviert };
                }
                else
                {
                    return new object[] { Properties.Text_DIN_EN_comp_common.BuildingTreeValue_Windlasten_deaktiviert };
                }
            }
            else
            {
                // Other dialog types produce no value for the wind row.
                return new object[0];
            }
        }

        public override void UpdateBuildingWindVals(Form dlg, Building b)
        {
            WindDialog_3D wd = dlg as WindDialog_3D;
            if (wd != null)
            {
                // The loop indexes every dialog list with i up to floors.Count, so each list must
                // hold at least one entry per floor, or the indexer throws. That exception is not
                // caught here.
                b.UseNegativeWindLoads = wd.UseNegWindLoad;
                for (int i = 0; i < b.floors.Count; i++)
                {
                    b.floors[i].WindForceX = wd.ForcesX[i];
                    b.floors[i].WindForceY = wd.ForcesY[i];
                    b.floors[i].WindTorsionFactorX = wd.TorsFactsX[i];
                    b.floors[i].WindTorsionFactorY = wd.TorsFactsY[i];

                    b.floors[i].WindForceXNeg = wd.ForcesXNeg[i];
                    b.floors[i].WindForceYNeg = wd.ForcesYNeg[i];
                    b.floors[i].WindTorsionFactorXNeg = wd.TorsFactsXNeg[i];
                    b.floors[i].WindTorsionFactorYNeg = wd.TorsFactsYNeg[i];
                }
            }
        }

        public override Form GiveGridParamsForm(Building b)
        {
            // The form is returned even if filling it fails. A building of another type makes the
            // cast null, the exception is swallowed, and the controls keep their defaults or
            // whatever was set before the failure.
            MeshFE_options_v2 ret = new MeshFE_options_v2();
            try
            {
                ret.comboBoxEditmaxWallLength.Text = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).maxWallLength.ToString();
                // The coupling modes are stored as integer indices into the combo boxes, so the
                // order of the combo items must match the meaning of the stored numbers.
                ret.comboBoxEditslabCouplingMode.SelectedIndex = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).slabCouplingModeMasonry;
                ret.comboBoxEditwallCouplingMode.SelectedIndex = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).wallCouplingModeMasonry;
                ret.comboBoxEditslabCouplingModeConcrete.SelectedIndex = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).slabCouplingModeConcrete;
                ret.comboBoxEditwallCouplingModeConcrete.SelectedIndex = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).wallCouplingModeConcrete;
                ret.comboBoxEditwallCouplingModeMasonryConcrete.SelectedIndex = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).wallCouplingModeMasonryConcrete;
            }
            catch (Exception)
            {

            }
            return ret;
        }

        public override object[] GiveGridParamsFormVals(Form dlg)
        {
            try
            {
                MeshFE_options_v2 f = dlg as MeshFE_options_v2;
                if (f != null)
                {
                    // The element length text must parse as an integer, for example "200" gives
                    // 200. Text such as "2.5" throws FormatException, and the catch returns an
                    // empty array. The coupling modes are shown by their combo text, while
                    // UpdateBuildingGridParamsVals stores SelectedIndex.
                    return new object[] { Convert.ToInt32(f.comboBoxEditmaxWallLength.Text), f.comboBoxEditwallCouplingMode.Text, f.comboBoxEditslabCouplingMode.Text,
                        f.comboBoxEditwallCouplingModeConcrete.Text, f.comboBoxEditslabCouplingModeConcrete.Text, f.comboBoxEditwallCouplingModeMasonryConcrete.Text};
                }
                else
                {
                    return new object[0];
                }
            }
            catch (Exception)
            {
                return new object[0];
            }
        }

        public override void UpdateBuildingGridParamsVals(Form dlg, Building b)
        {
            try
            {
                // maxWallLength is parsed before any field is assigned, so non-integer text throws
                // before the first assignment and leaves every grid field of the building
                // unchanged.
                MeshFE_options_v2 f = dlg as MeshFE_options_v2;
                if (f != null)
                {
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).maxWallLength = Convert.ToInt32(f.comboBoxEditmaxWallLength.Text);
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).wallCouplingModeMasonry = f.comboBoxEditwallCouplingMode.SelectedIndex;
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).slabCouplingModeMasonry = f.comboBoxEditslabCouplingMode.SelectedIndex;
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).wallCouplingModeConcrete = f.comboBoxEditwallCouplingModeConcrete.SelectedIndex;
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).slabCouplingModeConcrete = f.comboBoxEditslabCouplingModeConcrete.SelectedIndex;
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).wallCouplingModeMasonryConcrete = f.comboBoxEditwallCouplingModeMasonryConcrete.SelectedIndex;
                }
            }
            catch (Exception)
            {

            }
        }
        public override Form GiveCalcParamsForm(Building b)
        {
            DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm ret = new DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm();
            try
            {
                // lcCombMode is a combo index, the two counts go into spin edits, and the two
                // flags go into check boxes. A cast or control failure is swallowed, and the form
                // is still returned.
                ret.comboBoxEditlcCombMode.SelectedIndex = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).lcCombMode;
                ret.spinEditNrOfControlfreq.EditValue = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).numberOfControlFreq;
                ret.spinEditNrOfEigenmodes.EditValue = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).numberOfEigenmodes;
                ret.checkEditrandomTorsion.Checked = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).randomTorsion;
                ret.checkEditexcentricityStatic.Checked = (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).excentricityStatic;
            }
            catch (Exception)
            {

            }
            return ret;
        }
        /// <summary>
        /// Turns a flag into localized text in the style given by bt. Any BoolType not tested here
        /// falls back to true/false text.
        /// </summary>
        protected string bool2str(bool b, BoolType bt)
        {
            if (bt == BoolType.YesNo) { return b ? Properties.Text_Common.text_yes_big : Properties.Text_Common.text_no_big; }
            if (bt == BoolType.ActivatedDeactivated) { return b ? Properties.Text_Common.text_activated : Properties.Text_Common.text_deactivated; }
            if (bt == BoolType.OnOff) { return b ? Properties.Text_Common.text_on : Properties.Text_Common.text_off; }
            return b ? Properties.Text_Common.text_true : Properties.Text_Common.text_false;
        }

        public override object[] GiveCalcParamsFormVals(Form dlg)
        {
            try
            {
                DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm f = dlg as DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm;
                if (f != null)
                {
                    // The spin edit values are passed as raw EditValue objects. Random torsion is
                    // shown as on/off and the eccentricity flag as yes/no, matching the wording of
                    // their tree rows.
                    return new object[] {  f.spinEditNrOfEigenmodes.EditValue, f.spinEditNrOfControlfreq.EditValue,
                                           f.comboBoxEditlcCombMode.Text, bool2str(f.checkEditrandomTorsion.Checked, BoolType.OnOff), bool2str(f.checkEditexcentricityStatic.Checked, BoolType.YesNo) };

                }
                else
                {
                    // A dialog of another type gives an empty array, the same result as an
                    // exception inside the block.
                    return new object[0];
                }
            }
            catch (Exception)
            {
                return new object[0];
            }
        }
        public override void UpdateBuildingCalcParamsVals(Form dlg, Building b)
        {
            try
            {
                // randomTorsion is assigned before the first Convert.ToInt32. If the eigenmode
                // value cannot be converted, the torsion flag is already updated while the other
                // four fields keep their old values.
                DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm f = dlg as DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm;
                if (f != null)
                {
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).randomTorsion = f.checkEditrandomTorsion.Checked;
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).numberOfEigenmodes = Convert.ToInt32(f.spinEditNrOfEigenmodes.EditValue);
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).lcCombMode = f.comboBoxEditlcCombMode.SelectedIndex;
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).numberOfControlFreq = Convert.ToInt32(f.spinEditNrOfControlfreq.EditValue);
                    (b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).excentricityStatic = f.checkEditexcentricityStatic.Checked;
                }
            }
            catch (Exception)
            {

            }
        }

    }
}
