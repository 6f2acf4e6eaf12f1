/*
 * Fixed help dialog with one resource-loaded picture and description; OK, also the Enter key's
 * accept button, returns DialogResult.OK.
 */
using System;

namespace ZALRINIX {
  public partial class OptimizationMovePointsHelpForm : DevExpress.XtraEditors.XtraForm {
    public OptimizationMovePointsHelpForm() {
      this.InitializeComponent();
      Global.SetScale(this);
      // Repeats the Zoom setting from InitializeComponent; any error is ignored.
      try {
        this.pictureEditDesc.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      } catch( Exception ) { }
    }
  }
}
