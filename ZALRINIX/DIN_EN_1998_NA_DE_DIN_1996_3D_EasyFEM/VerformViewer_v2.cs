/*
 * Shows a building's deformations in a Windows Forms viewer, using a VerformControl_v2 docked in
 * the main panel. It offers three result kinds: load cases, eigenforms and combinations. Init must
 * run before a result type is picked, because the combination list reads the evidence object that
 * Init stores. After each switch it copies the scale bounds and colours from the control and
 * repaints the scale panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Drawing3DGL;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	public class VerformViewer_v2 : BaseVerformViewer_v2
	{
		/// <summary>
		/// Set by Init. Its verformData gives the entries for result type 2.
		/// </summary>
		protected DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me = null;
		private System.ComponentModel.IContainer components = null;
		
		public VerformViewer_v2()
		{
			this.InitializeComponent();
		}

		protected override void InitControl()
		{
			try {	 
				// Replaces the base control with the v2 control. Any exception is swallowed, which
				// leaves the field as it was.
				this.baseVerformControl1 = new VerformControl_v2();
				this.panelControlMain.Controls.Add(this.baseVerformControl1);
				this.baseVerformControl1.Dock = System.Windows.Forms.DockStyle.Fill;	
			}
			catch(Exception) {}
		}
		
		public void Init(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int[] wallColors,
		                 DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm, GenerateMesh_v2 gm,
		                 DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
		{
			try {
				this.me = me;
				((VerformControl_v2)this.baseVerformControl1).Init(building, wallColors, gm, me);
				// The control's own Init runs before the base Init, so the control already holds
				// building, colours, mesh and evidence at that point.
				this.Init(building, wallColors, norm, gm);
				// A FactMax above 1 is truncated and applied through the scale button handler: 3.7
				// gives a scale of 3. A value at or below 1 keeps the current scale.
				if (this.baseVerformControl1.FactMax > 1.0) {
					this.spinEditScale.Value = (decimal)((int)this.baseVerformControl1.FactMax);
					this.simpleButtonScale_Click(null, null);
				}
			}
			catch (Exception) {}
		}
		
		protected override void comboBoxEditResultType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				int resultType = this.comboBoxEditResultType.SelectedIndex;
				if (resultType > -1) {
					int eigenformCount = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)this.building).numberOfEigenmodes;
					this.comboBoxEigenform.Properties.Items.Clear();
					
					if (resultType == 0) {
						
						// Eight fixed load cases plus one per floor, so 3 floors give 11 entries.
						for(int i=0; i<8+this.building.floors.Count; i++) {
							this.comboBoxEigenform.Properties.Items.Add(ReadResults.GetLoadcaseName(i, true, 0));
						}
						this.labelControlLoadcaseType.Text = ZALRINIX.Properties.Text_DIN_EN_comp_common.VerformControl_description_loadcase;
					}
					else if (resultType == 1) {
						
						for(int i=0; i< eigenformCount; i++) {
							this.comboBoxEigenform.Properties.Items.Add((i+1).ToString()+ ". Eigenform x");
						}
						// Two separator lines end each direction's block. With n eigenmodes, x
						// forms take indices 0 to n-1 and y forms start at n+2.
						this.comboBoxEigenform.Properties.Items.Add("--------");
						this.comboBoxEigenform.Properties.Items.Add("--------");
						for(int i=0; i< eigenformCount; i++) {
							this.comboBoxEigenform.Properties.Items.Add((i+1).ToString()+ ". Eigenform y");
						}
						this.comboBoxEigenform.Properties.Items.Add("--------");
						this.comboBoxEigenform.Properties.Items.Add("--------");
						this.labelControlLoadcaseType.Text = ZALRINIX.Properties.Text_DIN_EN_comp_common.VerformControl_description_eigenform;
					}
					else if (resultType == 2) {
						foreach(VerformData data in this.me.verformData) {
							this.comboBoxEigenform.Properties.Items.Add(data.desc);
						}
						this.labelControlLoadcaseType.Text = ZALRINIX.Properties.Text_DIN_EN_comp_common.VerformControl_description_comb;
					}
					this.comboBoxEigenform.SelectedIndex = 0;
					
					// Set only after the list is refilled and reset to its first entry.
					this.baseVerformControl1.ResultType = resultType;
					if (this.baseVerformControl1.FactMax > 1.0) {
						this.spinEditScale.Value = (decimal)((int)this.baseVerformControl1.FactMax);
						this.simpleButtonScale_Click(null, null);
					}
					// Legend values come from the control after the result type changes, so the
					// scale panel matches the shown result.
					this.max = this.baseVerformControl1.ScaleMax;
					this.min = this.baseVerformControl1.ScaleMin;
					this.cb = this.baseVerformControl1.ScaleColor;					
					this.panelScale.Invalidate();
				}
			}
			catch (Exception) {}
		}
		
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, not from a finalizer.
			if (disposing) {
				if (this.components != null) {
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerformViewer_v2));
			((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
			this.panelControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditResultType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditForceType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEigenform.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).BeginInit();
			this.SuspendLayout();
			
			this.panelControlMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.panelControlMain.Appearance.Options.UseBackColor = true;
			this.labelControlLoadcaseType.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControlLoadcaseType.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "VerformViewer_v2";
			((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
			this.panelControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditResultType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditForceType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEigenform.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditScale.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
