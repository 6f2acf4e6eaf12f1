namespace ZALRINIX
{
    partial class GL3DViewForm_v2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GL3DViewForm_v2));
            Drawing3DGL.BoundingBox boundingBox2 = new Drawing3DGL.BoundingBox();
            this.checkEditShowGrid = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowAxis = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlFloors = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditFloors = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditTransparency = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditRotate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWireframe = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowSlab = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowWalls = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowSupports = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonResetCamera = new DevExpress.XtraEditors.SimpleButton();
            this.glViewControl1 = new GLViewControl_v2();
            this.checkEditShowJoists = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowGrid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFloors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowWalls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSupports.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowJoists.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditShowGrid
            // 
            resources.ApplyResources(this.checkEditShowGrid, "checkEditShowGrid");
            this.checkEditShowGrid.Name = "checkEditShowGrid";
            this.checkEditShowGrid.Properties.Caption = resources.GetString("checkEditShowGrid.Properties.Caption");
            this.checkEditShowGrid.CheckedChanged += new System.EventHandler(this.checkEditShowGrid_CheckedChanged);
            // 
            // checkEditShowAxis
            // 
            resources.ApplyResources(this.checkEditShowAxis, "checkEditShowAxis");
            this.checkEditShowAxis.Name = "checkEditShowAxis";
            this.checkEditShowAxis.Properties.Caption = resources.GetString("checkEditShowAxis.Properties.Caption");
            this.checkEditShowAxis.CheckedChanged += new System.EventHandler(this.checkEditShowAxis_CheckedChanged);
            // 
            // labelControlFloors
            // 
            resources.ApplyResources(this.labelControlFloors, "labelControlFloors");
            this.labelControlFloors.Name = "labelControlFloors";
            // 
            // comboBoxEditFloors
            // 
            resources.ApplyResources(this.comboBoxEditFloors, "comboBoxEditFloors");
            this.comboBoxEditFloors.Name = "comboBoxEditFloors";
            this.comboBoxEditFloors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditFloors.Properties.Buttons"))))});
            this.comboBoxEditFloors.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditFloors.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFloors_SelectedIndexChanged);
            // 
            // checkEditTransparency
            // 
            resources.ApplyResources(this.checkEditTransparency, "checkEditTransparency");
            this.checkEditTransparency.Name = "checkEditTransparency";
            this.checkEditTransparency.Properties.Caption = resources.GetString("checkEditTransparency.Properties.Caption");
            this.checkEditTransparency.CheckedChanged += new System.EventHandler(this.checkEditTransparency_CheckedChanged);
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
            // checkEditShowSlab
            // 
            resources.ApplyResources(this.checkEditShowSlab, "checkEditShowSlab");
            this.checkEditShowSlab.Name = "checkEditShowSlab";
            this.checkEditShowSlab.Properties.Caption = resources.GetString("checkEditShowSlab.Properties.Caption");
            this.checkEditShowSlab.CheckedChanged += new System.EventHandler(this.checkEditShowSlab_CheckedChanged);
            // 
            // checkEditShowWalls
            // 
            resources.ApplyResources(this.checkEditShowWalls, "checkEditShowWalls");
            this.checkEditShowWalls.Name = "checkEditShowWalls";
            this.checkEditShowWalls.Properties.Caption = resources.GetString("checkEditShowWalls.Properties.Caption");
            this.checkEditShowWalls.CheckedChanged += new System.EventHandler(this.checkEditShowWalls_CheckedChanged);
            // 
            // checkEditShowSupports
            // 
            resources.ApplyResources(this.checkEditShowSupports, "checkEditShowSupports");
            this.checkEditShowSupports.Name = "checkEditShowSupports";
            this.checkEditShowSupports.Properties.Caption = resources.GetString("checkEditShowSupports.Properties.Caption");
            this.checkEditShowSupports.CheckedChanged += new System.EventHandler(this.checkEditShowSupports_CheckedChanged);
            // 
            // simpleButtonResetCamera
            // 
            resources.ApplyResources(this.simpleButtonResetCamera, "simpleButtonResetCamera");
            this.simpleButtonResetCamera.Name = "simpleButtonResetCamera";
            this.simpleButtonResetCamera.Click += new System.EventHandler(this.simpleButtonResetCamera_Click);
            // 
            // glViewControl1
            // 
            resources.ApplyResources(this.glViewControl1, "glViewControl1");
            this.glViewControl1.BackColor = System.Drawing.Color.Gainsboro;
            boundingBox2.Center = ((OpenTK.Vector3)(resources.GetObject("boundingBox2.Center")));
            boundingBox2.Vertices = ((System.Collections.Generic.List<OpenTK.Vector3>)(resources.GetObject("boundingBox2.Vertices")));
            this.glViewControl1.BoundingBox = boundingBox2;
            this.glViewControl1.ClearColor = System.Drawing.Color.White;
            this.glViewControl1.Floor = 0;
            this.glViewControl1.GridDist = 0.5F;
            this.glViewControl1.Name = "glViewControl1";
            this.glViewControl1.ShowSlab = true;
            this.glViewControl1.ShowSupport = true;
            this.glViewControl1.ShowWall = true;
            this.glViewControl1.Transparency = true;
            this.glViewControl1.ViewAxisPosition = new System.Drawing.Point(0, 0);
            this.glViewControl1.ViewAxisSizeInPixel = new System.Drawing.Point(120, 120);
            this.glViewControl1.VSync = false;
            // 
            // checkEditShowJoists
            // 
            resources.ApplyResources(this.checkEditShowJoists, "checkEditShowJoists");
            this.checkEditShowJoists.Name = "checkEditShowJoists";
            this.checkEditShowJoists.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEditShowJoists.CheckedChanged += new System.EventHandler(this.checkEditShowJoists_CheckedChanged);
            // 
            // GL3DViewForm_v2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditShowJoists);
            this.Controls.Add(this.simpleButtonResetCamera);
            this.Controls.Add(this.checkEditShowSupports);
            this.Controls.Add(this.checkEditShowWalls);
            this.Controls.Add(this.checkEditShowSlab);
            this.Controls.Add(this.checkEditWireframe);
            this.Controls.Add(this.checkEditRotate);
            this.Controls.Add(this.checkEditTransparency);
            this.Controls.Add(this.comboBoxEditFloors);
            this.Controls.Add(this.labelControlFloors);
            this.Controls.Add(this.checkEditShowAxis);
            this.Controls.Add(this.checkEditShowGrid);
            this.Controls.Add(this.glViewControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("GL3DViewForm_v2.IconOptions.Icon")));
            this.Name = "GL3DViewForm_v2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GL3DViewForm_FormClosed);
            this.Shown += new System.EventHandler(this.GL3DViewForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowGrid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFloors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSlab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowWalls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSupports.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowJoists.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GLViewControl_v2 glViewControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditShowGrid;
        private DevExpress.XtraEditors.CheckEdit checkEditShowAxis;
        private DevExpress.XtraEditors.LabelControl labelControlFloors;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFloors;
        private DevExpress.XtraEditors.CheckEdit checkEditTransparency;
        private DevExpress.XtraEditors.CheckEdit checkEditRotate;
        private DevExpress.XtraEditors.CheckEdit checkEditWireframe;
        private DevExpress.XtraEditors.CheckEdit checkEditShowSlab;
        private DevExpress.XtraEditors.CheckEdit checkEditShowWalls;
        private DevExpress.XtraEditors.CheckEdit checkEditShowSupports;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetCamera;
        private DevExpress.XtraEditors.CheckEdit checkEditShowJoists;
    }
}
