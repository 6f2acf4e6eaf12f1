using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX {
    partial class FloorNumberDialog : ZALRINIX.simpleFloorNumberDialog {
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof( ZALRINIX.FloorNumberDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.numberOfFloors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorsIdentical.Properties)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.cancel, "cancel");
            resources.ApplyResources(this.ok, "ok");
            resources.ApplyResources(this.label6, "label6");
            resources.ApplyResources(this.numberOfFloors, "numberOfFloors");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this.numberOfFloors.Properties)).Mask.EditMask = resources.GetString("numberOfFloors.Properties.Mask.EditMask");
            resources.ApplyResources(this.floorsIdentical, "floorsIdentical");
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            ((DevExpress.XtraEditors.BaseFormIconOptions)(this.IconOptions)).Icon = ((System.Drawing.Icon)(resources.GetObject("FloorNumberDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FloorNumberDialog";

            this.Controls.SetChildIndex(this.floorsIdentical, 0);
            this.Controls.SetChildIndex(this.ok, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.numberOfFloors, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label4, 0);

            ((System.ComponentModel.ISupportInitialize)(this.numberOfFloors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorsIdentical.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}	
