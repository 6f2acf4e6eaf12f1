/*
 * Edits a masonry material through a chain of dependent choices. The brick type fills the stone
 * list, and the stone type fills the mortar list. Brick, stone and mortar together decide whether
 * the sub-stone list is filled, and with what. Each selection handler stores its choice on
 * curType, the material held by the base class, then calls SetPropertyVals. That method looks
 * values up in DIN_EN_1996_1_1_NA_DE_Tables, writes strengths, thermal expansion, elastic modulus
 * and creep value into the material's property list, and refreshes the property tree. Loading a
 * material selects the stored values in cascade order, then writes back six properties the fired
 * handlers would otherwise have replaced with table values.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Editor panel for masonry materials under the German national annex. It restricts choices to
    /// allowed combinations and fills the derived material properties of the edited material.
    /// </summary>
    public class MaterialDIN_EN_1996_NA_DE_EditControl : MaterialCommonMasonryDIN_EN_EditControl
    {
        /// <summary>
        /// Holds every MaterialType except none, added by the material constructor; its selection
        /// drives the stone list and Poisson's ratio.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;
        /// <summary>
        /// Filled only by the stone type handler with the mortars allowed for the current brick and
        /// stone pair, and emptied whenever brick or stone changes.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Has four fixed items from the resources; the selected index plus one is stored as
        /// BrickSubTypeVal, and a stored value minus one selects the index again.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Filled and enabled only by CheckStoneType2, which picks one of several predefined lists
        /// from the brick, stone and mortar combination.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType2;
        protected DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Filled by the brick type handler with the stone entries of the matching stoneComb row;
        /// its selection fills the mortar list.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType;
        protected DevExpress.XtraEditors.LabelControl labelControlBulkDensity;
        /// <summary>
        /// Edits the bulk density; its change handler writes the value straight into the material's
        /// bulk density property.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditBulkDensity;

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
            // InitializeComponent in this class never assigns components, so this branch runs only
            // if something else has set the field.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control always gets its own
            // dispose call.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialDIN_EN_1996_NA_DE_EditControl));
            this.comboBoxBrickType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxGripType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxStoneType2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxStoneType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditBulkDensity = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBulkDensity = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBulkDensity.Properties)).BeginInit();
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
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // 
            // checkElementMasonry
            // 
            resources.ApplyResources(this.checkElementMasonry, "checkElementMasonry");
            this.checkElementMasonry.Properties.Appearance.Options.UseTextOptions = true;
            this.checkElementMasonry.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkElementMasonry.CheckedChanged += new System.EventHandler(this.checkElementMasonry_CheckedChanged);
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
            this.propertyGroup.Controls.Add(this.labelControlBulkDensity);
            this.propertyGroup.Controls.Add(this.spinEditBulkDensity);
            this.propertyGroup.Controls.Add(this.labelControl7);
            this.propertyGroup.Controls.Add(this.comboBoxStoneType);
            this.propertyGroup.Controls.Add(this.labelControl6);
            this.propertyGroup.Controls.Add(this.comboBoxStoneType2);
            this.propertyGroup.Controls.Add(this.labelControl5);
            this.propertyGroup.Controls.Add(this.comboBoxGripType);
            this.propertyGroup.Controls.Add(this.comboBoxMortar);
            this.propertyGroup.Controls.Add(this.comboBoxBrickType);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.checkElementMasonry, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxGripType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneType2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl7, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditBulkDensity, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlBulkDensity, 0);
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
            // comboBoxGripType
            // 
            resources.ApplyResources(this.comboBoxGripType, "comboBoxGripType");
            this.comboBoxGripType.Name = "comboBoxGripType";
            this.comboBoxGripType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxGripType.Properties.Buttons"))))});
            this.comboBoxGripType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxGripType.Properties.Items"),
            resources.GetString("comboBoxGripType.Properties.Items1"),
            resources.GetString("comboBoxGripType.Properties.Items2"),
            resources.GetString("comboBoxGripType.Properties.Items3")});
            this.comboBoxGripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxGripType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGripType_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // comboBoxStoneType2
            // 
            resources.ApplyResources(this.comboBoxStoneType2, "comboBoxStoneType2");
            this.comboBoxStoneType2.Name = "comboBoxStoneType2";
            this.comboBoxStoneType2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneType2.Properties.Buttons"))))});
            this.comboBoxStoneType2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxStoneType2.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneType2_SelectedIndexChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // comboBoxStoneType
            // 
            resources.ApplyResources(this.comboBoxStoneType, "comboBoxStoneType");
            this.comboBoxStoneType.Name = "comboBoxStoneType";
            this.comboBoxStoneType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneType.Properties.Buttons"))))});
            this.comboBoxStoneType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxStoneType.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneType_SelectedIndexChanged);
            // 
            // spinEditBulkDensity
            // 
            resources.ApplyResources(this.spinEditBulkDensity, "spinEditBulkDensity");
            this.spinEditBulkDensity.Name = "spinEditBulkDensity";
            this.spinEditBulkDensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBulkDensity.EditValueChanged += new System.EventHandler(this.spinEditBulkDensity_EditValueChanged);
            // 
            // labelControlBulkDensity
            // 
            resources.ApplyResources(this.labelControlBulkDensity, "labelControlBulkDensity");
            this.labelControlBulkDensity.Name = "labelControlBulkDensity";
            // 
            // MaterialDIN_EN_1996_NA_DE_EditControl
            // 
            this.Name = "MaterialDIN_EN_1996_NA_DE_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBulkDensity.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public MaterialDIN_EN_1996_NA_DE_EditControl()
            : base()
        {
            // The parameterless constructor leaves the brick type list empty and reads no
            // material; it is the form the designer uses.
            this.InitializeComponent();
            // Called after InitializeComponent so the controls it scales already exist.
            Global.SetScale(this);
        }

        /// <summary>
        /// The base constructor receives the material and norm; the code below reads curType
        /// afterwards, so the base is what makes the material available here.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_EditControl(MaterialDIN_EN_1996_NA_DE selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            // Must come before the brick type loop, because it creates comboBoxBrickType and the
            // other editors filled below.
            this.InitializeComponent();
            Global.SetScale(this);

            // The brick type list lists every material type except none, so combo box indices do
            // not line up with enum values; lookups by index elsewhere subtract one from the enum
            // value instead.
            foreach (Masonry_DefinitionsDIN_EN.MaterialType t in Enum.GetValues(typeof(Masonry_DefinitionsDIN_EN.MaterialType)))
            {
                // Skipping none keeps "no brick type" out of the list, so a cleared brick type can
                // only be shown as an empty selection (index -1).
                if (t != Masonry_DefinitionsDIN_EN.MaterialType.none)
                    this.comboBoxBrickType.Properties.Items.Add(t);
            }

            // Runs before any selection is restored, so the sub-stone list starts empty and
            // disabled; the selection handlers then rebuild it.
            this.CheckStoneType2();

            // With no material, the panel shows the brick type list and an empty, disabled
            // sub-stone list, and selects nothing.
            if (this.curType != null)
            {
                double qk = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double aT = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double fm = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                double fstl = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                double fk = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                double fvk0 = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);

                // The bulk density is read but is not part of the six-value restore below. Setting
                // the spin editor fires its handler, which writes this same value back into the
                // bulk density property.
                double bulkDens = Convert.ToDouble(this.curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                this.spinEditBulkDensity.EditValue = bulkDens;

                // A stored value of 0 means unset, and the combo box is cleared rather than left
                // on an earlier item.
                if ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal != 0)
                    this.comboBoxBrickType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal;
                else
                {
                    // Both the item and the index are cleared so the combo box shows no choice. If
                    // the index actually changes, the brick handler runs its cleared branch,
                    // storing none and emptying the stone list.
                    this.comboBoxBrickType.SelectedItem = null;
                    this.comboBoxBrickType.SelectedIndex = -1;
                }

                // The stone list is filled only by the brick type handler, so this step depends on
                // the brick type having been selected just before.
                if ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal != 0)
                    this.comboBoxStoneType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal;
                else
                {
                    this.comboBoxStoneType.SelectedItem = null;
                    this.comboBoxStoneType.SelectedIndex = -1;
                }

                // Stone strength is matched by its string form against the strength list items.
                if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).Stonestrength > 0)
                    this.comboBoxStoneStrength.SelectedItem = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).Stonestrength.ToString();
                else
                {
                    // A stone strength of 0 or less means unset; clearing the box makes the
                    // strength handler, if it runs, store 0 through Convert.ToInt32 of a null
                    // item.
                    this.comboBoxStoneStrength.SelectedItem = null;
                    this.comboBoxStoneStrength.SelectedIndex = -1;
                }

                // Mortar comes after stone because the mortar list is filled only by the stone
                // type handler for the selected brick and stone.
                if ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal != 0)
                    this.comboBoxMortar.SelectedItem = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal;
                else
                {
                    this.comboBoxMortar.SelectedItem = null;
                    this.comboBoxMortar.SelectedIndex = -1;
                }

                // The sub-stone list exists only after the mortar handler has called
                // CheckStoneType2, so this assignment has to follow the mortar selection.
                if ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneType2Val != 0)
                    this.comboBoxStoneType2.SelectedItem = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneType2Val;
                else
                {
                    this.comboBoxStoneType2.SelectedItem = null;
                    this.comboBoxStoneType2.SelectedIndex = -1;
                }

                // The stored sub-type is one-based and the list zero-based; for example, a stored
                // value of 2 selects index 1, the second item.
                if ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickSubTypeVal != 0)
                    this.comboBoxGripType.SelectedIndex = ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickSubTypeVal) - 1;
                else
                {
                    // A stored 0 leaves the grip type unselected, and the grip handler maps index
                    // -1 back to none.
                    this.comboBoxGripType.SelectedItem = null;
                    this.comboBoxGripType.SelectedIndex = -1;
                }

                // Setting the combo boxes above fires their change handlers, which recompute and
                // overwrite these six values from the tables; writing back the values read before
                // keeps the stored material unchanged when the panel opens.
                this.curType[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = qk;
                // Only these six values are restored. The elastic modulus and the creep value keep
                // what SetPropertyVals wrote while the selections above were made, and Poisson's
                // ratio is restored with the first line above.
                this.curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = aT;
                this.curType[Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = fm;
                this.curType[Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = fstl;
                this.curType[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fk;
                this.curType[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = fvk0;


            }
        }

        /// <summary>
        /// Replacing the material at runtime goes through this setter, which repeats the
        /// constructor's load sequence on the new material.
        /// </summary>
        public override MType CurType
        {
            // Reading simply passes through to the base class.
            get => base.CurType;
            set
            {
                // All seven values are read from the incoming material before base.CurType is
                // assigned, because the combo box assignments below run handlers that overwrite
                // them. With a null value they stay 0, but they are only used when curType is
                // non-null.
                double qk = 0;
                double aT = 0;
                double fm = 0;
                double fstl = 0;
                double fk = 0;
                double fvk0 = 0;
                double bulkDens = 0;

                // Values are taken from the incoming material, not from curType, because curType
                // still refers to the previous material at this point.
                if (value != null)
                {
                    qk = Convert.ToDouble(value[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    aT = Convert.ToDouble(value[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    fm = Convert.ToDouble(value[Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                    fstl = Convert.ToDouble(value[Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                    fk = Convert.ToDouble(value[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                    fvk0 = Convert.ToDouble(value[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                    // Kept separately because the spin editor assignment below writes it through
                    // its own handler, not through the six-value restore.
                    bulkDens = Convert.ToDouble(value[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                }

                // The base setter assigns curType; everything below works on that field.
                base.CurType = value;

                // A null material leaves every editor in its previous state; only the base setter
                // runs.
                if (this.curType != null)
                {
                    // Brick and stone handlers clear the dependent choices on the new material, so
                    // its stored stone, mortar and sub-stone types are read first.
                    Masonry_DefinitionsDIN_EN.StoneType stoneTypeVal = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal;
                    Masonry_DefinitionsDIN_EN.MortarType mortarTypeVal = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal;
                    Masonry_DefinitionsDIN_EN.StoneType2 stoneType2Val = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneType2Val;

                    // Setting the editor fires its change handler, which writes bulkDens into the
                    // new material's bulk density property, so the stored value is kept.
                    this.spinEditBulkDensity.EditValue = bulkDens;

                    // The brick type is selected first, because its handler fills the stone list
                    // that the next assignment picks from.
                    if ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal != 0)
                        this.comboBoxBrickType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal;
                    else
                    {
                        this.comboBoxBrickType.SelectedItem = null;
                        this.comboBoxBrickType.SelectedIndex = -1;
                    }

                    // Uses the captured value, since the brick handler may already have reset
                    // StoneTypeVal on curType when it cleared the stone list.
                    if ((int)stoneTypeVal != 0)
                        this.comboBoxStoneType.SelectedItem = stoneTypeVal;
                    else
                    {
                        this.comboBoxStoneType.SelectedItem = null;
                        this.comboBoxStoneType.SelectedIndex = -1;
                    }

                    // Stone strength is read directly from curType; none of the brick, stone or
                    // mortar handlers changes Stonestrength, so no capture is needed.
                    if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).Stonestrength > 0)
                        this.comboBoxStoneStrength.SelectedItem = ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).Stonestrength.ToString();
                    else
                    {
                        this.comboBoxStoneStrength.SelectedItem = null;
                        this.comboBoxStoneStrength.SelectedIndex = -1;
                    }

                    // Selected after the stone type so the stone handler has already filled the
                    // mortar list for the brick and stone pair.
                    if ((int)mortarTypeVal != 0)
                        this.comboBoxMortar.SelectedItem = mortarTypeVal;
                    else
                    {
                        this.comboBoxMortar.SelectedItem = null;
                        this.comboBoxMortar.SelectedIndex = -1;
                    }

                    // Selected after the mortar so the sub-stone list has been rebuilt by
                    // CheckStoneType2 from the mortar handler.
                    if ((int)stoneType2Val != 0)
                        this.comboBoxStoneType2.SelectedItem = stoneType2Val;
                    else
                    {
                        this.comboBoxStoneType2.SelectedItem = null;
                        this.comboBoxStoneType2.SelectedIndex = -1;
                    }

                    // Same one-based to zero-based mapping as in the constructor: a stored value
                    // of 1 selects the first grip type item.
                    if ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickSubTypeVal != 0)
                        this.comboBoxGripType.SelectedIndex = ((int)((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickSubTypeVal) - 1;
                    else
                    {
                        this.comboBoxGripType.SelectedItem = null;
                        this.comboBoxGripType.SelectedIndex = -1;
                    }

                    // Same restore as in the constructor: the combo box assignments above trigger
                    // handlers that recompute these properties, so the values read from the
                    // incoming material are written back to keep it as loaded.
                    this.curType[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = qk;
                    // The elastic modulus and creep value are not among the restored values, so
                    // after loading they show what SetPropertyVals computed from the restored
                    // selections.
                    this.curType[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = aT;
                    this.curType[Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = fm;
                    this.curType[Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = fstl;
                    this.curType[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fk;
                    this.curType[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = fvk0;
                }
            }
        }

        /// <summary>
        /// Handles both user changes and programmatic selection during loading; everything is
        /// skipped while no material is set.
        /// </summary>
        private void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no material loaded, a brick type change has no effect on any list.
                if (this.curType != null)
                {
                    // Poisson's ratio defaults to 0.1 when the brick type is cleared or is not one
                    // of the listed types.
                    double qk = 0.1;

                    // A selected index means a MaterialType item from the constructor's list, so
                    // the cast of SelectedItem below succeeds.
                    if (this.comboBoxBrickType.SelectedIndex != -1)
                    {
                        // Changing the brick type invalidates the stone and mortar choices, so
                        // both lists are emptied before the stone list is refilled with the stone
                        // types allowed for the new brick type.
                        this.comboBoxStoneType.Properties.Items.Clear();
                        // Clearing the items and then the index leaves no stone selected. If the
                        // index changes, the stone handler runs its cleared branch before the
                        // stone list is refilled.
                        this.comboBoxStoneType.SelectedIndex = -1;
                        this.comboBoxMortar.Properties.Items.Clear();
                        this.comboBoxMortar.SelectedIndex = -1;

                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal = (Masonry_DefinitionsDIN_EN.MaterialType)this.comboBoxBrickType.SelectedItem;

                        // Only the first entry for the brick type is used; the break stops any
                        // later duplicate entry from adding to the list.
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes comb in Masonry_DefinitionsDIN_EN.stoneComb)
                        {
                            // Matches the stored brick type against each combination row.
                            if (comb.mat == ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal)
                            {
                                // Every stone of the row's mortar combinations is added in table
                                // order; if two combinations name the same stone, it appears twice
                                // in the list.
                                foreach (Masonry_DefinitionsDIN_EN.AllowedMortarType a in comb.mortarComb)
                                    this.comboBoxStoneType.Properties.Items.Add(a.stone);

                                break;
                            }
                        }

                        // Poisson's ratio by brick type: 0.2 for Betonsteine and
                        // Leichtbetonsteine, 0.25 for Porenbetonsteine, 0.1 for Kalksandsteine and
                        // Mauerziegel. Any other type keeps the default 0.1; for example,
                        // Porenbetonsteine writes 0.25 below.
                        if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                        {
                            qk = 0.2;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                        {
                            qk = 0.1;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                        {
                            qk = 0.2;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                        {
                            qk = 0.1;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                        {
                            qk = 0.25;
                        }
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal = Masonry_DefinitionsDIN_EN.MaterialType.none;
                        // Only the stone list is emptied here. The mortar list is cleared only if
                        // the stone handler runs its cleared branch after this index change.
                        this.comboBoxStoneType.Properties.Items.Clear();
                        this.comboBoxStoneType.SelectedIndex = -1;
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                    }

                    // Poisson's ratio is written on every brick type change, including a cleared
                    // selection.
                    foreach (MTypeProperty prop in ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).Properties)
                    {
                        // Every property with the Poisson's ratio name is set, so duplicate
                        // entries would all receive qk.
                        if (Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                            prop.Value = qk;
                    }

                    // The tree is refreshed here so the new Poisson's ratio shows even if a later
                    // step throws before SetPropertyVals refreshes it again.
                    this.propertyTree.RefreshDataSource();

                    // The sub-stone list depends on brick, stone and mortar, so it is rebuilt
                    // before the values are recomputed from the new state.
                    this.CheckStoneType2();

                    // Runs after CheckStoneType2 because SetPropertyVals reads the sub-stone
                    // list's enabled state and selection.
                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is shown to the user in an error box and is
                // not rethrown; steps before the failure stay applied.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the sub-stone list from the current brick, stone and mortar combination. The
        /// list is enabled only for perforated clay brick with normal mortar, lime sand brick with
        /// thin-bed mortar, and concrete or lightweight concrete brick with normal mortar and solid
        /// or hollow-block stone. Every rebuild clears the previous sub-stone selection.
        /// </summary>
        private void CheckStoneType2()
        {
            // In the constructor call all three lists are unselected, so the first branch returns
            // before curType is read. Any exception in this method is swallowed by the empty
            // catch.
            try
            {
                // Without all three primary choices the sub-stone list is emptied and disabled.
                if (this.comboBoxBrickType.SelectedIndex == -1 || this.comboBoxStoneType.SelectedIndex == -1 || this.comboBoxMortar.SelectedIndex == -1)
                {
                    // The check uses the combo box indices, not the stored values, so a material
                    // that still holds old types is treated as incomplete while a list is empty.
                    this.comboBoxStoneType2.Properties.Items.Clear();
                    this.comboBoxStoneType2.SelectedIndex = -1;
                    this.comboBoxStoneType2.Enabled = false;
                    return;
                }
                else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel && ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein && DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal))
                {
                    // Perforated clay brick with normal mortar offers the ZiegelLochsteinList
                    // entries.
                    this.comboBoxStoneType2.Enabled = true;
                    this.comboBoxStoneType2.Properties.Items.Clear();
                    this.comboBoxStoneType2.SelectedIndex = -1;
                    foreach (Masonry_DefinitionsDIN_EN.StoneType2 a in Masonry_DefinitionsDIN_EN.ZiegelLochsteinList)
                        this.comboBoxStoneType2.Properties.Items.Add(a);
                    return;
                }

                else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine && ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                {
                    // Lime sand brick with thin-bed mortar offers one of three lists, chosen by
                    // stone type and the element-masonry flag.
                    this.comboBoxStoneType2.Enabled = true;
                    this.comboBoxStoneType2.Properties.Items.Clear();
                    this.comboBoxStoneType2.SelectedIndex = -1;

                    // For solid lime sand stone the element-masonry checkbox switches between the
                    // two sub-stone lists, so that checkbox's handler calls this method again.
                    if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein && this.checkElementMasonry.Checked)
                    {
                        // Solid stone with element masonry checked uses KsDmPlan.
                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 a in Masonry_DefinitionsDIN_EN.KsDmPlan)
                            this.comboBoxStoneType2.Properties.Items.Add(a);
                        return;
                    }
                    else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein || ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                    {
                        // Perforated and hollow-block stone share the KsDmLoch list.
                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 a in Masonry_DefinitionsDIN_EN.KsDmLoch)
                            this.comboBoxStoneType2.Properties.Items.Add(a);
                        return;
                    }
                    else
                    {
                        // Reached by every other stone type, and by solid stone with element
                        // masonry unchecked; these use KsDm.
                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 a in Masonry_DefinitionsDIN_EN.KsDm)
                            this.comboBoxStoneType2.Properties.Items.Add(a);
                        return;
                    }
                }
                else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine || ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                {
                    // Concrete and lightweight concrete brick offer sub-stones only with normal
                    // mortar; otherwise control falls through to the final clear-and-disable.
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal))
                    {
                        this.comboBoxStoneType2.Enabled = true;
                        this.comboBoxStoneType2.Properties.Items.Clear();
                        this.comboBoxStoneType2.SelectedIndex = -1;

                        if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                        {
                            // Solid stone uses the same BetonVollNm list for both concrete brick
                            // types.
                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 a in Masonry_DefinitionsDIN_EN.BetonVollNm)
                                this.comboBoxStoneType2.Properties.Items.Add(a);
                            return;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                        {
                            // Hollow-block stone uses a list for the specific concrete type:
                            // BetonHohlNm for Betonsteine and LeichtBetonHohlNm for
                            // Leichtbetonsteine.
                            if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.StoneType2 a in Masonry_DefinitionsDIN_EN.BetonHohlNm)
                                    this.comboBoxStoneType2.Properties.Items.Add(a);
                            }
                            else
                            {
                                if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                                {
                                    foreach (Masonry_DefinitionsDIN_EN.StoneType2 a in Masonry_DefinitionsDIN_EN.LeichtBetonHohlNm)
                                        this.comboBoxStoneType2.Properties.Items.Add(a);
                                }
                            }

                            // The list stays enabled after the hollow-block branch.
                            return;
                        }
                        else
                        {
                            // Other stone types with concrete bricks disable the list without
                            // clearing it; only the enabled state changes.
                            this.comboBoxStoneType2.Enabled = false;

                            return;
                        }
                    }
                }

                // Reached by every combination no branch above handles, including concrete brick
                // with non-normal mortar.
                this.comboBoxStoneType2.Properties.Items.Clear();
                // Clearing the index here lets the sub-stone handler, if it runs, store none on
                // the material.
                this.comboBoxStoneType2.SelectedIndex = -1;
                // Disabling matters for SetPropertyVals, which passes none as the sub-stone only
                // when the list is enabled and has no selection.
                this.comboBoxStoneType2.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The strength list holds strings, matching the ToString form used when loading, so the
        /// selection is converted back to an integer.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 of a null item yields 0, so clearing the strength stores 0,
                // which SetPropertyVals treats as no strength. A non-numeric item throws and is
                // reported in the error box.
                if (this.curType != null)
                {
                    ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).Stonestrength = Convert.ToInt32(this.comboBoxStoneStrength.SelectedItem);
                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Stores the mortar, rebuilds the sub-stone list and recomputes values; the mortar list
        /// itself is only filled by the stone type handler.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    // Index -1 is stored as none, which makes SetPropertyVals set bond, mortar and
                    // masonry strength to 0.
                    if (this.comboBoxMortar.SelectedIndex != -1)
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal = (Masonry_DefinitionsDIN_EN.MortarType)this.comboBoxMortar.SelectedItem;
                    else
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal = Masonry_DefinitionsDIN_EN.MortarType.none;

                    // The sub-stone list must reflect the new mortar before SetPropertyVals reads
                    // its enabled state.
                    this.CheckStoneType2();

                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the butt-joint flag on the material and recomputes the derived values so the
        /// property list matches the current state.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).ButtJointMortared = this.jointMortared.Checked;

                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Converts the zero-based grip type index to the one-based sub-type: index 0 stores value
        /// 1, index 3 stores value 4.
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    if (this.comboBoxGripType.SelectedIndex != -1)
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickSubTypeVal = (Masonry_Definitions.BrickSubType)(this.comboBoxGripType.SelectedIndex + 1);
                    else
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickSubTypeVal = Masonry_Definitions.BrickSubType.none;

                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the chosen sub-stone and recomputes, so the masonry strength follows the
        /// sub-stone choice.
        /// </summary>
        private void comboBoxStoneType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    // A cleared selection stores none, so no stale sub-stone reaches the strength
                    // lookup.
                    if (this.comboBoxStoneType2.SelectedIndex > -1)
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneType2Val = (Masonry_DefinitionsDIN_EN.StoneType2)this.comboBoxStoneType2.SelectedItem;
                    else
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneType2Val = Masonry_DefinitionsDIN_EN.StoneType2.none;

                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the derived properties (creep value, stone, mortar and masonry strength, bond
        /// strength, thermal expansion, elastic modulus) from the current selection and writes them
        /// into the property list. It casts curType directly, so callers must ensure it is
        /// non-null.
        /// </summary>
        private void SetPropertyVals()
        {
            // Every handler in this file that calls this method checks curType for null first.
            MaterialDIN_EN_1996_NA_DE m = (MaterialDIN_EN_1996_NA_DE)this.curType;

            double e = 0;
            double fk = 0;
            double fm = 0;
            double fstl = 0;
            double fvk0 = 0;
            double alphaT = 0;

            // This flag decides below whether the creep value is overwritten with a table value or
            // left for the user to enter.
            bool creepValueEditable = false;

            // Lime sand or concrete brick with LM21 or LM36 mortar has no tabulated creep value
            // here, so the field is made editable and the user's value is kept. In every other
            // combination it is made read-only and overwritten with kc.
            if (m.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine || m.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
            {
                // Other mortars with these two brick types fall through to the table lookup below.
                if (m.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM21 || m.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM36)
                {
                    // Only the creep value property is unlocked; all other derived properties keep
                    // their read-only state.
                    foreach (MTypeProperty prop in m.Properties)
                    {
                        if (Properties.Text_NoTranslation.MaterialProperty_Endkriechwert == prop.Name)
                            prop.ReadOnly = false;
                    }

                    creepValueEditable = true;
                }
            }

            if (!creepValueEditable)
            {
                // Combinations not listed below leave kc at 0.
                double kc = 0;

                // Creep values: Mauerziegel 1.0 with normal and 2.0 with LM mortar, Kalksandsteine
                // 1.5 with normal or DM, Betonsteine 1.0 with normal, Leichtbetonsteine 2.0 with
                // normal or LM, and Porenbetonsteine 0.5 with DM. For example, Porenbetonsteine
                // with normal mortar writes 0.
                if (m.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(m.MortarTypeVal))
                    {
                        kc = 1.0;
                    }
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(m.MortarTypeVal))
                    {
                        kc = 2.0;
                    }
                }
                else if (m.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(m.MortarTypeVal))
                    {
                        kc = 1.5;
                    }
                    else if (m.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                    {
                        kc = 1.5;
                    }
                }
                else if (m.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(m.MortarTypeVal))
                    {
                        kc = 1.0;
                    }
                }
                else if (m.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(m.MortarTypeVal))
                    {
                        kc = 2.0;
                    }
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(m.MortarTypeVal))
                    {
                        kc = 2.0;
                    }
                }
                else if (m.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                {
                    if (m.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                    {
                        kc = 0.5;
                    }
                }

                // Every non-editable case locks the field again, so switching away from LM21 or
                // LM36 turns it back to read-only.
                foreach (MTypeProperty prop in m.Properties)
                {
                    if (Properties.Text_NoTranslation.MaterialProperty_Endkriechwert == prop.Name)
                    {
                        prop.ReadOnly = true;
                        prop.Value = kc;
                    }
                }
            }

            double fst;

            // A zero strength gives fst 0, whatever is selected in the strength list.
            if (m.Stonestrength == 0)
            {
                fst = 0;
            }
            else if (this.comboBoxStoneStrength.SelectedIndex != -1)
            {
                // The stone strength is looked up by the selected list index, not by the numeric
                // strength, so the strength list order must match the table order.
                fst = DIN_EN_1996_1_1_NA_DE_Tables.GetFstValue(this.comboBoxStoneStrength.SelectedIndex);
            }
            else
            {
                // A stored strength with no list selection also gives 0, so a value that could not
                // be selected on load yields no stone strength.
                fst = 0;
            }

            // Without a brick type, alphaT stays 0.
            if (this.comboBoxBrickType.SelectedIndex != -1 && m.BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
            {
                // The brick-type enum is passed as a zero-based table row: value 1 reads row 0.
                // This relies on none being 0 and the remaining values being consecutive.
                alphaT = DIN_EN_1996_1_1_NA_DE_Tables.GetAlphaTValue((int)m.BrickTypeVal - 1);
            }

            // Checking the stored none first avoids a table row of -1 in the lookups below.
            if (m.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none)
            {
                fvk0 = 0;
                fm = 0;
            }
            else if (this.comboBoxMortar.SelectedIndex != -1)
            {
                // Mortar enum value minus one is the table row, so mortar value 1 reads row 0 for
                // both bond strength and mortar strength.
                fvk0 = DIN_EN_1996_1_1_NA_DE_Tables.GetFvk0Value((int)m.MortarTypeVal - 1);
                // For example, a mortar enum value of 3 reads row 2 from both the bond strength
                // and mortar strength tables.
                fm = DIN_EN_1996_1_1_NA_DE_Tables.GetFmValue((int)m.MortarTypeVal - 1);
            }
            else
            {
                fvk0 = 0;
                fm = 0;
            }

            // fk and e are set only when brick type, mortar and stone strength are all set and all
            // three combo boxes have a selection; in every other case both are 0.
            if (m.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.none || m.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none || m.Stonestrength == 0)
            {
                // Any missing input makes both the masonry strength and the elastic modulus 0.
                fk = 0;
                e = 0;
            }
            else if (this.comboBoxBrickType.SelectedIndex != -1 && this.comboBoxStoneStrength.SelectedIndex != -1 && this.comboBoxMortar.SelectedIndex != -1)
            {
                // The stored sub-stone is used when the list is disabled, even if it is not none.
                Masonry_DefinitionsDIN_EN.StoneType2 stone2 = m.StoneType2Val;

                // An enabled but empty sub-stone choice is passed as none, even if an earlier
                // value is still stored on the material.
                if (this.comboBoxStoneType2.Enabled && this.comboBoxStoneType2.SelectedIndex == -1)
                    stone2 = Masonry_DefinitionsDIN_EN.StoneType2.none;

                // The masonry strength depends on the brick, stone, mortar, sub-stone, grip type,
                // the stone and mortar strengths computed above, and the material's BrickVariety.
                fk = DIN_EN_1996_1_1_NA_DE_Tables.GetFkValue(m.BrickTypeVal, m.StoneTypeVal, m.MortarTypeVal, stone2, m.BrickSubTypeVal, fst, fm, m.BrickVariety);
                // The elastic modulus is a per-brick-type factor times fk. For example, a factor
                // of 1000 with fk = 5.0 gives e = 5000.
                e = DIN_EN_1996_1_1_NA_DE_Tables.GetEModFactor((int)m.BrickTypeVal - 1) * fk;
            }
            else
            {
                // Reached when the stored values are set but one of the three combo boxes has no
                // selection.
                fk = 0;
                e = 0;
            }

            // Six properties are written on every call; the creep value was handled above, and
            // Poisson's ratio and bulk density are left untouched.
            foreach (MTypeProperty prop in m.Properties)
            {
                if (Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                    prop.Value = e;
                else if (Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
                    prop.Value = alphaT;
                else if (Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name)
                    prop.Value = fk;
                else if (Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == prop.Name)
                    prop.Value = fvk0;
                else if (Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == prop.Name)
                    prop.Value = fm;
                else if (Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == prop.Name)
                    prop.Value = fst;
            }

            // Refreshing after writing makes the tree show the new values.
            this.propertyTree.RefreshDataSource();
        }

        /// <summary>
        /// Any exception here, including a failed cast of the selected item, is swallowed by the
        /// empty catch without a message.
        /// </summary>
        private void comboBoxStoneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    // An index of -1 means the stone was cleared, including the clearing done by
                    // the brick handler.
                    if (this.comboBoxStoneType.SelectedIndex != -1)
                    {
                        // A new stone type invalidates the mortar choice, so the mortar list is
                        // refilled only with mortars allowed for this brick and stone pair.
                        this.comboBoxMortar.Properties.Items.Clear();
                        // If the index changes, the mortar handler runs with -1 and stores none
                        // before the list is refilled.
                        this.comboBoxMortar.SelectedIndex = -1;

                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal = (Masonry_DefinitionsDIN_EN.StoneType)this.comboBoxStoneType.SelectedItem;

                        // The break below ends only the inner loop; the outer loop keeps scanning,
                        // so every stoneComb row for this brick type can add mortars.
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes comb in Masonry_DefinitionsDIN_EN.stoneComb)
                        {
                            if (comb.mat == ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.AllowedMortarType mortarType in comb.mortarComb)
                                {
                                    if (mortarType.stone == ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal)
                                    {
                                        // The mortars are added in table order, giving the order
                                        // of the mortar list.
                                        foreach (Masonry_DefinitionsDIN_EN.MortarType m in mortarType.mortarList)
                                            this.comboBoxMortar.Properties.Items.Add(m);

                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                        // Clearing the mortar here lets the mortar handler store none when the
                        // index changes.
                        this.comboBoxMortar.Properties.Items.Clear();
                        this.comboBoxMortar.SelectedIndex = -1;
                    }

                    // Rebuilt here because the sub-stone list depends on the stone type even when
                    // the mortar stays empty.
                    this.CheckStoneType2();

                    // Recomputed so the property list reflects the new stone type and the possibly
                    // cleared mortar.
                    this.SetPropertyVals();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs on every toggle without a null check; with no material loaded, the member access
        /// throws and the empty catch ignores it.
        /// </summary>
        private void checkElementMasonry_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the solid lime sand stone with thin-bed mortar case reads the
                // element-masonry flag, so the sub-stone list is rebuilt only there.
                if (((MaterialDIN_EN_1996_NA_DE)(object)this.curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine
                    && ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM
                    && ((MaterialDIN_EN_1996_NA_DE)(object)this.curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                    this.CheckStoneType2();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes the entered bulk density into the material; with no material loaded, the member
        /// access throws and the empty catch ignores it.
        /// </summary>
        private void spinEditBulkDensity_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The bulk density is stored as entered; no derived value depends on it in this
                // panel.
                MaterialDIN_EN_1996_NA_DE mat = (MaterialDIN_EN_1996_NA_DE)this.curType;
                // A null EditValue converts to 0, so an emptied editor stores a bulk density of 0.
                double bulkVal = Convert.ToDouble(this.spinEditBulkDensity.EditValue);

                // Every property with the bulk density name receives the value.
                foreach (MTypeProperty prop in mat.Properties)
                {
                    if (Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                        prop.Value = bulkVal;
                }

                // Refreshes the tree so the new bulk density is shown at once; SetPropertyVals is
                // not called, as nothing it computes uses this value.
                this.propertyTree.RefreshDataSource();
            }
            catch (Exception)
            {
            }
        }
    }
}
