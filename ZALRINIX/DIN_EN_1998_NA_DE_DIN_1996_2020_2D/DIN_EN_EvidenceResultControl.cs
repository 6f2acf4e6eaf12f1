/*
 * Shows the results of masonry wall evidence checks in tabbed tables, with one tab group for
 * earthquake and one for wind, plus a drawing of failed walls and an effective-length table. The
 * full constructor fills every floor combo and then selects floor 0 in each. Each selection raises
 * SelectedIndexChanged, and that handler rebuilds its own DataTable in dataSetEq or dataSetWind
 * from the supporting walls of the chosen floor. Each NodeCellStyle handler colours only the ratio
 * column of its tree list: green for values from 0 to 1, red for anything else. The fields b and
 * norm must be set before any handler runs. The parameterless constructor leaves them unset and
 * leaves the combos empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using ZALRINIX.Properties;
using DevExpress.XtraEditors.Filtering;
using DIN_EN_1998_NA_DE_basics;
using static ZALRINIX.DIN_EN_1998_NA_DE_basics;


namespace ZALRINIX
{
    public partial class DIN_EN_EvidenceResultControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Building whose floors feed every combo and table. It is set once by the full constructor
        /// and read by every SelectedIndexChanged handler and by InitEffectiveLength.
        /// </summary>
        Building b;
        /// <summary>
        /// Rows for the effective-length tree list. InitEffectiveLength clears and refills it, then
        /// binds it as that list's DataSource.
        /// </summary>
        List<wallDataLength> data = new List<wallDataLength>();
        /// <summary>
        /// Norm passed to the constructor. Its Globals decide which optional tabs show and which
        /// note text InitEffectiveLength uses. The earthquake and wind activation flags are read
        /// from Global.norm instead.
        /// </summary>
        DIN_EN_1998_NA_DE_DIN_1996_2D norm;
        /// <summary>
        /// Building slenderness read in InitEffectiveLength and copied into the lambdaMax of every
        /// row.
        /// </summary>
        int slenderness;

        /// <summary>
        /// Builds and scales the controls but sets no building, norm or combo items, so no table is
        /// ever filled through this constructor.
        /// </summary>
        public DIN_EN_EvidenceResultControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the controls it receives already exist.
            Global.SetScale(this);
        }
        /// <summary>
        /// Fills one "Stockwerk n" item per floor into every combo and selects the first floor
        /// everywhere, which fills all tables. It then sets the two summary texts and decides which
        /// tabs and notes are visible. Any exception is caught at the end and shown in a message
        /// box, and the remaining steps are skipped.
        /// </summary>
        public DIN_EN_EvidenceResultControl(Building b, Options options, string descEQ, string descWind, int elemSize, bool useTorsionFactor, DIN_EN_1998_NA_DE_DIN_1996_2D norm)
        {
            InitializeComponent();
            Global.SetScale(this);
            try
            {
                this.b = b;
                this.norm = norm;
                // The combos are cleared before filling, so each one holds exactly one entry per
                // floor and entry i matches b.floors[i].
                comboBoxEditFailedFloor.Properties.Items.Clear();
                comboBoxEditNormalForce.Properties.Items.Clear();
                comboBoxEditNormalForceMiddle.Properties.Items.Clear();
                comboBoxEditShearForceBottom.Properties.Items.Clear();
                comboBoxEditShearForceMiddle.Properties.Items.Clear();
                comboBoxEditLagerfugen.Properties.Items.Clear();
                comboBoxEditRanddehnungBottom.Properties.Items.Clear();
                comboBoxEditRanddehnungMiddle.Properties.Items.Clear();
                comboBoxEditNormalForceWind.Properties.Items.Clear();
                comboBoxEditNormalForceMiddleWind.Properties.Items.Clear();
                comboBoxEditShearForceBottomWind.Properties.Items.Clear();
                comboBoxEditFugenversagenWind.Properties.Items.Clear();
                comboBoxEditRanddehnungBottomWind.Properties.Items.Clear();
                comboBoxEditRanddehnungMiddleWind.Properties.Items.Clear();
                // Entry i is labelled i + 1. The first floor shows as Stockwerk 1 but has
                // SelectedIndex 0, and the handlers use SelectedIndex directly as an index into
                // b.floors.
                for (int i = 0; i < b.floors.Count; i++)
                {
                    this.comboBoxEditFailedFloor.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditNormalForce.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditNormalForceMiddle.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditShearForceBottom.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditShearForceMiddle.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditLagerfugen.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditRanddehnungBottom.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditRanddehnungMiddle.Properties.Items.Add("Stockwerk " + (i + 1).ToString());

                    this.comboBoxEditNormalForceWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditNormalForceMiddleWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditShearForceBottomWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditFugenversagenWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditRanddehnungBottomWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    this.comboBoxEditRanddehnungMiddleWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                }
                // The paint control is initialised before comboBoxEditFailedFloor gets its first
                // index, so the CurFloor value set by that index change reaches an initialised
                // control.
                this.failedWallsPaintControl1.InitControlVals(b, options, elemSize, true);
                // Setting SelectedIndex raises SelectedIndexChanged, so these lines fill every
                // table with floor 0 data. A handler that fails swallows its exception and leaves
                // its table partly or wholly empty. The shear-force-middle handler is the
                // exception: it rethrows, so its failure propagates to the catch at the end of
                // this constructor and skips all remaining setup.
                this.comboBoxEditFailedFloor.SelectedIndex = 0;
                this.comboBoxEditNormalForce.SelectedIndex = 0;
                this.comboBoxEditNormalForceMiddle.SelectedIndex = 0;
                this.comboBoxEditShearForceBottom.SelectedIndex = 0;
                this.comboBoxEditShearForceMiddle.SelectedIndex = 0;
                this.comboBoxEditLagerfugen.SelectedIndex = 0;
                this.comboBoxEditRanddehnungBottom.SelectedIndex = 0;
                this.comboBoxEditRanddehnungMiddle.SelectedIndex = 0;
                this.comboBoxEditNormalForceWind.SelectedIndex = 0;
                this.comboBoxEditNormalForceMiddleWind.SelectedIndex = 0;
                this.comboBoxEditShearForceBottomWind.SelectedIndex = 0;
                this.comboBoxEditFugenversagenWind.SelectedIndex = 0;
                this.comboBoxEditRanddehnungBottomWind.SelectedIndex = 0;
                this.comboBoxEditRanddehnungMiddleWind.SelectedIndex = 0;

                // Both flags start false and only ever become true, so a single failed evidence
                // anywhere in the building turns its summary text into the failure message.
                bool isEqFail = false, isWindFail = false;
                // Any wall with licensed masonry on any floor sets this flag, whether or not the
                // wall is supporting. The flag decides whether the licensed-product notes show.
                bool isLicenced = false;
                foreach (Floor floor in b.floors)
                {
                    foreach (Wall wall in floor.walls)
                    {
                        if (wall.Material is MaterialLicencedMasonryDIN_EN)
                            isLicenced = true;
                        // nv is only dereferenced inside the next branch, which is limited to
                        // supporting common-masonry walls.
                        DIN_EN_CompSpecifics_Wall nv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            foreach (EvidenceStatus eS in nv.wallEvidences)
                            {
                                // An evidence counts as failed only when accomplished is true and
                                // provided is false. Any other combination never affects either
                                // summary.
                                if (eS.accomplished && !eS.provided)
                                {
                                    // Earthquake ids are considered only while
                                    // Global.norm.EqActivated is set, so a deactivated check
                                    // cannot turn the summary red. Exactly six ids count here; any
                                    // other id is ignored.
                                    if (Global.norm.EqActivated)
                                    {
                                        if (eS.evidenceId == "NormalForceFootEq")
                                        {
                                            isEqFail = true;
                                        }
                                        else if (eS.evidenceId == "NormalForceMiddleEq")
                                        {
                                            isEqFail = true;
                                        }
                                        else if (eS.evidenceId == "ShearForceFootEq")
                                        {
                                            isEqFail = true;
                                        }
                                        else if (eS.evidenceId == "EdgeStrainFootEq")
                                        {
                                            isEqFail = true;
                                        }
                                        else if (eS.evidenceId == "EdgeStrainMiddleEq")
                                        {
                                            isEqFail = true;
                                        }
                                        else if (eS.evidenceId == "ShearForceMiddleEqFuge")
                                        {
                                            isEqFail = true;
                                        }
                                    }
                                    // The wind side works the same way with five ids. It has a
                                    // single edge-strain id, against two on the earthquake side.
                                    if (Global.norm.WindActivated)
                                    {
                                        if (eS.evidenceId == "NormalForceFootWind")
                                        {
                                            isWindFail = true;
                                        }
                                        else if (eS.evidenceId == "NormalForceMiddleWind")
                                        {
                                            isWindFail = true;
                                        }
                                        else if (eS.evidenceId == "ShearForceFootWind")
                                        {
                                            isWindFail = true;
                                        }
                                        else if (eS.evidenceId == "EdgeStrainWind")
                                        {
                                            isWindFail = true;
                                        }
                                        else if (eS.evidenceId == "ShearForceMiddleWindFuge")
                                        {
                                            isWindFail = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Only the text is chosen here. Whether the label is visible is decided later by
                // SetEqPages.
                if (isEqFail)
                {
                    this.labelControlEvidenceResult.Text = Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceFailed_Msg;
                }
                else
                {
                    this.labelControlEvidenceResult.Text = Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceCompleted_Msg;
                }

                // The text is chosen here, but SetWindPages decides later whether this label is
                // visible at all.
                if (isWindFail)
                {
                    this.labelControlEvidenceWindResult.Text = Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceWindFailed_Msg;
                }
                else
                {
                    this.labelControlEvidenceWindResult.Text = Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceWindCompleted_Msg;
                }

                // With gammaMVorgabe both earthquake edge-strain pages are hidden, and any other
                // method shows them. The wind edge-strain pages are not touched here.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.gammaMVorgabe)
                {
                    xtraTabPageRanddehnungBottom.PageVisible = false;
                    xtraTabPageRanddehnungMiddle.PageVisible = false;
                }
                else
                {
                    xtraTabPageRanddehnungBottom.PageVisible = true;
                    xtraTabPageRanddehnungMiddle.PageVisible = true;
                }
                // This visibility is overwritten further down by the initFugenEvidence result,
                // which also yields hidden pages for gammaMnach1996.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.gammaMnach1996)
                {
                    xtraTabPageFugenversagen.PageVisible = false;
                    xtraTabPageFugenversagenWind.PageVisible = false;
                }
                else
                {
                    xtraTabPageFugenversagen.PageVisible = true;
                    xtraTabPageFugenversagenWind.PageVisible = true;
                }
                // The earthquake shear-force-middle page is hidden in every case, yet its table is
                // still filled by the index change above.
                xtraTabPageShearForceMiddle.PageVisible = false;

                // These calls only switch the two parent tabs and the summary labels. They come
                // after the per-method settings, so the inner page visibility is already set when
                // a parent tab appears.
                SetEqPages();
                SetWindPages();

                // Without licensed material the three notes are hidden. Each shear-force tree list
                // grows by its note's height plus 5 pixels to take over the freed space; for
                // example, a note 20 high adds 25.
                if (!isLicenced)
                {
                    this.labelControlLicNoteEq.Visible = false;
                    this.labelControlLicNoteEqMiddle.Visible = false;
                    this.labelControlLicNoteWind.Visible = false;
                    this.treeListShearForceBottom.Height = this.treeListShearForceBottom.Height + this.labelControlLicNoteEq.Height + 5;
                    this.treeListShearForceMiddle.Height = this.treeListShearForceMiddle.Height + this.labelControlLicNoteEqMiddle.Height + 5;
                    this.treeListShearForceBottomWind.Height = this.treeListShearForceBottomWind.Height + this.labelControlLicNoteWind.Height + 5;
                }
                else
                {
                    // With licensed material the notes keep their designer layout and all three
                    // receive the same shared note text.
                    this.labelControlLicNoteEq.Text = Text_DIN_EN_1998_NA_DE_common.LicencedProductNote;
                    this.labelControlLicNoteEqMiddle.Text = Text_DIN_EN_1998_NA_DE_common.LicencedProductNote;
                    this.labelControlLicNoteWind.Text = Text_DIN_EN_1998_NA_DE_common.LicencedProductNote;
                }


                // Runs after the visibility setup. It may hide its own page, and otherwise fills
                // the effective-length table from the ground floor.
                InitEffectiveLength();

                // The loop runs only when the resistance method is not gammaMnach1996, so that
                // method always ends with both joint-failure pages hidden.
                bool initFugenEvidence = false;
                if (norm.Globals.ResistenceMethod != DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.gammaMnach1996)
                {
                    foreach (Floor floor in b.floors)
                    {
                        foreach (Wall wall in floor.walls)
                        {
                            if ((wall.Material is MaterialCommonMasonryDIN_EN && ((MaterialCommonMasonryDIN_EN)wall.Material).ElementMasonry) && wall.IsSupporting && (wall.Material is MaterialCommonMasonryDIN_EN && !((MaterialCommonMasonryDIN_EN)wall.Material).ButtJointMortared) &&
                            (Convert.ToDouble(wall.Material[Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(wall.Material[Text_NoTranslation.MaterialProperty_Elementlaenge])))
                            {
                                initFugenEvidence = true;
                            }
                        }
                    }
                }
                // One flag drives both the earthquake and the wind joint-failure pages, so they
                // always show or hide together.
                if (initFugenEvidence)
                {
                    xtraTabPageFugenversagen.PageVisible = true;
                    xtraTabPageFugenversagenWind.PageVisible = true;
                }
                else
                {
                    xtraTabPageFugenversagen.PageVisible = false;
                    xtraTabPageFugenversagenWind.PageVisible = false;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The control keeps whatever state was
                // reached before the failure.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows or hides the earthquake results tab together with its summary label on the
        /// failed-walls page, following Global.norm.EqActivated. Any exception is swallowed and
        /// leaves the visibility as it was.
        /// </summary>
        private void SetEqPages()
        {
            try
            {
                if (Global.norm.EqActivated)
                {
                    this.xtraTabPageEqResults.PageVisible = true;
                    this.labelControlEvidenceResult.Visible = true;
                }
                else
                {
                    this.xtraTabPageEqResults.PageVisible = false;
                    this.labelControlEvidenceResult.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Shows or hides the wind results tab and its summary label, following
        /// Global.norm.WindActivated. Any exception is swallowed, as in SetEqPages.
        /// </summary>
        private void SetWindPages()
        {
            try
            {
                if (Global.norm.WindActivated)
                {
                    this.xtraTabPageWindEvidence.PageVisible = true;
                    this.labelControlEvidenceWindResult.Visible = true;
                }
                else
                {
                    this.xtraTabPageWindEvidence.PageVisible = false;
                    this.labelControlEvidenceWindResult.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the effective-length tab from the walls of b.floors[0] only, with one row per
        /// supporting common-masonry wall. The fail note shows when at least one of those walls has
        /// bLengthFailed set. Walls on higher floors are never listed.
        /// </summary>
        void InitEffectiveLength()
        {
            try
            {
                // With the reduced length check switched off, the page is hidden and the method
                // returns before touching data or slenderness.
                if (!Global.useReducedLengthCheck)
                {
                   this.xtraTabPageEffectiveLength.PageVisible = false;
                    return;
                }
                // This is a direct cast. A building of another type throws InvalidCastException,
                // and the empty catch leaves the tab visible but unfilled.
                slenderness = ((BuildingDIN_EN_1998_NA_DE_base)b).Slenderness;
               
                bool bLengthFailed = false;

                // Cleared first, so a repeated call does not append duplicate rows to the bound
                // list.
                this.data.Clear();
                foreach (Wall wall in b.floors[0].walls)
                {
                    if (wall.Material is MaterialCommonMasonryDIN_EN && wall.IsSupporting)
                    {
                        wallDataLength wd = new wallDataLength();
                        wd.wallName = wall.NameText;
                        // Every value comes from the wall's CalcVals through a direct cast. A wall
                        // whose CalcVals has another type throws, which stops the loop and leaves
                        // the table unbound.
                        wd.h_k = ((DIN_EN_CompSpecifics_Wall)wall.CalcVals).h_k;
                        wd.rho = ((DIN_EN_CompSpecifics_Wall)wall.CalcVals).rho;
                        wd.bLength = ((DIN_EN_CompSpecifics_Wall)wall.CalcVals).bLength;
                        wd.bLengthFailed = ((DIN_EN_CompSpecifics_Wall)wall.CalcVals).bLengthFailed;
                        if (((DIN_EN_CompSpecifics_Wall)wall.CalcVals).bLengthFailed)
                        {
                            bLengthFailed = true;
                        }
                        wd.bracingCount = ((DIN_EN_CompSpecifics_Wall)wall.CalcVals).bracingCount;
                        wd.origBracingCount = ((DIN_EN_CompSpecifics_Wall)wall.CalcVals).origBracingCount;
                        // The wall width is what the table shows as t_ef.
                        wd.t_ef = wall.Width;
                        // Every row gets the same building-wide slenderness.
                        wd.lambdaMax = slenderness;
                        this.data.Add(wd);
                    }
                }
                // The tree list columns bind by the field names WallName, H_k, BLength,
                // BracingCount, OrigBracingCount, T_ef, Hk_tef and LambdaMax, which are looked up
                // on each list item.
                this.treeListWallData.DataSource = this.data;
                // Makes the tree list re-read the list contents after binding, so a repeated call
                // that rebinds the same List instance still shows the new rows.
                this.treeListWallData.RefreshDataSource();

                // The note text depends on the effective-length method. For any method other than
                // these two, the label keeps its text from the resources.
                if(norm.Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.gamm1996)
                {
                    this.labelControlNote.Text = "Die Bestimmung der Knicklänge erfolgt nach DIN EN 1996-1-1 5.5.1.2 und unter Annahme einer Auflagertiefe a von mindestens 2/3 der Wanddicke. Wird die ausgesteifte Wand durch Schlitze und/oder Aussparungen geschwächt, so sollte nach DIN EN 1996-1-1 5.5.1.2(8) entweder die Restwanddicke oder ein nicht gehaltener Rand angenommen werden.";
                }
                else if (norm.Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.nach1996DE)
                {
                    this.labelControlNote.Text = "Die Bestimmung der Knicklänge erfolgt nach DIN EN 1996-1-1/NA NCI zu 5.5.1.2. Dabei werden folgende Auflagertiefen a vorausgesetzt: a ≥ 100 mm für t < 125 mm und a ≥ 2/3 t für t ≥ 125 mm. Wird die ausgesteifte Wand durch Schlitze und/oder Aussparungen geschwächt, so sollte nach DIN EN 1996-1-1 5.5.1.2(8) entweder die Restwanddicke oder ein nicht gehaltener Rand angenommen werden.";
                }

                // The fail note shows if any listed wall failed the length check, and hides
                // otherwise.
                if (bLengthFailed)
                {
                    this.labelControlFailNote.Visible = true;
                }
                else
                {
                    this.labelControlFailNote.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Switches the failed-walls drawing to the chosen floor. Index -1, meaning no selection,
        /// is ignored.
        /// </summary>
        private void comboBoxEditFailedFloor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditFailedFloor.SelectedIndex;
                if (index > -1)
                {
                    this.failedWallsPaintControl1.CurFloor = index;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the earthquake NormalForce table, Tables[0] by its position in dataSetEq, for
        /// the chosen floor. BeginUpdate and EndUpdate keep the tree list from redrawing for every
        /// added row.
        /// </summary>
        private void comboBoxEditNormalForce_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditNormalForce.SelectedIndex;
                if (index > -1)
                {
                    this.treeListNormalForce.BeginUpdate();
                    // Clear removes the previous floor's rows. Without it, rows from several
                    // floors would pile up in one table.
                    this.dataSetEq.Tables[0].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        // Only supporting common-masonry walls get a row, the same filter the
                        // constructor uses for the summary.
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;

                            // Values go in the order Wall, N_Rd, N_Ed, N_Rd_N_Ed. The last value
                            // is stress over resistance, e.g. 120 / 150 = 0.8. A zero resistance
                            // gives Infinity or NaN under double arithmetic, and the style handler
                            // paints both red.
                            this.dataSetEq.Tables[0].Rows.Add(new object[] { "Wand " + wall.NameText, cv.resist_EQ.MaxNormalForceFoot, cv.stress_EQ.NormalForceFoot, cv.stress_EQ.NormalForceFoot / cv.resist_EQ.MaxNormalForceFoot });
                        }
                    }
                    this.treeListNormalForce.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Colours only the ratio column: values from 0 to 1 inclusive are green and all others
        /// red. For example, 0.8 is green, while 1.02 and -0.1 are red. NaN fails both comparisons,
        /// so it is red too.
        /// </summary>
        private void treeListNormalForce_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.colN_Rd_N_Ed)
                {
                    // The (double) cast unboxes the cell value. A cell that holds no double
                    // throws, and the catch leaves the default colour.
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the earthquake ShearForceBottom table, Tables[1], for the chosen floor from
        /// foot shear resistance and stress. It uses the same filter and update bracketing as the
        /// normal-force handler.
        /// </summary>
        private void comboBoxEditShearForceBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditShearForceBottom.SelectedIndex;
                if (index > -1)
                {
                    this.treeListShearForceBottom.BeginUpdate();
                    this.dataSetEq.Tables[1].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                            // The ratio is V_Ed over V_Rd, e.g. 30 / 40 = 0.75, and goes into
                            // column V_Ed_V_Rd.
                            this.dataSetEq.Tables[1].Rows.Add(new object[] { "Wand " + wall.NameText, cv.resist_EQ.MaxShearForceFoot, cv.stress_EQ.ShearForceFoot, cv.stress_EQ.ShearForceFoot / cv.resist_EQ.MaxShearForceFoot });
                        }
                    }
                    this.treeListShearForceBottom.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Applies the same green/red rule as the normal-force list to colV_Ed_V_Rd.
        /// </summary>
        private void treeListShearForceBottom_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.colV_Ed_V_Rd)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to colV_Ed_V_Rd1. Its page is hidden by the constructor,
        /// but the list is still styled when drawn.
        /// </summary>
        private void treeListShearForceMiddle_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.colV_Ed_V_Rd1)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills Tables[2], ShearForceMiddle, with the middle shear resistance and stress of each
        /// supporting common-masonry wall.
        /// </summary>
        private void comboBoxEditShearForceMiddle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditShearForceMiddle.SelectedIndex;
                if (index > -1)
                {
                    this.treeListShearForceMiddle.BeginUpdate();
                    this.dataSetEq.Tables[2].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                            this.dataSetEq.Tables[2].Rows.Add(new object[] { "Wand " + wall.NameText, cv.resist_EQ.MaxShearForceMiddle, cv.stress_EQ.ShearForceMiddle, cv.stress_EQ.ShearForceMiddle / cv.resist_EQ.MaxShearForceMiddle });
                        }
                    }
                    this.treeListShearForceMiddle.EndUpdate();
                }
            }
            catch (Exception)
            {
                // Unlike the other handlers, this one rethrows, so a failure reaches whoever
                // changed the selection. During construction that is the constructor's catch,
                // which shows the message and skips the rest of the setup.
                throw;
            }
        }

        /// <summary>
        /// Fills Tables[3], Lagerfugen, only for walls that pass the same joint test the
        /// constructor uses to show this page. The resistance is V_Rdlt_NA23_Middle and the stress
        /// is the middle shear force.
        /// </summary>
        private void comboBoxEditLagerfugen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditLagerfugen.SelectedIndex;
                if (index > -1)
                {
                    this.treeListLagerfugen.BeginUpdate();
                    this.dataSetEq.Tables[3].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && (wall.Material is MaterialCommonMasonryDIN_EN && ((MaterialCommonMasonryDIN_EN)wall.Material).ElementMasonry && !((MaterialCommonMasonryDIN_EN)wall.Material).ButtJointMortared) &&
                            (Convert.ToDouble(wall.Material[Text_NoTranslation.MaterialProperty_Elementhoehe]) > Convert.ToDouble(wall.Material[Text_NoTranslation.MaterialProperty_Elementlaenge])))
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                            this.dataSetEq.Tables[3].Rows.Add(new object[] { "Wand " + wall.NameText, cv.resist_EQ.V_Rdlt_NA23_Middle, cv.stress_EQ.ShearForceMiddle, cv.stress_EQ.ShearForceMiddle / cv.resist_EQ.V_Rdlt_NA23_Middle });
                        }
                    }
                    this.treeListLagerfugen.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to colV_Ed_V_Rd2.
        /// </summary>
        private void treeListLagerfugen_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.colV_Ed_V_Rd2)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills Tables[4], RanddehnungBottom. Walls whose eps_D is NaN are left out, so this table
        /// can hold fewer rows than the normal-force table for the same floor.
        /// </summary>
        private void comboBoxEditRanddehnungBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditRanddehnungBottom.SelectedIndex;
                if (index > -1)
                {
                    this.treeListRanddehnungBottom.BeginUpdate();
                    this.dataSetEq.Tables[4].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                            if (!double.IsNaN(cv.resist_EQ.eps_D))
                            {
                                // Columns are Wall, e, lw6, eps_d, eps_r and eps_r_eps_max. lw6 is
                                // wall.Length / 100 / 6, so 600 gives 1.0. The last value is eps_R
                                // / 0.0001: 0.00008 gives 0.8 (green) and 0.00012 gives 1.2 (red).
                                this.dataSetEq.Tables[4].Rows.Add(new object[] { "Wand " + wall.NameText, cv.resist_EQ.excentricityFoot, wall.Length / 100.0 / 6.0, cv.resist_EQ.eps_D, cv.resist_EQ.eps_R, cv.resist_EQ.eps_R / 0.0001 });
                            }
                        }
                    }
                    this.treeListRanddehnungBottom.EndUpdate();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Middle-section counterpart of the handler above. It fills Tables[5] from
        /// excentricityMiddle and the _middle strains, skipping walls whose eps_D_middle is NaN.
        /// </summary>
        private void comboBoxEditRanddehnungMiddle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditRanddehnungMiddle.SelectedIndex;
                if (index > -1)
                {
                    this.treeListRanddehnungMiddle.BeginUpdate();
                    this.dataSetEq.Tables[5].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                            if (!double.IsNaN(cv.resist_EQ.eps_D_middle))
                            {
                                this.dataSetEq.Tables[5].Rows.Add(new object[] { "Wand " + wall.NameText, cv.resist_EQ.excentricityMiddle, wall.Length / 100.0 / 6.0, cv.resist_EQ.eps_D_middle, cv.resist_EQ.eps_R_middle, cv.resist_EQ.eps_R_middle / 0.0001 });
                            }
                        }
                    }
                    this.treeListRanddehnungMiddle.EndUpdate();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Applies the same green/red rule to coleps_r_eps_max, so the colour shows whether eps_R
        /// is within 0.0001.
        /// </summary>
        private void treeListRanddehnungBottom_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.coleps_r_eps_max)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to coleps_r_eps_max1 for the middle section.
        /// </summary>
        private void treeListRanddehnungMiddle_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.coleps_r_eps_max1)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills Tables[6], NormalForceMiddle. That table is added last to dataSetEq, so its index
        /// is 6 even though its tab comes second.
        /// </summary>
        private void comboBoxEditNormalForceMiddle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditNormalForceMiddle.SelectedIndex;
                if (index > -1)
                {
                    this.treeListNormalForceMiddle.BeginUpdate();
                    this.dataSetEq.Tables[6].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;

                            this.dataSetEq.Tables[6].Rows.Add(new object[] { "Wand " + wall.NameText, cv.resist_EQ.MaxNormalForceMiddle, cv.stress_EQ.NormalForceMiddle, cv.stress_EQ.NormalForceMiddle / cv.resist_EQ.MaxNormalForceMiddle });
                        }
                    }
                    this.treeListNormalForceMiddle.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to treeListColumnN_Rd_N_Ed_middle.
        /// </summary>
        private void treeListNormalForceMiddle_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnN_Rd_N_Ed_middle)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Wind counterpart of the earthquake normal-force handler. It uses the same filter and
        /// column order and writes dataSetWind.Tables[0] from the Resistances and RatedVals of
        /// cv.lcnf.
        /// </summary>
        private void comboBoxEditNormalForceWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditNormalForceWind.SelectedIndex;
                if (index > -1)
                {
                    this.treeListNormalForceWind.BeginUpdate();
                    this.dataSetWind.Tables[0].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;


                            this.dataSetWind.Tables[0].Rows.Add(new object[] { "Wand " + wall.NameText, cv.lcnf.Resistances.MaxNormalForceFoot, cv.lcnf.RatedVals.NormalForceFoot, cv.lcnf.RatedVals.NormalForceFoot / cv.lcnf.Resistances.MaxNormalForceFoot });
                        }
                    }
                    this.treeListNormalForceWind.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes dataSetWind.Tables[6], whose position matches the earthquake set, from the middle
        /// normal-force values of cv.lcnfm.
        /// </summary>
        private void comboBoxEditNormalForceMiddleWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditNormalForceMiddleWind.SelectedIndex;
                if (index > -1)
                {
                    this.treeListNormalForceMiddleWind.BeginUpdate();
                    this.dataSetWind.Tables[6].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;


                            this.dataSetWind.Tables[6].Rows.Add(new object[] { "Wand " + wall.NameText, cv.lcnfm.Resistances.MaxNormalForceMiddle, cv.lcnfm.RatedVals.NormalForceMiddle, cv.lcnfm.RatedVals.NormalForceMiddle / cv.lcnfm.Resistances.MaxNormalForceMiddle });
                        }
                    }
                    this.treeListNormalForceMiddleWind.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes dataSetWind.Tables[1] from the foot shear values of cv.lcsf, with the ratio V_Ed
        /// over V_Rd as in the earthquake table.
        /// </summary>
        private void comboBoxEditShearForceBottomWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditShearForceBottomWind.SelectedIndex;
                if (index > -1)
                {
                    this.treeListShearForceBottomWind.BeginUpdate();
                    this.dataSetWind.Tables[1].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;

                            this.dataSetWind.Tables[1].Rows.Add(new object[] { "Wand " + wall.NameText, cv.lcsf.Resistances.MaxShearForceFoot, cv.lcsf.RatedVals.ShearForceFoot, cv.lcsf.RatedVals.ShearForceFoot / cv.lcsf.Resistances.MaxShearForceFoot });
                        }
                    }
                    this.treeListShearForceBottomWind.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }
        }



        /// <summary>
        /// Writes dataSetWind.Tables[4]. Like the earthquake version, it skips walls with NaN eps_D
        /// and applies the same lw6 and 0.0001 divisions.
        /// </summary>
        private void comboBoxEditRanddehnungBottomWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditRanddehnungBottomWind.SelectedIndex;
                if (index > -1)
                {
                    this.treeListRanddehnungBottomWind.BeginUpdate();
                    this.dataSetWind.Tables[4].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                            if (!double.IsNaN(cv.lces.Resistances.eps_D))
                            {
                                this.dataSetWind.Tables[4].Rows.Add(new object[] { "Wand " + wall.NameText, cv.lces.Resistances.excentricityFoot, wall.Length / 100.0 / 6.0, cv.lces.Resistances.eps_D, cv.lces.Resistances.eps_R, cv.lces.Resistances.eps_R / 0.0001 });
                            }
                        }
                    }
                    this.treeListRanddehnungBottomWind.EndUpdate();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Writes dataSetWind.Tables[5] from the middle values of cv.lcesm. Its tab page is set
        /// invisible in the designer and nothing here turns it on, but the table is still filled.
        /// </summary>
        private void comboBoxEditRanddehnungMiddleWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditRanddehnungMiddleWind.SelectedIndex;
                if (index > -1)
                {
                    this.treeListRanddehnungMiddleWind.BeginUpdate();
                    this.dataSetWind.Tables[5].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting && wall.Material is MaterialCommonMasonryDIN_EN)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;
                            if (!double.IsNaN(cv.lcesm.Resistances.eps_D_middle))
                            {
                                this.dataSetWind.Tables[5].Rows.Add(new object[] { "Wand " + wall.NameText, cv.lcesm.Resistances.excentricityMiddle, wall.Length / 100.0 / 6.0, cv.lcesm.Resistances.eps_D_middle, cv.lcesm.Resistances.eps_R_middle, cv.lcesm.Resistances.eps_R_middle / 0.0001 });
                            }
                        }
                    }
                    this.treeListRanddehnungMiddleWind.EndUpdate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes dataSetWind.Tables[3]. Walls are chosen by IsSupporting and cv.fugeEvidence
        /// instead of the material and element-size test of the earthquake Lagerfugen handler.
        /// </summary>
        private void comboBoxEditFugenversagenWind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditFugenversagenWind.SelectedIndex;
                if (index > -1)
                {
                    this.treeListFugenversagenWind.BeginUpdate();
                    this.dataSetWind.Tables[3].Clear();
                    foreach (Wall wall in b.floors[index].walls)
                    {
                        if (wall.IsSupporting)
                        {
                            DIN_EN_CompSpecifics_Wall cv = wall.CalcVals as DIN_EN_CompSpecifics_Wall;

                            // Only walls with fugeEvidence set get a row, with the ratio taken
                            // from the middle shear values of cv.lcfuge.
                            if (cv.fugeEvidence)
                            {
                                this.dataSetWind.Tables[3].Rows.Add(new object[] { "Wand " + wall.NameText, cv.lcfuge.Resistances.V_Rdlt_NA23_Middle, cv.lcfuge.RatedVals.ShearForceMiddle, cv.lcfuge.RatedVals.ShearForceMiddle / cv.lcfuge.Resistances.V_Rdlt_NA23_Middle });
                            }
                        }
                    }
                    this.treeListFugenversagenWind.EndUpdate();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule as the earthquake lists to treeListColumnN_Rd_N_Ed_Wind.
        /// </summary>
        private void treeListNormalForceWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnN_Rd_N_Ed_Wind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to treeListColumnN_Rd_N_Ed_Middle_Wind.
        /// </summary>
        private void treeListNormalForceMiddleWind_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnN_Rd_N_Ed_Middle_Wind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to treeListColumnV_Ed_V_Rd_Wind.
        /// </summary>
        private void treeListShearForceBottomWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnV_Ed_V_Rd_Wind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to treeListColumnRanddehnungWind, so the colour again
        /// shows eps_R against 0.0001.
        /// </summary>
        private void treeListRanddehnungBottomWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnRanddehnungWind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to treeListColumnRanddehnungMiddleWind.
        /// </summary>
        private void treeListRanddehnungMiddleWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnRanddehnungMiddleWind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the same green/red rule to treeListColumnLagerfugenWind, the V_Ed_V_Rd column of
        /// the wind joint table.
        /// </summary>
        private void treeListFugenversagenWind_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Column == this.treeListColumnLagerfugenWind)
                {
                    if ((double)e.Node.GetValue(e.Column) >= 0 && (double)e.Node.GetValue(e.Column) <= 1.0)
                        e.Appearance.BackColor = System.Drawing.Color.Green;
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

    }
}
