/*
 * Builds a results panel for a building's masonry verification and sets up all of its state in the
 * constructor. Every floor-selection combo box gets one entry per floor, and each starts on the
 * first floor. The constructor then scans every wall's evidence statuses to choose the earthquake
 * and wind result messages. It shows or hides tab pages based on the norm's resistance method, the
 * norm's wind flag, any licensed masonry material, and the geometry of element masonry walls. Any
 * exception during this setup is shown in an error message box, and the control keeps whatever
 * state it had reached.
 */
using DIN_EN_1998_NA_DE_DIN_1996_2D;
using DIN_EN_1998_NA_DE_basics;
using EqZoneMap;
using ZALRINIX.Properties;
using PainterBasics;
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public partial class DIN_EN_EvidenceResultControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Building passed to the full constructor; its floors drive both the combo box entries and
        /// the wall scans.
        /// </summary>
        private Building b;
        /// <summary>
        /// Calculation concept whose Globals.ResistenceMethod and windActivated flag decide which
        /// result tabs are visible.
        /// </summary>
        private DIN_EN_1998_NA_DE_DIN_1996_2D norm;
        /// <summary>
        /// Starts at 0 for every instance; neither constructor changes it.
        /// </summary>
        private int slenderness = 0;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlResults;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFailedWalls;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEqResults;
        /// <summary>
        /// Data set behind the earthquake result tree lists, separate from dataSetWind, which holds
        /// the wind tables.
        /// </summary>
        private System.Data.DataSet dataSetEq;
        private FailedWallsPaintControl failedWallsPaintControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFailedFloor;
        private DevExpress.XtraEditors.LabelControl labelControlFailedFloor;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlEqEvidence;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNormalForce;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageShearForceBottom;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageShearForceMiddle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFugenversagen;
        private DevExpress.XtraTreeList.TreeList treeListNormalForce;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNormalForce;
        private DevExpress.XtraEditors.LabelControl labelControlNormalForce;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataTable dataTable2;
        private System.Data.DataTable dataTable3;
        private System.Data.DataTable dataTable4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWall;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colN_Rd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colN_Ed;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colN_Rd_N_Ed;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private DevExpress.XtraTreeList.TreeList treeListShearForceBottom;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Rd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed_V_Rd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWall1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditShearForceBottom;
        private DevExpress.XtraEditors.LabelControl labelControlShearForceBottom;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private DevExpress.XtraTreeList.TreeList treeListShearForceMiddle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Rd1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed_V_Rd1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWall2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditShearForceMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlShearForceMiddle;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private DevExpress.XtraTreeList.TreeList treeListLagerfugen;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Rd2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed_V_Rd2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLagerfugen;
        private DevExpress.XtraEditors.LabelControl labelControlLagerfugen;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRanddehnungBottom;
        private DevExpress.XtraTreeList.TreeList treeListRanddehnungBottom;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRanddehnungBottom;
        private DevExpress.XtraEditors.LabelControl labelControlRanddehnungBottom;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRanddehnungMiddle;
        private DevExpress.XtraTreeList.TreeList treeListRanddehnungMiddle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRanddehnungMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlRanddehnungMiddle;
        private System.Data.DataTable dataTable5;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataTable dataTable6;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private DevExpress.XtraTreeList.Columns.TreeListColumn cole;
        private DevExpress.XtraTreeList.Columns.TreeListColumn collw6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_d;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_r;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_r_eps_max;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn cole1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn collw61;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_d1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_r1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_r_eps_max1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        /// <summary>
        /// Shows one overall earthquake message, chosen in the constructor from the failed-evidence
        /// scan.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlEvidenceResult;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEffectiveLength;
        private DevExpress.XtraEditors.LabelControl labelControlFailNote;
        private DevExpress.XtraTreeList.TreeList treeListWallData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnbracingCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnorigBracingCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_ef;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_Ef_hk;
        private DevExpress.XtraEditors.LabelControl labelControlNote;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLambdaMax;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNormalForceMiddle;
        private DevExpress.XtraTreeList.TreeList treeListNormalForceMiddle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnN_Rd_N_Ed_middle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNormalForceMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlNormalForceMiddle;
        private System.Data.DataTable dataTable7;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWindEvidence;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlWindEvidence;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNormalForceWind;
        private DevExpress.XtraTreeList.TreeList treeListNormalForceWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnN_Rd_N_Ed_Wind;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNormalForceWind;
        private DevExpress.XtraEditors.LabelControl labelControlNormalForceWind;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNormalForceMiddleWind;
        private DevExpress.XtraTreeList.TreeList treeListNormalForceMiddleWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnN_Rd_N_Ed_Middle_Wind;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNormalForceMiddleWind;
        private DevExpress.XtraEditors.LabelControl labelControlNormalForceMiddleWind;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageShearForceBottomWind;
        private DevExpress.XtraTreeList.TreeList treeListShearForceBottomWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnV_Ed_V_Rd_Wind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditShearForceBottomWind;
        private DevExpress.XtraEditors.LabelControl labelControlShearForceBottomWind;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFugenversagenWind;
        private DevExpress.XtraTreeList.TreeList treeListFugenversagenWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLagerfugenWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn26;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFugenversagenWind;
        private DevExpress.XtraEditors.LabelControl labelControlFugenversagenWind;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRanddehnungBottomWind;
        private DevExpress.XtraTreeList.TreeList treeListRanddehnungBottomWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn27;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn28;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn29;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn30;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnRanddehnungWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn32;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRanddehnungBottomWind;
        private DevExpress.XtraEditors.LabelControl labelControlRanddehnungBottomWind;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRanddehnungMiddleWind;
        private DevExpress.XtraTreeList.TreeList treeListRanddehnungMiddleWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn33;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn34;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn35;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn36;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnRanddehnungMiddleWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn38;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRanddehnungMiddleWind;
        private DevExpress.XtraEditors.LabelControl labelControlRanddehnungMiddleWind;
        /// <summary>
        /// Data set behind the wind result tree lists, kept apart from the earthquake tables in
        /// dataSetEq.
        /// </summary>
        private System.Data.DataSet dataSetWind;
        private System.Data.DataTable dataTable8;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataColumn dataColumn34;
        private System.Data.DataColumn dataColumn35;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataTable dataTable9;
        private System.Data.DataColumn dataColumn37;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn40;
        private System.Data.DataTable dataTable10;
        private System.Data.DataColumn dataColumn41;
        private System.Data.DataColumn dataColumn42;
        private System.Data.DataColumn dataColumn43;
        private System.Data.DataColumn dataColumn44;
        private System.Data.DataTable dataTable11;
        private System.Data.DataColumn dataColumn45;
        private System.Data.DataColumn dataColumn46;
        private System.Data.DataColumn dataColumn47;
        private System.Data.DataColumn dataColumn48;
        private System.Data.DataTable dataTable12;
        private System.Data.DataColumn dataColumn49;
        private System.Data.DataColumn dataColumn50;
        private System.Data.DataColumn dataColumn51;
        private System.Data.DataColumn dataColumn52;
        private System.Data.DataColumn dataColumn53;
        private System.Data.DataColumn dataColumn54;
        private System.Data.DataTable dataTable13;
        private System.Data.DataColumn dataColumn55;
        private System.Data.DataColumn dataColumn56;
        private System.Data.DataColumn dataColumn57;
        private System.Data.DataColumn dataColumn58;
        private System.Data.DataColumn dataColumn59;
        private System.Data.DataColumn dataColumn60;
        private System.Data.DataTable dataTable14;
        private System.Data.DataColumn dataColumn61;
        private System.Data.DataColumn dataColumn62;
        private System.Data.DataColumn dataColumn63;
        private System.Data.DataColumn dataColumn64;
        /// <summary>
        /// Wind counterpart of labelControlEvidenceResult; it is hidden together with the wind tab
        /// when the norm has wind turned off.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlEvidenceWindResult;
        /// <summary>
        /// Licensed-product note under the earthquake shear force list; it is hidden, and its space
        /// is handed to the list, when no wall uses licensed masonry.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteEq;
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteEqMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteWind;

        /// <summary>
        /// Parameterless constructor that only builds the layout and applies scaling; b and norm
        /// stay null, and no combo box gets any entries.
        /// </summary>
        public DIN_EN_EvidenceResultControl()
        {
            // Must run before anything touches the controls, because it creates every control
            // field declared above.
            InitializeComponent();
            ZALRINIX.Global.SetScale(this);
        }


        /// <summary>
        /// Constructor for the evidence result view.
        /// </summary>
        /// <param name="b">The building</param>
        /// <param name="options">Settings of project</param>
        /// <param name="descEQ">Zone description</param>
        /// <param name="descWind">Area description</param>
        /// <param name="elemSize">Height of elements in lap joint</param>
        /// <param name="useTorsionFactor">Set this to signal that you want to use torsion factor in shear force verification (irrelevant for quick verification)</param>
        /// <param name="norm">Calculation concept</param>
        public DIN_EN_EvidenceResultControl(Building b, Options options, String descEQ, String descWind, int elemSize,
            bool useTorsionFactor, DIN_EN_1998_NA_DE_DIN_1996_2D norm)
        {
            // Layout creation and scaling come first, in the same order as the parameterless
            // constructor, so every control exists before the data is filled in.
            InitializeComponent();
            ZALRINIX.Global.SetScale(this);

            // Everything below sits in one try block, so a failure at any step stops the remaining
            // steps. The error is then reported in a message box instead of propagating to the
            // caller.
            try
            {
                // Building and norm are kept in fields so that the instance can reach them after
                // construction.
                this.b = b;
                this.norm = norm;

                // Lists are cleared before filling so that each combo box holds exactly one entry
                // per floor, even if the layout step already placed items in it.
                this.comboBoxEditFailedFloor.Properties.Items.Clear();

                //Equake Base floor, standard floor
                this.comboBoxEditNormalForce.Properties.Items.Clear();

                //Equake Middle floor, last floor
                this.comboBoxEditNormalForceMiddle.Properties.Items.Clear();

                //Equake Base floor, standard floor
                this.comboBoxEditShearForceBottom.Properties.Items.Clear();

                //Equake Middle floor, last floor
                this.comboBoxEditShearForceMiddle.Properties.Items.Clear();

                //Equake joint failure, all floors
                this.comboBoxEditLagerfugen.Properties.Items.Clear();

                //Equake span work bottom
                this.comboBoxEditRanddehnungBottom.Properties.Items.Clear();

                //Equake span work middle
                this.comboBoxEditRanddehnungMiddle.Properties.Items.Clear();

                //Wind 
                //Base floor, standard floor
                this.comboBoxEditNormalForceWind.Properties.Items.Clear();

                //Middle floor, last floor
                this.comboBoxEditNormalForceMiddleWind.Properties.Items.Clear();

                //Base floor, standard floor
                this.comboBoxEditShearForceBottomWind.Properties.Items.Clear();

                //Joint failure, alll floors
                this.comboBoxEditFugenversagenWind.Properties.Items.Clear();

                //Span work bottom
                this.comboBoxEditRanddehnungBottomWind.Properties.Items.Clear();

                //Span work middle
                this.comboBoxEditRanddehnungMiddleWind.Properties.Items.Clear();

                // One entry per floor, labelled "Stockwerk" plus a 1-based number, so entry index
                // i always matches b.floors[i]. With three floors, every combo box gets "Stockwerk
                // 1" to "Stockwerk 3" at indices 0 to 2. All fourteen combo boxes receive the same
                // entries in the same order.
                for (int i = 0; i < b.floors.Count; i++)
                {
                    this.comboBoxEditFailedFloor.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Equake Base floor, standard floor
                    this.comboBoxEditNormalForce.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Equake Middle floor, last floor
                    this.comboBoxEditNormalForceMiddle.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Equake Base floor, standard floor
                    this.comboBoxEditShearForceBottom.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Equake Middle floor, last floor
                    this.comboBoxEditShearForceMiddle.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Equake joint failure, all floor
                    this.comboBoxEditLagerfugen.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Equake span work bottom
                    this.comboBoxEditRanddehnungBottom.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Equake span work  middle
                    this.comboBoxEditRanddehnungMiddle.Properties.Items.Add("Stockwerk " + (i + 1).ToString());

                    //Wind
                    //Base floor, standard floor
                    this.comboBoxEditNormalForceWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Middle floor, last floor
                    this.comboBoxEditNormalForceMiddleWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Base floor, standard floor
                    this.comboBoxEditShearForceBottomWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Joint failure, all floors
                    this.comboBoxEditFugenversagenWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Span work bottom
                    this.comboBoxEditRanddehnungBottomWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                    //Span work middle
                    this.comboBoxEditRanddehnungMiddleWind.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
                }

                // The paint control receives the building, project options and element height
                // before its floor combo box gets a selection.
                this.failedWallsPaintControl1.InitControlVals(b, options, elemSize, true);
                // Every combo box starts on index 0, the first floor. This relies on the loop
                // above having added at least one entry, meaning the building has at least one
                // floor.
                this.comboBoxEditFailedFloor.SelectedIndex = 0;

                //Equake Base floor, standard floor
                this.comboBoxEditNormalForce.SelectedIndex = 0;
                //Equake Middle floor, last floor
                this.comboBoxEditNormalForceMiddle.SelectedIndex = 0;
                //Equake Base floor, standard floor
                this.comboBoxEditShearForceBottom.SelectedIndex = 0;
                //Equake Middle floor, last floor
                this.comboBoxEditShearForceMiddle.SelectedIndex = 0;
                //Equake joint failure, all floors
                this.comboBoxEditLagerfugen.SelectedIndex = 0;
                //Equake span work bottom
                this.comboBoxEditRanddehnungBottom.SelectedIndex = 0;
                //Equake span work middle
                this.comboBoxEditRanddehnungMiddle.SelectedIndex = 0;

                //Wind
                //Base floor, standard floor
                this.comboBoxEditNormalForceWind.SelectedIndex = 0;
                //Middle floor, last floor
                this.comboBoxEditNormalForceMiddleWind.SelectedIndex = 0;
                //Base floor, standard floor
                this.comboBoxEditShearForceBottomWind.SelectedIndex = 0;
                //Joint failure,alll floors
                this.comboBoxEditFugenversagenWind.SelectedIndex = 0;
                //Span work bottom
                this.comboBoxEditRanddehnungBottomWind.SelectedIndex = 0;
                //Span work middle
                this.comboBoxEditRanddehnungMiddleWind.SelectedIndex = 0;

                // Flags gathered over all floors and walls. One failing status anywhere is enough
                // to switch the matching summary message to its failed version.
                bool failedEvidenceExists = false;
                bool failedEvidenceWindExists = false;
                // Set when any wall, supporting or not, uses licensed masonry. It decides whether
                // the licensed-product notes are shown.
                bool foundLicencedPanel = false;

                // First pass over the building, which decides the two result messages and the
                // licensed-note flag together.
                foreach (Floor fl in b.floors)
                {
                    foreach (Wall w in fl.walls)
                    {
                        // This check comes before the supporting-wall filter below, so
                        // non-supporting walls with licensed material also turn on the notes.
                        if (w.Material is MaterialLicencedMasonryDIN_EN)
                        {
                            foundLicencedPanel = true;
                        }

                        // The wall's calculation values are read as the DIN EN wall type; their
                        // wallEvidences list holds one status per verification that was tracked
                        // for the wall.
                        DIN_EN_CompSpecifics_Wall cv = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                        // Only supporting walls of common DIN EN masonry count toward the summary.
                        // Licensed-masonry walls and non-supporting walls never change the two
                        // result messages.
                        if (w.IsSupporting && w.Material is MaterialCommonMasonryDIN_EN)
                        {
                            foreach (EvidenceStatus stat in cv.wallEvidences)
                            {
                                // A status counts as failed only when the check was carried out
                                // (accomplished) and not met (provided is false). Checks that were
                                // never carried out do not count as failures.
                                if (stat.accomplished && !stat.provided)
                                {
                                    // Earthquake evidence ids are matched as exact strings. A
                                    // status whose id is not among the six listed here leaves
                                    // failedEvidenceExists unchanged.
                                    if (stat.evidenceId == "NormalForceFootEq")
                                    {
                                        failedEvidenceExists = true;
                                    }
                                    else if (stat.evidenceId == "NormalForceMiddleEq")
                                    {
                                        failedEvidenceExists = true;
                                    }
                                    else if (stat.evidenceId == "ShearForceFootEq")
                                    {
                                        failedEvidenceExists = true;
                                    }
                                    else if (stat.evidenceId == "EdgeStrainFootEq")
                                    {
                                        failedEvidenceExists = true;
                                    }
                                    else if (stat.evidenceId == "EdgeStrainMiddleEq")
                                    {
                                        failedEvidenceExists = true;
                                    }
                                    else if (stat.evidenceId == "ShearForceMiddleEqFuge")
                                    {
                                        failedEvidenceExists = true;
                                    }

                                    //Wind
                                    if (stat.evidenceId == "NormalForceFootWind")
                                    {
                                        failedEvidenceWindExists = true;
                                    }
                                    else if (stat.evidenceId == "NormalForceMiddleWind")
                                    {
                                        failedEvidenceWindExists = true;
                                    }
                                    else if (stat.evidenceId == "ShearForceFootWind")
                                    {
                                        failedEvidenceWindExists = true;
                                    }
                                    else if (stat.evidenceId == "EdgeStrainWind")
                                    {
                                        failedEvidenceWindExists = true;
                                    }
                                    else if (stat.evidenceId == "ShearForceMiddleWindFuge")
                                    {
                                        failedEvidenceWindExists = true;
                                    }
                                }
                            }
                        }
                    }
                }

                //Earthquake
                if (failedEvidenceExists)
                {
                    // Message texts come from the DIN EN 1998/1996 resource class, so only the
                    // resource decides the wording.
                    this.labelControlEvidenceResult.Text = Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceFailed_Msg;
                }
                else
                {
                    this.labelControlEvidenceResult.Text = Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceCompleted_Msg;
                }

                //Wind
                if (failedEvidenceWindExists)
                {
                    this.labelControlEvidenceWindResult.Text = Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceWindFailed_Msg;
                }
                else
                {
                    this.labelControlEvidenceWindResult.Text = Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceWindCompleted_Msg;
                }

                // The Georgieva resistance method hides both edge-strain tabs, bottom and middle.
                // Every other method shows them. This affects only the earthquake pages; the wind
                // edge-strain pages are not touched here.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Georgieva)
                {
                    this.xtraTabPageRanddehnungBottom.PageVisible = false;
                    this.xtraTabPageRanddehnungMiddle.PageVisible = false;
                }
                else
                {
                    this.xtraTabPageRanddehnungBottom.PageVisible = true;
                    this.xtraTabPageRanddehnungMiddle.PageVisible = true;
                }


                // Joint-failure tab visibility set here for BemessungHuber versus the other
                // methods. The push-over block at the end of the constructor sets the same two
                // pages again, and that block's result is what the tabs finally show.
                if (norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.BemessungHuber)
                {
                    this.xtraTabPageFugenversagen.PageVisible = false;
                    this.xtraTabPageFugenversagenWind.PageVisible = false;
                }
                else
                {
                    this.xtraTabPageFugenversagen.PageVisible = true;
                    this.xtraTabPageFugenversagenWind.PageVisible = true;
                }


                // The middle shear force tab is hidden regardless of method or data.
                this.xtraTabPageShearForceMiddle.PageVisible = false;

                //Wind
                if (norm.windActivated)
                {
                    this.xtraTabPageWindEvidence.PageVisible = true;
                    this.labelControlEvidenceWindResult.Visible = true;
                }
                else
                {
                    this.xtraTabPageWindEvidence.PageVisible = false;
                    this.labelControlEvidenceWindResult.Visible = false;
                }

                // No licensed material anywhere, so all three licensed notes are hidden. Each
                // affected shear force list grows by the note's height plus 5 pixels to fill the
                // gap. For example, a note 13 pixels high makes the list 18 pixels taller.
                if (!foundLicencedPanel)
                {
                    this.labelControlLicNoteEq.Visible = false;
                    this.labelControlLicNoteEqMiddle.Visible = false;
                    this.labelControlLicNoteWind.Visible = false;

                    this.treeListShearForceBottom.Height += this.labelControlLicNoteEq.Height + 5;
                    // The middle shear force list is resized as well, even though its tab page is
                    // hidden above.
                    this.treeListShearForceMiddle.Height += this.labelControlLicNoteEqMiddle.Height + 5;

                    this.treeListShearForceBottomWind.Height += this.labelControlLicNoteWind.Height + 5;
                }
                else
                {
                    // When licensed material exists, all three notes show the same common
                    // licensed-product text.
                    this.labelControlLicNoteEq.Text = Text_DIN_EN_1998_NA_DE_common.LicencedProductNote;
                    this.labelControlLicNoteEqMiddle.Text = Text_DIN_EN_1998_NA_DE_common.LicencedProductNote;
                    this.labelControlLicNoteWind.Text = Text_DIN_EN_1998_NA_DE_common.LicencedProductNote;
                }

                // Called after all tab visibility and note layout above has been set, and before
                // the final decision on the joint-failure tabs.
                InitEffectiveLength();


                // Becomes true when at least one supporting element-masonry wall has unmortared
                // butt joints and elements taller than they are long. It then controls the
                // joint-failure tabs for both earthquake and wind.
                bool usePushOverForMiddleCheck = false;

                // For BemessungHuber the scan is skipped, so the flag stays false and both
                // joint-failure tabs end up hidden.
                if (norm.Globals.ResistenceMethod != DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.BemessungHuber)
                {
                    foreach (Floor fl in b.floors)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            if (w.Material is MaterialCommonMasonryDIN_EN)
                            {
                                // Only supporting walls built from element masonry are considered;
                                // other common masonry walls cannot turn the flag on.
                                if (((MaterialCommonMasonryDIN_EN)w.Material).ElementMasonry && w.IsSupporting)
                                {
                                    if (w.Material is MaterialCommonMasonryDIN_EN)
                                    {
                                        // Walls with mortared butt joints are skipped.
                                        if (!((MaterialCommonMasonryDIN_EN)w.Material).ButtJointMortared)
                                        {
                                            if (Convert.ToDouble(((MType)w.Material)[Text_NoTranslation.MaterialProperty_Elementhoehe]) >
                                                Convert.ToDouble(((MType)w.Material)[Text_NoTranslation.MaterialProperty_Elementlaenge]))
                                            {
                                                usePushOverForMiddleCheck = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // This is the last write to the two joint-failure pages, so it overrides the
                // method-based visibility set earlier. With the flag true, both earthquake and
                // wind joint-failure tabs are shown; otherwise both are hidden.
                if (usePushOverForMiddleCheck)
                {

                    this.xtraTabPageFugenversagen.PageVisible = true;
                    this.xtraTabPageFugenversagenWind.PageVisible = true;
                }
                else
                {
                    this.xtraTabPageFugenversagen.PageVisible = false;
                    this.xtraTabPageFugenversagenWind.PageVisible = false;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, under the severe-error header with an OK
                // button and error icon. Construction then completes normally, with the control in
                // whatever state it had reached.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Created empty for each instance before either constructor body runs. The constructor
        /// shown here never adds to it.
        /// </summary>
        private List<wallDataLength> data = new List<wallDataLength>();
    }
}
