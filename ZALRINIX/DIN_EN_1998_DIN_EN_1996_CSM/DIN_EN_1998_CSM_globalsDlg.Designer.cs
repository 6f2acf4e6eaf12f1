namespace ZALRINIX
{
    partial class DIN_EN_1998_CSM_globalsDlg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_CSM_globalsDlg));
            this.radioGroupDampingMode = new DevExpress.XtraEditors.RadioGroup();
            this.checkEqDirCombi = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditHysteretic = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroupEqDirection = new DevExpress.XtraEditors.RadioGroup();
            this.spinEditEqStep = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditEqDirection = new DevExpress.XtraEditors.SpinEdit();
            this.radioGroupDampingModeReinforced = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonDampingInfo = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditExtendPPCalculation = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowVerticalLines = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditMaterialNormType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlMaterialNormType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlphiSZHeight = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditphiSZHeight = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlWallCap = new DevExpress.XtraEditors.GroupControl();
            this.labelControlCharValuesFactor = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCharValuesFactor = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlEinspanngradCalcType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditEinspanngradCalcType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlTorsion = new DevExpress.XtraEditors.GroupControl();
            this.checkEditRandomExcentricities = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlInelastic = new DevExpress.XtraEditors.GroupControl();
            this.labelControlAlpha = new DevExpress.XtraEditors.LabelControl();
            this.spinEditAlpha = new DevExpress.XtraEditors.SpinEdit();
            this.groupControlDampSpec = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonDampingReinforcedInfo = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditStopAt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditNormRoof = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlStopAt = new DevExpress.XtraEditors.LabelControl();
            this.labelControlReinforcedMasonry = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnreinforcedMasonry = new DevExpress.XtraEditors.LabelControl();
            this.groupControlDirection = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).BeginInit();
            this.groupControlMassDist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDampingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEqDirCombi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHysteretic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupEqDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEqStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEqDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDampingModeReinforced.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExtendPPCalculation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowVerticalLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterialNormType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditphiSZHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWallCap)).BeginInit();
            this.groupControlWallCap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCharValuesFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEinspanngradCalcType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTorsion)).BeginInit();
            this.groupControlTorsion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRandomExcentricities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInelastic)).BeginInit();
            this.groupControlInelastic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAlpha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDampSpec)).BeginInit();
            this.groupControlDampSpec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStopAt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNormRoof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDirection)).BeginInit();
            this.groupControlDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.ImageOptions.ImageKey = resources.GetString("cancel.ImageOptions.ImageKey");
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.ImageOptions.ImageKey = resources.GetString("ok.ImageOptions.ImageKey");
            // 
            // checkCalcLoadAreas
            // 
            resources.ApplyResources(this.checkCalcLoadAreas, "checkCalcLoadAreas");
            this.checkCalcLoadAreas.Properties.Caption = resources.GetString("checkCalcLoadAreas.Properties.Caption");
            this.checkCalcLoadAreas.Properties.DisplayValueChecked = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueChecked");
            this.checkCalcLoadAreas.Properties.DisplayValueGrayed = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueGrayed");
            this.checkCalcLoadAreas.Properties.DisplayValueUnchecked = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueUnchecked");
            this.checkCalcLoadAreas.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkCalcLoadAreas.Properties.GlyphVerticalAlignment")));
            // 
            // spinElementSize
            // 
            resources.ApplyResources(this.spinElementSize, "spinElementSize");
            this.spinElementSize.Properties.Mask.EditMask = resources.GetString("spinElementSize.Properties.Mask.EditMask");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // checkWriteMquick
            // 
            resources.ApplyResources(this.checkWriteMquick, "checkWriteMquick");
            this.checkWriteMquick.Properties.Caption = resources.GetString("checkWriteMquick.Properties.Caption");
            this.checkWriteMquick.Properties.DisplayValueChecked = resources.GetString("checkWriteMquick.Properties.DisplayValueChecked");
            this.checkWriteMquick.Properties.DisplayValueGrayed = resources.GetString("checkWriteMquick.Properties.DisplayValueGrayed");
            this.checkWriteMquick.Properties.DisplayValueUnchecked = resources.GetString("checkWriteMquick.Properties.DisplayValueUnchecked");
            this.checkWriteMquick.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkWriteMquick.Properties.GlyphVerticalAlignment")));
            // 
            // infoButtonElSize
            // 
            resources.ApplyResources(this.infoButtonElSize, "infoButtonElSize");
            this.infoButtonElSize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("infoButtonElSize.ImageOptions.Image")));
            this.infoButtonElSize.ImageOptions.ImageKey = resources.GetString("infoButtonElSize.ImageOptions.ImageKey");
            this.infoButtonElSize.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            // 
            // groupControlMassDist
            // 
            resources.ApplyResources(this.groupControlMassDist, "groupControlMassDist");
            // 
            // radioGroupDampingMode
            // 
            resources.ApplyResources(this.radioGroupDampingMode, "radioGroupDampingMode");
            this.radioGroupDampingMode.Name = "radioGroupDampingMode";
            this.radioGroupDampingMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupDampingMode.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupDampingMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDampingMode.Properties.Items"), resources.GetString("radioGroupDampingMode.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDampingMode.Properties.Items2"), resources.GetString("radioGroupDampingMode.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDampingMode.Properties.Items4"), resources.GetString("radioGroupDampingMode.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDampingMode.Properties.Items6"), resources.GetString("radioGroupDampingMode.Properties.Items7"))});
            this.radioGroupDampingMode.EditValueChanged += new System.EventHandler(this.radioGroupDampingMode_EditValueChanged);
            // 
            // checkEqDirCombi
            // 
            resources.ApplyResources(this.checkEqDirCombi, "checkEqDirCombi");
            this.checkEqDirCombi.Name = "checkEqDirCombi";
            this.checkEqDirCombi.Properties.Caption = resources.GetString("checkEqDirCombi.Properties.Caption");
            this.checkEqDirCombi.Properties.DisplayValueChecked = resources.GetString("checkEqDirCombi.Properties.DisplayValueChecked");
            this.checkEqDirCombi.Properties.DisplayValueGrayed = resources.GetString("checkEqDirCombi.Properties.DisplayValueGrayed");
            this.checkEqDirCombi.Properties.DisplayValueUnchecked = resources.GetString("checkEqDirCombi.Properties.DisplayValueUnchecked");
            this.checkEqDirCombi.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEqDirCombi.Properties.GlyphVerticalAlignment")));
            this.checkEqDirCombi.CheckedChanged += new System.EventHandler(this.checkEqDirCombi_CheckedChanged);
            // 
            // comboBoxEditHysteretic
            // 
            resources.ApplyResources(this.comboBoxEditHysteretic, "comboBoxEditHysteretic");
            this.comboBoxEditHysteretic.Name = "comboBoxEditHysteretic";
            this.comboBoxEditHysteretic.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditHysteretic.Properties.Buttons"))))});
            this.comboBoxEditHysteretic.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditHysteretic.Properties.Items"),
            resources.GetString("comboBoxEditHysteretic.Properties.Items1")});
            this.comboBoxEditHysteretic.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditHysteretic.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHysteretic_SelectedIndexChanged);
            // 
            // radioGroupEqDirection
            // 
            resources.ApplyResources(this.radioGroupEqDirection, "radioGroupEqDirection");
            this.radioGroupEqDirection.Name = "radioGroupEqDirection";
            this.radioGroupEqDirection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupEqDirection.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupEqDirection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupEqDirection.Properties.Items"), resources.GetString("radioGroupEqDirection.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupEqDirection.Properties.Items2"), resources.GetString("radioGroupEqDirection.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupEqDirection.Properties.Items4"), resources.GetString("radioGroupEqDirection.Properties.Items5"))});
            this.radioGroupEqDirection.EditValueChanged += new System.EventHandler(this.radioGroupEqDirection_EditValueChanged);
            // 
            // spinEditEqStep
            // 
            resources.ApplyResources(this.spinEditEqStep, "spinEditEqStep");
            this.spinEditEqStep.Name = "spinEditEqStep";
            this.spinEditEqStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditEqStep.Properties.IsFloatValue = false;
            this.spinEditEqStep.Properties.MaxValue = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.spinEditEqStep.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditEqStep.EditValueChanged += new System.EventHandler(this.spinEditEqStep_EditValueChanged);
            // 
            // spinEditEqDirection
            // 
            resources.ApplyResources(this.spinEditEqDirection, "spinEditEqDirection");
            this.spinEditEqDirection.Name = "spinEditEqDirection";
            this.spinEditEqDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditEqDirection.Properties.IsFloatValue = false;
            this.spinEditEqDirection.Properties.MaxValue = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.spinEditEqDirection.EditValueChanged += new System.EventHandler(this.spinEditEqDirection_EditValueChanged);
            // 
            // radioGroupDampingModeReinforced
            // 
            resources.ApplyResources(this.radioGroupDampingModeReinforced, "radioGroupDampingModeReinforced");
            this.radioGroupDampingModeReinforced.Name = "radioGroupDampingModeReinforced";
            this.radioGroupDampingModeReinforced.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupDampingModeReinforced.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupDampingModeReinforced.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDampingModeReinforced.Properties.Items"), resources.GetString("radioGroupDampingModeReinforced.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDampingModeReinforced.Properties.Items2"), resources.GetString("radioGroupDampingModeReinforced.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDampingModeReinforced.Properties.Items4"), resources.GetString("radioGroupDampingModeReinforced.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDampingModeReinforced.Properties.Items6"), resources.GetString("radioGroupDampingModeReinforced.Properties.Items7"))});
            this.radioGroupDampingModeReinforced.EditValueChanged += new System.EventHandler(this.radioGroupDampingModeReinforced_EditValueChanged);
            // 
            // simpleButtonDampingInfo
            // 
            resources.ApplyResources(this.simpleButtonDampingInfo, "simpleButtonDampingInfo");
            this.simpleButtonDampingInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonDampingInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonDampingInfo.ImageOptions.Image")));
            this.simpleButtonDampingInfo.ImageOptions.ImageKey = resources.GetString("simpleButtonDampingInfo.ImageOptions.ImageKey");
            this.simpleButtonDampingInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonDampingInfo.Name = "simpleButtonDampingInfo";
            this.simpleButtonDampingInfo.Click += new System.EventHandler(this.simpleButtonDampingInfo_Click);
            // 
            // checkEditExtendPPCalculation
            // 
            resources.ApplyResources(this.checkEditExtendPPCalculation, "checkEditExtendPPCalculation");
            this.checkEditExtendPPCalculation.Name = "checkEditExtendPPCalculation";
            this.checkEditExtendPPCalculation.Properties.Caption = resources.GetString("checkEditExtendPPCalculation.Properties.Caption");
            this.checkEditExtendPPCalculation.Properties.DisplayValueChecked = resources.GetString("checkEditExtendPPCalculation.Properties.DisplayValueChecked");
            this.checkEditExtendPPCalculation.Properties.DisplayValueGrayed = resources.GetString("checkEditExtendPPCalculation.Properties.DisplayValueGrayed");
            this.checkEditExtendPPCalculation.Properties.DisplayValueUnchecked = resources.GetString("checkEditExtendPPCalculation.Properties.DisplayValueUnchecked");
            this.checkEditExtendPPCalculation.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditExtendPPCalculation.Properties.GlyphVerticalAlignment")));
            this.checkEditExtendPPCalculation.CheckedChanged += new System.EventHandler(this.checkEditExtendPPCalculation_CheckedChanged);
            // 
            // checkEditShowVerticalLines
            // 
            resources.ApplyResources(this.checkEditShowVerticalLines, "checkEditShowVerticalLines");
            this.checkEditShowVerticalLines.Name = "checkEditShowVerticalLines";
            this.checkEditShowVerticalLines.Properties.Caption = resources.GetString("checkEditShowVerticalLines.Properties.Caption");
            this.checkEditShowVerticalLines.Properties.DisplayValueChecked = resources.GetString("checkEditShowVerticalLines.Properties.DisplayValueChecked");
            this.checkEditShowVerticalLines.Properties.DisplayValueGrayed = resources.GetString("checkEditShowVerticalLines.Properties.DisplayValueGrayed");
            this.checkEditShowVerticalLines.Properties.DisplayValueUnchecked = resources.GetString("checkEditShowVerticalLines.Properties.DisplayValueUnchecked");
            this.checkEditShowVerticalLines.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditShowVerticalLines.Properties.GlyphVerticalAlignment")));
            this.checkEditShowVerticalLines.CheckedChanged += new System.EventHandler(this.checkEditShowVerticalLines_CheckedChanged);
            // 
            // comboBoxEditMaterialNormType
            // 
            resources.ApplyResources(this.comboBoxEditMaterialNormType, "comboBoxEditMaterialNormType");
            this.comboBoxEditMaterialNormType.Name = "comboBoxEditMaterialNormType";
            this.comboBoxEditMaterialNormType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditMaterialNormType.Properties.Buttons"))))});
            this.comboBoxEditMaterialNormType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditMaterialNormType.Properties.Items"),
            resources.GetString("comboBoxEditMaterialNormType.Properties.Items1")});
            this.comboBoxEditMaterialNormType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMaterialNormType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMaterialNormType_SelectedIndexChanged);
            // 
            // labelControlMaterialNormType
            // 
            resources.ApplyResources(this.labelControlMaterialNormType, "labelControlMaterialNormType");
            this.labelControlMaterialNormType.Name = "labelControlMaterialNormType";
            // 
            // labelControlphiSZHeight
            // 
            resources.ApplyResources(this.labelControlphiSZHeight, "labelControlphiSZHeight");
            this.labelControlphiSZHeight.Name = "labelControlphiSZHeight";
            // 
            // comboBoxEditphiSZHeight
            // 
            resources.ApplyResources(this.comboBoxEditphiSZHeight, "comboBoxEditphiSZHeight");
            this.comboBoxEditphiSZHeight.Name = "comboBoxEditphiSZHeight";
            this.comboBoxEditphiSZHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditphiSZHeight.Properties.Buttons"))))});
            this.comboBoxEditphiSZHeight.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditphiSZHeight.Properties.Items"),
            resources.GetString("comboBoxEditphiSZHeight.Properties.Items1")});
            this.comboBoxEditphiSZHeight.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditphiSZHeight.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditphiSZHeight_SelectedIndexChanged);
            // 
            // groupControlWallCap
            // 
            resources.ApplyResources(this.groupControlWallCap, "groupControlWallCap");
            this.groupControlWallCap.Controls.Add(this.labelControlCharValuesFactor);
            this.groupControlWallCap.Controls.Add(this.spinEditCharValuesFactor);
            this.groupControlWallCap.Controls.Add(this.labelControlEinspanngradCalcType);
            this.groupControlWallCap.Controls.Add(this.comboBoxEditEinspanngradCalcType);
            this.groupControlWallCap.Controls.Add(this.comboBoxEditMaterialNormType);
            this.groupControlWallCap.Controls.Add(this.comboBoxEditphiSZHeight);
            this.groupControlWallCap.Controls.Add(this.labelControlphiSZHeight);
            this.groupControlWallCap.Controls.Add(this.labelControlMaterialNormType);
            this.groupControlWallCap.Name = "groupControlWallCap";
            // 
            // labelControlCharValuesFactor
            // 
            resources.ApplyResources(this.labelControlCharValuesFactor, "labelControlCharValuesFactor");
            this.labelControlCharValuesFactor.Name = "labelControlCharValuesFactor";
            // 
            // spinEditCharValuesFactor
            // 
            resources.ApplyResources(this.spinEditCharValuesFactor, "spinEditCharValuesFactor");
            this.spinEditCharValuesFactor.Name = "spinEditCharValuesFactor";
            this.spinEditCharValuesFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditCharValuesFactor.Properties.Buttons"))))});
            this.spinEditCharValuesFactor.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditCharValuesFactor.EditValueChanged += new System.EventHandler(this.spinEditCharValuesFactor_EditValueChanged);
            // 
            // labelControlEinspanngradCalcType
            // 
            resources.ApplyResources(this.labelControlEinspanngradCalcType, "labelControlEinspanngradCalcType");
            this.labelControlEinspanngradCalcType.Name = "labelControlEinspanngradCalcType";
            // 
            // comboBoxEditEinspanngradCalcType
            // 
            resources.ApplyResources(this.comboBoxEditEinspanngradCalcType, "comboBoxEditEinspanngradCalcType");
            this.comboBoxEditEinspanngradCalcType.Name = "comboBoxEditEinspanngradCalcType";
            this.comboBoxEditEinspanngradCalcType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditEinspanngradCalcType.Properties.Buttons"))))});
            this.comboBoxEditEinspanngradCalcType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditEinspanngradCalcType.Properties.Items"),
            resources.GetString("comboBoxEditEinspanngradCalcType.Properties.Items1")});
            this.comboBoxEditEinspanngradCalcType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditEinspanngradCalcType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEinspanngradCalcType_SelectedIndexChanged);
            // 
            // groupControlTorsion
            // 
            resources.ApplyResources(this.groupControlTorsion, "groupControlTorsion");
            this.groupControlTorsion.Controls.Add(this.checkEditRandomExcentricities);
            this.groupControlTorsion.Name = "groupControlTorsion";
            // 
            // checkEditRandomExcentricities
            // 
            resources.ApplyResources(this.checkEditRandomExcentricities, "checkEditRandomExcentricities");
            this.checkEditRandomExcentricities.Name = "checkEditRandomExcentricities";
            this.checkEditRandomExcentricities.Properties.Caption = resources.GetString("checkEditRandomExcentricities.Properties.Caption");
            this.checkEditRandomExcentricities.Properties.DisplayValueChecked = resources.GetString("checkEditRandomExcentricities.Properties.DisplayValueChecked");
            this.checkEditRandomExcentricities.Properties.DisplayValueGrayed = resources.GetString("checkEditRandomExcentricities.Properties.DisplayValueGrayed");
            this.checkEditRandomExcentricities.Properties.DisplayValueUnchecked = resources.GetString("checkEditRandomExcentricities.Properties.DisplayValueUnchecked");
            this.checkEditRandomExcentricities.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditRandomExcentricities.Properties.GlyphVerticalAlignment")));
            this.checkEditRandomExcentricities.CheckedChanged += new System.EventHandler(this.checkEditRandomExcentricities_CheckedChanged);
            // 
            // groupControlInelastic
            // 
            resources.ApplyResources(this.groupControlInelastic, "groupControlInelastic");
            this.groupControlInelastic.Controls.Add(this.labelControlAlpha);
            this.groupControlInelastic.Controls.Add(this.spinEditAlpha);
            this.groupControlInelastic.Name = "groupControlInelastic";
            // 
            // labelControlAlpha
            // 
            resources.ApplyResources(this.labelControlAlpha, "labelControlAlpha");
            this.labelControlAlpha.Name = "labelControlAlpha";
            // 
            // spinEditAlpha
            // 
            resources.ApplyResources(this.spinEditAlpha, "spinEditAlpha");
            this.spinEditAlpha.Name = "spinEditAlpha";
            this.spinEditAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditAlpha.Properties.Buttons"))))});
            this.spinEditAlpha.Properties.MaxValue = new decimal(new int[] {
            1954764117,
            7761021,
            0,
            1114112});
            this.spinEditAlpha.EditValueChanged += new System.EventHandler(this.spinEditAlpha_EditValueChanged);
            // 
            // groupControlDampSpec
            // 
            resources.ApplyResources(this.groupControlDampSpec, "groupControlDampSpec");
            this.groupControlDampSpec.Controls.Add(this.simpleButtonDampingReinforcedInfo);
            this.groupControlDampSpec.Controls.Add(this.comboBoxEditStopAt);
            this.groupControlDampSpec.Controls.Add(this.checkEditNormRoof);
            this.groupControlDampSpec.Controls.Add(this.labelControlStopAt);
            this.groupControlDampSpec.Controls.Add(this.labelControlReinforcedMasonry);
            this.groupControlDampSpec.Controls.Add(this.labelControlUnreinforcedMasonry);
            this.groupControlDampSpec.Controls.Add(this.simpleButtonDampingInfo);
            this.groupControlDampSpec.Controls.Add(this.checkEditShowVerticalLines);
            this.groupControlDampSpec.Controls.Add(this.checkEditExtendPPCalculation);
            this.groupControlDampSpec.Controls.Add(this.radioGroupDampingModeReinforced);
            this.groupControlDampSpec.Controls.Add(this.comboBoxEditHysteretic);
            this.groupControlDampSpec.Controls.Add(this.radioGroupDampingMode);
            this.groupControlDampSpec.Name = "groupControlDampSpec";
            // 
            // simpleButtonDampingReinforcedInfo
            // 
            resources.ApplyResources(this.simpleButtonDampingReinforcedInfo, "simpleButtonDampingReinforcedInfo");
            this.simpleButtonDampingReinforcedInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonDampingReinforcedInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonDampingReinforcedInfo.ImageOptions.Image")));
            this.simpleButtonDampingReinforcedInfo.ImageOptions.ImageKey = resources.GetString("simpleButtonDampingReinforcedInfo.ImageOptions.ImageKey");
            this.simpleButtonDampingReinforcedInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonDampingReinforcedInfo.Name = "simpleButtonDampingReinforcedInfo";
            this.simpleButtonDampingReinforcedInfo.Click += new System.EventHandler(this.simpleButtonDampingReinforcedInfo_Click);
            // 
            // comboBoxEditStopAt
            // 
            resources.ApplyResources(this.comboBoxEditStopAt, "comboBoxEditStopAt");
            this.comboBoxEditStopAt.Name = "comboBoxEditStopAt";
            this.comboBoxEditStopAt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditStopAt.Properties.Buttons"))))});
            this.comboBoxEditStopAt.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditStopAt.Properties.Items"),
            resources.GetString("comboBoxEditStopAt.Properties.Items1"),
            resources.GetString("comboBoxEditStopAt.Properties.Items2")});
            this.comboBoxEditStopAt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditStopAt.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditStopAt_SelectedIndexChanged);
            // 
            // checkEditNormRoof
            // 
            resources.ApplyResources(this.checkEditNormRoof, "checkEditNormRoof");
            this.checkEditNormRoof.Name = "checkEditNormRoof";
            this.checkEditNormRoof.Properties.Caption = resources.GetString("checkEditNormRoof.Properties.Caption");
            this.checkEditNormRoof.Properties.DisplayValueChecked = resources.GetString("checkEditNormRoof.Properties.DisplayValueChecked");
            this.checkEditNormRoof.Properties.DisplayValueGrayed = resources.GetString("checkEditNormRoof.Properties.DisplayValueGrayed");
            this.checkEditNormRoof.Properties.DisplayValueUnchecked = resources.GetString("checkEditNormRoof.Properties.DisplayValueUnchecked");
            this.checkEditNormRoof.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditNormRoof.Properties.GlyphVerticalAlignment")));
            this.checkEditNormRoof.CheckedChanged += new System.EventHandler(this.checkEditNormRoof_CheckedChanged);
            // 
            // labelControlStopAt
            // 
            resources.ApplyResources(this.labelControlStopAt, "labelControlStopAt");
            this.labelControlStopAt.Name = "labelControlStopAt";
            // 
            // labelControlReinforcedMasonry
            // 
            resources.ApplyResources(this.labelControlReinforcedMasonry, "labelControlReinforcedMasonry");
            this.labelControlReinforcedMasonry.Name = "labelControlReinforcedMasonry";
            // 
            // labelControlUnreinforcedMasonry
            // 
            resources.ApplyResources(this.labelControlUnreinforcedMasonry, "labelControlUnreinforcedMasonry");
            this.labelControlUnreinforcedMasonry.Name = "labelControlUnreinforcedMasonry";
            // 
            // groupControlDirection
            // 
            resources.ApplyResources(this.groupControlDirection, "groupControlDirection");
            this.groupControlDirection.Controls.Add(this.spinEditEqDirection);
            this.groupControlDirection.Controls.Add(this.spinEditEqStep);
            this.groupControlDirection.Controls.Add(this.radioGroupEqDirection);
            this.groupControlDirection.Controls.Add(this.checkEqDirCombi);
            this.groupControlDirection.Name = "groupControlDirection";
            // 
            // DIN_EN_1998_CSM_globalsDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlDirection);
            this.Controls.Add(this.groupControlDampSpec);
            this.Controls.Add(this.groupControlInelastic);
            this.Controls.Add(this.groupControlTorsion);
            this.Controls.Add(this.groupControlWallCap);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_1998_CSM_globalsDlg.IconOptions.Icon")));
            this.Name = "DIN_EN_1998_CSM_globalsDlg";
            this.Controls.SetChildIndex(this.groupControlMassDist, 0);
            this.Controls.SetChildIndex(this.ok, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupControlWallCap, 0);
            this.Controls.SetChildIndex(this.groupControlTorsion, 0);
            this.Controls.SetChildIndex(this.groupControlInelastic, 0);
            this.Controls.SetChildIndex(this.groupControlDampSpec, 0);
            this.Controls.SetChildIndex(this.groupControlDirection, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).EndInit();
            this.groupControlMassDist.ResumeLayout(false);
            this.groupControlMassDist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDampingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEqDirCombi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHysteretic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupEqDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEqStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEqDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDampingModeReinforced.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExtendPPCalculation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowVerticalLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterialNormType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditphiSZHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWallCap)).EndInit();
            this.groupControlWallCap.ResumeLayout(false);
            this.groupControlWallCap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCharValuesFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEinspanngradCalcType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTorsion)).EndInit();
            this.groupControlTorsion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRandomExcentricities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInelastic)).EndInit();
            this.groupControlInelastic.ResumeLayout(false);
            this.groupControlInelastic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAlpha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDampSpec)).EndInit();
            this.groupControlDampSpec.ResumeLayout(false);
            this.groupControlDampSpec.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStopAt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNormRoof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDirection)).EndInit();
            this.groupControlDirection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.RadioGroup radioGroupDampingMode;
        private DevExpress.XtraEditors.CheckEdit checkEqDirCombi;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHysteretic;
        private DevExpress.XtraEditors.RadioGroup radioGroupEqDirection;
        private DevExpress.XtraEditors.SpinEdit spinEditEqStep;
        private DevExpress.XtraEditors.SpinEdit spinEditEqDirection;
        private DevExpress.XtraEditors.RadioGroup radioGroupDampingModeReinforced;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonDampingInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditExtendPPCalculation;
        private DevExpress.XtraEditors.CheckEdit checkEditShowVerticalLines;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaterialNormType;
        private DevExpress.XtraEditors.LabelControl labelControlMaterialNormType;
        private DevExpress.XtraEditors.LabelControl labelControlphiSZHeight;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditphiSZHeight;
        private DevExpress.XtraEditors.GroupControl groupControlWallCap;
        private DevExpress.XtraEditors.GroupControl groupControlTorsion;
        private DevExpress.XtraEditors.CheckEdit checkEditRandomExcentricities;
        private DevExpress.XtraEditors.GroupControl groupControlInelastic;
        private DevExpress.XtraEditors.LabelControl labelControlAlpha;
        private DevExpress.XtraEditors.SpinEdit spinEditAlpha;
        private DevExpress.XtraEditors.GroupControl groupControlDampSpec;
        private DevExpress.XtraEditors.LabelControl labelControlUnreinforcedMasonry;
        private DevExpress.XtraEditors.LabelControl labelControlReinforcedMasonry;
        private DevExpress.XtraEditors.GroupControl groupControlDirection;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStopAt;
        private DevExpress.XtraEditors.LabelControl labelControlStopAt;
        private DevExpress.XtraEditors.CheckEdit checkEditNormRoof;
        private DevExpress.XtraEditors.SpinEdit spinEditCharValuesFactor;
        private DevExpress.XtraEditors.LabelControl labelControlEinspanngradCalcType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEinspanngradCalcType;
        private DevExpress.XtraEditors.LabelControl labelControlCharValuesFactor;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonDampingReinforcedInfo;
    }
}
