namespace ZALRINIX
{
    partial class BaseEigenformViewer_v2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonScale;
        private DevExpress.XtraEditors.SpinEdit spinEditScale;
        private DevExpress.XtraEditors.LabelControl labelControlScale;
        private DevExpress.XtraEditors.LabelControl labelControlEigenform;
        private DevExpress.XtraEditors.CheckEdit checkEditViewFormed;
        private DevExpress.XtraEditors.CheckEdit checkEditViewDeformed;
        private DevExpress.XtraEditors.CheckEdit checkEditAnimate;
        private DevExpress.XtraEditors.CheckEdit checkEditRotate;
        private DevExpress.XtraEditors.CheckEdit checkEditWireframe;
        private DevExpress.XtraEditors.CheckEdit checkEditViewSupports;
        private DevExpress.XtraEditors.CheckEdit checkEditViewWalls;
        private DevExpress.XtraEditors.CheckEdit checkEditViewSlab;
        private DevExpress.XtraEditors.CheckEdit checkEditAxis;
        private DevExpress.XtraEditors.CheckEdit checkEditGrid;
        protected DevExpress.XtraEditors.PanelControl panelControlMain;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEigenform;
        private DevExpress.XtraEditors.CheckEdit checkEditTransparency;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetCamera;
        private DevExpress.XtraEditors.CheckEdit checkEditViewJoists;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseEigenformViewer_v2));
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
            this.checkEditViewJoists = new DevExpress.XtraEditors.CheckEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewJoists.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonScale
            // 
            resources.ApplyResources(this.simpleButtonScale, "simpleButtonScale");
            this.simpleButtonScale.Name = "simpleButtonScale";
            this.simpleButtonScale.Click += new System.EventHandler(this.simpleButtonScale_Click);
            // 
            // spinEditScale
            // 
            resources.ApplyResources(this.spinEditScale, "spinEditScale");
            this.spinEditScale.Name = "spinEditScale";
            this.spinEditScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControlScale
            // 
            resources.ApplyResources(this.labelControlScale, "labelControlScale");
            this.labelControlScale.Name = "labelControlScale";
            // 
            // comboBoxEditEigenform
            // 
            resources.ApplyResources(this.comboBoxEditEigenform, "comboBoxEditEigenform");
            this.comboBoxEditEigenform.Name = "comboBoxEditEigenform";
            this.comboBoxEditEigenform.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditEigenform.Properties.Buttons"))))});
            this.comboBoxEditEigenform.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditEigenform.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEigenform_SelectedIndexChanged);
            // 
            // labelControlEigenform
            // 
            resources.ApplyResources(this.labelControlEigenform, "labelControlEigenform");
            this.labelControlEigenform.Name = "labelControlEigenform";
            // 
            // checkEditViewFormed
            // 
            resources.ApplyResources(this.checkEditViewFormed, "checkEditViewFormed");
            this.checkEditViewFormed.Name = "checkEditViewFormed";
            this.checkEditViewFormed.Properties.Caption = resources.GetString("checkEditViewFormed.Properties.Caption");
            this.checkEditViewFormed.CheckedChanged += new System.EventHandler(this.checkEditViewFormed_CheckedChanged);
            // 
            // checkEditViewDeformed
            // 
            resources.ApplyResources(this.checkEditViewDeformed, "checkEditViewDeformed");
            this.checkEditViewDeformed.Name = "checkEditViewDeformed";
            this.checkEditViewDeformed.Properties.Caption = resources.GetString("checkEditViewDeformed.Properties.Caption");
            this.checkEditViewDeformed.CheckedChanged += new System.EventHandler(this.checkEditViewDeformed_CheckedChanged);
            // 
            // checkEditAnimate
            // 
            resources.ApplyResources(this.checkEditAnimate, "checkEditAnimate");
            this.checkEditAnimate.Name = "checkEditAnimate";
            this.checkEditAnimate.Properties.Caption = resources.GetString("checkEditAnimate.Properties.Caption");
            this.checkEditAnimate.CheckedChanged += new System.EventHandler(this.checkEditAnimate_CheckedChanged);
            // 
            // checkEditRotate
            // 
            resources.ApplyResources(this.checkEditRotate, "checkEditRotate");
            this.checkEditRotate.Name = "checkEditRotate";
            this.checkEditRotate.Properties.Caption = resources.GetString("checkEditRotate.Properties.Caption");
            this.checkEditRotate.CheckedChanged += new System.EventHandler(this.checkEditRotate_CheckedChanged);
            // 
            // checkEditWireframe
            // 
            resources.ApplyResources(this.checkEditWireframe, "checkEditWireframe");
            this.checkEditWireframe.Name = "checkEditWireframe";
            this.checkEditWireframe.Properties.Caption = resources.GetString("checkEditWireframe.Properties.Caption");
            this.checkEditWireframe.CheckedChanged += new System.EventHandler(this.checkEditWireframe_CheckedChanged);
            // 
            // checkEditViewSupports
            // 
            resources.ApplyResources(this.checkEditViewSupports, "checkEditViewSupports");
            this.checkEditViewSupports.Name = "checkEditViewSupports";
            this.checkEditViewSupports.Properties.Caption = resources.GetString("checkEditViewSupports.Properties.Caption");
            this.checkEditViewSupports.CheckedChanged += new System.EventHandler(this.checkEditViewSupports_CheckedChanged);
            // 
            // checkEditViewWalls
            // 
            resources.ApplyResources(this.checkEditViewWalls, "checkEditViewWalls");
            this.checkEditViewWalls.Name = "checkEditViewWalls";
            this.checkEditViewWalls.Properties.Caption = resources.GetString("checkEditViewWalls.Properties.Caption");
            this.checkEditViewWalls.CheckedChanged += new System.EventHandler(this.checkEditViewWalls_CheckedChanged);
            // 
            // checkEditViewSlab
            // 
            resources.ApplyResources(this.checkEditViewSlab, "checkEditViewSlab");
            this.checkEditViewSlab.Name = "checkEditViewSlab";
            this.checkEditViewSlab.Properties.Caption = resources.GetString("checkEditViewSlab.Properties.Caption");
            this.checkEditViewSlab.CheckedChanged += new System.EventHandler(this.checkEditViewSlab_CheckedChanged);
            // 
            // checkEditAxis
            // 
            resources.ApplyResources(this.checkEditAxis, "checkEditAxis");
            this.checkEditAxis.Name = "checkEditAxis";
            this.checkEditAxis.Properties.Caption = resources.GetString("checkEditAxis.Properties.Caption");
            this.checkEditAxis.CheckedChanged += new System.EventHandler(this.checkEditAxis_CheckedChanged);
            // 
            // checkEditGrid
            // 
            resources.ApplyResources(this.checkEditGrid, "checkEditGrid");
            this.checkEditGrid.Name = "checkEditGrid";
            this.checkEditGrid.Properties.Caption = resources.GetString("checkEditGrid.Properties.Caption");
            this.checkEditGrid.CheckedChanged += new System.EventHandler(this.checkEditGrid_CheckedChanged);
            // 
            // panelControlMain
            // 
            resources.ApplyResources(this.panelControlMain, "panelControlMain");
            this.panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlMain.Name = "panelControlMain";
            // 
            // checkEditTransparency
            // 
            resources.ApplyResources(this.checkEditTransparency, "checkEditTransparency");
            this.checkEditTransparency.Name = "checkEditTransparency";
            this.checkEditTransparency.Properties.Caption = resources.GetString("checkEditTransparency.Properties.Caption");
            this.checkEditTransparency.CheckedChanged += new System.EventHandler(this.checkEditTransparency_CheckedChanged);
            // 
            // simpleButtonResetCamera
            // 
            resources.ApplyResources(this.simpleButtonResetCamera, "simpleButtonResetCamera");
            this.simpleButtonResetCamera.Name = "simpleButtonResetCamera";
            this.simpleButtonResetCamera.Click += new System.EventHandler(this.simpleButtonResetCamera_Click);
            // 
            // checkEditViewJoists
            // 
            resources.ApplyResources(this.checkEditViewJoists, "checkEditViewJoists");
            this.checkEditViewJoists.Name = "checkEditViewJoists";
            this.checkEditViewJoists.Properties.Caption = resources.GetString("checkEditViewJoists.Properties.Caption");
            this.checkEditViewJoists.CheckedChanged += new System.EventHandler(this.checkEditViewJoists_CheckedChanged);
            // 
            // BaseEigenformViewer_v2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditViewJoists);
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
            this.Name = "BaseEigenformViewer_v2";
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
            ((System.ComponentModel.ISupportInitialize)(this.checkEditViewJoists.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
