namespace ZALRINIX
{
    partial class MaterialSupportLicencedMasonry_EditControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupportLicencedMasonry_EditControl));
            this.checkReducedAmountOfOffset = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonLicence = new DevExpress.XtraEditors.SimpleButton();
            this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxLicenseNr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelLicenseName = new DevExpress.XtraEditors.LabelControl();
            this.labelLicGroup = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLicenceGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // jointMortared
            // 
            resources.ApplyResources(this.jointMortared, "jointMortared");
            // 
            // stoneStrengthSpin
            // 
            resources.ApplyResources(this.stoneStrengthSpin, "stoneStrengthSpin");
            this.stoneStrengthSpin.Properties.Mask.EditMask = resources.GetString("stoneStrengthSpin.Properties.Mask.EditMask");
            // 
            // mortar
            // 
            resources.ApplyResources(this.mortar, "mortar");
            // 
            // brickType
            // 
            resources.ApplyResources(this.brickType, "brickType");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            // 
            // area
            // 
            resources.ApplyResources(this.area, "area");
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // labelCm
            // 
            resources.ApplyResources(this.labelCm, "labelCm");
            // 
            // labelArea
            // 
            resources.ApplyResources(this.labelArea, "labelArea");
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.labelLicGroup);
            this.propertyGroup.Controls.Add(this.comboBoxLicenceGroup);
            this.propertyGroup.Controls.Add(this.checkReducedAmountOfOffset);
            this.propertyGroup.Controls.Add(this.labelControl6);
            this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
            this.propertyGroup.Controls.Add(this.buttonLicence);
            this.propertyGroup.Controls.Add(this.buttonShortInfo);
            this.propertyGroup.Controls.Add(this.comboBoxMortar);
            this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
            this.propertyGroup.Controls.Add(this.comboBoxLicenseNr);
            this.propertyGroup.Controls.Add(this.labelLicenseName);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.labelLicenseName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.stoneStrengthSpin, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenseNr, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonShortInfo, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonLicence, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
            this.propertyGroup.Controls.SetChildIndex(this.checkReducedAmountOfOffset, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenceGroup, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelLicGroup, 0);
            // 
            // checkReducedAmountOfOffset
            // 
            resources.ApplyResources(this.checkReducedAmountOfOffset, "checkReducedAmountOfOffset");
            this.checkReducedAmountOfOffset.Name = "checkReducedAmountOfOffset";
            this.checkReducedAmountOfOffset.Properties.Caption = resources.GetString("checkReducedAmountOfOffset.Properties.Caption");
            this.checkReducedAmountOfOffset.CheckedChanged += new System.EventHandler(this.checkReducedAmountOfOffset_CheckedChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // comboBoxBulkDensitiyClass
            // 
            resources.ApplyResources(this.comboBoxBulkDensitiyClass, "comboBoxBulkDensitiyClass");
            this.comboBoxBulkDensitiyClass.Name = "comboBoxBulkDensitiyClass";
            this.comboBoxBulkDensitiyClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBulkDensitiyClass.Properties.Buttons"))))});
            this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatString = "f1";
            this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);
            // 
            // buttonLicence
            // 
            resources.ApplyResources(this.buttonLicence, "buttonLicence");
            this.buttonLicence.Name = "buttonLicence";
            this.buttonLicence.Click += new System.EventHandler(this.buttonLicence_Click);
            // 
            // buttonShortInfo
            // 
            resources.ApplyResources(this.buttonShortInfo, "buttonShortInfo");
            this.buttonShortInfo.Name = "buttonShortInfo";
            this.buttonShortInfo.Click += new System.EventHandler(this.buttonShortInfo_Click);
            // 
            // comboBoxMortar
            // 
            resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
            this.comboBoxMortar.Name = "comboBoxMortar";
            this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))});
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
            // 
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.Name = "comboBoxStoneStrength";
            this.comboBoxStoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneStrength.Properties.Buttons"))))});
            this.comboBoxStoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // 
            // comboBoxLicenseNr
            // 
            resources.ApplyResources(this.comboBoxLicenseNr, "comboBoxLicenseNr");
            this.comboBoxLicenseNr.Name = "comboBoxLicenseNr";
            this.comboBoxLicenseNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenseNr.Properties.Buttons"))))});
            this.comboBoxLicenseNr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxLicenseNr.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenseNr_SelectedIndexChanged);
            // 
            // labelLicenseName
            // 
            resources.ApplyResources(this.labelLicenseName, "labelLicenseName");
            this.labelLicenseName.Name = "labelLicenseName";
            // 
            // labelLicGroup
            // 
            resources.ApplyResources(this.labelLicGroup, "labelLicGroup");
            this.labelLicGroup.Name = "labelLicGroup";
            // 
            // comboBoxLicenceGroup
            // 
            resources.ApplyResources(this.comboBoxLicenceGroup, "comboBoxLicenceGroup");
            this.comboBoxLicenceGroup.Name = "comboBoxLicenceGroup";
            this.comboBoxLicenceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenceGroup.Properties.Buttons"))))});
            this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatString = "f1";
            this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxLicenceGroup.Properties.EditFormat.FormatString = "f1";
            this.comboBoxLicenceGroup.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxLicenceGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxLicenceGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenceGroup_SelectedIndexChanged);
            // 
            // MaterialSupportLicencedMasonry_EditControl
            // 
            this.Name = "MaterialSupportLicencedMasonry_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected DevExpress.XtraEditors.CheckEdit checkReducedAmountOfOffset;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
        protected DevExpress.XtraEditors.SimpleButton buttonLicence;
        protected DevExpress.XtraEditors.SimpleButton buttonShortInfo;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenseNr;
        protected DevExpress.XtraEditors.LabelControl labelLicenseName;
        protected DevExpress.XtraEditors.LabelControl labelLicGroup;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenceGroup;

    }
}
