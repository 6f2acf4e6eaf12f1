namespace ZALRINIX
{
    partial class DimensioningPaintControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimensioningPaintControl));
            this.panelScale = new System.Windows.Forms.Panel();
            this.panelDraw = new System.Windows.Forms.Panel();
            this.labelControlUnit = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStripSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bildSpeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScale
            // 
            resources.ApplyResources(this.panelScale, "panelScale");
            this.panelScale.Name = "panelScale";
            this.panelScale.Paint += new System.Windows.Forms.PaintEventHandler(this.panelScale_Paint);
            // 
            // panelDraw
            // 
            resources.ApplyResources(this.panelDraw, "panelDraw");
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
            this.panelDraw.Resize += new System.EventHandler(this.panelDraw_Resize);
            // 
            // labelControlUnit
            // 
            resources.ApplyResources(this.labelControlUnit, "labelControlUnit");
            this.labelControlUnit.Name = "labelControlUnit";
            // 
            // contextMenuStripSave
            // 
            this.contextMenuStripSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bildSpeichernToolStripMenuItem,
            this.kopierenToolStripMenuItem});
            this.contextMenuStripSave.Name = "contextMenuStripSave";
            resources.ApplyResources(this.contextMenuStripSave, "contextMenuStripSave");
            // 
            // bildSpeichernToolStripMenuItem
            // 
            this.bildSpeichernToolStripMenuItem.Name = "bildSpeichernToolStripMenuItem";
            resources.ApplyResources(this.bildSpeichernToolStripMenuItem, "bildSpeichernToolStripMenuItem");
            this.bildSpeichernToolStripMenuItem.Click += new System.EventHandler(this.bildSpeichernToolStripMenuItem_Click);
            // 
            // kopierenToolStripMenuItem
            // 
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            resources.ApplyResources(this.kopierenToolStripMenuItem, "kopierenToolStripMenuItem");
            this.kopierenToolStripMenuItem.Click += new System.EventHandler(this.kopierenToolStripMenuItem_Click);
            // 
            // DimensioningPaintControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.contextMenuStripSave;
            this.Controls.Add(this.labelControlUnit);
            this.Controls.Add(this.panelScale);
            this.Controls.Add(this.panelDraw);
            this.Name = "DimensioningPaintControl";
            this.contextMenuStripSave.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelScale;
        private System.Windows.Forms.Panel panelDraw;
        private DevExpress.XtraEditors.LabelControl labelControlUnit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSave;
        private System.Windows.Forms.ToolStripMenuItem bildSpeichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem;
    }
}
