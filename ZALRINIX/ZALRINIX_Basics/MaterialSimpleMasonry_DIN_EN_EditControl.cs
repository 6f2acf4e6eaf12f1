/*
 * Edit control for MaterialSimpleMasonry_DIN_EN that adds a brick-type combo box to the common
 * masonry editor and keeps it in step with the material's BrickTypeVal. The typed constructor and
 * the CurType setter both select the combo entry from the material and then call
 * comboBoxBrickType_SelectedIndexChanged directly, which writes the selection back. The handler
 * casts curType to MaterialSimpleMasonry_DIN_EN, so curType must hold that type.
 */
using DevExpress.XtraEditors;
using ZALRINIX.Properties;
using System;
using System.Windows.Forms;
using static ZALRINIX.Masonry_DefinitionsDIN_EN_v2;

namespace ZALRINIX
{
    public partial class MaterialSimpleMasonry_DIN_EN_EditControl : MaterialCommonMasonry_EditControl
    {
        /// <summary>
        /// Builds only the layout and the scaling; the combo list stays empty and no material is
        /// bound.
        /// </summary>
        public MaterialSimpleMasonry_DIN_EN_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialSimpleMasonry_DIN_EN_EditControl(MaterialSimpleMasonry_DIN_EN selectedType, Norm usedNorm) :base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Each combo entry is the Global.E2d result for a matComb material, in matComb order,
            // and the handler later reads the selected entry back as an EnumDesc.
            Global.InitEnumDesc(typeof(MaterialType_v2));
            foreach (var combType in matComb)
            {
                comboBoxBrickType.Properties.Items.Add(Global.E2d(combType.mat));
            }

            if(curType != null)
            {
                var brickTypd = ((MaterialSimpleMasonry_DIN_EN)curType).BrickTypeVal;
                comboBoxBrickType.SelectedItem = Global.E2d(brickTypd);
                // A none brick type clears the selection explicitly, so the combo shows no entry
                // instead of a stale one.
                if(brickTypd == MaterialType_v2.none)
                {
                    comboBoxBrickType.SelectedIndex = -1;
                }
                // Calling the handler directly performs the write-back even when the selection did
                // not change and no event fired; with index -1 it stores none.
                comboBoxBrickType_SelectedIndexChanged(null, null);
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
                // The base setter runs first, so curType already refers to the new material when
                // the combo is resynchronised below.
                base.CurType = value;
                if(curType != null)
                {
                    var brickTypd = ((MaterialSimpleMasonry_DIN_EN)curType).BrickTypeVal;
                    comboBoxBrickType.SelectedItem = Global.E2d(brickTypd);
                    if (brickTypd == MaterialType_v2.none)
                    {
                        comboBoxBrickType.SelectedIndex = -1;
                    }
                    comboBoxBrickType_SelectedIndexChanged(null, null);
                }
            }
        }

        private void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if(comboBoxBrickType.SelectedIndex != -1)
                    {
                        ((MaterialSimpleMasonry_DIN_EN)curType).BrickTypeVal = (MaterialType_v2) ((EnumDesc)comboBoxBrickType.SelectedItem).e;
                    }
                    else
                    {
                        ((MaterialSimpleMasonry_DIN_EN)curType).BrickTypeVal = MaterialType_v2.none;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as curType not being a MaterialSimpleMasonry_DIN_EN, is shown
                // in a message box instead of being propagated.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        private void EmodInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the information form modally; any exception it raises is ignored.
                EmodInfoForm emod = new EmodInfoForm();
                emod.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
    }
}
