namespace ZALRINIX
{
    partial class MeshPaintForm
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshPaintForm));
            this.panelDraw = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEditFloor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFloor = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonZoomIn = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonZoomOut = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonResetZoom = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditDrawError = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditMinArea = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDraw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFloor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDrawError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMinArea.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDraw
            // 
            resources.ApplyResources(this.panelDraw, "panelDraw");
            this.panelDraw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
            this.panelDraw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseClick);
            this.panelDraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseDown);
            this.panelDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseMove);
            this.panelDraw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseUp);
            // 
            // comboBoxEditFloor
            // 
            resources.ApplyResources(this.comboBoxEditFloor, "comboBoxEditFloor");
            this.comboBoxEditFloor.Name = "comboBoxEditFloor";
            this.comboBoxEditFloor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditFloor.Properties.Buttons"))))});
            this.comboBoxEditFloor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFloor_SelectedIndexChanged);
            // 
            // labelControlFloor
            // 
            resources.ApplyResources(this.labelControlFloor, "labelControlFloor");
            this.labelControlFloor.Name = "labelControlFloor";
            // 
            // simpleButtonZoomIn
            // 
            resources.ApplyResources(this.simpleButtonZoomIn, "simpleButtonZoomIn");
            this.simpleButtonZoomIn.Name = "simpleButtonZoomIn";
            this.simpleButtonZoomIn.Click += new System.EventHandler(this.simpleButtonZoomIn_Click);
            // 
            // simpleButtonZoomOut
            // 
            resources.ApplyResources(this.simpleButtonZoomOut, "simpleButtonZoomOut");
            this.simpleButtonZoomOut.Name = "simpleButtonZoomOut";
            this.simpleButtonZoomOut.Click += new System.EventHandler(this.simpleButtonZoomOut_Click);
            // 
            // simpleButtonResetZoom
            // 
            resources.ApplyResources(this.simpleButtonResetZoom, "simpleButtonResetZoom");
            this.simpleButtonResetZoom.Name = "simpleButtonResetZoom";
            this.simpleButtonResetZoom.Click += new System.EventHandler(this.simpleButtonResetZoom_Click);
            // 
            // simpleButtonClose
            // 
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // checkEditDrawError
            // 
            resources.ApplyResources(this.checkEditDrawError, "checkEditDrawError");
            this.checkEditDrawError.Name = "checkEditDrawError";
            this.checkEditDrawError.Properties.Caption = resources.GetString("checkEditDrawError.Properties.Caption");
            this.checkEditDrawError.CheckedChanged += new System.EventHandler(this.checkEditDrawError_CheckedChanged);
            // 
            // spinEditMinArea
            // 
            resources.ApplyResources(this.spinEditMinArea, "spinEditMinArea");
            this.spinEditMinArea.Name = "spinEditMinArea";
            this.spinEditMinArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMinArea.EditValueChanged += new System.EventHandler(this.spinEditMinArea_EditValueChanged);
            // 
            // MeshPaintForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditMinArea);
            this.Controls.Add(this.checkEditDrawError);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonResetZoom);
            this.Controls.Add(this.simpleButtonZoomOut);
            this.Controls.Add(this.simpleButtonZoomIn);
            this.Controls.Add(this.labelControlFloor);
            this.Controls.Add(this.comboBoxEditFloor);
            this.Controls.Add(this.panelDraw);
            this.Name = "MeshPaintForm";
            this.Resize += new System.EventHandler(this.MeshPaintForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelDraw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFloor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDrawError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMinArea.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelDraw;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFloor;
        private DevExpress.XtraEditors.LabelControl labelControlFloor;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoomIn;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoomOut;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetZoom;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.CheckEdit checkEditDrawError;
        private DevExpress.XtraEditors.SpinEdit spinEditMinArea;
    }
}
