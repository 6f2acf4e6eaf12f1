namespace ZALRINIX
{
	partial class MaterialRoof_EditControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialRoof_EditControl));
			this.loadGroup2 = new DevExpress.XtraEditors.GroupControl();
			this.buttonEdit_psi0_2 = new DevExpress.XtraEditors.ButtonEdit();
			this.useSecondLLCheck = new DevExpress.XtraEditors.CheckEdit();
			this.slabWeightCoefficient2 = new DevExpress.XtraEditors.ButtonEdit();
			this.liveLoad2 = new DevExpress.XtraEditors.ButtonEdit();
			this.selfWeightRoof = new DevExpress.XtraEditors.TextEdit();
			this.labelkNRoof = new System.Windows.Forms.Label();
			this.labelSWRoof = new DevExpress.XtraEditors.LabelControl();
			this.floorInfo = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).BeginInit();
			this.loadGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loadGroup2)).BeginInit();
			this.loadGroup2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.useSecondLLCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.liveLoad2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selfWeightRoof.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// thickness
			// 
			this.thickness.Properties.Mask.EditMask = resources.GetString("thickness.Properties.Mask.EditMask");
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			// 
			// selfWeight1
			// 
			this.selfWeight1.Properties.Appearance.Options.UseTextOptions = true;
			this.selfWeight1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeight1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.selfWeight1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeight1.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.selfWeight1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeight1.Properties.DisplayFormat.FormatString = "f1";
			this.selfWeight1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.selfWeight1.Properties.EditFormat.FormatString = "f1";
			this.selfWeight1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			resources.ApplyResources(this.selfWeight1, "selfWeight1");
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			// 
			// liveLoad1
			// 
			this.liveLoad1.Properties.Appearance.Options.UseTextOptions = true;
			this.liveLoad1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.liveLoad1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.liveLoad1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.liveLoad1.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.liveLoad1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.liveLoad1.Properties.DisplayFormat.FormatString = "f2";
			this.liveLoad1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.liveLoad1.Properties.EditFormat.FormatString = "f2";
			this.liveLoad1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// slabWeightCoefficient1
			// 
			this.slabWeightCoefficient1.Properties.Appearance.Options.UseTextOptions = true;
			this.slabWeightCoefficient1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.slabWeightCoefficient1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.slabWeightCoefficient1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.slabWeightCoefficient1.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.slabWeightCoefficient1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.slabWeightCoefficient1.Properties.DisplayFormat.FormatString = "f1";
			this.slabWeightCoefficient1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.slabWeightCoefficient1.Properties.EditFormat.FormatString = "f1";
			this.slabWeightCoefficient1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// loadGroup1
			// 
			this.loadGroup1.AppearanceCaption.Options.UseTextOptions = true;
			this.loadGroup1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.loadGroup1, "loadGroup1");
			// 
			// selfWeight2
			// 
			this.selfWeight2.Properties.Appearance.Options.UseTextOptions = true;
			this.selfWeight2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeight2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.selfWeight2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeight2.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.selfWeight2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeight2.Properties.DisplayFormat.FormatString = "f1";
			this.selfWeight2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.selfWeight2.Properties.EditFormat.FormatString = "f1";
			this.selfWeight2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			resources.ApplyResources(this.selfWeight2, "selfWeight2");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			// 
			// buttonEdit_psi0_1
			// 
			this.buttonEdit_psi0_1.Properties.Appearance.Options.UseTextOptions = true;
			this.buttonEdit_psi0_1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.buttonEdit_psi0_1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.buttonEdit_psi0_1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.buttonEdit_psi0_1.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.buttonEdit_psi0_1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatString = "f1";
			this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.buttonEdit_psi0_1.Properties.EditFormat.FormatString = "f1";
			this.buttonEdit_psi0_1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			// 
			// panelControlPropertyTree
			// 
			resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			// 
			// propertyGroup
			// 
			this.propertyGroup.Controls.Add(this.floorInfo);
			this.propertyGroup.Controls.Add(this.selfWeightRoof);
			this.propertyGroup.Controls.Add(this.labelkNRoof);
			this.propertyGroup.Controls.Add(this.labelSWRoof);
			this.propertyGroup.Controls.Add(this.loadGroup2);
			resources.ApplyResources(this.propertyGroup, "propertyGroup");
			this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
			this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.thickness, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
			this.propertyGroup.Controls.SetChildIndex(this.label13, 0);
			this.propertyGroup.Controls.SetChildIndex(this.selfWeight1, 0);
			this.propertyGroup.Controls.SetChildIndex(this.loadGroup1, 0);
			this.propertyGroup.Controls.SetChildIndex(this.selfWeight2, 0);
			this.propertyGroup.Controls.SetChildIndex(this.label1, 0);
			this.propertyGroup.Controls.SetChildIndex(this.loadGroup2, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelSWRoof, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelkNRoof, 0);
			this.propertyGroup.Controls.SetChildIndex(this.selfWeightRoof, 0);
			this.propertyGroup.Controls.SetChildIndex(this.floorInfo, 0);
			// 
			// loadGroup2
			// 
			this.loadGroup2.AppearanceCaption.Options.UseTextOptions = true;
			this.loadGroup2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.loadGroup2.Controls.Add(this.buttonEdit_psi0_2);
			this.loadGroup2.Controls.Add(this.useSecondLLCheck);
			this.loadGroup2.Controls.Add(this.slabWeightCoefficient2);
			this.loadGroup2.Controls.Add(this.liveLoad2);
			resources.ApplyResources(this.loadGroup2, "loadGroup2");
			this.loadGroup2.Name = "loadGroup2";
			// 
			// buttonEdit_psi0_2
			// 
			resources.ApplyResources(this.buttonEdit_psi0_2, "buttonEdit_psi0_2");
			this.buttonEdit_psi0_2.Name = "buttonEdit_psi0_2";
			this.buttonEdit_psi0_2.Properties.Appearance.Options.UseTextOptions = true;
			this.buttonEdit_psi0_2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.buttonEdit_psi0_2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.buttonEdit_psi0_2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.buttonEdit_psi0_2.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.buttonEdit_psi0_2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.buttonEdit_psi0_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEdit_psi0_2.Properties.DisplayFormat.FormatString = "f1";
			this.buttonEdit_psi0_2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.buttonEdit_psi0_2.Properties.EditFormat.FormatString = "f1";
			this.buttonEdit_psi0_2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.buttonEdit_psi0_2.Tag = "2";
			this.buttonEdit_psi0_2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_psi0_2_ButtonPressed);
			this.buttonEdit_psi0_2.EditValueChanged += new System.EventHandler(this.buttonEdit_psi0_2_EditValueChanged);
			// 
			// useSecondLLCheck
			// 
			resources.ApplyResources(this.useSecondLLCheck, "useSecondLLCheck");
			this.useSecondLLCheck.Name = "useSecondLLCheck";
			this.useSecondLLCheck.Properties.Caption = resources.GetString("useSecondLLCheck.Properties.Caption");
			this.useSecondLLCheck.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("useSecondLLCheck.Properties.GlyphAlignment")));
			this.useSecondLLCheck.CheckedChanged += new System.EventHandler(this.useSecondLLCheck_CheckedChanged);
			// 
			// slabWeightCoefficient2
			// 
			resources.ApplyResources(this.slabWeightCoefficient2, "slabWeightCoefficient2");
			this.slabWeightCoefficient2.Name = "slabWeightCoefficient2";
			this.slabWeightCoefficient2.Properties.Appearance.Options.UseTextOptions = true;
			this.slabWeightCoefficient2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.slabWeightCoefficient2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.slabWeightCoefficient2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.slabWeightCoefficient2.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.slabWeightCoefficient2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.slabWeightCoefficient2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.slabWeightCoefficient2.Properties.DisplayFormat.FormatString = "f1";
			this.slabWeightCoefficient2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.slabWeightCoefficient2.Properties.EditFormat.FormatString = "f1";
			this.slabWeightCoefficient2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.slabWeightCoefficient2.Tag = "2";
			this.slabWeightCoefficient2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.slabWeightCoefficient2_ButtonPressed);
			this.slabWeightCoefficient2.EditValueChanged += new System.EventHandler(this.slabWeightCoefficient2_EditValueChanged);
			// 
			// liveLoad2
			// 
			this.liveLoad2.EnterMoveNextControl = true;
			resources.ApplyResources(this.liveLoad2, "liveLoad2");
			this.liveLoad2.Name = "liveLoad2";
			this.liveLoad2.Properties.Appearance.Options.UseTextOptions = true;
			this.liveLoad2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.liveLoad2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.liveLoad2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.liveLoad2.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.liveLoad2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.liveLoad2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.liveLoad2.Properties.DisplayFormat.FormatString = "f2";
			this.liveLoad2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.liveLoad2.Properties.EditFormat.FormatString = "f2";
			this.liveLoad2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.liveLoad2.Tag = "2";
			this.liveLoad2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.liveLoad2_ButtonPressed);
			this.liveLoad2.EditValueChanged += new System.EventHandler(this.liveLoad2_EditValueChanged);
			// 
			// selfWeightRoof
			// 
			this.selfWeightRoof.EnterMoveNextControl = true;
			resources.ApplyResources(this.selfWeightRoof, "selfWeightRoof");
			this.selfWeightRoof.Name = "selfWeightRoof";
			this.selfWeightRoof.Properties.Appearance.Options.UseTextOptions = true;
			this.selfWeightRoof.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeightRoof.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.selfWeightRoof.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeightRoof.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.selfWeightRoof.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.selfWeightRoof.Properties.DisplayFormat.FormatString = "f1";
			this.selfWeightRoof.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.selfWeightRoof.Properties.EditFormat.FormatString = "f1";
			this.selfWeightRoof.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.selfWeightRoof.Tag = "2";
			this.selfWeightRoof.EditValueChanged += new System.EventHandler(this.selfWeightRoof_EditValueChanged);
			// 
			// labelkNRoof
			// 
			resources.ApplyResources(this.labelkNRoof, "labelkNRoof");
			this.labelkNRoof.Name = "labelkNRoof";
			// 
			// labelSWRoof
			// 
			resources.ApplyResources(this.labelSWRoof, "labelSWRoof");
			this.labelSWRoof.Name = "labelSWRoof";
			// 
			// floorInfo
			// 
			this.floorInfo.Cursor = System.Windows.Forms.Cursors.Help;
			this.floorInfo.ImageOptions.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
			this.floorInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.floorInfo, "floorInfo");
			this.floorInfo.Name = "floorInfo";
			this.floorInfo.Click += new System.EventHandler(this.floorInfo_Click);
			// 
			// MaterialRoof_EditControl
			// 
			this.Name = "MaterialRoof_EditControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).EndInit();
			this.loadGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.loadGroup2)).EndInit();
			this.loadGroup2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.useSecondLLCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.liveLoad2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selfWeightRoof.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		protected DevExpress.XtraEditors.GroupControl loadGroup2;
		protected DevExpress.XtraEditors.CheckEdit useSecondLLCheck;
		protected DevExpress.XtraEditors.ButtonEdit slabWeightCoefficient2;
		protected DevExpress.XtraEditors.ButtonEdit liveLoad2;
		protected DevExpress.XtraEditors.TextEdit selfWeightRoof;
		protected System.Windows.Forms.Label labelkNRoof;
		protected DevExpress.XtraEditors.LabelControl labelSWRoof;
		protected DevExpress.XtraEditors.SimpleButton floorInfo;
		protected DevExpress.XtraEditors.ButtonEdit buttonEdit_psi0_2;
	}
}
