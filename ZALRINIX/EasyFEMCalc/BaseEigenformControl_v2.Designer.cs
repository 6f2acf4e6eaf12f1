namespace ZALRINIX
{
    partial class BaseEigenformControl_v2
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseEigenformControl_v2));
            this.SuspendLayout();
            // 
            // BaseEigenformControl_v2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseEigenformControl_v2";
            this.Transparency = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
