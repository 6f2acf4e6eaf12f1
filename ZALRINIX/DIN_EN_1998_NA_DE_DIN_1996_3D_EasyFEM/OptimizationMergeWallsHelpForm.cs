/*
 * Help dialog with a resource-loaded description and two tabbed pictures, for length change and
 * for none; OK returns DialogResult.OK.
 */
using System;

namespace ZALRINIX {
  public partial class OptimizationMergeWallsHelpForm : DevExpress.XtraEditors.XtraForm {
    public OptimizationMergeWallsHelpForm() {
      this.InitializeComponent();
      // Runs after InitializeComponent, so every control already exists when it runs.
      Global.SetScale(this);
      try {
        pictureEditDescLengthChange.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
        pictureEditDescNoLengthChange.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      } catch( Exception ) { }
    }
  }
}
