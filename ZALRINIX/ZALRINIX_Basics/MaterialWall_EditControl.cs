/*
 * Edit panel that binds the integer Width of a MaterialWall to the masonryWidth combo box,
 * building on Material_EditControl. The Width value is pushed into the combo when the constructor
 * or the CurType setter supplies an object. Choosing an item parses it back with Convert.ToInt32
 * in masonryWidth_EditValueChanged. curType must be a MaterialWall for the casts to succeed.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class MaterialWall_EditControl : Material_EditControl
    {
        public MaterialWall_EditControl() : base()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialWall_EditControl(MaterialWall selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // curType comes from the base constructor and may be null, in which case the combo
            // keeps its designer state.
            if (curType != null)
                this.masonryWidth.EditValue = ((MaterialWall)curType).Width;
        }

        public override MType CurType
        {
            get => base.CurType;
            set
            {
                // The base setter must run first so that curType points to the new wall before its
                // Width is shown.
                base.CurType = value;
                if (curType != null)
                    this.masonryWidth.EditValue = ((MaterialWall)curType).Width;
            }
        }

        private void masonryWidth_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws if the selected item text is not a whole number; the
                // catch reports this, or a failed cast, in a dialog, and Width then keeps its
                // previous value.
                if (curType != null)
                    ((MaterialWall)curType).Width = Convert.ToInt32(masonryWidth.EditValue);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
