namespace ZALRINIX 
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

	public class PointQuestionDialog : DevExpress.XtraEditors.XtraForm
	{
        /// <field>Required designer variable.</field>
        private System.ComponentModel.Container components = null;
        private DevExpress.XtraEditors.SimpleButton yes;
        private DevExpress.XtraEditors.SimpleButton no;
        private DevExpress.XtraEditors.SimpleButton showPoints;

        public PointQuestionDialog()
        {	
            InitializeComponent ();
            Global.SetScale(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointQuestionDialog));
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
            // PointQuestionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.showPoints);
            this.Controls.Add(this.no);
            this.Controls.Add(this.yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PointQuestionDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
	}
};
