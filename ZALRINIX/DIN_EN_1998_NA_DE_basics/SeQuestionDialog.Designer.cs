namespace ZALRINIX
{
    partial class SeQuestionDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeQuestionDialog));
            this.yes = new DevExpress.XtraEditors.SimpleButton();
            this.no = new DevExpress.XtraEditors.SimpleButton();
            this.showPoints = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // yes
            // 
            resources.ApplyResources(this.yes, "yes");
            this.yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yes.Name = "yes";
            // 
            // no
            // 
            resources.ApplyResources(this.no, "no");
            this.no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.no.Name = "no";
            // 
            // showPoints
            // 
            resources.ApplyResources(this.showPoints, "showPoints");
            this.showPoints.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.showPoints.Name = "showPoints";
            // 
            // SeQuestionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.showPoints);
            this.Controls.Add(this.no);
            this.Controls.Add(this.yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SeQuestionDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton yes;
        private DevExpress.XtraEditors.SimpleButton no;
        private DevExpress.XtraEditors.SimpleButton showPoints;
    }
}
