namespace ZALRINIX
{
    partial class SimpleEvidenceDialog_v2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleEvidenceDialog_v2));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.repositoryItemMemoEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.xtraTabControlSimpleEvidence = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageUserInput = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlInputCaption = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonUserInputNext = new DevExpress.XtraEditors.SimpleButton();
            this.treeListUserInput = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnUserInputName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.treeListColumnUserInputValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemImageComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.xtraTabPageSimpleQuestions = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlSimpleCaption = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSimpleBack = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSimpleNext = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditCheckAllSimple = new DevExpress.XtraEditors.CheckEdit();
            this.treeListSimpleQuestions = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnSimpleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.treeListColumnSimpleValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.xtraTabPageAssistQuestions = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonAssistBack = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlAssistCaption = new DevExpress.XtraEditors.LabelControl();
            this.checkEditCheckAllAssist = new DevExpress.XtraEditors.CheckEdit();
            this.treeListAssistQuestions = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnAssistQuestion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.treeListColumnAssistValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnAssistFunction = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.treeListColumnCalcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnCalcValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.simpleButtonAbort = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSimpleEvidence)).BeginInit();
            this.xtraTabControlSimpleEvidence.SuspendLayout();
            this.xtraTabPageUserInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListUserInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
            this.xtraTabPageSimpleQuestions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckAllSimple.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSimpleQuestions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.xtraTabPageAssistQuestions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckAllAssist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAssistQuestions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemMemoEdit4
            // 
            this.repositoryItemMemoEdit4.Name = "repositoryItemMemoEdit4";
            this.repositoryItemMemoEdit4.ReadOnly = true;
            // 
            // xtraTabControlSimpleEvidence
            // 
            this.xtraTabControlSimpleEvidence.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControlSimpleEvidence.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControlSimpleEvidence.Name = "xtraTabControlSimpleEvidence";
            this.xtraTabControlSimpleEvidence.SelectedTabPage = this.xtraTabPageUserInput;
            this.xtraTabControlSimpleEvidence.Size = new System.Drawing.Size(939, 473);
            this.xtraTabControlSimpleEvidence.TabIndex = 0;
            this.xtraTabControlSimpleEvidence.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageUserInput,
            this.xtraTabPageSimpleQuestions,
            this.xtraTabPageAssistQuestions});
            // 
            // xtraTabPageUserInput
            // 
            this.xtraTabPageUserInput.Controls.Add(this.labelControlInputCaption);
            this.xtraTabPageUserInput.Controls.Add(this.simpleButtonUserInputNext);
            this.xtraTabPageUserInput.Controls.Add(this.treeListUserInput);
            this.xtraTabPageUserInput.Name = "xtraTabPageUserInput";
            this.xtraTabPageUserInput.Size = new System.Drawing.Size(937, 448);
            this.xtraTabPageUserInput.Text = "Benutzereingaben";
            // 
            // labelControlInputCaption
            // 
            this.labelControlInputCaption.Location = new System.Drawing.Point(3, 3);
            this.labelControlInputCaption.Name = "labelControlInputCaption";
            this.labelControlInputCaption.Size = new System.Drawing.Size(88, 13);
            this.labelControlInputCaption.TabIndex = 3;
            this.labelControlInputCaption.Text = "Bauliche Vorgaben";
            // 
            // simpleButtonUserInputNext
            // 
            this.simpleButtonUserInputNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonUserInputNext.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonUserInputNext.ImageOptions.Image")));
            this.simpleButtonUserInputNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonUserInputNext.Location = new System.Drawing.Point(859, 422);
            this.simpleButtonUserInputNext.Name = "simpleButtonUserInputNext";
            this.simpleButtonUserInputNext.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonUserInputNext.TabIndex = 2;
            this.simpleButtonUserInputNext.Text = "Weiter";
            this.simpleButtonUserInputNext.Click += new System.EventHandler(this.simpleButtonUserInputNext_Click);
            // 
            // treeListUserInput
            // 
            this.treeListUserInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListUserInput.Appearance.EvenRow.BackColor = System.Drawing.Color.Linen;
            this.treeListUserInput.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeListUserInput.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnUserInputName,
            this.treeListColumnUserInputValue});
            this.treeListUserInput.Location = new System.Drawing.Point(3, 22);
            this.treeListUserInput.Name = "treeListUserInput";
            this.treeListUserInput.OptionsMenu.EnableColumnMenu = false;
            this.treeListUserInput.OptionsMenu.EnableFooterMenu = false;
            this.treeListUserInput.OptionsMenu.EnableNodeMenu = false;
            this.treeListUserInput.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeListUserInput.OptionsView.EnableAppearanceEvenRow = true;
            this.treeListUserInput.OptionsView.ShowIndicator = false;
            this.treeListUserInput.OptionsView.ShowRoot = false;
            this.treeListUserInput.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit3,
            this.repositoryItemComboBox3,
            this.repositoryItemImageComboBox3,
            this.repositoryItemMemoEdit2});
            this.treeListUserInput.Size = new System.Drawing.Size(931, 394);
            this.treeListUserInput.TabIndex = 1;
            this.treeListUserInput.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            // 
            // treeListColumnUserInputName
            // 
            this.treeListColumnUserInputName.Caption = "Eingabe";
            this.treeListColumnUserInputName.ColumnEdit = this.repositoryItemMemoEdit2;
            this.treeListColumnUserInputName.FieldName = "TreeListText";
            this.treeListColumnUserInputName.Name = "treeListColumnUserInputName";
            this.treeListColumnUserInputName.OptionsColumn.AllowMove = false;
            this.treeListColumnUserInputName.OptionsColumn.AllowSort = false;
            this.treeListColumnUserInputName.Visible = true;
            this.treeListColumnUserInputName.VisibleIndex = 0;
            this.treeListColumnUserInputName.Width = 749;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            this.repositoryItemMemoEdit2.ReadOnly = true;
            // 
            // treeListColumnUserInputValue
            // 
            this.treeListColumnUserInputValue.Caption = "Wert";
            this.treeListColumnUserInputValue.FieldName = "Value";
            this.treeListColumnUserInputValue.MaxWidth = 180;
            this.treeListColumnUserInputValue.MinWidth = 180;
            this.treeListColumnUserInputValue.Name = "treeListColumnUserInputValue";
            this.treeListColumnUserInputValue.OptionsColumn.AllowMove = false;
            this.treeListColumnUserInputValue.OptionsColumn.AllowSort = false;
            this.treeListColumnUserInputValue.Visible = true;
            this.treeListColumnUserInputValue.VisibleIndex = 1;
            this.treeListColumnUserInputValue.Width = 180;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // repositoryItemImageComboBox3
            // 
            this.repositoryItemImageComboBox3.AutoHeight = false;
            this.repositoryItemImageComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox3.Name = "repositoryItemImageComboBox3";
            // 
            // xtraTabPageSimpleQuestions
            // 
            this.xtraTabPageSimpleQuestions.Controls.Add(this.labelControlSimpleCaption);
            this.xtraTabPageSimpleQuestions.Controls.Add(this.simpleButtonSimpleBack);
            this.xtraTabPageSimpleQuestions.Controls.Add(this.simpleButtonSimpleNext);
            this.xtraTabPageSimpleQuestions.Controls.Add(this.checkEditCheckAllSimple);
            this.xtraTabPageSimpleQuestions.Controls.Add(this.treeListSimpleQuestions);
            this.xtraTabPageSimpleQuestions.Name = "xtraTabPageSimpleQuestions";
            this.xtraTabPageSimpleQuestions.Size = new System.Drawing.Size(937, 448);
            this.xtraTabPageSimpleQuestions.Text = "Einfache Fragen";
            // 
            // labelControlSimpleCaption
            // 
            this.labelControlSimpleCaption.Location = new System.Drawing.Point(3, 3);
            this.labelControlSimpleCaption.Name = "labelControlSimpleCaption";
            this.labelControlSimpleCaption.Size = new System.Drawing.Size(62, 13);
            this.labelControlSimpleCaption.TabIndex = 5;
            this.labelControlSimpleCaption.Text = "Bedingungen";
            // 
            // simpleButtonSimpleBack
            // 
            this.simpleButtonSimpleBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonSimpleBack.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSimpleBack.ImageOptions.Image")));
            this.simpleButtonSimpleBack.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonSimpleBack.Location = new System.Drawing.Point(3, 422);
            this.simpleButtonSimpleBack.Name = "simpleButtonSimpleBack";
            this.simpleButtonSimpleBack.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSimpleBack.TabIndex = 4;
            this.simpleButtonSimpleBack.Text = "Zurück";
            this.simpleButtonSimpleBack.Click += new System.EventHandler(this.simpleButtonSimpleBack_Click);
            // 
            // simpleButtonSimpleNext
            // 
            this.simpleButtonSimpleNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSimpleNext.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSimpleNext.ImageOptions.Image")));
            this.simpleButtonSimpleNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonSimpleNext.Location = new System.Drawing.Point(859, 422);
            this.simpleButtonSimpleNext.Name = "simpleButtonSimpleNext";
            this.simpleButtonSimpleNext.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSimpleNext.TabIndex = 3;
            this.simpleButtonSimpleNext.Text = "Weiter";
            this.simpleButtonSimpleNext.Click += new System.EventHandler(this.simpleButtonSimpleNext_Click);
            // 
            // checkEditCheckAllSimple
            // 
            this.checkEditCheckAllSimple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditCheckAllSimple.Location = new System.Drawing.Point(834, 396);
            this.checkEditCheckAllSimple.Name = "checkEditCheckAllSimple";
            this.checkEditCheckAllSimple.Properties.Caption = "Alle erfüllt";
            this.checkEditCheckAllSimple.Size = new System.Drawing.Size(100, 20);
            this.checkEditCheckAllSimple.TabIndex = 1;
            this.checkEditCheckAllSimple.CheckedChanged += new System.EventHandler(this.checkEditCheckAllSimple_CheckedChanged);
            // 
            // treeListSimpleQuestions
            // 
            this.treeListSimpleQuestions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListSimpleQuestions.Appearance.EvenRow.BackColor = System.Drawing.Color.Linen;
            this.treeListSimpleQuestions.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeListSimpleQuestions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnSimpleName,
            this.treeListColumnSimpleValue});
            this.treeListSimpleQuestions.Location = new System.Drawing.Point(3, 22);
            this.treeListSimpleQuestions.Name = "treeListSimpleQuestions";
            this.treeListSimpleQuestions.OptionsMenu.EnableColumnMenu = false;
            this.treeListSimpleQuestions.OptionsMenu.EnableFooterMenu = false;
            this.treeListSimpleQuestions.OptionsMenu.EnableNodeMenu = false;
            this.treeListSimpleQuestions.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeListSimpleQuestions.OptionsView.EnableAppearanceEvenRow = true;
            this.treeListSimpleQuestions.OptionsView.ShowIndicator = false;
            this.treeListSimpleQuestions.OptionsView.ShowRoot = false;
            this.treeListSimpleQuestions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemMemoEdit1});
            this.treeListSimpleQuestions.Size = new System.Drawing.Size(931, 368);
            this.treeListSimpleQuestions.TabIndex = 0;
            this.treeListSimpleQuestions.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.treeListSimpleQuestions.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListSimpleQuestions_CellValueChanged);
            // 
            // treeListColumnSimpleName
            // 
            this.treeListColumnSimpleName.Caption = "Bedingung";
            this.treeListColumnSimpleName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.treeListColumnSimpleName.FieldName = "TreeListText";
            this.treeListColumnSimpleName.Name = "treeListColumnSimpleName";
            this.treeListColumnSimpleName.OptionsColumn.AllowMove = false;
            this.treeListColumnSimpleName.OptionsColumn.AllowSort = false;
            this.treeListColumnSimpleName.Visible = true;
            this.treeListColumnSimpleName.VisibleIndex = 0;
            this.treeListColumnSimpleName.Width = 749;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.ReadOnly = true;
            // 
            // treeListColumnSimpleValue
            // 
            this.treeListColumnSimpleValue.Caption = "Erfüllt";
            this.treeListColumnSimpleValue.FieldName = "Value";
            this.treeListColumnSimpleValue.MaxWidth = 180;
            this.treeListColumnSimpleValue.MinWidth = 180;
            this.treeListColumnSimpleValue.Name = "treeListColumnSimpleValue";
            this.treeListColumnSimpleValue.OptionsColumn.AllowMove = false;
            this.treeListColumnSimpleValue.OptionsColumn.AllowSort = false;
            this.treeListColumnSimpleValue.Visible = true;
            this.treeListColumnSimpleValue.VisibleIndex = 1;
            this.treeListColumnSimpleValue.Width = 180;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // xtraTabPageAssistQuestions
            // 
            this.xtraTabPageAssistQuestions.Controls.Add(this.simpleButtonAssistBack);
            this.xtraTabPageAssistQuestions.Controls.Add(this.labelControlAssistCaption);
            this.xtraTabPageAssistQuestions.Controls.Add(this.checkEditCheckAllAssist);
            this.xtraTabPageAssistQuestions.Controls.Add(this.treeListAssistQuestions);
            this.xtraTabPageAssistQuestions.Name = "xtraTabPageAssistQuestions";
            this.xtraTabPageAssistQuestions.Size = new System.Drawing.Size(937, 448);
            this.xtraTabPageAssistQuestions.Text = "Unterstützte Fragen";
            // 
            // simpleButtonAssistBack
            // 
            this.simpleButtonAssistBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonAssistBack.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAssistBack.ImageOptions.Image")));
            this.simpleButtonAssistBack.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonAssistBack.Location = new System.Drawing.Point(3, 422);
            this.simpleButtonAssistBack.Name = "simpleButtonAssistBack";
            this.simpleButtonAssistBack.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonAssistBack.TabIndex = 5;
            this.simpleButtonAssistBack.Text = "Zurück";
            this.simpleButtonAssistBack.Click += new System.EventHandler(this.simpleButtonAssistBack_Click);
            // 
            // labelControlAssistCaption
            // 
            this.labelControlAssistCaption.Location = new System.Drawing.Point(3, 3);
            this.labelControlAssistCaption.Name = "labelControlAssistCaption";
            this.labelControlAssistCaption.Size = new System.Drawing.Size(103, 13);
            this.labelControlAssistCaption.TabIndex = 4;
            this.labelControlAssistCaption.Text = "Bedingungen mit Hilfe";
            // 
            // checkEditCheckAllAssist
            // 
            this.checkEditCheckAllAssist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditCheckAllAssist.Location = new System.Drawing.Point(834, 396);
            this.checkEditCheckAllAssist.Name = "checkEditCheckAllAssist";
            this.checkEditCheckAllAssist.Properties.Caption = "Alle erfüllt";
            this.checkEditCheckAllAssist.Size = new System.Drawing.Size(100, 20);
            this.checkEditCheckAllAssist.TabIndex = 2;
            this.checkEditCheckAllAssist.CheckedChanged += new System.EventHandler(this.checkEditCheckAllGuided_CheckedChanged);
            // 
            // treeListAssistQuestions
            // 
            this.treeListAssistQuestions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListAssistQuestions.Appearance.EvenRow.BackColor = System.Drawing.Color.Linen;
            this.treeListAssistQuestions.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeListAssistQuestions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnAssistQuestion,
            this.treeListColumnAssistValue,
            this.treeListColumnAssistFunction});
            this.treeListAssistQuestions.Location = new System.Drawing.Point(3, 22);
            this.treeListAssistQuestions.Name = "treeListAssistQuestions";
            this.treeListAssistQuestions.OptionsMenu.EnableColumnMenu = false;
            this.treeListAssistQuestions.OptionsMenu.EnableFooterMenu = false;
            this.treeListAssistQuestions.OptionsMenu.EnableNodeMenu = false;
            this.treeListAssistQuestions.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeListAssistQuestions.OptionsView.EnableAppearanceEvenRow = true;
            this.treeListAssistQuestions.OptionsView.ShowIndicator = false;
            this.treeListAssistQuestions.OptionsView.ShowRoot = false;
            this.treeListAssistQuestions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2,
            this.repositoryItemComboBox2,
            this.repositoryItemImageComboBox2,
            this.repositoryItemButtonEdit1,
            this.repositoryItemMemoEdit3});
            this.treeListAssistQuestions.Size = new System.Drawing.Size(931, 368);
            this.treeListAssistQuestions.TabIndex = 1;
            this.treeListAssistQuestions.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.treeListAssistQuestions.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListAssistQuestions_CellValueChanged);
            // 
            // treeListColumnAssistQuestion
            // 
            this.treeListColumnAssistQuestion.Caption = "Bedingung";
            this.treeListColumnAssistQuestion.ColumnEdit = this.repositoryItemMemoEdit3;
            this.treeListColumnAssistQuestion.FieldName = "TreeListText";
            this.treeListColumnAssistQuestion.Name = "treeListColumnAssistQuestion";
            this.treeListColumnAssistQuestion.OptionsColumn.AllowMove = false;
            this.treeListColumnAssistQuestion.OptionsColumn.AllowSort = false;
            this.treeListColumnAssistQuestion.Visible = true;
            this.treeListColumnAssistQuestion.VisibleIndex = 0;
            this.treeListColumnAssistQuestion.Width = 569;
            // 
            // repositoryItemMemoEdit3
            // 
            this.repositoryItemMemoEdit3.Name = "repositoryItemMemoEdit3";
            this.repositoryItemMemoEdit3.ReadOnly = true;
            // 
            // treeListColumnAssistValue
            // 
            this.treeListColumnAssistValue.Caption = "Erfüllt";
            this.treeListColumnAssistValue.FieldName = "Value";
            this.treeListColumnAssistValue.MaxWidth = 180;
            this.treeListColumnAssistValue.MinWidth = 180;
            this.treeListColumnAssistValue.Name = "treeListColumnAssistValue";
            this.treeListColumnAssistValue.OptionsColumn.AllowMove = false;
            this.treeListColumnAssistValue.OptionsColumn.AllowSort = false;
            this.treeListColumnAssistValue.Visible = true;
            this.treeListColumnAssistValue.VisibleIndex = 1;
            this.treeListColumnAssistValue.Width = 180;
            // 
            // treeListColumnAssistFunction
            // 
            this.treeListColumnAssistFunction.Caption = "Hinweis";
            this.treeListColumnAssistFunction.ColumnEdit = this.repositoryItemButtonEdit1;
            this.treeListColumnAssistFunction.FieldName = "Help";
            this.treeListColumnAssistFunction.MaxWidth = 180;
            this.treeListColumnAssistFunction.MinWidth = 180;
            this.treeListColumnAssistFunction.Name = "treeListColumnAssistFunction";
            this.treeListColumnAssistFunction.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeListColumnAssistFunction.Visible = true;
            this.treeListColumnAssistFunction.VisibleIndex = 2;
            this.treeListColumnAssistFunction.Width = 180;
            // 
            // repositoryItemButtonEdit1
            // 
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            editorButtonImageOptions1.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Hinweis", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemImageComboBox2
            // 
            this.repositoryItemImageComboBox2.AutoHeight = false;
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            // 
            // treeListColumnCalcName
            // 
            this.treeListColumnCalcName.Caption = "Bedingung";
            this.treeListColumnCalcName.ColumnEdit = this.repositoryItemMemoEdit4;
            this.treeListColumnCalcName.FieldName = "TreeListText";
            this.treeListColumnCalcName.Name = "treeListColumnCalcName";
            this.treeListColumnCalcName.OptionsColumn.AllowMove = false;
            this.treeListColumnCalcName.OptionsColumn.AllowSort = false;
            this.treeListColumnCalcName.Visible = true;
            this.treeListColumnCalcName.VisibleIndex = 0;
            // 
            // treeListColumnCalcValue
            // 
            this.treeListColumnCalcValue.Caption = "Erfüllt";
            this.treeListColumnCalcValue.FieldName = "Value";
            this.treeListColumnCalcValue.Name = "treeListColumnCalcValue";
            this.treeListColumnCalcValue.OptionsColumn.AllowEdit = false;
            this.treeListColumnCalcValue.OptionsColumn.AllowMove = false;
            this.treeListColumnCalcValue.OptionsColumn.AllowSort = false;
            this.treeListColumnCalcValue.Visible = true;
            this.treeListColumnCalcValue.VisibleIndex = 1;
            // 
            // simpleButtonAbort
            // 
            this.simpleButtonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonAbort.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAbort.ImageOptions.Image")));
            this.simpleButtonAbort.Location = new System.Drawing.Point(12, 491);
            this.simpleButtonAbort.Name = "simpleButtonAbort";
            this.simpleButtonAbort.Size = new System.Drawing.Size(96, 23);
            this.simpleButtonAbort.TabIndex = 1;
            this.simpleButtonAbort.Text = "Abbrechen";
            this.simpleButtonAbort.Click += new System.EventHandler(this.simpleButtonAbort_Click);
            // 
            // simpleButtonPrint
            // 
            this.simpleButtonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonPrint.DialogResult = System.Windows.Forms.DialogResult.No;
            this.simpleButtonPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonPrint.ImageOptions.Image")));
            this.simpleButtonPrint.Location = new System.Drawing.Point(774, 491);
            this.simpleButtonPrint.Name = "simpleButtonPrint";
            this.simpleButtonPrint.Size = new System.Drawing.Size(177, 23);
            this.simpleButtonPrint.TabIndex = 2;
            this.simpleButtonPrint.Text = "Ergebnisse und Bericht";
            this.simpleButtonPrint.Click += new System.EventHandler(this.simpleButtonPrint_Click);
            // 
            // SimpleEvidenceDialog_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 526);
            this.Controls.Add(this.simpleButtonPrint);
            this.Controls.Add(this.simpleButtonAbort);
            this.Controls.Add(this.xtraTabControlSimpleEvidence);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SimpleEvidenceDialog_v2.IconOptions.Icon")));
            this.Name = "SimpleEvidenceDialog_v2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SimpleEvidenceDialog_v2";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSimpleEvidence)).EndInit();
            this.xtraTabControlSimpleEvidence.ResumeLayout(false);
            this.xtraTabPageUserInput.ResumeLayout(false);
            this.xtraTabPageUserInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListUserInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).EndInit();
            this.xtraTabPageSimpleQuestions.ResumeLayout(false);
            this.xtraTabPageSimpleQuestions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckAllSimple.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSimpleQuestions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.xtraTabPageAssistQuestions.ResumeLayout(false);
            this.xtraTabPageAssistQuestions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckAllAssist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAssistQuestions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControlSimpleEvidence;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSimpleQuestions;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAssistQuestions;
        private DevExpress.XtraTreeList.TreeList treeListSimpleQuestions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSimpleName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSimpleValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.CheckEdit checkEditCheckAllSimple;
        private DevExpress.XtraTreeList.TreeList treeListAssistQuestions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnAssistQuestion;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnAssistValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnAssistFunction;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEditCheckAllAssist;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUserInput;
        private DevExpress.XtraTreeList.TreeList treeListUserInput;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnUserInputName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnUserInputValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCalcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCalcValue;
        private DevExpress.XtraEditors.LabelControl labelControlInputCaption;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUserInputNext;
        private DevExpress.XtraEditors.LabelControl labelControlSimpleCaption;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSimpleBack;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSimpleNext;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAssistBack;
        private DevExpress.XtraEditors.LabelControl labelControlAssistCaption;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAbort;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPrint;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit4;
    }
}
