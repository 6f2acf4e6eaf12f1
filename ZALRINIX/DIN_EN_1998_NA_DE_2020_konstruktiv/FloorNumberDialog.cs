/*
 * Adds five labels to the floor-number dialog and prefills the floor count (nof) and the
 * identical-floors checkbox (sfp) from the caller's values.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace ZALRINIX {
    public partial class FloorNumberDialog : ZALRINIX.simpleFloorNumberDialog {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Disposed by the designer file's Dispose override, only when disposing is true and it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public FloorNumberDialog(int nof,bool sfp) {
            InitializeComponent();
            Global.SetScale(this);
            numberOfFloors.EditValue = nof;
            floorsIdentical.Checked = sfp;
        }
    }
}	
