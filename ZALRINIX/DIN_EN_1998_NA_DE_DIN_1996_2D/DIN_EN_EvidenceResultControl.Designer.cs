using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MINEA.Data.Enum;
using MINEA.Evidence;
using MINEA.Structural_Building_Model;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace ZALRINIX
{
    public partial class DIN_EN_EvidenceResultControl : DevExpress.XtraEditors.XtraUserControl
    {

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_EvidenceResultControl));
            this.xtraTabControlResults = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageFailedWalls = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlEvidenceWindResult = new DevExpress.XtraEditors.LabelControl();
            this.labelControlEvidenceResult = new DevExpress.XtraEditors.LabelControl();
            this.failedWallsPaintControl1 = new FailedWallsPaintControl();
            this.comboBoxEditFailedFloor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFailedFloor = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageEqResults = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControlEqEvidence = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageNormalForce = new DevExpress.XtraTab.XtraTabPage();
            this.treeListNormalForce = new DevExpress.XtraTreeList.TreeList();
            this.colWall = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colN_Rd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colN_Ed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colN_Rd_N_Ed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dataSetEq = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataTable5 = new System.Data.DataTable();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataTable6 = new System.Data.DataTable();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataTable7 = new System.Data.DataTable();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.comboBoxEditNormalForce = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlNormalForce = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNormalForceMiddle = new DevExpress.XtraTab.XtraTabPage();
            this.treeListNormalForceMiddle = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnN_Rd_N_Ed_middle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditNormalForceMiddle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlNormalForceMiddle = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageShearForceBottom = new DevExpress.XtraTab.XtraTabPage();
            this.treeListShearForceBottom = new DevExpress.XtraTreeList.TreeList();
            this.colV_Rd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV_Ed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV_Ed_V_Rd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colWall1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditShearForceBottom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlShearForceBottom = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageShearForceMiddle = new DevExpress.XtraTab.XtraTabPage();
            this.treeListShearForceMiddle = new DevExpress.XtraTreeList.TreeList();
            this.colV_Rd1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV_Ed1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV_Ed_V_Rd1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colWall2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditShearForceMiddle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlShearForceMiddle = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageFugenversagen = new DevExpress.XtraTab.XtraTabPage();
            this.treeListLagerfugen = new DevExpress.XtraTreeList.TreeList();
            this.colV_Rd2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV_Ed2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV_Ed_V_Rd2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditLagerfugen = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlLagerfugen = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageRanddehnungBottom = new DevExpress.XtraTab.XtraTabPage();
            this.treeListRanddehnungBottom = new DevExpress.XtraTreeList.TreeList();
            this.cole = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.collw6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coleps_d = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coleps_r = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coleps_r_eps_max = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditRanddehnungBottom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlRanddehnungBottom = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageRanddehnungMiddle = new DevExpress.XtraTab.XtraTabPage();
            this.treeListRanddehnungMiddle = new DevExpress.XtraTreeList.TreeList();
            this.cole1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.collw61 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coleps_d1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coleps_r1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coleps_r_eps_max1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditRanddehnungMiddle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlRanddehnungMiddle = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageEffectiveLength = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFailNote = new DevExpress.XtraEditors.LabelControl();
            this.treeListWallData = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnBLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnbracingCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnorigBracingCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnt_ef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnt_Ef_hk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLambdaMax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPageWindEvidence = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControlWindEvidence = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageNormalForceWind = new DevExpress.XtraTab.XtraTabPage();
            this.treeListNormalForceWind = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnN_Rd_N_Ed_Wind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dataSetWind = new System.Data.DataSet();
            this.dataTable8 = new System.Data.DataTable();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataTable9 = new System.Data.DataTable();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataTable10 = new System.Data.DataTable();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();
            this.dataColumn43 = new System.Data.DataColumn();
            this.dataColumn44 = new System.Data.DataColumn();
            this.dataTable11 = new System.Data.DataTable();
            this.dataColumn45 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.dataTable12 = new System.Data.DataTable();
            this.dataColumn49 = new System.Data.DataColumn();
            this.dataColumn50 = new System.Data.DataColumn();
            this.dataColumn51 = new System.Data.DataColumn();
            this.dataColumn52 = new System.Data.DataColumn();
            this.dataColumn53 = new System.Data.DataColumn();
            this.dataColumn54 = new System.Data.DataColumn();
            this.dataTable13 = new System.Data.DataTable();
            this.dataColumn55 = new System.Data.DataColumn();
            this.dataColumn56 = new System.Data.DataColumn();
            this.dataColumn57 = new System.Data.DataColumn();
            this.dataColumn58 = new System.Data.DataColumn();
            this.dataColumn59 = new System.Data.DataColumn();
            this.dataColumn60 = new System.Data.DataColumn();
            this.dataTable14 = new System.Data.DataTable();
            this.dataColumn61 = new System.Data.DataColumn();
            this.dataColumn62 = new System.Data.DataColumn();
            this.dataColumn63 = new System.Data.DataColumn();
            this.dataColumn64 = new System.Data.DataColumn();
            this.comboBoxEditNormalForceWind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlNormalForceWind = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNormalForceMiddleWind = new DevExpress.XtraTab.XtraTabPage();
            this.treeListNormalForceMiddleWind = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnN_Rd_N_Ed_Middle_Wind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditNormalForceMiddleWind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlNormalForceMiddleWind = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageShearForceBottomWind = new DevExpress.XtraTab.XtraTabPage();
            this.treeListShearForceBottomWind = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnV_Ed_V_Rd_Wind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditShearForceBottomWind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlShearForceBottomWind = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageRanddehnungBottomWind = new DevExpress.XtraTab.XtraTabPage();
            this.treeListRanddehnungBottomWind = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn27 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn28 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn29 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn30 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnRanddehnungWind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn32 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditRanddehnungBottomWind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlRanddehnungBottomWind = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageRanddehnungMiddleWind = new DevExpress.XtraTab.XtraTabPage();
            this.treeListRanddehnungMiddleWind = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn33 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn34 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn35 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn36 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnRanddehnungMiddleWind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn38 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditRanddehnungMiddleWind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlRanddehnungMiddleWind = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageFugenversagenWind = new DevExpress.XtraTab.XtraTabPage();
            this.treeListFugenversagenWind = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn24 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLagerfugenWind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn26 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditFugenversagenWind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFugenversagenWind = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLicNoteEq = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLicNoteEqMiddle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLicNoteWind = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlResults)).BeginInit();
            this.xtraTabControlResults.SuspendLayout();
            this.xtraTabPageFailedWalls.SuspendLayout();
            this.comboBoxEditFailedFloor.Properties.BeginInit();
            this.xtraTabPageEqResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlEqEvidence)).BeginInit();
            this.xtraTabControlEqEvidence.SuspendLayout();
            this.xtraTabPageNormalForce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetEq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable7)).BeginInit();
            this.comboBoxEditNormalForce.Properties.BeginInit();
            this.xtraTabPageNormalForceMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceMiddle)).BeginInit();
            this.comboBoxEditNormalForceMiddle.Properties.BeginInit();
            this.xtraTabPageShearForceBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceBottom)).BeginInit();
            this.comboBoxEditShearForceBottom.Properties.BeginInit();
            this.xtraTabPageShearForceMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceMiddle)).BeginInit();
            this.comboBoxEditShearForceMiddle.Properties.BeginInit();
            this.xtraTabPageFugenversagen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLagerfugen)).BeginInit();
            this.comboBoxEditLagerfugen.Properties.BeginInit();
            this.xtraTabPageRanddehnungBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungBottom)).BeginInit();
            this.comboBoxEditRanddehnungBottom.Properties.BeginInit();
            this.xtraTabPageRanddehnungMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungMiddle)).BeginInit();
            this.comboBoxEditRanddehnungMiddle.Properties.BeginInit();
            this.xtraTabPageEffectiveLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).BeginInit();
            this.xtraTabPageWindEvidence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWindEvidence)).BeginInit();
            this.xtraTabControlWindEvidence.SuspendLayout();
            this.xtraTabPageNormalForceWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable14)).BeginInit();
            this.comboBoxEditNormalForceWind.Properties.BeginInit();
            this.xtraTabPageNormalForceMiddleWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceMiddleWind)).BeginInit();
            this.comboBoxEditNormalForceMiddleWind.Properties.BeginInit();
            this.xtraTabPageShearForceBottomWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceBottomWind)).BeginInit();
            this.comboBoxEditShearForceBottomWind.Properties.BeginInit();
            this.xtraTabPageRanddehnungBottomWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungBottomWind)).BeginInit();
            this.comboBoxEditRanddehnungBottomWind.Properties.BeginInit();
            this.xtraTabPageRanddehnungMiddleWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungMiddleWind)).BeginInit();
            this.comboBoxEditRanddehnungMiddleWind.Properties.BeginInit();
            this.xtraTabPageFugenversagenWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFugenversagenWind)).BeginInit();
            this.comboBoxEditFugenversagenWind.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControlResults
            // 
            this.xtraTabControlResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlResults.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlResults.Name = "xtraTabControlResults";
            this.xtraTabControlResults.SelectedTabPage = this.xtraTabPageFailedWalls;
            this.xtraTabControlResults.Size = new System.Drawing.Size(788, 629);
            this.xtraTabControlResults.TabIndex = 0;
            this.xtraTabControlResults.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageFailedWalls,
            this.xtraTabPageEqResults,
            this.xtraTabPageWindEvidence});
            // 
            // xtraTabPageFailedWalls
            // 
            this.xtraTabPageFailedWalls.Controls.Add(this.labelControlEvidenceWindResult);
            this.xtraTabPageFailedWalls.Controls.Add(this.labelControlEvidenceResult);
            this.xtraTabPageFailedWalls.Controls.Add(this.failedWallsPaintControl1);
            this.xtraTabPageFailedWalls.Controls.Add(this.comboBoxEditFailedFloor);
            this.xtraTabPageFailedWalls.Controls.Add(this.labelControlFailedFloor);
            this.xtraTabPageFailedWalls.Name = "xtraTabPageFailedWalls";
            this.xtraTabPageFailedWalls.Size = new System.Drawing.Size(782, 601);
            this.xtraTabPageFailedWalls.Text = "Versagende Wände";
            // 
            // labelControlEvidenceWindResult
            // 
            this.labelControlEvidenceWindResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlEvidenceWindResult.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelControlEvidenceWindResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlEvidenceWindResult.Location = new System.Drawing.Point(3, 569);
            this.labelControlEvidenceWindResult.Name = "labelControlEvidenceWindResult";
            this.labelControlEvidenceWindResult.Size = new System.Drawing.Size(780, 13);
            this.labelControlEvidenceWindResult.TabIndex = 4;
            this.labelControlEvidenceWindResult.Text = "Nachweisergebnis";
            // 
            // labelControlEvidenceResult
            // 
            this.labelControlEvidenceResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlEvidenceResult.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelControlEvidenceResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlEvidenceResult.Location = new System.Drawing.Point(3, 535);
            this.labelControlEvidenceResult.Name = "labelControlEvidenceResult";
            this.labelControlEvidenceResult.Size = new System.Drawing.Size(780, 13);
            this.labelControlEvidenceResult.TabIndex = 3;
            this.labelControlEvidenceResult.Text = "Nachweisergebnis";
            // 
            // failedWallsPaintControl1
            // 
            this.failedWallsPaintControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.failedWallsPaintControl1.LoadAreaBorders = null;
            this.failedWallsPaintControl1.Location = new System.Drawing.Point(3, 48);
            this.failedWallsPaintControl1.Name = "failedWallsPaintControl1";
            this.failedWallsPaintControl1.ShowMouseOver = true;
            this.failedWallsPaintControl1.Size = new System.Drawing.Size(780, 485);
            this.failedWallsPaintControl1.TabIndex = 2;
            // 
            // comboBoxEditFailedFloor
            // 
            this.comboBoxEditFailedFloor.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditFailedFloor.Name = "comboBoxEditFailedFloor";
            this.comboBoxEditFailedFloor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFailedFloor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFailedFloor.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditFailedFloor.TabIndex = 1;
            this.comboBoxEditFailedFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFailedFloor_SelectedIndexChanged);
            // 
            // labelControlFailedFloor
            // 
            this.labelControlFailedFloor.Location = new System.Drawing.Point(3, 3);
            this.labelControlFailedFloor.Name = "labelControlFailedFloor";
            this.labelControlFailedFloor.Size = new System.Drawing.Size(49, 13);
            this.labelControlFailedFloor.TabIndex = 0;
            this.labelControlFailedFloor.Text = "Stockwerk";
            // 
            // xtraTabPageEqResults
            // 
            this.xtraTabPageEqResults.Controls.Add(this.xtraTabControlEqEvidence);
            this.xtraTabPageEqResults.Name = "xtraTabPageEqResults";
            this.xtraTabPageEqResults.Size = new System.Drawing.Size(782, 601);
            this.xtraTabPageEqResults.Text = "LF Erdbeben";
            // 
            // xtraTabControlEqEvidence
            // 
            this.xtraTabControlEqEvidence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlEqEvidence.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlEqEvidence.Name = "xtraTabControlEqEvidence";
            this.xtraTabControlEqEvidence.SelectedTabPage = this.xtraTabPageNormalForce;
            this.xtraTabControlEqEvidence.Size = new System.Drawing.Size(782, 601);
            this.xtraTabControlEqEvidence.TabIndex = 0;
            this.xtraTabControlEqEvidence.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageNormalForce,
            this.xtraTabPageNormalForceMiddle,
            this.xtraTabPageShearForceBottom,
            this.xtraTabPageShearForceMiddle,
            this.xtraTabPageFugenversagen,
            this.xtraTabPageRanddehnungBottom,
            this.xtraTabPageRanddehnungMiddle,
            this.xtraTabPageEffectiveLength});
            // 
            // xtraTabPageNormalForce
            // 
            this.xtraTabPageNormalForce.Controls.Add(this.treeListNormalForce);
            this.xtraTabPageNormalForce.Controls.Add(this.comboBoxEditNormalForce);
            this.xtraTabPageNormalForce.Controls.Add(this.labelControlNormalForce);
            this.xtraTabPageNormalForce.Name = "xtraTabPageNormalForce";
            this.xtraTabPageNormalForce.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageNormalForce.Text = "Normalkraft unten";
            // 
            // treeListNormalForce
            // 
            this.treeListNormalForce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListNormalForce.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colWall,
            this.colN_Rd,
            this.colN_Ed,
            this.colN_Rd_N_Ed});
            this.treeListNormalForce.DataMember = "NormalForce";
            this.treeListNormalForce.DataSource = this.dataSetEq;
            this.treeListNormalForce.KeyFieldName = "Wall";
            this.treeListNormalForce.Location = new System.Drawing.Point(3, 48);
            this.treeListNormalForce.Name = "treeListNormalForce";
            this.treeListNormalForce.OptionsBehavior.Editable = false;
            this.treeListNormalForce.OptionsMenu.EnableColumnMenu = false;
            this.treeListNormalForce.OptionsMenu.EnableFooterMenu = false;
            this.treeListNormalForce.OptionsView.ShowButtons = false;
            this.treeListNormalForce.OptionsView.ShowIndicator = false;
            this.treeListNormalForce.OptionsView.ShowRoot = false;
            this.treeListNormalForce.ParentFieldName = "Wall";
            this.treeListNormalForce.Size = new System.Drawing.Size(772, 522);
            this.treeListNormalForce.TabIndex = 4;
            this.treeListNormalForce.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListNormalForce_NodeCellStyle);
            // 
            // colWall
            // 
            this.colWall.Caption = "Wand";
            this.colWall.FieldName = "Wall";
            this.colWall.Name = "colWall";
            this.colWall.Visible = true;
            this.colWall.VisibleIndex = 0;
            this.colWall.Width = 118;
            // 
            // colN_Rd
            // 
            this.colN_Rd.Caption = "N_Rd [kN]";
            this.colN_Rd.FieldName = "N_Rd";
            this.colN_Rd.Format.FormatString = "f2";
            this.colN_Rd.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colN_Rd.Name = "colN_Rd";
            this.colN_Rd.Visible = true;
            this.colN_Rd.VisibleIndex = 1;
            this.colN_Rd.Width = 211;
            // 
            // colN_Ed
            // 
            this.colN_Ed.Caption = "N_Ed [kN]";
            this.colN_Ed.FieldName = "N_Ed";
            this.colN_Ed.Format.FormatString = "f2";
            this.colN_Ed.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colN_Ed.Name = "colN_Ed";
            this.colN_Ed.Visible = true;
            this.colN_Ed.VisibleIndex = 2;
            this.colN_Ed.Width = 212;
            // 
            // colN_Rd_N_Ed
            // 
            this.colN_Rd_N_Ed.Caption = "N_Ed / N_Rd [-]";
            this.colN_Rd_N_Ed.FieldName = "N_Rd_N_Ed";
            this.colN_Rd_N_Ed.Format.FormatString = "f2";
            this.colN_Rd_N_Ed.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colN_Rd_N_Ed.Name = "colN_Rd_N_Ed";
            this.colN_Rd_N_Ed.Visible = true;
            this.colN_Rd_N_Ed.VisibleIndex = 3;
            this.colN_Rd_N_Ed.Width = 211;
            // 
            // dataSetEq
            // 
            this.dataSetEq.DataSetName = "NewDataSet";
            this.dataSetEq.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4,
            this.dataTable5,
            this.dataTable6,
            this.dataTable7});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable1.TableName = "NormalForce";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Wall";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "N_Rd";
            this.dataColumn2.DataType = typeof(double);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "N_Ed";
            this.dataColumn3.DataType = typeof(double);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "N_Rd_N_Ed";
            this.dataColumn4.DataType = typeof(double);
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8});
            this.dataTable2.TableName = "ShearForceBottom";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Wall";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "V_Rd";
            this.dataColumn6.DataType = typeof(double);
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "V_Ed";
            this.dataColumn7.DataType = typeof(double);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "V_Ed_V_Rd";
            this.dataColumn8.DataType = typeof(double);
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
            this.dataTable3.TableName = "ShearForceMiddle";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Wall";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "V_Rd";
            this.dataColumn10.DataType = typeof(double);
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "V_Ed";
            this.dataColumn11.DataType = typeof(double);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "V_Ed_V_Rd";
            this.dataColumn12.DataType = typeof(double);
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16});
            this.dataTable4.TableName = "Lagerfugen";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Wall";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "V_Rd";
            this.dataColumn14.DataType = typeof(double);
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "V_Ed";
            this.dataColumn15.DataType = typeof(double);
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "V_Ed_V_Rd";
            this.dataColumn16.DataType = typeof(double);
            // 
            // dataTable5
            // 
            this.dataTable5.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22});
            this.dataTable5.TableName = "RanddehnungBottom";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "Wall";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "e";
            this.dataColumn18.DataType = typeof(double);
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "lw6";
            this.dataColumn19.DataType = typeof(double);
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "eps_d";
            this.dataColumn20.DataType = typeof(double);
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "eps_r";
            this.dataColumn21.DataType = typeof(double);
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "eps_r_eps_max";
            this.dataColumn22.DataType = typeof(double);
            // 
            // dataTable6
            // 
            this.dataTable6.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28});
            this.dataTable6.TableName = "RanddehnungMiddle";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "Wall";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "e";
            this.dataColumn24.DataType = typeof(double);
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "lw6";
            this.dataColumn25.DataType = typeof(double);
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "eps_d";
            this.dataColumn26.DataType = typeof(double);
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "eps_r";
            this.dataColumn27.DataType = typeof(double);
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "eps_r_eps_max";
            this.dataColumn28.DataType = typeof(double);
            // 
            // dataTable7
            // 
            this.dataTable7.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn32});
            this.dataTable7.TableName = "NormalForceMiddle";
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "Wall";
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "N_Rd";
            this.dataColumn30.DataType = typeof(double);
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "N_Ed";
            this.dataColumn31.DataType = typeof(double);
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "N_Rd_N_Ed";
            this.dataColumn32.DataType = typeof(double);
            // 
            // comboBoxEditNormalForce
            // 
            this.comboBoxEditNormalForce.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditNormalForce.Name = "comboBoxEditNormalForce";
            this.comboBoxEditNormalForce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNormalForce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNormalForce.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditNormalForce.TabIndex = 3;
            this.comboBoxEditNormalForce.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNormalForce_SelectedIndexChanged);
            // 
            // labelControlNormalForce
            // 
            this.labelControlNormalForce.Location = new System.Drawing.Point(3, 3);
            this.labelControlNormalForce.Name = "labelControlNormalForce";
            this.labelControlNormalForce.Size = new System.Drawing.Size(49, 13);
            this.labelControlNormalForce.TabIndex = 2;
            this.labelControlNormalForce.Text = "Stockwerk";
            // 
            // xtraTabPageNormalForceMiddle
            // 
            this.xtraTabPageNormalForceMiddle.Controls.Add(this.treeListNormalForceMiddle);
            this.xtraTabPageNormalForceMiddle.Controls.Add(this.comboBoxEditNormalForceMiddle);
            this.xtraTabPageNormalForceMiddle.Controls.Add(this.labelControlNormalForceMiddle);
            this.xtraTabPageNormalForceMiddle.Name = "xtraTabPageNormalForceMiddle";
            this.xtraTabPageNormalForceMiddle.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageNormalForceMiddle.Text = "Normalkraft Mitte";
            // 
            // treeListNormalForceMiddle
            // 
            this.treeListNormalForceMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListNormalForceMiddle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumnN_Rd_N_Ed_middle});
            this.treeListNormalForceMiddle.DataMember = "NormalForceMiddle";
            this.treeListNormalForceMiddle.DataSource = this.dataSetEq;
            this.treeListNormalForceMiddle.KeyFieldName = "Wall";
            this.treeListNormalForceMiddle.Location = new System.Drawing.Point(3, 48);
            this.treeListNormalForceMiddle.Name = "treeListNormalForceMiddle";
            this.treeListNormalForceMiddle.OptionsBehavior.Editable = false;
            this.treeListNormalForceMiddle.OptionsMenu.EnableColumnMenu = false;
            this.treeListNormalForceMiddle.OptionsMenu.EnableFooterMenu = false;
            this.treeListNormalForceMiddle.OptionsView.ShowButtons = false;
            this.treeListNormalForceMiddle.OptionsView.ShowIndicator = false;
            this.treeListNormalForceMiddle.OptionsView.ShowRoot = false;
            this.treeListNormalForceMiddle.ParentFieldName = "Wall";
            this.treeListNormalForceMiddle.Size = new System.Drawing.Size(772, 522);
            this.treeListNormalForceMiddle.TabIndex = 7;
            this.treeListNormalForceMiddle.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListNormalForceMiddle_NodeCellStyle);
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Wand";
            this.treeListColumn4.FieldName = "Wall";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 0;
            this.treeListColumn4.Width = 118;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "N_Rd [kN]";
            this.treeListColumn5.FieldName = "N_Rd";
            this.treeListColumn5.Format.FormatString = "f2";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 1;
            this.treeListColumn5.Width = 211;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "N_Ed [kN]";
            this.treeListColumn6.FieldName = "N_Ed";
            this.treeListColumn6.Format.FormatString = "f2";
            this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 2;
            this.treeListColumn6.Width = 212;
            // 
            // treeListColumnN_Rd_N_Ed_middle
            // 
            this.treeListColumnN_Rd_N_Ed_middle.Caption = "N_Ed / N_Rd [-]";
            this.treeListColumnN_Rd_N_Ed_middle.FieldName = "N_Rd_N_Ed";
            this.treeListColumnN_Rd_N_Ed_middle.Format.FormatString = "f2";
            this.treeListColumnN_Rd_N_Ed_middle.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnN_Rd_N_Ed_middle.Name = "treeListColumnN_Rd_N_Ed_middle";
            this.treeListColumnN_Rd_N_Ed_middle.Visible = true;
            this.treeListColumnN_Rd_N_Ed_middle.VisibleIndex = 3;
            this.treeListColumnN_Rd_N_Ed_middle.Width = 211;
            // 
            // comboBoxEditNormalForceMiddle
            // 
            this.comboBoxEditNormalForceMiddle.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditNormalForceMiddle.Name = "comboBoxEditNormalForceMiddle";
            this.comboBoxEditNormalForceMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNormalForceMiddle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNormalForceMiddle.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditNormalForceMiddle.TabIndex = 6;
            this.comboBoxEditNormalForceMiddle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNormalForceMiddle_SelectedIndexChanged);
            // 
            // labelControlNormalForceMiddle
            // 
            this.labelControlNormalForceMiddle.Location = new System.Drawing.Point(3, 3);
            this.labelControlNormalForceMiddle.Name = "labelControlNormalForceMiddle";
            this.labelControlNormalForceMiddle.Size = new System.Drawing.Size(49, 13);
            this.labelControlNormalForceMiddle.TabIndex = 5;
            this.labelControlNormalForceMiddle.Text = "Stockwerk";
            // 
            // xtraTabPageShearForceBottom
            // 
            this.xtraTabPageShearForceBottom.Controls.Add(this.labelControlLicNoteEq);
            this.xtraTabPageShearForceBottom.Controls.Add(this.treeListShearForceBottom);
            this.xtraTabPageShearForceBottom.Controls.Add(this.comboBoxEditShearForceBottom);
            this.xtraTabPageShearForceBottom.Controls.Add(this.labelControlShearForceBottom);
            this.xtraTabPageShearForceBottom.Name = "xtraTabPageShearForceBottom";
            this.xtraTabPageShearForceBottom.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageShearForceBottom.Text = "Querkraft unten";
            // 
            // treeListShearForceBottom
            // 
            this.treeListShearForceBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListShearForceBottom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colV_Rd,
            this.colV_Ed,
            this.colV_Ed_V_Rd,
            this.colWall1});
            this.treeListShearForceBottom.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListShearForceBottom.DataMember = "ShearForceBottom";
            this.treeListShearForceBottom.DataSource = this.dataSetEq;
            this.treeListShearForceBottom.KeyFieldName = "Wall";
            this.treeListShearForceBottom.Location = new System.Drawing.Point(3, 48);
            this.treeListShearForceBottom.Name = "treeListShearForceBottom";
            this.treeListShearForceBottom.OptionsBehavior.Editable = false;
            this.treeListShearForceBottom.OptionsMenu.EnableColumnMenu = false;
            this.treeListShearForceBottom.OptionsMenu.EnableFooterMenu = false;
            this.treeListShearForceBottom.OptionsView.ShowButtons = false;
            this.treeListShearForceBottom.OptionsView.ShowIndicator = false;
            this.treeListShearForceBottom.OptionsView.ShowRoot = false;
            this.treeListShearForceBottom.ParentFieldName = "Wall";
            this.treeListShearForceBottom.Size = new System.Drawing.Size(772, 503);
            this.treeListShearForceBottom.TabIndex = 7;
            this.treeListShearForceBottom.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListShearForceBottom_NodeCellStyle);
            // 
            // colV_Rd
            // 
            this.colV_Rd.Caption = "V_Rd [kN]";
            this.colV_Rd.FieldName = "V_Rd";
            this.colV_Rd.Format.FormatString = "f2";
            this.colV_Rd.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Rd.Name = "colV_Rd";
            this.colV_Rd.Visible = true;
            this.colV_Rd.VisibleIndex = 1;
            this.colV_Rd.Width = 211;
            // 
            // colV_Ed
            // 
            this.colV_Ed.Caption = "V_Ed [kN]";
            this.colV_Ed.FieldName = "V_Ed";
            this.colV_Ed.Format.FormatString = "f2";
            this.colV_Ed.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed.Name = "colV_Ed";
            this.colV_Ed.Visible = true;
            this.colV_Ed.VisibleIndex = 2;
            this.colV_Ed.Width = 212;
            // 
            // colV_Ed_V_Rd
            // 
            this.colV_Ed_V_Rd.Caption = "V_Ed / V_Rd [-]";
            this.colV_Ed_V_Rd.FieldName = "V_Ed_V_Rd";
            this.colV_Ed_V_Rd.Format.FormatString = "f2";
            this.colV_Ed_V_Rd.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed_V_Rd.Name = "colV_Ed_V_Rd";
            this.colV_Ed_V_Rd.Visible = true;
            this.colV_Ed_V_Rd.VisibleIndex = 3;
            this.colV_Ed_V_Rd.Width = 211;
            // 
            // colWall1
            // 
            this.colWall1.Caption = "Wand";
            this.colWall1.FieldName = "Wall";
            this.colWall1.Name = "colWall1";
            this.colWall1.Visible = true;
            this.colWall1.VisibleIndex = 0;
            this.colWall1.Width = 118;
            // 
            // comboBoxEditShearForceBottom
            // 
            this.comboBoxEditShearForceBottom.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditShearForceBottom.Name = "comboBoxEditShearForceBottom";
            this.comboBoxEditShearForceBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditShearForceBottom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditShearForceBottom.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditShearForceBottom.TabIndex = 6;
            this.comboBoxEditShearForceBottom.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShearForceBottom_SelectedIndexChanged);
            // 
            // labelControlShearForceBottom
            // 
            this.labelControlShearForceBottom.Location = new System.Drawing.Point(3, 3);
            this.labelControlShearForceBottom.Name = "labelControlShearForceBottom";
            this.labelControlShearForceBottom.Size = new System.Drawing.Size(49, 13);
            this.labelControlShearForceBottom.TabIndex = 5;
            this.labelControlShearForceBottom.Text = "Stockwerk";
            // 
            // xtraTabPageShearForceMiddle
            // 
            this.xtraTabPageShearForceMiddle.Controls.Add(this.labelControlLicNoteEqMiddle);
            this.xtraTabPageShearForceMiddle.Controls.Add(this.treeListShearForceMiddle);
            this.xtraTabPageShearForceMiddle.Controls.Add(this.comboBoxEditShearForceMiddle);
            this.xtraTabPageShearForceMiddle.Controls.Add(this.labelControlShearForceMiddle);
            this.xtraTabPageShearForceMiddle.Name = "xtraTabPageShearForceMiddle";
            this.xtraTabPageShearForceMiddle.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageShearForceMiddle.Text = "Querkraft Mitte";
            // 
            // treeListShearForceMiddle
            // 
            this.treeListShearForceMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListShearForceMiddle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colV_Rd1,
            this.colV_Ed1,
            this.colV_Ed_V_Rd1,
            this.colWall2});
            this.treeListShearForceMiddle.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListShearForceMiddle.DataMember = "ShearForceMiddle";
            this.treeListShearForceMiddle.DataSource = this.dataSetEq;
            this.treeListShearForceMiddle.KeyFieldName = "Wall";
            this.treeListShearForceMiddle.Location = new System.Drawing.Point(3, 48);
            this.treeListShearForceMiddle.Name = "treeListShearForceMiddle";
            this.treeListShearForceMiddle.OptionsBehavior.Editable = false;
            this.treeListShearForceMiddle.OptionsMenu.EnableColumnMenu = false;
            this.treeListShearForceMiddle.OptionsMenu.EnableFooterMenu = false;
            this.treeListShearForceMiddle.OptionsView.ShowButtons = false;
            this.treeListShearForceMiddle.OptionsView.ShowIndicator = false;
            this.treeListShearForceMiddle.OptionsView.ShowRoot = false;
            this.treeListShearForceMiddle.ParentFieldName = "Wall";
            this.treeListShearForceMiddle.Size = new System.Drawing.Size(772, 503);
            this.treeListShearForceMiddle.TabIndex = 10;
            this.treeListShearForceMiddle.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListShearForceMiddle_NodeCellStyle);
            // 
            // colV_Rd1
            // 
            this.colV_Rd1.Caption = "V_Rd [kN]";
            this.colV_Rd1.FieldName = "V_Rd";
            this.colV_Rd1.Format.FormatString = "f2";
            this.colV_Rd1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Rd1.Name = "colV_Rd1";
            this.colV_Rd1.Visible = true;
            this.colV_Rd1.VisibleIndex = 1;
            this.colV_Rd1.Width = 211;
            // 
            // colV_Ed1
            // 
            this.colV_Ed1.Caption = "V_Ed [kN]";
            this.colV_Ed1.FieldName = "V_Ed";
            this.colV_Ed1.Format.FormatString = "f2";
            this.colV_Ed1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed1.Name = "colV_Ed1";
            this.colV_Ed1.Visible = true;
            this.colV_Ed1.VisibleIndex = 2;
            this.colV_Ed1.Width = 212;
            // 
            // colV_Ed_V_Rd1
            // 
            this.colV_Ed_V_Rd1.Caption = "V_Ed / V_Rd [-]";
            this.colV_Ed_V_Rd1.FieldName = "V_Ed_V_Rd";
            this.colV_Ed_V_Rd1.Format.FormatString = "f2";
            this.colV_Ed_V_Rd1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed_V_Rd1.Name = "colV_Ed_V_Rd1";
            this.colV_Ed_V_Rd1.Visible = true;
            this.colV_Ed_V_Rd1.VisibleIndex = 3;
            this.colV_Ed_V_Rd1.Width = 211;
            // 
            // colWall2
            // 
            this.colWall2.Caption = "Wand";
            this.colWall2.FieldName = "Wall";
            this.colWall2.Name = "colWall2";
            this.colWall2.Visible = true;
            this.colWall2.VisibleIndex = 0;
            this.colWall2.Width = 118;
            // 
            // comboBoxEditShearForceMiddle
            // 
            this.comboBoxEditShearForceMiddle.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditShearForceMiddle.Name = "comboBoxEditShearForceMiddle";
            this.comboBoxEditShearForceMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditShearForceMiddle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditShearForceMiddle.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditShearForceMiddle.TabIndex = 9;
            this.comboBoxEditShearForceMiddle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShearForceMiddle_SelectedIndexChanged);
            // 
            // labelControlShearForceMiddle
            // 
            this.labelControlShearForceMiddle.Location = new System.Drawing.Point(3, 3);
            this.labelControlShearForceMiddle.Name = "labelControlShearForceMiddle";
            this.labelControlShearForceMiddle.Size = new System.Drawing.Size(49, 13);
            this.labelControlShearForceMiddle.TabIndex = 8;
            this.labelControlShearForceMiddle.Text = "Stockwerk";
            // 
            // xtraTabPageFugenversagen
            // 
            this.xtraTabPageFugenversagen.Controls.Add(this.treeListLagerfugen);
            this.xtraTabPageFugenversagen.Controls.Add(this.comboBoxEditLagerfugen);
            this.xtraTabPageFugenversagen.Controls.Add(this.labelControlLagerfugen);
            this.xtraTabPageFugenversagen.Name = "xtraTabPageFugenversagen";
            this.xtraTabPageFugenversagen.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageFugenversagen.Text = "Lagerfugen";
            // 
            // treeListLagerfugen
            // 
            this.treeListLagerfugen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListLagerfugen.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colV_Rd2,
            this.colV_Ed2,
            this.colV_Ed_V_Rd2,
            this.treeListColumn1});
            this.treeListLagerfugen.DataMember = "Lagerfugen";
            this.treeListLagerfugen.DataSource = this.dataSetEq;
            this.treeListLagerfugen.KeyFieldName = "Wall";
            this.treeListLagerfugen.Location = new System.Drawing.Point(3, 48);
            this.treeListLagerfugen.Name = "treeListLagerfugen";
            this.treeListLagerfugen.OptionsBehavior.Editable = false;
            this.treeListLagerfugen.OptionsMenu.EnableColumnMenu = false;
            this.treeListLagerfugen.OptionsMenu.EnableFooterMenu = false;
            this.treeListLagerfugen.OptionsView.ShowButtons = false;
            this.treeListLagerfugen.OptionsView.ShowIndicator = false;
            this.treeListLagerfugen.OptionsView.ShowRoot = false;
            this.treeListLagerfugen.ParentFieldName = "Wall";
            this.treeListLagerfugen.Size = new System.Drawing.Size(772, 522);
            this.treeListLagerfugen.TabIndex = 13;
            this.treeListLagerfugen.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListLagerfugen_NodeCellStyle);
            // 
            // colV_Rd2
            // 
            this.colV_Rd2.Caption = "V_Rd [kN]";
            this.colV_Rd2.FieldName = "V_Rd";
            this.colV_Rd2.Format.FormatString = "f2";
            this.colV_Rd2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Rd2.Name = "colV_Rd2";
            this.colV_Rd2.Visible = true;
            this.colV_Rd2.VisibleIndex = 1;
            this.colV_Rd2.Width = 211;
            // 
            // colV_Ed2
            // 
            this.colV_Ed2.Caption = "V_Ed [kN]";
            this.colV_Ed2.FieldName = "V_Ed";
            this.colV_Ed2.Format.FormatString = "f2";
            this.colV_Ed2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed2.Name = "colV_Ed2";
            this.colV_Ed2.Visible = true;
            this.colV_Ed2.VisibleIndex = 2;
            this.colV_Ed2.Width = 212;
            // 
            // colV_Ed_V_Rd2
            // 
            this.colV_Ed_V_Rd2.Caption = "V_Ed / V_Rd [-]";
            this.colV_Ed_V_Rd2.FieldName = "V_Ed_V_Rd";
            this.colV_Ed_V_Rd2.Format.FormatString = "f2";
            this.colV_Ed_V_Rd2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed_V_Rd2.Name = "colV_Ed_V_Rd2";
            this.colV_Ed_V_Rd2.Visible = true;
            this.colV_Ed_V_Rd2.VisibleIndex = 3;
            this.colV_Ed_V_Rd2.Width = 211;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Wand";
            this.treeListColumn1.FieldName = "Wall";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 118;
            // 
            // comboBoxEditLagerfugen
            // 
            this.comboBoxEditLagerfugen.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditLagerfugen.Name = "comboBoxEditLagerfugen";
            this.comboBoxEditLagerfugen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLagerfugen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLagerfugen.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditLagerfugen.TabIndex = 12;
            this.comboBoxEditLagerfugen.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditLagerfugen_SelectedIndexChanged);
            // 
            // labelControlLagerfugen
            // 
            this.labelControlLagerfugen.Location = new System.Drawing.Point(3, 3);
            this.labelControlLagerfugen.Name = "labelControlLagerfugen";
            this.labelControlLagerfugen.Size = new System.Drawing.Size(49, 13);
            this.labelControlLagerfugen.TabIndex = 11;
            this.labelControlLagerfugen.Text = "Stockwerk";
            // 
            // xtraTabPageRanddehnungBottom
            // 
            this.xtraTabPageRanddehnungBottom.Controls.Add(this.treeListRanddehnungBottom);
            this.xtraTabPageRanddehnungBottom.Controls.Add(this.comboBoxEditRanddehnungBottom);
            this.xtraTabPageRanddehnungBottom.Controls.Add(this.labelControlRanddehnungBottom);
            this.xtraTabPageRanddehnungBottom.Name = "xtraTabPageRanddehnungBottom";
            this.xtraTabPageRanddehnungBottom.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageRanddehnungBottom.Text = "Randdehnung unten";
            // 
            // treeListRanddehnungBottom
            // 
            this.treeListRanddehnungBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListRanddehnungBottom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.cole,
            this.collw6,
            this.coleps_d,
            this.coleps_r,
            this.coleps_r_eps_max,
            this.treeListColumn2});
            this.treeListRanddehnungBottom.DataMember = "RanddehnungBottom";
            this.treeListRanddehnungBottom.DataSource = this.dataSetEq;
            this.treeListRanddehnungBottom.KeyFieldName = "Wall";
            this.treeListRanddehnungBottom.Location = new System.Drawing.Point(3, 48);
            this.treeListRanddehnungBottom.Name = "treeListRanddehnungBottom";
            this.treeListRanddehnungBottom.OptionsBehavior.Editable = false;
            this.treeListRanddehnungBottom.OptionsMenu.EnableColumnMenu = false;
            this.treeListRanddehnungBottom.OptionsMenu.EnableFooterMenu = false;
            this.treeListRanddehnungBottom.OptionsView.ShowButtons = false;
            this.treeListRanddehnungBottom.OptionsView.ShowIndicator = false;
            this.treeListRanddehnungBottom.OptionsView.ShowRoot = false;
            this.treeListRanddehnungBottom.ParentFieldName = "Wall";
            this.treeListRanddehnungBottom.Size = new System.Drawing.Size(772, 522);
            this.treeListRanddehnungBottom.TabIndex = 16;
            this.treeListRanddehnungBottom.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRanddehnungBottom_NodeCellStyle);
            // 
            // cole
            // 
            this.cole.Caption = "e_u [m]";
            this.cole.FieldName = "e";
            this.cole.Format.FormatString = "f2";
            this.cole.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cole.Name = "cole";
            this.cole.Visible = true;
            this.cole.VisibleIndex = 1;
            this.cole.Width = 141;
            // 
            // collw6
            // 
            this.collw6.Caption = "l_w / 6 [m]";
            this.collw6.FieldName = "lw6";
            this.collw6.Format.FormatString = "f2";
            this.collw6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.collw6.Name = "collw6";
            this.collw6.Visible = true;
            this.collw6.VisibleIndex = 2;
            this.collw6.Width = 141;
            // 
            // coleps_d
            // 
            this.coleps_d.Caption = "ε_d [-]";
            this.coleps_d.FieldName = "eps_d";
            this.coleps_d.Format.FormatString = "f6";
            this.coleps_d.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_d.Name = "coleps_d";
            this.coleps_d.Visible = true;
            this.coleps_d.VisibleIndex = 3;
            this.coleps_d.Width = 141;
            // 
            // coleps_r
            // 
            this.coleps_r.Caption = "ε_r [-]";
            this.coleps_r.FieldName = "eps_r";
            this.coleps_r.Format.FormatString = "f6";
            this.coleps_r.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_r.Name = "coleps_r";
            this.coleps_r.Visible = true;
            this.coleps_r.VisibleIndex = 4;
            this.coleps_r.Width = 141;
            // 
            // coleps_r_eps_max
            // 
            this.coleps_r_eps_max.Caption = "ε_r / ε_max [-]";
            this.coleps_r_eps_max.FieldName = "eps_r_eps_max";
            this.coleps_r_eps_max.Format.FormatString = "f2";
            this.coleps_r_eps_max.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_r_eps_max.Name = "coleps_r_eps_max";
            this.coleps_r_eps_max.Visible = true;
            this.coleps_r_eps_max.VisibleIndex = 5;
            this.coleps_r_eps_max.Width = 141;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Wand";
            this.treeListColumn2.FieldName = "Wall";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            this.treeListColumn2.Width = 63;
            // 
            // comboBoxEditRanddehnungBottom
            // 
            this.comboBoxEditRanddehnungBottom.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditRanddehnungBottom.Name = "comboBoxEditRanddehnungBottom";
            this.comboBoxEditRanddehnungBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRanddehnungBottom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRanddehnungBottom.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditRanddehnungBottom.TabIndex = 15;
            this.comboBoxEditRanddehnungBottom.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRanddehnungBottom_SelectedIndexChanged);
            // 
            // labelControlRanddehnungBottom
            // 
            this.labelControlRanddehnungBottom.Location = new System.Drawing.Point(3, 3);
            this.labelControlRanddehnungBottom.Name = "labelControlRanddehnungBottom";
            this.labelControlRanddehnungBottom.Size = new System.Drawing.Size(49, 13);
            this.labelControlRanddehnungBottom.TabIndex = 14;
            this.labelControlRanddehnungBottom.Text = "Stockwerk";
            // 
            // xtraTabPageRanddehnungMiddle
            // 
            this.xtraTabPageRanddehnungMiddle.Controls.Add(this.treeListRanddehnungMiddle);
            this.xtraTabPageRanddehnungMiddle.Controls.Add(this.comboBoxEditRanddehnungMiddle);
            this.xtraTabPageRanddehnungMiddle.Controls.Add(this.labelControlRanddehnungMiddle);
            this.xtraTabPageRanddehnungMiddle.Name = "xtraTabPageRanddehnungMiddle";
            this.xtraTabPageRanddehnungMiddle.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageRanddehnungMiddle.Text = "Randdehnung Mitte";
            // 
            // treeListRanddehnungMiddle
            // 
            this.treeListRanddehnungMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListRanddehnungMiddle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.cole1,
            this.collw61,
            this.coleps_d1,
            this.coleps_r1,
            this.coleps_r_eps_max1,
            this.treeListColumn3});
            this.treeListRanddehnungMiddle.DataMember = "RanddehnungMiddle";
            this.treeListRanddehnungMiddle.DataSource = this.dataSetEq;
            this.treeListRanddehnungMiddle.KeyFieldName = "Wall";
            this.treeListRanddehnungMiddle.Location = new System.Drawing.Point(3, 48);
            this.treeListRanddehnungMiddle.Name = "treeListRanddehnungMiddle";
            this.treeListRanddehnungMiddle.OptionsBehavior.Editable = false;
            this.treeListRanddehnungMiddle.OptionsMenu.EnableColumnMenu = false;
            this.treeListRanddehnungMiddle.OptionsMenu.EnableFooterMenu = false;
            this.treeListRanddehnungMiddle.OptionsView.ShowButtons = false;
            this.treeListRanddehnungMiddle.OptionsView.ShowIndicator = false;
            this.treeListRanddehnungMiddle.OptionsView.ShowRoot = false;
            this.treeListRanddehnungMiddle.ParentFieldName = "Wall";
            this.treeListRanddehnungMiddle.Size = new System.Drawing.Size(772, 522);
            this.treeListRanddehnungMiddle.TabIndex = 16;
            this.treeListRanddehnungMiddle.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRanddehnungMiddle_NodeCellStyle);
            // 
            // cole1
            // 
            this.cole1.Caption = "e_o [m]";
            this.cole1.FieldName = "e";
            this.cole1.Format.FormatString = "f2";
            this.cole1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cole1.Name = "cole1";
            this.cole1.Visible = true;
            this.cole1.VisibleIndex = 1;
            this.cole1.Width = 141;
            // 
            // collw61
            // 
            this.collw61.Caption = "l_w / 6 [m]";
            this.collw61.FieldName = "lw6";
            this.collw61.Format.FormatString = "f2";
            this.collw61.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.collw61.Name = "collw61";
            this.collw61.Visible = true;
            this.collw61.VisibleIndex = 2;
            this.collw61.Width = 141;
            // 
            // coleps_d1
            // 
            this.coleps_d1.Caption = "ε_d [-]";
            this.coleps_d1.FieldName = "eps_d";
            this.coleps_d1.Format.FormatString = "f6";
            this.coleps_d1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_d1.Name = "coleps_d1";
            this.coleps_d1.Visible = true;
            this.coleps_d1.VisibleIndex = 3;
            this.coleps_d1.Width = 141;
            // 
            // coleps_r1
            // 
            this.coleps_r1.Caption = "ε_r [-]";
            this.coleps_r1.FieldName = "eps_r";
            this.coleps_r1.Format.FormatString = "f6";
            this.coleps_r1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_r1.Name = "coleps_r1";
            this.coleps_r1.Visible = true;
            this.coleps_r1.VisibleIndex = 4;
            this.coleps_r1.Width = 141;
            // 
            // coleps_r_eps_max1
            // 
            this.coleps_r_eps_max1.Caption = "ε_r / ε_max [-]";
            this.coleps_r_eps_max1.FieldName = "eps_r_eps_max";
            this.coleps_r_eps_max1.Format.FormatString = "f2";
            this.coleps_r_eps_max1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_r_eps_max1.Name = "coleps_r_eps_max1";
            this.coleps_r_eps_max1.Visible = true;
            this.coleps_r_eps_max1.VisibleIndex = 5;
            this.coleps_r_eps_max1.Width = 141;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Wand";
            this.treeListColumn3.FieldName = "Wall";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 0;
            this.treeListColumn3.Width = 63;
            // 
            // comboBoxEditRanddehnungMiddle
            // 
            this.comboBoxEditRanddehnungMiddle.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditRanddehnungMiddle.Name = "comboBoxEditRanddehnungMiddle";
            this.comboBoxEditRanddehnungMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRanddehnungMiddle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRanddehnungMiddle.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditRanddehnungMiddle.TabIndex = 15;
            this.comboBoxEditRanddehnungMiddle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRanddehnungMiddle_SelectedIndexChanged);
            // 
            // labelControlRanddehnungMiddle
            // 
            this.labelControlRanddehnungMiddle.Location = new System.Drawing.Point(3, 3);
            this.labelControlRanddehnungMiddle.Name = "labelControlRanddehnungMiddle";
            this.labelControlRanddehnungMiddle.Size = new System.Drawing.Size(49, 13);
            this.labelControlRanddehnungMiddle.TabIndex = 14;
            this.labelControlRanddehnungMiddle.Text = "Stockwerk";
            // 
            // xtraTabPageEffectiveLength
            // 
            this.xtraTabPageEffectiveLength.Controls.Add(this.labelControlNote);
            this.xtraTabPageEffectiveLength.Controls.Add(this.labelControlFailNote);
            this.xtraTabPageEffectiveLength.Controls.Add(this.treeListWallData);
            this.xtraTabPageEffectiveLength.Name = "xtraTabPageEffectiveLength";
            this.xtraTabPageEffectiveLength.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageEffectiveLength.Text = "Schlankheit";
            // 
            // labelControlNote
            // 
            this.labelControlNote.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelControlNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlNote.Location = new System.Drawing.Point(3, 403);
            this.labelControlNote.Name = "labelControlNote";
            this.labelControlNote.Size = new System.Drawing.Size(770, 14);
            this.labelControlNote.TabIndex = 23;
            this.labelControlNote.Text = "Hinweis";
            // 
            // labelControlFailNote
            // 
            this.labelControlFailNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlFailNote.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelControlFailNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFailNote.Location = new System.Drawing.Point(3, 369);
            this.labelControlFailNote.Name = "labelControlFailNote";
            this.labelControlFailNote.Size = new System.Drawing.Size(772, 28);
            this.labelControlFailNote.TabIndex = 22;
            this.labelControlFailNote.Text = resources.GetString("labelControlFailNote.Text");
            // 
            // treeListWallData
            // 
            this.treeListWallData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListWallData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnLength,
            this.treeListColumnBLength,
            this.treeListColumnbracingCount,
            this.treeListColumnorigBracingCount,
            this.treeListColumnt_ef,
            this.treeListColumnt_Ef_hk,
            this.treeListColumnLambdaMax});
            this.treeListWallData.Location = new System.Drawing.Point(3, 48);
            this.treeListWallData.Name = "treeListWallData";
            this.treeListWallData.OptionsBehavior.Editable = false;
            this.treeListWallData.OptionsMenu.EnableColumnMenu = false;
            this.treeListWallData.OptionsMenu.EnableFooterMenu = false;
            this.treeListWallData.OptionsView.ShowIndicator = false;
            this.treeListWallData.OptionsView.ShowRoot = false;
            this.treeListWallData.Size = new System.Drawing.Size(772, 315);
            this.treeListWallData.TabIndex = 21;
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Wand";
            this.treeListColumnName.FieldName = "WallName";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowSort = false;
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            // 
            // treeListColumnLength
            // 
            this.treeListColumnLength.Caption = "h_ef [m]";
            this.treeListColumnLength.FieldName = "H_k";
            this.treeListColumnLength.Format.FormatString = "f2";
            this.treeListColumnLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnLength.Name = "treeListColumnLength";
            this.treeListColumnLength.OptionsColumn.AllowSort = false;
            this.treeListColumnLength.Visible = true;
            this.treeListColumnLength.VisibleIndex = 4;
            this.treeListColumnLength.Width = 81;
            // 
            // treeListColumnBLength
            // 
            this.treeListColumnBLength.Caption = "l | b | b\' [m]";
            this.treeListColumnBLength.FieldName = "BLength";
            this.treeListColumnBLength.Format.FormatString = "f2";
            this.treeListColumnBLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnBLength.Name = "treeListColumnBLength";
            this.treeListColumnBLength.OptionsColumn.AllowSort = false;
            this.treeListColumnBLength.Visible = true;
            this.treeListColumnBLength.VisibleIndex = 3;
            this.treeListColumnBLength.Width = 96;
            // 
            // treeListColumnbracingCount
            // 
            this.treeListColumnbracingCount.Caption = "Rechn. gehalten";
            this.treeListColumnbracingCount.FieldName = "BracingCount";
            this.treeListColumnbracingCount.Name = "treeListColumnbracingCount";
            this.treeListColumnbracingCount.OptionsColumn.AllowSort = false;
            this.treeListColumnbracingCount.Visible = true;
            this.treeListColumnbracingCount.VisibleIndex = 2;
            this.treeListColumnbracingCount.Width = 111;
            // 
            // treeListColumnorigBracingCount
            // 
            this.treeListColumnorigBracingCount.Caption = "Gehalten";
            this.treeListColumnorigBracingCount.FieldName = "OrigBracingCount";
            this.treeListColumnorigBracingCount.Name = "treeListColumnorigBracingCount";
            this.treeListColumnorigBracingCount.OptionsColumn.AllowSort = false;
            this.treeListColumnorigBracingCount.Visible = true;
            this.treeListColumnorigBracingCount.VisibleIndex = 1;
            this.treeListColumnorigBracingCount.Width = 73;
            // 
            // treeListColumnt_ef
            // 
            this.treeListColumnt_ef.Caption = "t_ef [mm]";
            this.treeListColumnt_ef.FieldName = "T_ef";
            this.treeListColumnt_ef.Name = "treeListColumnt_ef";
            this.treeListColumnt_ef.OptionsColumn.AllowSort = false;
            this.treeListColumnt_ef.Visible = true;
            this.treeListColumnt_ef.VisibleIndex = 5;
            this.treeListColumnt_ef.Width = 80;
            // 
            // treeListColumnt_Ef_hk
            // 
            this.treeListColumnt_Ef_hk.Caption = "λ_vorh. = h_ef / t_ef [-]";
            this.treeListColumnt_Ef_hk.FieldName = "Hk_tef";
            this.treeListColumnt_Ef_hk.Format.FormatString = "f2";
            this.treeListColumnt_Ef_hk.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnt_Ef_hk.Name = "treeListColumnt_Ef_hk";
            this.treeListColumnt_Ef_hk.OptionsColumn.AllowSort = false;
            this.treeListColumnt_Ef_hk.Visible = true;
            this.treeListColumnt_Ef_hk.VisibleIndex = 6;
            this.treeListColumnt_Ef_hk.Width = 158;
            // 
            // treeListColumnLambdaMax
            // 
            this.treeListColumnLambdaMax.Caption = "λ_max [-]";
            this.treeListColumnLambdaMax.FieldName = "LambdaMax";
            this.treeListColumnLambdaMax.Name = "treeListColumnLambdaMax";
            this.treeListColumnLambdaMax.Visible = true;
            this.treeListColumnLambdaMax.VisibleIndex = 7;
            this.treeListColumnLambdaMax.Width = 94;
            // 
            // xtraTabPageWindEvidence
            // 
            this.xtraTabPageWindEvidence.Controls.Add(this.xtraTabControlWindEvidence);
            this.xtraTabPageWindEvidence.Name = "xtraTabPageWindEvidence";
            this.xtraTabPageWindEvidence.Size = new System.Drawing.Size(782, 601);
            this.xtraTabPageWindEvidence.Text = "LF Ständig und Vorübergehend (maßgebende Lastfallkombination)";
            // 
            // xtraTabControlWindEvidence
            // 
            this.xtraTabControlWindEvidence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlWindEvidence.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlWindEvidence.Name = "xtraTabControlWindEvidence";
            this.xtraTabControlWindEvidence.SelectedTabPage = this.xtraTabPageNormalForceWind;
            this.xtraTabControlWindEvidence.Size = new System.Drawing.Size(782, 601);
            this.xtraTabControlWindEvidence.TabIndex = 1;
            this.xtraTabControlWindEvidence.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageNormalForceWind,
            this.xtraTabPageNormalForceMiddleWind,
            this.xtraTabPageShearForceBottomWind,
            this.xtraTabPageRanddehnungBottomWind,
            this.xtraTabPageRanddehnungMiddleWind,
            this.xtraTabPageFugenversagenWind});
            // 
            // xtraTabPageNormalForceWind
            // 
            this.xtraTabPageNormalForceWind.Controls.Add(this.treeListNormalForceWind);
            this.xtraTabPageNormalForceWind.Controls.Add(this.comboBoxEditNormalForceWind);
            this.xtraTabPageNormalForceWind.Controls.Add(this.labelControlNormalForceWind);
            this.xtraTabPageNormalForceWind.Name = "xtraTabPageNormalForceWind";
            this.xtraTabPageNormalForceWind.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageNormalForceWind.Text = "Normalkraft unten";
            // 
            // treeListNormalForceWind
            // 
            this.treeListNormalForceWind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListNormalForceWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumnN_Rd_N_Ed_Wind});
            this.treeListNormalForceWind.DataMember = "NormalForce";
            this.treeListNormalForceWind.DataSource = this.dataSetWind;
            this.treeListNormalForceWind.KeyFieldName = "Wall";
            this.treeListNormalForceWind.Location = new System.Drawing.Point(3, 48);
            this.treeListNormalForceWind.Name = "treeListNormalForceWind";
            this.treeListNormalForceWind.OptionsBehavior.Editable = false;
            this.treeListNormalForceWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListNormalForceWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListNormalForceWind.OptionsView.ShowButtons = false;
            this.treeListNormalForceWind.OptionsView.ShowIndicator = false;
            this.treeListNormalForceWind.OptionsView.ShowRoot = false;
            this.treeListNormalForceWind.ParentFieldName = "Wall";
            this.treeListNormalForceWind.Size = new System.Drawing.Size(772, 522);
            this.treeListNormalForceWind.TabIndex = 4;
            this.treeListNormalForceWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListNormalForceWind_NodeCellStyle);
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Caption = "Wand";
            this.treeListColumn7.FieldName = "Wall";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 0;
            this.treeListColumn7.Width = 118;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.Caption = "N_Rd [kN]";
            this.treeListColumn8.FieldName = "N_Rd";
            this.treeListColumn8.Format.FormatString = "f2";
            this.treeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 1;
            this.treeListColumn8.Width = 211;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.Caption = "N_Ed [kN]";
            this.treeListColumn9.FieldName = "N_Ed";
            this.treeListColumn9.Format.FormatString = "f2";
            this.treeListColumn9.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 2;
            this.treeListColumn9.Width = 212;
            // 
            // treeListColumnN_Rd_N_Ed_Wind
            // 
            this.treeListColumnN_Rd_N_Ed_Wind.Caption = "N_Ed / N_Rd [-]";
            this.treeListColumnN_Rd_N_Ed_Wind.FieldName = "N_Rd_N_Ed";
            this.treeListColumnN_Rd_N_Ed_Wind.Format.FormatString = "f2";
            this.treeListColumnN_Rd_N_Ed_Wind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnN_Rd_N_Ed_Wind.Name = "treeListColumnN_Rd_N_Ed_Wind";
            this.treeListColumnN_Rd_N_Ed_Wind.Visible = true;
            this.treeListColumnN_Rd_N_Ed_Wind.VisibleIndex = 3;
            this.treeListColumnN_Rd_N_Ed_Wind.Width = 211;
            // 
            // dataSetWind
            // 
            this.dataSetWind.DataSetName = "NewDataSet";
            this.dataSetWind.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable8,
            this.dataTable9,
            this.dataTable10,
            this.dataTable11,
            this.dataTable12,
            this.dataTable13,
            this.dataTable14});
            // 
            // dataTable8
            // 
            this.dataTable8.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn36});
            this.dataTable8.TableName = "NormalForce";
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "Wall";
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "N_Rd";
            this.dataColumn34.DataType = typeof(double);
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "N_Ed";
            this.dataColumn35.DataType = typeof(double);
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "N_Rd_N_Ed";
            this.dataColumn36.DataType = typeof(double);
            // 
            // dataTable9
            // 
            this.dataTable9.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn39,
            this.dataColumn40});
            this.dataTable9.TableName = "ShearForceBottom";
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "Wall";
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "V_Rd";
            this.dataColumn38.DataType = typeof(double);
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "V_Ed";
            this.dataColumn39.DataType = typeof(double);
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "V_Ed_V_Rd";
            this.dataColumn40.DataType = typeof(double);
            // 
            // dataTable10
            // 
            this.dataTable10.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn44});
            this.dataTable10.TableName = "ShearForceMiddle";
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "Wall";
            // 
            // dataColumn42
            // 
            this.dataColumn42.ColumnName = "V_Rd";
            this.dataColumn42.DataType = typeof(double);
            // 
            // dataColumn43
            // 
            this.dataColumn43.ColumnName = "V_Ed";
            this.dataColumn43.DataType = typeof(double);
            // 
            // dataColumn44
            // 
            this.dataColumn44.ColumnName = "V_Ed_V_Rd";
            this.dataColumn44.DataType = typeof(double);
            // 
            // dataTable11
            // 
            this.dataTable11.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn45,
            this.dataColumn46,
            this.dataColumn47,
            this.dataColumn48});
            this.dataTable11.TableName = "Lagerfugen";
            // 
            // dataColumn45
            // 
            this.dataColumn45.ColumnName = "Wall";
            // 
            // dataColumn46
            // 
            this.dataColumn46.ColumnName = "V_Rd";
            this.dataColumn46.DataType = typeof(double);
            // 
            // dataColumn47
            // 
            this.dataColumn47.ColumnName = "V_Ed";
            this.dataColumn47.DataType = typeof(double);
            // 
            // dataColumn48
            // 
            this.dataColumn48.ColumnName = "V_Ed_V_Rd";
            this.dataColumn48.DataType = typeof(double);
            // 
            // dataTable12
            // 
            this.dataTable12.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn49,
            this.dataColumn50,
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn53,
            this.dataColumn54});
            this.dataTable12.TableName = "RanddehnungBottom";
            // 
            // dataColumn49
            // 
            this.dataColumn49.ColumnName = "Wall";
            // 
            // dataColumn50
            // 
            this.dataColumn50.ColumnName = "e";
            this.dataColumn50.DataType = typeof(double);
            // 
            // dataColumn51
            // 
            this.dataColumn51.ColumnName = "lw6";
            this.dataColumn51.DataType = typeof(double);
            // 
            // dataColumn52
            // 
            this.dataColumn52.ColumnName = "eps_d";
            this.dataColumn52.DataType = typeof(double);
            // 
            // dataColumn53
            // 
            this.dataColumn53.ColumnName = "eps_r";
            this.dataColumn53.DataType = typeof(double);
            // 
            // dataColumn54
            // 
            this.dataColumn54.ColumnName = "eps_r_eps_max";
            this.dataColumn54.DataType = typeof(double);
            // 
            // dataTable13
            // 
            this.dataTable13.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn57,
            this.dataColumn58,
            this.dataColumn59,
            this.dataColumn60});
            this.dataTable13.TableName = "RanddehnungMiddle";
            // 
            // dataColumn55
            // 
            this.dataColumn55.ColumnName = "Wall";
            // 
            // dataColumn56
            // 
            this.dataColumn56.ColumnName = "e";
            this.dataColumn56.DataType = typeof(double);
            // 
            // dataColumn57
            // 
            this.dataColumn57.ColumnName = "lw6";
            this.dataColumn57.DataType = typeof(double);
            // 
            // dataColumn58
            // 
            this.dataColumn58.ColumnName = "eps_d";
            this.dataColumn58.DataType = typeof(double);
            // 
            // dataColumn59
            // 
            this.dataColumn59.ColumnName = "eps_r";
            this.dataColumn59.DataType = typeof(double);
            // 
            // dataColumn60
            // 
            this.dataColumn60.ColumnName = "eps_r_eps_max";
            this.dataColumn60.DataType = typeof(double);
            // 
            // dataTable14
            // 
            this.dataTable14.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn61,
            this.dataColumn62,
            this.dataColumn63,
            this.dataColumn64});
            this.dataTable14.TableName = "NormalForceMiddle";
            // 
            // dataColumn61
            // 
            this.dataColumn61.ColumnName = "Wall";
            // 
            // dataColumn62
            // 
            this.dataColumn62.ColumnName = "N_Rd";
            this.dataColumn62.DataType = typeof(double);
            // 
            // dataColumn63
            // 
            this.dataColumn63.ColumnName = "N_Ed";
            this.dataColumn63.DataType = typeof(double);
            // 
            // dataColumn64
            // 
            this.dataColumn64.ColumnName = "N_Rd_N_Ed";
            this.dataColumn64.DataType = typeof(double);
            // 
            // comboBoxEditNormalForceWind
            // 
            this.comboBoxEditNormalForceWind.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditNormalForceWind.Name = "comboBoxEditNormalForceWind";
            this.comboBoxEditNormalForceWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNormalForceWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNormalForceWind.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditNormalForceWind.TabIndex = 3;
            this.comboBoxEditNormalForceWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNormalForceWind_SelectedIndexChanged);
            // 
            // labelControlNormalForceWind
            // 
            this.labelControlNormalForceWind.Location = new System.Drawing.Point(3, 3);
            this.labelControlNormalForceWind.Name = "labelControlNormalForceWind";
            this.labelControlNormalForceWind.Size = new System.Drawing.Size(49, 13);
            this.labelControlNormalForceWind.TabIndex = 2;
            this.labelControlNormalForceWind.Text = "Stockwerk";
            // 
            // xtraTabPageNormalForceMiddleWind
            // 
            this.xtraTabPageNormalForceMiddleWind.Controls.Add(this.treeListNormalForceMiddleWind);
            this.xtraTabPageNormalForceMiddleWind.Controls.Add(this.comboBoxEditNormalForceMiddleWind);
            this.xtraTabPageNormalForceMiddleWind.Controls.Add(this.labelControlNormalForceMiddleWind);
            this.xtraTabPageNormalForceMiddleWind.Name = "xtraTabPageNormalForceMiddleWind";
            this.xtraTabPageNormalForceMiddleWind.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageNormalForceMiddleWind.Text = "Normalkraft Mitte";
            // 
            // treeListNormalForceMiddleWind
            // 
            this.treeListNormalForceMiddleWind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListNormalForceMiddleWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn13,
            this.treeListColumnN_Rd_N_Ed_Middle_Wind});
            this.treeListNormalForceMiddleWind.DataMember = "NormalForceMiddle";
            this.treeListNormalForceMiddleWind.DataSource = this.dataSetWind;
            this.treeListNormalForceMiddleWind.KeyFieldName = "Wall";
            this.treeListNormalForceMiddleWind.Location = new System.Drawing.Point(3, 48);
            this.treeListNormalForceMiddleWind.Name = "treeListNormalForceMiddleWind";
            this.treeListNormalForceMiddleWind.OptionsBehavior.Editable = false;
            this.treeListNormalForceMiddleWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListNormalForceMiddleWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListNormalForceMiddleWind.OptionsView.ShowButtons = false;
            this.treeListNormalForceMiddleWind.OptionsView.ShowIndicator = false;
            this.treeListNormalForceMiddleWind.OptionsView.ShowRoot = false;
            this.treeListNormalForceMiddleWind.ParentFieldName = "Wall";
            this.treeListNormalForceMiddleWind.Size = new System.Drawing.Size(772, 522);
            this.treeListNormalForceMiddleWind.TabIndex = 7;
            this.treeListNormalForceMiddleWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListNormalForceMiddleWind_NodeCellStyle);
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.Caption = "Wand";
            this.treeListColumn11.FieldName = "Wall";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.Visible = true;
            this.treeListColumn11.VisibleIndex = 0;
            this.treeListColumn11.Width = 118;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.Caption = "N_Rd [kN]";
            this.treeListColumn12.FieldName = "N_Rd";
            this.treeListColumn12.Format.FormatString = "f2";
            this.treeListColumn12.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.Visible = true;
            this.treeListColumn12.VisibleIndex = 1;
            this.treeListColumn12.Width = 211;
            // 
            // treeListColumn13
            // 
            this.treeListColumn13.Caption = "N_Ed [kN]";
            this.treeListColumn13.FieldName = "N_Ed";
            this.treeListColumn13.Format.FormatString = "f2";
            this.treeListColumn13.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.Visible = true;
            this.treeListColumn13.VisibleIndex = 2;
            this.treeListColumn13.Width = 212;
            // 
            // treeListColumnN_Rd_N_Ed_Middle_Wind
            // 
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Caption = "N_Ed / N_Rd [-]";
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.FieldName = "N_Rd_N_Ed";
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Format.FormatString = "f2";
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Name = "treeListColumnN_Rd_N_Ed_Middle_Wind";
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Visible = true;
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.VisibleIndex = 3;
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Width = 211;
            // 
            // comboBoxEditNormalForceMiddleWind
            // 
            this.comboBoxEditNormalForceMiddleWind.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditNormalForceMiddleWind.Name = "comboBoxEditNormalForceMiddleWind";
            this.comboBoxEditNormalForceMiddleWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNormalForceMiddleWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditNormalForceMiddleWind.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditNormalForceMiddleWind.TabIndex = 6;
            this.comboBoxEditNormalForceMiddleWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNormalForceMiddleWind_SelectedIndexChanged);
            // 
            // labelControlNormalForceMiddleWind
            // 
            this.labelControlNormalForceMiddleWind.Location = new System.Drawing.Point(3, 3);
            this.labelControlNormalForceMiddleWind.Name = "labelControlNormalForceMiddleWind";
            this.labelControlNormalForceMiddleWind.Size = new System.Drawing.Size(49, 13);
            this.labelControlNormalForceMiddleWind.TabIndex = 5;
            this.labelControlNormalForceMiddleWind.Text = "Stockwerk";
            // 
            // xtraTabPageShearForceBottomWind
            // 
            this.xtraTabPageShearForceBottomWind.Controls.Add(this.labelControlLicNoteWind);
            this.xtraTabPageShearForceBottomWind.Controls.Add(this.treeListShearForceBottomWind);
            this.xtraTabPageShearForceBottomWind.Controls.Add(this.comboBoxEditShearForceBottomWind);
            this.xtraTabPageShearForceBottomWind.Controls.Add(this.labelControlShearForceBottomWind);
            this.xtraTabPageShearForceBottomWind.Name = "xtraTabPageShearForceBottomWind";
            this.xtraTabPageShearForceBottomWind.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageShearForceBottomWind.Text = "Querkraft unten";
            // 
            // treeListShearForceBottomWind
            // 
            this.treeListShearForceBottomWind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListShearForceBottomWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn15,
            this.treeListColumn16,
            this.treeListColumnV_Ed_V_Rd_Wind,
            this.treeListColumn18});
            this.treeListShearForceBottomWind.DataMember = "ShearForceBottom";
            this.treeListShearForceBottomWind.DataSource = this.dataSetWind;
            this.treeListShearForceBottomWind.KeyFieldName = "Wall";
            this.treeListShearForceBottomWind.Location = new System.Drawing.Point(3, 48);
            this.treeListShearForceBottomWind.Name = "treeListShearForceBottomWind";
            this.treeListShearForceBottomWind.OptionsBehavior.Editable = false;
            this.treeListShearForceBottomWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListShearForceBottomWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListShearForceBottomWind.OptionsView.ShowButtons = false;
            this.treeListShearForceBottomWind.OptionsView.ShowIndicator = false;
            this.treeListShearForceBottomWind.OptionsView.ShowRoot = false;
            this.treeListShearForceBottomWind.ParentFieldName = "Wall";
            this.treeListShearForceBottomWind.Size = new System.Drawing.Size(772, 503);
            this.treeListShearForceBottomWind.TabIndex = 7;
            this.treeListShearForceBottomWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListShearForceBottomWind_NodeCellStyle);
            // 
            // treeListColumn15
            // 
            this.treeListColumn15.Caption = "V_Rd [kN]";
            this.treeListColumn15.FieldName = "V_Rd";
            this.treeListColumn15.Format.FormatString = "f2";
            this.treeListColumn15.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn15.Name = "treeListColumn15";
            this.treeListColumn15.Visible = true;
            this.treeListColumn15.VisibleIndex = 1;
            this.treeListColumn15.Width = 211;
            // 
            // treeListColumn16
            // 
            this.treeListColumn16.Caption = "V_Ed [kN]";
            this.treeListColumn16.FieldName = "V_Ed";
            this.treeListColumn16.Format.FormatString = "f2";
            this.treeListColumn16.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn16.Visible = true;
            this.treeListColumn16.VisibleIndex = 2;
            this.treeListColumn16.Width = 212;
            // 
            // treeListColumnV_Ed_V_Rd_Wind
            // 
            this.treeListColumnV_Ed_V_Rd_Wind.Caption = "V_Ed / V_Rd [-]";
            this.treeListColumnV_Ed_V_Rd_Wind.FieldName = "V_Ed_V_Rd";
            this.treeListColumnV_Ed_V_Rd_Wind.Format.FormatString = "f2";
            this.treeListColumnV_Ed_V_Rd_Wind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnV_Ed_V_Rd_Wind.Name = "treeListColumnV_Ed_V_Rd_Wind";
            this.treeListColumnV_Ed_V_Rd_Wind.Visible = true;
            this.treeListColumnV_Ed_V_Rd_Wind.VisibleIndex = 3;
            this.treeListColumnV_Ed_V_Rd_Wind.Width = 211;
            // 
            // treeListColumn18
            // 
            this.treeListColumn18.Caption = "Wand";
            this.treeListColumn18.FieldName = "Wall";
            this.treeListColumn18.Name = "treeListColumn18";
            this.treeListColumn18.Visible = true;
            this.treeListColumn18.VisibleIndex = 0;
            this.treeListColumn18.Width = 118;
            // 
            // comboBoxEditShearForceBottomWind
            // 
            this.comboBoxEditShearForceBottomWind.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditShearForceBottomWind.Name = "comboBoxEditShearForceBottomWind";
            this.comboBoxEditShearForceBottomWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditShearForceBottomWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditShearForceBottomWind.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditShearForceBottomWind.TabIndex = 6;
            this.comboBoxEditShearForceBottomWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShearForceBottomWind_SelectedIndexChanged);
            // 
            // labelControlShearForceBottomWind
            // 
            this.labelControlShearForceBottomWind.Location = new System.Drawing.Point(3, 3);
            this.labelControlShearForceBottomWind.Name = "labelControlShearForceBottomWind";
            this.labelControlShearForceBottomWind.Size = new System.Drawing.Size(49, 13);
            this.labelControlShearForceBottomWind.TabIndex = 5;
            this.labelControlShearForceBottomWind.Text = "Stockwerk";
            // 
            // xtraTabPageRanddehnungBottomWind
            // 
            this.xtraTabPageRanddehnungBottomWind.Controls.Add(this.treeListRanddehnungBottomWind);
            this.xtraTabPageRanddehnungBottomWind.Controls.Add(this.comboBoxEditRanddehnungBottomWind);
            this.xtraTabPageRanddehnungBottomWind.Controls.Add(this.labelControlRanddehnungBottomWind);
            this.xtraTabPageRanddehnungBottomWind.Name = "xtraTabPageRanddehnungBottomWind";
            this.xtraTabPageRanddehnungBottomWind.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageRanddehnungBottomWind.Text = "Randdehnung unten";
            // 
            // treeListRanddehnungBottomWind
            // 
            this.treeListRanddehnungBottomWind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListRanddehnungBottomWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn27,
            this.treeListColumn28,
            this.treeListColumn29,
            this.treeListColumn30,
            this.treeListColumnRanddehnungWind,
            this.treeListColumn32});
            this.treeListRanddehnungBottomWind.DataMember = "RanddehnungBottom";
            this.treeListRanddehnungBottomWind.DataSource = this.dataSetWind;
            this.treeListRanddehnungBottomWind.KeyFieldName = "Wall";
            this.treeListRanddehnungBottomWind.Location = new System.Drawing.Point(3, 48);
            this.treeListRanddehnungBottomWind.Name = "treeListRanddehnungBottomWind";
            this.treeListRanddehnungBottomWind.OptionsBehavior.Editable = false;
            this.treeListRanddehnungBottomWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListRanddehnungBottomWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListRanddehnungBottomWind.OptionsView.ShowButtons = false;
            this.treeListRanddehnungBottomWind.OptionsView.ShowIndicator = false;
            this.treeListRanddehnungBottomWind.OptionsView.ShowRoot = false;
            this.treeListRanddehnungBottomWind.ParentFieldName = "Wall";
            this.treeListRanddehnungBottomWind.Size = new System.Drawing.Size(772, 522);
            this.treeListRanddehnungBottomWind.TabIndex = 16;
            this.treeListRanddehnungBottomWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRanddehnungBottomWind_NodeCellStyle);
            // 
            // treeListColumn27
            // 
            this.treeListColumn27.Caption = "e_u [m]";
            this.treeListColumn27.FieldName = "e";
            this.treeListColumn27.Format.FormatString = "f2";
            this.treeListColumn27.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn27.Name = "treeListColumn27";
            this.treeListColumn27.Visible = true;
            this.treeListColumn27.VisibleIndex = 1;
            this.treeListColumn27.Width = 141;
            // 
            // treeListColumn28
            // 
            this.treeListColumn28.Caption = "l_w / 6 [m]";
            this.treeListColumn28.FieldName = "lw6";
            this.treeListColumn28.Format.FormatString = "f2";
            this.treeListColumn28.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn28.Name = "treeListColumn28";
            this.treeListColumn28.Visible = true;
            this.treeListColumn28.VisibleIndex = 2;
            this.treeListColumn28.Width = 141;
            // 
            // treeListColumn29
            // 
            this.treeListColumn29.Caption = "ε_d [-]";
            this.treeListColumn29.FieldName = "eps_d";
            this.treeListColumn29.Format.FormatString = "f6";
            this.treeListColumn29.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn29.Name = "treeListColumn29";
            this.treeListColumn29.Visible = true;
            this.treeListColumn29.VisibleIndex = 3;
            this.treeListColumn29.Width = 141;
            // 
            // treeListColumn30
            // 
            this.treeListColumn30.Caption = "ε_r [-]";
            this.treeListColumn30.FieldName = "eps_r";
            this.treeListColumn30.Format.FormatString = "f6";
            this.treeListColumn30.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn30.Name = "treeListColumn30";
            this.treeListColumn30.Visible = true;
            this.treeListColumn30.VisibleIndex = 4;
            this.treeListColumn30.Width = 141;
            // 
            // treeListColumnRanddehnungWind
            // 
            this.treeListColumnRanddehnungWind.Caption = "ε_r / ε_max [-]";
            this.treeListColumnRanddehnungWind.FieldName = "eps_r_eps_max";
            this.treeListColumnRanddehnungWind.Format.FormatString = "f2";
            this.treeListColumnRanddehnungWind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnRanddehnungWind.Name = "treeListColumnRanddehnungWind";
            this.treeListColumnRanddehnungWind.Visible = true;
            this.treeListColumnRanddehnungWind.VisibleIndex = 5;
            this.treeListColumnRanddehnungWind.Width = 141;
            // 
            // treeListColumn32
            // 
            this.treeListColumn32.Caption = "Wand";
            this.treeListColumn32.FieldName = "Wall";
            this.treeListColumn32.Name = "treeListColumn32";
            this.treeListColumn32.Visible = true;
            this.treeListColumn32.VisibleIndex = 0;
            this.treeListColumn32.Width = 63;
            // 
            // comboBoxEditRanddehnungBottomWind
            // 
            this.comboBoxEditRanddehnungBottomWind.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditRanddehnungBottomWind.Name = "comboBoxEditRanddehnungBottomWind";
            this.comboBoxEditRanddehnungBottomWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRanddehnungBottomWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRanddehnungBottomWind.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditRanddehnungBottomWind.TabIndex = 15;
            this.comboBoxEditRanddehnungBottomWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRanddehnungBottomWind_SelectedIndexChanged);
            // 
            // labelControlRanddehnungBottomWind
            // 
            this.labelControlRanddehnungBottomWind.Location = new System.Drawing.Point(3, 3);
            this.labelControlRanddehnungBottomWind.Name = "labelControlRanddehnungBottomWind";
            this.labelControlRanddehnungBottomWind.Size = new System.Drawing.Size(49, 13);
            this.labelControlRanddehnungBottomWind.TabIndex = 14;
            this.labelControlRanddehnungBottomWind.Text = "Stockwerk";
            // 
            // xtraTabPageRanddehnungMiddleWind
            // 
            this.xtraTabPageRanddehnungMiddleWind.Controls.Add(this.treeListRanddehnungMiddleWind);
            this.xtraTabPageRanddehnungMiddleWind.Controls.Add(this.comboBoxEditRanddehnungMiddleWind);
            this.xtraTabPageRanddehnungMiddleWind.Controls.Add(this.labelControlRanddehnungMiddleWind);
            this.xtraTabPageRanddehnungMiddleWind.Name = "xtraTabPageRanddehnungMiddleWind";
            this.xtraTabPageRanddehnungMiddleWind.PageVisible = false;
            this.xtraTabPageRanddehnungMiddleWind.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageRanddehnungMiddleWind.Text = "Randdehnung Mitte";
            // 
            // treeListRanddehnungMiddleWind
            // 
            this.treeListRanddehnungMiddleWind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListRanddehnungMiddleWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn33,
            this.treeListColumn34,
            this.treeListColumn35,
            this.treeListColumn36,
            this.treeListColumnRanddehnungMiddleWind,
            this.treeListColumn38});
            this.treeListRanddehnungMiddleWind.DataMember = "RanddehnungMiddle";
            this.treeListRanddehnungMiddleWind.DataSource = this.dataSetWind;
            this.treeListRanddehnungMiddleWind.KeyFieldName = "Wall";
            this.treeListRanddehnungMiddleWind.Location = new System.Drawing.Point(3, 48);
            this.treeListRanddehnungMiddleWind.Name = "treeListRanddehnungMiddleWind";
            this.treeListRanddehnungMiddleWind.OptionsBehavior.Editable = false;
            this.treeListRanddehnungMiddleWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListRanddehnungMiddleWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListRanddehnungMiddleWind.OptionsView.ShowButtons = false;
            this.treeListRanddehnungMiddleWind.OptionsView.ShowIndicator = false;
            this.treeListRanddehnungMiddleWind.OptionsView.ShowRoot = false;
            this.treeListRanddehnungMiddleWind.ParentFieldName = "Wall";
            this.treeListRanddehnungMiddleWind.Size = new System.Drawing.Size(772, 522);
            this.treeListRanddehnungMiddleWind.TabIndex = 16;
            this.treeListRanddehnungMiddleWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRanddehnungMiddleWind_NodeCellStyle);
            // 
            // treeListColumn33
            // 
            this.treeListColumn33.Caption = "e_o [m]";
            this.treeListColumn33.FieldName = "e";
            this.treeListColumn33.Format.FormatString = "f2";
            this.treeListColumn33.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn33.Name = "treeListColumn33";
            this.treeListColumn33.Visible = true;
            this.treeListColumn33.VisibleIndex = 1;
            this.treeListColumn33.Width = 141;
            // 
            // treeListColumn34
            // 
            this.treeListColumn34.Caption = "l_w / 6 [m]";
            this.treeListColumn34.FieldName = "lw6";
            this.treeListColumn34.Format.FormatString = "f2";
            this.treeListColumn34.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn34.Name = "treeListColumn34";
            this.treeListColumn34.Visible = true;
            this.treeListColumn34.VisibleIndex = 2;
            this.treeListColumn34.Width = 141;
            // 
            // treeListColumn35
            // 
            this.treeListColumn35.Caption = "ε_d [-]";
            this.treeListColumn35.FieldName = "eps_d";
            this.treeListColumn35.Format.FormatString = "f6";
            this.treeListColumn35.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn35.Name = "treeListColumn35";
            this.treeListColumn35.Visible = true;
            this.treeListColumn35.VisibleIndex = 3;
            this.treeListColumn35.Width = 141;
            // 
            // treeListColumn36
            // 
            this.treeListColumn36.Caption = "ε_r [-]";
            this.treeListColumn36.FieldName = "eps_r";
            this.treeListColumn36.Format.FormatString = "f6";
            this.treeListColumn36.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn36.Name = "treeListColumn36";
            this.treeListColumn36.Visible = true;
            this.treeListColumn36.VisibleIndex = 4;
            this.treeListColumn36.Width = 141;
            // 
            // treeListColumnRanddehnungMiddleWind
            // 
            this.treeListColumnRanddehnungMiddleWind.Caption = "ε_r / ε_max [-]";
            this.treeListColumnRanddehnungMiddleWind.FieldName = "eps_r_eps_max";
            this.treeListColumnRanddehnungMiddleWind.Format.FormatString = "f2";
            this.treeListColumnRanddehnungMiddleWind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnRanddehnungMiddleWind.Name = "treeListColumnRanddehnungMiddleWind";
            this.treeListColumnRanddehnungMiddleWind.Visible = true;
            this.treeListColumnRanddehnungMiddleWind.VisibleIndex = 5;
            this.treeListColumnRanddehnungMiddleWind.Width = 141;
            // 
            // treeListColumn38
            // 
            this.treeListColumn38.Caption = "Wand";
            this.treeListColumn38.FieldName = "Wall";
            this.treeListColumn38.Name = "treeListColumn38";
            this.treeListColumn38.Visible = true;
            this.treeListColumn38.VisibleIndex = 0;
            this.treeListColumn38.Width = 63;
            // 
            // comboBoxEditRanddehnungMiddleWind
            // 
            this.comboBoxEditRanddehnungMiddleWind.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditRanddehnungMiddleWind.Name = "comboBoxEditRanddehnungMiddleWind";
            this.comboBoxEditRanddehnungMiddleWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRanddehnungMiddleWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRanddehnungMiddleWind.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditRanddehnungMiddleWind.TabIndex = 15;
            this.comboBoxEditRanddehnungMiddleWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRanddehnungMiddleWind_SelectedIndexChanged);
            // 
            // labelControlRanddehnungMiddleWind
            // 
            this.labelControlRanddehnungMiddleWind.Location = new System.Drawing.Point(3, 3);
            this.labelControlRanddehnungMiddleWind.Name = "labelControlRanddehnungMiddleWind";
            this.labelControlRanddehnungMiddleWind.Size = new System.Drawing.Size(49, 13);
            this.labelControlRanddehnungMiddleWind.TabIndex = 14;
            this.labelControlRanddehnungMiddleWind.Text = "Stockwerk";
            // 
            // xtraTabPageFugenversagenWind
            // 
            this.xtraTabPageFugenversagenWind.Controls.Add(this.treeListFugenversagenWind);
            this.xtraTabPageFugenversagenWind.Controls.Add(this.comboBoxEditFugenversagenWind);
            this.xtraTabPageFugenversagenWind.Controls.Add(this.labelControlFugenversagenWind);
            this.xtraTabPageFugenversagenWind.Name = "xtraTabPageFugenversagenWind";
            this.xtraTabPageFugenversagenWind.Size = new System.Drawing.Size(776, 573);
            this.xtraTabPageFugenversagenWind.Text = "Lagerfugen";
            // 
            // treeListFugenversagenWind
            // 
            this.treeListFugenversagenWind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListFugenversagenWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn23,
            this.treeListColumn24,
            this.treeListColumnLagerfugenWind,
            this.treeListColumn26});
            this.treeListFugenversagenWind.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListFugenversagenWind.DataMember = "Lagerfugen";
            this.treeListFugenversagenWind.DataSource = this.dataSetWind;
            this.treeListFugenversagenWind.KeyFieldName = "Wall";
            this.treeListFugenversagenWind.Location = new System.Drawing.Point(3, 48);
            this.treeListFugenversagenWind.Name = "treeListFugenversagenWind";
            this.treeListFugenversagenWind.OptionsBehavior.Editable = false;
            this.treeListFugenversagenWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListFugenversagenWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListFugenversagenWind.OptionsView.ShowButtons = false;
            this.treeListFugenversagenWind.OptionsView.ShowIndicator = false;
            this.treeListFugenversagenWind.OptionsView.ShowRoot = false;
            this.treeListFugenversagenWind.ParentFieldName = "Wall";
            this.treeListFugenversagenWind.Size = new System.Drawing.Size(772, 522);
            this.treeListFugenversagenWind.TabIndex = 13;
            this.treeListFugenversagenWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListFugenversagenWind_NodeCellStyle);
            // 
            // treeListColumn23
            // 
            this.treeListColumn23.Caption = "V_Rd [kN]";
            this.treeListColumn23.FieldName = "V_Rd";
            this.treeListColumn23.Format.FormatString = "f2";
            this.treeListColumn23.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn23.Name = "treeListColumn23";
            this.treeListColumn23.Visible = true;
            this.treeListColumn23.VisibleIndex = 1;
            this.treeListColumn23.Width = 211;
            // 
            // treeListColumn24
            // 
            this.treeListColumn24.Caption = "V_Ed [kN]";
            this.treeListColumn24.FieldName = "V_Ed";
            this.treeListColumn24.Format.FormatString = "f2";
            this.treeListColumn24.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn24.Name = "treeListColumn24";
            this.treeListColumn24.Visible = true;
            this.treeListColumn24.VisibleIndex = 2;
            this.treeListColumn24.Width = 212;
            // 
            // treeListColumnLagerfugenWind
            // 
            this.treeListColumnLagerfugenWind.Caption = "V_Ed / V_Rd [-]";
            this.treeListColumnLagerfugenWind.FieldName = "V_Ed_V_Rd";
            this.treeListColumnLagerfugenWind.Format.FormatString = "f2";
            this.treeListColumnLagerfugenWind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnLagerfugenWind.Name = "treeListColumnLagerfugenWind";
            this.treeListColumnLagerfugenWind.Visible = true;
            this.treeListColumnLagerfugenWind.VisibleIndex = 3;
            this.treeListColumnLagerfugenWind.Width = 211;
            // 
            // treeListColumn26
            // 
            this.treeListColumn26.Caption = "Wand";
            this.treeListColumn26.FieldName = "Wall";
            this.treeListColumn26.Name = "treeListColumn26";
            this.treeListColumn26.Visible = true;
            this.treeListColumn26.VisibleIndex = 0;
            this.treeListColumn26.Width = 118;
            // 
            // comboBoxEditFugenversagenWind
            // 
            this.comboBoxEditFugenversagenWind.Location = new System.Drawing.Point(3, 22);
            this.comboBoxEditFugenversagenWind.Name = "comboBoxEditFugenversagenWind";
            this.comboBoxEditFugenversagenWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFugenversagenWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFugenversagenWind.Size = new System.Drawing.Size(177, 20);
            this.comboBoxEditFugenversagenWind.TabIndex = 12;
            this.comboBoxEditFugenversagenWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFugenversagenWind_SelectedIndexChanged);
            // 
            // labelControlFugenversagenWind
            // 
            this.labelControlFugenversagenWind.Location = new System.Drawing.Point(3, 3);
            this.labelControlFugenversagenWind.Name = "labelControlFugenversagenWind";
            this.labelControlFugenversagenWind.Size = new System.Drawing.Size(49, 13);
            this.labelControlFugenversagenWind.TabIndex = 11;
            this.labelControlFugenversagenWind.Text = "Stockwerk";
            // 
            // labelControlLicNoteEq
            // 
            this.labelControlLicNoteEq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControlLicNoteEq.Location = new System.Drawing.Point(3, 557);
            this.labelControlLicNoteEq.Name = "labelControlLicNoteEq";
            this.labelControlLicNoteEq.Size = new System.Drawing.Size(755, 13);
            this.labelControlLicNoteEq.TabIndex = 8;
            this.labelControlLicNoteEq.Text = "Für Produkte nach allgemeiner bauaufsichtlicher Zulassung erfolgt die Berechnung" +
                " der Schubtragfähigkeit nach den Vorgaben der entsprechenden Zulassung.";
            // 
            // labelControlLicNoteEqMiddle
            // 
            this.labelControlLicNoteEqMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControlLicNoteEqMiddle.Location = new System.Drawing.Point(3, 557);
            this.labelControlLicNoteEqMiddle.Name = "labelControlLicNoteEqMiddle";
            this.labelControlLicNoteEqMiddle.Size = new System.Drawing.Size(755, 13);
            this.labelControlLicNoteEqMiddle.TabIndex = 11;
            this.labelControlLicNoteEqMiddle.Text = "Für Produkte nach allgemeiner bauaufsichtlicher Zulassung erfolgt die Berechnung" +
                " der Schubtragfähigkeit nach den Vorgaben der entsprechenden Zulassung.";
            // 
            // labelControlLicNoteWind
            // 
            this.labelControlLicNoteWind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControlLicNoteWind.Location = new System.Drawing.Point(3, 557);
            this.labelControlLicNoteWind.Name = "labelControlLicNoteWind";
            this.labelControlLicNoteWind.Size = new System.Drawing.Size(755, 13);
            this.labelControlLicNoteWind.TabIndex = 9;
            this.labelControlLicNoteWind.Text = "Für Produkte nach allgemeiner bauaufsichtlicher Zulassung erfolgt die Berechnung" +
                " der Schubtragfähigkeit nach den Vorgaben der entsprechenden Zulassung.";
            // 
            // DIN_EN_EvidenceResultControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlResults);
            this.Name = "DIN_EN_EvidenceResultControl";
            this.Size = new System.Drawing.Size(788, 629);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlResults)).EndInit();
            this.xtraTabControlResults.ResumeLayout(false);
            this.xtraTabPageFailedWalls.ResumeLayout(false);
            this.xtraTabPageFailedWalls.PerformLayout();
            this.comboBoxEditFailedFloor.Properties.EndInit();
            this.xtraTabPageEqResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlEqEvidence)).EndInit();
            this.xtraTabControlEqEvidence.ResumeLayout(false);
            this.xtraTabPageNormalForce.ResumeLayout(false);
            this.xtraTabPageNormalForce.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetEq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable7)).EndInit();
            this.comboBoxEditNormalForce.Properties.EndInit();
            this.xtraTabPageNormalForceMiddle.ResumeLayout(false);
            this.xtraTabPageNormalForceMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceMiddle)).EndInit();
            this.comboBoxEditNormalForceMiddle.Properties.EndInit();
            this.xtraTabPageShearForceBottom.ResumeLayout(false);
            this.xtraTabPageShearForceBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceBottom)).EndInit();
            this.comboBoxEditShearForceBottom.Properties.EndInit();
            this.xtraTabPageShearForceMiddle.ResumeLayout(false);
            this.xtraTabPageShearForceMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceMiddle)).EndInit();
            this.comboBoxEditShearForceMiddle.Properties.EndInit();
            this.xtraTabPageFugenversagen.ResumeLayout(false);
            this.xtraTabPageFugenversagen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLagerfugen)).EndInit();
            this.comboBoxEditLagerfugen.Properties.EndInit();
            this.xtraTabPageRanddehnungBottom.ResumeLayout(false);
            this.xtraTabPageRanddehnungBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungBottom)).EndInit();
            this.comboBoxEditRanddehnungBottom.Properties.EndInit();
            this.xtraTabPageRanddehnungMiddle.ResumeLayout(false);
            this.xtraTabPageRanddehnungMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungMiddle)).EndInit();
            this.comboBoxEditRanddehnungMiddle.Properties.EndInit();
            this.xtraTabPageEffectiveLength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).EndInit();
            this.xtraTabPageWindEvidence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWindEvidence)).EndInit();
            this.xtraTabControlWindEvidence.ResumeLayout(false);
            this.xtraTabPageNormalForceWind.ResumeLayout(false);
            this.xtraTabPageNormalForceWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable14)).EndInit();
            this.comboBoxEditNormalForceWind.Properties.EndInit();
            this.xtraTabPageNormalForceMiddleWind.ResumeLayout(false);
            this.xtraTabPageNormalForceMiddleWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceMiddleWind)).EndInit();
            this.comboBoxEditNormalForceMiddleWind.Properties.EndInit();
            this.xtraTabPageShearForceBottomWind.ResumeLayout(false);
            this.xtraTabPageShearForceBottomWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceBottomWind)).EndInit();
            this.comboBoxEditShearForceBottomWind.Properties.EndInit();
            this.xtraTabPageRanddehnungBottomWind.ResumeLayout(false);
            this.xtraTabPageRanddehnungBottomWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungBottomWind)).EndInit();
            this.comboBoxEditRanddehnungBottomWind.Properties.EndInit();
            this.xtraTabPageRanddehnungMiddleWind.ResumeLayout(false);
            this.xtraTabPageRanddehnungMiddleWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungMiddleWind)).EndInit();
            this.comboBoxEditRanddehnungMiddleWind.Properties.EndInit();
            this.xtraTabPageFugenversagenWind.ResumeLayout(false);
            this.xtraTabPageFugenversagenWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFugenversagenWind)).EndInit();
            this.comboBoxEditFugenversagenWind.Properties.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControlResults;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFailedWalls;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEqResults;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlEqEvidence;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNormalForce;
        /// <summary>
        /// Every result list uses Wall as both key field and parent field, with root lines and
        /// expand buttons hidden. Rows are expected to appear as a flat table, so Wall values
        /// should be distinct within one table.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListNormalForce;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWall;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colN_Rd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colN_Ed;
        /// <summary>
        /// The field is named N_Rd_N_Ed but is captioned N_Ed / N_Rd. Whatever fills it decides
        /// which quotient the user sees.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colN_Rd_N_Ed;
        /// <summary>
        /// Tree lists pick their table by DataMember name, and dataSetWind uses the same table
        /// names. Renaming a table here without renaming its twin, or the matching DataMember,
        /// leaves that list empty without any error.
        /// </summary>
        private System.Data.DataSet dataSetEq;
        private System.Data.DataTable dataTable1;
        /// <summary>
        /// No DataType is set on the Wall columns, so they hold strings. All other result columns
        /// are typed double.
        /// </summary>
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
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
        private System.Data.DataTable dataTable7;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNormalForce;
        private DevExpress.XtraEditors.LabelControl labelControlNormalForce;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNormalForceMiddle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNormalForceMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlNormalForceMiddle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageShearForceBottom;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditShearForceBottom;
        private DevExpress.XtraEditors.LabelControl labelControlShearForceBottom;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageShearForceMiddle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditShearForceMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlShearForceMiddle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFugenversagen;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLagerfugen;
        private DevExpress.XtraEditors.LabelControl labelControlLagerfugen;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRanddehnungBottom;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRanddehnungBottom;
        private DevExpress.XtraEditors.LabelControl labelControlRanddehnungBottom;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageRanddehnungMiddle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRanddehnungMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlRanddehnungMiddle;
        /// <summary>
        /// Floor combos disable text entry, so only listed floors can be selected. Each result tab
        /// carries its own floor combo with its own SelectedIndexChanged handler.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFailedFloor;
        private DevExpress.XtraEditors.LabelControl labelControlFailedFloor;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEffectiveLength;
        private DevExpress.XtraEditors.LabelControl labelControlNote;
        private DevExpress.XtraEditors.LabelControl labelControlFailNote;
        /// <summary>
        /// This list has no data source set here, unlike the others, so whatever is bound at run
        /// time must expose WallName, H_k, BLength, BracingCount, OrigBracingCount, T_ef, Hk_tef
        /// and LambdaMax. Sorting is turned off on every column except λ_max.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListWallData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        /// <summary>
        /// Bound to H_k but captioned h_ef. Renaming the field means changing this binding too.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_ef;
        /// <summary>
        /// Hk_tef is shown as h_ef / t_ef, but h_ef is captioned in metres and t_ef in millimetres.
        /// The ratio therefore needs a unit change, e.g. 2.75 m and 240 mm give 2750 / 240 ≈ 11.46.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_Ef_hk;
        private DevExpress.XtraTreeList.TreeList treeListShearForceBottom;
        private DevExpress.XtraTreeList.TreeList treeListShearForceMiddle;
        private DevExpress.XtraTreeList.TreeList treeListLagerfugen;
        private DevExpress.XtraTreeList.TreeList treeListRanddehnungBottom;
        private DevExpress.XtraTreeList.TreeList treeListRanddehnungMiddle;
        private DevExpress.XtraTreeList.TreeList treeListNormalForceMiddle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLambdaMax;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Rd;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed_V_Rd;
        /// <summary>
        /// Wall columns are added last in the shear and edge-strain lists. They still show first
        /// because VisibleIndex is 0.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWall1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Rd1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed_V_Rd1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colWall2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Rd2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colV_Ed_V_Rd2;
        /// <summary>
        /// Bottom and middle edge-strain tables both bind to the field e. Only the caption, e_u or
        /// e_o, tells them apart.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn cole;
        /// <summary>
        /// lw6 is shown against e under the caption l_w / 6. For example, a 3.00 m wall gives 0.50
        /// m.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn collw6;
        /// <summary>
        /// Strains are formatted with six decimals, since two would show them as zero. The ε_r /
        /// ε_max ratio keeps two decimals.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_d;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_r;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_r_eps_max;
        private DevExpress.XtraTreeList.Columns.TreeListColumn cole1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn collw61;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_d1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_r1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn coleps_r_eps_max1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnN_Rd_N_Ed_middle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWindEvidence;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlWindEvidence;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNormalForceWind;
        private DevExpress.XtraTreeList.TreeList treeListNormalForceWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnN_Rd_N_Ed_Wind;
        /// <summary>
        /// Same seven table names and column layouts as dataSetEq. This lets the eq and wind tabs
        /// share column field names and formats.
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
        /// <summary>
        /// This page starts hidden (PageVisible false). It shows only if something sets it visible
        /// again, even though its table and list are fully wired.
        /// </summary>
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
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFugenversagenWind;
        private DevExpress.XtraTreeList.TreeList treeListFugenversagenWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLagerfugenWind;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn26;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFugenversagenWind;
        private DevExpress.XtraEditors.LabelControl labelControlFugenversagenWind;
        private DevExpress.XtraEditors.LabelControl labelControlEvidenceWindResult;
        /// <summary>
        /// Both result labels start with the placeholder Nachweisergebnis. They are sized
        /// vertically with a fixed width, so longer text wraps rather than widens.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlEvidenceResult;
        /// <summary>
        /// Three identical note labels exist because a Windows Forms control can sit on only one
        /// parent. Each shear tab needs its own copy. All are anchored bottom-left at the same
        /// spot, below the shorter shear lists.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteEq;
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteEqMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteWind;
        /// <summary>
        /// Gehalten and Rechn. gehalten come from separate fields, OrigBracingCount and
        /// BracingCount. They are shown side by side so that the two counts can differ.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnorigBracingCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnbracingCount;
        /// <summary>
        /// Created with LoadAreaBorders null and mouse-over display on. It fills the space between
        /// the floor combo and the result labels.
        /// </summary>
        private FailedWallsPaintControl failedWallsPaintControl1;
    }
}
