namespace ZALRINIX
{
    partial class MaterialJoistArbitrary_EditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		public DevExpress.XtraEditors.SimpleButton simpleButtonInfo;
		public DevExpress.XtraEditors.LabelControl labelControlJoistType;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditJoistType;
        protected DevExpress.XtraEditors.SpinEdit spinEditkappa;
        protected DevExpress.XtraEditors.LabelControl labelControlkappaUnit;
        protected DevExpress.XtraEditors.LabelControl labelControlkappa;
        protected DevExpress.XtraEditors.SpinEdit spinEditIx;
        protected DevExpress.XtraEditors.LabelControl labelControlIxUnit;
        protected DevExpress.XtraEditors.LabelControl labelControlIx;
        protected DevExpress.XtraEditors.SpinEdit spinEditIz;
        protected DevExpress.XtraEditors.LabelControl labelControlIzUnit;
        protected DevExpress.XtraEditors.LabelControl labelControlIz;
        protected DevExpress.XtraEditors.SpinEdit spinEditIy;
        protected DevExpress.XtraEditors.LabelControl labelControlIyUnit;
        protected DevExpress.XtraEditors.LabelControl labelControlIy;
        protected DevExpress.XtraEditors.SimpleButton buttonShortInfo;
        protected DevExpress.XtraEditors.SpinEdit area;
        protected DevExpress.XtraEditors.LabelControl labelCm;
        protected DevExpress.XtraEditors.LabelControl labelArea;
        public DevExpress.XtraEditors.SpinEdit spinEditDp;
        public DevExpress.XtraEditors.LabelControl labelControlDp;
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialJoistArbitrary_EditControl));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            this.simpleButtonInfo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlJoistType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditJoistType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditkappa = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlkappaUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlkappa = new DevExpress.XtraEditors.LabelControl();
            this.spinEditIx = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlIxUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlIx = new DevExpress.XtraEditors.LabelControl();
            this.spinEditIz = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlIzUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlIz = new DevExpress.XtraEditors.LabelControl();
            this.spinEditIy = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlIyUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlIy = new DevExpress.XtraEditors.LabelControl();
            this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
            this.area = new DevExpress.XtraEditors.SpinEdit();
            this.labelCm = new DevExpress.XtraEditors.LabelControl();
            this.labelArea = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDp = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDp = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditJoistType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditkappa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // typeName
            // 
            resources.ApplyResources(this.typeName, "typeName");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.spinEditDp);
            this.propertyGroup.Controls.Add(this.labelControlDp);
            this.propertyGroup.Controls.Add(this.spinEditkappa);
            this.propertyGroup.Controls.Add(this.labelControlkappaUnit);
            this.propertyGroup.Controls.Add(this.labelControlkappa);
            this.propertyGroup.Controls.Add(this.spinEditIx);
            this.propertyGroup.Controls.Add(this.labelControlIxUnit);
            this.propertyGroup.Controls.Add(this.labelControlIx);
            this.propertyGroup.Controls.Add(this.spinEditIz);
            this.propertyGroup.Controls.Add(this.labelControlIzUnit);
            this.propertyGroup.Controls.Add(this.labelControlIz);
            this.propertyGroup.Controls.Add(this.spinEditIy);
            this.propertyGroup.Controls.Add(this.labelControlIyUnit);
            this.propertyGroup.Controls.Add(this.labelControlIy);
            this.propertyGroup.Controls.Add(this.buttonShortInfo);
            this.propertyGroup.Controls.Add(this.area);
            this.propertyGroup.Controls.Add(this.labelCm);
            this.propertyGroup.Controls.Add(this.labelArea);
            this.propertyGroup.Controls.Add(this.comboBoxEditJoistType);
            this.propertyGroup.Controls.Add(this.labelControlJoistType);
            this.propertyGroup.Controls.Add(this.simpleButtonInfo);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.simpleButtonInfo, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlJoistType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxEditJoistType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonShortInfo, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIy, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIyUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIy, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIz, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIzUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIz, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIx, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIxUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIx, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlkappa, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlkappaUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditkappa, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlDp, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditDp, 0);
            // 
            // simpleButtonInfo
            // 
            this.simpleButtonInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfo.ImageOptions.Image")));
            this.simpleButtonInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.simpleButtonInfo, "simpleButtonInfo");
            this.simpleButtonInfo.Name = "simpleButtonInfo";
            // 
            // labelControlJoistType
            // 
            resources.ApplyResources(this.labelControlJoistType, "labelControlJoistType");
            this.labelControlJoistType.Name = "labelControlJoistType";
            // 
            // comboBoxEditJoistType
            // 
            resources.ApplyResources(this.comboBoxEditJoistType, "comboBoxEditJoistType");
            this.comboBoxEditJoistType.Name = "comboBoxEditJoistType";
            this.comboBoxEditJoistType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditJoistType.Properties.Buttons"))))});
            this.comboBoxEditJoistType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditJoistType.Properties.Items"),
            resources.GetString("comboBoxEditJoistType.Properties.Items1")});
            this.comboBoxEditJoistType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditJoistType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditJoistType_SelectedIndexChanged);
            // 
            // spinEditkappa
            // 
            resources.ApplyResources(this.spinEditkappa, "spinEditkappa");
            this.spinEditkappa.Name = "spinEditkappa";
            editorButtonImageOptions2.EnableTransparency = false;
            this.spinEditkappa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditkappa.Properties.Buttons"))), resources.GetString("spinEditkappa.Properties.Buttons1"), ((int)(resources.GetObject("spinEditkappa.Properties.Buttons2"))), ((bool)(resources.GetObject("spinEditkappa.Properties.Buttons3"))), ((bool)(resources.GetObject("spinEditkappa.Properties.Buttons4"))), ((bool)(resources.GetObject("spinEditkappa.Properties.Buttons5"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("spinEditkappa.Properties.Buttons6"), resources.GetObject("spinEditkappa.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("spinEditkappa.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("spinEditkappa.Properties.Buttons9"))))});
            this.spinEditkappa.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditkappa.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditkappa.Properties.EditFormat.FormatString = "f1";
            this.spinEditkappa.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditkappa.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditkappa.EditValueChanged += new System.EventHandler(this.spinEditkappa_EditValueChanged);
            // 
            // labelControlkappaUnit
            // 
            resources.ApplyResources(this.labelControlkappaUnit, "labelControlkappaUnit");
            this.labelControlkappaUnit.Name = "labelControlkappaUnit";
            // 
            // labelControlkappa
            // 
            resources.ApplyResources(this.labelControlkappa, "labelControlkappa");
            this.labelControlkappa.Name = "labelControlkappa";
            // 
            // spinEditIx
            // 
            resources.ApplyResources(this.spinEditIx, "spinEditIx");
            this.spinEditIx.Name = "spinEditIx";
            editorButtonImageOptions3.EnableTransparency = false;
            this.spinEditIx.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditIx.Properties.Buttons"))), resources.GetString("spinEditIx.Properties.Buttons1"), ((int)(resources.GetObject("spinEditIx.Properties.Buttons2"))), ((bool)(resources.GetObject("spinEditIx.Properties.Buttons3"))), ((bool)(resources.GetObject("spinEditIx.Properties.Buttons4"))), ((bool)(resources.GetObject("spinEditIx.Properties.Buttons5"))), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("spinEditIx.Properties.Buttons6"), resources.GetObject("spinEditIx.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("spinEditIx.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("spinEditIx.Properties.Buttons9"))))});
            this.spinEditIx.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIx.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIx.Properties.EditFormat.FormatString = "f1";
            this.spinEditIx.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIx.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditIx.EditValueChanged += new System.EventHandler(this.spinEditIx_EditValueChanged);
            // 
            // labelControlIxUnit
            // 
            resources.ApplyResources(this.labelControlIxUnit, "labelControlIxUnit");
            this.labelControlIxUnit.Name = "labelControlIxUnit";
            // 
            // labelControlIx
            // 
            resources.ApplyResources(this.labelControlIx, "labelControlIx");
            this.labelControlIx.Name = "labelControlIx";
            // 
            // spinEditIz
            // 
            resources.ApplyResources(this.spinEditIz, "spinEditIz");
            this.spinEditIz.Name = "spinEditIz";
            editorButtonImageOptions4.EnableTransparency = false;
            this.spinEditIz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditIz.Properties.Buttons"))), resources.GetString("spinEditIz.Properties.Buttons1"), ((int)(resources.GetObject("spinEditIz.Properties.Buttons2"))), ((bool)(resources.GetObject("spinEditIz.Properties.Buttons3"))), ((bool)(resources.GetObject("spinEditIz.Properties.Buttons4"))), ((bool)(resources.GetObject("spinEditIz.Properties.Buttons5"))), editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("spinEditIz.Properties.Buttons6"), resources.GetObject("spinEditIz.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("spinEditIz.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("spinEditIz.Properties.Buttons9"))))});
            this.spinEditIz.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIz.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIz.Properties.EditFormat.FormatString = "f1";
            this.spinEditIz.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIz.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditIz.EditValueChanged += new System.EventHandler(this.spinEditIz_EditValueChanged);
            // 
            // labelControlIzUnit
            // 
            resources.ApplyResources(this.labelControlIzUnit, "labelControlIzUnit");
            this.labelControlIzUnit.Name = "labelControlIzUnit";
            // 
            // labelControlIz
            // 
            resources.ApplyResources(this.labelControlIz, "labelControlIz");
            this.labelControlIz.Name = "labelControlIz";
            // 
            // spinEditIy
            // 
            resources.ApplyResources(this.spinEditIy, "spinEditIy");
            this.spinEditIy.Name = "spinEditIy";
            editorButtonImageOptions5.EnableTransparency = false;
            this.spinEditIy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditIy.Properties.Buttons"))), resources.GetString("spinEditIy.Properties.Buttons1"), ((int)(resources.GetObject("spinEditIy.Properties.Buttons2"))), ((bool)(resources.GetObject("spinEditIy.Properties.Buttons3"))), ((bool)(resources.GetObject("spinEditIy.Properties.Buttons4"))), ((bool)(resources.GetObject("spinEditIy.Properties.Buttons5"))), editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, resources.GetString("spinEditIy.Properties.Buttons6"), resources.GetObject("spinEditIy.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("spinEditIy.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("spinEditIy.Properties.Buttons9"))))});
            this.spinEditIy.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIy.Properties.EditFormat.FormatString = "f1";
            this.spinEditIy.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIy.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditIy.EditValueChanged += new System.EventHandler(this.spinEditIy_EditValueChanged);
            // 
            // labelControlIyUnit
            // 
            resources.ApplyResources(this.labelControlIyUnit, "labelControlIyUnit");
            this.labelControlIyUnit.Name = "labelControlIyUnit";
            // 
            // labelControlIy
            // 
            resources.ApplyResources(this.labelControlIy, "labelControlIy");
            this.labelControlIy.Name = "labelControlIy";
            // 
            // buttonShortInfo
            // 
            this.buttonShortInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonShortInfo.ImageOptions.Image")));
            this.buttonShortInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.buttonShortInfo, "buttonShortInfo");
            this.buttonShortInfo.Name = "buttonShortInfo";
            this.buttonShortInfo.Click += new System.EventHandler(this.buttonShortInfo_Click);
            // 
            // area
            // 
            resources.ApplyResources(this.area, "area");
            this.area.Name = "area";
            editorButtonImageOptions1.EnableTransparency = false;
            this.area.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("area.Properties.Buttons"))), resources.GetString("area.Properties.Buttons1"), ((int)(resources.GetObject("area.Properties.Buttons2"))), ((bool)(resources.GetObject("area.Properties.Buttons3"))), ((bool)(resources.GetObject("area.Properties.Buttons4"))), ((bool)(resources.GetObject("area.Properties.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, resources.GetString("area.Properties.Buttons6"), resources.GetObject("area.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("area.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("area.Properties.Buttons9"))))});
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.area.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.area.EditValueChanged += new System.EventHandler(this.area_EditValueChanged);
            // 
            // labelCm
            // 
            resources.ApplyResources(this.labelCm, "labelCm");
            this.labelCm.Name = "labelCm";
            // 
            // labelArea
            // 
            resources.ApplyResources(this.labelArea, "labelArea");
            this.labelArea.Name = "labelArea";
            // 
            // spinEditDp
            // 
            resources.ApplyResources(this.spinEditDp, "spinEditDp");
            this.spinEditDp.Name = "spinEditDp";
            this.spinEditDp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditDp.Properties.IsFloatValue = false;
            this.spinEditDp.Properties.MaskSettings.Set("mask", "N00");
            this.spinEditDp.EditValueChanged += new System.EventHandler(this.spinEditDp_EditValueChanged);
            // 
            // labelControlDp
            // 
            resources.ApplyResources(this.labelControlDp, "labelControlDp");
            this.labelControlDp.Name = "labelControlDp";
            // 
            // MaterialJoistArbitrary_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialJoistArbitrary_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditJoistType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditkappa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDp.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
