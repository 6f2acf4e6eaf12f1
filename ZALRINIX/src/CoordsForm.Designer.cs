namespace ZALRINIX 
{
	partial class CoordsForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordsForm));
			this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlX = new DevExpress.XtraEditors.LabelControl();
			this.spinEditX = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditY = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlY = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonOk
			// 
			this.simpleButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonOk.Location = new System.Drawing.Point(12, 110);
			this.simpleButtonOk.Name = "simpleButtonOk";
			this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOk.TabIndex = 0;
			this.simpleButtonOk.Text = "Ok";
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Location = new System.Drawing.Point(93, 110);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Abbrechen";
			// 
			// labelControlX
			// 
			this.labelControlX.Location = new System.Drawing.Point(12, 12);
			this.labelControlX.Name = "labelControlX";
			this.labelControlX.Size = new System.Drawing.Size(30, 13);
			this.labelControlX.TabIndex = 2;
			this.labelControlX.Text = "X [cm]";
			// 
			// spinEditX
			// 
			this.spinEditX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditX.Location = new System.Drawing.Point(12, 31);
			this.spinEditX.Name = "spinEditX";
			this.spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditX.Properties.DisplayFormat.FormatString = "f1";
			this.spinEditX.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
			this.spinEditX.Properties.EditFormat.FormatString = "f1";
			this.spinEditX.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
			this.spinEditX.Size = new System.Drawing.Size(100, 20);
			this.spinEditX.TabIndex = 3;
			// 
			// spinEditY
			// 
			this.spinEditY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditY.Location = new System.Drawing.Point(12, 76);
			this.spinEditY.Name = "spinEditY";
			this.spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditY.Properties.DisplayFormat.FormatString = "f1";
			this.spinEditY.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
			this.spinEditY.Properties.EditFormat.FormatString = "f1";
			this.spinEditY.Properties.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
			this.spinEditY.Size = new System.Drawing.Size(100, 20);
			this.spinEditY.TabIndex = 5;
			// 
			// labelControlY
			// 
			this.labelControlY.Location = new System.Drawing.Point(12, 57);
			this.labelControlY.Name = "labelControlY";
			this.labelControlY.Size = new System.Drawing.Size(30, 13);
			this.labelControlY.TabIndex = 4;
			this.labelControlY.Text = "Y [cm]";
			// 
			// CoordsForm
			// 
			this.AcceptButton = this.simpleButtonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonCancel;
			this.ClientSize = new System.Drawing.Size(203, 145);
			this.Controls.Add(this.spinEditY);
			this.Controls.Add(this.labelControlY);
			this.Controls.Add(this.spinEditX);
			this.Controls.Add(this.labelControlX);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CoordsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Koordinaten eingeben";
			((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.LabelControl labelControlX;
		public DevExpress.XtraEditors.SpinEdit spinEditX;
		public DevExpress.XtraEditors.SpinEdit spinEditY;
		private DevExpress.XtraEditors.LabelControl labelControlY;
	}
}
