/*
 * Dialog that edits an OptimizationBevelWallEndpoints object in place. The constructor copies
 * MaxDist and MaxPointDist into two integer spin editors, and the OK handler writes the edited
 * values back to the same object the caller passed in. The Cancel button has no handler, so the
 * object is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static ZALRINIX.DIN4149_fe;

namespace ZALRINIX
{
	public class DIN4149fe_BevelWallEndpointOptionsForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Shared with the caller, because OK changes this object's properties directly rather than
		/// returning new values.
		/// </summary>
		private OptimizationBevelWallEndpoints optimization = null;

		#region Windows Form Designer
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.LabelControl labelControlMaxDist;
		private DevExpress.XtraEditors.SpinEdit spinEditMaxDist;
		private DevExpress.XtraEditors.CheckEdit checkEditWallLengthChange;
		private DevExpress.XtraEditors.SpinEdit spinEditMaxPointDist;
		private DevExpress.XtraEditors.LabelControl labelControlMaxPointDist;
		#endregion Windows Form Designer

		public DIN4149fe_BevelWallEndpointOptionsForm(OptimizationBevelWallEndpoints optimization)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Skalierung abhängig von der Monitoraufloesung:
			Global.SetScale(this);

			// If optimization is null, the property reads throw and the catch leaves the editors
			// at their designer defaults.
			try
			{
				this.optimization = optimization;

				this.spinEditMaxDist.Value = (decimal) optimization.MaxDist;
				this.spinEditMaxPointDist.Value = (decimal)optimization.MaxPointDist;
				checkEditWallLengthChange.Checked = true;
			}
			catch (Exception)
			{
			}
		}

		private void simpleButtonOk_Click(object sender, EventArgs e)
		{
			try
			{
				// The decimal-to-int cast truncates toward zero, so 12.9 becomes 12. The spin
				// editors have IsFloatValue set to false, so they hold whole numbers.
				optimization.MaxDist = (int) spinEditMaxDist.Value;
				optimization.MaxPointDist = (int)spinEditMaxPointDist.Value;
				optimization.WallLengthChange = true;
			}
			catch (System.Exception)
			{
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149fe_BevelWallEndpointOptionsForm));
			this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlMaxDist = new DevExpress.XtraEditors.LabelControl();
			this.spinEditMaxDist = new DevExpress.XtraEditors.SpinEdit();
			this.checkEditWallLengthChange = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditMaxPointDist = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlMaxPointDist = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonOk
			// 
			resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
			this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonOk.Name = "simpleButtonOk";
			this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
			// 
			// simpleButtonCancel
			// 
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			// 
			// labelControlMaxDist
			// 
			resources.ApplyResources(this.labelControlMaxDist, "labelControlMaxDist");
			this.labelControlMaxDist.Name = "labelControlMaxDist";
			// 
			// spinEditMaxDist
			// 
			resources.ApplyResources(this.spinEditMaxDist, "spinEditMaxDist");
			this.spinEditMaxDist.Name = "spinEditMaxDist";
			this.spinEditMaxDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditMaxDist.Properties.IsFloatValue = false;
			this.spinEditMaxDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxDist.Properties.Mask.EditMask");
			// 
			// checkEditWallLengthChange
			// 
			resources.ApplyResources(this.checkEditWallLengthChange, "checkEditWallLengthChange");
			this.checkEditWallLengthChange.Name = "checkEditWallLengthChange";
			this.checkEditWallLengthChange.Properties.Caption = resources.GetString("checkEditWallLengthChange.Properties.Caption");
			// 
			// spinEditMaxPointDist
			// 
			resources.ApplyResources(this.spinEditMaxPointDist, "spinEditMaxPointDist");
			this.spinEditMaxPointDist.Name = "spinEditMaxPointDist";
			this.spinEditMaxPointDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditMaxPointDist.Properties.IsFloatValue = false;
			this.spinEditMaxPointDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxPointDist.Properties.Mask.EditMask");
			// 
			// labelControlMaxPointDist
			// 
			resources.ApplyResources(this.labelControlMaxPointDist, "labelControlMaxPointDist");
			this.labelControlMaxPointDist.Name = "labelControlMaxPointDist";
			// 
			// DIN4149fe_BevelWallEndpointOptionsForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.spinEditMaxPointDist);
			this.Controls.Add(this.labelControlMaxPointDist);
			this.Controls.Add(this.checkEditWallLengthChange);
			this.Controls.Add(this.spinEditMaxDist);
			this.Controls.Add(this.labelControlMaxDist);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DIN4149fe_BevelWallEndpointOptionsForm";
			((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
