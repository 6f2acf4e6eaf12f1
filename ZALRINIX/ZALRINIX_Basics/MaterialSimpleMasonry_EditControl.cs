/*
 * A DevExpress edit control that adds a brick-type combo box to the common masonry editor and
 * keeps it in step with the edited MaterialSimpleMasonry in both directions. The constructor fills
 * the combo from matComb and copies the current BrickTypeVal into the selection. Setting CurType
 * repeats that copy. The SelectedIndexChanged handler writes the selection back, mapping an empty
 * selection to MaterialType_v2.none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZALRINIX.Properties;
using static ZALRINIX.Masonry_DefinitionsDIN_EN_v2;


namespace ZALRINIX
{
    public class MaterialSimpleMasonry_EditControl : MaterialCommonMasonry_EditControl
    {
        public MaterialSimpleMasonry_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialSimpleMasonry_EditControl(MaterialSimpleMasonry selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            Global.InitEnumDesc(typeof(MaterialType_v2));
            foreach (AllowedMaterialTypes_v2 entry in matComb)
                comboBoxBrickType.Properties.Items.Add(Global.E2d(entry.mat));

            if (curType != null)
            {
                MaterialType_v2 b = ((MaterialSimpleMasonry)curType).BrickTypeVal;
                comboBoxBrickType.SelectedItem = Global.E2d(b);
                // The none value is shown as an empty combo, so the index is forced to -1.
                if (b == MaterialType_v2.none)
                    comboBoxBrickType.SelectedIndex = -1;

                // Called directly so curType is updated from the combo's final state. The handler
                // ignores its sender and event arguments, so null is fine here.
                comboBoxBrickType_SelectedIndexChanged(null, null);
            }
        }

        public override MType CurType
        {
            get { return base.CurType; }
            set
            {
                // The base setter runs first so that curType already holds the new value before
                // the combo is synced from it.
                base.CurType = value;
                if (curType != null)
                {
                    MaterialType_v2 b = ((MaterialSimpleMasonry)curType).BrickTypeVal;
                    comboBoxBrickType.SelectedItem = Global.E2d(b);
                    if (b == MaterialType_v2.none)
                        comboBoxBrickType.SelectedIndex = -1;

                    comboBoxBrickType_SelectedIndexChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Each item is an EnumDesc produced by Global.E2d, and its e field is cast back to the
        /// enum. Any exception is shown in an error box rather than thrown.
        /// </summary>
        void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxBrickType.SelectedIndex != -1)
                        ((MaterialSimpleMasonry)curType).BrickTypeVal = (MaterialType_v2)((EnumDesc)comboBoxBrickType.SelectedItem).e;
                    else
                        ((MaterialSimpleMasonry)curType).BrickTypeVal = MaterialType_v2.none;
                }

            }
            catch (Exception ex)
            {
                _ = XtraMessageBox.Show(ex.Message,
                      Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Nach dem Initialisieren, wird Dispose aufgerufen. Dort werden die Ressourcen wieder frei gegeben.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text editor is disabled, so only list entries can be chosen. The handler is wired
        /// here, so programmatic selection changes can also raise it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSimpleMasonry_EditControl));
            this.comboBoxBrickType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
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
            // propertyGroup
            // 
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
            // MaterialSimpleMasonry_EditControl
            // 
            this.Name = "MaterialSimpleMasonry_EditControl";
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

        #region --- Controls, die ich dazu brauche. Sonst kann ich die entsprechenden Controll nicht ansprechen.
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;

        #endregion
    }
}
