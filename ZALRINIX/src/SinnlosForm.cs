/*
 * Shows a dialog whose title is the given name appended, where Start puts random numbers in a text
 * box and then shows a success or failure verdict in green or red, and Cancel closes it.
 * InitializeComponent builds the four controls from the form's resources and wires both click
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	public class SinnlosForm : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonStart;
		private DevExpress.XtraEditors.TextEdit textEditResult;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.LabelControl labelControlStatus;
	
		public SinnlosForm(string normname)
		{
			InitializeComponent();

			Global.SetScale(this);

			// Appends to the title the resources set in InitializeComponent, so this must come
			// after that call.
			this.Text += " " + normname;
		}

		/// <summary>
		/// Blocks the UI thread for 30 rounds of 100 to 199 ms, about 3 to 6 seconds; Refresh and
		/// DoEvents keep the changing numbers visible. The verdict is a coin toss that ignores any
		/// input.
		/// </summary>
		private void simpleButtonStart_Click(object sender, System.EventArgs e)
		{
			// Resets colour and text first so an earlier verdict doesn't stay visible during a new
			// run.
			textEditResult.BackColor = Color.White;
			textEditResult.Text = "";
			labelControlStatus.Text = "Status: Berechnung läuft...";

			// Seeded from the current millisecond, so only 1000 distinct sequences occur.
			Random random = new Random(DateTime.Now.Millisecond);
			double z;

			for (int i = 0; i < 30; i++)
			{
				z = random.NextDouble() * 100;
				textEditResult.Text = z.ToString();
				System.Threading.Thread.Sleep(100 + random.Next(100));
				this.Refresh();
				Application.DoEvents();
			}
			labelControlStatus.Text = "Status: Berechnung beendet";


			// Draws from the same generator after the loop's values, so a given seed always gives
			// the same verdict.
			if (random.NextDouble() < 0.5)
			{
				textEditResult.Text = "Nachweis erfolgreich";
				textEditResult.BackColor = Color.Green;
			}
			else
			{
				textEditResult.Text = "Nachweis fehlgeschlagen";
				textEditResult.BackColor = Color.Red;
			}
		}

		private void simpleButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null) )
				components.Dispose();

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SinnlosForm));
			this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
			this.textEditResult = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.textEditResult.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonStart
			// 
			resources.ApplyResources(this.simpleButtonStart, "simpleButtonStart");
			this.simpleButtonStart.Name = "simpleButtonStart";
			this.simpleButtonStart.Click += new System.EventHandler(this.simpleButtonStart_Click);
			// 
			// textEditResult
			// 
			resources.ApplyResources(this.textEditResult, "textEditResult");
			this.textEditResult.Name = "textEditResult";
			this.textEditResult.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEditResult.Properties.Appearance.Font")));
			this.textEditResult.Properties.Appearance.Options.UseFont = true;
			// 
			// simpleButtonCancel
			// 
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			// 
			// labelControlStatus
			// 
			resources.ApplyResources(this.labelControlStatus, "labelControlStatus");
			this.labelControlStatus.Name = "labelControlStatus";
			// 
			// SinnlosForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelControlStatus);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.textEditResult);
			this.Controls.Add(this.simpleButtonStart);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SinnlosForm";
			((System.ComponentModel.ISupportInitialize)(this.textEditResult.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
