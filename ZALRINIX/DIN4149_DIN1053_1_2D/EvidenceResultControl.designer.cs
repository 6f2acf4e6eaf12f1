namespace ZALRINIX
{
	partial class EvidenceResultControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvidenceResultControl));
			this.torsionNote = new DevExpress.XtraEditors.LabelControl();
			this.labelControlEvidenceResult = new DevExpress.XtraEditors.LabelControl();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.xtraTabControlResults = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageFailedWalls = new DevExpress.XtraTab.XtraTabPage();
			this.failedWallsPaintControl1 = new ZALRINIX.FailedWallsPaintControl();
			this.comboBoxEditFailedFloor = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlFailedFloor = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageEqEvidence = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControlEqEvidence = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageEqNormalForceBottom = new DevExpress.XtraTab.XtraTabPage();
			this.treeListEqNormalForceBottom = new DevExpress.XtraTreeList.TreeList();
			this.colmax_sigma = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colbeta_R = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnWall = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.dataSetEqResults = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataTable3 = new System.Data.DataTable();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.comboBoxEditEqNormalForceBottom = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlEqNormalForceBottom = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageEqNormalForceMiddle = new DevExpress.XtraTab.XtraTabPage();
			this.treeListEqNormalForceMiddle = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.comboBoxEditEqNormalForceMiddle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlEqNormalForceMiddle = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageEqShearForceBottom = new DevExpress.XtraTab.XtraTabPage();
			this.treeListEqShearForce = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.comboBoxEditEqShearForce = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlEqShearForce = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageWindEvidence = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControlWindEvidence = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageWindNormalForceBottom = new DevExpress.XtraTab.XtraTabPage();
			this.treeListWindNormalForceBottom = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.dataSetWindResults = new System.Data.DataSet();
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
			this.dataTable6 = new System.Data.DataTable();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataColumn23 = new System.Data.DataColumn();
			this.dataColumn24 = new System.Data.DataColumn();
			this.comboBoxEditWindNormalForceBottom = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlWindNormalForceBottom = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageWindNormalForceMiddle = new DevExpress.XtraTab.XtraTabPage();
			this.treeListWindNormalForceMiddle = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.comboBoxEditWindNormalForceMiddle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlWindNormalForceMiddle = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageWindShearForceBottom = new DevExpress.XtraTab.XtraTabPage();
			this.treeListWindShearForce = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.comboBoxEditWindShearForce = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlWindShearForce = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlResults)).BeginInit();
			this.xtraTabControlResults.SuspendLayout();
			this.xtraTabPageFailedWalls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFailedFloor.Properties)).BeginInit();
			this.xtraTabPageEqEvidence.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlEqEvidence)).BeginInit();
			this.xtraTabControlEqEvidence.SuspendLayout();
			this.xtraTabPageEqNormalForceBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListEqNormalForceBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetEqResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqNormalForceBottom.Properties)).BeginInit();
			this.xtraTabPageEqNormalForceMiddle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListEqNormalForceMiddle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqNormalForceMiddle.Properties)).BeginInit();
			this.xtraTabPageEqShearForceBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListEqShearForce)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqShearForce.Properties)).BeginInit();
			this.xtraTabPageWindEvidence.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWindEvidence)).BeginInit();
			this.xtraTabControlWindEvidence.SuspendLayout();
			this.xtraTabPageWindNormalForceBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListWindNormalForceBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetWindResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindNormalForceBottom.Properties)).BeginInit();
			this.xtraTabPageWindNormalForceMiddle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListWindNormalForceMiddle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindNormalForceMiddle.Properties)).BeginInit();
			this.xtraTabPageWindShearForceBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListWindShearForce)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindShearForce.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// torsionNote
			// 
			this.torsionNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.torsionNote.Location = new System.Drawing.Point(4, 636);
			this.torsionNote.Name = "torsionNote";
			this.torsionNote.Size = new System.Drawing.Size(764, 26);
			this.torsionNote.TabIndex = 19;
			this.torsionNote.Text = resources.GetString("torsionNote.Text");
			// 
			// labelControlEvidenceResult
			// 
			this.labelControlEvidenceResult.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
			this.labelControlEvidenceResult.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControlEvidenceResult.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.labelControlEvidenceResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlEvidenceResult.Location = new System.Drawing.Point(3, 525);
			this.labelControlEvidenceResult.Name = "labelControlEvidenceResult";
			this.labelControlEvidenceResult.Size = new System.Drawing.Size(765, 21);
			this.labelControlEvidenceResult.TabIndex = 14;
			this.labelControlEvidenceResult.Text = "labelControl1";
			// 
			// xtraTabControlResults
			// 
			this.xtraTabControlResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControlResults.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControlResults.Name = "xtraTabControlResults";
			this.xtraTabControlResults.SelectedTabPage = this.xtraTabPageFailedWalls;
			this.xtraTabControlResults.Size = new System.Drawing.Size(793, 696);
			this.xtraTabControlResults.TabIndex = 20;
			this.xtraTabControlResults.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageFailedWalls,
            this.xtraTabPageEqEvidence,
            this.xtraTabPageWindEvidence});
			// 
			// xtraTabPageFailedWalls
			// 
			this.xtraTabPageFailedWalls.Controls.Add(this.failedWallsPaintControl1);
			this.xtraTabPageFailedWalls.Controls.Add(this.comboBoxEditFailedFloor);
			this.xtraTabPageFailedWalls.Controls.Add(this.labelControlFailedFloor);
			this.xtraTabPageFailedWalls.Controls.Add(this.labelControlEvidenceResult);
			this.xtraTabPageFailedWalls.Controls.Add(this.torsionNote);
			this.xtraTabPageFailedWalls.Name = "xtraTabPageFailedWalls";
			this.xtraTabPageFailedWalls.Size = new System.Drawing.Size(787, 670);
			this.xtraTabPageFailedWalls.Text = "Versagende Wände";
			// 
			// failedWallsPaintControl1
			// 
			this.failedWallsPaintControl1.LoadAreaBorders = null;
			this.failedWallsPaintControl1.Location = new System.Drawing.Point(3, 48);
			this.failedWallsPaintControl1.Name = "failedWallsPaintControl1";
			this.failedWallsPaintControl1.Size = new System.Drawing.Size(771, 471);
			this.failedWallsPaintControl1.TabIndex = 22;
			// 
			// comboBoxEditFailedFloor
			// 
			this.comboBoxEditFailedFloor.Location = new System.Drawing.Point(3, 22);
			this.comboBoxEditFailedFloor.Name = "comboBoxEditFailedFloor";
			this.comboBoxEditFailedFloor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFailedFloor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditFailedFloor.Size = new System.Drawing.Size(177, 20);
			this.comboBoxEditFailedFloor.TabIndex = 21;
			this.comboBoxEditFailedFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFailedFloor_SelectedIndexChanged);
			// 
			// labelControlFailedFloor
			// 
			this.labelControlFailedFloor.Location = new System.Drawing.Point(3, 3);
			this.labelControlFailedFloor.Name = "labelControlFailedFloor";
			this.labelControlFailedFloor.Size = new System.Drawing.Size(49, 13);
			this.labelControlFailedFloor.TabIndex = 20;
			this.labelControlFailedFloor.Text = "Stockwerk";
			// 
			// xtraTabPageEqEvidence
			// 
			this.xtraTabPageEqEvidence.Controls.Add(this.xtraTabControlEqEvidence);
			this.xtraTabPageEqEvidence.Name = "xtraTabPageEqEvidence";
			this.xtraTabPageEqEvidence.Size = new System.Drawing.Size(787, 670);
			this.xtraTabPageEqEvidence.Text = "LF Erdbeben";
			// 
			// xtraTabControlEqEvidence
			// 
			this.xtraTabControlEqEvidence.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControlEqEvidence.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControlEqEvidence.Name = "xtraTabControlEqEvidence";
			this.xtraTabControlEqEvidence.SelectedTabPage = this.xtraTabPageEqNormalForceBottom;
			this.xtraTabControlEqEvidence.Size = new System.Drawing.Size(787, 670);
			this.xtraTabControlEqEvidence.TabIndex = 0;
			this.xtraTabControlEqEvidence.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageEqNormalForceBottom,
            this.xtraTabPageEqNormalForceMiddle,
            this.xtraTabPageEqShearForceBottom});
			// 
			// xtraTabPageEqNormalForceBottom
			// 
			this.xtraTabPageEqNormalForceBottom.Controls.Add(this.treeListEqNormalForceBottom);
			this.xtraTabPageEqNormalForceBottom.Controls.Add(this.comboBoxEditEqNormalForceBottom);
			this.xtraTabPageEqNormalForceBottom.Controls.Add(this.labelControlEqNormalForceBottom);
			this.xtraTabPageEqNormalForceBottom.Name = "xtraTabPageEqNormalForceBottom";
			this.xtraTabPageEqNormalForceBottom.Size = new System.Drawing.Size(781, 644);
			this.xtraTabPageEqNormalForceBottom.Text = "Normalkraft unten";
			// 
			// treeListEqNormalForceBottom
			// 
			this.treeListEqNormalForceBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeListEqNormalForceBottom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colmax_sigma,
            this.colbeta_R,
            this.treeListColumnWall,
            this.treeListColumn7});
			this.treeListEqNormalForceBottom.DataMember = "NormalForceBottom";
			this.treeListEqNormalForceBottom.DataSource = this.dataSetEqResults;
			this.treeListEqNormalForceBottom.KeyFieldName = "Wall";
			this.treeListEqNormalForceBottom.Location = new System.Drawing.Point(3, 48);
			this.treeListEqNormalForceBottom.Name = "treeListEqNormalForceBottom";
			this.treeListEqNormalForceBottom.OptionsBehavior.Editable = false;
			this.treeListEqNormalForceBottom.OptionsMenu.EnableColumnMenu = false;
			this.treeListEqNormalForceBottom.OptionsMenu.EnableFooterMenu = false;
			this.treeListEqNormalForceBottom.OptionsView.ShowButtons = false;
			this.treeListEqNormalForceBottom.OptionsView.ShowIndicator = false;
			this.treeListEqNormalForceBottom.OptionsView.ShowRoot = false;
			this.treeListEqNormalForceBottom.ParentFieldName = "Wall";
			this.treeListEqNormalForceBottom.Size = new System.Drawing.Size(775, 593);
			this.treeListEqNormalForceBottom.TabIndex = 7;
			this.treeListEqNormalForceBottom.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListEqNormalForceBottom_NodeCellStyle);
			// 
			// colmax_sigma
			// 
			this.colmax_sigma.Caption = "σ [kN/m²]";
			this.colmax_sigma.FieldName = "max_sigma";
			this.colmax_sigma.Format.FormatString = "f2";
			this.colmax_sigma.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colmax_sigma.Name = "colmax_sigma";
			this.colmax_sigma.Visible = true;
			this.colmax_sigma.VisibleIndex = 1;
			this.colmax_sigma.Width = 231;
			// 
			// colbeta_R
			// 
			this.colbeta_R.Caption = "βR [kN/m²]";
			this.colbeta_R.FieldName = "beta_R";
			this.colbeta_R.Format.FormatString = "f2";
			this.colbeta_R.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colbeta_R.Name = "colbeta_R";
			this.colbeta_R.Visible = true;
			this.colbeta_R.VisibleIndex = 2;
			this.colbeta_R.Width = 231;
			// 
			// treeListColumnWall
			// 
			this.treeListColumnWall.Caption = "Wand";
			this.treeListColumnWall.FieldName = "Wall";
			this.treeListColumnWall.Name = "treeListColumnWall";
			this.treeListColumnWall.Visible = true;
			this.treeListColumnWall.VisibleIndex = 0;
			this.treeListColumnWall.Width = 80;
			// 
			// treeListColumn7
			// 
			this.treeListColumn7.Caption = "Nachweis";
			this.treeListColumn7.FieldName = "Column1";
			this.treeListColumn7.Format.FormatString = "f2";
			this.treeListColumn7.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn7.Name = "treeListColumn7";
			this.treeListColumn7.Visible = true;
			this.treeListColumn7.VisibleIndex = 3;
			// 
			// dataSetEqResults
			// 
			this.dataSetEqResults.DataSetName = "NewDataSet";
			this.dataSetEqResults.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn2});
			this.dataTable1.TableName = "NormalForceBottom";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Wall";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "max_sigma";
			this.dataColumn3.DataType = typeof(double);
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "beta_R";
			this.dataColumn4.DataType = typeof(double);
			// 
			// dataColumn2
			// 
			this.dataColumn2.Caption = "σ_m / (1.33) *β_R / γ";
			this.dataColumn2.ColumnName = "Column1";
			this.dataColumn2.DataType = typeof(double);
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn6});
			this.dataTable2.TableName = "NormalForceMiddle";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "Wall";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "max_sigma_middle";
			this.dataColumn7.DataType = typeof(double);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "beta_r_middle";
			this.dataColumn8.DataType = typeof(double);
			// 
			// dataColumn6
			// 
			this.dataColumn6.Caption = "σ_m / (1.33) *β_R / γ";
			this.dataColumn6.ColumnName = "Column1";
			this.dataColumn6.DataType = typeof(double);
			// 
			// dataTable3
			// 
			this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
			this.dataTable3.TableName = "ShearForce";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "Wall";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "tau";
			this.dataColumn10.DataType = typeof(double);
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "max_tau";
			this.dataColumn11.DataType = typeof(double);
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "Column1";
			this.dataColumn12.DataType = typeof(double);
			// 
			// comboBoxEditEqNormalForceBottom
			// 
			this.comboBoxEditEqNormalForceBottom.Location = new System.Drawing.Point(3, 22);
			this.comboBoxEditEqNormalForceBottom.Name = "comboBoxEditEqNormalForceBottom";
			this.comboBoxEditEqNormalForceBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditEqNormalForceBottom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditEqNormalForceBottom.Size = new System.Drawing.Size(177, 20);
			this.comboBoxEditEqNormalForceBottom.TabIndex = 6;
			this.comboBoxEditEqNormalForceBottom.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEqNormalForceBottom_SelectedIndexChanged);
			// 
			// labelControlEqNormalForceBottom
			// 
			this.labelControlEqNormalForceBottom.Location = new System.Drawing.Point(3, 3);
			this.labelControlEqNormalForceBottom.Name = "labelControlEqNormalForceBottom";
			this.labelControlEqNormalForceBottom.Size = new System.Drawing.Size(49, 13);
			this.labelControlEqNormalForceBottom.TabIndex = 5;
			this.labelControlEqNormalForceBottom.Text = "Stockwerk";
			// 
			// xtraTabPageEqNormalForceMiddle
			// 
			this.xtraTabPageEqNormalForceMiddle.Controls.Add(this.treeListEqNormalForceMiddle);
			this.xtraTabPageEqNormalForceMiddle.Controls.Add(this.comboBoxEditEqNormalForceMiddle);
			this.xtraTabPageEqNormalForceMiddle.Controls.Add(this.labelControlEqNormalForceMiddle);
			this.xtraTabPageEqNormalForceMiddle.Name = "xtraTabPageEqNormalForceMiddle";
			this.xtraTabPageEqNormalForceMiddle.Size = new System.Drawing.Size(781, 644);
			this.xtraTabPageEqNormalForceMiddle.Text = "Normalkraft mitte";
			// 
			// treeListEqNormalForceMiddle
			// 
			this.treeListEqNormalForceMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeListEqNormalForceMiddle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn1});
			this.treeListEqNormalForceMiddle.DataMember = "NormalForceMiddle";
			this.treeListEqNormalForceMiddle.DataSource = this.dataSetEqResults;
			this.treeListEqNormalForceMiddle.KeyFieldName = "Wall";
			this.treeListEqNormalForceMiddle.Location = new System.Drawing.Point(3, 48);
			this.treeListEqNormalForceMiddle.Name = "treeListEqNormalForceMiddle";
			this.treeListEqNormalForceMiddle.OptionsBehavior.Editable = false;
			this.treeListEqNormalForceMiddle.OptionsMenu.EnableColumnMenu = false;
			this.treeListEqNormalForceMiddle.OptionsMenu.EnableFooterMenu = false;
			this.treeListEqNormalForceMiddle.OptionsView.ShowButtons = false;
			this.treeListEqNormalForceMiddle.OptionsView.ShowIndicator = false;
			this.treeListEqNormalForceMiddle.OptionsView.ShowRoot = false;
			this.treeListEqNormalForceMiddle.ParentFieldName = "Wall";
			this.treeListEqNormalForceMiddle.Size = new System.Drawing.Size(775, 593);
			this.treeListEqNormalForceMiddle.TabIndex = 10;
			this.treeListEqNormalForceMiddle.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListEqNormalForceMiddle_NodeCellStyle);
			// 
			// treeListColumn2
			// 
			this.treeListColumn2.Caption = "σ mitte [kN/m²]";
			this.treeListColumn2.FieldName = "max_sigma_middle";
			this.treeListColumn2.Format.FormatString = "f2";
			this.treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.Visible = true;
			this.treeListColumn2.VisibleIndex = 1;
			this.treeListColumn2.Width = 231;
			// 
			// treeListColumn3
			// 
			this.treeListColumn3.Caption = "βR mitte [kN/m²]";
			this.treeListColumn3.FieldName = "beta_r_middle";
			this.treeListColumn3.Format.FormatString = "f2";
			this.treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn3.Name = "treeListColumn3";
			this.treeListColumn3.Visible = true;
			this.treeListColumn3.VisibleIndex = 2;
			this.treeListColumn3.Width = 231;
			// 
			// treeListColumn4
			// 
			this.treeListColumn4.Caption = "Wand";
			this.treeListColumn4.FieldName = "Wall";
			this.treeListColumn4.Name = "treeListColumn4";
			this.treeListColumn4.Visible = true;
			this.treeListColumn4.VisibleIndex = 0;
			this.treeListColumn4.Width = 80;
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.Caption = "Nachweis";
			this.treeListColumn1.FieldName = "Column1";
			this.treeListColumn1.Format.FormatString = "f2";
			this.treeListColumn1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.Visible = true;
			this.treeListColumn1.VisibleIndex = 3;
			// 
			// comboBoxEditEqNormalForceMiddle
			// 
			this.comboBoxEditEqNormalForceMiddle.Location = new System.Drawing.Point(3, 22);
			this.comboBoxEditEqNormalForceMiddle.Name = "comboBoxEditEqNormalForceMiddle";
			this.comboBoxEditEqNormalForceMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditEqNormalForceMiddle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditEqNormalForceMiddle.Size = new System.Drawing.Size(177, 20);
			this.comboBoxEditEqNormalForceMiddle.TabIndex = 9;
			this.comboBoxEditEqNormalForceMiddle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEqNormalForceMiddle_SelectedIndexChanged);
			// 
			// labelControlEqNormalForceMiddle
			// 
			this.labelControlEqNormalForceMiddle.Location = new System.Drawing.Point(3, 3);
			this.labelControlEqNormalForceMiddle.Name = "labelControlEqNormalForceMiddle";
			this.labelControlEqNormalForceMiddle.Size = new System.Drawing.Size(49, 13);
			this.labelControlEqNormalForceMiddle.TabIndex = 8;
			this.labelControlEqNormalForceMiddle.Text = "Stockwerk";
			// 
			// xtraTabPageEqShearForceBottom
			// 
			this.xtraTabPageEqShearForceBottom.Controls.Add(this.treeListEqShearForce);
			this.xtraTabPageEqShearForceBottom.Controls.Add(this.comboBoxEditEqShearForce);
			this.xtraTabPageEqShearForceBottom.Controls.Add(this.labelControlEqShearForce);
			this.xtraTabPageEqShearForceBottom.Name = "xtraTabPageEqShearForceBottom";
			this.xtraTabPageEqShearForceBottom.Size = new System.Drawing.Size(781, 644);
			this.xtraTabPageEqShearForceBottom.Text = "Querkraft unten";
			// 
			// treeListEqShearForce
			// 
			this.treeListEqShearForce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeListEqShearForce.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn8,
            this.treeListColumn9});
			this.treeListEqShearForce.DataMember = "ShearForce";
			this.treeListEqShearForce.DataSource = this.dataSetEqResults;
			this.treeListEqShearForce.KeyFieldName = "Wall";
			this.treeListEqShearForce.Location = new System.Drawing.Point(3, 48);
			this.treeListEqShearForce.Name = "treeListEqShearForce";
			this.treeListEqShearForce.OptionsBehavior.Editable = false;
			this.treeListEqShearForce.OptionsMenu.EnableColumnMenu = false;
			this.treeListEqShearForce.OptionsMenu.EnableFooterMenu = false;
			this.treeListEqShearForce.OptionsView.ShowButtons = false;
			this.treeListEqShearForce.OptionsView.ShowIndicator = false;
			this.treeListEqShearForce.OptionsView.ShowRoot = false;
			this.treeListEqShearForce.ParentFieldName = "Wall";
			this.treeListEqShearForce.Size = new System.Drawing.Size(775, 593);
			this.treeListEqShearForce.TabIndex = 10;
			this.treeListEqShearForce.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListEqShearForce_NodeCellStyle);
			// 
			// treeListColumn5
			// 
			this.treeListColumn5.Caption = " τ [kN/m²]";
			this.treeListColumn5.FieldName = "tau";
			this.treeListColumn5.Format.FormatString = "f2";
			this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn5.Name = "treeListColumn5";
			this.treeListColumn5.Visible = true;
			this.treeListColumn5.VisibleIndex = 1;
			this.treeListColumn5.Width = 231;
			// 
			// treeListColumn6
			// 
			this.treeListColumn6.Caption = "zul  τ [kN/m²]";
			this.treeListColumn6.FieldName = "max_tau";
			this.treeListColumn6.Format.FormatString = "f2";
			this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn6.Name = "treeListColumn6";
			this.treeListColumn6.Visible = true;
			this.treeListColumn6.VisibleIndex = 2;
			this.treeListColumn6.Width = 231;
			// 
			// treeListColumn8
			// 
			this.treeListColumn8.Caption = "Wand";
			this.treeListColumn8.FieldName = "Wall";
			this.treeListColumn8.Name = "treeListColumn8";
			this.treeListColumn8.Visible = true;
			this.treeListColumn8.VisibleIndex = 0;
			this.treeListColumn8.Width = 80;
			// 
			// treeListColumn9
			// 
			this.treeListColumn9.Caption = "Nachweis";
			this.treeListColumn9.FieldName = "Column1";
			this.treeListColumn9.Format.FormatString = "f2";
			this.treeListColumn9.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn9.Name = "treeListColumn9";
			this.treeListColumn9.Visible = true;
			this.treeListColumn9.VisibleIndex = 3;
			// 
			// comboBoxEditEqShearForce
			// 
			this.comboBoxEditEqShearForce.Location = new System.Drawing.Point(3, 22);
			this.comboBoxEditEqShearForce.Name = "comboBoxEditEqShearForce";
			this.comboBoxEditEqShearForce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditEqShearForce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditEqShearForce.Size = new System.Drawing.Size(177, 20);
			this.comboBoxEditEqShearForce.TabIndex = 9;
			this.comboBoxEditEqShearForce.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEqShearForce_SelectedIndexChanged);
			// 
			// labelControlEqShearForce
			// 
			this.labelControlEqShearForce.Location = new System.Drawing.Point(3, 3);
			this.labelControlEqShearForce.Name = "labelControlEqShearForce";
			this.labelControlEqShearForce.Size = new System.Drawing.Size(49, 13);
			this.labelControlEqShearForce.TabIndex = 8;
			this.labelControlEqShearForce.Text = "Stockwerk";
			// 
			// xtraTabPageWindEvidence
			// 
			this.xtraTabPageWindEvidence.Controls.Add(this.xtraTabControlWindEvidence);
			this.xtraTabPageWindEvidence.Name = "xtraTabPageWindEvidence";
			this.xtraTabPageWindEvidence.Size = new System.Drawing.Size(787, 670);
			this.xtraTabPageWindEvidence.Text = "LF Ständ. && Vor.";
			// 
			// xtraTabControlWindEvidence
			// 
			this.xtraTabControlWindEvidence.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControlWindEvidence.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControlWindEvidence.Name = "xtraTabControlWindEvidence";
			this.xtraTabControlWindEvidence.SelectedTabPage = this.xtraTabPageWindNormalForceBottom;
			this.xtraTabControlWindEvidence.Size = new System.Drawing.Size(787, 670);
			this.xtraTabControlWindEvidence.TabIndex = 0;
			this.xtraTabControlWindEvidence.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWindNormalForceBottom,
            this.xtraTabPageWindNormalForceMiddle,
            this.xtraTabPageWindShearForceBottom});
			// 
			// xtraTabPageWindNormalForceBottom
			// 
			this.xtraTabPageWindNormalForceBottom.Controls.Add(this.treeListWindNormalForceBottom);
			this.xtraTabPageWindNormalForceBottom.Controls.Add(this.comboBoxEditWindNormalForceBottom);
			this.xtraTabPageWindNormalForceBottom.Controls.Add(this.labelControlWindNormalForceBottom);
			this.xtraTabPageWindNormalForceBottom.Name = "xtraTabPageWindNormalForceBottom";
			this.xtraTabPageWindNormalForceBottom.Size = new System.Drawing.Size(781, 644);
			this.xtraTabPageWindNormalForceBottom.Text = "Normalkraft unten";
			// 
			// treeListWindNormalForceBottom
			// 
			this.treeListWindNormalForceBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeListWindNormalForceBottom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn10,
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn13});
			this.treeListWindNormalForceBottom.DataMember = "NormalForceBottom";
			this.treeListWindNormalForceBottom.DataSource = this.dataSetWindResults;
			this.treeListWindNormalForceBottom.KeyFieldName = "Wall";
			this.treeListWindNormalForceBottom.Location = new System.Drawing.Point(3, 48);
			this.treeListWindNormalForceBottom.Name = "treeListWindNormalForceBottom";
			this.treeListWindNormalForceBottom.OptionsBehavior.Editable = false;
			this.treeListWindNormalForceBottom.OptionsMenu.EnableColumnMenu = false;
			this.treeListWindNormalForceBottom.OptionsMenu.EnableFooterMenu = false;
			this.treeListWindNormalForceBottom.OptionsView.ShowButtons = false;
			this.treeListWindNormalForceBottom.OptionsView.ShowIndicator = false;
			this.treeListWindNormalForceBottom.OptionsView.ShowRoot = false;
			this.treeListWindNormalForceBottom.ParentFieldName = "Wall";
			this.treeListWindNormalForceBottom.Size = new System.Drawing.Size(775, 593);
			this.treeListWindNormalForceBottom.TabIndex = 10;
			this.treeListWindNormalForceBottom.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListWindNormalForceBottom_NodeCellStyle);
			// 
			// treeListColumn10
			// 
			this.treeListColumn10.Caption = "σ [kN/m²]";
			this.treeListColumn10.FieldName = "max_sigma";
			this.treeListColumn10.Format.FormatString = "f2";
			this.treeListColumn10.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn10.Name = "treeListColumn10";
			this.treeListColumn10.Visible = true;
			this.treeListColumn10.VisibleIndex = 1;
			this.treeListColumn10.Width = 231;
			// 
			// treeListColumn11
			// 
			this.treeListColumn11.Caption = "βR [kN/m²]";
			this.treeListColumn11.FieldName = "beta_R";
			this.treeListColumn11.Format.FormatString = "f2";
			this.treeListColumn11.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn11.Name = "treeListColumn11";
			this.treeListColumn11.Visible = true;
			this.treeListColumn11.VisibleIndex = 2;
			this.treeListColumn11.Width = 231;
			// 
			// treeListColumn12
			// 
			this.treeListColumn12.Caption = "Wand";
			this.treeListColumn12.FieldName = "Wall";
			this.treeListColumn12.Name = "treeListColumn12";
			this.treeListColumn12.Visible = true;
			this.treeListColumn12.VisibleIndex = 0;
			this.treeListColumn12.Width = 80;
			// 
			// treeListColumn13
			// 
			this.treeListColumn13.Caption = "Nachweis";
			this.treeListColumn13.FieldName = "Column1";
			this.treeListColumn13.Format.FormatString = "f2";
			this.treeListColumn13.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn13.Name = "treeListColumn13";
			this.treeListColumn13.Visible = true;
			this.treeListColumn13.VisibleIndex = 3;
			// 
			// dataSetWindResults
			// 
			this.dataSetWindResults.DataSetName = "NewDataSet";
			this.dataSetWindResults.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable4,
            this.dataTable5,
            this.dataTable6});
			// 
			// dataTable4
			// 
			this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16});
			this.dataTable4.TableName = "NormalForceBottom";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "Wall";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "max_sigma";
			this.dataColumn14.DataType = typeof(double);
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "beta_R";
			this.dataColumn15.DataType = typeof(double);
			// 
			// dataColumn16
			// 
			this.dataColumn16.Caption = "σ_m / (1.33) *β_R / γ";
			this.dataColumn16.ColumnName = "Column1";
			this.dataColumn16.DataType = typeof(double);
			// 
			// dataTable5
			// 
			this.dataTable5.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20});
			this.dataTable5.TableName = "NormalForceMiddle";
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "Wall";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "max_sigma_middle";
			this.dataColumn18.DataType = typeof(double);
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "beta_r_middle";
			this.dataColumn19.DataType = typeof(double);
			// 
			// dataColumn20
			// 
			this.dataColumn20.Caption = "σ_m / (1.33) *β_R / γ";
			this.dataColumn20.ColumnName = "Column1";
			this.dataColumn20.DataType = typeof(double);
			// 
			// dataTable6
			// 
			this.dataTable6.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24});
			this.dataTable6.TableName = "ShearForce";
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "Wall";
			// 
			// dataColumn22
			// 
			this.dataColumn22.ColumnName = "tau";
			this.dataColumn22.DataType = typeof(double);
			// 
			// dataColumn23
			// 
			this.dataColumn23.ColumnName = "max_tau";
			this.dataColumn23.DataType = typeof(double);
			// 
			// dataColumn24
			// 
			this.dataColumn24.ColumnName = "Column1";
			this.dataColumn24.DataType = typeof(double);
			// 
			// comboBoxEditWindNormalForceBottom
			// 
			this.comboBoxEditWindNormalForceBottom.Location = new System.Drawing.Point(3, 22);
			this.comboBoxEditWindNormalForceBottom.Name = "comboBoxEditWindNormalForceBottom";
			this.comboBoxEditWindNormalForceBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditWindNormalForceBottom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditWindNormalForceBottom.Size = new System.Drawing.Size(177, 20);
			this.comboBoxEditWindNormalForceBottom.TabIndex = 9;
			this.comboBoxEditWindNormalForceBottom.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWindNormalForceBottom_SelectedIndexChanged);
			// 
			// labelControlWindNormalForceBottom
			// 
			this.labelControlWindNormalForceBottom.Location = new System.Drawing.Point(3, 3);
			this.labelControlWindNormalForceBottom.Name = "labelControlWindNormalForceBottom";
			this.labelControlWindNormalForceBottom.Size = new System.Drawing.Size(49, 13);
			this.labelControlWindNormalForceBottom.TabIndex = 8;
			this.labelControlWindNormalForceBottom.Text = "Stockwerk";
			// 
			// xtraTabPageWindNormalForceMiddle
			// 
			this.xtraTabPageWindNormalForceMiddle.Controls.Add(this.treeListWindNormalForceMiddle);
			this.xtraTabPageWindNormalForceMiddle.Controls.Add(this.comboBoxEditWindNormalForceMiddle);
			this.xtraTabPageWindNormalForceMiddle.Controls.Add(this.labelControlWindNormalForceMiddle);
			this.xtraTabPageWindNormalForceMiddle.Name = "xtraTabPageWindNormalForceMiddle";
			this.xtraTabPageWindNormalForceMiddle.Size = new System.Drawing.Size(781, 644);
			this.xtraTabPageWindNormalForceMiddle.Text = "Normalkraft mitte";
			// 
			// treeListWindNormalForceMiddle
			// 
			this.treeListWindNormalForceMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeListWindNormalForceMiddle.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn14,
            this.treeListColumn15,
            this.treeListColumn16,
            this.treeListColumn17});
			this.treeListWindNormalForceMiddle.DataMember = "NormalForceMiddle";
			this.treeListWindNormalForceMiddle.DataSource = this.dataSetWindResults;
			this.treeListWindNormalForceMiddle.KeyFieldName = "Wall";
			this.treeListWindNormalForceMiddle.Location = new System.Drawing.Point(3, 48);
			this.treeListWindNormalForceMiddle.Name = "treeListWindNormalForceMiddle";
			this.treeListWindNormalForceMiddle.OptionsBehavior.Editable = false;
			this.treeListWindNormalForceMiddle.OptionsMenu.EnableColumnMenu = false;
			this.treeListWindNormalForceMiddle.OptionsMenu.EnableFooterMenu = false;
			this.treeListWindNormalForceMiddle.OptionsView.ShowButtons = false;
			this.treeListWindNormalForceMiddle.OptionsView.ShowIndicator = false;
			this.treeListWindNormalForceMiddle.OptionsView.ShowRoot = false;
			this.treeListWindNormalForceMiddle.ParentFieldName = "Wall";
			this.treeListWindNormalForceMiddle.Size = new System.Drawing.Size(775, 593);
			this.treeListWindNormalForceMiddle.TabIndex = 13;
			this.treeListWindNormalForceMiddle.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListWindNormalForceMiddle_NodeCellStyle);
			// 
			// treeListColumn14
			// 
			this.treeListColumn14.Caption = "σ mitte [kN/m²]";
			this.treeListColumn14.FieldName = "max_sigma_middle";
			this.treeListColumn14.Format.FormatString = "f2";
			this.treeListColumn14.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn14.Name = "treeListColumn14";
			this.treeListColumn14.Visible = true;
			this.treeListColumn14.VisibleIndex = 1;
			this.treeListColumn14.Width = 231;
			// 
			// treeListColumn15
			// 
			this.treeListColumn15.Caption = "βR mitte [kN/m²]";
			this.treeListColumn15.FieldName = "beta_r_middle";
			this.treeListColumn15.Format.FormatString = "f2";
			this.treeListColumn15.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn15.Name = "treeListColumn15";
			this.treeListColumn15.Visible = true;
			this.treeListColumn15.VisibleIndex = 2;
			this.treeListColumn15.Width = 231;
			// 
			// treeListColumn16
			// 
			this.treeListColumn16.Caption = "Wand";
			this.treeListColumn16.FieldName = "Wall";
			this.treeListColumn16.Name = "treeListColumn16";
			this.treeListColumn16.Visible = true;
			this.treeListColumn16.VisibleIndex = 0;
			this.treeListColumn16.Width = 80;
			// 
			// treeListColumn17
			// 
			this.treeListColumn17.Caption = "Nachweis";
			this.treeListColumn17.FieldName = "Column1";
			this.treeListColumn17.Format.FormatString = "f2";
			this.treeListColumn17.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn17.Name = "treeListColumn17";
			this.treeListColumn17.Visible = true;
			this.treeListColumn17.VisibleIndex = 3;
			// 
			// comboBoxEditWindNormalForceMiddle
			// 
			this.comboBoxEditWindNormalForceMiddle.Location = new System.Drawing.Point(3, 22);
			this.comboBoxEditWindNormalForceMiddle.Name = "comboBoxEditWindNormalForceMiddle";
			this.comboBoxEditWindNormalForceMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditWindNormalForceMiddle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditWindNormalForceMiddle.Size = new System.Drawing.Size(177, 20);
			this.comboBoxEditWindNormalForceMiddle.TabIndex = 12;
			this.comboBoxEditWindNormalForceMiddle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWindNormalForceMiddle_SelectedIndexChanged);
			// 
			// labelControlWindNormalForceMiddle
			// 
			this.labelControlWindNormalForceMiddle.Location = new System.Drawing.Point(3, 3);
			this.labelControlWindNormalForceMiddle.Name = "labelControlWindNormalForceMiddle";
			this.labelControlWindNormalForceMiddle.Size = new System.Drawing.Size(49, 13);
			this.labelControlWindNormalForceMiddle.TabIndex = 11;
			this.labelControlWindNormalForceMiddle.Text = "Stockwerk";
			// 
			// xtraTabPageWindShearForceBottom
			// 
			this.xtraTabPageWindShearForceBottom.Controls.Add(this.treeListWindShearForce);
			this.xtraTabPageWindShearForceBottom.Controls.Add(this.comboBoxEditWindShearForce);
			this.xtraTabPageWindShearForceBottom.Controls.Add(this.labelControlWindShearForce);
			this.xtraTabPageWindShearForceBottom.Name = "xtraTabPageWindShearForceBottom";
			this.xtraTabPageWindShearForceBottom.Size = new System.Drawing.Size(781, 644);
			this.xtraTabPageWindShearForceBottom.Text = "Querkraft unten";
			// 
			// treeListWindShearForce
			// 
			this.treeListWindShearForce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeListWindShearForce.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn18,
            this.treeListColumn19,
            this.treeListColumn20,
            this.treeListColumn21});
			this.treeListWindShearForce.DataMember = "ShearForce";
			this.treeListWindShearForce.DataSource = this.dataSetWindResults;
			this.treeListWindShearForce.KeyFieldName = "Wall";
			this.treeListWindShearForce.Location = new System.Drawing.Point(3, 48);
			this.treeListWindShearForce.Name = "treeListWindShearForce";
			this.treeListWindShearForce.OptionsBehavior.Editable = false;
			this.treeListWindShearForce.OptionsMenu.EnableColumnMenu = false;
			this.treeListWindShearForce.OptionsMenu.EnableFooterMenu = false;
			this.treeListWindShearForce.OptionsView.ShowButtons = false;
			this.treeListWindShearForce.OptionsView.ShowIndicator = false;
			this.treeListWindShearForce.OptionsView.ShowRoot = false;
			this.treeListWindShearForce.ParentFieldName = "Wall";
			this.treeListWindShearForce.Size = new System.Drawing.Size(775, 593);
			this.treeListWindShearForce.TabIndex = 13;
			this.treeListWindShearForce.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListWindShearForce_NodeCellStyle);
			// 
			// treeListColumn18
			// 
			this.treeListColumn18.Caption = " τ [kN/m²]";
			this.treeListColumn18.FieldName = "tau";
			this.treeListColumn18.Format.FormatString = "f2";
			this.treeListColumn18.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn18.Name = "treeListColumn18";
			this.treeListColumn18.Visible = true;
			this.treeListColumn18.VisibleIndex = 1;
			this.treeListColumn18.Width = 231;
			// 
			// treeListColumn19
			// 
			this.treeListColumn19.Caption = "zul  τ [kN/m²]";
			this.treeListColumn19.FieldName = "max_tau";
			this.treeListColumn19.Format.FormatString = "f2";
			this.treeListColumn19.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn19.Name = "treeListColumn19";
			this.treeListColumn19.Visible = true;
			this.treeListColumn19.VisibleIndex = 2;
			this.treeListColumn19.Width = 231;
			// 
			// treeListColumn20
			// 
			this.treeListColumn20.Caption = "Wand";
			this.treeListColumn20.FieldName = "Wall";
			this.treeListColumn20.Name = "treeListColumn20";
			this.treeListColumn20.Visible = true;
			this.treeListColumn20.VisibleIndex = 0;
			this.treeListColumn20.Width = 80;
			// 
			// treeListColumn21
			// 
			this.treeListColumn21.Caption = "Nachweis";
			this.treeListColumn21.FieldName = "Column1";
			this.treeListColumn21.Format.FormatString = "f2";
			this.treeListColumn21.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn21.Name = "treeListColumn21";
			this.treeListColumn21.Visible = true;
			this.treeListColumn21.VisibleIndex = 3;
			// 
			// comboBoxEditWindShearForce
			// 
			this.comboBoxEditWindShearForce.Location = new System.Drawing.Point(3, 22);
			this.comboBoxEditWindShearForce.Name = "comboBoxEditWindShearForce";
			this.comboBoxEditWindShearForce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditWindShearForce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditWindShearForce.Size = new System.Drawing.Size(177, 20);
			this.comboBoxEditWindShearForce.TabIndex = 12;
			this.comboBoxEditWindShearForce.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWindShearForce_SelectedIndexChanged);
			// 
			// labelControlWindShearForce
			// 
			this.labelControlWindShearForce.Location = new System.Drawing.Point(3, 3);
			this.labelControlWindShearForce.Name = "labelControlWindShearForce";
			this.labelControlWindShearForce.Size = new System.Drawing.Size(49, 13);
			this.labelControlWindShearForce.TabIndex = 11;
			this.labelControlWindShearForce.Text = "Stockwerk";
			// 
			// EvidenceResultControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.xtraTabControlResults);
			this.Name = "EvidenceResultControl";
			this.Size = new System.Drawing.Size(793, 696);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlResults)).EndInit();
			this.xtraTabControlResults.ResumeLayout(false);
			this.xtraTabPageFailedWalls.ResumeLayout(false);
			this.xtraTabPageFailedWalls.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFailedFloor.Properties)).EndInit();
			this.xtraTabPageEqEvidence.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlEqEvidence)).EndInit();
			this.xtraTabControlEqEvidence.ResumeLayout(false);
			this.xtraTabPageEqNormalForceBottom.ResumeLayout(false);
			this.xtraTabPageEqNormalForceBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListEqNormalForceBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetEqResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqNormalForceBottom.Properties)).EndInit();
			this.xtraTabPageEqNormalForceMiddle.ResumeLayout(false);
			this.xtraTabPageEqNormalForceMiddle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListEqNormalForceMiddle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqNormalForceMiddle.Properties)).EndInit();
			this.xtraTabPageEqShearForceBottom.ResumeLayout(false);
			this.xtraTabPageEqShearForceBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListEqShearForce)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqShearForce.Properties)).EndInit();
			this.xtraTabPageWindEvidence.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWindEvidence)).EndInit();
			this.xtraTabControlWindEvidence.ResumeLayout(false);
			this.xtraTabPageWindNormalForceBottom.ResumeLayout(false);
			this.xtraTabPageWindNormalForceBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListWindNormalForceBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetWindResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindNormalForceBottom.Properties)).EndInit();
			this.xtraTabPageWindNormalForceMiddle.ResumeLayout(false);
			this.xtraTabPageWindNormalForceMiddle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListWindNormalForceMiddle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindNormalForceMiddle.Properties)).EndInit();
			this.xtraTabPageWindShearForceBottom.ResumeLayout(false);
			this.xtraTabPageWindShearForceBottom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListWindShearForce)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindShearForce.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private DevExpress.XtraEditors.LabelControl torsionNote;
		private DevExpress.XtraEditors.LabelControl labelControlEvidenceResult;
		private DevExpress.Utils.ToolTipController toolTipController;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlResults;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageFailedWalls;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageEqEvidence;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlEqEvidence;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageEqNormalForceBottom;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageEqNormalForceMiddle;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageWindEvidence;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageEqShearForceBottom;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlWindEvidence;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageWindNormalForceBottom;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageWindNormalForceMiddle;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageWindShearForceBottom;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFailedFloor;
		private DevExpress.XtraEditors.LabelControl labelControlFailedFloor;
		private FailedWallsPaintControl failedWallsPaintControl1;
		private DevExpress.XtraTreeList.TreeList treeListEqNormalForceBottom;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqNormalForceBottom;
		private DevExpress.XtraEditors.LabelControl labelControlEqNormalForceBottom;
		private System.Data.DataSet dataSetEqResults;
		private System.Data.DataTable dataTable1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colmax_sigma;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colbeta_R;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnWall;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private DevExpress.XtraTreeList.TreeList treeListEqNormalForceMiddle;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqNormalForceMiddle;
		private DevExpress.XtraEditors.LabelControl labelControlEqNormalForceMiddle;
		private DevExpress.XtraTreeList.TreeList treeListEqShearForce;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqShearForce;
		private DevExpress.XtraEditors.LabelControl labelControlEqShearForce;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataTable dataTable3;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
		private System.Data.DataColumn dataColumn6;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private System.Data.DataColumn dataColumn12;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
		private DevExpress.XtraTreeList.TreeList treeListWindNormalForceBottom;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditWindNormalForceBottom;
		private DevExpress.XtraEditors.LabelControl labelControlWindNormalForceBottom;
		private DevExpress.XtraTreeList.TreeList treeListWindNormalForceMiddle;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditWindNormalForceMiddle;
		private DevExpress.XtraEditors.LabelControl labelControlWindNormalForceMiddle;
		private DevExpress.XtraTreeList.TreeList treeListWindShearForce;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditWindShearForce;
		private DevExpress.XtraEditors.LabelControl labelControlWindShearForce;
		private System.Data.DataSet dataSetWindResults;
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
		private System.Data.DataTable dataTable6;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn24;
	}
}
