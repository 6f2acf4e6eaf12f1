using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ZALRINIX
{
    partial class BaseEigenformViewer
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

        #region Code vom Komponenten-Designer generiert

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonScale = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditScale = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScale = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditEigenform = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlEigenform = new DevExpress.XtraEditors.LabelControl();
            this.checkEditViewFormed = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditViewDeformed = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAnimate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditRotate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWireframe = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditViewSupports = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditViewWalls = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditViewSlab = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAxis = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditGrid = new DevExpress.XtraEditors.CheckEdit();
            this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
            this.checkEditTransparency = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonResetCamera = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEigenform.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewFormed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewDeformed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnimate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewSupports.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewWalls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGrid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonScale
            // 
            this.simpleButtonScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonScale.Location = new System.Drawing.Point(606, 368);
            this.simpleButtonScale.Name = "simpleButtonScale";
            this.simpleButtonScale.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonScale.TabIndex = 36;
            this.simpleButtonScale.Text = "Skalieren";
            this.simpleButtonScale.Click += new System.EventHandler(this.simpleButtonScale_Click);
            // 
            // spinEditScale
            // 
            this.spinEditScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spinEditScale.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditScale.Location = new System.Drawing.Point(604, 342);
            this.spinEditScale.Name = "spinEditScale";
            this.spinEditScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton()});
            this.spinEditScale.Size = new System.Drawing.Size(180, 20);
            this.spinEditScale.TabIndex = 35;
            // 
            // labelControlScale
            // 
            this.labelControlScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlScale.Location = new System.Drawing.Point(606, 323);
            this.labelControlScale.Name = "labelControlScale";
            this.labelControlScale.Size = new System.Drawing.Size(53, 13);
            this.labelControlScale.TabIndex = 34;
            this.labelControlScale.Text = "Skalierung:";
            // 
            // comboBoxEditEigenform
            // 
            this.comboBoxEditEigenform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditEigenform.Location = new System.Drawing.Point(604, 297);
            this.comboBoxEditEigenform.Name = "comboBoxEditEigenform";
            this.comboBoxEditEigenform.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditEigenform.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditEigenform.Size = new System.Drawing.Size(180, 20);
            this.comboBoxEditEigenform.TabIndex = 33;
            this.comboBoxEditEigenform.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEigenform_SelectedIndexChanged);
            // 
            // labelControlEigenform
            // 
            this.labelControlEigenform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlEigenform.Location = new System.Drawing.Point(606, 278);
            this.labelControlEigenform.Name = "labelControlEigenform";
            this.labelControlEigenform.Size = new System.Drawing.Size(52, 13);
            this.labelControlEigenform.TabIndex = 32;
            this.labelControlEigenform.Text = "Eigenform:";
            // 
            // checkEditViewFormed
            // 
            this.checkEditViewFormed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditViewFormed.Location = new System.Drawing.Point(604, 253);
            this.checkEditViewFormed.Name = "checkEditViewFormed";
            this.checkEditViewFormed.Properties.Caption = "Unverformte Struktur anzeigen";
            this.checkEditViewFormed.Size = new System.Drawing.Size(180, 19);
            this.checkEditViewFormed.TabIndex = 31;
            this.checkEditViewFormed.CheckedChanged += new System.EventHandler(this.checkEditViewFormed_CheckedChanged);
            // 
            // checkEditViewDeformed
            // 
            this.checkEditViewDeformed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditViewDeformed.Location = new System.Drawing.Point(604, 228);
            this.checkEditViewDeformed.Name = "checkEditViewDeformed";
            this.checkEditViewDeformed.Properties.Caption = "Verformte Struktur anzeigen";
            this.checkEditViewDeformed.Size = new System.Drawing.Size(180, 19);
            this.checkEditViewDeformed.TabIndex = 30;
            this.checkEditViewDeformed.CheckedChanged += new System.EventHandler(this.checkEditViewDeformed_CheckedChanged);
            // 
            // checkEditAnimate
            // 
            this.checkEditAnimate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditAnimate.Location = new System.Drawing.Point(604, 203);
            this.checkEditAnimate.Name = "checkEditAnimate";
            this.checkEditAnimate.Properties.Caption = "Animiert";
            this.checkEditAnimate.Size = new System.Drawing.Size(180, 19);
            this.checkEditAnimate.TabIndex = 29;
            this.checkEditAnimate.CheckedChanged += new System.EventHandler(this.checkEditAnimate_CheckedChanged);
            // 
            // checkEditRotate
            // 
            this.checkEditRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditRotate.Location = new System.Drawing.Point(604, 178);
            this.checkEditRotate.Name = "checkEditRotate";
            this.checkEditRotate.Properties.Caption = "Rotierend";
            this.checkEditRotate.Size = new System.Drawing.Size(180, 19);
            this.checkEditRotate.TabIndex = 28;
            this.checkEditRotate.CheckedChanged += new System.EventHandler(this.checkEditRotate_CheckedChanged);
            // 
            // checkEditWireframe
            // 
            this.checkEditWireframe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditWireframe.Location = new System.Drawing.Point(604, 128);
            this.checkEditWireframe.Name = "checkEditWireframe";
            this.checkEditWireframe.Properties.Caption = "Wireframemodus";
            this.checkEditWireframe.Size = new System.Drawing.Size(180, 19);
            this.checkEditWireframe.TabIndex = 27;
            this.checkEditWireframe.CheckedChanged += new System.EventHandler(this.checkEditWireframe_CheckedChanged);
            // 
            // checkEditViewSupports
            // 
            this.checkEditViewSupports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditViewSupports.Location = new System.Drawing.Point(604, 103);
            this.checkEditViewSupports.Name = "checkEditViewSupports";
            this.checkEditViewSupports.Properties.Caption = "Stützen anzeigen";
            this.checkEditViewSupports.Size = new System.Drawing.Size(180, 19);
            this.checkEditViewSupports.TabIndex = 26;
            this.checkEditViewSupports.CheckedChanged += new System.EventHandler(this.checkEditViewSupports_CheckedChanged);
            // 
            // checkEditViewWalls
            // 
            this.checkEditViewWalls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditViewWalls.Location = new System.Drawing.Point(604, 78);
            this.checkEditViewWalls.Name = "checkEditViewWalls";
            this.checkEditViewWalls.Properties.Caption = "Wände anzeigen";
            this.checkEditViewWalls.Size = new System.Drawing.Size(180, 19);
            this.checkEditViewWalls.TabIndex = 25;
            this.checkEditViewWalls.CheckedChanged += new System.EventHandler(this.checkEditViewWalls_CheckedChanged);
            // 
            // checkEditViewSlab
            // 
            this.checkEditViewSlab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditViewSlab.Location = new System.Drawing.Point(604, 53);
            this.checkEditViewSlab.Name = "checkEditViewSlab";
            this.checkEditViewSlab.Properties.Caption = "Decken anzeigen";
            this.checkEditViewSlab.Size = new System.Drawing.Size(180, 19);
            this.checkEditViewSlab.TabIndex = 24;
            this.checkEditViewSlab.CheckedChanged += new System.EventHandler(this.checkEditViewSlab_CheckedChanged);
            // 
            // checkEditAxis
            // 
            this.checkEditAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditAxis.Location = new System.Drawing.Point(604, 28);
            this.checkEditAxis.Name = "checkEditAxis";
            this.checkEditAxis.Properties.Caption = "Drehachsen anzeigen";
            this.checkEditAxis.Size = new System.Drawing.Size(180, 19);
            this.checkEditAxis.TabIndex = 92;
            this.checkEditAxis.CheckedChanged += new System.EventHandler(this.checkEditAxis_CheckedChanged);
            // 
            // checkEditGrid
            // 
            this.checkEditGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditGrid.Location = new System.Drawing.Point(604, 3);
            this.checkEditGrid.Name = "checkEditGrid";
            this.checkEditGrid.Properties.Caption = "Grid anzeigen";
            this.checkEditGrid.Size = new System.Drawing.Size(180, 19);
            this.checkEditGrid.TabIndex = 91;
            this.checkEditGrid.CheckedChanged += new System.EventHandler(this.checkEditGrid_CheckedChanged);
            // 
            // panelControlMain
            // 
            this.panelControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMain.Location = new System.Drawing.Point(3, 3);
            this.panelControlMain.Name = "panelControlMain";
            this.panelControlMain.Size = new System.Drawing.Size(595, 443);
            this.panelControlMain.TabIndex = 93;
            // 
            // checkEditTransparency
            // 
            this.checkEditTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditTransparency.Location = new System.Drawing.Point(604, 153);
            this.checkEditTransparency.Name = "checkEditTransparency";
            this.checkEditTransparency.Properties.Caption = "Transparenz";
            this.checkEditTransparency.Size = new System.Drawing.Size(180, 19);
            this.checkEditTransparency.TabIndex = 94;
            this.checkEditTransparency.CheckedChanged += new System.EventHandler(this.checkEditTransparency_CheckedChanged);
            // 
            // simpleButtonResetCamera
            // 
            this.simpleButtonResetCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonResetCamera.Location = new System.Drawing.Point(606, 397);
            this.simpleButtonResetCamera.Name = "simpleButtonResetCamera";
            this.simpleButtonResetCamera.Size = new System.Drawing.Size(143, 23);
            this.simpleButtonResetCamera.TabIndex = 98;
            this.simpleButtonResetCamera.Text = "Kamera Reset";
            this.simpleButtonResetCamera.Click += new System.EventHandler(this.simpleButtonResetCamera_Click);
            // 
            // BaseEigenformViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonResetCamera);
            this.Controls.Add(this.checkEditTransparency);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.checkEditAxis);
            this.Controls.Add(this.checkEditGrid);
            this.Controls.Add(this.simpleButtonScale);
            this.Controls.Add(this.spinEditScale);
            this.Controls.Add(this.labelControlScale);
            this.Controls.Add(this.comboBoxEditEigenform);
            this.Controls.Add(this.labelControlEigenform);
            this.Controls.Add(this.checkEditViewFormed);
            this.Controls.Add(this.checkEditViewDeformed);
            this.Controls.Add(this.checkEditAnimate);
            this.Controls.Add(this.checkEditRotate);
            this.Controls.Add(this.checkEditWireframe);
            this.Controls.Add(this.checkEditViewSupports);
            this.Controls.Add(this.checkEditViewWalls);
            this.Controls.Add(this.checkEditViewSlab);
            this.Name = "BaseEigenformViewer";
            this.Size = new System.Drawing.Size(787, 449);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEigenform.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewFormed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewDeformed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnimate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewSupports.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewWalls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewSlab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGrid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SimpleButton simpleButtonScale;
        private SpinEdit spinEditScale;
        private LabelControl labelControlScale;
        private LabelControl labelControlEigenform;
        private CheckEdit checkEditViewFormed;
        private CheckEdit checkEditViewDeformed;
        private CheckEdit checkEditAnimate;
        private CheckEdit checkEditRotate;
        private CheckEdit checkEditWireframe;
        private CheckEdit checkEditViewSupports;
        private CheckEdit checkEditViewWalls;
        private CheckEdit checkEditViewSlab;
        private CheckEdit checkEditAxis;
        private CheckEdit checkEditGrid;
        protected PanelControl panelControlMain;
        protected ComboBoxEdit comboBoxEditEigenform;
        private CheckEdit checkEditTransparency;
        private SimpleButton simpleButtonResetCamera;
    }
}
