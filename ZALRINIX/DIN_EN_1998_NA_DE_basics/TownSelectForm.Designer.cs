namespace ZALRINIX
{
	partial class TownSelectForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TownSelectForm));
			this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.listBoxControlResult = new DevExpress.XtraEditors.ListBoxControl();
			this.textEditStreet = new DevExpress.XtraEditors.TextEdit();
			this.labelControlStreet = new DevExpress.XtraEditors.LabelControl();
			this.textEditTown = new DevExpress.XtraEditors.TextEdit();
			this.labelControlTown = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonGetCoords = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlResults = new DevExpress.XtraEditors.LabelControl();
			this.hyperlinkLabelControlSearchLicense = new DevExpress.XtraEditors.HyperlinkLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditTown.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonAccept
			// 
			resources.ApplyResources(this.simpleButtonAccept, "simpleButtonAccept");
			this.simpleButtonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonAccept.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAccept.ImageOptions.Image")));
			this.simpleButtonAccept.Name = "simpleButtonAccept";
			// 
			// simpleButtonCancel
			// 
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.ImageOptions.Image")));
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Click += new System.EventHandler(this.SimpleButtonCancel_Click);
			// 
			// listBoxControlResult
			// 
			resources.ApplyResources(this.listBoxControlResult, "listBoxControlResult");
			this.listBoxControlResult.Name = "listBoxControlResult";
			this.listBoxControlResult.SelectedIndexChanged += new System.EventHandler(this.ListBoxControlResult_SelectedIndexChanged);
			// 
			// textEditStreet
			// 
			resources.ApplyResources(this.textEditStreet, "textEditStreet");
			this.textEditStreet.Name = "textEditStreet";
			// 
			// labelControlStreet
			// 
			resources.ApplyResources(this.labelControlStreet, "labelControlStreet");
			this.labelControlStreet.Name = "labelControlStreet";
			// 
			// textEditTown
			// 
			resources.ApplyResources(this.textEditTown, "textEditTown");
			this.textEditTown.Name = "textEditTown";
			// 
			// labelControlTown
			// 
			resources.ApplyResources(this.labelControlTown, "labelControlTown");
			this.labelControlTown.Name = "labelControlTown";
			// 
			// simpleButtonGetCoords
			// 
			resources.ApplyResources(this.simpleButtonGetCoords, "simpleButtonGetCoords");
			this.simpleButtonGetCoords.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonGetCoords.ImageOptions.Image")));
			this.simpleButtonGetCoords.Name = "simpleButtonGetCoords";
			this.simpleButtonGetCoords.Click += new System.EventHandler(this.SimpleButtonGetCoords_Click);
			// 
			// labelControlResults
			// 
			resources.ApplyResources(this.labelControlResults, "labelControlResults");
			this.labelControlResults.Name = "labelControlResults";
			// 
			// hyperlinkLabelControlSearchLicense
			// 
			resources.ApplyResources(this.hyperlinkLabelControlSearchLicense, "hyperlinkLabelControlSearchLicense");
			this.hyperlinkLabelControlSearchLicense.Name = "hyperlinkLabelControlSearchLicense";
			// 
			// TownSelectForm
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.simpleButtonGetCoords;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.hyperlinkLabelControlSearchLicense);
			this.Controls.Add (this.labelControlResults);
			this.Controls.Add (this.simpleButtonGetCoords);
			this.Controls.Add (this.textEditStreet);
			this.Controls.Add (this.labelControlStreet);
			this.Controls.Add (this.textEditTown);
			this.Controls.Add (this.labelControlTown);
			this.Controls.Add (this.listBoxControlResult);
			this.Controls.Add (this.simpleButtonCancel);
			this.Controls.Add (this.simpleButtonAccept);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("TownSelectForm.IconOptions.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TownSelectForm";
			this.Shown += new System.EventHandler(this.SelectForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditTown.Properties)).EndInit();
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlResult;
		private DevExpress.XtraEditors.TextEdit textEditStreet;
		private DevExpress.XtraEditors.LabelControl labelControlStreet;
		private DevExpress.XtraEditors.TextEdit textEditTown;
		private DevExpress.XtraEditors.LabelControl labelControlTown;
		private DevExpress.XtraEditors.SimpleButton simpleButtonGetCoords;
		private DevExpress.XtraEditors.LabelControl labelControlResults;
		private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlSearchLicense;
	}
}
