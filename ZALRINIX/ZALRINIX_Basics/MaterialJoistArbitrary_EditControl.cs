/*
 * Shows the section values of a MaterialJoist (area, Iy, Iz, It, kappa, Dp and joist type) in spin
 * and combo editors and writes each edit straight back into the bound type. Loading happens in the
 * constructor and again in the CurType setter. Setting an editor's EditValue raises its
 * EditValueChanged handler, so loading also writes each value back into the type. The numeric
 * handlers report conversion or storage errors in a message box. The joist type handler and the
 * info button ignore any exception.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class MaterialJoistArbitrary_EditControl : Material_EditControl
    {
        /// <summary>
        /// Builds only the designer layout and applies scaling; no values are loaded into the
        /// editors here.
        /// </summary>
        public MaterialJoistArbitrary_EditControl()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// The base constructor receives the type and norm, and the editors are then filled from
        /// CurType once the controls exist.
        /// </summary>
        public MaterialJoistArbitrary_EditControl(MaterialJoist selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            if (CurType != null)
            {
                area.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche];
                spinEditIy.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy];
                spinEditIz.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz];
                spinEditIx.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It];
                spinEditkappa.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa];
                // Dp and JoistType are read through a MaterialJoist cast, so a CurType of another
                // MType subclass throws InvalidCastException here.
                spinEditDp.EditValue = ((MaterialJoist)this.CurType).Dp;

                // SelectedIndexChanged fires only when the index actually changes, so the handler
                // is called directly to make sure JoistType is written even when the index is
                // unchanged.
                comboBoxEditJoistType.SelectedIndex = ((MaterialJoist)this.CurType).JoistType;
                comboBoxEditJoistType_SelectedIndexChanged(null, null);

                // The stored joist type is then overridden. For example, a stored JoistType of 0
                // shows index 0, then index 1, and the second handler call leaves JoistType at 1.
                // Disabling the combo keeps the user from choosing another index.
                comboBoxEditJoistType.SelectedIndex = 1; //nur arbitrary ist sinnvoll
                comboBoxEditJoistType.Enabled = false;
                comboBoxEditJoistType_SelectedIndexChanged(null, null);
            }
        }


        /// <summary>
        /// The override runs the same loading sequence as the constructor whenever a new type is
        /// assigned, so a change to one copy must be repeated in the other.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // The base setter runs first, so the getter below already returns the new value; a
                // null value leaves the editors showing the previous type.
                base.CurType = value;

                if (CurType != null)
                {
                    area.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche];
                    spinEditIy.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy];
                    spinEditIz.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz];
                    spinEditIx.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It];
                    spinEditkappa.EditValue = CurType[Properties.Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa];
                    spinEditDp.EditValue = ((MaterialJoist)this.CurType).Dp;

                    comboBoxEditJoistType.SelectedIndex = ((MaterialJoist)this.CurType).JoistType;
                    comboBoxEditJoistType_SelectedIndexChanged(null, null);

                    comboBoxEditJoistType.SelectedIndex = 1; //nur arbitrary ist sinnvoll
                    comboBoxEditJoistType.Enabled = false;
                    comboBoxEditJoistType_SelectedIndexChanged(null, null);
                }
            }
        }


        /// <summary>
        /// Copies the combo index into the joist's JoistType. A null or non-joist CurType throws
        /// inside the try block and the exception is silently dropped.
        /// </summary>
        private void comboBoxEditJoistType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ((MaterialJoist)CurType).JoistType = comboBoxEditJoistType.SelectedIndex;
            }
            catch (Exception)
            {
            }
        }

        private void area_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CurType != null)
                    CurType[Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche] = Convert.ToDouble(area.EditValue);
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the info dialog modally; any failure while creating or showing it is ignored.
        /// </summary>
        private void buttonShortInfo_Click(object sender, EventArgs e)
        {
            try
            {
                (new SupportRigidInfoForm()).ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern as the area handler, but writes the Iy key.
        /// </summary>
        private void spinEditIy_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CurType != null)
                    CurType[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy] = Convert.ToDouble(spinEditIy.EditValue);
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same pattern, writing the Iz key.
        /// </summary>
        private void spinEditIz_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CurType != null)
                    CurType[Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz] = Convert.ToDouble(spinEditIz.EditValue);
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same pattern; this editor's value is written under the torsion key It.
        /// </summary>
        private void spinEditIx_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CurType != null)
                    CurType[Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It] = Convert.ToDouble(spinEditIx.EditValue);
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same pattern, writing the kappa key.
        /// </summary>
        private void spinEditkappa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CurType != null)
                    CurType[Properties.Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa] = Convert.ToDouble(spinEditkappa.EditValue);
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Dp is an integer property, and Convert.ToInt32 on a decimal rounds half to even (2.5
        /// becomes 2, 3.5 becomes 4). The editor is already limited to whole numbers, so this
        /// rounding rarely applies.
        /// </summary>
        private void spinEditDp_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CurType != null)
                {
                    ((MaterialJoist)CurType).Dp = Convert.ToInt32(spinEditDp.EditValue);
                }
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
