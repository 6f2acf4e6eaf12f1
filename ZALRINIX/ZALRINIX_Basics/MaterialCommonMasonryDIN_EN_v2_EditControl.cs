/*
 * Edits the masonry fields of a MaterialCommonMasonryDIN_EN in a panel derived from
 * MaterialWall_EditControl. The constructor fills the brick and mortar lists from enum
 * descriptions. Both the constructor and the CurType setter copy the bound object's brick type,
 * mortar type, stone strength and two flags into the editors. Each editor's change handler writes
 * its value straight back into curType, so loading a type also runs these handlers and rewrites
 * the same values. Handler errors are shown in a message box rather than thrown, and a button
 * opens a separate dialog on the same object.
 */
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class MaterialCommonMasonryDIN_EN_v2_EditControl : MaterialWall_EditControl
    {
        /// <summary>
        /// Builds the layout only: no type is bound and the brick and mortar lists stay empty. Only
        /// the stone strength items set up in InitializeComponent are present.
        /// </summary>
        public MaterialCommonMasonryDIN_EN_v2_EditControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that it acts on the controls just created.
            Global.SetScale(this);
        }

        public MaterialCommonMasonryDIN_EN_v2_EditControl(MaterialCommonMasonryDIN_EN selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            // curType, read further down, is whatever the base constructor kept from selectedType.
            InitializeComponent();
            Global.SetScale(this);

            // Registers both enums before the E2d calls below build list items from them.
            Global.InitEnumDesc(typeof(Masonry_DefinitionsDIN_EN_v2.MaterialType_v2));
            Global.InitEnumDesc(typeof(Masonry_DefinitionsDIN_EN_v2.MortarType_v2));

            // Adds one brick entry per matComb element, in that order, so a material listed in
            // several combinations appears that many times.
            foreach (var matComb in Masonry_DefinitionsDIN_EN_v2.matComb)
            {
                comboBoxBrickType.Properties.Items.Add(Global.E2d(matComb.mat));
            }
            // The mortar list is a fixed set of seven types. none has no entry; an empty selection
            // stands for it, and the handler maps that back to none.
            comboBoxMortar.Properties.Items.Add(Global.E2d(Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II));
            comboBoxMortar.Properties.Items.Add(Global.E2d(Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa));
            comboBoxMortar.Properties.Items.Add(Global.E2d(Masonry_DefinitionsDIN_EN_v2.MortarType_v2.III));
            comboBoxMortar.Properties.Items.Add(Global.E2d(Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIIa));
            comboBoxMortar.Properties.Items.Add(Global.E2d(Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM21));
            comboBoxMortar.Properties.Items.Add(Global.E2d(Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM36));
            comboBoxMortar.Properties.Items.Add(Global.E2d(Masonry_DefinitionsDIN_EN_v2.MortarType_v2.DM));

            if (curType != null)
            {
                Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 brickType = ((MaterialCommonMasonryDIN_EN)curType).BrickTypeVal_v2;
                Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortarType = ((MaterialCommonMasonryDIN_EN)curType).MortarTypeVal_v2;

                comboBoxBrickType.SelectedItem = Global.E2d(brickType);
                // none matches no item, so the index is forced to -1, which
                // comboBoxBrickType_SelectedIndexChanged turns back into none.
                if (brickType == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none)
                    comboBoxBrickType.SelectedIndex = -1;
                // Called directly so the displayed choice is written into curType whether or not
                // the assignment above raised SelectedIndexChanged.
                comboBoxBrickType_SelectedIndexChanged(null, null);

                comboBoxMortar.SelectedItem = Global.E2d(mortarType);
                if (mortarType == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none)
                    comboBoxMortar.SelectedIndex = -1;
                comboBoxMortar_SelectedIndexChanged(null, null);

                // Stone strength is selected by its text. Zero or less clears the selection, and
                // if the change event fires, Convert.ToInt32 of the null item stores 0.
                if (((MaterialCommonMasonryDIN_EN)curType).Stonestrength > 0)
                {
                    comboBoxStoneStrength.SelectedItem = (((MaterialCommonMasonryDIN_EN)curType).Stonestrength.ToString());
                }
                else
                {
                    comboBoxStoneStrength.SelectedIndex = -1;
                    comboBoxStoneStrength.SelectedItem = null;
                }
                // Setting Checked raises CheckedChanged only when the value actually changes. If
                // the box already shows the loaded ElementMasonry, the element rows' visibility is
                // left as it is on the properties.
                jointMortared.Checked = ((MaterialCommonMasonryDIN_EN)curType).ButtJointMortared;
                checkElementMasonry.Checked = ((MaterialCommonMasonryDIN_EN)curType).ElementMasonry;
            }

            // Evaluated once here; assigning CurType later does not re-check whether the button
            // should show.
            if (Global.norm != null && Global.norm.IsConfinedMasonry())
            {
                simpleButtonConfinedMasonry.Visible = true;
            }
            else
            {
                simpleButtonConfinedMasonry.Visible = false;
            }

        }

        /// <summary>
        /// Rebinding repeats the constructor's loading steps against the new object after the base
        /// setter runs. If curType is then null, the editors keep showing the previous values.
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

                if (curType != null)
                {
                    // Both enum values are read before any editor is touched, because the change
                    // handlers write into curType as soon as a selection changes.
                    Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 brickType = ((MaterialCommonMasonryDIN_EN)curType).BrickTypeVal_v2;
                    Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortarType = ((MaterialCommonMasonryDIN_EN)curType).MortarTypeVal_v2;

                    comboBoxBrickType.SelectedItem = Global.E2d(brickType);
                    if (brickType == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none)
                        comboBoxBrickType.SelectedIndex = -1;
                    comboBoxBrickType_SelectedIndexChanged(null, null);

                    comboBoxMortar.SelectedItem = Global.E2d(mortarType);
                    if (mortarType == Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none)
                        comboBoxMortar.SelectedIndex = -1;
                    comboBoxMortar_SelectedIndexChanged(null, null);

                    if (((MaterialCommonMasonryDIN_EN)curType).Stonestrength > 0)
                    {
                        // The stored value is selected only if its text equals one of the resource
                        // strings in the list.
                        comboBoxStoneStrength.SelectedItem = (((MaterialCommonMasonryDIN_EN)curType).Stonestrength.ToString());
                    }
                    else
                    {
                        comboBoxStoneStrength.SelectedIndex = -1;
                        comboBoxStoneStrength.SelectedItem = null;
                    }
                    jointMortared.Checked = ((MaterialCommonMasonryDIN_EN)curType).ButtJointMortared;
                    checkElementMasonry.Checked = ((MaterialCommonMasonryDIN_EN)curType).ElementMasonry;
                }
            }
        }


        /// <summary>
        /// Convert.ToInt32 parses the selected item's text, and a null item gives 0. Text that is
        /// not a number throws, which ends up in the message box.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialCommonMasonryDIN_EN)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialCommonMasonryDIN_EN)curType).ButtJointMortared = jointMortared.Checked;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Besides storing the flag, shows or hides the property rows whose Name equals one of
        /// three fixed resource strings. All other rows stay as they are.
        /// </summary>
        private void checkElementMasonry_CheckedChanged( object sender , EventArgs e )
        {
            try
            {
                if ( curType != null )
                {
                    ( ( MaterialCommonMasonryDIN_EN )curType ).ElementMasonry = checkElementMasonry.Checked;
                    if ( checkElementMasonry.Checked )
                    {
                        foreach ( var line in curType.Properties )
                        {
                            if ( line.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe || line.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge || line.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Ueberbindemass )
                            {
                                line.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        foreach ( var line in curType.Properties )
                        {
                            if ( line.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe || line.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge || line.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Ueberbindemass )
                            {
                                line.Visible = false;
                            }
                        }
                    }
                    // Makes propertyTree re-read its data source so that the changed Visible flags
                    // take effect in the display.
                    propertyTree.RefreshDataSource();
                }
            }
            catch ( Exception ex )
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Opens the dialog modally on the same object, so edits made there land in curType
        /// directly. The as cast hands the dialog null when curType is of another class. Any
        /// exception ends the click without a message.
        /// </summary>
        protected virtual void simpleButtonConfinedMasonry_Click( object sender , EventArgs e )
        {
            try
            {
                ConfinedMasonry_EditForm selectedTypeForm = new ConfinedMasonry_EditForm(curType as MaterialCommonMasonryDIN_EN);
                selectedTypeForm.ShowDialog();
            }
            catch ( Exception ) { }
        }

        /// <summary>
        /// Index -1 maps to none. Otherwise the selected item is cast to EnumDesc and its e value
        /// back to MaterialType_v2; an item of another kind throws and is reported.
        /// </summary>
        private void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxBrickType.SelectedIndex != -1)
                        ((MaterialCommonMasonryDIN_EN)curType).BrickTypeVal_v2 =
                                        (Masonry_DefinitionsDIN_EN_v2.MaterialType_v2)(((EnumDesc)comboBoxBrickType.SelectedItem).e);
                    else
                        ((MaterialCommonMasonryDIN_EN)curType).BrickTypeVal_v2 = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Same mapping as the brick handler, applied to MortarTypeVal_v2.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxMortar.SelectedIndex != -1)
                        ((MaterialCommonMasonryDIN_EN)curType).MortarTypeVal_v2 =
                                        (Masonry_DefinitionsDIN_EN_v2.MortarType_v2)(((EnumDesc)comboBoxMortar.SelectedItem).e);
                    else
                        ((MaterialCommonMasonryDIN_EN)curType).MortarTypeVal_v2 = Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
