/*
 * Edits a reinforced-masonry material by letting the user pick a brick type, mortar group and
 * stone strength and say whether butt joints are mortared, then turns those choices into material
 * property values. Each selection handler writes its choice onto the current material and calls
 * SetPropertyVals. SetPropertyVals looks up values in DIN1053_100_Tables, writes them into the
 * material's property list and refreshes the property tree. When a material is loaded, through the
 * constructor or the CurType setter, six stored property values are saved first, the combo boxes
 * are set to the material's stored choices, and the six values are then written back, so loading
 * does not replace them with table values. The brick and mortar lists are filled only in the
 * second constructor, so the parameterless one leaves them empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZALRINIX.Properties;
using static ZALRINIX.MType;

namespace ZALRINIX
{
    /// <summary>
    /// Benutzersteuerelement zum Bearbeiten eines Materials:
    /// Bezeichnung und Eigenschaften.
    /// </summary>
    public class MaterialCSM_ReinforcedMasonryApprox_EditControl : MaterialCommonMasonry_EditControl
    {
        #region Designer zugewiesene Variablen
        /// <summary>
        /// Mortar group and brick type pickers added by this class; the second constructor fills
        /// them from the enums, and their SelectedIndexChanged handlers write the choice back to
        /// the material.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrick;
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Builds and scales the controls only, with no material and empty brick and mortar lists.
        /// </summary>
        public MaterialCSM_ReinforcedMasonryApprox_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }
        
        public MaterialCSM_ReinforcedMasonryApprox_EditControl(MaterialCSM_ReinforcedMasonryApprox selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);
            // Every brick type except none is listed, so no selection (index -1) is the only way
            // the control shows none; the mortar loop below does the same for mortar groups.
            foreach (Masonry_Definitions.BuildingBrickType t in Enum.GetValues(typeof(Masonry_Definitions.BuildingBrickType)))
            {
                if (t != Masonry_Definitions.BuildingBrickType.none) comboBoxBrick.Properties.Items.Add(t);
            }
            foreach (Masonry_Definitions.MortarGroup m in Enum.GetValues(typeof(Masonry_Definitions.MortarGroup)))
            {
                if (m != Masonry_Definitions.MortarGroup.none) comboBoxMortar.Properties.Items.Add(m);
            }
            // The six values are read before any selection is set, because setting a selection can
            // fire the SelectedIndexChanged handlers, which call SetPropertyVals and overwrite
            // these properties with table values.
            if(curType != null)
            {
                double oldNenk = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double oldThermalDilat = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double oldEMod = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]);
                double oldDensity = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]);
                double oldRegulatedStrength = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                double oldRegulatedShearStrength = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit]);

                // A stored none clears the selection by setting both a null item and index -1, so
                // that the handlers map it back to none.
                if (((MaterialCSM_ReinforcedMasonryApprox)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none) comboBoxBrick.SelectedItem = ((MaterialCSM_ReinforcedMasonryApprox)curType).BrickTypeVal;
                else
                {
                    comboBoxBrick.SelectedItem = null;
                    comboBoxBrick.SelectedIndex = -1;
                }
                if (((MaterialCSM_ReinforcedMasonryApprox)curType).MortarVal != Masonry_Definitions.MortarGroup.none) comboBoxMortar.SelectedItem = ((MaterialCSM_ReinforcedMasonryApprox)curType).MortarVal;
                else
                {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }
                // Writing the saved values back keeps the stored values for these six properties
                // through loading; the K, SS and SZ correction factors set by SetPropertyVals are
                // not restored and keep the recomputed values.
                curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = oldNenk ;
                curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = oldThermalDilat;
                curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = oldEMod;
                curType[Text_NoTranslation.MaterialProperty_Rohdichte] = oldDensity;
                curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = oldRegulatedStrength;
                curType[Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit] = oldRegulatedShearStrength;
            }
            // Fits the property tree below the property group with a 5-pixel gap; for example, a
            // control 600 high with a group 200 high gives a tree 395 high.
            this.propertyTree.Height = this.Height - this.propertyGroup.Height-5;
        }

        /// <summary>
        /// Assigning a material runs the same save, select and restore sequence as the constructor,
        /// after the base setter has stored the value.
        /// </summary>
        public override MType CurType
        {
            get => base.CurType;
            set
            {
                base.CurType = value;
                if (curType != null)
                {
                    double oldNenk = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    double oldThermalDilat = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    double oldEMod = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]);
                    double oldDensity = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]);
                    double oldRegulatedStrength = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                    double oldRegulatedShearStrength = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit]);

                    if (((MaterialCSM_ReinforcedMasonryApprox)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none) comboBoxBrick.SelectedItem = ((MaterialCSM_ReinforcedMasonryApprox)curType).BrickTypeVal;
                    else
                    {
                        comboBoxBrick.SelectedItem = null;
                        comboBoxBrick.SelectedIndex = -1;
                    }
                    if (((MaterialCSM_ReinforcedMasonryApprox)curType).MortarVal != Masonry_Definitions.MortarGroup.none) comboBoxMortar.SelectedItem = ((MaterialCSM_ReinforcedMasonryApprox)curType).MortarVal;
                    else
                    {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }
                    curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = oldNenk;
                    curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = oldThermalDilat;
                    curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = oldEMod;
                    curType[Text_NoTranslation.MaterialProperty_Rohdichte] = oldDensity;
                    curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = oldRegulatedStrength;
                    curType[Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit] = oldRegulatedShearStrength;
                }
            }
        }
        
        /// <summary>
        /// A cleared selection (index -1) is stored as none before the values are recomputed; any
        /// exception is shown in an error box and not passed on.
        /// </summary>
        private void comboBoxBrick_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if(comboBoxBrick.SelectedIndex != -1) ((MaterialCSM_ReinforcedMasonryApprox)curType).BrickTypeVal = (Masonry_Definitions.BuildingBrickType)comboBoxBrick.SelectedItem;
                    else ((MaterialCSM_ReinforcedMasonryApprox)curType).BrickTypeVal = Masonry_Definitions.BuildingBrickType.none;
                    SetPropertyVals();
                }
            }
            catch (Exception _excep)
            {
                XtraMessageBox.Show(_excep.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns a null selection into 0, and a stone strength of 0 stops
        /// SetPropertyVals from computing the Elastizitätsmodul and Druckfestigkeit.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialCSM_ReinforcedMasonryApprox)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                    SetPropertyVals();
                }
            }
            catch (Exception _excep)
            {
                XtraMessageBox.Show(_excep.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the mortar group, or none for a cleared selection, then recomputes; the mortar
        /// group feeds the fk, fvk0 and eMod lookups.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxMortar.SelectedIndex != -1) ((MaterialCSM_ReinforcedMasonryApprox)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
                    else ((MaterialCSM_ReinforcedMasonryApprox)curType).MortarVal = Masonry_Definitions.MortarGroup.none;
                    SetPropertyVals();
                }
            }
            catch (Exception _excep)
            {
                XtraMessageBox.Show(_excep.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// The butt-joint flag changes the fvk0 lookup and the SS and SZ factors, so the values are
        /// recomputed.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialCSM_ReinforcedMasonryApprox)curType).ButtJointMortared = jointMortared.Checked;
                    SetPropertyVals();
                }
            }
            catch (Exception _excep)
            {
                XtraMessageBox.Show(_excep.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Recomputes the derived properties of the current material from the selections. The
        /// Elastizitätsmodul, Druckfestigkeit and Abgem_Haftscherfestigkeit entries are written
        /// only when their table lookup ran; otherwise the stored values are kept.
        /// </summary>
        private void SetPropertyVals()
        {
            MaterialCSM_ReinforcedMasonryApprox cur = (MaterialCSM_ReinforcedMasonryApprox)curType;
            // Without a brick type, mue and alphat stay 0 and are still written as 0, whereas the
            // three nullable values stay null and leave their properties unchanged.
            double mue = 0, alphat = 0;
            double? eMod = null, fk = null, fvk0 = null;
            if (cur.BrickTypeVal != Masonry_Definitions.BuildingBrickType.none && cur.MortarVal != Masonry_Definitions.MortarGroup.none && cur.Stonestrength != 0 && comboBoxBrick.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                // The enum value minus one is the table index, so an enum value of 1 reads entry
                // 0; eMod is the brick factor times the same fk lookup made below, for example a
                // factor of 1000 and an fk of 3 give 3000.
                eMod = DIN1053_100_Tables.GetEModFactor((int)cur.BrickTypeVal-1) * DIN1053_100_Tables.GetFkValue(comboBoxStoneStrength.SelectedIndex, (int)cur.MortarVal-1);
            }
            // fvk0 needs the mortar group and the joint flag, but this block also requires a stone
            // strength selection; fk additionally needs a nonzero stone strength.
            if (cur.MortarVal != Masonry_Definitions.MortarGroup.none && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                if (cur.Stonestrength != 0) fk = DIN1053_100_Tables.GetFkValue(comboBoxStoneStrength.SelectedIndex, (int)cur.MortarVal-1);
                fvk0 = DIN1053_100_Tables.GetFvk0Value((int)cur.MortarVal-1, jointMortared.Checked);
            }
            // Poisson's ratio and thermal expansion depend only on the brick type.
            if (comboBoxBrick.SelectedIndex != -1 && cur.BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
            {
                mue = DIN1053_100_Tables.GetMueValue((int)cur.BrickTypeVal-1);
                alphat = DIN1053_100_Tables.GetAlphaTValue((int)cur.BrickTypeVal-1);
            }

            // Properties are matched by name, and any property not named in this chain keeps its
            // value.
            foreach (MTypeProperty prop in cur.Properties)
            {
                if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name) { if (eMod.HasValue) prop.Value = eMod.Value; }
                else if (Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name) prop.Value = mue;
                else if (Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name) prop.Value = alphat;
                else if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name) { if (fk.HasValue) prop.Value = fk.Value; }
                else if (Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prop.Name) { if (fvk0.HasValue) prop.Value = fvk0.Value; }
                else if (Text_NoTranslation.MaterialProperty_Korrekturfaktor_K == prop.Name)
                {
                    // A brick type with no case here, such as none, leaves K unchanged.
                    switch (cur.BrickTypeVal)
                    {
                        case Masonry_Definitions.BuildingBrickType.Mauerziegel:
                            prop.Value = 0.2;
                            break;
                        case Masonry_Definitions.BuildingBrickType.Kalksandsteine:
                            prop.Value = 0.38;
                            break;
                        case Masonry_Definitions.BuildingBrickType.Leichtbetonsteine:
                            prop.Value = 0.15;
                            break;
                        case Masonry_Definitions.BuildingBrickType.Porenbetonsteine:
                            prop.Value = 0.5;
                            break;
                        default:
                            break;
                    }
                }
                else if (Text_NoTranslation.MaterialProperty_KorrekturfaktorSS == prop.Name)
                {
                    // SS and SZ depend only on the joint checkbox, not on the brick type or mortar
                    // group.
                    if (jointMortared.Checked) prop.Value = 1.0;
                    else prop.Value = 0.5;
                }
                else if (Text_NoTranslation.MaterialProperty_Korrekturfaktor_SZ == prop.Name)
                {
                    if (jointMortared.Checked) prop.Value = 0.065;
                    else prop.Value = 0.045;
                }
            }
            // The values were written straight into the property objects, so the tree is refreshed
            // to show them.
            propertyTree.RefreshDataSource();
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Die folgenden Methoden müssen mit dem MaterialCSM_ReinforcedMasonry_ApproxDesigner geändert werden.
        /// </summary>        
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base class disposes the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: hooks the checkbox and combo events to the handlers above and adds the
        /// two new combo boxes to propertyGroup. DisableTextEditor means values can only be picked
        /// from the lists. Each SetChildIndex call moves a control to index 0, so comboBoxMortar,
        /// set last, ends up first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialCSM_ReinforcedMasonryApprox_EditControl));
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
            this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons")))),
            });
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
            // 
            // comboBoxBrick
            // 
            resources.ApplyResources(this.comboBoxBrick, "comboBoxBrick");
            this.comboBoxBrick.Name = "comboBoxBrick";
            this.comboBoxBrick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrick.Properties.Buttons")))),
            });
            this.comboBoxBrick.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrick.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrick_SelectedIndexChanged);
            // 
            // MaterialCSM_ReinforcedMasonryApprox_EditControl
            // 
            this.Name = "MaterialCSM_ReinforcedMasonryApprox_EditControl";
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
