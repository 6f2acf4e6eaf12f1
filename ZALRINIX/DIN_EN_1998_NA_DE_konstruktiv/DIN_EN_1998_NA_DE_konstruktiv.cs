/*
 * Supplies the building, dialogs, material types and report pages that the program asks a norm
 * for, for single-floor-plan masonry buildings checked with a simplified evidence, and runs that
 * check in doCalc. The constructor loads the stored globals and then forces the resistance method,
 * effective-length method and masonry type. doCalc forces the first two again before every run. It
 * prepares the first floor's wall data and configures the conditions of a SimpleEvidenceDialog
 * from wall materials, row-house need, masonry type and earthquake zone. It asks about supporting
 * walls of one stone strength class before showing that dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ZALRINIX.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace ZALRINIX {
    public class DIN_EN_1998_NA_DE_konstruktiv : DIN_EN_1998_NA_DE_basics {

        /// <summary>
        /// InitNorm runs before the settings file path is set and loaded. The three values assigned
        /// afterwards replace whatever the loaded file held for them.
        /// </summary>
        public DIN_EN_1998_NA_DE_konstruktiv() {
            InitNorm();
            _globalsEnabled = true;

            // The file name is fixed for this norm class and placed under the user path.
            globalSettingsFile = Basics.UserPath + "\\DIN1998_NA_DE_konstr.ini.xml";
            loadGlobalSettings(typeof(DIN_EN_1998_NA_DE_globals));
            ((DIN_EN_1998_NA_DE_globals)(_globalSettings)).ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.refined;
            ((DIN_EN_1998_NA_DE_globals)(_globalSettings)).EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.nci_Method;
            ((DIN_EN_1998_NA_DE_globals)(_globalSettings)).masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.masonry;
            
         
 
        }

        public override string Description {
            get {
                return Text_DIN_EN_1998_NA_DE_konstruktiv.DINEN1998_konstruktiv_Description;
            }
        }
         /// <summary>
         /// Fixed to true; doCalc computes anything only when _singleFloorPlan is set.
         /// </summary>
         public override bool singleFloorPlanOnly {
            get { return true; }
        }

        public override bool simpleEvidenceOnly {
            get { return true; }
        }

        public override string[] EvidenceDescription {
            get {
                return new string[] { Text_DIN_EN_1998_NA_DE_common.ReportEvidenceDescription_Vereinfachter_Nachweis };
            }
        }

        /// <summary>
        /// Creates the building subtype that doCalc casts back to, so buildings passed to doCalc
        /// must be of that type.
        /// </summary>
        public override Building GiveInitBuilding() {
            BuildingDINEN1998_konstr b = new BuildingDINEN1998_konstr();
            InitBuilding(b);
 
            return b;
        }

        /// <summary>
        /// The cast requires a BuildingDIN_EN_1998_NA_DE_base; any other building type throws
        /// InvalidCastException here.
        /// </summary>
        public override Form GiveEQForm(Building b) {
            BuildingDIN_EN_1998_NA_DE_base bd = (BuildingDIN_EN_1998_NA_DE_base)b;

            return new EQZoneDialog(bd.SignificanceCategory, bd.SignificanceFactor, (float)bd.ViscousDamping, bd.EQZone, bd.SubSoilClass, bd.BedrockClass, bd.State, bd.District, bd.Township, bd.Boundary, 1.5, 1.5, false, true,false, bd.Spectrum_expandedPlateau, CanCustomSpectrum, bd.CustomSpectrum);
        }

        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b) {
            return new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
        }

        /// <summary>
        /// The dialog receives this norm and edits its Globals directly.
        /// </summary>
        public override Form giveGlobalSettingsDlg() {
            return new DIN_EN_1998_NA_DE_konstr_globalsDlg(this);
        }

        /// <summary>
        /// Material classes allowed for this norm; each default returned by getStandardMaterialType
        /// is one of them.
        /// </summary>
        public override List<Type> getUsableMaterialTypes() {

            return new List<Type>( 
                                    new Type[]{typeof(MaterialSimpleMasonry) 
                                                ,typeof(MaterialSupport) 
                                                ,typeof(MaterialSlabConcreteDIN_EN_NA_DE) 
                                                ,typeof(MaterialRoofConcreteDIN_EN_NA_DE)
                                                ,typeof(MaterialCommonMasonryDIN_EN)   
                                                ,typeof(MaterialSupportConcreteDIN_EN_NA_DE)   
                                                ,typeof(MaterialDIN_EN_1996_NA_DE_v2)
                                                }
                                     );
        }

        /// <summary>
        /// Matches by exact type equality, so a subclass of one of the four base types is not
        /// matched and throws like any other type.
        /// </summary>
        public override Type getStandardMaterialType(Type baseType) {
            if (typeof(MaterialWall) == baseType) {
                return typeof(MaterialSimpleMasonry);
            }else if (typeof(MaterialSupport) == baseType) {
                return typeof(MaterialSupport);
            } else if (typeof(MaterialSlab_intermediate) == baseType) {
                return typeof(MaterialSlabConcreteDIN_EN_NA_DE);
            } else if (typeof(MaterialSlab_roof) == baseType) {
                return typeof(MaterialRoofConcreteDIN_EN_NA_DE);
            }
            throw new ApplicationException(Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
        }

        public override NormWallData_EditControl_Base GiveNormWallDataControl() {
            return new DIN_EN_1998_NA_DE_basics_WallData_EditControl(true);
        }

        public override bool canSettings {
            get { return true; }
        }


        /// <summary>
        /// Runs the simplified check on the first floor. It returns true, with _resultsAvailable
        /// set, only when the user confirms the stone-strength question and the evidence dialog
        /// ends with DialogResult.No; every other path returns false.
        /// </summary>
        public override bool doCalc(Building b, Options opts) {

            // This cast sits outside the try block, so a building of another type raises
            // InvalidCastException to the caller instead of returning false.
            BuildingDINEN1998_konstr bc = (BuildingDINEN1998_konstr)b;

            // Declared before try so that finally can dispose it on every exit.
            SimpleEvidenceDialog seDlg = null;

            // Resistance and effective-length methods are reset before each run, overriding any
            // value written by the settings dialog.
            try {
                ((DIN_EN_1998_NA_DE_globals)(_globalSettings)).ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.refined;
                ((DIN_EN_1998_NA_DE_globals)(_globalSettings)).EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.nci_Method;

                // Without a single floor plan nothing is computed and the method returns false.
                if (_singleFloorPlan) {
                    //Bisherige Ergebnisdaten zuruecksetzen
                    _resultsAvailable = false;
                    ResetSupportingWalls(bc);

                    //MaterialCounter wird genutzt um zu bestimmen, ob Materiallisten zu dargestelltem Baustoff schon gezeichnet sind. 
                    int tempMatId = Basics.GiveNextMatId(false);
                    // A temporary material with the next free id and a matching counter are
                    // appended so that they exist while the evidence dialog is built; both are
                    // removed by position further down.
                    Basics.matLists.materials.Add(new MaterialCSM_SE(tempMatId, "Temp", 0, 1, 0, 0));
                    Basics.usedMaterialTypes.Add(new Basics.MaterialCounter(tempMatId));

                    seDlg = new SimpleEvidenceDialog(bc, seConditions, Text_DIN_EN_1998_NA_DE_common.SEDlg_Title_VereinfachterNachweisDIN_EN);

                    // Stays true for an empty wall list, so with no walls conditions 0 and 1 are
                    // treated as always met.
                    bool allMat_v2 = true;

                    foreach (Wall w in b.floors[0].walls) {
                        // Calculation values are recreated on every run, while NormVals is created
                        // only when missing, so existing wall data is kept.
                        w.CalcVals = new DIN_EN_CompSpecifics_Wall();
                        if (w.NormVals == null) {
                            w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                        }
                        ((DIN_EN_CompSpecifics_Wall)(w.CalcVals)).h_k = calcDIN1053_100_EffectiveLength(bc, b.floors[0], w);
                        // A single wall of another material is enough to hand both material
                        // conditions back to the user.
                        if (!(w.Material is MaterialDIN_EN_1996_NA_DE_v2)) {
                            allMat_v2 = false;
                        }
            

                    }

                    // Both texts are reloaded from the resources on each run, so the trimming
                    // below happens only once per run and does not add up.
                    seDlg.Conditions[0].DialogDescription = Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_2_1;
                    seDlg.Conditions[1].DialogDescription = Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_2_3;

                    if (allMat_v2) {
                        seDlg.Conditions[0].CondMethod = new conditionMethod(SEConditionsDIN_EN_1998_NA_DE.alwaystrue);
                        seDlg.Conditions[1].CondMethod = new conditionMethod(SEConditionsDIN_EN_1998_NA_DE.alwaystrue);

                        // In the automatic case the last character of each question text is
                        // dropped.
                        seDlg.Conditions[0].DialogDescription = seDlg.Conditions[0].DialogDescription.Substring(0, seDlg.Conditions[0].DialogDescription.Length - 1);
                        seDlg.Conditions[1].DialogDescription = seDlg.Conditions[1].DialogDescription.Substring(0, seDlg.Conditions[1].DialogDescription.Length - 1);
                    }
                    else {
                        // Set explicitly to null rather than left alone, so the result depends
                        // only on this run's materials.
                        seDlg.Conditions[0].CondMethod = null;
                        seDlg.Conditions[1].CondMethod = null;
                    }


                    //ReihenhausNachweis nur nötig, wenn mehr als 2 Häuser im Baukörper vorhanden sind
                    if (!SEConditionsDIN_EN_1998_NA_DE.rowHouseCheckNeeded(b)) {
                        //Frage 9_7_6, Eigenschaften der Reihenhäuser
                        seDlg.Conditions[11].IsActive = false;
                    }
                    else {
                        // Condition 11 is set in both branches, so its state never carries over
                        // from an earlier run.
                        seDlg.Conditions[11].IsActive = true;
                    }

                    // The last condition is active only for confined masonry; plain masonry and
                    // any other value switch it off. The constructor and the settings dialog both
                    // set plain masonry.
                    if (Globals.masonryType == DIN_EN_1998_NA_DE_globals.MasonryType.masonry)
                    {
                        seDlg.Conditions[seDlg.Conditions.Count - 1].IsActive = false;
                    }
                    else if (Globals.masonryType == DIN_EN_1998_NA_DE_globals.MasonryType.confined_masonry)
                    {
                        seDlg.Conditions[seDlg.Conditions.Count - 1].IsActive = true;
                    }
                    else 
                    {
                        seDlg.Conditions[seDlg.Conditions.Count - 1].IsActive = false;
                    }


                    // Zones 1, 2 and 3 each put their own pair of values into the texts of
                    // conditions 6 and 7, and zone 2 uses separate templates for condition 6. Any
                    // other zone leaves those texts as they were.
                    if(((BuildingDIN_EN_1998_NA_DE_base)b).EQZone == 1)
                    {
                        seDlg.Conditions[6].DialogDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_a, "115");
                        seDlg.Conditions[7].DialogDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_b, "27");

                        seDlg.Conditions[6].ReportDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_report_9_5_a, "115");
                        seDlg.Conditions[7].ReportDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_report_9_5_b, "27");

                    }
                    else if (((BuildingDIN_EN_1998_NA_DE_base)b).EQZone == 2)
                    {
                        seDlg.Conditions[6].DialogDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_a_EQZ2, "150");
                        seDlg.Conditions[7].DialogDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_b, "18");

                        seDlg.Conditions[6].ReportDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_report_9_5_a_EQZ2, "150");
                        seDlg.Conditions[7].ReportDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_report_9_5_b, "18");

                    }
                    else if (((BuildingDIN_EN_1998_NA_DE_base)b).EQZone == 3)
                    {
                        seDlg.Conditions[6].DialogDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_a, "175");
                        seDlg.Conditions[7].DialogDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_question_9_5_b, "15");

                        seDlg.Conditions[6].ReportDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_report_9_5_a, "175");
                        seDlg.Conditions[7].ReportDescription = string.Format(Text_DIN_EN_1998_NA_DE_basics.SECond_report_9_5_b, "15");
                    }
                    


                    // Removes the last entry of each list, which must still be the temporary
                    // counter and material added above.
                    Basics.usedMaterialTypes.RemoveAt(Basics.usedMaterialTypes.Count - 1);
                    Basics.matLists.materials.RemoveAt(Basics.matLists.materials.Count - 1);

                    b.floors[0].findMaxValues();


                    DialogResult drWall = DialogResult.None;
                    bool bInfoCalcMbSfk2 = false;
                    // Collects the names of supporting walls whose stone strength equals the sfk2
                    // status, comma-separated; two matching walls A and B give "A, B".
                    StringBuilder sb = new StringBuilder();
                    foreach (Wall w in bc.floors[0].walls) {
                        if (w.IsSupporting && (int)Wall.sfkstatus.sfk2 == w.StoneStrength) {
                            bInfoCalcMbSfk2 = true;
                            if (sb.Length != 0) {
                                sb.AppendFormat(", {0}", w.NameText);
                            } else {
                                sb.AppendFormat("{0}", w.NameText);
                            }
                        }
                    }
                    // If any such wall exists, the user must answer Yes to continue; with none,
                    // the check goes on without asking.
                    if (bInfoCalcMbSfk2) {
                        drWall = XtraMessageBox.Show(string.Format(Text_DIN_EN_1998_NA_DE_konstruktiv.Question_SE_SFK2_no_calc, sb.ToString()),
                                                Text_DIN_EN_1998_NA_DE_common.QuestHeader_SE_SFK2,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question);
                    }
                    else {
                        drWall = DialogResult.Yes;
                    }
                    // Any answer other than Yes ends the run with false, leaving _resultsAvailable
                    // false.
                    if (drWall != DialogResult.Yes) {
                        return false;
                    }

                    // Clears user comments left from a previous run before the dialog is shown.
                    foreach (Condition con in seConditions) {
                        con.UserComment = string.Empty;
                    }

                    DialogResult dr = seDlg.ShowDialog();
                    // The completion flag is copied whatever the dialog result is.
                    simpleEvidenceCompleted = seDlg.evidenceCompleted;

                    // Only DialogResult.No counts as finishing the check here; any other result
                    // returns false with no results flagged.
                    if (dr != DialogResult.No) {
                        return false;
                    }
                    _resultsAvailable = true;
                    return true;
                }
                return false;

            }
            catch (Exception) {
                // Any exception inside the try block yields false.
                return false;
            }
            finally {
                // Runs on every exit, including the early returns above.
                if (seDlg != null) {
                    seDlg.Dispose();
                }
            }
        }

        /// <summary>
        /// Errors while building or adding the subreport are swallowed, so the report is produced
        /// without this page.
        /// </summary>
        public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_EqData_konstr subReport = new CustomReport_EqData_konstr(cr);
                subReport.FillEqDataNew();
                cr.AddSubreport(subReport, rgs.pageBreak);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Same pattern as the data page: an error leaves the help page out of the report.
        /// </summary>
        public override void CreateHelpPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_Help_DIN_EN_NA_konstr subReport = new CustomReport_Help_DIN_EN_NA_konstr();
                subReport.FillHelpTable();
                cr.AddSubreport(subReport, rgs.pageBreak);
            } catch (Exception) {
            }
        }

    }
}
