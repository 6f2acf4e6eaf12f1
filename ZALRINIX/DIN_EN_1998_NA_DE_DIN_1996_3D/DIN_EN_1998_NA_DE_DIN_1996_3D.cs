/*
 * Ties the DIN EN 1998 / DIN 1996 3D calculation norm into the host framework: it builds the
 * building-tree rows, hands out dialogs for earthquake, wind, mesh and calculation settings,
 * copies dialog values back into the building model, and turns model values into the display text
 * for each tree row. Most settings follow one path: a Give…Form method fills a dialog from the
 * building, the matching Give…FormVals method turns the dialog into an object array for tree
 * display, and the Update…Vals method writes the dialog into the building. GiveBuildingVal then
 * rebuilds the same texts from the stored model by matching the row caption. Global settings are
 * loaded from a per-user XML file during InitNorm, and the Globals property and the calculation
 * flags read that shared state.
 */
using System;
using System.Collections.Generic;
using CarlosAg.ExcelXmlWriter;
using System.Xml.Serialization;
using System.Windows.Forms;
using ModelObjects3D;
using MINEA.MeshFE;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary> DIN 1996-3D Bemessungsnorm. </summary>
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D : DIN_EN_1998_NA_DE_basics
    {
        /// <summary>
        /// Initialisierung der Norm.
        /// </summary>
        protected override void InitNorm()
        {
            // Every step of initialisation runs inside one try, so a failure anywhere stops the
            // remaining steps and is only reported in a message box; the norm stays partly
            // initialised.
            try
            {
                // The base call must run first because it fills buildingTreeElems, which the next
                // lines trim and extend.
                base.InitNorm();
                // The last three entries that the base class added are removed one at a time from
                // the end. The base list must hold at least three entries, or RemoveAt(-1) throws
                // and the catch below shows the error.
                this.buildingTreeElems.RemoveAt(this.buildingTreeElems.Count - 1);
                this.buildingTreeElems.RemoveAt(this.buildingTreeElems.Count - 1);
                this.buildingTreeElems.RemoveAt(this.buildingTreeElems.Count - 1);
                // Thirteen rows are appended in a fixed order. GiveBuildingVal matches these
                // captions exactly, and the CALC rows are in the same order as the array returned
                // by GiveCalcParamsFormVals.
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten, HorzAlignment.Center, true, TreeListEntry.entryType.GLOBAL));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_SapR, HorzAlignment.Center, false, TreeListEntry.entryType.VAR));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp, HorzAlignment.Center, false, TreeListEntry.entryType.VAR));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwert, HorzAlignment.Center, false, TreeListEntry.entryType.VAR));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Windlasten, HorzAlignment.Center, false, TreeListEntry.entryType.WIND));
                // These three GRID rows (element length, wall-to-wall coupling, wall-to-slab
                // coupling) are in the same order as the values returned by
                // GiveGridParamsFormVals.
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_Elementlaenge, HorzAlignment.Center, false, TreeListEntry.entryType.GRID));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuWandKopplung, HorzAlignment.Center, false, TreeListEntry.entryType.GRID));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuDeckeKopplung, HorzAlignment.Center, false, TreeListEntry.entryType.GRID));
                // The five CALC rows follow in the same order as the values in
                // GiveCalcParamsFormVals: eigenmodes, control frequencies, superposition rule,
                // random torsion, eccentricities.
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_AnzahlDerEigenfrequenzen, HorzAlignment.Center, false, TreeListEntry.entryType.CALC));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_AnzahlDerKontrollfrequenzen, HorzAlignment.Center, false, TreeListEntry.entryType.CALC));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_Ueberlagerungsregel, HorzAlignment.Center, false, TreeListEntry.entryType.CALC));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_ZufaelligeTorsionseffekte, HorzAlignment.Center, false, TreeListEntry.entryType.CALC));
                this.buildingTreeElems.Add(new TreeListEntry(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_ExzentrizitaetenAusVertikallasten, HorzAlignment.Center, false, TreeListEntry.entryType.CALC));
                // Global settings are switched on before the load, and the settings file path is
                // built from the user directory.
                this._globalsEnabled = true;
                // The file name is fixed per norm, so every user has one settings file for this
                // norm under their own path.
                this.globalSettingsFile = Basics.UserPath + @"\DIN_EN_1998_NA_DE_DIN_1996_3D.ini.xml";
                // The load has to come before the lines below, because Globals and the casts that
                // follow expect _globalSettings to be of this globals type.
                this.loadGlobalSettings(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_globals));
                // Result context menu and menu item are hidden for this norm.
                _showResultContextMenu = false;
                _showResultMenuItem = false;
                // After loading, resistance method, effective-length method and masonry type are
                // set to fixed values, so whatever the settings file held for these three fields
                // is replaced on every start.
                this.Globals.ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.FD_MXN;
                ((DIN_EN_1998_NA_DE_DIN_1996_3D_globals)this._globalSettings).EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.NULL_FIRST;
                ((DIN_EN_1998_NA_DE_DIN_1996_3D_globals)this._globalSettings).masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.CommonMasonry;
            }
            catch (Exception ex_name)
            {
                // The exception message is shown with the common "serious error" header and is not
                // rethrown.
                XtraMessageBox.Show(ex_name.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        //Output
        /// <summary> 
        /// Gibt das Result-Control für die Norm zurück. 
        /// </summary>
        /// <param name="b">Gebäudemodell.</param>
        /// <param name="options">Optionen.</param>
        /// <param name="floor">Nummer des Floors.</param>
        /// <param name="wall">Nummer der Wall.</param>
        /// <param name="sup">Nummer des Support</param>
        /// <param name="isWall">Bemessung für Wall?</param>
        /// <returns>Result-Control.</returns>
        public override DevExpress.XtraEditors.XtraUserControl giveResultControl(Building b, Options options, Int32 floor, List<Int32> wall, List<Int32> sup, Boolean isWall)
        {
            // A result control is only built after the computational evidence flag has been set.
            // The building must be the 3D building type, or the cast throws.
            if (this.ComputationalEvidenceDone)
                return new DIN_EN_1998_3D_ResultControl((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b, floor, wall, sup, options, isWall, this.Debug, this);

            // Without finished evidence the caller receives null and has to cope with having no
            // result control.
            return null;
        }

        /// <summary> Liefert ein Building des Normentyps. </summary>
        /// <returns>Gebäudemodell.</returns>
        public override Building GiveInitBuilding()
        {
            // The building is created as the norm-specific type, so later casts to
            // Building_DIN_EN_1998_NA_DE_DIN_1996_3D in this class succeed for buildings that come
            // from here.
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D newBuilding = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D();
            // InitBuilding runs the base initialisation and then copies the single-floor-plan
            // setting.
            this.InitBuilding(newBuilding);
            return newBuilding;
        }

        /// <summary>
        /// Parameter für die Baugrundbeurteilung.
        /// </summary>
        /// <returns>Dialog ermittelt anhand Ort und Straße die Baugrundwerte.</returns>
        public override System.Windows.Forms.Form GiveEQForm(Building b)
        {
            // Without a valid license no dialog is created and null is returned.
            if (!this.hasValidLicense())
                return null;


            // The cast throws if b is not the 3D building type.
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D building = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b;

            // The dialog gets both parameter sets, the DIN EN 1998 NA DE values and the DIN 4149
            // values (the ones with the 4149 suffix), so the user can switch spectrum type without
            // losing either set. Viscous damping is narrowed from double to float for the dialog.
            EQZoneDialog_2020 dlg = new EQZoneDialog_2020(building.SpectrumType, building.SignificanceCategory, building.SignificanceFactor, (float)building.ViscousDamping, building.BedrockClass, building.SubSoilClass, building.LongVal, building.LatVal, building.Town, building.Street, building.Sapr, building.Factor_q_x, building.Factor_q_y, true, true, true, building.Spectrum_expandedPlateau, this.CanCustomSpectrum, building.CustomSpectrum, building.EQZone,
                                                        (float)building.ViscousDamping4149, building.BedrockClass4149, building.SubSoilClass4149, building.Factor_q_x4149, building.Factor_q_y4149, building.Spectrum_expandedPlateau4149, true, true, false);

            // The dialog is only returned, not shown; showing it and reading it back through
            // GiveEQFormVals and UpdateBuildingEQVals is left to the caller.
            return dlg;
       }


       /// <summary>
       /// Returns three display strings for the SapR, subsoil type and behaviour factor rows,
       /// picked by the spectrum type chosen in the dialog. The dialog must be an
       /// EQZoneDialog_2020, or the cast throws.
       /// </summary>
       public override object[] GiveEQFormVals(System.Windows.Forms.Form dlg)
       {
            // A user-defined spectrum shows the same "free spectrum" text in all three rows.
            if(((EQZoneDialog_2020)dlg).SpectrumType == SpectType.UserDefined)
            {
                // Three identical entries keep the array length at three, the same as the other
                // branches.
                return(new object[]{ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum, ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum, ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum});
            }
            else if (((EQZoneDialog_2020)dlg).SpectrumType == SpectType.DIN_EN_1998_NA_DE)
            {
                // SapR is formatted with three decimals in the current culture, for example 0.4
                // becomes "0.400" (or "0,400" under a German culture). The format string "{0}"
                // only puts the x-direction q factor into the text.
                return (new object[] { string.Format("{0:f3}", ((EQZoneDialog_2020)dlg).SapR), ((EQZoneDialog_2020)dlg).UgData, string.Format("{0}", ((EQZoneDialog_2020)dlg).Factor_q_x, ((EQZoneDialog_2020)dlg).Factor_q_y) });
            }
            else if (((EQZoneDialog_2020)dlg).SpectrumType == SpectType.DIN_4149)
            {
                // The DIN 4149 subsoil text puts the second argument first: if Bedrock4149 formats
                // as "A" and Subsoil4149 as "R", the text is "R-A". The same order is used in
                // GiveBuildingVal.
                return (new object[] { string.Format("DIN 4149 Zone {0}", ((EQZoneDialog_2020)dlg).EqZone), string.Format("{1}-{0}", ((EQZoneDialog_2020)dlg).Bedrock4149, ((EQZoneDialog_2020)dlg).Subsoil4149), string.Format("{0}", ((EQZoneDialog_2020)dlg).Factor_q_x4149, ((EQZoneDialog_2020)dlg).Factor_q_y4149) });
            }

            // Any other spectrum type gives an empty array, so the caller gets no values to show.
            return new object[] { };
        }
        /// <summary>
        /// Copies every earthquake field from the dialog into the building, for both parameter
        /// sets, whatever spectrum type is chosen.
        /// </summary>
        public override void UpdateBuildingEQVals(System.Windows.Forms.Form dlg, Building b)
        {
            // Exceptions are caught and dropped with no message, so a failing cast or getter
            // leaves the building with only the fields assigned before that point.
            try
            {
                EQZoneDialog_2020 qDlg = (EQZoneDialog_2020)dlg;
                // Casting to the 3D building type first means a building of any other type throws
                // here, before any field is changed.
                BuildingDIN_EN_1998_base building = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b;

                building.UgIndex = qDlg.UgIndex;
                building.BedrockClass = qDlg.Bedrock;
                building.SubSoilClass = qDlg.Subsoil;
                building.Sapr = qDlg.SapR;
                building.Street = qDlg.Street;
                building.Town = qDlg.Town;
                building.LongVal = qDlg.LongVal;
                building.LatVal = qDlg.LatVal;
                building.ViscousDamping = qDlg.ViscDamp;
                building.Spectrum_expandedPlateau = qDlg.Spectrum_ExpandedPlateau;
                building.CustomSpectrum = qDlg.CustomSpectrum;
                building.Factor_q_x = qDlg.Factor_q_x;
                building.Factor_q_y = qDlg.Factor_q_y;
                building.ForceEq = qDlg.ForceEq;
                // SpectrumType is written with the other values, so GiveBuildingVal picks its
                // branch from this field on the next tree refresh.
                building.SpectrumType = qDlg.SpectrumType;

                // The DIN 4149 fields are stored alongside the DIN EN ones, so switching back to
                // the other spectrum type later keeps the earlier entries.
                building.EQZone = qDlg.EqZone;
                building.BedrockClass4149 = qDlg.Bedrock4149;
                building.SubSoilClass4149 = qDlg.Subsoil4149;
                building.Factor_q_x4149 = qDlg.Factor_q_x4149;
                building.Factor_q_y4149 = qDlg.Factor_q_y4149;
                building.ViscousDamping4149 = qDlg.ViscDamp4149;
                building.Spectrum_expandedPlateau4149 = qDlg.Spectrum_ExpandedPlateau4149;
            }
            catch (Exception)
            {            	
            }
        }

        /// <summary>
        /// Dientt der Initialisierung des Building-Models.
        /// Zusaetzlich zu den Standard-Eingabeparametern werden hier Parameter für die Erdbebenberechnung angelegt und mit Standardwerten belegt.
        /// </summary>
        /// <param name="b">Gebäudemodell.</param>
        protected override void InitBuilding(Building b)
        {
            // The base class sets up the earthquake parameters with their defaults; after that the
            // norm's single-floor-plan flag is copied onto the building.
            base.InitBuilding(b);
            b.SingleFloorPlan = _singleFloorPlan;
        }
        /// <summary>
        /// Liefert einen Dialog zur Eingabe der Anzahl der Geschosse.
        /// </summary>
        /// <param name="b">Gebäudemodell.</param>
        /// <returns>Stockwerkedialog.</returns>
        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
        {
            // The dialog starts from the building's current floor count and the norm's
            // single-floor-plan setting.
            return new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
        }

        //WindLoads
        /// <summary>
        /// Liefert einen auf die Norm ausgerichteten Dialog zur Eingabe der Windlasten.
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <returns>Dialog zur Verwaltung der Windlasten.</returns>
        public override System.Windows.Forms.Form GiveWindForm(Building b)
        {
            // Eight parallel lists are filled in floor order, so index i in each list belongs to
            // b.floors[i]. UpdateBuildingWindVals relies on that order when it writes the values
            // back.
            List<Double> x1 = new List<Double>();
            List<Double> y1 = new List<Double>();
            List<Double> tfx1 = new List<Double>();
            List<Double> tfy1 = new List<Double>();
            List<Double> x2 = new List<Double>();
            List<Double> y2 = new List<Double>();
            List<Double> tfx2 = new List<Double>();
            List<Double> tfy2 = new List<Double>();
            // A building with no floors gives eight empty lists.
            foreach (Floor f in b.floors)
            {
                x1.Add(f.WindForceX);
                y1.Add(f.WindForceY);
                tfx1.Add(f.WindTorsionFactorX);
                tfy1.Add(f.WindTorsionFactorY);
                x2.Add(f.WindForceXNeg);
                y2.Add(f.WindForceYNeg);
                tfx2.Add(f.WindTorsionFactorXNeg);
                tfy2.Add(f.WindTorsionFactorYNeg);
            }
            // Positive and negative wind loads are passed separately, together with the building's
            // flag for whether negative loads are used.
            return new WindDialog_3D(x1, y1, tfx1, tfy1, _singleFloorPlan, b.UseNegativeWindLoads, x2, y2, tfx2, tfy2);
        }

        /// <summary>
        /// Wandelt die Werte des DIN_EN_1998_WindDialog-Dialogs in ein generisches Format um.
        /// </summary>
        /// <param name="dlg">Der vom Normen-Framework erstellte Dialog.</param>
        /// <returns>Die Windlast-Werte des Windlastendialogs.</returns>
        public override object[] GiveWindFormVals(System.Windows.Forms.Form dlg)
        {
            // Only a WindDialog_3D is handled; any other form gives an empty array.
            if (dlg is WindDialog_3D)
            {
                // The dialog values are written into Global.building, not into a building passed
                // by the caller, before the display text is chosen.
                UpdateBuildingWindVals(dlg, Global.building);
                // The text depends on the norm's WindActivated state, not on the wind values
                // themselves, and comes back as a one-element array for the single wind row.
                if (this.WindActivated)
                    return (new object[] { ZALRINIX.Properties.Text_DIN_EN_comp_common.BuildingTreeValue_Windlasten_aktiviert });
                else
                    return (new object[] { ZALRINIX.Properties.Text_DIN_EN_comp_common.BuildingTreeValue_Windlasten_deaktiviert });
            }
            // An empty array tells the caller there is nothing to show.
            return (new object[] { });
        }

        /// <summary>
        /// Wertet das vom Normen-Framework erstellte Dialogfels aus und speichert die Daten in dem Building-Model.
        /// </summary>
        /// <param name="dlg">Der vom Normen-Framework erstellte Dialog.</param>
        /// <param name="b">Das aktuelle Building-Model.</param>
        public override void UpdateBuildingWindVals(System.Windows.Forms.Form dlg, Building b)
        {
            // The "as" cast makes any form of another type a silent no-op.
            WindDialog_3D wDlg = dlg as WindDialog_3D;
            // For every floor, the dialog lists must hold at least b.floors.Count entries; a
            // shorter list throws here, and this method has no catch.
            if (wDlg != null)
            {
                // The flag for negative wind loads is stored before the loop, so it is already
                // changed if the loop throws part-way.
                b.UseNegativeWindLoads = wDlg.UseNegWindLoad;
                // Values are assigned by index, so floor i receives element i of each dialog list,
                // matching the order built in GiveWindForm.
                for (int i = 0; i < b.floors.Count; ++i)
                {
                    b.floors[i].WindForceX = wDlg.ForcesX[i];
                    b.floors[i].WindForceY = wDlg.ForcesY[i];
                    b.floors[i].WindTorsionFactorX = wDlg.TorsFactsX[i];
                    b.floors[i].WindTorsionFactorY = wDlg.TorsFactsY[i];
                    b.floors[i].WindForceXNeg = wDlg.ForcesXNeg[i];
                    b.floors[i].WindForceYNeg = wDlg.ForcesYNeg[i];
                    b.floors[i].WindTorsionFactorXNeg = wDlg.TorsFactsXNeg[i];
                    b.floors[i].WindTorsionFactorYNeg = wDlg.TorsFactsYNeg[i];
                }
            }
        }
        /// <summary>
        /// Liefert einen auf die Norm ausgerichteten Dialog zur Anpassung der Rechenparameter, wird auch User-Interface verwendet
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <returns>Dialog zur Verwaltung der Rechenparameter.</returns>
        public override System.Windows.Forms.Form GiveGridParamsForm(Building b)
        {
            // The form is created before the try, so it is returned even when filling it fails.
            MeshFE_options frm = new MeshFE_options();
            // A cast failure or a SelectedIndex outside the combo's item range throws and leaves
            // the remaining controls at their designer defaults.
            try
            {
                // Element length is shown as text, so any integer can be typed in;
                // GiveGridParamsFormVals and UpdateBuildingGridParamsVals parse it back.
                frm.comboBoxEditmaxWallLength.Text = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).maxWallLength.ToString();
                // Both coupling modes are stored as integer combo indices, so the building value
                // only keeps its meaning while the combo item order stays the same.
                frm.comboBoxEditslabCouplingMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).slabCouplingMode;
                frm.comboBoxEditwallCouplingMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).wallCouplingMode;
            }
            catch (Exception)
            {
            }
            // The form is returned without being shown.
            return frm;
        }

        /// <summary>
        /// Wandelt die Werte des MeshFE-Dialogs in ein generisches Format um, wird auch im User-Interface verwendet.
        /// </summary>
        /// <param name="dlg">Der vom Normen-Framework erstellte Dialog.</param>
        /// <returns>Die Rechenparameter-Werte des Parameterformulars.</returns>
        public override object[] GiveGridParamsFormVals(System.Windows.Forms.Form dlg)
        {
            // Returns element length, wall-to-wall coupling text and wall-to-slab coupling text,
            // in the order of the three GRID tree rows.
            try
            {
                // A form of another type gives an empty array.
                MeshFE_options frm = dlg as MeshFE_options;
                if (frm != null)
                {
                    // The length text must parse as a whole number: "250" gives 250, but "12.5" or
                    // an empty box throws FormatException, and the catch below returns an empty
                    // array.
                    return (new object[] {
                        Convert.ToInt32(frm.comboBoxEditmaxWallLength.Text),
                        frm.comboBoxEditwallCouplingMode.Text,
                        frm.comboBoxEditslabCouplingMode.Text
                    });
                }
                // An empty array means the form was not a MeshFE_options.
                return new object[] { };
            }
            catch (Exception)
            {
                // Parse errors are turned into an empty array, so the caller sees nothing rather
                // than an exception.
                return new object[] { };
            }
        }

        /// <summary>
        /// Wertet das vom Normen-Framework erstellte Dialogfels aus und speichert die Daten in dem Building-Model, wird auch im User-Interface verwendet.
        /// </summary>
        /// <param name="dlg">Der vom Normen-Framework erstellte Dialog.</param>
        /// <param name="b">Das aktuelle Building-Model.</param>
        public override void UpdateBuildingGridParamsVals(System.Windows.Forms.Form dlg, Building b)
        {
            // Writes the three mesh settings back to the building. Because the length is parsed
            // first, non-numeric length text throws before any field changes, so none of the three
            // settings is updated.
            try
            {
                // A form of another type leaves the building unchanged.
                MeshFE_options frm = dlg as MeshFE_options;
                if (frm != null)
                {
                    ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).maxWallLength = Convert.ToInt32(frm.comboBoxEditmaxWallLength.Text);
                    ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).wallCouplingMode = frm.comboBoxEditwallCouplingMode.SelectedIndex;
                    ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).slabCouplingMode = frm.comboBoxEditslabCouplingMode.SelectedIndex;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Liefert einen auf die Norm ausgerichteten Dialog zur Anpassung der Rechenparameter.
        /// </summary>
        /// <param name="b">Gebäude.</param>
        /// <returns>Dialog zur Verwaltung der Rechenparameter.</returns>
        public override System.Windows.Forms.Form GiveCalcParamsForm(Building b)
        {
            // The form is created before the try, so it is returned even when one of the
            // assignments fails.
            DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm frm = new DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm();
            // Fields are filled in order; a failing cast or an out-of-range combo index leaves the
            // rest at their defaults.
            try
            {
                // The superposition rule is stored as a combo index, so its meaning depends on the
                // combo's item order.
                frm.comboBoxEditlcCombMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).lcCombMode;
                frm.textEditnumberOfEigenmodes.Text = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).numberOfEigenmodes.ToString();
                frm.checkEditrandomTorsion.Checked = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).randomTorsion;
                frm.textEditnumberOfControlFreq.Text = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).numberOfControlFreq.ToString();
                frm.checkEditexcentricityStatic.Checked = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).excentricityStatic;
            }
            catch (Exception)
            {
            }
            // The form is returned without being shown.
            return frm;
        }

        /// <summary>
        /// Convertiert Bool-Wert zu String.
        /// </summary>
        /// <param name="b">Wert.</param>
        /// <param name="bt">Typ.</param>
        /// <returns>Text.</returns>
        protected string bool2str(Boolean b, DIN_EN_1998_NA_DE_DIN_1996_3D.BoolType bt)
        {
            // Picks one of four text pairs by BoolType; any BoolType other than the three handled
            // falls through to true/false.
            if (bt == DIN_EN_1998_NA_DE_DIN_1996_3D.BoolType.YesNo)
            {
                if (b)
                    return ZALRINIX.Properties.Text_Common.text_yes_big;
                else
                    return ZALRINIX.Properties.Text_Common.text_no_big;
            }
            else if (bt == DIN_EN_1998_NA_DE_DIN_1996_3D.BoolType.ActivatedDeactivated)
            {
                if (b)
                    return ZALRINIX.Properties.Text_Common.text_activated;
                else
                    return ZALRINIX.Properties.Text_Common.text_deactivated;
            }
            else if (bt == DIN_EN_1998_NA_DE_DIN_1996_3D.BoolType.OnOff)
            {
                if (b)
                    return ZALRINIX.Properties.Text_Common.text_on;
                else
                    return ZALRINIX.Properties.Text_Common.text_off;
            }
            else
            {
                // This branch is the fallback for every remaining BoolType value.
                if (b)
                    return ZALRINIX.Properties.Text_Common.text_true;
                else
                    return ZALRINIX.Properties.Text_Common.text_false;
            }
        }

        /// <summary>
        /// Wandelt die Werte des Dialogs in ein generisches Format um, wird auch im User-Interface verwendet.
        /// </summary>
        /// <param name="dlg">Der vom Normen-Framework erstellte Dialog.</param>
        /// <returns>Die Rechenparameter-Werte des Parameterformulars.</returns>
        public override object[] GiveCalcParamsFormVals(System.Windows.Forms.Form dlg)
        {
            // Returns five display values in the order of the five CALC tree rows: eigenmodes,
            // control frequencies, superposition rule, random torsion as on/off, static
            // eccentricity as yes/no.
            try
            {
                // A form of another type gives an empty array.
                DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm frm = dlg as DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm;
                if (frm != null)
                {
                    // The numeric fields are returned as the raw text in the boxes, not parsed, so
                    // text that is not a number reaches the tree as typed and only fails later in
                    // UpdateBuildingCalcParamsVals.
                    return (new object[] {
                        frm.textEditnumberOfEigenmodes.Text,
                        frm.textEditnumberOfControlFreq.Text,
                        frm.comboBoxEditlcCombMode.Text,
                        bool2str(frm.checkEditrandomTorsion.Checked, DIN_EN_1998_NA_DE_DIN_1996_3D.BoolType.OnOff),
                        bool2str(frm.checkEditexcentricityStatic.Checked, DIN_EN_1998_NA_DE_DIN_1996_3D.BoolType.YesNo)});
                }
                // An empty array means the form was not the calc-options form.
                return new object[] { };
            }
            catch (Exception)
            {
                // Any exception is turned into an empty array.
                return new object[] { };
            }
        }

        /// <summary>
        /// Wertet das vom Normen-Framework erstellte Dialogfels aus und speichert die Daten in dem Building-Model.
        /// </summary>
        /// <param name="dlg">Der vom Normen-Framework erstellte Dialog.</param>
        /// <param name="b">Das aktuelle Building-Model.</param>
        public override void UpdateBuildingCalcParamsVals(System.Windows.Forms.Form dlg, Building b)
        {
            // Fields are written in order and any exception stops the sequence without a message.
            // If the eigenmode text is "abc", randomTorsion has already changed but the other four
            // keep their old values; if the control-frequency text fails, the first three are
            // updated and excentricityStatic is not.
            try
            {
                // A form of another type leaves the building unchanged.
                DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm frm = dlg as DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm;
                if (frm != null)
                {
                    ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).randomTorsion = frm.checkEditrandomTorsion.Checked;
                    ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).numberOfEigenmodes = Convert.ToInt32(frm.textEditnumberOfEigenmodes.Text);
                    ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).lcCombMode = frm.comboBoxEditlcCombMode.SelectedIndex;
                    ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).numberOfControlFreq = Convert.ToInt32(frm.textEditnumberOfControlFreq.Text);
                    ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).excentricityStatic = frm.checkEditexcentricityStatic.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Generiert die anzuzeigenden DIN_EN_1998-Werte aus dem Gebäudemodell anhand der Zeichenkette descr.
        /// </summary>
        /// <param name="descr">Zeichenkette zur Identifikation der zurückzugebenden Eigenschaft.</param>
        /// <param name="b">Aktuelles Gebäudemodell.</param>
        /// <returns>Geforderte Eigenschaft.</returns>
        public override object GiveBuildingVal(string descr, Building b)
        {
            // The cast throws for any building that is not the 3D type, before any caption is
            // compared.
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D building = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b;

            // DIN_EN_1998 Common
            if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten)
            {
                // A use type of None returns null instead of the enum value, so the row shows no
                // value.
                if (building.UseType == DIN_EN_1998_base.UseTypes.None)
                {
                    return null;
                }
                else
                {
                    return building.UseType;
                }
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_SapR)
            {
                // The text follows the format used in GiveEQFormVals for the same spectrum type,
                // so the tree text matches what the dialog reported. An unknown spectrum type
                // gives an empty string.
                if (building.SpectrumType == SpectType.DIN_EN_1998_NA_DE)
                    return string.Format("{0:f3}", building.Sapr);
                else if (building.SpectrumType == SpectType.DIN_4149)
                    return string.Format("DIN 4149 Zone {0}", building.EQZone);
                else if (building.SpectrumType == SpectType.UserDefined)
                    return ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                else
                    return "";
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp)
            {
                // For DIN 4149 the subsoil class comes first, then the bedrock class, as in
                // GiveEQFormVals.
                if (building.SpectrumType == SpectType.DIN_EN_1998_NA_DE)
                    return building.UgData;
                else if (building.SpectrumType == SpectType.DIN_4149)
                    return string.Format("{1}-{0}", building.BedrockClass4149, building.SubSoilClass4149);
                else if (building.SpectrumType == SpectType.UserDefined)
                    return ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                else
                    return "";
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_viskoseDaempfung)
            {
                // Damping is shown as a percentage with one decimal; 0.05 becomes about "5.0 %",
                // with spacing and separator set by the current culture. This caption is not among
                // the rows added in InitNorm but is still answered here.
                if (building.SpectrumType == SpectType.DIN_EN_1998_NA_DE)
                    return string.Format("{0:p1}",building.ViscousDamping);
                else if (building.SpectrumType == SpectType.DIN_4149)
                    return string.Format("{0:p1}", building.ViscousDamping4149);
                else if (building.SpectrumType == SpectType.UserDefined)
                    return ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                else
                    return "";
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwert)
            {
                // As in GiveEQFormVals, only the x-direction q factor makes it into the text.
                if (building.SpectrumType == SpectType.DIN_EN_1998_NA_DE)
                    return string.Format("{0}", building.Factor_q_x, building.Factor_q_y);
                else if (building.SpectrumType == SpectType.DIN_4149)
                    return string.Format("{0}", building.Factor_q_x4149, building.Factor_q_y4149);
                else if (building.SpectrumType == SpectType.UserDefined)
                    return ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
                else
                    return "";
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeEntry_Windlasten)
            {
                // The wind row depends on the norm's WindActivated state, not on the building.
                if (this.WindActivated)
                    return ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_aktiviert;
                else
                    return ZALRINIX.Properties.Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_deaktiviert;
            }
            // DIN_EN_1998_NA_DE_DIN_1996_3D
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_Elementlaenge)
            {
                // Element length is returned as a number rather than text.
                return building.maxWallLength;
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuWandKopplung)
            {
                // A temporary MeshFE_options form turns the stored index into the combo's display
                // text, so the tree shows the same wording as the dialog. The form is disposed
                // right after reading.
                MeshFE_options frm = new MeshFE_options();
                // An index outside the combo's item range throws here; this method has no catch,
                // so the exception reaches the caller.
                frm.comboBoxEditwallCouplingMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).wallCouplingMode;
                String retVal = frm.comboBoxEditwallCouplingMode.Text;
                frm.Dispose();

                return retVal;
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_WandZuDeckeKopplung)
            {
                // Same index-to-text lookup as above, for the wall-to-slab coupling combo.
                MeshFE_options frm = new MeshFE_options();
                frm.comboBoxEditslabCouplingMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).slabCouplingMode;
                String retVal = frm.comboBoxEditslabCouplingMode.Text;
                frm.Dispose();

                return retVal;
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_ZufaelligeTorsionseffekte)
            {
                // Random torsion is shown as on/off, matching GiveCalcParamsFormVals.
                return bool2str(((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).randomTorsion, DIN_EN_1998_NA_DE_DIN_1996_3D.BoolType.OnOff);
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_AnzahlDerEigenfrequenzen)
            {
                // The eigenmode count is returned as a number, while GiveCalcParamsFormVals
                // returns the raw text box content for the same row.
                return ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).numberOfEigenmodes;
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_Ueberlagerungsregel)
            {
                // A temporary calc-options form turns the stored superposition index into its
                // combo text and is disposed after reading.
                DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm frm = new DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm();
                frm.comboBoxEditlcCombMode.SelectedIndex = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).lcCombMode;
                String retVal = frm.comboBoxEditlcCombMode.Text;
                frm.Dispose();

                return retVal;
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_AnzahlDerKontrollfrequenzen)
            {
                // The control-frequency count is returned as a number.
                return ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).numberOfControlFreq;
            }
            else if (descr == ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.BuildingTreeEntry_ExzentrizitaetenAusVertikallasten)
            {
                // Static eccentricity is shown as yes/no, matching GiveCalcParamsFormVals.
                return bool2str(((Building_DIN_EN_1998_NA_DE_DIN_1996_3D)b).excentricityStatic, DIN_EN_1998_NA_DE_DIN_1996_3D.BoolType.YesNo);
            }
            // DEFAULT COMMON
            return base.GiveBuildingVal(descr, b);
        }

        /// <summary>
        /// Each call builds a new list of the material types this norm offers for walls, slabs,
        /// roofs, joists and supports, so callers may change the returned list without affecting
        /// later calls.
        /// </summary>
        public override List<Type> getUsableMaterialTypes()
        {
            return new List<Type>(new Type[] { typeof(MaterialCommonMasonryDIN_EN),
                                               typeof(MaterialLicencedMasonryDIN_EN),
                                               typeof(MaterialWallConcreteArbitrary), typeof(MaterialWallConcreteDIN_EN_NA_DE),  typeof(MaterialDIN_EN_1996_NA_DE_v2),
                                               typeof(MaterialSlabConcreteArbitrary), typeof(MaterialSlabConcreteDIN_EN_NA_DE),
                                               typeof(MaterialRoofConcreteArbitrary), typeof(MaterialRoofConcreteDIN_EN_NA_DE),
                                               typeof(MaterialJoistArbitrary), typeof(MaterialJoistConcreteDIN_EN_NA_DE),
                                               typeof(MaterialSupport), typeof(MaterialSupportConcreteDIN_EN_NA_DE)});
        }

        /// <summary>
        /// Maps a material base type to this norm's default material type. The check is exact type
        /// equality, so a subclass of one of the listed base types is not matched.
        /// </summary>
        public override Type getStandardMaterialType(Type baseType)
        {
            // Walls default to the DIN EN 1996 NA DE masonry material rather than one of the other
            // masonry or concrete wall types in the usable list.
            if (typeof(ModelObjects3D.MaterialWall) == baseType)
            {
                return typeof(MaterialDIN_EN_1996_NA_DE_v2);
            }
            else if (typeof(ModelObjects3D.MaterialJoist) == baseType)
            {
                return typeof(MaterialJoistConcreteDIN_EN_NA_DE);
            }
            else if (typeof(ModelObjects3D.MaterialSupport) == baseType)
            {
                return typeof(MaterialSupportConcreteDIN_EN_NA_DE);
            }
            else if (typeof(ModelObjects3D.MaterialSlab_intermediate) == baseType)
            {
                return typeof(MaterialSlabConcreteDIN_EN_NA_DE);
            }
            else if (typeof(ModelObjects3D.MaterialSlab_roof) == baseType)
            {
                return typeof(MaterialRoofConcreteDIN_EN_NA_DE);
            }
            else
            {
                // Any base type not listed, including MaterialWall subclasses, raises an
                // ApplicationException with the localized message.
                throw new ApplicationException(ZALRINIX.Properties.Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
            }
        }

        #region bindings
        /// <summary>
        /// Typed view of the loaded global settings. It throws InvalidCastException if
        /// _globalSettings is not of this globals type, which is why InitNorm loads the settings
        /// before using it.
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_globals Globals
        {
            get
            {
                return (DIN_EN_1998_NA_DE_DIN_1996_3D_globals)this._globalSettings;
            }
        }
        /// <summary>
        /// The dialog gets this norm instance so it can reach Globals.
        /// </summary>
        public override System.Windows.Forms.Form giveGlobalSettingsDlg()
        {
            return new DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg(this);
        }

        /// <summary>
        /// Marks results as current: the two flags are always set together and to opposite values.
        /// </summary>
        public void setCalculationDone()
        {
            this._newCalculationNeeded = false;
            this._resultsAvailable = true;
        }
        /// <summary>
        /// Marks results as stale; the opposite of setCalculationDone.
        /// </summary>
        public void resetCalculationDone()
        {
            this._newCalculationNeeded = true;
            this._resultsAvailable = false;
        }

        /// <summary>
        /// Evidence status is kept apart from the result flags above; giveResultControl checks only
        /// this one.
        /// </summary>
        public Boolean ComputationalEvidenceDone { get => _computationalEvidenceDone; set => _computationalEvidenceDone = value; }
        /// <summary>
        /// Debug is passed on to the result control built in giveResultControl.
        /// </summary>
        public Boolean Debug { get => _debug; set => _debug = value; }

        #endregion

        /// <summary>
        /// Each call returns a new wall-data edit control for this norm.
        /// </summary>
        public override NormWallData_EditControl_Base GiveNormWallDataControl()
        {
            return new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl();
        }

        /// <summary>
        /// Each call returns a new slab-data edit control for this norm.
        /// </summary>
        public override NormSlabData_EditControl_Base GiveNormSlabDataControl()
        {
            return new DIN_EN_1998_NA_DE_DIN_1996_3D_SlabData_EditControl();
        }

        public override NormJoistData_EditControl_Base GiveNormJoistDataControl()
        {
            // Joists use the shared DIN EN 1998 NA DE 3D joist control rather than one specific to
            // DIN 1996.
            return new DIN_EN_1998_NA_DE_3D_JoistData_EditControl();

        }
    }
}
