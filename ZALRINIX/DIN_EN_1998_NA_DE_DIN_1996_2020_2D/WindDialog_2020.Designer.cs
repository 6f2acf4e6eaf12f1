namespace ZALRINIX
{
    partial class WindDialog_2020
    {
        /// <summary>
        /// Benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraTreeList.TreeList windLoadTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFloorNr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposForceEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAY;
        private DevExpress.XtraEditors.LabelControl labelControlNegative;
        private DevExpress.XtraEditors.LabelControl labelControlPositive;
        private DevExpress.XtraEditors.CheckEdit checkEditUseNegativeWindLoad;
        private DevExpress.XtraTreeList.TreeList windLoadTreeNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFloorNrNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceXNeg;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceYNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAXNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAYNeg;
        private DevExpress.XtraEditors.LabelControl labelControlNegativeY;
        private DevExpress.XtraEditors.LabelControl labelControlPositiveY;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonWindzone;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlWind;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWindzone;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSnowzone;
        private DevExpress.XtraEditors.LabelControl labelControlSnowzone;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditWindzone;
        private DevExpress.XtraEditors.LabelControl labelControlWindzone;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageManual;
        private DevExpress.XtraEditors.SpinEdit spinEditHueNN;
        private DevExpress.XtraEditors.LabelControl labelControlHueNN;
        private DevExpress.XtraEditors.LabelControl labelControlMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditWindzoneLand;
        private DevExpress.XtraEditors.LabelControl labelControlWindzoneLand;
        private DevExpress.XtraEditors.SpinEdit spinEditCf;
        private DevExpress.XtraEditors.LabelControl labelControlCf;
        private DevExpress.XtraEditors.GroupControl groupControlWindZone;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonWindInfo;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.WindDialog_2020));
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.windLoadTree = new DevExpress.XtraTreeList.TreeList();
            this.colFloorNr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colForceX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposForceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colForceY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPoAX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPoAY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControlNegative = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPositive = new DevExpress.XtraEditors.LabelControl();
            this.checkEditUseNegativeWindLoad = new DevExpress.XtraEditors.CheckEdit();
            this.windLoadTreeNeg = new DevExpress.XtraTreeList.TreeList();
            this.colFloorNrNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colForceXNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colForceYNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPoAXNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPoAYNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControlNegativeY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPositiveY = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonWindzone = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControlWind = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageWindzone = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlWindZone = new DevExpress.XtraEditors.GroupControl();
            this.spinEditRoofFactor = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlRoofFactor = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWindzone = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCf = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditWindzone = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlCf = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditWindzoneLand = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlWindzoneLand = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonWindInfo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSnowzone = new DevExpress.XtraEditors.LabelControl();
            this.spinEditHueNN = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlHueNN = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSnowzone = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xtraTabPageManual = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposForceEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseNegativeWindLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTreeNeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWind)).BeginInit();
            this.xtraTabControlWind.SuspendLayout();
            this.xtraTabPageWindzone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWindZone)).BeginInit();
            this.groupControlWindZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRoofFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindzone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindzoneLand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHueNN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSnowzone.Properties)).BeginInit();
            this.xtraTabPageManual.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Name = "cancel";
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Name = "ok";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // windLoadTree
            // 
            resources.ApplyResources(this.windLoadTree, "windLoadTree");
            this.windLoadTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNr,
            this.colForceX,
            this.colForceY,
            this.colPoAX,
            this.colPoAY,
            this.treeListColumn1});
            this.windLoadTree.Name = "windLoadTree";
            this.windLoadTree.OptionsBehavior.AutoPopulateColumns = false;
            this.windLoadTree.OptionsBehavior.AutoSelectAllInEditor = false;
            this.windLoadTree.OptionsBehavior.ResizeNodes = false;
            this.windLoadTree.OptionsMenu.EnableColumnMenu = false;
            this.windLoadTree.OptionsMenu.EnableFooterMenu = false;
            this.windLoadTree.OptionsNavigation.AutoFocusNewNode = true;
            this.windLoadTree.OptionsNavigation.AutoMoveRowFocus = true;
            this.windLoadTree.OptionsNavigation.EnterMovesNextColumn = true;
            this.windLoadTree.OptionsSelection.InvertSelection = true;
            this.windLoadTree.OptionsView.ShowButtons = false;
            this.windLoadTree.OptionsView.ShowIndicator = false;
            this.windLoadTree.OptionsView.ShowRoot = false;
            this.windLoadTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposForceEdit});
            this.windLoadTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.windLoadTree_NodeCellStyle);
            this.windLoadTree.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.windLoadTree_ValidatingEditor);
            this.windLoadTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.windLoadTree_CellValueChanged);
            this.windLoadTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.windLoadTree_ShowingEditor);
            // 
            // colFloorNr
            // 
            resources.ApplyResources(this.colFloorNr, "colFloorNr");
            this.colFloorNr.FieldName = "Stockwerk";
            this.colFloorNr.Name = "colFloorNr";
            this.colFloorNr.OptionsColumn.AllowEdit = false;
            this.colFloorNr.OptionsColumn.AllowFocus = false;
            this.colFloorNr.OptionsColumn.AllowMove = false;
            this.colFloorNr.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFloorNr.OptionsColumn.AllowSize = false;
            this.colFloorNr.OptionsColumn.AllowSort = false;
            this.colFloorNr.OptionsColumn.ReadOnly = true;
            this.colFloorNr.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // colForceX
            // 
            resources.ApplyResources(this.colForceX, "colForceX");
            this.colForceX.AppearanceCell.Options.UseTextOptions = true;
            this.colForceX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colForceX.ColumnEdit = this.reposForceEdit;
            this.colForceX.FieldName = "Fx [kN]";
            this.colForceX.Name = "colForceX";
            this.colForceX.OptionsColumn.AllowMove = false;
            this.colForceX.OptionsColumn.AllowSize = false;
            this.colForceX.OptionsColumn.AllowSort = false;
            this.colForceX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // reposForceEdit
            // 
            this.reposForceEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.reposForceEdit.Appearance.Options.UseTextOptions = true;
            this.reposForceEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.reposForceEdit.AppearanceDisabled.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.reposForceEdit.AppearanceFocused.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.reposForceEdit.AppearanceReadOnly.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.reposForceEdit, "reposForceEdit");
            this.reposForceEdit.Mask.EditMask = resources.GetString("reposForceEdit.Mask.EditMask");
            this.reposForceEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("reposForceEdit.Mask.MaskType")));
            this.reposForceEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("reposForceEdit.Mask.UseMaskAsDisplayFormat")));
            this.reposForceEdit.Name = "reposForceEdit";
            this.reposForceEdit.ValidateOnEnterKey = true;
            this.reposForceEdit.Validating += new System.ComponentModel.CancelEventHandler(this.reposForceEdit_Validating);
            // 
            // colForceY
            // 
            resources.ApplyResources(this.colForceY, "colForceY");
            this.colForceY.AppearanceCell.Options.UseTextOptions = true;
            this.colForceY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colForceY.ColumnEdit = this.reposForceEdit;
            this.colForceY.FieldName = "Fy [kN]";
            this.colForceY.Name = "colForceY";
            this.colForceY.OptionsColumn.AllowMove = false;
            this.colForceY.OptionsColumn.AllowSize = false;
            this.colForceY.OptionsColumn.AllowSort = false;
            this.colForceY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // colPoAX
            // 
            resources.ApplyResources(this.colPoAX, "colPoAX");
            this.colPoAX.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPoAX.ColumnEdit = this.reposForceEdit;
            this.colPoAX.FieldName = "Lastangriffsp. x [cm]";
            this.colPoAX.Name = "colPoAX";
            this.colPoAX.OptionsColumn.AllowMove = false;
            this.colPoAX.OptionsColumn.AllowSize = false;
            this.colPoAX.OptionsColumn.AllowSort = false;
            this.colPoAX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // colPoAY
            // 
            resources.ApplyResources(this.colPoAY, "colPoAY");
            this.colPoAY.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPoAY.ColumnEdit = this.reposForceEdit;
            this.colPoAY.FieldName = "Lastangriffsp. Y [cm]";
            this.colPoAY.Name = "colPoAY";
            this.colPoAY.OptionsColumn.AllowMove = false;
            this.colPoAY.OptionsColumn.AllowSize = false;
            this.colPoAY.OptionsColumn.AllowSort = false;
            this.colPoAY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.treeListColumn1.AppearanceCell.Options.UseBackColor = true;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowFocus = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowSize = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            // 
            // labelControlNegative
            // 
            resources.ApplyResources(this.labelControlNegative, "labelControlNegative");
            this.labelControlNegative.Name = "labelControlNegative";
            // 
            // labelControlPositive
            // 
            resources.ApplyResources(this.labelControlPositive, "labelControlPositive");
            this.labelControlPositive.Name = "labelControlPositive";
            // 
            // checkEditUseNegativeWindLoad
            // 
            resources.ApplyResources(this.checkEditUseNegativeWindLoad, "checkEditUseNegativeWindLoad");
            this.checkEditUseNegativeWindLoad.Name = "checkEditUseNegativeWindLoad";
            this.checkEditUseNegativeWindLoad.Properties.Caption = resources.GetString("checkEditUseNegativeWindLoad.Properties.Caption");
            this.checkEditUseNegativeWindLoad.Properties.DisplayValueChecked = resources.GetString("checkEditUseNegativeWindLoad.Properties.DisplayValueChecked");
            this.checkEditUseNegativeWindLoad.Properties.DisplayValueGrayed = resources.GetString("checkEditUseNegativeWindLoad.Properties.DisplayValueGrayed");
            this.checkEditUseNegativeWindLoad.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseNegativeWindLoad.Properties.DisplayValueUnchecked");
            this.checkEditUseNegativeWindLoad.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditUseNegativeWindLoad.Properties.GlyphVerticalAlignment")));
            this.checkEditUseNegativeWindLoad.CheckedChanged += new System.EventHandler(this.checkEditUseNegativeWindLoad_CheckedChanged);
            // 
            // windLoadTreeNeg
            // 
            resources.ApplyResources(this.windLoadTreeNeg, "windLoadTreeNeg");
            this.windLoadTreeNeg.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNrNeg,
            this.colForceXNeg,
            this.colForceYNeg,
            this.colPoAXNeg,
            this.colPoAYNeg,
            this.treeListColumn2});
            this.windLoadTreeNeg.Name = "windLoadTreeNeg";
            this.windLoadTreeNeg.OptionsBehavior.AutoPopulateColumns = false;
            this.windLoadTreeNeg.OptionsBehavior.AutoSelectAllInEditor = false;
            this.windLoadTreeNeg.OptionsBehavior.ResizeNodes = false;
            this.windLoadTreeNeg.OptionsMenu.EnableColumnMenu = false;
            this.windLoadTreeNeg.OptionsMenu.EnableFooterMenu = false;
            this.windLoadTreeNeg.OptionsNavigation.AutoFocusNewNode = true;
            this.windLoadTreeNeg.OptionsNavigation.AutoMoveRowFocus = true;
            this.windLoadTreeNeg.OptionsNavigation.EnterMovesNextColumn = true;
            this.windLoadTreeNeg.OptionsSelection.InvertSelection = true;
            this.windLoadTreeNeg.OptionsView.ShowButtons = false;
            this.windLoadTreeNeg.OptionsView.ShowIndicator = false;
            this.windLoadTreeNeg.OptionsView.ShowRoot = false;
            this.windLoadTreeNeg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.windLoadTreeNeg.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.windLoadTreeNeg_NodeCellStyle);
            this.windLoadTreeNeg.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.windLoadTreeNeg_ValidatingEditor);
            this.windLoadTreeNeg.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.windLoadTreeNeg_CellValueChanged);
            this.windLoadTreeNeg.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.windLoadTreeNeg_ShowingEditor);
            // 
            // colFloorNrNeg
            // 
            resources.ApplyResources(this.colFloorNrNeg, "colFloorNrNeg");
            this.colFloorNrNeg.FieldName = "Stockwerk";
            this.colFloorNrNeg.Name = "colFloorNrNeg";
            this.colFloorNrNeg.OptionsColumn.AllowEdit = false;
            this.colFloorNrNeg.OptionsColumn.AllowFocus = false;
            this.colFloorNrNeg.OptionsColumn.AllowMove = false;
            this.colFloorNrNeg.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFloorNrNeg.OptionsColumn.AllowSize = false;
            this.colFloorNrNeg.OptionsColumn.AllowSort = false;
            this.colFloorNrNeg.OptionsColumn.ReadOnly = true;
            this.colFloorNrNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // colForceXNeg
            // 
            resources.ApplyResources(this.colForceXNeg, "colForceXNeg");
            this.colForceXNeg.AppearanceCell.Options.UseTextOptions = true;
            this.colForceXNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colForceXNeg.ColumnEdit = this.repositoryItemTextEdit1;
            this.colForceXNeg.FieldName = "Fx [kN]";
            this.colForceXNeg.Name = "colForceXNeg";
            this.colForceXNeg.OptionsColumn.AllowMove = false;
            this.colForceXNeg.OptionsColumn.AllowSize = false;
            this.colForceXNeg.OptionsColumn.AllowSort = false;
            this.colForceXNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit1.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit1.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ValidateOnEnterKey = true;
            this.repositoryItemTextEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTextEdit1_Validating);
            // 
            // colForceYNeg
            // 
            resources.ApplyResources(this.colForceYNeg, "colForceYNeg");
            this.colForceYNeg.AppearanceCell.Options.UseTextOptions = true;
            this.colForceYNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colForceYNeg.ColumnEdit = this.repositoryItemTextEdit1;
            this.colForceYNeg.FieldName = "Fy [kN]";
            this.colForceYNeg.Name = "colForceYNeg";
            this.colForceYNeg.OptionsColumn.AllowMove = false;
            this.colForceYNeg.OptionsColumn.AllowSize = false;
            this.colForceYNeg.OptionsColumn.AllowSort = false;
            this.colForceYNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // colPoAXNeg
            // 
            resources.ApplyResources(this.colPoAXNeg, "colPoAXNeg");
            this.colPoAXNeg.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAXNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPoAXNeg.ColumnEdit = this.repositoryItemTextEdit1;
            this.colPoAXNeg.FieldName = "Lastangriffsp. x [cm]";
            this.colPoAXNeg.Name = "colPoAXNeg";
            this.colPoAXNeg.OptionsColumn.AllowMove = false;
            this.colPoAXNeg.OptionsColumn.AllowSize = false;
            this.colPoAXNeg.OptionsColumn.AllowSort = false;
            this.colPoAXNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // colPoAYNeg
            // 
            resources.ApplyResources(this.colPoAYNeg, "colPoAYNeg");
            this.colPoAYNeg.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAYNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPoAYNeg.ColumnEdit = this.repositoryItemTextEdit1;
            this.colPoAYNeg.FieldName = "Lastangriffsp. Y [cm]";
            this.colPoAYNeg.Name = "colPoAYNeg";
            this.colPoAYNeg.OptionsColumn.AllowMove = false;
            this.colPoAYNeg.OptionsColumn.AllowSize = false;
            this.colPoAYNeg.OptionsColumn.AllowSort = false;
            this.colPoAYNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.treeListColumn2.AppearanceCell.Options.UseBackColor = true;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowFocus = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            // 
            // labelControlNegativeY
            // 
            resources.ApplyResources(this.labelControlNegativeY, "labelControlNegativeY");
            this.labelControlNegativeY.Name = "labelControlNegativeY";
            // 
            // labelControlPositiveY
            // 
            resources.ApplyResources(this.labelControlPositiveY, "labelControlPositiveY");
            this.labelControlPositiveY.Name = "labelControlPositiveY";
            // 
            // simpleButtonWindzone
            // 
            resources.ApplyResources(this.simpleButtonWindzone, "simpleButtonWindzone");
            this.simpleButtonWindzone.Name = "simpleButtonWindzone";
            this.simpleButtonWindzone.Click += new System.EventHandler(this.simpleButtonWindzone_Click);
            // 
            // xtraTabControlWind
            // 
            resources.ApplyResources(this.xtraTabControlWind, "xtraTabControlWind");
            this.xtraTabControlWind.Name = "xtraTabControlWind";
            this.xtraTabControlWind.SelectedTabPage = this.xtraTabPageWindzone;
            this.xtraTabControlWind.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWindzone,
            this.xtraTabPageManual});
            // 
            // xtraTabPageWindzone
            // 
            resources.ApplyResources(this.xtraTabPageWindzone, "xtraTabPageWindzone");
            this.xtraTabPageWindzone.Controls.Add(this.groupControlWindZone);
            this.xtraTabPageWindzone.Controls.Add(this.simpleButtonWindInfo);
            this.xtraTabPageWindzone.Controls.Add(this.labelControlMode);
            this.xtraTabPageWindzone.Controls.Add(this.comboBoxEditMode);
            this.xtraTabPageWindzone.Controls.Add(this.labelControlSnowzone);
            this.xtraTabPageWindzone.Controls.Add(this.spinEditHueNN);
            this.xtraTabPageWindzone.Controls.Add(this.labelControlHueNN);
            this.xtraTabPageWindzone.Controls.Add(this.comboBoxEditSnowzone);
            this.xtraTabPageWindzone.Name = "xtraTabPageWindzone";
            // 
            // groupControlWindZone
            // 
            resources.ApplyResources(this.groupControlWindZone, "groupControlWindZone");
            this.groupControlWindZone.Controls.Add(this.spinEditRoofFactor);
            this.groupControlWindZone.Controls.Add(this.labelControlRoofFactor);
            this.groupControlWindZone.Controls.Add(this.simpleButtonWindzone);
            this.groupControlWindZone.Controls.Add(this.labelControlWindzone);
            this.groupControlWindZone.Controls.Add(this.spinEditCf);
            this.groupControlWindZone.Controls.Add(this.comboBoxEditWindzone);
            this.groupControlWindZone.Controls.Add(this.labelControlCf);
            this.groupControlWindZone.Controls.Add(this.comboBoxEditWindzoneLand);
            this.groupControlWindZone.Controls.Add(this.labelControlWindzoneLand);
            this.groupControlWindZone.Name = "groupControlWindZone";
            // 
            // spinEditRoofFactor
            // 
            resources.ApplyResources(this.spinEditRoofFactor, "spinEditRoofFactor");
            this.spinEditRoofFactor.Name = "spinEditRoofFactor";
            this.spinEditRoofFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditRoofFactor.Properties.Buttons"))))});
            this.spinEditRoofFactor.Properties.DisplayFormat.FormatString = "f2";
            this.spinEditRoofFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditRoofFactor.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditRoofFactor.Properties.MaskSettings.Set("mask", "");
            this.spinEditRoofFactor.EditValueChanged += new System.EventHandler(this.spinEditRoofFactor_EditValueChanged);
            // 
            // labelControlRoofFactor
            // 
            resources.ApplyResources(this.labelControlRoofFactor, "labelControlRoofFactor");
            this.labelControlRoofFactor.Name = "labelControlRoofFactor";
            // 
            // labelControlWindzone
            // 
            resources.ApplyResources(this.labelControlWindzone, "labelControlWindzone");
            this.labelControlWindzone.Name = "labelControlWindzone";
            // 
            // spinEditCf
            // 
            resources.ApplyResources(this.spinEditCf, "spinEditCf");
            this.spinEditCf.Name = "spinEditCf";
            this.spinEditCf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditCf.Properties.Buttons"))))});
            this.spinEditCf.Properties.DisplayFormat.FormatString = "f2";
            this.spinEditCf.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditCf.Properties.MaskSettings.Set("mask", "");
            this.spinEditCf.Properties.ReadOnly = true;
            this.spinEditCf.EditValueChanged += new System.EventHandler(this.spinEditCf_EditValueChanged);
            // 
            // comboBoxEditWindzone
            // 
            resources.ApplyResources(this.comboBoxEditWindzone, "comboBoxEditWindzone");
            this.comboBoxEditWindzone.Name = "comboBoxEditWindzone";
            this.comboBoxEditWindzone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditWindzone.Properties.Buttons"))))});
            this.comboBoxEditWindzone.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditWindzone.Properties.Items"),
            resources.GetString("comboBoxEditWindzone.Properties.Items1"),
            resources.GetString("comboBoxEditWindzone.Properties.Items2"),
            resources.GetString("comboBoxEditWindzone.Properties.Items3")});
            this.comboBoxEditWindzone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditWindzone.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWindzone_SelectedIndexChanged);
            // 
            // labelControlCf
            // 
            resources.ApplyResources(this.labelControlCf, "labelControlCf");
            this.labelControlCf.Name = "labelControlCf";
            // 
            // comboBoxEditWindzoneLand
            // 
            resources.ApplyResources(this.comboBoxEditWindzoneLand, "comboBoxEditWindzoneLand");
            this.comboBoxEditWindzoneLand.Name = "comboBoxEditWindzoneLand";
            this.comboBoxEditWindzoneLand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditWindzoneLand.Properties.Buttons"))))});
            this.comboBoxEditWindzoneLand.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditWindzoneLand.Properties.Items"),
            resources.GetString("comboBoxEditWindzoneLand.Properties.Items1"),
            resources.GetString("comboBoxEditWindzoneLand.Properties.Items2")});
            this.comboBoxEditWindzoneLand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditWindzoneLand.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWindzoneLand_SelectedIndexChanged);
            // 
            // labelControlWindzoneLand
            // 
            resources.ApplyResources(this.labelControlWindzoneLand, "labelControlWindzoneLand");
            this.labelControlWindzoneLand.Name = "labelControlWindzoneLand";
            // 
            // simpleButtonWindInfo
            // 
            resources.ApplyResources(this.simpleButtonWindInfo, "simpleButtonWindInfo");
            this.simpleButtonWindInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonWindInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonWindInfo.ImageOptions.Image")));
            this.simpleButtonWindInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonWindInfo.Name = "simpleButtonWindInfo";
            this.simpleButtonWindInfo.Click += new System.EventHandler(this.simpleButtonWindInfo_Click);
            // 
            // labelControlMode
            // 
            resources.ApplyResources(this.labelControlMode, "labelControlMode");
            this.labelControlMode.Name = "labelControlMode";
            // 
            // comboBoxEditMode
            // 
            resources.ApplyResources(this.comboBoxEditMode, "comboBoxEditMode");
            this.comboBoxEditMode.Name = "comboBoxEditMode";
            this.comboBoxEditMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditMode.Properties.Buttons"))))});
            this.comboBoxEditMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditMode.Properties.Items"),
            resources.GetString("comboBoxEditMode.Properties.Items1")});
            this.comboBoxEditMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMode_SelectedIndexChanged);
            // 
            // labelControlSnowzone
            // 
            resources.ApplyResources(this.labelControlSnowzone, "labelControlSnowzone");
            this.labelControlSnowzone.Name = "labelControlSnowzone";
            // 
            // spinEditHueNN
            // 
            resources.ApplyResources(this.spinEditHueNN, "spinEditHueNN");
            this.spinEditHueNN.Name = "spinEditHueNN";
            this.spinEditHueNN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditHueNN.Properties.Buttons"))))});
            this.spinEditHueNN.Properties.IsFloatValue = false;
            this.spinEditHueNN.Properties.MaskSettings.Set("mask", "N00");
            this.spinEditHueNN.EditValueChanged += new System.EventHandler(this.spinEditHueNN_EditValueChanged);
            // 
            // labelControlHueNN
            // 
            resources.ApplyResources(this.labelControlHueNN, "labelControlHueNN");
            this.labelControlHueNN.Name = "labelControlHueNN";
            // 
            // comboBoxEditSnowzone
            // 
            resources.ApplyResources(this.comboBoxEditSnowzone, "comboBoxEditSnowzone");
            this.comboBoxEditSnowzone.Name = "comboBoxEditSnowzone";
            this.comboBoxEditSnowzone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditSnowzone.Properties.Buttons"))))});
            this.comboBoxEditSnowzone.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditSnowzone.Properties.Items"),
            resources.GetString("comboBoxEditSnowzone.Properties.Items1"),
            resources.GetString("comboBoxEditSnowzone.Properties.Items2"),
            resources.GetString("comboBoxEditSnowzone.Properties.Items3"),
            resources.GetString("comboBoxEditSnowzone.Properties.Items4"),
            resources.GetString("comboBoxEditSnowzone.Properties.Items5"),
            resources.GetString("comboBoxEditSnowzone.Properties.Items6")});
            this.comboBoxEditSnowzone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSnowzone.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSnowzone_SelectedIndexChanged);
            // 
            // xtraTabPageManual
            // 
            resources.ApplyResources(this.xtraTabPageManual, "xtraTabPageManual");
            this.xtraTabPageManual.Controls.Add(this.labelControlPositive);
            this.xtraTabPageManual.Controls.Add(this.windLoadTree);
            this.xtraTabPageManual.Controls.Add(this.labelControlNegativeY);
            this.xtraTabPageManual.Controls.Add(this.labelControlPositiveY);
            this.xtraTabPageManual.Controls.Add(this.windLoadTreeNeg);
            this.xtraTabPageManual.Controls.Add(this.checkEditUseNegativeWindLoad);
            this.xtraTabPageManual.Controls.Add(this.labelControlNegative);
            this.xtraTabPageManual.Name = "xtraTabPageManual";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlWind);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("WindDialog_2020.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindDialog_2020";
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposForceEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseNegativeWindLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTreeNeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWind)).EndInit();
            this.xtraTabControlWind.ResumeLayout(false);
            this.xtraTabPageWindzone.ResumeLayout(false);
            this.xtraTabPageWindzone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWindZone)).EndInit();
            this.groupControlWindZone.ResumeLayout(false);
            this.groupControlWindZone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRoofFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindzone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWindzoneLand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHueNN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSnowzone.Properties)).EndInit();
            this.xtraTabPageManual.ResumeLayout(false);
            this.xtraTabPageManual.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit spinEditRoofFactor;
        private DevExpress.XtraEditors.LabelControl labelControlRoofFactor;
    }
}
