/*
 * Dialog for the DIN EN 1998 NA DE global settings, built on the shared norm settings dialog. The
 * constructor that takes a norm fills the calculation-method radio group, copies the current
 * values from the norm's Globals into the controls, and hides two inherited check boxes. The
 * change handlers write each edit straight into _norm.Globals while the dialog is open. The OK
 * handler replaces the base handler and saves the settings through the norm.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX
{
	public class DIN_EN_1998_NA_DE_basics_globalsDlg : NormGlobalsDlg
	{
		private DIN_EN_1998_NA_DE_basics _norm;

		private System.ComponentModel.IContainer components = null;
		protected DevExpress.XtraEditors.CheckEdit checkEditUseTorsionFactor;
		private DevExpress.XtraEditors.LabelControl labelCalcMethod;
		private DevExpress.XtraEditors.RadioGroup radioGroupCalcMethod;

		/// <summary>
		/// This constructor leaves _norm null, so the change handlers and ok_Click can run only
		/// after the constructor that takes a norm.
		/// </summary>
		public DIN_EN_1998_NA_DE_basics_globalsDlg()
			: base()
		{
			InitializeComponent();
			Global.SetScale(this);		// skaliere das gesamte Formular
		}

		public DIN_EN_1998_NA_DE_basics_globalsDlg(DIN_EN_1998_NA_DE_basics norm)
			: base(norm)
		{
			InitializeComponent();
			Global.SetScale(this);	// skaliere das gesamte Formular

			// _norm must be set before the controls are loaded below, because setting Checked and
			// EditValue fires the change handlers, and those dereference _norm.
			_norm = norm;
			// The items must exist before EditValue is set, so that the stored CalcMethod matches
			// one of the enum values given here.
			this.radioGroupCalcMethod.Properties.Items.Add(new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.Annex_DE, Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_Annex_DE));
			this.radioGroupCalcMethod.Properties.Items.Add(new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.DIN_EN_delta_06, Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_DIN_EN_delta_06));
			this.radioGroupCalcMethod.Properties.Items.Add(new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.DIN_EN_delta_12, Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_DIN_EN_delta_12));

			this.checkEditUseTorsionFactor.Checked = _norm.Globals.UseTorsionFactor;
			this.radioGroupCalcMethod.EditValue = _norm.Globals.CalcMethod;
			// The base handler is unhooked first, so a click runs only this class's save and does
			// not also run the base logic.
			this.ok.Click -= base.ok_Click;
			this.ok.Click += new EventHandler(this.ok_Click);
			this.checkCalcLoadAreas.Visible = false;
			this.checkWriteMquick.Visible = false;
		}

		protected void ok_Click(object sender, EventArgs e)
		{	// OK-Button wurde gedrückt
			// The settings are saved by the globals type, and the dialog is then closed with OK.
			_norm.saveGlobalSettings(typeof(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals));
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void checkEditUseTorsionFactor_CheckedChanged(object sender, EventArgs e)
		{
			_norm.Globals.UseTorsionFactor = this.checkEditUseTorsionFactor.Checked;
		}

		private void radioGroupCalcMethod_EditValueChanged(object sender, EventArgs e)
		{
			_norm.Globals.CalcMethod = (DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method)this.radioGroupCalcMethod.EditValue;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_basics_globalsDlg));
			this.checkEditUseTorsionFactor = new DevExpress.XtraEditors.CheckEdit();
			this.labelCalcMethod = new DevExpress.XtraEditors.LabelControl();
			this.radioGroupCalcMethod = new DevExpress.XtraEditors.RadioGroup();
			((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).BeginInit();
			this.groupControlMassDist.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupCalcMethod.Properties)).BeginInit();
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
			this.spinElementSize.Properties.MaskSettings.Set("mask", "N00");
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
			this.infoButtonElSize.ImageOptions.Location = (DevExpress.XtraEditors.ImageLocation)2;
			// 
			// groupControlMassDist
			// 
			resources.ApplyResources(this.groupControlMassDist, "groupControlMassDist");
			// 
			// checkEditUseTorsionFactor
			// 
			resources.ApplyResources(this.checkEditUseTorsionFactor, "checkEditUseTorsionFactor");
			this.checkEditUseTorsionFactor.Name = "checkEditUseTorsionFactor";
			this.checkEditUseTorsionFactor.Properties.Appearance.Options.UseTextOptions = true;
			this.checkEditUseTorsionFactor.Properties.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)2;
			this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)2;
			this.checkEditUseTorsionFactor.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.checkEditUseTorsionFactor.Properties.AppearanceFocused.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)2;
			this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)2;
			this.checkEditUseTorsionFactor.Properties.Caption = resources.GetString("checkEditUseTorsionFactor.Properties.Caption");
			this.checkEditUseTorsionFactor.Properties.DisplayValueChecked = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueChecked");
			this.checkEditUseTorsionFactor.Properties.DisplayValueGrayed = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueGrayed");
			this.checkEditUseTorsionFactor.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueUnchecked");
			this.checkEditUseTorsionFactor.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditUseTorsionFactor.Properties.GlyphVerticalAlignment")));
			this.checkEditUseTorsionFactor.CheckedChanged += new System.EventHandler(this.checkEditUseTorsionFactor_CheckedChanged);
			// 
			// labelCalcMethod
			// 
			resources.ApplyResources(this.labelCalcMethod, "labelCalcMethod");
			this.labelCalcMethod.Name = "labelCalcMethod";
			// 
			// radioGroupCalcMethod
			// 
			resources.ApplyResources(this.radioGroupCalcMethod, "radioGroupCalcMethod");
			this.radioGroupCalcMethod.Name = "radioGroupCalcMethod";
			this.radioGroupCalcMethod.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radioGroupCalcMethod.Properties.Appearance.Options.UseBackColor = true;
			this.radioGroupCalcMethod.Properties.Appearance.Options.UseTextOptions = true;
			this.radioGroupCalcMethod.Properties.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)2;
			this.radioGroupCalcMethod.EditValueChanged += new System.EventHandler(this.radioGroupCalcMethod_EditValueChanged);
			// 
			// DIN_EN_1998_NA_DE_basics_globalsDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.radioGroupCalcMethod);
			this.Controls.Add(this.labelCalcMethod);
			this.Controls.Add(this.checkEditUseTorsionFactor);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_1998_NA_DE_basics_globalsDlg.IconOptions.Icon")));
			this.Name = "DIN_EN_1998_NA_DE_basics_globalsDlg";
			this.Controls.SetChildIndex(this.groupControlMassDist, 0);
			this.Controls.SetChildIndex(this.ok, 0);
			this.Controls.SetChildIndex(this.cancel, 0);
			this.Controls.SetChildIndex(this.checkEditUseTorsionFactor, 0);
			this.Controls.SetChildIndex(this.labelCalcMethod, 0);
			this.Controls.SetChildIndex(this.radioGroupCalcMethod, 0);
			((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).EndInit();
			this.groupControlMassDist.ResumeLayout(false);
			this.groupControlMassDist.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupCalcMethod.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
