/*
 * Edits a masonry material of type MaterialCSM_Approx through brick-type, mortar-group and
 * stone-strength pickers and a butt-joint checkbox. Each change handler stores the choice on the
 * material, then calls SetPropertyVals. SetPropertyVals looks up values in DIN1053_100_Tables,
 * writes them into the material's property list and refreshes propertyTree. When a material is
 * loaded, through the second constructor or the CurType setter, the pickers are set from the
 * stored choices. Six property values are saved before that and written back after, so the
 * handlers raised by the selection do not replace them. Handlers do nothing while curType is null,
 * and they show exceptions in a message box.
 */
using System.Windows.Forms;

namespace ZALRINIX
{
    public class MaterialCSM_Approx_EditControl : MaterialCommonMasonry_EditControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Mortar-group picker. Its items are the MortarGroup values other than none, added in the
        /// second constructor, and its handler writes the choice to MortarVal.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Brick-type picker, filled and handled the same way as comboBoxMortar but writing
        /// BrickTypeVal.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrick;

        /// <summary>
        /// No items are added to the two pickers here and no material values are copied into them.
        /// </summary>
        public MaterialCSM_Approx_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialCSM_Approx_EditControl(MaterialCSM_Approx selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Every enum value except none becomes an item, so an index of -1 is the only way a
            // picker shows none.
            foreach (Masonry_Definitions.BuildingBrickType b in (Masonry_Definitions.BuildingBrickType[])System.Enum.GetValues(typeof(Masonry_Definitions.BuildingBrickType)))
                if (b != Masonry_Definitions.BuildingBrickType.none)
                    this.comboBoxBrick.Properties.Items.Add(b);

            foreach (Masonry_Definitions.MortarGroup m in (Masonry_Definitions.MortarGroup[])System.Enum.GetValues(typeof(Masonry_Definitions.MortarGroup)))
                if (m != Masonry_Definitions.MortarGroup.none)
                    this.comboBoxMortar.Properties.Items.Add(m);

            // The values are read before the selections change because setting SelectedItem can
            // raise the SelectedIndexChanged handlers, which call SetPropertyVals and replace
            // these properties with table values.
            if (this.curType != null)
            {
                double nueVal = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double tempVal = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double EModVal = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]);
                double RRohdichte = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                double fbk = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                double fvk0 = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit]);

                // A stored none clears the picker (item null, index -1) instead of selecting an
                // item, because none was never added as an item.
                if (((MaterialCSM_Approx)this.curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
                    this.comboBoxBrick.SelectedItem = ((MaterialCSM_Approx)this.curType).BrickTypeVal;
                else
                {
                    this.comboBoxBrick.SelectedItem = null;
                    this.comboBoxBrick.SelectedIndex = -1;
                }

                if (((MaterialCSM_Approx)this.curType).MortarVal != Masonry_Definitions.MortarGroup.none)
                    this.comboBoxMortar.SelectedItem = ((MaterialCSM_Approx)this.curType).MortarVal;
                else
                {
                    this.comboBoxMortar.SelectedItem = null;
                    this.comboBoxMortar.SelectedIndex = -1;
                }

                // Writing the saved values back undoes what the handlers may have computed. Only
                // these six are restored, so any K, SS or SZ correction factors that
                // SetPropertyVals wrote during the selection stay as written.
                this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = nueVal;
                this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = tempVal;
                this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = EModVal;
                this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = RRohdichte;
                this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fbk;
                this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit] = fvk0;
            }

            // Sizes the tree to the space left below propertyGroup with a 5-unit gap; for example,
            // a control 600 high with a group 200 high gives a tree 395 high.
            this.propertyTree.Height = this.Height - this.propertyGroup.Height - 5;
        }

        /// <summary>
        /// The setter runs the base setter first, then repeats the constructor's load steps on the
        /// new material: save six values, set both pickers, restore the saved values.
        /// </summary>
        public override MType CurType
        {
            set
            {
                base.CurType = value;
                if (this.curType != null)
                {
                    double nueVal = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    double tempVal = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    double EModVal = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul]);
                    double RRohdichte = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                    double fbk = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                    double fvk0 = System.Convert.ToDouble(this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit]);

                    if (((MaterialCSM_Approx)this.curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
                        this.comboBoxBrick.SelectedItem = ((MaterialCSM_Approx)this.curType).BrickTypeVal;
                    else
                    {
                        this.comboBoxBrick.SelectedItem = null;
                        this.comboBoxBrick.SelectedIndex = -1;
                    }

                    if (((MaterialCSM_Approx)this.curType).MortarVal != Masonry_Definitions.MortarGroup.none)
                        this.comboBoxMortar.SelectedItem = ((MaterialCSM_Approx)this.curType).MortarVal;
                    else
                    {
                        this.comboBoxMortar.SelectedItem = null;
                        this.comboBoxMortar.SelectedIndex = -1;
                    }

                    this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = nueVal;
                    this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = tempVal;
                    this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = EModVal;
                    this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = RRohdichte;
                    this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fbk;
                    this.curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit] = fvk0;
                }
            }
            get => base.CurType;
        }

        /// <summary>
        /// Runs for user and programmatic selection alike. Index -1 maps to none, so clearing the
        /// picker resets the stored brick type.
        /// </summary>
        private void comboBoxBrick_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any exception from the cast, the property setter or the recalculation is shown in an
            // error message box instead of leaving the event handler.
            try
            {
                if (this.curType != null)
                {
                    if (this.comboBoxBrick.SelectedIndex != -1)
                        ((MaterialCSM_Approx)this.curType).BrickTypeVal = (Masonry_Definitions.BuildingBrickType)this.comboBoxBrick.SelectedItem;
                    else
                        ((MaterialCSM_Approx)this.curType).BrickTypeVal = Masonry_Definitions.BuildingBrickType.none;
                    this.SetPropertyVals();
                }
            }
            catch (System.Exception Ex) { DevExpress.XtraEditors.XtraMessageBox.Show(Ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Convert.ToInt32 turns a null SelectedItem into 0, which SetPropertyVals treats as no
        /// stone strength. An item that can't be converted throws and is shown in the message box.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialCSM_Approx)this.curType).Stonestrength = System.Convert.ToInt32(this.comboBoxStoneStrength.SelectedItem);
                    this.SetPropertyVals();
                }
            }
            catch (System.Exception Ex) { DevExpress.XtraEditors.XtraMessageBox.Show(Ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Same pattern as the brick handler, for MortarVal. Index -1 stores none, which blocks the
        /// modulus, strength and shear lookups in SetPropertyVals.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    if(this.comboBoxMortar.SelectedIndex != -1)
                        ((MaterialCSM_Approx)this.curType).MortarVal = (Masonry_Definitions.MortarGroup)this.comboBoxMortar.SelectedItem;
                    else
                        ((MaterialCSM_Approx)this.curType).MortarVal = Masonry_Definitions.MortarGroup.none;
                    this.SetPropertyVals();
                }
            }
            catch (System.Exception Ex) { DevExpress.XtraEditors.XtraMessageBox.Show(Ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// The checkbox state is stored as ButtJointMortared. SetPropertyVals also reads the
        /// checkbox directly for the shear lookup and the SS and SZ factors.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialCSM_Approx)this.curType).ButtJointMortared = this.jointMortared.Checked;
                    this.SetPropertyVals();
                }
            }
            catch (System.Exception Ex) { DevExpress.XtraEditors.XtraMessageBox.Show(Ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Requires curType to be a MaterialCSM_Approx; every caller shown checks it for null
        /// first. A lookup runs only when the material's stored choice and the matching picker's
        /// index both show a value is set.
        /// </summary>
        private void SetPropertyVals()
        {
            MaterialCSM_Approx material = ((MaterialCSM_Approx)this.curType);

            // mue and alphaT start at 0 and are always written, so with no brick type they
            // overwrite the stored values with 0. The three nullable results stay null when their
            // lookup is skipped.
            double mue = 0, alphaT = 0;
            double? eMod = null, fk = null, fvk0 = null;

            // The modulus needs all three choices. The stone-strength column is the picker's
            // position, not the Stonestrength number. The enums are shifted down by one, so a
            // MortarVal whose value is 2 reads table index 1.
            if (material.BrickTypeVal != Masonry_Definitions.BuildingBrickType.none && material.MortarVal != Masonry_Definitions.MortarGroup.none && material.Stonestrength != 0 &&
                comboBoxBrick.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                eMod = DIN1053_100_Tables.GetEModFactor((int)material.BrickTypeVal - 1) *
                    DIN1053_100_Tables.GetFkValue(this.comboBoxStoneStrength.SelectedIndex, (int)material.MortarVal - 1);
            }
            // fvk0 depends only on the mortar group and the joint checkbox, but it is still
            // computed only when a stone strength is picked. fk also needs a non-zero
            // Stonestrength.
            if (material.MortarVal != Masonry_Definitions.MortarGroup.none && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                if (material.Stonestrength != 0)
                    fk = DIN1053_100_Tables.GetFkValue(this.comboBoxStoneStrength.SelectedIndex, (int)material.MortarVal - 1);
                fvk0 = DIN1053_100_Tables.GetFvk0Value((int)material.MortarVal - 1, jointMortared.Checked);
            }
            // These two values depend on the brick type alone.
            if (comboBoxBrick.SelectedIndex != -1 && material.BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
            {
                mue = DIN1053_100_Tables.GetMueValue((int)material.BrickTypeVal - 1);
                alphaT = DIN1053_100_Tables.GetAlphaTValue((int)material.BrickTypeVal - 1);
            }

            // Modulus of elasticity, compressive strength and bond shear strength are only written
            // when their lookup ran. Otherwise they keep the value already stored on the material.
            foreach (MTypeProperty mp in material.Properties)
            {
                // Names are matched by exact string equality. A property that matches none of the
                // branches keeps its value.
                if (Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == mp.Name)
                {
                    if (eMod.HasValue) mp.Value = eMod.Value;
                }
                else if (Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == mp.Name)
                    mp.Value = mue;
                else if (Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == mp.Name)
                    mp.Value = alphaT;
                else if (Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == mp.Name)
                {
                    if (fk.HasValue) mp.Value = fk.Value;
                }
                else if (Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == mp.Name)
                {
                    if (fvk0.HasValue) mp.Value = fvk0.Value;
                }
                else if (Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_K == mp.Name)
                {
                    // Brick types without a case, including none, leave K unchanged.
                    switch (material.BrickTypeVal)
                    {
                        case Masonry_Definitions.BuildingBrickType.Mauerziegel:
                            mp.Value = 0.2;
                            break;
                        case Masonry_Definitions.BuildingBrickType.Kalksandsteine:
                            mp.Value = 0.38;
                            break;
                        case Masonry_Definitions.BuildingBrickType.Leichtbetonsteine:
                            mp.Value = 0.15;
                            break;
                        case Masonry_Definitions.BuildingBrickType.Porenbetonsteine:
                            mp.Value = 0.5;
                            break;
                        default:
                            break;
                    }
                }
                else if (Properties.Text_NoTranslation.MaterialProperty_KorrekturfaktorSS == mp.Name)
                {
                    // SS depends only on the checkbox: 1.0 when the butt joints are mortared, 0.5
                    // otherwise.
                    if (jointMortared.Checked) mp.Value = 1.0;
                    else mp.Value = 0.5;
                }
                else if (Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_SZ == mp.Name)
                {
                    // SZ also depends only on the checkbox: 0.065 when mortared, 0.045 when not.
                    if (jointMortared.Checked) mp.Value = 0.065;
                    else mp.Value = 0.045;
                }
            }

            // Redraws the tree so that the values changed directly on the property objects become
            // visible.
            this.propertyTree.RefreshDataSource();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            // The base class then releases its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialCSM_Approx_EditControl));
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxBrick = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // comboBoxStoneStrength
            // 
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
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
            this.propertyGroup.Controls.Add(this.comboBoxBrick);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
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
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrick, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            // 
            // comboBoxMortar
            // 
            resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
            this.comboBoxMortar.Name = "comboBoxMortar";
            this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))});
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
            // 
            // comboBoxBrick
            // 
            resources.ApplyResources(this.comboBoxBrick, "comboBoxBrick");
            this.comboBoxBrick.Name = "comboBoxBrick";
            this.comboBoxBrick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrick.Properties.Buttons"))))});
            this.comboBoxBrick.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrick.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrick_SelectedIndexChanged);
            // 
            // MaterialCSM_Approx_EditControl
            // 
            this.Name = "MaterialCSM_Approx_EditControl";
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
