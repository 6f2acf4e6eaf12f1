/*
 * Edits four values (Lt, Lb, Bwo, Bwu) of a joist's norm data through spin editors placed in one
 * group box. Assigning CurJoists gives every joist without norm data a new
 * DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData. It then loads that data into the editors when exactly
 * one joist is given. Each editor's change handler writes its value straight back into the shared
 * joistData object, so edits reach the joist at once.
 */
namespace ZALRINIX 
{
	public class DIN_EN_1998_NA_DE_3D_JoistData_EditControl : NormJoistData_EditControl_Base
	{
		protected Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData joistData;
		private DevExpress.XtraEditors.SpinEdit spinEditLt;
		private DevExpress.XtraEditors.LabelControl labelControlLt;
		private DevExpress.XtraEditors.LabelControl labelControlBwo;
		private DevExpress.XtraEditors.SpinEdit spinEditBwo;
		private DevExpress.XtraEditors.LabelControl labelControlLb;
		private DevExpress.XtraEditors.SpinEdit spinEditLb;
		private DevExpress.XtraEditors.LabelControl labelControlBwu;
		private DevExpress.XtraEditors.SpinEdit spinEditBwu;
		private DevExpress.XtraEditors.GroupControl groupControlParams;

		private System.ComponentModel.IContainer components = null;

		public DIN_EN_1998_NA_DE_3D_JoistData_EditControl()
		{
			InitializeComponent();
			Global.SetScale(this);
		}

		public override System.Collections.Generic.List<Joist> CurJoists 
		{
			get
			{
				return base.CurJoists;
			}
			set 
			{
				foreach (Joist actJoist in value)
				{ if (actJoist.NormVals == null)  actJoist.NormVals = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData(); }
				base.CurJoists = value;
				// Zero or several joists disable the group, and joistData keeps whatever it
				// referenced before.
				if (this.curJoists.Count == 1)
				{
					this.groupControlParams.Enabled = true;
					try
					{
						foreach (Joist actJoist in curJoists)
						{
							// This cast throws when NormVals holds another type; the catch then
							// clears joistData and disables the group.
							this.joistData = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_JoistData)actJoist.NormVals;
							// Setting EditValue fires the matching change handler, which writes
							// the value back into joistData, so joistData must be assigned on the
							// line above first.
							spinEditLt.EditValue = joistData.Lt;
							spinEditLb.EditValue = joistData.Lb;
							spinEditBwo.EditValue = joistData.Bwo;
							spinEditBwu.EditValue = joistData.Bwu;
						}
					}
					catch (System.Exception)
					{
						this.joistData = null;
						this.groupControlParams.Enabled = false;
					}
				}
				else
				{
					this.groupControlParams.Enabled = false;
				}
			}
		}

		private void spinEditLt_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// While joistData is null, or the value fails to convert, the empty catch silently
				// drops the edit.
				joistData.Lt = System.Convert.ToDouble(this.spinEditLt.EditValue);
			}
			catch (System.Exception) { }
		}

		private void spinEditLb_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				joistData.Lb = System.Convert.ToDouble(this.spinEditLb.EditValue);
			}
			catch (System.Exception) { }
		}

		private void spinEditBwo_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Bwo and Bwu are whole numbers; their editors have IsFloatValue set to false.
				joistData.Bwo = System.Convert.ToInt32(this.spinEditBwo.EditValue);
			}
			catch (System.Exception) { }
		}

		private void spinEditBwu_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				joistData.Bwu = System.Convert.ToInt32(this.spinEditBwu.EditValue);
			}
			catch (System.Exception) { }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_3D_JoistData_EditControl));
			this.spinEditLt = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlLt = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBwo = new DevExpress.XtraEditors.LabelControl();
			this.spinEditBwo = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlLb = new DevExpress.XtraEditors.LabelControl();
			this.spinEditLb = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlBwu = new DevExpress.XtraEditors.LabelControl();
			this.spinEditBwu = new DevExpress.XtraEditors.SpinEdit();
			this.groupControlParams = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBwo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBwu.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParams)).BeginInit();
			this.groupControlParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// spinEditLt
			// 
			resources.ApplyResources(this.spinEditLt, "spinEditLt");
			this.spinEditLt.Name = "spinEditLt";
			this.spinEditLt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditLt.EditValueChanged += new System.EventHandler(this.spinEditLt_EditValueChanged);
			// 
			// labelControlLt
			// 
			resources.ApplyResources(this.labelControlLt, "labelControlLt");
			this.labelControlLt.Name = "labelControlLt";
			// 
			// labelControlBwo
			// 
			resources.ApplyResources(this.labelControlBwo, "labelControlBwo");
			this.labelControlBwo.Name = "labelControlBwo";
			// 
			// spinEditBwo
			// 
			resources.ApplyResources(this.spinEditBwo, "spinEditBwo");
			this.spinEditBwo.Name = "spinEditBwo";
			this.spinEditBwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditBwo.Properties.IsFloatValue = false;
			this.spinEditBwo.Properties.Mask.EditMask = resources.GetString("spinEditBwo.Properties.Mask.EditMask");
			this.spinEditBwo.EditValueChanged += new System.EventHandler(this.spinEditBwo_EditValueChanged);
			// 
			// labelControlLb
			// 
			resources.ApplyResources(this.labelControlLb, "labelControlLb");
			this.labelControlLb.Name = "labelControlLb";
			// 
			// spinEditLb
			// 
			resources.ApplyResources(this.spinEditLb, "spinEditLb");
			this.spinEditLb.Name = "spinEditLb";
			this.spinEditLb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditLb.EditValueChanged += new System.EventHandler(this.spinEditLb_EditValueChanged);
			// 
			// labelControlBwu
			// 
			resources.ApplyResources(this.labelControlBwu, "labelControlBwu");
			this.labelControlBwu.Name = "labelControlBwu";
			// 
			// spinEditBwu
			// 
			resources.ApplyResources(this.spinEditBwu, "spinEditBwu");
			this.spinEditBwu.Name = "spinEditBwu";
			this.spinEditBwu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditBwu.Properties.IsFloatValue = false;
			this.spinEditBwu.Properties.Mask.EditMask = resources.GetString("spinEditBwu.Properties.Mask.EditMask");
			this.spinEditBwu.EditValueChanged += new System.EventHandler(this.spinEditBwu_EditValueChanged);
			// 
			// groupControlParams
			// 
			this.groupControlParams.Controls.Add(this.labelControlLt);
			this.groupControlParams.Controls.Add(this.labelControlBwu);
			this.groupControlParams.Controls.Add(this.spinEditLt);
			this.groupControlParams.Controls.Add(this.spinEditBwu);
			this.groupControlParams.Controls.Add(this.spinEditBwo);
			this.groupControlParams.Controls.Add(this.labelControlLb);
			this.groupControlParams.Controls.Add(this.labelControlBwo);
			this.groupControlParams.Controls.Add(this.spinEditLb);
			resources.ApplyResources(this.groupControlParams, "groupControlParams");
			this.groupControlParams.Name = "groupControlParams";
			// 
			// DIN4149_DIN1053_1_3D_JoistData_EditControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupControlParams);
			this.Name = "DIN4149_DIN1053_1_3D_JoistData_EditControl";
			((System.ComponentModel.ISupportInitialize)(this.spinEditLt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBwo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBwu.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParams)).EndInit();
			this.groupControlParams.ResumeLayout(false);
			this.groupControlParams.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
