/*
 * Modal dialog that asks for a numeric factor and a unit picked from a caller-supplied list. OK
 * and Cancel set the dialog result, and the caller reads Factor and Unit after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace ZALRINIX
{
	public class FactorDlg : XtraForm
	{
		private System.ComponentModel.IContainer components;

		private TextEdit factor;
		private LabelControl labelControl1;
		private SimpleButton ok;
		private SimpleButton cancel;
		private ComboBoxEdit unit;

		/// <summary>
		/// The array must hold at least one entry, because the first unit is preselected right
		/// after filling the list.
		/// </summary>
		public FactorDlg(string[] units)
		{
			InitializeComponent();
			Global.SetScale(this);
			unit.Properties.Items.AddRange(units);
			unit.SelectedIndex = 0;
		}

		public float Factor
		{
			get
			{
				// The editor value is converted to float, so a value that cannot be converted
				// throws here.
				return Convert.ToSingle(factor.EditValue);
			}
		}

		public string Unit
		{
			get
			{
				return unit.SelectedItem.ToString();
			}
		}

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

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorDlg));
			this.factor = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.ok = new DevExpress.XtraEditors.SimpleButton();
			this.cancel = new DevExpress.XtraEditors.SimpleButton();
			this.unit = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.factor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// factor
			// 
			resources.ApplyResources(this.factor, "factor");
			this.factor.EnterMoveNextControl = true;
			this.factor.Name = "factor";
			this.factor.Properties.Appearance.Options.UseTextOptions = true;
			this.factor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.factor.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.factor.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.factor.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.factor.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.factor.Properties.DisplayFormat.FormatString = "f";
			this.factor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.factor.Properties.EditFormat.FormatString = "f";
			this.factor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// ok
			// 
			resources.ApplyResources(this.ok, "ok");
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.Name = "ok";
			// 
			// cancel
			// 
			resources.ApplyResources(this.cancel, "cancel");
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Name = "cancel";
			// 
			// unit
			// 
			resources.ApplyResources(this.unit, "unit");
			this.unit.Name = "unit";
			this.unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("unit.Properties.Buttons"))))});
			this.unit.Properties.DropDownRows = 2;
			// 
			// FactorDlg
			// 
			this.AcceptButton = this.ok;
			this.CancelButton = this.cancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.unit);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.factor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FactorDlg";
			((System.ComponentModel.ISupportInitialize)(this.factor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
