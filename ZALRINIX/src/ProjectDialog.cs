/*
 * Modal dialog for editing a Customer's name, street, city, job number and notes. The constructor
 * copies the customer's values into the editors, and read-only properties return the edited
 * values. The dialog never writes back to the Customer, so the caller reads the properties after
 * an OK result and applies them itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
	/// <summary>
	/// Summary description for ProjectDialog.
	/// </summary>
	public class ProjectDialog : DevExpress.XtraEditors.XtraForm
	{
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit customerName;
        private DevExpress.XtraEditors.TextEdit customerStreet;
        private DevExpress.XtraEditors.TextEdit customerCity;
        private DevExpress.XtraEditors.TextEdit jobNr;
        private DevExpress.XtraEditors.MemoEdit notes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraEditors.SimpleButton cancel;

        /// <summary>
        /// c must not be null; its fields are dereferenced directly.
        /// </summary>
        public ProjectDialog(Customer c)
		{
			InitializeComponent();
            // Called after InitializeComponent so the controls it scales already exist.
            Global.SetScale(this);

			this.customerName.EditValue = c.name;
			this.customerStreet.EditValue = c.street;
			this.customerCity.EditValue = c.city;
			this.jobNr.EditValue = c.jobnr;

			// The notes are copied into a new array so the memo editor is given its own array, not
			// the customer's. Null notes leave the memo empty.
			if(c.notes != null)
			{
				string[] notescopy = new string[c.notes.Length];
				c.notes.CopyTo(notescopy, 0);
				this.notes.Lines = notescopy;
			}
			else
				this.notes.Lines = null;
		}

		/// <summary>
		/// Casts EditValue to string, so an editor left without a value yields null.
		/// </summary>
		public string CustomerName
		{
			get { return (string)this.customerName.EditValue; }
		}

		public string CustomerStreet
		{
			get { return (string)this.customerStreet.EditValue; }
		}

		public string CustomerCity
		{
			get { return (string)this.customerCity.EditValue; }
		}

		public string JobNr
		{
			get { return (string)this.jobNr.EditValue; }
		}

		public string[] Notes
		{
			get { return this.notes.Lines; }
		}


		/// <summary>
		/// The button already carries DialogResult.OK; setting it on the form closes the modal
		/// dialog.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectDialog));
            this.customerName = new DevExpress.XtraEditors.TextEdit();
            this.customerStreet = new DevExpress.XtraEditors.TextEdit();
            this.customerCity = new DevExpress.XtraEditors.TextEdit();
            this.jobNr = new DevExpress.XtraEditors.TextEdit();
            this.notes = new DevExpress.XtraEditors.MemoEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.customerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // customerName
            // 
            resources.ApplyResources(this.customerName, "customerName");
            this.customerName.Name = "customerName";
            // 
            // customerStreet
            // 
            resources.ApplyResources(this.customerStreet, "customerStreet");
            this.customerStreet.Name = "customerStreet";
            // 
            // customerCity
            // 
            resources.ApplyResources(this.customerCity, "customerCity");
            this.customerCity.Name = "customerCity";
            // 
            // jobNr
            // 
            resources.ApplyResources(this.jobNr, "jobNr");
            this.jobNr.Name = "jobNr";
            // 
            // notes
            // 
            resources.ApplyResources(this.notes, "notes");
            this.notes.Name = "notes";
            this.notes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // ok
            // 
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ok, "ok");
            this.ok.Name = "ok";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Name = "cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // ProjectDialog
            // 
            this.AcceptButton = this.ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.notes);
            this.Controls.Add(this.jobNr);
            this.Controls.Add(this.customerCity);
            this.Controls.Add(this.customerStreet);
            this.Controls.Add(this.customerName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectDialog";
            ((System.ComponentModel.ISupportInitialize)(this.customerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notes.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
