/*
 * Edits the dimensions B0, Bm, D0 and Dp and the joist type of a MaterialJoist, and recomputes its
 * section values from them. Each spin edit's change handler writes its integer value into the
 * current material and calls UpdateInertia. UpdateInertia builds an Inertia from one or two walls,
 * stores the torsion moment, both area moments and the area in the material, and refreshes the
 * property tree. The joist-type combo switches which fields and labels are shown and also triggers
 * the recomputation. Loading a material, through the constructor or CurType, first fills the
 * edits, which can raise their handlers, and then locks the combo at its second entry.
 */
using System;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	public class MaterialJoist_EditControl : Material_EditControl
	{
		private System.ComponentModel.IContainer components;
		public DevExpress.XtraEditors.SpinEdit spinEditDp;
		public DevExpress.XtraEditors.LabelControl labelControlDp;
		public DevExpress.XtraEditors.SpinEdit spinEditBm;
		public DevExpress.XtraEditors.LabelControl labelControlBm;
		public DevExpress.XtraEditors.SpinEdit spinEditD0;
		public DevExpress.XtraEditors.LabelControl labelControlD0;
		public DevExpress.XtraEditors.SpinEdit spinEditB0;
		public DevExpress.XtraEditors.LabelControl labelControlB0;
		public SimpleButton simpleButtonInfo;
		public LabelControl labelControlJoistType;
		public ComboBoxEdit comboBoxEditJoistType;

		/// <summary>
		/// Builds the layout and applies the scaling only; no material values are loaded into the
		/// edits.
		/// </summary>
		public MaterialJoist_EditControl()
		{
			InitializeComponent();

			Global.SetScale(this);
		}

		public MaterialJoist_EditControl(MaterialJoist selectedType, Norm usedNorm)
			: base(selectedType, usedNorm)
		{
			InitializeComponent();

			Global.SetScale(this);
			// Setting each EditValue can raise that edit's change handler, which writes the value
			// back and recomputes. UpdateInertia reads every dimension from the material rather
			// than from the edits, so each intermediate recomputation still sees the material's
			// other values.
			if (curType != null)
			{
				this.spinEditB0.EditValue = ((MaterialJoist)curType).B0;
				this.spinEditBm.EditValue = ((MaterialJoist)curType).Bm;
				this.spinEditD0.EditValue = ((MaterialJoist)curType).D0;
				this.spinEditDp.EditValue = ((MaterialJoist)curType).Dp;
				this.comboBoxEditJoistType.SelectedIndex = ((MaterialJoist)curType).JoistType;
				// Called directly because assigning an unchanged SelectedIndex raises no change
				// event, and the labels and section values would otherwise stay as they were.
				this.comboBoxEditJoistType_SelectedIndexChanged(null, null);
				// The combo is then fixed at its second entry and disabled, so the type cannot be
				// switched here. The handler call after it stores index 1 as JoistType and applies
				// the index-1 layout.
				this.comboBoxEditJoistType.SelectedIndex = 1;
				this.comboBoxEditJoistType.Enabled = false;
				this.comboBoxEditJoistType_SelectedIndexChanged(null, null);
			}
		}

		/// <summary>
		/// Swaps in another material after construction. After the base setter runs, it reloads the
		/// controls in the same steps as the constructor, so both paths have to be changed together
		/// when a field is added.
		/// </summary>
		public override MType CurType
		{
			get { return base.CurType; }
			set
			{
				base.CurType = value;
				if (curType != null)
				{
					this.spinEditB0.EditValue = ((MaterialJoist)curType).B0;
					this.spinEditBm.EditValue = ((MaterialJoist)curType).Bm;
					this.spinEditD0.EditValue = ((MaterialJoist)curType).D0;
					this.spinEditDp.EditValue = ((MaterialJoist)curType).Dp;
					this.comboBoxEditJoistType.SelectedIndex = ((MaterialJoist)curType).JoistType;
					this.comboBoxEditJoistType_SelectedIndexChanged(null, null);
					this.comboBoxEditJoistType.SelectedIndex = 1;
					this.comboBoxEditJoistType.Enabled = false;
					this.comboBoxEditJoistType_SelectedIndexChanged(null, null);
				}
			}
		}

		/// <summary>
		/// Recomputes the section values of the current material from its stored dimensions, so it
		/// has to run after a handler has written the new value into the material.
		/// </summary>
		private void UpdateInertia()
		{
			try
			{
				// B0 and D0 are required for every type, while Bm and Dp are required only for
				// type 0. For example, type 1 with Bm = 0 is still computed, but type 0 with Bm =
				// 0 sets all four values to 0.
				if (((MaterialJoist)curType).B0 == 0 || (((MaterialJoist)curType).Bm == 0 && ((MaterialJoist)curType).JoistType == 0) || ((MaterialJoist)curType).D0 == 0 || (((MaterialJoist)curType).Dp == 0 && ((MaterialJoist)curType).JoistType == 0))
				{
					((MaterialJoist)curType)[Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It] = 0;
					((MaterialJoist)curType)[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy] = 0;
					((MaterialJoist)curType)[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz] = 0;
					((MaterialJoist)curType)[Text_NoTranslation.MaterialProperty_Querschnittsflaeche] = 0;
				}
				else
				{
					// Dimensions are divided by 1000, and halves by 2000, before they reach
					// Inertia. The results are scaled back by 1e12 for the moments and by 1e6 for
					// the area, so an area of 0.08 is stored as 80000. Inertia's X result is
					// stored as Iy and its Y result as Iz.
					Inertia inertia = new Inertia();

					if (((MaterialJoist)curType).JoistType == 0)
					{
						// Type 0 uses two walls: the first is built from Bm and Dp at half of Dp,
						// the second from B0 on the line at half of Bm, running from Dp to D0.
						inertia.AddWall(0, ((MaterialJoist)curType).Dp / 2000.0, ((MaterialJoist)curType).Bm / 1000.0, ((MaterialJoist)curType).Dp / 2000.0, ((MaterialJoist)curType).Dp / 1000.0);
						inertia.AddWall(((MaterialJoist)curType).Bm / 2000.0, ((MaterialJoist)curType).Dp / 1000.0,
							((MaterialJoist)curType).Bm / 2000.0, ((MaterialJoist)curType).D0 / 1000.0, ((MaterialJoist)curType).B0 / 1000.0);
					}
					else if (((MaterialJoist)curType).JoistType == 1)
					{
						// Type 1 uses a single wall at half of B0, running from 0 to D0 with
						// thickness B0; Bm and Dp play no part in it.
						inertia.AddWall(((MaterialJoist)curType).B0 / 2000.0, 0,
							((MaterialJoist)curType).B0 / 2000.0, ((MaterialJoist)curType).D0 / 1000.0, ((MaterialJoist)curType).B0 / 1000.0);
					}

					((MaterialJoist)curType)[Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It] = inertia.TotalIx * 1e12;
					((MaterialJoist)curType)[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz] = inertia.InertiaY * 1e12;
					((MaterialJoist)curType)[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy] = inertia.InertiaX * 1e12;
					((MaterialJoist)curType)[Text_NoTranslation.MaterialProperty_Querschnittsflaeche] = inertia.Area * 1e6;
				}
				// Inside the try, so the tree is refreshed only when the computation finished
				// without an exception.
				this.propertyTree.RefreshDataSource();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Stores the edit value as an integer, since the edit accepts whole numbers only, and then
		/// recomputes. Any exception is shown in an error message box. The D0, Bm and Dp handlers
		/// below follow the same pattern.
		/// </summary>
		private void spinEditB0_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The null check skips writing while no material is loaded, as after the default
				// constructor.
				if (this.curType != null)
				{
					((MaterialJoist)curType).B0 = Convert.ToInt32(this.spinEditB0.EditValue);
					UpdateInertia();
				}
			}
			catch (Exception exp)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void spinEditD0_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.curType != null)
				{
					((MaterialJoist)curType).D0 = Convert.ToInt32(this.spinEditD0.EditValue);
					UpdateInertia();
				}
			}
			catch (Exception exp)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void spinEditBm_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.curType != null)
				{
					((MaterialJoist)curType).Bm = Convert.ToInt32(this.spinEditBm.EditValue);
					UpdateInertia();
				}
			}
			catch (Exception exp)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void spinEditDp_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.curType != null)
				{
					((MaterialJoist)curType).Dp = Convert.ToInt32(this.spinEditDp.EditValue);
					UpdateInertia();
				}
			}
			catch (Exception exp)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Stores the chosen index as JoistType, then shows or hides the Bm field and sets the
		/// texts of the B0, D0 and Dp labels for that type. Hiding Bm for index 1 matches
		/// UpdateInertia, which ignores Bm for that type. Exceptions here are dropped without a
		/// message.
		/// </summary>
		private void comboBoxEditJoistType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				((MaterialJoist)curType).JoistType = comboBoxEditJoistType.SelectedIndex;
				if (comboBoxEditJoistType.SelectedIndex == 0)
				{
					this.labelControlBm.Visible = true;
					this.spinEditBm.Visible = true;
					this.labelControlB0.Text = Text_MINEA_Basics.MatJoistEdit_Label_StegbreiteB_0;
					this.labelControlD0.Text = Text_MINEA_Basics.MatJoistEdit_Label_TraegerhoeheD_0;
					this.labelControlDp.Text = Text_MINEA_Basics.MatJoistEdit_Label_PlattenhoeheD_p;
				}
				else if (comboBoxEditJoistType.SelectedIndex == 1)
				{
					this.labelControlBm.Visible = false;
					this.spinEditBm.Visible = false;
					this.labelControlB0.Text = Text_MINEA_Basics.MatJoistEdit_Label_BalkenbreiteB_0;
					this.labelControlD0.Text = Text_MINEA_Basics.MatJoistEdit_Label_BalkenhoeheD_0;
					this.labelControlDp.Text = Text_MINEA_Basics.MatJoistEdit_Label_ExzentrizitaetE;
				}
				// Recomputes because the type decides which dimensions are required and how the
				// section is built.
				UpdateInertia();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal, then lets the base class
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialJoist_EditControl));
			this.spinEditB0 = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlB0 = new DevExpress.XtraEditors.LabelControl();
			this.spinEditD0 = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlD0 = new DevExpress.XtraEditors.LabelControl();
			this.spinEditBm = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlBm = new DevExpress.XtraEditors.LabelControl();
			this.spinEditDp = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlDp = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonInfo = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlJoistType = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditJoistType = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditB0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditD0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBm.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditJoistType.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControlPropertyTree
			// 
			resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
			// 
			// typeName
			// 
			resources.ApplyResources(this.typeName, "typeName");
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			// 
			// propertyGroup
			// 
			this.propertyGroup.Controls.Add(this.comboBoxEditJoistType);
			this.propertyGroup.Controls.Add(this.labelControlJoistType);
			this.propertyGroup.Controls.Add(this.simpleButtonInfo);
			this.propertyGroup.Controls.Add(this.spinEditDp);
			this.propertyGroup.Controls.Add(this.labelControlDp);
			this.propertyGroup.Controls.Add(this.spinEditBm);
			this.propertyGroup.Controls.Add(this.labelControlBm);
			this.propertyGroup.Controls.Add(this.spinEditD0);
			this.propertyGroup.Controls.Add(this.labelControlD0);
			this.propertyGroup.Controls.Add(this.spinEditB0);
			this.propertyGroup.Controls.Add(this.labelControlB0);
			resources.ApplyResources(this.propertyGroup, "propertyGroup");
			this.propertyGroup.Controls.SetChildIndex(this.labelControlB0, 0);
			this.propertyGroup.Controls.SetChildIndex(this.spinEditB0, 0);
			this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControlD0, 0);
			this.propertyGroup.Controls.SetChildIndex(this.spinEditD0, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControlBm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.spinEditBm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControlDp, 0);
			this.propertyGroup.Controls.SetChildIndex(this.spinEditDp, 0);
			this.propertyGroup.Controls.SetChildIndex(this.simpleButtonInfo, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControlJoistType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxEditJoistType, 0);
			// 
			// spinEditB0
			// 
			resources.ApplyResources(this.spinEditB0, "spinEditB0");
			this.spinEditB0.Name = "spinEditB0";
			this.spinEditB0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditB0.Properties.IsFloatValue = false;
			this.spinEditB0.Properties.MaskSettings.Set("mask", "N00");
			this.spinEditB0.EditValueChanged += new System.EventHandler(this.spinEditB0_EditValueChanged);
			// 
			// labelControlB0
			// 
			resources.ApplyResources(this.labelControlB0, "labelControlB0");
			this.labelControlB0.Name = "labelControlB0";
			// 
			// spinEditD0
			// 
			resources.ApplyResources(this.spinEditD0, "spinEditD0");
			this.spinEditD0.Name = "spinEditD0";
			this.spinEditD0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditD0.Properties.IsFloatValue = false;
			this.spinEditD0.Properties.MaskSettings.Set("mask", "N00");
			this.spinEditD0.EditValueChanged += new System.EventHandler(this.spinEditD0_EditValueChanged);
			// 
			// labelControlD0
			// 
			resources.ApplyResources(this.labelControlD0, "labelControlD0");
			this.labelControlD0.Name = "labelControlD0";
			// 
			// spinEditBm
			// 
			resources.ApplyResources(this.spinEditBm, "spinEditBm");
			this.spinEditBm.Name = "spinEditBm";
			this.spinEditBm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditBm.Properties.IsFloatValue = false;
			this.spinEditBm.Properties.MaskSettings.Set("mask", "N00");
			this.spinEditBm.EditValueChanged += new System.EventHandler(this.spinEditBm_EditValueChanged);
			// 
			// labelControlBm
			// 
			resources.ApplyResources(this.labelControlBm, "labelControlBm");
			this.labelControlBm.Name = "labelControlBm";
			// 
			// spinEditDp
			// 
			resources.ApplyResources(this.spinEditDp, "spinEditDp");
			this.spinEditDp.Name = "spinEditDp";
			this.spinEditDp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditDp.Properties.IsFloatValue = false;
			this.spinEditDp.Properties.MaskSettings.Set("mask", "N00");
			this.spinEditDp.EditValueChanged += new System.EventHandler(this.spinEditDp_EditValueChanged);
			// 
			// labelControlDp
			// 
			resources.ApplyResources(this.labelControlDp, "labelControlDp");
			this.labelControlDp.Name = "labelControlDp";
			this.simpleButtonInfo.Cursor = System.Windows.Forms.Cursors.Help;
			this.simpleButtonInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfo.ImageOptions.Image")));
			this.simpleButtonInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.simpleButtonInfo, "simpleButtonInfo");
			this.simpleButtonInfo.Name = "simpleButtonInfo";
			// 
			// labelControlJoistType
			// 
			resources.ApplyResources(this.labelControlJoistType, "labelControlJoistType");
			this.labelControlJoistType.Name = "labelControlJoistType";
			// 
			// comboBoxEditJoistType
			// 
			resources.ApplyResources(this.comboBoxEditJoistType, "comboBoxEditJoistType");
			this.comboBoxEditJoistType.Name = "comboBoxEditJoistType";
			this.comboBoxEditJoistType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditJoistType.Properties.Buttons"))))});
			this.comboBoxEditJoistType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditJoistType.Properties.Items"),
            resources.GetString("comboBoxEditJoistType.Properties.Items1")});
			this.comboBoxEditJoistType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditJoistType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditJoistType_SelectedIndexChanged);
			// 
			// MaterialJoist_EditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MaterialJoist_EditControl";
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditB0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditD0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBm.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditJoistType.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
