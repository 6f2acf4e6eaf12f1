namespace ZALRINIX {
    partial class MaterialSimpleMasonry_DIN_EN_EditControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSimpleMasonry_DIN_EN_EditControl));
            this.comboBoxBrickType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.EmodInfo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).BeginInit();
            this.SuspendLayout();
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
            // mortar
            // 
            resources.ApplyResources(this.mortar, "mortar");
            // 
            // brickType
            // 
            resources.ApplyResources(this.brickType, "brickType");
            // 
            // jointMortared
            // 
            resources.ApplyResources(this.jointMortared, "jointMortared");
            // 
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            // 
            // masonryWidth
            // 
            this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.masonryWidth, "masonryWidth");
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.EmodInfo);
            this.propertyGroup.Controls.Add(this.labelControl5);
            this.propertyGroup.Controls.Add(this.comboBoxBrickType);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            this.propertyGroup.Controls.SetChildIndex(this.EmodInfo, 0);
            // 
            // comboBoxBrickType
            // 
            resources.ApplyResources(this.comboBoxBrickType, "comboBoxBrickType");
            this.comboBoxBrickType.Name = "comboBoxBrickType";
            this.comboBoxBrickType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrickType.Properties.Buttons"))))});
            this.comboBoxBrickType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrickType.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrickType_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // EmodInfo
            // 
            this.EmodInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.EmodInfo.ImageOptions.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.EmodInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.EmodInfo, "EmodInfo");
            this.EmodInfo.Name = "EmodInfo";
            this.EmodInfo.Click += new System.EventHandler(this.EmodInfo_Click);
            // 
            // MaterialSimpleMasonry_DIN_EN_EditControl
            // 
            this.Name = "MaterialSimpleMasonry_DIN_EN_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        protected DevExpress.XtraEditors.SimpleButton EmodInfo;
    }
}
