using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTab;

namespace ZALRINIX
{
    partial class DIN_EN_EvidenceResultControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.DIN_EN_EvidenceResultControl));
            this.xtraTabControlResults = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageFailedWalls = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlEvidenceWindResult = new DevExpress.XtraEditors.LabelControl();
            this.labelControlEvidenceResult = new DevExpress.XtraEditors.LabelControl();
            this.failedWallsPaintControl1 = new ZALRINIX.FailedWallsPaintControl();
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
            this.labelControlLicNoteEq = new DevExpress.XtraEditors.LabelControl();
            this.treeListShearForceBottom = new DevExpress.XtraTreeList.TreeList();
            this.colV_Rd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV_Ed = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colV_Ed_V_Rd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colWall1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditShearForceBottom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlShearForceBottom = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageShearForceMiddle = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlLicNoteEqMiddle = new DevExpress.XtraEditors.LabelControl();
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
            this.labelControlLicNoteWind = new DevExpress.XtraEditors.LabelControl();
            this.treeListShearForceBottomWind = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnV_Ed_V_Rd_Wind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditShearForceBottomWind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlShearForceBottomWind = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageFugenversagenWind = new DevExpress.XtraTab.XtraTabPage();
            this.treeListFugenversagenWind = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn24 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLagerfugenWind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn26 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxEditFugenversagenWind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFugenversagenWind = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlResults)).BeginInit();
            this.xtraTabControlResults.SuspendLayout();
            this.xtraTabPageFailedWalls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFailedFloor.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalForce.Properties)).BeginInit();
            this.xtraTabPageNormalForceMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalForceMiddle.Properties)).BeginInit();
            this.xtraTabPageShearForceBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShearForceBottom.Properties)).BeginInit();
            this.xtraTabPageShearForceMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShearForceMiddle.Properties)).BeginInit();
            this.xtraTabPageFugenversagen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLagerfugen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLagerfugen.Properties)).BeginInit();
            this.xtraTabPageRanddehnungBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanddehnungBottom.Properties)).BeginInit();
            this.xtraTabPageRanddehnungMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanddehnungMiddle.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalForceWind.Properties)).BeginInit();
            this.xtraTabPageNormalForceMiddleWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceMiddleWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalForceMiddleWind.Properties)).BeginInit();
            this.xtraTabPageShearForceBottomWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceBottomWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShearForceBottomWind.Properties)).BeginInit();
            this.xtraTabPageRanddehnungBottomWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungBottomWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanddehnungBottomWind.Properties)).BeginInit();
            this.xtraTabPageRanddehnungMiddleWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungMiddleWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanddehnungMiddleWind.Properties)).BeginInit();
            this.xtraTabPageFugenversagenWind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFugenversagenWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFugenversagenWind.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControlResults
            // 
            resources.ApplyResources(this.xtraTabControlResults, "xtraTabControlResults");
            this.xtraTabControlResults.Name = "xtraTabControlResults";
            this.xtraTabControlResults.SelectedTabPage = this.xtraTabPageFailedWalls;
            this.xtraTabControlResults.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageFailedWalls,
            this.xtraTabPageEqResults,
            this.xtraTabPageWindEvidence});
            // 
            // xtraTabPageFailedWalls
            // 
            resources.ApplyResources(this.xtraTabPageFailedWalls, "xtraTabPageFailedWalls");
            this.xtraTabPageFailedWalls.Controls.Add(this.labelControlEvidenceWindResult);
            this.xtraTabPageFailedWalls.Controls.Add(this.labelControlEvidenceResult);
            this.xtraTabPageFailedWalls.Controls.Add(this.failedWallsPaintControl1);
            this.xtraTabPageFailedWalls.Controls.Add(this.comboBoxEditFailedFloor);
            this.xtraTabPageFailedWalls.Controls.Add(this.labelControlFailedFloor);
            this.xtraTabPageFailedWalls.Name = "xtraTabPageFailedWalls";
            // 
            // labelControlEvidenceWindResult
            // 
            resources.ApplyResources(this.labelControlEvidenceWindResult, "labelControlEvidenceWindResult");
            this.labelControlEvidenceWindResult.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlEvidenceWindResult.Appearance.Font")));
            this.labelControlEvidenceWindResult.Appearance.Options.UseFont = true;
            this.labelControlEvidenceWindResult.Name = "labelControlEvidenceWindResult";
            // 
            // labelControlEvidenceResult
            // 
            resources.ApplyResources(this.labelControlEvidenceResult, "labelControlEvidenceResult");
            this.labelControlEvidenceResult.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlEvidenceResult.Appearance.Font")));
            this.labelControlEvidenceResult.Appearance.Options.UseFont = true;
            this.labelControlEvidenceResult.Name = "labelControlEvidenceResult";
            // 
            // failedWallsPaintControl1
            // 
            resources.ApplyResources(this.failedWallsPaintControl1, "failedWallsPaintControl1");
            this.failedWallsPaintControl1.LoadAreaBorders = null;
            this.failedWallsPaintControl1.Name = "failedWallsPaintControl1";
            this.failedWallsPaintControl1.ShowMouseOver = false;
            // 
            // comboBoxEditFailedFloor
            // 
            resources.ApplyResources(this.comboBoxEditFailedFloor, "comboBoxEditFailedFloor");
            this.comboBoxEditFailedFloor.Name = "comboBoxEditFailedFloor";
            this.comboBoxEditFailedFloor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditFailedFloor.Properties.Buttons"))))});
            this.comboBoxEditFailedFloor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditFailedFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFailedFloor_SelectedIndexChanged);
            // 
            // labelControlFailedFloor
            // 
            resources.ApplyResources(this.labelControlFailedFloor, "labelControlFailedFloor");
            this.labelControlFailedFloor.Name = "labelControlFailedFloor";
            // 
            // xtraTabPageEqResults
            // 
            resources.ApplyResources(this.xtraTabPageEqResults, "xtraTabPageEqResults");
            this.xtraTabPageEqResults.Controls.Add(this.xtraTabControlEqEvidence);
            this.xtraTabPageEqResults.Name = "xtraTabPageEqResults";
            // 
            // xtraTabControlEqEvidence
            // 
            resources.ApplyResources(this.xtraTabControlEqEvidence, "xtraTabControlEqEvidence");
            this.xtraTabControlEqEvidence.Name = "xtraTabControlEqEvidence";
            this.xtraTabControlEqEvidence.SelectedTabPage = this.xtraTabPageNormalForce;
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
            resources.ApplyResources(this.xtraTabPageNormalForce, "xtraTabPageNormalForce");
            this.xtraTabPageNormalForce.Controls.Add(this.treeListNormalForce);
            this.xtraTabPageNormalForce.Controls.Add(this.comboBoxEditNormalForce);
            this.xtraTabPageNormalForce.Controls.Add(this.labelControlNormalForce);
            this.xtraTabPageNormalForce.Name = "xtraTabPageNormalForce";
            // 
            // treeListNormalForce
            // 
            resources.ApplyResources(this.treeListNormalForce, "treeListNormalForce");
            this.treeListNormalForce.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colWall,
            this.colN_Rd,
            this.colN_Ed,
            this.colN_Rd_N_Ed});
            this.treeListNormalForce.DataSource = this.dataSetEq;
            this.treeListNormalForce.KeyFieldName = "Wall";
            this.treeListNormalForce.Name = "treeListNormalForce";
            this.treeListNormalForce.OptionsBehavior.Editable = false;
            this.treeListNormalForce.OptionsMenu.EnableColumnMenu = false;
            this.treeListNormalForce.OptionsMenu.EnableFooterMenu = false;
            this.treeListNormalForce.OptionsView.ShowButtons = false;
            this.treeListNormalForce.OptionsView.ShowIndicator = false;
            this.treeListNormalForce.OptionsView.ShowRoot = false;
            this.treeListNormalForce.ParentFieldName = "Wall";
            this.treeListNormalForce.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListNormalForce_NodeCellStyle);
            // 
            // colWall
            // 
            resources.ApplyResources(this.colWall, "colWall");
            this.colWall.FieldName = "Wall";
            this.colWall.Name = "colWall";
            // 
            // colN_Rd
            // 
            resources.ApplyResources(this.colN_Rd, "colN_Rd");
            this.colN_Rd.FieldName = "N_Rd";
            this.colN_Rd.Format.FormatString = "f2";
            this.colN_Rd.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colN_Rd.Name = "colN_Rd";
            // 
            // colN_Ed
            // 
            resources.ApplyResources(this.colN_Ed, "colN_Ed");
            this.colN_Ed.FieldName = "N_Ed";
            this.colN_Ed.Format.FormatString = "f2";
            this.colN_Ed.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colN_Ed.Name = "colN_Ed";
            // 
            // colN_Rd_N_Ed
            // 
            resources.ApplyResources(this.colN_Rd_N_Ed, "colN_Rd_N_Ed");
            this.colN_Rd_N_Ed.FieldName = "N_Rd_N_Ed";
            this.colN_Rd_N_Ed.Format.FormatString = "f2";
            this.colN_Rd_N_Ed.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colN_Rd_N_Ed.Name = "colN_Rd_N_Ed";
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
            resources.ApplyResources(this.comboBoxEditNormalForce, "comboBoxEditNormalForce");
            this.comboBoxEditNormalForce.Name = "comboBoxEditNormalForce";
            this.comboBoxEditNormalForce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditNormalForce.Properties.Buttons"))))});
            this.comboBoxEditNormalForce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditNormalForce.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNormalForce_SelectedIndexChanged);
            // 
            // labelControlNormalForce
            // 
            resources.ApplyResources(this.labelControlNormalForce, "labelControlNormalForce");
            this.labelControlNormalForce.Name = "labelControlNormalForce";
            // 
            // xtraTabPageNormalForceMiddle
            // 
            resources.ApplyResources(this.xtraTabPageNormalForceMiddle, "xtraTabPageNormalForceMiddle");
            this.xtraTabPageNormalForceMiddle.Controls.Add(this.treeListNormalForceMiddle);
            this.xtraTabPageNormalForceMiddle.Controls.Add(this.comboBoxEditNormalForceMiddle);
            this.xtraTabPageNormalForceMiddle.Controls.Add(this.labelControlNormalForceMiddle);
            this.xtraTabPageNormalForceMiddle.Name = "xtraTabPageNormalForceMiddle";
            // 
            // treeListNormalForceMiddle
            // 
            resources.ApplyResources(this.treeListNormalForceMiddle, "treeListNormalForceMiddle");
            this.treeListNormalForceMiddle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumnN_Rd_N_Ed_middle});
            this.treeListNormalForceMiddle.DataSource = this.dataSetEq;
            this.treeListNormalForceMiddle.KeyFieldName = "Wall";
            this.treeListNormalForceMiddle.Name = "treeListNormalForceMiddle";
            this.treeListNormalForceMiddle.OptionsBehavior.Editable = false;
            this.treeListNormalForceMiddle.OptionsMenu.EnableColumnMenu = false;
            this.treeListNormalForceMiddle.OptionsMenu.EnableFooterMenu = false;
            this.treeListNormalForceMiddle.OptionsView.ShowButtons = false;
            this.treeListNormalForceMiddle.OptionsView.ShowIndicator = false;
            this.treeListNormalForceMiddle.OptionsView.ShowRoot = false;
            this.treeListNormalForceMiddle.ParentFieldName = "Wall";
            this.treeListNormalForceMiddle.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListNormalForceMiddle_NodeCellStyle);
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "Wall";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "N_Rd";
            this.treeListColumn5.Format.FormatString = "f2";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "N_Ed";
            this.treeListColumn6.Format.FormatString = "f2";
            this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // treeListColumnN_Rd_N_Ed_middle
            // 
            resources.ApplyResources(this.treeListColumnN_Rd_N_Ed_middle, "treeListColumnN_Rd_N_Ed_middle");
            this.treeListColumnN_Rd_N_Ed_middle.FieldName = "N_Rd_N_Ed";
            this.treeListColumnN_Rd_N_Ed_middle.Format.FormatString = "f2";
            this.treeListColumnN_Rd_N_Ed_middle.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnN_Rd_N_Ed_middle.Name = "treeListColumnN_Rd_N_Ed_middle";
            // 
            // comboBoxEditNormalForceMiddle
            // 
            resources.ApplyResources(this.comboBoxEditNormalForceMiddle, "comboBoxEditNormalForceMiddle");
            this.comboBoxEditNormalForceMiddle.Name = "comboBoxEditNormalForceMiddle";
            this.comboBoxEditNormalForceMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditNormalForceMiddle.Properties.Buttons"))))});
            this.comboBoxEditNormalForceMiddle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditNormalForceMiddle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNormalForceMiddle_SelectedIndexChanged);
            // 
            // labelControlNormalForceMiddle
            // 
            resources.ApplyResources(this.labelControlNormalForceMiddle, "labelControlNormalForceMiddle");
            this.labelControlNormalForceMiddle.Name = "labelControlNormalForceMiddle";
            // 
            // xtraTabPageShearForceBottom
            // 
            resources.ApplyResources(this.xtraTabPageShearForceBottom, "xtraTabPageShearForceBottom");
            this.xtraTabPageShearForceBottom.Controls.Add(this.labelControlLicNoteEq);
            this.xtraTabPageShearForceBottom.Controls.Add(this.treeListShearForceBottom);
            this.xtraTabPageShearForceBottom.Controls.Add(this.comboBoxEditShearForceBottom);
            this.xtraTabPageShearForceBottom.Controls.Add(this.labelControlShearForceBottom);
            this.xtraTabPageShearForceBottom.Name = "xtraTabPageShearForceBottom";
            // 
            // labelControlLicNoteEq
            // 
            resources.ApplyResources(this.labelControlLicNoteEq, "labelControlLicNoteEq");
            this.labelControlLicNoteEq.Name = "labelControlLicNoteEq";
            // 
            // treeListShearForceBottom
            // 
            resources.ApplyResources(this.treeListShearForceBottom, "treeListShearForceBottom");
            this.treeListShearForceBottom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colV_Rd,
            this.colV_Ed,
            this.colV_Ed_V_Rd,
            this.colWall1});
            this.treeListShearForceBottom.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListShearForceBottom.DataSource = this.dataSetEq;
            this.treeListShearForceBottom.KeyFieldName = "Wall";
            this.treeListShearForceBottom.Name = "treeListShearForceBottom";
            this.treeListShearForceBottom.OptionsBehavior.Editable = false;
            this.treeListShearForceBottom.OptionsMenu.EnableColumnMenu = false;
            this.treeListShearForceBottom.OptionsMenu.EnableFooterMenu = false;
            this.treeListShearForceBottom.OptionsView.ShowButtons = false;
            this.treeListShearForceBottom.OptionsView.ShowIndicator = false;
            this.treeListShearForceBottom.OptionsView.ShowRoot = false;
            this.treeListShearForceBottom.ParentFieldName = "Wall";
            this.treeListShearForceBottom.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListShearForceBottom_NodeCellStyle);
            // 
            // colV_Rd
            // 
            resources.ApplyResources(this.colV_Rd, "colV_Rd");
            this.colV_Rd.FieldName = "V_Rd";
            this.colV_Rd.Format.FormatString = "f2";
            this.colV_Rd.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Rd.Name = "colV_Rd";
            // 
            // colV_Ed
            // 
            resources.ApplyResources(this.colV_Ed, "colV_Ed");
            this.colV_Ed.FieldName = "V_Ed";
            this.colV_Ed.Format.FormatString = "f2";
            this.colV_Ed.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed.Name = "colV_Ed";
            // 
            // colV_Ed_V_Rd
            // 
            resources.ApplyResources(this.colV_Ed_V_Rd, "colV_Ed_V_Rd");
            this.colV_Ed_V_Rd.FieldName = "V_Ed_V_Rd";
            this.colV_Ed_V_Rd.Format.FormatString = "f2";
            this.colV_Ed_V_Rd.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed_V_Rd.Name = "colV_Ed_V_Rd";
            // 
            // colWall1
            // 
            resources.ApplyResources(this.colWall1, "colWall1");
            this.colWall1.FieldName = "Wall";
            this.colWall1.Name = "colWall1";
            // 
            // comboBoxEditShearForceBottom
            // 
            resources.ApplyResources(this.comboBoxEditShearForceBottom, "comboBoxEditShearForceBottom");
            this.comboBoxEditShearForceBottom.Name = "comboBoxEditShearForceBottom";
            this.comboBoxEditShearForceBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditShearForceBottom.Properties.Buttons"))))});
            this.comboBoxEditShearForceBottom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditShearForceBottom.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShearForceBottom_SelectedIndexChanged);
            // 
            // labelControlShearForceBottom
            // 
            resources.ApplyResources(this.labelControlShearForceBottom, "labelControlShearForceBottom");
            this.labelControlShearForceBottom.Name = "labelControlShearForceBottom";
            // 
            // xtraTabPageShearForceMiddle
            // 
            resources.ApplyResources(this.xtraTabPageShearForceMiddle, "xtraTabPageShearForceMiddle");
            this.xtraTabPageShearForceMiddle.Controls.Add(this.labelControlLicNoteEqMiddle);
            this.xtraTabPageShearForceMiddle.Controls.Add(this.treeListShearForceMiddle);
            this.xtraTabPageShearForceMiddle.Controls.Add(this.comboBoxEditShearForceMiddle);
            this.xtraTabPageShearForceMiddle.Controls.Add(this.labelControlShearForceMiddle);
            this.xtraTabPageShearForceMiddle.Name = "xtraTabPageShearForceMiddle";
            // 
            // labelControlLicNoteEqMiddle
            // 
            resources.ApplyResources(this.labelControlLicNoteEqMiddle, "labelControlLicNoteEqMiddle");
            this.labelControlLicNoteEqMiddle.Name = "labelControlLicNoteEqMiddle";
            // 
            // treeListShearForceMiddle
            // 
            resources.ApplyResources(this.treeListShearForceMiddle, "treeListShearForceMiddle");
            this.treeListShearForceMiddle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colV_Rd1,
            this.colV_Ed1,
            this.colV_Ed_V_Rd1,
            this.colWall2});
            this.treeListShearForceMiddle.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListShearForceMiddle.DataSource = this.dataSetEq;
            this.treeListShearForceMiddle.KeyFieldName = "Wall";
            this.treeListShearForceMiddle.Name = "treeListShearForceMiddle";
            this.treeListShearForceMiddle.OptionsBehavior.Editable = false;
            this.treeListShearForceMiddle.OptionsMenu.EnableColumnMenu = false;
            this.treeListShearForceMiddle.OptionsMenu.EnableFooterMenu = false;
            this.treeListShearForceMiddle.OptionsView.ShowButtons = false;
            this.treeListShearForceMiddle.OptionsView.ShowIndicator = false;
            this.treeListShearForceMiddle.OptionsView.ShowRoot = false;
            this.treeListShearForceMiddle.ParentFieldName = "Wall";
            this.treeListShearForceMiddle.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListShearForceMiddle_NodeCellStyle);
            // 
            // colV_Rd1
            // 
            resources.ApplyResources(this.colV_Rd1, "colV_Rd1");
            this.colV_Rd1.FieldName = "V_Rd";
            this.colV_Rd1.Format.FormatString = "f2";
            this.colV_Rd1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Rd1.Name = "colV_Rd1";
            // 
            // colV_Ed1
            // 
            resources.ApplyResources(this.colV_Ed1, "colV_Ed1");
            this.colV_Ed1.FieldName = "V_Ed";
            this.colV_Ed1.Format.FormatString = "f2";
            this.colV_Ed1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed1.Name = "colV_Ed1";
            // 
            // colV_Ed_V_Rd1
            // 
            resources.ApplyResources(this.colV_Ed_V_Rd1, "colV_Ed_V_Rd1");
            this.colV_Ed_V_Rd1.FieldName = "V_Ed_V_Rd";
            this.colV_Ed_V_Rd1.Format.FormatString = "f2";
            this.colV_Ed_V_Rd1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed_V_Rd1.Name = "colV_Ed_V_Rd1";
            // 
            // colWall2
            // 
            resources.ApplyResources(this.colWall2, "colWall2");
            this.colWall2.FieldName = "Wall";
            this.colWall2.Name = "colWall2";
            // 
            // comboBoxEditShearForceMiddle
            // 
            resources.ApplyResources(this.comboBoxEditShearForceMiddle, "comboBoxEditShearForceMiddle");
            this.comboBoxEditShearForceMiddle.Name = "comboBoxEditShearForceMiddle";
            this.comboBoxEditShearForceMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditShearForceMiddle.Properties.Buttons"))))});
            this.comboBoxEditShearForceMiddle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditShearForceMiddle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShearForceMiddle_SelectedIndexChanged);
            // 
            // labelControlShearForceMiddle
            // 
            resources.ApplyResources(this.labelControlShearForceMiddle, "labelControlShearForceMiddle");
            this.labelControlShearForceMiddle.Name = "labelControlShearForceMiddle";
            // 
            // xtraTabPageFugenversagen
            // 
            resources.ApplyResources(this.xtraTabPageFugenversagen, "xtraTabPageFugenversagen");
            this.xtraTabPageFugenversagen.Controls.Add(this.treeListLagerfugen);
            this.xtraTabPageFugenversagen.Controls.Add(this.comboBoxEditLagerfugen);
            this.xtraTabPageFugenversagen.Controls.Add(this.labelControlLagerfugen);
            this.xtraTabPageFugenversagen.Name = "xtraTabPageFugenversagen";
            // 
            // treeListLagerfugen
            // 
            resources.ApplyResources(this.treeListLagerfugen, "treeListLagerfugen");
            this.treeListLagerfugen.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colV_Rd2,
            this.colV_Ed2,
            this.colV_Ed_V_Rd2,
            this.treeListColumn1});
            this.treeListLagerfugen.DataSource = this.dataSetEq;
            this.treeListLagerfugen.KeyFieldName = "Wall";
            this.treeListLagerfugen.Name = "treeListLagerfugen";
            this.treeListLagerfugen.OptionsBehavior.Editable = false;
            this.treeListLagerfugen.OptionsMenu.EnableColumnMenu = false;
            this.treeListLagerfugen.OptionsMenu.EnableFooterMenu = false;
            this.treeListLagerfugen.OptionsView.ShowButtons = false;
            this.treeListLagerfugen.OptionsView.ShowIndicator = false;
            this.treeListLagerfugen.OptionsView.ShowRoot = false;
            this.treeListLagerfugen.ParentFieldName = "Wall";
            this.treeListLagerfugen.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListLagerfugen_NodeCellStyle);
            // 
            // colV_Rd2
            // 
            resources.ApplyResources(this.colV_Rd2, "colV_Rd2");
            this.colV_Rd2.FieldName = "V_Rd";
            this.colV_Rd2.Format.FormatString = "f2";
            this.colV_Rd2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Rd2.Name = "colV_Rd2";
            // 
            // colV_Ed2
            // 
            resources.ApplyResources(this.colV_Ed2, "colV_Ed2");
            this.colV_Ed2.FieldName = "V_Ed";
            this.colV_Ed2.Format.FormatString = "f2";
            this.colV_Ed2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed2.Name = "colV_Ed2";
            // 
            // colV_Ed_V_Rd2
            // 
            resources.ApplyResources(this.colV_Ed_V_Rd2, "colV_Ed_V_Rd2");
            this.colV_Ed_V_Rd2.FieldName = "V_Ed_V_Rd";
            this.colV_Ed_V_Rd2.Format.FormatString = "f2";
            this.colV_Ed_V_Rd2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colV_Ed_V_Rd2.Name = "colV_Ed_V_Rd2";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Wall";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // comboBoxEditLagerfugen
            // 
            resources.ApplyResources(this.comboBoxEditLagerfugen, "comboBoxEditLagerfugen");
            this.comboBoxEditLagerfugen.Name = "comboBoxEditLagerfugen";
            this.comboBoxEditLagerfugen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditLagerfugen.Properties.Buttons"))))});
            this.comboBoxEditLagerfugen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditLagerfugen.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditLagerfugen_SelectedIndexChanged);
            // 
            // labelControlLagerfugen
            // 
            resources.ApplyResources(this.labelControlLagerfugen, "labelControlLagerfugen");
            this.labelControlLagerfugen.Name = "labelControlLagerfugen";
            // 
            // xtraTabPageRanddehnungBottom
            // 
            resources.ApplyResources(this.xtraTabPageRanddehnungBottom, "xtraTabPageRanddehnungBottom");
            this.xtraTabPageRanddehnungBottom.Controls.Add(this.treeListRanddehnungBottom);
            this.xtraTabPageRanddehnungBottom.Controls.Add(this.comboBoxEditRanddehnungBottom);
            this.xtraTabPageRanddehnungBottom.Controls.Add(this.labelControlRanddehnungBottom);
            this.xtraTabPageRanddehnungBottom.Name = "xtraTabPageRanddehnungBottom";
            // 
            // treeListRanddehnungBottom
            // 
            resources.ApplyResources(this.treeListRanddehnungBottom, "treeListRanddehnungBottom");
            this.treeListRanddehnungBottom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.cole,
            this.collw6,
            this.coleps_d,
            this.coleps_r,
            this.coleps_r_eps_max,
            this.treeListColumn2});
            this.treeListRanddehnungBottom.DataSource = this.dataSetEq;
            this.treeListRanddehnungBottom.KeyFieldName = "Wall";
            this.treeListRanddehnungBottom.Name = "treeListRanddehnungBottom";
            this.treeListRanddehnungBottom.OptionsBehavior.Editable = false;
            this.treeListRanddehnungBottom.OptionsMenu.EnableColumnMenu = false;
            this.treeListRanddehnungBottom.OptionsMenu.EnableFooterMenu = false;
            this.treeListRanddehnungBottom.OptionsView.ShowButtons = false;
            this.treeListRanddehnungBottom.OptionsView.ShowIndicator = false;
            this.treeListRanddehnungBottom.OptionsView.ShowRoot = false;
            this.treeListRanddehnungBottom.ParentFieldName = "Wall";
            this.treeListRanddehnungBottom.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRanddehnungBottom_NodeCellStyle);
            // 
            // cole
            // 
            resources.ApplyResources(this.cole, "cole");
            this.cole.FieldName = "e";
            this.cole.Format.FormatString = "f2";
            this.cole.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cole.Name = "cole";
            // 
            // collw6
            // 
            resources.ApplyResources(this.collw6, "collw6");
            this.collw6.FieldName = "lw6";
            this.collw6.Format.FormatString = "f2";
            this.collw6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.collw6.Name = "collw6";
            // 
            // coleps_d
            // 
            resources.ApplyResources(this.coleps_d, "coleps_d");
            this.coleps_d.FieldName = "eps_d";
            this.coleps_d.Format.FormatString = "f6";
            this.coleps_d.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_d.Name = "coleps_d";
            // 
            // coleps_r
            // 
            resources.ApplyResources(this.coleps_r, "coleps_r");
            this.coleps_r.FieldName = "eps_r";
            this.coleps_r.Format.FormatString = "f6";
            this.coleps_r.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_r.Name = "coleps_r";
            // 
            // coleps_r_eps_max
            // 
            resources.ApplyResources(this.coleps_r_eps_max, "coleps_r_eps_max");
            this.coleps_r_eps_max.FieldName = "eps_r_eps_max";
            this.coleps_r_eps_max.Format.FormatString = "f2";
            this.coleps_r_eps_max.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_r_eps_max.Name = "coleps_r_eps_max";
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Wall";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // comboBoxEditRanddehnungBottom
            // 
            resources.ApplyResources(this.comboBoxEditRanddehnungBottom, "comboBoxEditRanddehnungBottom");
            this.comboBoxEditRanddehnungBottom.Name = "comboBoxEditRanddehnungBottom";
            this.comboBoxEditRanddehnungBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditRanddehnungBottom.Properties.Buttons"))))});
            this.comboBoxEditRanddehnungBottom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditRanddehnungBottom.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRanddehnungBottom_SelectedIndexChanged);
            // 
            // labelControlRanddehnungBottom
            // 
            resources.ApplyResources(this.labelControlRanddehnungBottom, "labelControlRanddehnungBottom");
            this.labelControlRanddehnungBottom.Name = "labelControlRanddehnungBottom";
            // 
            // xtraTabPageRanddehnungMiddle
            // 
            resources.ApplyResources(this.xtraTabPageRanddehnungMiddle, "xtraTabPageRanddehnungMiddle");
            this.xtraTabPageRanddehnungMiddle.Controls.Add(this.treeListRanddehnungMiddle);
            this.xtraTabPageRanddehnungMiddle.Controls.Add(this.comboBoxEditRanddehnungMiddle);
            this.xtraTabPageRanddehnungMiddle.Controls.Add(this.labelControlRanddehnungMiddle);
            this.xtraTabPageRanddehnungMiddle.Name = "xtraTabPageRanddehnungMiddle";
            // 
            // treeListRanddehnungMiddle
            // 
            resources.ApplyResources(this.treeListRanddehnungMiddle, "treeListRanddehnungMiddle");
            this.treeListRanddehnungMiddle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.cole1,
            this.collw61,
            this.coleps_d1,
            this.coleps_r1,
            this.coleps_r_eps_max1,
            this.treeListColumn3});
            this.treeListRanddehnungMiddle.DataSource = this.dataSetEq;
            this.treeListRanddehnungMiddle.KeyFieldName = "Wall";
            this.treeListRanddehnungMiddle.Name = "treeListRanddehnungMiddle";
            this.treeListRanddehnungMiddle.OptionsBehavior.Editable = false;
            this.treeListRanddehnungMiddle.OptionsMenu.EnableColumnMenu = false;
            this.treeListRanddehnungMiddle.OptionsMenu.EnableFooterMenu = false;
            this.treeListRanddehnungMiddle.OptionsView.ShowButtons = false;
            this.treeListRanddehnungMiddle.OptionsView.ShowIndicator = false;
            this.treeListRanddehnungMiddle.OptionsView.ShowRoot = false;
            this.treeListRanddehnungMiddle.ParentFieldName = "Wall";
            this.treeListRanddehnungMiddle.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRanddehnungMiddle_NodeCellStyle);
            // 
            // cole1
            // 
            resources.ApplyResources(this.cole1, "cole1");
            this.cole1.FieldName = "e";
            this.cole1.Format.FormatString = "f2";
            this.cole1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cole1.Name = "cole1";
            // 
            // collw61
            // 
            resources.ApplyResources(this.collw61, "collw61");
            this.collw61.FieldName = "lw6";
            this.collw61.Format.FormatString = "f2";
            this.collw61.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.collw61.Name = "collw61";
            // 
            // coleps_d1
            // 
            resources.ApplyResources(this.coleps_d1, "coleps_d1");
            this.coleps_d1.FieldName = "eps_d";
            this.coleps_d1.Format.FormatString = "f6";
            this.coleps_d1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_d1.Name = "coleps_d1";
            // 
            // coleps_r1
            // 
            resources.ApplyResources(this.coleps_r1, "coleps_r1");
            this.coleps_r1.FieldName = "eps_r";
            this.coleps_r1.Format.FormatString = "f6";
            this.coleps_r1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_r1.Name = "coleps_r1";
            // 
            // coleps_r_eps_max1
            // 
            resources.ApplyResources(this.coleps_r_eps_max1, "coleps_r_eps_max1");
            this.coleps_r_eps_max1.FieldName = "eps_r_eps_max";
            this.coleps_r_eps_max1.Format.FormatString = "f2";
            this.coleps_r_eps_max1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coleps_r_eps_max1.Name = "coleps_r_eps_max1";
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "Wall";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // comboBoxEditRanddehnungMiddle
            // 
            resources.ApplyResources(this.comboBoxEditRanddehnungMiddle, "comboBoxEditRanddehnungMiddle");
            this.comboBoxEditRanddehnungMiddle.Name = "comboBoxEditRanddehnungMiddle";
            this.comboBoxEditRanddehnungMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditRanddehnungMiddle.Properties.Buttons"))))});
            this.comboBoxEditRanddehnungMiddle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditRanddehnungMiddle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRanddehnungMiddle_SelectedIndexChanged);
            // 
            // labelControlRanddehnungMiddle
            // 
            resources.ApplyResources(this.labelControlRanddehnungMiddle, "labelControlRanddehnungMiddle");
            this.labelControlRanddehnungMiddle.Name = "labelControlRanddehnungMiddle";
            // 
            // xtraTabPageEffectiveLength
            // 
            resources.ApplyResources(this.xtraTabPageEffectiveLength, "xtraTabPageEffectiveLength");
            this.xtraTabPageEffectiveLength.Controls.Add(this.labelControlNote);
            this.xtraTabPageEffectiveLength.Controls.Add(this.labelControlFailNote);
            this.xtraTabPageEffectiveLength.Controls.Add(this.treeListWallData);
            this.xtraTabPageEffectiveLength.Name = "xtraTabPageEffectiveLength";
            // 
            // labelControlNote
            // 
            resources.ApplyResources(this.labelControlNote, "labelControlNote");
            this.labelControlNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlNote.Appearance.Font")));
            this.labelControlNote.Appearance.Options.UseFont = true;
            this.labelControlNote.Name = "labelControlNote";
            // 
            // labelControlFailNote
            // 
            resources.ApplyResources(this.labelControlFailNote, "labelControlFailNote");
            this.labelControlFailNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlFailNote.Appearance.Font")));
            this.labelControlFailNote.Appearance.Options.UseFont = true;
            this.labelControlFailNote.Name = "labelControlFailNote";
            // 
            // treeListWallData
            // 
            resources.ApplyResources(this.treeListWallData, "treeListWallData");
            this.treeListWallData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnLength,
            this.treeListColumnBLength,
            this.treeListColumnbracingCount,
            this.treeListColumnorigBracingCount,
            this.treeListColumnt_ef,
            this.treeListColumnt_Ef_hk,
            this.treeListColumnLambdaMax});
            this.treeListWallData.Name = "treeListWallData";
            this.treeListWallData.OptionsBehavior.Editable = false;
            this.treeListWallData.OptionsMenu.EnableColumnMenu = false;
            this.treeListWallData.OptionsMenu.EnableFooterMenu = false;
            this.treeListWallData.OptionsView.ShowIndicator = false;
            this.treeListWallData.OptionsView.ShowRoot = false;
            // 
            // treeListColumnName
            // 
            resources.ApplyResources(this.treeListColumnName, "treeListColumnName");
            this.treeListColumnName.FieldName = "WallName";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnLength
            // 
            resources.ApplyResources(this.treeListColumnLength, "treeListColumnLength");
            this.treeListColumnLength.FieldName = "H_k";
            this.treeListColumnLength.Format.FormatString = "f2";
            this.treeListColumnLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnLength.Name = "treeListColumnLength";
            this.treeListColumnLength.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnBLength
            // 
            resources.ApplyResources(this.treeListColumnBLength, "treeListColumnBLength");
            this.treeListColumnBLength.FieldName = "BLength";
            this.treeListColumnBLength.Format.FormatString = "f2";
            this.treeListColumnBLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnBLength.Name = "treeListColumnBLength";
            this.treeListColumnBLength.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnbracingCount
            // 
            resources.ApplyResources(this.treeListColumnbracingCount, "treeListColumnbracingCount");
            this.treeListColumnbracingCount.FieldName = "BracingCount";
            this.treeListColumnbracingCount.Name = "treeListColumnbracingCount";
            this.treeListColumnbracingCount.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnorigBracingCount
            // 
            resources.ApplyResources(this.treeListColumnorigBracingCount, "treeListColumnorigBracingCount");
            this.treeListColumnorigBracingCount.FieldName = "OrigBracingCount";
            this.treeListColumnorigBracingCount.Name = "treeListColumnorigBracingCount";
            this.treeListColumnorigBracingCount.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnt_ef
            // 
            resources.ApplyResources(this.treeListColumnt_ef, "treeListColumnt_ef");
            this.treeListColumnt_ef.FieldName = "T_ef";
            this.treeListColumnt_ef.Name = "treeListColumnt_ef";
            this.treeListColumnt_ef.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnt_Ef_hk
            // 
            resources.ApplyResources(this.treeListColumnt_Ef_hk, "treeListColumnt_Ef_hk");
            this.treeListColumnt_Ef_hk.FieldName = "Hk_tef";
            this.treeListColumnt_Ef_hk.Format.FormatString = "f2";
            this.treeListColumnt_Ef_hk.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnt_Ef_hk.Name = "treeListColumnt_Ef_hk";
            this.treeListColumnt_Ef_hk.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnLambdaMax
            // 
            resources.ApplyResources(this.treeListColumnLambdaMax, "treeListColumnLambdaMax");
            this.treeListColumnLambdaMax.FieldName = "LambdaMax";
            this.treeListColumnLambdaMax.Name = "treeListColumnLambdaMax";
            // 
            // xtraTabPageWindEvidence
            // 
            resources.ApplyResources(this.xtraTabPageWindEvidence, "xtraTabPageWindEvidence");
            this.xtraTabPageWindEvidence.Controls.Add(this.xtraTabControlWindEvidence);
            this.xtraTabPageWindEvidence.Name = "xtraTabPageWindEvidence";
            // 
            // xtraTabControlWindEvidence
            // 
            resources.ApplyResources(this.xtraTabControlWindEvidence, "xtraTabControlWindEvidence");
            this.xtraTabControlWindEvidence.Name = "xtraTabControlWindEvidence";
            this.xtraTabControlWindEvidence.SelectedTabPage = this.xtraTabPageNormalForceWind;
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
            resources.ApplyResources(this.xtraTabPageNormalForceWind, "xtraTabPageNormalForceWind");
            this.xtraTabPageNormalForceWind.Controls.Add(this.treeListNormalForceWind);
            this.xtraTabPageNormalForceWind.Controls.Add(this.comboBoxEditNormalForceWind);
            this.xtraTabPageNormalForceWind.Controls.Add(this.labelControlNormalForceWind);
            this.xtraTabPageNormalForceWind.Name = "xtraTabPageNormalForceWind";
            // 
            // treeListNormalForceWind
            // 
            resources.ApplyResources(this.treeListNormalForceWind, "treeListNormalForceWind");
            this.treeListNormalForceWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumnN_Rd_N_Ed_Wind});
            this.treeListNormalForceWind.DataSource = this.dataSetWind;
            this.treeListNormalForceWind.KeyFieldName = "Wall";
            this.treeListNormalForceWind.Name = "treeListNormalForceWind";
            this.treeListNormalForceWind.OptionsBehavior.Editable = false;
            this.treeListNormalForceWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListNormalForceWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListNormalForceWind.OptionsView.ShowButtons = false;
            this.treeListNormalForceWind.OptionsView.ShowIndicator = false;
            this.treeListNormalForceWind.OptionsView.ShowRoot = false;
            this.treeListNormalForceWind.ParentFieldName = "Wall";
            this.treeListNormalForceWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListNormalForceWind_NodeCellStyle);
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "Wall";
            this.treeListColumn7.Name = "treeListColumn7";
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "N_Rd";
            this.treeListColumn8.Format.FormatString = "f2";
            this.treeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn8.Name = "treeListColumn8";
            // 
            // treeListColumn9
            // 
            resources.ApplyResources(this.treeListColumn9, "treeListColumn9");
            this.treeListColumn9.FieldName = "N_Ed";
            this.treeListColumn9.Format.FormatString = "f2";
            this.treeListColumn9.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn9.Name = "treeListColumn9";
            // 
            // treeListColumnN_Rd_N_Ed_Wind
            // 
            resources.ApplyResources(this.treeListColumnN_Rd_N_Ed_Wind, "treeListColumnN_Rd_N_Ed_Wind");
            this.treeListColumnN_Rd_N_Ed_Wind.FieldName = "N_Rd_N_Ed";
            this.treeListColumnN_Rd_N_Ed_Wind.Format.FormatString = "f2";
            this.treeListColumnN_Rd_N_Ed_Wind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnN_Rd_N_Ed_Wind.Name = "treeListColumnN_Rd_N_Ed_Wind";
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
            resources.ApplyResources(this.comboBoxEditNormalForceWind, "comboBoxEditNormalForceWind");
            this.comboBoxEditNormalForceWind.Name = "comboBoxEditNormalForceWind";
            this.comboBoxEditNormalForceWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditNormalForceWind.Properties.Buttons"))))});
            this.comboBoxEditNormalForceWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditNormalForceWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNormalForceWind_SelectedIndexChanged);
            // 
            // labelControlNormalForceWind
            // 
            resources.ApplyResources(this.labelControlNormalForceWind, "labelControlNormalForceWind");
            this.labelControlNormalForceWind.Name = "labelControlNormalForceWind";
            // 
            // xtraTabPageNormalForceMiddleWind
            // 
            resources.ApplyResources(this.xtraTabPageNormalForceMiddleWind, "xtraTabPageNormalForceMiddleWind");
            this.xtraTabPageNormalForceMiddleWind.Controls.Add(this.treeListNormalForceMiddleWind);
            this.xtraTabPageNormalForceMiddleWind.Controls.Add(this.comboBoxEditNormalForceMiddleWind);
            this.xtraTabPageNormalForceMiddleWind.Controls.Add(this.labelControlNormalForceMiddleWind);
            this.xtraTabPageNormalForceMiddleWind.Name = "xtraTabPageNormalForceMiddleWind";
            // 
            // treeListNormalForceMiddleWind
            // 
            resources.ApplyResources(this.treeListNormalForceMiddleWind, "treeListNormalForceMiddleWind");
            this.treeListNormalForceMiddleWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn13,
            this.treeListColumnN_Rd_N_Ed_Middle_Wind});
            this.treeListNormalForceMiddleWind.DataSource = this.dataSetWind;
            this.treeListNormalForceMiddleWind.KeyFieldName = "Wall";
            this.treeListNormalForceMiddleWind.Name = "treeListNormalForceMiddleWind";
            this.treeListNormalForceMiddleWind.OptionsBehavior.Editable = false;
            this.treeListNormalForceMiddleWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListNormalForceMiddleWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListNormalForceMiddleWind.OptionsView.ShowButtons = false;
            this.treeListNormalForceMiddleWind.OptionsView.ShowIndicator = false;
            this.treeListNormalForceMiddleWind.OptionsView.ShowRoot = false;
            this.treeListNormalForceMiddleWind.ParentFieldName = "Wall";
            this.treeListNormalForceMiddleWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListNormalForceMiddleWind_NodeCellStyle);
            // 
            // treeListColumn11
            // 
            resources.ApplyResources(this.treeListColumn11, "treeListColumn11");
            this.treeListColumn11.FieldName = "Wall";
            this.treeListColumn11.Name = "treeListColumn11";
            // 
            // treeListColumn12
            // 
            resources.ApplyResources(this.treeListColumn12, "treeListColumn12");
            this.treeListColumn12.FieldName = "N_Rd";
            this.treeListColumn12.Format.FormatString = "f2";
            this.treeListColumn12.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn12.Name = "treeListColumn12";
            // 
            // treeListColumn13
            // 
            resources.ApplyResources(this.treeListColumn13, "treeListColumn13");
            this.treeListColumn13.FieldName = "N_Ed";
            this.treeListColumn13.Format.FormatString = "f2";
            this.treeListColumn13.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn13.Name = "treeListColumn13";
            // 
            // treeListColumnN_Rd_N_Ed_Middle_Wind
            // 
            resources.ApplyResources(this.treeListColumnN_Rd_N_Ed_Middle_Wind, "treeListColumnN_Rd_N_Ed_Middle_Wind");
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.FieldName = "N_Rd_N_Ed";
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Format.FormatString = "f2";
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnN_Rd_N_Ed_Middle_Wind.Name = "treeListColumnN_Rd_N_Ed_Middle_Wind";
            // 
            // comboBoxEditNormalForceMiddleWind
            // 
            resources.ApplyResources(this.comboBoxEditNormalForceMiddleWind, "comboBoxEditNormalForceMiddleWind");
            this.comboBoxEditNormalForceMiddleWind.Name = "comboBoxEditNormalForceMiddleWind";
            this.comboBoxEditNormalForceMiddleWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditNormalForceMiddleWind.Properties.Buttons"))))});
            this.comboBoxEditNormalForceMiddleWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditNormalForceMiddleWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNormalForceMiddleWind_SelectedIndexChanged);
            // 
            // labelControlNormalForceMiddleWind
            // 
            resources.ApplyResources(this.labelControlNormalForceMiddleWind, "labelControlNormalForceMiddleWind");
            this.labelControlNormalForceMiddleWind.Name = "labelControlNormalForceMiddleWind";
            // 
            // xtraTabPageShearForceBottomWind
            // 
            resources.ApplyResources(this.xtraTabPageShearForceBottomWind, "xtraTabPageShearForceBottomWind");
            this.xtraTabPageShearForceBottomWind.Controls.Add(this.labelControlLicNoteWind);
            this.xtraTabPageShearForceBottomWind.Controls.Add(this.treeListShearForceBottomWind);
            this.xtraTabPageShearForceBottomWind.Controls.Add(this.comboBoxEditShearForceBottomWind);
            this.xtraTabPageShearForceBottomWind.Controls.Add(this.labelControlShearForceBottomWind);
            this.xtraTabPageShearForceBottomWind.Name = "xtraTabPageShearForceBottomWind";
            // 
            // labelControlLicNoteWind
            // 
            resources.ApplyResources(this.labelControlLicNoteWind, "labelControlLicNoteWind");
            this.labelControlLicNoteWind.Name = "labelControlLicNoteWind";
            // 
            // treeListShearForceBottomWind
            // 
            resources.ApplyResources(this.treeListShearForceBottomWind, "treeListShearForceBottomWind");
            this.treeListShearForceBottomWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn15,
            this.treeListColumn16,
            this.treeListColumnV_Ed_V_Rd_Wind,
            this.treeListColumn18});
            this.treeListShearForceBottomWind.DataSource = this.dataSetWind;
            this.treeListShearForceBottomWind.KeyFieldName = "Wall";
            this.treeListShearForceBottomWind.Name = "treeListShearForceBottomWind";
            this.treeListShearForceBottomWind.OptionsBehavior.Editable = false;
            this.treeListShearForceBottomWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListShearForceBottomWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListShearForceBottomWind.OptionsView.ShowButtons = false;
            this.treeListShearForceBottomWind.OptionsView.ShowIndicator = false;
            this.treeListShearForceBottomWind.OptionsView.ShowRoot = false;
            this.treeListShearForceBottomWind.ParentFieldName = "Wall";
            this.treeListShearForceBottomWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListShearForceBottomWind_NodeCellStyle);
            // 
            // treeListColumn15
            // 
            resources.ApplyResources(this.treeListColumn15, "treeListColumn15");
            this.treeListColumn15.FieldName = "V_Rd";
            this.treeListColumn15.Format.FormatString = "f2";
            this.treeListColumn15.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn15.Name = "treeListColumn15";
            // 
            // treeListColumn16
            // 
            resources.ApplyResources(this.treeListColumn16, "treeListColumn16");
            this.treeListColumn16.FieldName = "V_Ed";
            this.treeListColumn16.Format.FormatString = "f2";
            this.treeListColumn16.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn16.Name = "treeListColumn16";
            // 
            // treeListColumnV_Ed_V_Rd_Wind
            // 
            resources.ApplyResources(this.treeListColumnV_Ed_V_Rd_Wind, "treeListColumnV_Ed_V_Rd_Wind");
            this.treeListColumnV_Ed_V_Rd_Wind.FieldName = "V_Ed_V_Rd";
            this.treeListColumnV_Ed_V_Rd_Wind.Format.FormatString = "f2";
            this.treeListColumnV_Ed_V_Rd_Wind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnV_Ed_V_Rd_Wind.Name = "treeListColumnV_Ed_V_Rd_Wind";
            // 
            // treeListColumn18
            // 
            resources.ApplyResources(this.treeListColumn18, "treeListColumn18");
            this.treeListColumn18.FieldName = "Wall";
            this.treeListColumn18.Name = "treeListColumn18";
            // 
            // comboBoxEditShearForceBottomWind
            // 
            resources.ApplyResources(this.comboBoxEditShearForceBottomWind, "comboBoxEditShearForceBottomWind");
            this.comboBoxEditShearForceBottomWind.Name = "comboBoxEditShearForceBottomWind";
            this.comboBoxEditShearForceBottomWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditShearForceBottomWind.Properties.Buttons"))))});
            this.comboBoxEditShearForceBottomWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditShearForceBottomWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShearForceBottomWind_SelectedIndexChanged);
            // 
            // labelControlShearForceBottomWind
            // 
            resources.ApplyResources(this.labelControlShearForceBottomWind, "labelControlShearForceBottomWind");
            this.labelControlShearForceBottomWind.Name = "labelControlShearForceBottomWind";
            // 
            // xtraTabPageRanddehnungBottomWind
            // 
            resources.ApplyResources(this.xtraTabPageRanddehnungBottomWind, "xtraTabPageRanddehnungBottomWind");
            this.xtraTabPageRanddehnungBottomWind.Controls.Add(this.treeListRanddehnungBottomWind);
            this.xtraTabPageRanddehnungBottomWind.Controls.Add(this.comboBoxEditRanddehnungBottomWind);
            this.xtraTabPageRanddehnungBottomWind.Controls.Add(this.labelControlRanddehnungBottomWind);
            this.xtraTabPageRanddehnungBottomWind.Name = "xtraTabPageRanddehnungBottomWind";
            // 
            // treeListRanddehnungBottomWind
            // 
            resources.ApplyResources(this.treeListRanddehnungBottomWind, "treeListRanddehnungBottomWind");
            this.treeListRanddehnungBottomWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn27,
            this.treeListColumn28,
            this.treeListColumn29,
            this.treeListColumn30,
            this.treeListColumnRanddehnungWind,
            this.treeListColumn32});
            this.treeListRanddehnungBottomWind.DataSource = this.dataSetWind;
            this.treeListRanddehnungBottomWind.KeyFieldName = "Wall";
            this.treeListRanddehnungBottomWind.Name = "treeListRanddehnungBottomWind";
            this.treeListRanddehnungBottomWind.OptionsBehavior.Editable = false;
            this.treeListRanddehnungBottomWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListRanddehnungBottomWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListRanddehnungBottomWind.OptionsView.ShowButtons = false;
            this.treeListRanddehnungBottomWind.OptionsView.ShowIndicator = false;
            this.treeListRanddehnungBottomWind.OptionsView.ShowRoot = false;
            this.treeListRanddehnungBottomWind.ParentFieldName = "Wall";
            this.treeListRanddehnungBottomWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRanddehnungBottomWind_NodeCellStyle);
            // 
            // treeListColumn27
            // 
            resources.ApplyResources(this.treeListColumn27, "treeListColumn27");
            this.treeListColumn27.FieldName = "e";
            this.treeListColumn27.Format.FormatString = "f2";
            this.treeListColumn27.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn27.Name = "treeListColumn27";
            // 
            // treeListColumn28
            // 
            resources.ApplyResources(this.treeListColumn28, "treeListColumn28");
            this.treeListColumn28.FieldName = "lw6";
            this.treeListColumn28.Format.FormatString = "f2";
            this.treeListColumn28.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn28.Name = "treeListColumn28";
            // 
            // treeListColumn29
            // 
            resources.ApplyResources(this.treeListColumn29, "treeListColumn29");
            this.treeListColumn29.FieldName = "eps_d";
            this.treeListColumn29.Format.FormatString = "f6";
            this.treeListColumn29.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn29.Name = "treeListColumn29";
            // 
            // treeListColumn30
            // 
            resources.ApplyResources(this.treeListColumn30, "treeListColumn30");
            this.treeListColumn30.FieldName = "eps_r";
            this.treeListColumn30.Format.FormatString = "f6";
            this.treeListColumn30.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn30.Name = "treeListColumn30";
            // 
            // treeListColumnRanddehnungWind
            // 
            resources.ApplyResources(this.treeListColumnRanddehnungWind, "treeListColumnRanddehnungWind");
            this.treeListColumnRanddehnungWind.FieldName = "eps_r_eps_max";
            this.treeListColumnRanddehnungWind.Format.FormatString = "f2";
            this.treeListColumnRanddehnungWind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnRanddehnungWind.Name = "treeListColumnRanddehnungWind";
            // 
            // treeListColumn32
            // 
            resources.ApplyResources(this.treeListColumn32, "treeListColumn32");
            this.treeListColumn32.FieldName = "Wall";
            this.treeListColumn32.Name = "treeListColumn32";
            // 
            // comboBoxEditRanddehnungBottomWind
            // 
            resources.ApplyResources(this.comboBoxEditRanddehnungBottomWind, "comboBoxEditRanddehnungBottomWind");
            this.comboBoxEditRanddehnungBottomWind.Name = "comboBoxEditRanddehnungBottomWind";
            this.comboBoxEditRanddehnungBottomWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditRanddehnungBottomWind.Properties.Buttons"))))});
            this.comboBoxEditRanddehnungBottomWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditRanddehnungBottomWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRanddehnungBottomWind_SelectedIndexChanged);
            // 
            // labelControlRanddehnungBottomWind
            // 
            resources.ApplyResources(this.labelControlRanddehnungBottomWind, "labelControlRanddehnungBottomWind");
            this.labelControlRanddehnungBottomWind.Name = "labelControlRanddehnungBottomWind";
            // 
            // xtraTabPageRanddehnungMiddleWind
            // 
            resources.ApplyResources(this.xtraTabPageRanddehnungMiddleWind, "xtraTabPageRanddehnungMiddleWind");
            this.xtraTabPageRanddehnungMiddleWind.Controls.Add(this.treeListRanddehnungMiddleWind);
            this.xtraTabPageRanddehnungMiddleWind.Controls.Add(this.comboBoxEditRanddehnungMiddleWind);
            this.xtraTabPageRanddehnungMiddleWind.Controls.Add(this.labelControlRanddehnungMiddleWind);
            this.xtraTabPageRanddehnungMiddleWind.Name = "xtraTabPageRanddehnungMiddleWind";
            this.xtraTabPageRanddehnungMiddleWind.PageVisible = false;
            // 
            // treeListRanddehnungMiddleWind
            // 
            resources.ApplyResources(this.treeListRanddehnungMiddleWind, "treeListRanddehnungMiddleWind");
            this.treeListRanddehnungMiddleWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn33,
            this.treeListColumn34,
            this.treeListColumn35,
            this.treeListColumn36,
            this.treeListColumnRanddehnungMiddleWind,
            this.treeListColumn38});
            this.treeListRanddehnungMiddleWind.DataSource = this.dataSetWind;
            this.treeListRanddehnungMiddleWind.KeyFieldName = "Wall";
            this.treeListRanddehnungMiddleWind.Name = "treeListRanddehnungMiddleWind";
            this.treeListRanddehnungMiddleWind.OptionsBehavior.Editable = false;
            this.treeListRanddehnungMiddleWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListRanddehnungMiddleWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListRanddehnungMiddleWind.OptionsView.ShowButtons = false;
            this.treeListRanddehnungMiddleWind.OptionsView.ShowIndicator = false;
            this.treeListRanddehnungMiddleWind.OptionsView.ShowRoot = false;
            this.treeListRanddehnungMiddleWind.ParentFieldName = "Wall";
            this.treeListRanddehnungMiddleWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListRanddehnungMiddleWind_NodeCellStyle);
            // 
            // treeListColumn33
            // 
            resources.ApplyResources(this.treeListColumn33, "treeListColumn33");
            this.treeListColumn33.FieldName = "e";
            this.treeListColumn33.Format.FormatString = "f2";
            this.treeListColumn33.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn33.Name = "treeListColumn33";
            // 
            // treeListColumn34
            // 
            resources.ApplyResources(this.treeListColumn34, "treeListColumn34");
            this.treeListColumn34.FieldName = "lw6";
            this.treeListColumn34.Format.FormatString = "f2";
            this.treeListColumn34.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn34.Name = "treeListColumn34";
            // 
            // treeListColumn35
            // 
            resources.ApplyResources(this.treeListColumn35, "treeListColumn35");
            this.treeListColumn35.FieldName = "eps_d";
            this.treeListColumn35.Format.FormatString = "f6";
            this.treeListColumn35.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn35.Name = "treeListColumn35";
            // 
            // treeListColumn36
            // 
            resources.ApplyResources(this.treeListColumn36, "treeListColumn36");
            this.treeListColumn36.FieldName = "eps_r";
            this.treeListColumn36.Format.FormatString = "f6";
            this.treeListColumn36.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn36.Name = "treeListColumn36";
            // 
            // treeListColumnRanddehnungMiddleWind
            // 
            resources.ApplyResources(this.treeListColumnRanddehnungMiddleWind, "treeListColumnRanddehnungMiddleWind");
            this.treeListColumnRanddehnungMiddleWind.FieldName = "eps_r_eps_max";
            this.treeListColumnRanddehnungMiddleWind.Format.FormatString = "f2";
            this.treeListColumnRanddehnungMiddleWind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnRanddehnungMiddleWind.Name = "treeListColumnRanddehnungMiddleWind";
            // 
            // treeListColumn38
            // 
            resources.ApplyResources(this.treeListColumn38, "treeListColumn38");
            this.treeListColumn38.FieldName = "Wall";
            this.treeListColumn38.Name = "treeListColumn38";
            // 
            // comboBoxEditRanddehnungMiddleWind
            // 
            resources.ApplyResources(this.comboBoxEditRanddehnungMiddleWind, "comboBoxEditRanddehnungMiddleWind");
            this.comboBoxEditRanddehnungMiddleWind.Name = "comboBoxEditRanddehnungMiddleWind";
            this.comboBoxEditRanddehnungMiddleWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditRanddehnungMiddleWind.Properties.Buttons"))))});
            this.comboBoxEditRanddehnungMiddleWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditRanddehnungMiddleWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRanddehnungMiddleWind_SelectedIndexChanged);
            // 
            // labelControlRanddehnungMiddleWind
            // 
            resources.ApplyResources(this.labelControlRanddehnungMiddleWind, "labelControlRanddehnungMiddleWind");
            this.labelControlRanddehnungMiddleWind.Name = "labelControlRanddehnungMiddleWind";
            // 
            // xtraTabPageFugenversagenWind
            // 
            resources.ApplyResources(this.xtraTabPageFugenversagenWind, "xtraTabPageFugenversagenWind");
            this.xtraTabPageFugenversagenWind.Controls.Add(this.treeListFugenversagenWind);
            this.xtraTabPageFugenversagenWind.Controls.Add(this.comboBoxEditFugenversagenWind);
            this.xtraTabPageFugenversagenWind.Controls.Add(this.labelControlFugenversagenWind);
            this.xtraTabPageFugenversagenWind.Name = "xtraTabPageFugenversagenWind";
            // 
            // treeListFugenversagenWind
            // 
            resources.ApplyResources(this.treeListFugenversagenWind, "treeListFugenversagenWind");
            this.treeListFugenversagenWind.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn23,
            this.treeListColumn24,
            this.treeListColumnLagerfugenWind,
            this.treeListColumn26});
            this.treeListFugenversagenWind.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListFugenversagenWind.DataSource = this.dataSetWind;
            this.treeListFugenversagenWind.KeyFieldName = "Wall";
            this.treeListFugenversagenWind.Name = "treeListFugenversagenWind";
            this.treeListFugenversagenWind.OptionsBehavior.Editable = false;
            this.treeListFugenversagenWind.OptionsMenu.EnableColumnMenu = false;
            this.treeListFugenversagenWind.OptionsMenu.EnableFooterMenu = false;
            this.treeListFugenversagenWind.OptionsView.ShowButtons = false;
            this.treeListFugenversagenWind.OptionsView.ShowIndicator = false;
            this.treeListFugenversagenWind.OptionsView.ShowRoot = false;
            this.treeListFugenversagenWind.ParentFieldName = "Wall";
            this.treeListFugenversagenWind.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListFugenversagenWind_NodeCellStyle);
            // 
            // treeListColumn23
            // 
            resources.ApplyResources(this.treeListColumn23, "treeListColumn23");
            this.treeListColumn23.FieldName = "V_Rd";
            this.treeListColumn23.Format.FormatString = "f2";
            this.treeListColumn23.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn23.Name = "treeListColumn23";
            // 
            // treeListColumn24
            // 
            resources.ApplyResources(this.treeListColumn24, "treeListColumn24");
            this.treeListColumn24.FieldName = "V_Ed";
            this.treeListColumn24.Format.FormatString = "f2";
            this.treeListColumn24.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn24.Name = "treeListColumn24";
            // 
            // treeListColumnLagerfugenWind
            // 
            resources.ApplyResources(this.treeListColumnLagerfugenWind, "treeListColumnLagerfugenWind");
            this.treeListColumnLagerfugenWind.FieldName = "V_Ed_V_Rd";
            this.treeListColumnLagerfugenWind.Format.FormatString = "f2";
            this.treeListColumnLagerfugenWind.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnLagerfugenWind.Name = "treeListColumnLagerfugenWind";
            // 
            // treeListColumn26
            // 
            resources.ApplyResources(this.treeListColumn26, "treeListColumn26");
            this.treeListColumn26.FieldName = "Wall";
            this.treeListColumn26.Name = "treeListColumn26";
            // 
            // comboBoxEditFugenversagenWind
            // 
            resources.ApplyResources(this.comboBoxEditFugenversagenWind, "comboBoxEditFugenversagenWind");
            this.comboBoxEditFugenversagenWind.Name = "comboBoxEditFugenversagenWind";
            this.comboBoxEditFugenversagenWind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditFugenversagenWind.Properties.Buttons"))))});
            this.comboBoxEditFugenversagenWind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditFugenversagenWind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFugenversagenWind_SelectedIndexChanged);
            // 
            // labelControlFugenversagenWind
            // 
            resources.ApplyResources(this.labelControlFugenversagenWind, "labelControlFugenversagenWind");
            this.labelControlFugenversagenWind.Name = "labelControlFugenversagenWind";
            // 
            // DIN_EN_EvidenceResultControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlResults);
            this.Name = "DIN_EN_EvidenceResultControl";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlResults)).EndInit();
            this.xtraTabControlResults.ResumeLayout(false);
            this.xtraTabPageFailedWalls.ResumeLayout(false);
            this.xtraTabPageFailedWalls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFailedFloor.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalForce.Properties)).EndInit();
            this.xtraTabPageNormalForceMiddle.ResumeLayout(false);
            this.xtraTabPageNormalForceMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalForceMiddle.Properties)).EndInit();
            this.xtraTabPageShearForceBottom.ResumeLayout(false);
            this.xtraTabPageShearForceBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShearForceBottom.Properties)).EndInit();
            this.xtraTabPageShearForceMiddle.ResumeLayout(false);
            this.xtraTabPageShearForceMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShearForceMiddle.Properties)).EndInit();
            this.xtraTabPageFugenversagen.ResumeLayout(false);
            this.xtraTabPageFugenversagen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLagerfugen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLagerfugen.Properties)).EndInit();
            this.xtraTabPageRanddehnungBottom.ResumeLayout(false);
            this.xtraTabPageRanddehnungBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanddehnungBottom.Properties)).EndInit();
            this.xtraTabPageRanddehnungMiddle.ResumeLayout(false);
            this.xtraTabPageRanddehnungMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanddehnungMiddle.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalForceWind.Properties)).EndInit();
            this.xtraTabPageNormalForceMiddleWind.ResumeLayout(false);
            this.xtraTabPageNormalForceMiddleWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNormalForceMiddleWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalForceMiddleWind.Properties)).EndInit();
            this.xtraTabPageShearForceBottomWind.ResumeLayout(false);
            this.xtraTabPageShearForceBottomWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListShearForceBottomWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShearForceBottomWind.Properties)).EndInit();
            this.xtraTabPageRanddehnungBottomWind.ResumeLayout(false);
            this.xtraTabPageRanddehnungBottomWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungBottomWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanddehnungBottomWind.Properties)).EndInit();
            this.xtraTabPageRanddehnungMiddleWind.ResumeLayout(false);
            this.xtraTabPageRanddehnungMiddleWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRanddehnungMiddleWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRanddehnungMiddleWind.Properties)).EndInit();
            this.xtraTabPageFugenversagenWind.ResumeLayout(false);
            this.xtraTabPageFugenversagenWind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFugenversagenWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFugenversagenWind.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControlResults;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFailedWalls;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEqResults;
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
        private DevExpress.XtraEditors.LabelControl labelControlEvidenceWindResult;
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteEq;
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteEqMiddle;
        private DevExpress.XtraEditors.LabelControl labelControlLicNoteWind;
    }
}
