namespace ZALRINIX
{
    partial class MaterialCommonMasonryDIN_EN_v2_EditControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialCommonMasonryDIN_EN_v2_EditControl));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.jointMortared = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkElementMasonry = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonConfinedMasonry = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxBrickType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelmm
            // 
            resources.ApplyResources(this.labelmm, "labelmm");
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            // 
            // masonryWidth
            // 
            resources.ApplyResources(this.masonryWidth, "masonryWidth");
            this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // typeName
            // 
            resources.ApplyResources(this.typeName, "typeName");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.comboBoxMortar);
            this.propertyGroup.Controls.Add(this.comboBoxBrickType);
            this.propertyGroup.Controls.Add(this.simpleButtonConfinedMasonry);
            this.propertyGroup.Controls.Add(this.checkElementMasonry);
            this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
            this.propertyGroup.Controls.Add(this.jointMortared);
            this.propertyGroup.Controls.Add(this.labelControl1);
            this.propertyGroup.Controls.Add(this.labelControl3);
            this.propertyGroup.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.checkElementMasonry, 0);
            this.propertyGroup.Controls.SetChildIndex(this.simpleButtonConfinedMasonry, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // jointMortared
            // 
            resources.ApplyResources(this.jointMortared, "jointMortared");
            this.jointMortared.Name = "jointMortared";
            this.jointMortared.Properties.Caption = resources.GetString("jointMortared.Properties.Caption");
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.Name = "comboBoxStoneStrength";
            this.comboBoxStoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneStrength.Properties.Buttons"))))});
            this.comboBoxStoneStrength.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxStoneStrength.Properties.Items"),
            resources.GetString("comboBoxStoneStrength.Properties.Items1"),
            resources.GetString("comboBoxStoneStrength.Properties.Items2"),
            resources.GetString("comboBoxStoneStrength.Properties.Items3"),
            resources.GetString("comboBoxStoneStrength.Properties.Items4"),
            resources.GetString("comboBoxStoneStrength.Properties.Items5"),
            resources.GetString("comboBoxStoneStrength.Properties.Items6"),
            resources.GetString("comboBoxStoneStrength.Properties.Items7"),
            resources.GetString("comboBoxStoneStrength.Properties.Items8"),
            resources.GetString("comboBoxStoneStrength.Properties.Items9"),
            resources.GetString("comboBoxStoneStrength.Properties.Items10"),
            resources.GetString("comboBoxStoneStrength.Properties.Items11")});
            this.comboBoxStoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // 
            // checkElementMasonry
            // 
            resources.ApplyResources(this.checkElementMasonry, "checkElementMasonry");
            this.checkElementMasonry.Name = "checkElementMasonry";
            this.checkElementMasonry.Properties.Appearance.Options.UseTextOptions = true;
            this.checkElementMasonry.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkElementMasonry.Properties.Caption = resources.GetString("checkElementMasonry.Properties.Caption");
            this.checkElementMasonry.CheckedChanged += new System.EventHandler(this.checkElementMasonry_CheckedChanged);
            // 
            // simpleButtonConfinedMasonry
            // 
            resources.ApplyResources(this.simpleButtonConfinedMasonry, "simpleButtonConfinedMasonry");
            this.simpleButtonConfinedMasonry.Name = "simpleButtonConfinedMasonry";
            this.simpleButtonConfinedMasonry.Click += new System.EventHandler(this.simpleButtonConfinedMasonry_Click);
            // 
            // comboBoxBrickType
            // 
            resources.ApplyResources(this.comboBoxBrickType, "comboBoxBrickType");
            this.comboBoxBrickType.Name = "comboBoxBrickType";
            this.comboBoxBrickType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrickType.Properties.Buttons"))))});
            this.comboBoxBrickType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxBrickType.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrickType_SelectedIndexChanged);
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
            // MaterialCommonMasonryDIN_EN_v2_EditControl
            // 
            this.Name = "MaterialCommonMasonryDIN_EN_v2_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected DevExpress.XtraEditors.LabelControl labelControl1;
        protected DevExpress.XtraEditors.LabelControl labelControl3;
        protected DevExpress.XtraEditors.LabelControl labelControl4;
        protected DevExpress.XtraEditors.CheckEdit jointMortared;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;
        protected DevExpress.XtraEditors.CheckEdit checkElementMasonry;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonConfinedMasonry;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
    }
}
