namespace ZALRINIX
{
	partial class BaseVerformViewer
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
			this.panelScale = new System.Windows.Forms.Panel();
			this.labelControlUnit = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditResultType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlResultType = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditForceType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlForceType = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEigenform = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlLoadcaseType = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonScale = new DevExpress.XtraEditors.SimpleButton();
			this.spinEditScale = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlScale = new DevExpress.XtraEditors.LabelControl();
			this.checkEditViewFormed = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditViewDeformed = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditRotate = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditWireframe = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditViewSupports = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditViewWalls = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditViewSlab = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditGrid = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditAxis = new DevExpress.XtraEditors.CheckEdit();
			this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
			this.checkEditTransparency = new DevExpress.XtraEditors.CheckEdit();
			this.simpleButtonResetCamera = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditResultType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditForceType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEigenform.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewFormed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewDeformed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewSupports.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewWalls.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewSlab.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGrid.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAxis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelScale
			// 
			this.panelScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.panelScale.BackColor = System.Drawing.Color.White;
			this.panelScale.Location = new System.Drawing.Point(0, 5);
			this.panelScale.Name = "panelScale";
			this.panelScale.Size = new System.Drawing.Size(115, 494);
			this.panelScale.TabIndex = 70;
			this.panelScale.Paint += new System.Windows.Forms.PaintEventHandler(this.panelScale_Paint);
			// 
			// labelControlUnit
			// 
			this.labelControlUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelControlUnit.Location = new System.Drawing.Point(3, 505);
			this.labelControlUnit.Name = "labelControlUnit";
			this.labelControlUnit.Size = new System.Drawing.Size(24, 13);
			this.labelControlUnit.TabIndex = 71;
			this.labelControlUnit.Text = "[mm]";
			// 
			// comboBoxEditResultType
			// 
			this.comboBoxEditResultType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxEditResultType.Location = new System.Drawing.Point(557, 346);
			this.comboBoxEditResultType.Name = "comboBoxEditResultType";
			this.comboBoxEditResultType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditResultType.Properties.Items.AddRange(new object[] {
			"Statisch",
			"Dynamisch",
			"STAT + SRSS x + SRSS y"});
			this.comboBoxEditResultType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditResultType.Size = new System.Drawing.Size(179, 20);
			this.comboBoxEditResultType.TabIndex = 87;
			this.comboBoxEditResultType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditResultType_SelectedIndexChanged);
			// 
			// labelControlResultType
			// 
			this.labelControlResultType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControlResultType.Location = new System.Drawing.Point(558, 327);
			this.labelControlResultType.Name = "labelControlResultType";
			this.labelControlResultType.Size = new System.Drawing.Size(41, 13);
			this.labelControlResultType.TabIndex = 86;
			this.labelControlResultType.Text = "Ergebnis";
			// 
			// comboBoxEditForceType
			// 
			this.comboBoxEditForceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxEditForceType.EditValue = "Verformung x";
			this.comboBoxEditForceType.Location = new System.Drawing.Point(557, 436);
			this.comboBoxEditForceType.Name = "comboBoxEditForceType";
			this.comboBoxEditForceType.Properties.AllowFocused = false;
			this.comboBoxEditForceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditForceType.Properties.Items.AddRange(new object[] {
			"Verformung x",
			"Verformung y",
			"Verformung z",
			"Verdrehung x",
			"Verdrehung y",
			"Verdrehung z",
			"Verformungsbetrag"});
			this.comboBoxEditForceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditForceType.Size = new System.Drawing.Size(179, 20);
			this.comboBoxEditForceType.TabIndex = 84;
			this.comboBoxEditForceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditForceType_SelectedIndexChanged);
			// 
			// labelControlForceType
			// 
			this.labelControlForceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControlForceType.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControlForceType.Location = new System.Drawing.Point(557, 417);
			this.labelControlForceType.Name = "labelControlForceType";
			this.labelControlForceType.Size = new System.Drawing.Size(56, 13);
			this.labelControlForceType.TabIndex = 85;
			this.labelControlForceType.Text = "Verformung";
			// 
			// comboBoxEigenform
			// 
			this.comboBoxEigenform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxEigenform.Location = new System.Drawing.Point(557, 391);
			this.comboBoxEigenform.Name = "comboBoxEigenform";
			this.comboBoxEigenform.Properties.AllowFocused = false;
			this.comboBoxEigenform.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEigenform.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEigenform.Size = new System.Drawing.Size(179, 20);
			this.comboBoxEigenform.TabIndex = 82;
			this.comboBoxEigenform.SelectedIndexChanged += new System.EventHandler(this.comboBoxEigenform_SelectedIndexChanged);
			// 
			// labelControlLoadcaseType
			// 
			this.labelControlLoadcaseType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControlLoadcaseType.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControlLoadcaseType.Location = new System.Drawing.Point(557, 372);
			this.labelControlLoadcaseType.Name = "labelControlLoadcaseType";
			this.labelControlLoadcaseType.Size = new System.Drawing.Size(86, 13);
			this.labelControlLoadcaseType.TabIndex = 83;
			this.labelControlLoadcaseType.Text = "Eigenform/Lastfall";
			// 
			// simpleButtonScale
			// 
			this.simpleButtonScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonScale.Location = new System.Drawing.Point(558, 298);
			this.simpleButtonScale.Name = "simpleButtonScale";
			this.simpleButtonScale.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonScale.TabIndex = 81;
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
			this.spinEditScale.Location = new System.Drawing.Point(556, 272);
			this.spinEditScale.Name = "spinEditScale";
			this.spinEditScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditScale.Size = new System.Drawing.Size(180, 20);
			this.spinEditScale.TabIndex = 80;
			// 
			// labelControlScale
			// 
			this.labelControlScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControlScale.Location = new System.Drawing.Point(558, 253);
			this.labelControlScale.Name = "labelControlScale";
			this.labelControlScale.Size = new System.Drawing.Size(53, 13);
			this.labelControlScale.TabIndex = 79;
			this.labelControlScale.Text = "Skalierung:";
			// 
			// checkEditViewFormed
			// 
			this.checkEditViewFormed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditViewFormed.Location = new System.Drawing.Point(558, 228);
			this.checkEditViewFormed.Name = "checkEditViewFormed";
			this.checkEditViewFormed.Properties.Caption = "Unverformte Struktur anzeigen";
			this.checkEditViewFormed.Size = new System.Drawing.Size(180, 19);
			this.checkEditViewFormed.TabIndex = 78;
			this.checkEditViewFormed.CheckedChanged += new System.EventHandler(this.checkEditViewFormed_CheckedChanged);
			// 
			// checkEditViewDeformed
			// 
			this.checkEditViewDeformed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditViewDeformed.Location = new System.Drawing.Point(558, 203);
			this.checkEditViewDeformed.Name = "checkEditViewDeformed";
			this.checkEditViewDeformed.Properties.Caption = "Verformte Struktur anzeigen";
			this.checkEditViewDeformed.Size = new System.Drawing.Size(180, 19);
			this.checkEditViewDeformed.TabIndex = 77;
			this.checkEditViewDeformed.CheckedChanged += new System.EventHandler(this.checkEditViewDeformed_CheckedChanged);
			// 
			// checkEditRotate
			// 
			this.checkEditRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditRotate.Location = new System.Drawing.Point(558, 178);
			this.checkEditRotate.Name = "checkEditRotate";
			this.checkEditRotate.Properties.Caption = "Rotierend";
			this.checkEditRotate.Size = new System.Drawing.Size(180, 19);
			this.checkEditRotate.TabIndex = 76;
			this.checkEditRotate.CheckedChanged += new System.EventHandler(this.checkEditRotate_CheckedChanged);
			// 
			// checkEditWireframe
			// 
			this.checkEditWireframe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditWireframe.Location = new System.Drawing.Point(558, 128);
			this.checkEditWireframe.Name = "checkEditWireframe";
			this.checkEditWireframe.Properties.Caption = "Wireframemodus";
			this.checkEditWireframe.Size = new System.Drawing.Size(180, 19);
			this.checkEditWireframe.TabIndex = 75;
			this.checkEditWireframe.CheckedChanged += new System.EventHandler(this.checkEditWireframe_CheckedChanged);
			// 
			// checkEditViewSupports
			// 
			this.checkEditViewSupports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditViewSupports.Location = new System.Drawing.Point(558, 103);
			this.checkEditViewSupports.Name = "checkEditViewSupports";
			this.checkEditViewSupports.Properties.Caption = "Stützen anzeigen";
			this.checkEditViewSupports.Size = new System.Drawing.Size(180, 19);
			this.checkEditViewSupports.TabIndex = 74;
			this.checkEditViewSupports.CheckedChanged += new System.EventHandler(this.checkEditViewSupports_CheckedChanged);
			// 
			// checkEditViewWalls
			// 
			this.checkEditViewWalls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditViewWalls.Location = new System.Drawing.Point(558, 78);
			this.checkEditViewWalls.Name = "checkEditViewWalls";
			this.checkEditViewWalls.Properties.Caption = "Wände anzeigen";
			this.checkEditViewWalls.Size = new System.Drawing.Size(180, 19);
			this.checkEditViewWalls.TabIndex = 73;
			this.checkEditViewWalls.CheckedChanged += new System.EventHandler(this.checkEditViewWalls_CheckedChanged);
			// 
			// checkEditViewSlab
			// 
			this.checkEditViewSlab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditViewSlab.Location = new System.Drawing.Point(558, 53);
			this.checkEditViewSlab.Name = "checkEditViewSlab";
			this.checkEditViewSlab.Properties.Caption = "Decken anzeigen";
			this.checkEditViewSlab.Size = new System.Drawing.Size(180, 19);
			this.checkEditViewSlab.TabIndex = 72;
			this.checkEditViewSlab.CheckedChanged += new System.EventHandler(this.checkEditViewSlab_CheckedChanged);
			// 
			// checkEditGrid
			// 
			this.checkEditGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditGrid.Location = new System.Drawing.Point(558, 3);
			this.checkEditGrid.Name = "checkEditGrid";
			this.checkEditGrid.Properties.Caption = "Grid anzeigen";
			this.checkEditGrid.Size = new System.Drawing.Size(180, 19);
			this.checkEditGrid.TabIndex = 89;
			this.checkEditGrid.CheckedChanged += new System.EventHandler(this.checkEditGrid_CheckedChanged);
			// 
			// checkEditAxis
			// 
			this.checkEditAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditAxis.Location = new System.Drawing.Point(558, 28);
			this.checkEditAxis.Name = "checkEditAxis";
			this.checkEditAxis.Properties.Caption = "Drehachsen anzeigen";
			this.checkEditAxis.Size = new System.Drawing.Size(180, 19);
			this.checkEditAxis.TabIndex = 90;
			this.checkEditAxis.CheckedChanged += new System.EventHandler(this.checkEditAxis_CheckedChanged);
			// 
			// panelControlMain
			// 
			this.panelControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelControlMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.panelControlMain.Appearance.Options.UseBackColor = true;
			this.panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControlMain.Location = new System.Drawing.Point(121, 6);
			this.panelControlMain.Name = "panelControlMain";
			this.panelControlMain.Size = new System.Drawing.Size(429, 519);
			this.panelControlMain.TabIndex = 91;
			// 
			// checkEditTransparency
			// 
			this.checkEditTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkEditTransparency.Location = new System.Drawing.Point(558, 153);
			this.checkEditTransparency.Name = "checkEditTransparency";
			this.checkEditTransparency.Properties.Caption = "Transparenz";
			this.checkEditTransparency.Size = new System.Drawing.Size(180, 19);
			this.checkEditTransparency.TabIndex = 92;
			this.checkEditTransparency.CheckedChanged += new System.EventHandler(this.checkEditTransparency_CheckedChanged);
			// 
			// simpleButtonResetCamera
			// 
			this.simpleButtonResetCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonResetCamera.Location = new System.Drawing.Point(558, 462);
			this.simpleButtonResetCamera.Name = "simpleButtonResetCamera";
			this.simpleButtonResetCamera.Size = new System.Drawing.Size(143, 23);
			this.simpleButtonResetCamera.TabIndex = 96;
			this.simpleButtonResetCamera.Text = "Kamera Reset";
			this.simpleButtonResetCamera.Click += new System.EventHandler(this.simpleButtonResetCamera_Click);
			// 
			// BaseVerformViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.simpleButtonResetCamera);
			this.Controls.Add(this.checkEditTransparency);
			this.Controls.Add(this.panelControlMain);
			this.Controls.Add(this.checkEditAxis);
			this.Controls.Add(this.checkEditGrid);
			this.Controls.Add(this.comboBoxEditResultType);
			this.Controls.Add(this.labelControlResultType);
			this.Controls.Add(this.comboBoxEditForceType);
			this.Controls.Add(this.labelControlForceType);
			this.Controls.Add(this.comboBoxEigenform);
			this.Controls.Add(this.labelControlLoadcaseType);
			this.Controls.Add(this.simpleButtonScale);
			this.Controls.Add(this.spinEditScale);
			this.Controls.Add(this.labelControlScale);
			this.Controls.Add(this.checkEditViewFormed);
			this.Controls.Add(this.checkEditViewDeformed);
			this.Controls.Add(this.checkEditRotate);
			this.Controls.Add(this.checkEditWireframe);
			this.Controls.Add(this.checkEditViewSupports);
			this.Controls.Add(this.checkEditViewWalls);
			this.Controls.Add(this.checkEditViewSlab);
			this.Controls.Add(this.labelControlUnit);
			this.Controls.Add(this.panelScale);
			this.Name = "BaseVerformViewer";
			this.Size = new System.Drawing.Size(743, 528);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditResultType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditForceType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEigenform.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewFormed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewDeformed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewSupports.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewWalls.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditViewSlab.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGrid.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAxis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControlUnit;
		private DevExpress.XtraEditors.LabelControl labelControlResultType;
		private DevExpress.XtraEditors.LabelControl labelControlForceType;
		private DevExpress.XtraEditors.LabelControl labelControlScale;
		private DevExpress.XtraEditors.CheckEdit checkEditViewFormed;
		private DevExpress.XtraEditors.CheckEdit checkEditViewDeformed;
		private DevExpress.XtraEditors.CheckEdit checkEditRotate;
		private DevExpress.XtraEditors.CheckEdit checkEditWireframe;
		private DevExpress.XtraEditors.CheckEdit checkEditViewSupports;
		private DevExpress.XtraEditors.CheckEdit checkEditViewWalls;
		private DevExpress.XtraEditors.CheckEdit checkEditViewSlab;
		private DevExpress.XtraEditors.CheckEdit checkEditGrid;
		private DevExpress.XtraEditors.CheckEdit checkEditAxis;
		protected DevExpress.XtraEditors.PanelControl panelControlMain;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxEditResultType;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxEditForceType;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxEigenform;
		protected System.Windows.Forms.Panel panelScale;
		protected DevExpress.XtraEditors.LabelControl labelControlLoadcaseType;
		protected DevExpress.XtraEditors.SimpleButton simpleButtonScale;
		protected DevExpress.XtraEditors.SpinEdit spinEditScale;
		private DevExpress.XtraEditors.CheckEdit checkEditTransparency;
		private DevExpress.XtraEditors.SimpleButton simpleButtonResetCamera;
	}
}
