/*
 * Edit panel that binds the Area value of a MaterialSupport to the spin editor area, building on
 * Material_EditControl. The value is loaded into the editor by the constructor or the CurType
 * setter, and each edit writes it back through area_EditValueChanged. curType must be a
 * MaterialSupport, otherwise the casts fail.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class MaterialSupport_EditControl : Material_EditControl
    {
        public MaterialSupport_EditControl() : base()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialSupport_EditControl(MaterialSupport selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // The base constructor has already set curType from selectedType, and it may be null,
            // so the editor is filled only when an object exists.
            if (curType != null)
                this.area.EditValue = ((MaterialSupport)curType).Area;
        }

        public override MType CurType
        {
            get => base.CurType;
            set
            {
                // The base setter runs first so that curType already refers to the new object when
                // its Area is copied into the editor.
                base.CurType = value;
                if (curType != null)
                    this.area.EditValue = ((MaterialSupport)curType).Area;
            }
        }

        private void area_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                    ((MaterialSupport)curType).Area = Convert.ToDouble(area.EditValue);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
