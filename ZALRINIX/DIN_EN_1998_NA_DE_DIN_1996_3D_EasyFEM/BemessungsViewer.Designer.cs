namespace ZALRINIX
{
  partial class BemessungsViewer
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BemessungsViewer));
      this.labelControlResultType = new DevExpress.XtraEditors.LabelControl();
      this.labelControlForceType = new DevExpress.XtraEditors.LabelControl();
      this.labelControlScale = new DevExpress.XtraEditors.LabelControl();
      this.checkEditRotate = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditWireframe = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditViewSupports = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditViewWalls = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditViewSlab = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditGrid = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditAxis = new DevExpress.XtraEditors.CheckEdit();
      this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
      this.comboBoxEditResultType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditForceType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEigenform = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlLoadcaseType = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonScale = new DevExpress.XtraEditors.SimpleButton();
      this.spinEditScale = new DevExpress.XtraEditors.SpinEdit();
      this.checkEditTransparency = new DevExpress.XtraEditors.CheckEdit();
      this.simpleButtonResetCamera = new DevExpress.XtraEditors.SimpleButton();
      this.checkEditViewJoists = new DevExpress.XtraEditors.CheckEdit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditViewSupports.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditViewWalls.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditViewSlab.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditGrid.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditAxis.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditResultType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditForceType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEigenform.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditViewJoists.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControlResultType
      // 
      resources.ApplyResources(this.labelControlResultType, "labelControlResultType");
      this.labelControlResultType.Name = "labelControlResultType";
      // 
      // labelControlForceType
      // 
      resources.ApplyResources(this.labelControlForceType, "labelControlForceType");
      this.labelControlForceType.Appearance.ForeColor = System.Drawing.Color.Black;
      this.labelControlForceType.Appearance.Options.UseForeColor = true;
      this.labelControlForceType.Name = "labelControlForceType";
      // 
      // labelControlScale
      // 
      resources.ApplyResources(this.labelControlScale, "labelControlScale");
      this.labelControlScale.Name = "labelControlScale";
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
      // checkEditGrid
      // 
      resources.ApplyResources(this.checkEditGrid, "checkEditGrid");
      this.checkEditGrid.Name = "checkEditGrid";
      this.checkEditGrid.Properties.Caption = resources.GetString("checkEditGrid.Properties.Caption");
      this.checkEditGrid.CheckedChanged += new System.EventHandler(this.checkEditGrid_CheckedChanged);
      // 
      // checkEditAxis
      // 
      resources.ApplyResources(this.checkEditAxis, "checkEditAxis");
      this.checkEditAxis.Name = "checkEditAxis";
      this.checkEditAxis.Properties.Caption = resources.GetString("checkEditAxis.Properties.Caption");
      this.checkEditAxis.CheckedChanged += new System.EventHandler(this.checkEditAxis_CheckedChanged);
      // 
      // panelControlMain
      // 
      resources.ApplyResources(this.panelControlMain, "panelControlMain");
      this.panelControlMain.Appearance.BackColor = System.Drawing.Color.Gainsboro;
      this.panelControlMain.Appearance.Options.UseBackColor = true;
      this.panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControlMain.Name = "panelControlMain";
      // 
      // comboBoxEditResultType
      // 
      resources.ApplyResources(this.comboBoxEditResultType, "comboBoxEditResultType");
      this.comboBoxEditResultType.Name = "comboBoxEditResultType";
      this.comboBoxEditResultType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditResultType.Properties.Buttons"))))});
      this.comboBoxEditResultType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditResultType.Properties.Items"),
            resources.GetString("comboBoxEditResultType.Properties.Items1"),
            resources.GetString("comboBoxEditResultType.Properties.Items2")});
      this.comboBoxEditResultType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditResultType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditResultType_SelectedIndexChanged);
      // 
      // comboBoxEditForceType
      // 
      resources.ApplyResources(this.comboBoxEditForceType, "comboBoxEditForceType");
      this.comboBoxEditForceType.Name = "comboBoxEditForceType";
      this.comboBoxEditForceType.Properties.AllowFocused = false;
      this.comboBoxEditForceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditForceType.Properties.Buttons"))))});
      this.comboBoxEditForceType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditForceType.Properties.Items"),
            resources.GetString("comboBoxEditForceType.Properties.Items1"),
            resources.GetString("comboBoxEditForceType.Properties.Items2")});
      this.comboBoxEditForceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditForceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditForceType_SelectedIndexChanged);
      // 
      // comboBoxEigenform
      // 
      resources.ApplyResources(this.comboBoxEigenform, "comboBoxEigenform");
      this.comboBoxEigenform.Name = "comboBoxEigenform";
      this.comboBoxEigenform.Properties.AllowFocused = false;
      this.comboBoxEigenform.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEigenform.Properties.Buttons"))))});
      this.comboBoxEigenform.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEigenform.SelectedIndexChanged += new System.EventHandler(this.comboBoxEigenform_SelectedIndexChanged);
      // 
      // labelControlLoadcaseType
      // 
      resources.ApplyResources(this.labelControlLoadcaseType, "labelControlLoadcaseType");
      this.labelControlLoadcaseType.Appearance.ForeColor = System.Drawing.Color.Black;
      this.labelControlLoadcaseType.Appearance.Options.UseForeColor = true;
      this.labelControlLoadcaseType.Name = "labelControlLoadcaseType";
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
      // BemessungsViewer
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkEditViewJoists);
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
      this.Controls.Add(this.checkEditRotate);
      this.Controls.Add(this.checkEditWireframe);
      this.Controls.Add(this.checkEditViewSupports);
      this.Controls.Add(this.checkEditViewWalls);
      this.Controls.Add(this.checkEditViewSlab);
      this.Name = "BemessungsViewer";
      ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditWireframe.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditViewSupports.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditViewWalls.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditViewSlab.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditGrid.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditAxis.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditResultType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditForceType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEigenform.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditTransparency.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditViewJoists.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControlResultType;
    private DevExpress.XtraEditors.LabelControl labelControlForceType;
    private DevExpress.XtraEditors.LabelControl labelControlScale;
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
    protected DevExpress.XtraEditors.LabelControl labelControlLoadcaseType;
    protected DevExpress.XtraEditors.SimpleButton simpleButtonScale;
    protected DevExpress.XtraEditors.SpinEdit spinEditScale;
    private DevExpress.XtraEditors.CheckEdit checkEditTransparency;
    private DevExpress.XtraEditors.SimpleButton simpleButtonResetCamera;
    private DevExpress.XtraEditors.CheckEdit checkEditViewJoists;
  }
}
