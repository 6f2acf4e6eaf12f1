/*
 * A DevExpress user control for editing a masonry material held in the inherited curType field:
 * brick type, stone strength, mortar, mortared butt joints and element masonry. The two-argument
 * constructor and the CurType setter copy the material's values into the editors. Each editor's
 * change handler then writes its value back into that same object, so edits land on the material
 * straight away. Ticking element masonry also shows or hides three named entries in the material's
 * property list and refreshes the inherited property tree. A button, visible only when the global
 * norm reports confined masonry, opens a modal dialog on the same material.
 */
using DevExpress.XtraEditors;
using ZALRINIX.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class MaterialCommonMasonryDIN_EN_EditControl :MaterialWall_EditControl
    {
        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.LabelControl labelControl1;
        protected DevExpress.XtraEditors.LabelControl labelControl3;
        protected DevExpress.XtraEditors.LabelControl labelControl4;
        protected DevExpress.XtraEditors.TextEdit mortar;
        protected DevExpress.XtraEditors.TextEdit brickType;
        protected DevExpress.XtraEditors.CheckEdit jointMortared;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;
        protected DevExpress.XtraEditors.CheckEdit checkElementMasonry;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonConfinedMasonry;
        #region Constructor
        /// <summary>
        /// Builds and scales the layout without loading any material values; while curType is null,
        /// every change handler writes nothing.
        /// </summary>
        public MaterialCommonMasonryDIN_EN_EditControl()
        {
            InitializeComponent();
            //Update Scale Factor
            Global.SetScale(this);
        }

        /// <summary>
        /// The base constructor runs first and stores the material in curType, so curType can be
        /// read below. InitializeComponent must run before the editors are touched, since it
        /// creates them and wires their handlers. Because the handlers are already attached,
        /// assigning the editors here can raise them, and they write the same values back into the
        /// material.
        /// </summary>
        public MaterialCommonMasonryDIN_EN_EditControl(MaterialCommonMasonryDIN_EN selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
            //Update Scale Factor
            Global.SetScale(this);

            if (this.curType != null)
            {

                this.brickType.EditValue = ((MaterialCommonMasonryDIN_EN)this.curType).BrickType;
                // A strength of zero or below means no selection. Otherwise the number is matched
                // against the combo's item text, so a strength of 12 selects the item whose text
                // is "12".
                if (((MaterialCommonMasonryDIN_EN)this.curType).Stonestrength > 0)
                {
                    this.comboBoxStoneStrength.SelectedItem = ((MaterialCommonMasonryDIN_EN)this.curType).Stonestrength.ToString();
                }
                else
                {
                    // Both index and item are cleared so the combo shows empty. If this changes
                    // the index, the SelectedIndexChanged handler runs with a null item, and
                    // Convert.ToInt32(null) writes 0 back into Stonestrength.
                    this.comboBoxStoneStrength.SelectedIndex = -1;
                    this.comboBoxStoneStrength.SelectedItem = null;
                }

                this.mortar.EditValue = ((MaterialCommonMasonryDIN_EN)this.curType).Mortar;
                this.jointMortared.Checked = ((MaterialCommonMasonryDIN_EN)this.curType).ButtJointMortared;

                this.checkElementMasonry.Checked = ((MaterialCommonMasonryDIN_EN)this.curType).ElementMasonry;
            }

            // Visibility follows the global norm, not the usedNorm argument; a null global norm
            // hides the button.
            if (Global.norm != null && Global.norm.IsConfinedMasonry())
            {
                this.simpleButtonConfinedMasonry.Visible = true;
            }
            else
            {
                this.simpleButtonConfinedMasonry.Visible = false;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter repeats the constructor's loading so the control can be rebound to another
        /// material after construction. The base setter runs first so that curType already holds
        /// the new value.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                base.CurType = value;

                if (this.curType != null)
                {

                    this.brickType.EditValue = ((MaterialCommonMasonryDIN_EN)this.curType).BrickType;
                    if (((MaterialCommonMasonryDIN_EN)this.curType).Stonestrength > 0)
                    {
                        this.comboBoxStoneStrength.SelectedItem = ((MaterialCommonMasonryDIN_EN)this.curType).Stonestrength.ToString();
                    }
                    else
                    {
                        this.comboBoxStoneStrength.SelectedIndex = -1;
                        this.comboBoxStoneStrength.SelectedItem = null;
                    }

                    this.mortar.EditValue = ((MaterialCommonMasonryDIN_EN)this.curType).Mortar;
                    this.jointMortared.Checked = ((MaterialCommonMasonryDIN_EN)this.curType).ButtJointMortared;

                    this.checkElementMasonry.Checked = ((MaterialCommonMasonryDIN_EN)this.curType).ElementMasonry;
                }
            }
        }
        #endregion


        /// <summary>
        /// If the editor's EditValue is null, ToString throws; the catch shows the exception
        /// message and the material keeps its previous brick type.
        /// </summary>
        private void brickType_EditValueChanged(
            System.Object sender,
            System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialCommonMasonryDIN_EN)this.curType).BrickType =
                            this.brickType.EditValue.ToString();
                }
            }
            catch (Exception exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exception.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The selected item text is parsed as an integer: a null selection gives 0, and item text
        /// that is not a number throws a FormatException, which is reported in the message box.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialCommonMasonryDIN_EN)this.curType).Stonestrength =
                            System.Convert.ToInt32(this.comboBoxStoneStrength.SelectedItem);
                }
            }
            catch (Exception exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exception.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same pattern as brick type: a null EditValue throws inside the try and is reported,
        /// leaving Mortar unchanged.
        /// </summary>
        private void mortar_EditValueChanged(
                System.Object sender,
                System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialCommonMasonryDIN_EN)this.curType).Mortar =
                            this.mortar.EditValue.ToString();
                }
            }
            catch (Exception exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exception.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Mirrors the checkbox state directly into ButtJointMortared; a bool assignment cannot
        /// fail, but the try keeps the same reporting path as the other handlers.
        /// </summary>
        private void jointMortared_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialCommonMasonryDIN_EN)this.curType).ButtJointMortared =
                            this.jointMortared.Checked;
                }
            }
            catch (Exception exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exception.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// The flag is stored first, then the element height, element length and overlap entries
        /// are found by exact name match against constants. Those entries are made visible when the
        /// box is ticked and hidden when it is cleared; other properties are left as they are.
        /// </summary>
        private void checkElementMasonry_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialCommonMasonryDIN_EN)this.curType).ElementMasonry =
                            this.checkElementMasonry.Checked;

                    if (checkElementMasonry.Checked == true)
                    {
                        foreach (MTypeProperty so in this.curType.Properties)
                        {
                            if (Text_NoTranslation.MaterialProperty_Elementhoehe == so.Name ||
                            Text_NoTranslation.MaterialProperty_Elementlaenge == so.Name ||
                            Text_NoTranslation.MaterialProperty_Ueberbindemass == so.Name)
                            {
                                so.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        foreach (MTypeProperty so in this.curType.Properties)
                        {
                            if (Text_NoTranslation.MaterialProperty_Elementhoehe == so.Name ||
                            Text_NoTranslation.MaterialProperty_Elementlaenge == so.Name ||
                            Text_NoTranslation.MaterialProperty_Ueberbindemass == so.Name)
                            {
                                so.Visible = false;
                            }
                        }
                    }

                    // The tree does not pick up the changed Visible flags by itself, so its data
                    // source is reloaded to show or hide the rows.
                    this.propertyTree.RefreshDataSource();
                }
            }
            catch (Exception exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exception.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// Virtual so derived controls can open a different dialog. The cast uses "as", so a
        /// curType of another type reaches the dialog as null. Any exception while creating or
        /// showing the dialog is silently discarded.
        /// </summary>
        protected virtual void simpleButtonConfinedMasonry_Click(object sender, EventArgs e)
        {
            try
            {
                ConfinedMasonry_EditForm materialWallCommonDIN_EN_EditForm1 = new ConfinedMasonry_EditForm(this.curType as MaterialCommonMasonryDIN_EN);
                materialWallCommonDIN_EN_EditForm1.ShowDialog();
            }
            catch (Exception)
            {

            }
        }





        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class then
            // disposes the inherited controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialCommonMasonryDIN_EN_EditControl));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.brickType = new DevExpress.XtraEditors.TextEdit();
            this.mortar = new DevExpress.XtraEditors.TextEdit();
            this.jointMortared = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkElementMasonry = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonConfinedMasonry = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).BeginInit();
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
            this.propertyGroup.Controls.Add(this.simpleButtonConfinedMasonry);
            this.propertyGroup.Controls.Add(this.checkElementMasonry);
            this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
            this.propertyGroup.Controls.Add(this.jointMortared);
            this.propertyGroup.Controls.Add(this.mortar);
            this.propertyGroup.Controls.Add(this.brickType);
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
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.checkElementMasonry, 0);
            this.propertyGroup.Controls.SetChildIndex(this.simpleButtonConfinedMasonry, 0);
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
            // brickType
            // 
            resources.ApplyResources(this.brickType, "brickType");
            this.brickType.Name = "brickType";
            this.brickType.EditValueChanged += new System.EventHandler(this.brickType_EditValueChanged);
            // 
            // mortar
            // 
            resources.ApplyResources(this.mortar, "mortar");
            this.mortar.Name = "mortar";
            this.mortar.EditValueChanged += new System.EventHandler(this.mortar_EditValueChanged);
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
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxStoneStrength.Properties.Buttons"))});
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
            this.comboBoxStoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            // MaterialCommonMasonryDIN_EN_EditControl
            // 
            this.Name = "MaterialCommonMasonryDIN_EN_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
