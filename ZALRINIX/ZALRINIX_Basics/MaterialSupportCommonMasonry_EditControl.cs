/*
 * Edit panel for masonry material supports that adds editors for brick type, stone strength,
 * mortar and butt-joint mortaring to the base support panel. The parameterized constructor and the
 * CurType setter copy the values of the MaterialSupportCommonMasonry in curType into these
 * editors. Each editor's change handler writes its value back into that same object, so editors
 * and object stay in step. While curType is null the handlers do nothing, and any exception they
 * raise is shown in an error message box instead of leaving the event.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class MaterialSupportCommonMasonry_EditControl : MaterialSupport_EditControl
    {
        public MaterialSupportCommonMasonry_EditControl()
        {
            InitializeComponent();
            // Scaling runs after InitializeComponent so it reaches the controls created there.
            Global.SetScale(this);
        }

        public MaterialSupportCommonMasonry_EditControl(MaterialSupportCommonMasonry selectedType,
                                                        Norm usedNorm) :
            base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);


            // With a null curType the editors keep their designer defaults.
            if (curType != null)
            {
                // Assigning the editors raises their change handlers, which write the same values
                // straight back into curType.
                brickType.EditValue = ((MaterialSupportCommonMasonry)curType).BrickType;
                stoneStrengthSpin.EditValue = ((MaterialSupportCommonMasonry)curType).Stonestrength;
                mortar.EditValue = ((MaterialSupportCommonMasonry)curType).Mortar;
                jointMortared.Checked = ((MaterialSupportCommonMasonry)curType).ButtJointMortared;
            }
        }

        public override MType CurType
        {
            get
            {
                return base.CurType;
            }

            set
            {
                // The base setter runs first, so the handlers raised by the assignments below
                // write into the new object rather than the previous one.
                base.CurType = value;

                if (curType != null)
                {
                    brickType.EditValue = ((MaterialSupportCommonMasonry)curType).BrickType;
                    stoneStrengthSpin.EditValue = ((MaterialSupportCommonMasonry)curType).Stonestrength;
                    mortar.EditValue = ((MaterialSupportCommonMasonry)curType).Mortar;
                    jointMortared.Checked = ((MaterialSupportCommonMasonry)curType).ButtJointMortared;
                }
            }
        }

        private void brickType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue makes ToString() throw; the catch shows the message, and the
                // stored brick type stays as it was.
                if (curType != null)
                {
                    ((MaterialSupportCommonMasonry)curType).BrickType = brickType.EditValue.ToString();
                }
            }
            catch (System.Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Steindruckfestigkeit für Mauerwerk geändert
        /// </summary>
        private void stoneStrengthSpin_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The designer sets this spin to whole numbers up to 60. Convert.ToInt32 turns a
                // null value into 0, so a cleared field stores 0.
                if (curType != null)
                {
                    ((MaterialSupportCommonMasonry)curType).Stonestrength = Convert.ToInt32(stoneStrengthSpin.EditValue);
                }
            }
            catch (System.Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mauerwerkmörtel geändert
        /// </summary>
        private void mortar_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialSupportCommonMasonry)curType).Mortar = mortar.EditValue.ToString();
                }
            }
            catch (System.Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stoßfuge vollfugig vermörtelt
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialSupportCommonMasonry)curType).ButtJointMortared = jointMortared.Checked;
                }
            }
            catch (System.Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
