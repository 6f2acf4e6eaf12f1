namespace ZALRINIX
{
	partial class UseTypeDialog
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UseTypeDialog));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.useType1check = new DevExpress.XtraEditors.CheckEdit();
			this.useType2check = new DevExpress.XtraEditors.CheckEdit();
			this.ok = new DevExpress.XtraEditors.SimpleButton();
			this.cancel = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.useType1check.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.useType2check.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Name = "label3";
			// 
			// useType1check
			// 
			resources.ApplyResources(this.useType1check, "useType1check");
			this.useType1check.Name = "useType1check";
			this.useType1check.Properties.AutoHeight = ((bool)(resources.GetObject("useType1check.Properties.AutoHeight")));
			this.useType1check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.useType1check.Properties.Caption = resources.GetString("useType1check.Properties.Caption");
			this.useType1check.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.useType1check.Properties.DisplayValueChecked = resources.GetString("useType1check.Properties.DisplayValueChecked");
			this.useType1check.Properties.DisplayValueGrayed = resources.GetString("useType1check.Properties.DisplayValueGrayed");
			this.useType1check.Properties.DisplayValueUnchecked = resources.GetString("useType1check.Properties.DisplayValueUnchecked");
			this.useType1check.Properties.FullFocusRect = true;
			this.useType1check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("useType1check.Properties.GlyphAlignment")));
			this.useType1check.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("useType1check.Properties.GlyphVerticalAlignment")));
			this.useType1check.Properties.RadioGroupIndex = 1;
			this.useType1check.TabStop = false;
			// 
			// useType2check
			// 
			resources.ApplyResources(this.useType2check, "useType2check");
			this.useType2check.Name = "useType2check";
			this.useType2check.Properties.AutoHeight = ((bool)(resources.GetObject("useType2check.Properties.AutoHeight")));
			this.useType2check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.useType2check.Properties.Caption = resources.GetString("useType2check.Properties.Caption");
			this.useType2check.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.useType2check.Properties.DisplayValueChecked = resources.GetString("useType2check.Properties.DisplayValueChecked");
			this.useType2check.Properties.DisplayValueGrayed = resources.GetString("useType2check.Properties.DisplayValueGrayed");
			this.useType2check.Properties.DisplayValueUnchecked = resources.GetString("useType2check.Properties.DisplayValueUnchecked");
			this.useType2check.Properties.FullFocusRect = true;
			this.useType2check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("useType2check.Properties.GlyphAlignment")));
			this.useType2check.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("useType2check.Properties.GlyphVerticalAlignment")));
			this.useType2check.Properties.RadioGroupIndex = 1;
			this.useType2check.TabStop = false;
			// 
			// ok
			// 
			resources.ApplyResources(this.ok, "ok");
			this.ok.Name = "ok";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			resources.ApplyResources(this.cancel, "cancel");
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Name = "cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// UseTypeDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.ok;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel;
			this.Controls.Add (this.labelControl1);
			this.Controls.Add (this.cancel);
			this.Controls.Add (this.ok);
			this.Controls.Add (this.useType2check);
			this.Controls.Add (this.useType1check);
			this.Controls.Add (this.label3);
			this.Controls.Add (this.label2);
			this.Controls.Add (this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("UseTypeDialog.IconOptions.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UseTypeDialog";
			((System.ComponentModel.ISupportInitialize)(this.useType1check.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.useType2check.Properties)).EndInit();
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private DevExpress.XtraEditors.CheckEdit useType1check;
		private DevExpress.XtraEditors.CheckEdit useType2check;
		private DevExpress.XtraEditors.SimpleButton ok;
		private DevExpress.XtraEditors.SimpleButton cancel;
		private DevExpress.XtraEditors.LabelControl labelControl1;
	}
}
