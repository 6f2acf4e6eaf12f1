/*
 * Shows an FE result control for a floor of a building in a window sized from that control. The
 * constructor builds the control from the given walls, supports and options and docks it to fill
 * the form. It then sets the form size from the control's own size, overriding whatever size
 * InitializeComponent applied from the resources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class ResultForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        public ResultForm(BuildingDINfe building, int floor, List<int> walls, List<int> supports, bool isWall, Norm norm, Options options, MineaKeyFile mkf)
        {
            InitializeComponent();
            Global.SetScale(this);
            try
            {
                int width = 0;
                int height = 0;

                // The norm argument must be a DIN4149_fe. Any other type throws here, and the
                // catch leaves the form empty at its designer size.
                DevExpress.XtraEditors.XtraUserControl feControl = new FE_ResultControl(building, floor, walls, supports, options, isWall, true, (DIN4149_fe)norm);
                // The size is read before Dock is set, because Fill makes the control follow the
                // form instead.
                width = feControl.Width;
                height = feControl.Height;
                Controls.Add(feControl);
                feControl.Dock = DockStyle.Fill;

                // Form size follows the control size one to one, plus a margin: a control 1433
                // wide gives 1473 + 20 = 1493, and one 1000 wide gives 1060. A control 839 high
                // gives a form 928 + 40 = 968 high.
                this.Width = 1473 - (1433 - width) + 20;
                this.Height = 928 - (839 - height) + 40;
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultForm));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ResultForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
