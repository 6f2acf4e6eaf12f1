namespace ZALRINIX
{
    partial class ForceGradientPaintControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForceGradientPaintControl));
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.contextMenuStripSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.trackBarControlM = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlQ = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlN = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlN = new DevExpress.XtraEditors.LabelControl();
            this.labelControlQ = new DevExpress.XtraEditors.LabelControl();
            this.labelControlM = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.contextMenuStripSave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlN.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlMain
            // 
            resources.ApplyResources(this.panelControlMain, "panelControlMain");
            this.panelControlMain.ContextMenuStrip = this.contextMenuStripSave;
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.ForceGradientPaintControl_Paint);
            // 
            // contextMenuStripSave
            // 
            this.contextMenuStripSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStripSave.Name = "contextMenuStripSave";
            resources.ApplyResources(this.contextMenuStripSave, "contextMenuStripSave");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // trackBarControlM
            // 
            resources.ApplyResources(this.trackBarControlM, "trackBarControlM");
            this.trackBarControlM.Name = "trackBarControlM";
            this.trackBarControlM.Properties.Maximum = 100;
            this.trackBarControlM.Value = 100;
            this.trackBarControlM.EditValueChanged += new System.EventHandler(this.trackBarControlM_EditValueChanged);
            // 
            // trackBarControlQ
            // 
            resources.ApplyResources(this.trackBarControlQ, "trackBarControlQ");
            this.trackBarControlQ.Name = "trackBarControlQ";
            this.trackBarControlQ.Properties.Maximum = 100;
            this.trackBarControlQ.Value = 100;
            this.trackBarControlQ.EditValueChanged += new System.EventHandler(this.trackBarControlQ_EditValueChanged);
            // 
            // trackBarControlN
            // 
            resources.ApplyResources(this.trackBarControlN, "trackBarControlN");
            this.trackBarControlN.Name = "trackBarControlN";
            this.trackBarControlN.Properties.Maximum = 100;
            this.trackBarControlN.Value = 100;
            this.trackBarControlN.EditValueChanged += new System.EventHandler(this.trackBarControlN_EditValueChanged);
            // 
            // labelControlN
            // 
            resources.ApplyResources(this.labelControlN, "labelControlN");
            this.labelControlN.Name = "labelControlN";
            // 
            // labelControlQ
            // 
            resources.ApplyResources(this.labelControlQ, "labelControlQ");
            this.labelControlQ.Name = "labelControlQ";
            // 
            // labelControlM
            // 
            resources.ApplyResources(this.labelControlM, "labelControlM");
            this.labelControlM.Name = "labelControlM";
            // 
            // ForceGradientPaintControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlM);
            this.Controls.Add(this.labelControlQ);
            this.Controls.Add(this.labelControlN);
            this.Controls.Add(this.trackBarControlN);
            this.Controls.Add(this.trackBarControlQ);
            this.Controls.Add(this.trackBarControlM);
            this.Controls.Add(this.panelControlMain);
            this.DoubleBuffered = true;
            this.Name = "ForceGradientPaintControl";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.contextMenuStripSave.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlMain;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlM;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlQ;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlN;
        private DevExpress.XtraEditors.LabelControl labelControlN;
        private DevExpress.XtraEditors.LabelControl labelControlQ;
        private DevExpress.XtraEditors.LabelControl labelControlM;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    }
}
