namespace ZALRINIX
{
    partial class GL3DViewForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Drawing3DGL.BoundingBox boundingBox1 = new Drawing3DGL.BoundingBox();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GL3DViewForm));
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
            this.glViewControl1 = new ZALRINIX.GLViewControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowGrid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFloors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowWalls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowSupports.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditShowGrid
            // 
            this.checkEditShowGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditShowGrid.Location = new System.Drawing.Point(671, 12);
            this.checkEditShowGrid.Name = "checkEditShowGrid";
            this.checkEditShowGrid.Properties.Caption = "Zeige Grid";
            this.checkEditShowGrid.Size = new System.Drawing.Size(145, 19);
            this.checkEditShowGrid.TabIndex = 1;
            this.checkEditShowGrid.CheckedChanged += new System.EventHandler(this.checkEditShowGrid_CheckedChanged);
            // 
            // checkEditShowAxis
            // 
            this.checkEditShowAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditShowAxis.Location = new System.Drawing.Point(671, 37);
            this.checkEditShowAxis.Name = "checkEditShowAxis";
            this.checkEditShowAxis.Properties.Caption = "Zeige Drehachsen";
            this.checkEditShowAxis.Size = new System.Drawing.Size(145, 19);
            this.checkEditShowAxis.TabIndex = 2;
            this.checkEditShowAxis.CheckedChanged += new System.EventHandler(this.checkEditShowAxis_CheckedChanged);
            // 
            // labelControlFloors
            // 
            this.labelControlFloors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlFloors.Location = new System.Drawing.Point(671, 212);
            this.labelControlFloors.Name = "labelControlFloors";
            this.labelControlFloors.Size = new System.Drawing.Size(55, 13);
            this.labelControlFloors.TabIndex = 3;
            this.labelControlFloors.Text = "Stockwerke";
            // 
            // comboBoxEditFloors
            // 
            this.comboBoxEditFloors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditFloors.Location = new System.Drawing.Point(671, 231);
            this.comboBoxEditFloors.Name = "comboBoxEditFloors";
            this.comboBoxEditFloors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFloors.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFloors.Size = new System.Drawing.Size(143, 20);
            this.comboBoxEditFloors.TabIndex = 4;
            this.comboBoxEditFloors.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFloors_SelectedIndexChanged);
            // 
            // checkEditTransparency
            // 
            this.checkEditTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditTransparency.Location = new System.Drawing.Point(671, 62);
            this.checkEditTransparency.Name = "checkEditTransparency";
            this.checkEditTransparency.Properties.Caption = "Transparenz";
            this.checkEditTransparency.Size = new System.Drawing.Size(145, 19);
            this.checkEditTransparency.TabIndex = 5;
            this.checkEditTransparency.CheckedChanged += new System.EventHandler(this.checkEditTransparency_CheckedChanged);
            // 
            // checkEditRotate
            // 
            this.checkEditRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditRotate.Location = new System.Drawing.Point(671, 87);
            this.checkEditRotate.Name = "checkEditRotate";
            this.checkEditRotate.Properties.Caption = "Rotierend";
            this.checkEditRotate.Size = new System.Drawing.Size(145, 19);
            this.checkEditRotate.TabIndex = 6;
            this.checkEditRotate.CheckedChanged += new System.EventHandler(this.checkEditRotate_CheckedChanged);
            // 
            // checkEditWireframe
            // 
            this.checkEditWireframe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditWireframe.Location = new System.Drawing.Point(671, 112);
            this.checkEditWireframe.Name = "checkEditWireframe";
            this.checkEditWireframe.Properties.Caption = "Wireframe";
            this.checkEditWireframe.Size = new System.Drawing.Size(145, 19);
            this.checkEditWireframe.TabIndex = 7;
            this.checkEditWireframe.CheckedChanged += new System.EventHandler(this.checkEditWireframe_CheckedChanged);
            // 
            // checkEditShowSlab
            // 
            this.checkEditShowSlab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditShowSlab.Location = new System.Drawing.Point(671, 137);
            this.checkEditShowSlab.Name = "checkEditShowSlab";
            this.checkEditShowSlab.Properties.Caption = "Zeige Decken";
            this.checkEditShowSlab.Size = new System.Drawing.Size(145, 19);
            this.checkEditShowSlab.TabIndex = 8;
            this.checkEditShowSlab.CheckedChanged += new System.EventHandler(this.checkEditShowSlab_CheckedChanged);
            // 
            // checkEditShowWalls
            // 
            this.checkEditShowWalls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditShowWalls.Location = new System.Drawing.Point(671, 162);
            this.checkEditShowWalls.Name = "checkEditShowWalls";
            this.checkEditShowWalls.Properties.Caption = "Zeige Wände";
            this.checkEditShowWalls.Size = new System.Drawing.Size(145, 19);
            this.checkEditShowWalls.TabIndex = 9;
            this.checkEditShowWalls.CheckedChanged += new System.EventHandler(this.checkEditShowWalls_CheckedChanged);
            // 
            // checkEditShowSupports
            // 
            this.checkEditShowSupports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditShowSupports.Location = new System.Drawing.Point(671, 187);
            this.checkEditShowSupports.Name = "checkEditShowSupports";
            this.checkEditShowSupports.Properties.Caption = "Zeige Stützen";
            this.checkEditShowSupports.Size = new System.Drawing.Size(145, 19);
            this.checkEditShowSupports.TabIndex = 10;
            this.checkEditShowSupports.CheckedChanged += new System.EventHandler(this.checkEditShowSupports_CheckedChanged);
            // 
            // simpleButtonResetCamera
            // 
            this.simpleButtonResetCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonResetCamera.Location = new System.Drawing.Point(671, 257);
            this.simpleButtonResetCamera.Name = "simpleButtonResetCamera";
            this.simpleButtonResetCamera.Size = new System.Drawing.Size(143, 23);
            this.simpleButtonResetCamera.TabIndex = 11;
            this.simpleButtonResetCamera.Text = "Kamera Reset";
            this.simpleButtonResetCamera.Click += new System.EventHandler(this.simpleButtonResetCamera_Click);
            // 
            // glViewControl1
            // 
            this.glViewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.glViewControl1.BackColor = System.Drawing.Color.Gainsboro;
            this.glViewControl1.ClearColor = System.Drawing.Color.White;
            this.glViewControl1.Floor = 0;
            this.glViewControl1.GridDist = 0.5F;
            this.glViewControl1.Location = new System.Drawing.Point(12, 12);
            this.glViewControl1.Name = "glViewControl1";
            this.glViewControl1.ShowSlab = true;
            this.glViewControl1.ShowSupport = true;
            this.glViewControl1.ShowWall = true;
            this.glViewControl1.Size = new System.Drawing.Size(653, 581);
            this.glViewControl1.TabIndex = 0;
            this.glViewControl1.Transparency = false;
            this.glViewControl1.ViewAxisPosition = new System.Drawing.Point(0, 0);
            this.glViewControl1.ViewAxisSizeInPixel = new System.Drawing.Point(120, 120);
            this.glViewControl1.VSync = false;
            // 
            // GL3DViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 605);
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
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GL3DViewForm";
            this.Text = "3D-Ansicht";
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GLViewControl glViewControl1;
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
    }
}
