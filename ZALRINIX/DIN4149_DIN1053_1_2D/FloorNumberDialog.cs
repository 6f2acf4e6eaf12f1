/*
 * Floor-count dialog built on simpleFloorNumberDialog. It adds five labels whose text and layout
 * come from resources, and fills the inherited inputs from the constructor arguments.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace ZALRINIX
{
    public class FloorNumberDialog : ZALRINIX.simpleFloorNumberDialog
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;

        /// <summary>
        /// nof becomes the value of numberOfFloors and sfp the check state of floorsIdentical.
        /// Global.SetScale runs after InitializeComponent, so the controls already exist.
        /// </summary>
        public FloorNumberDialog(int nof, bool sfp)
        {
            InitializeComponent();
            Global.SetScale(this);
            numberOfFloors.EditValue = nof;
            floorsIdentical.Checked = sfp;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorNumberDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfFloors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorsIdentical.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            // 
            // numberOfFloors
            // 
            resources.ApplyResources(this.numberOfFloors, "numberOfFloors");
            this.numberOfFloors.Properties.Mask.EditMask = resources.GetString("numberOfFloors.Properties.Mask.EditMask");
            // 
            // floorsIdentical
            // 
            resources.ApplyResources(this.floorsIdentical, "floorsIdentical");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // FloorNumberDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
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
        #endregion


    }
}
