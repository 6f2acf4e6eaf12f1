/*
 * Edits the masonry fields shared by the derived editors (brick type, mortar, stone strength and
 * mortared butt joints) on top of the wall editor. The constructor and the CurType setter copy the
 * bound MaterialCommonMasonry into the editors. One change handler per editor writes its value
 * back at once. Each handler checks curType for null and shows any exception in an error box
 * instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	public class MaterialCommonMasonry_EditControl : ZALRINIX.MaterialWall_EditControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		protected DevExpress.XtraEditors.LabelControl labelControl1;

		protected DevExpress.XtraEditors.LabelControl labelControl3;

		protected DevExpress.XtraEditors.LabelControl labelControl4;

		protected DevExpress.XtraEditors.TextEdit mortar;

		protected DevExpress.XtraEditors.TextEdit brickType;

		protected DevExpress.XtraEditors.CheckEdit jointMortared;

		/// <summary>
		/// Filled from ten resource strings with text typing disabled, so only listed values can be
		/// chosen; the chosen string is parsed with Convert.ToInt32 when stored.
		/// </summary>
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneStrength;

		public MaterialCommonMasonry_EditControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Global.SetScale(this);
		}

        /// <param name="selectedType"></param>
        /// <param name="usedNorm"></param>
        public MaterialCommonMasonry_EditControl(MaterialCommonMasonry selectedType, Norm usedNorm)
			:base(selectedType, usedNorm)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Global.SetScale(this);
			
			// Filling the editors may raise their change handlers, which write the same values
			// back to curType.
			if (curType != null)
			{
				brickType.EditValue=(curType as MaterialCommonMasonry).BrickType;

	            // A Stonestrength of 0 or less means none, so the selection is cleared; a value of
	            // 12 is selected as the string "12".
	            if ((curType as MaterialCommonMasonry).Stonestrength > 0)
	            {
	                comboBoxStoneStrength.SelectedItem = (curType as MaterialCommonMasonry).Stonestrength.ToString();
	            }
	            else
	            {
	                comboBoxStoneStrength.SelectedIndex = -1;
	                comboBoxStoneStrength.SelectedItem = null;
	            }

	            mortar.EditValue = (curType as MaterialCommonMasonry).Mortar;

	            jointMortared.Checked = (curType as MaterialCommonMasonry).ButtJointMortared;
			}
		}

        /// <summary>
        /// Sets or gets the selected wall type
        /// </summary>
        public override MType CurType
		{
			
			get => base.CurType;
            set
            {
                // The base setter runs first so that curType is the new type before the masonry
                // editors read from it.
                base.CurType = value;

                if (curType != null)
                {
                    brickType.EditValue = (curType as MaterialCommonMasonry).BrickType;

                    // Same rule as in the constructor: positive values are selected as text, and
                    // anything else clears the box.
                    if ((curType as MaterialCommonMasonry).Stonestrength > 0)
                    {
                        comboBoxStoneStrength.SelectedItem = (curType as MaterialCommonMasonry).Stonestrength.ToString();
                    }
                    else
                    {
                        comboBoxStoneStrength.SelectedIndex = -1;
                        comboBoxStoneStrength.SelectedItem = null;
                    }

                    mortar.EditValue = (curType as MaterialCommonMasonry).Mortar;

                    jointMortared.Checked = (curType as MaterialCommonMasonry).ButtJointMortared;
                }
            }
		}

		/// <summary>
		/// Stores the text as typed; a null EditValue makes ToString throw, which ends in the error
		/// box below.
		/// </summary>
		private void brickType_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Without a bound type, edits stay in the editor only.
				if (curType != null)
				{
					(curType as MaterialCommonMasonry).BrickType=brickType.EditValue.ToString();	
				}
			}
			catch(Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Convert.ToInt32 turns the selected string into the stored value, so "12" gives 12. A
		/// cleared selection is null and gives 0, which the loaders treat as no strength. A
		/// non-numeric item throws FormatException into the error box.
		/// </summary>
		private void comboBoxStoneStrength_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					(curType as MaterialCommonMasonry).Stonestrength = Convert.ToInt32(this.comboBoxStoneStrength.SelectedItem);	
				}
			}
			catch(Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same pattern as brickType: the mortar text is stored as typed.
		/// </summary>
		private void mortar_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					(curType as MaterialCommonMasonry).Mortar=mortar.EditValue.ToString();	
				}
			}
			catch(Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void jointMortared_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					(curType as MaterialCommonMasonry).ButtJointMortared=jointMortared.Checked;	
				}
			}
			catch(Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialCommonMasonry_EditControl));
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.brickType = new DevExpress.XtraEditors.TextEdit();
			this.mortar = new DevExpress.XtraEditors.TextEdit();
			this.jointMortared = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxStoneStrength = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelmm
			// 
			resources.ApplyResources(this.labelmm, "labelmm");
			// 
			// labelWidth
			// 
			resources.ApplyResources(this.labelWidth, "labelWidth");
			// 
			// masonryWidth
			// 
			resources.ApplyResources(this.masonryWidth, "masonryWidth");
			this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
			this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
			this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
			this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
			this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
			this.propertyGroup.Controls.Add(this.comboBoxStoneStrength);
			this.propertyGroup.Controls.Add(this.jointMortared);
			this.propertyGroup.Controls.Add(this.mortar);
			this.propertyGroup.Controls.Add(this.brickType);
			this.propertyGroup.Controls.Add(this.labelControl1);
			this.propertyGroup.Controls.Add(this.labelControl3);
			this.propertyGroup.Controls.Add(this.labelControl4);
			resources.ApplyResources(this.propertyGroup, "propertyGroup");
			this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
			this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
			this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// brickType
			// 
			resources.ApplyResources(this.brickType, "brickType");
			this.brickType.Name = "brickType";
			this.brickType.EditValueChanged += new System.EventHandler(this.brickType_EditValueChanged);
			// 
			// mortar
			// 
			resources.ApplyResources(this.mortar, "mortar");
			this.mortar.Name = "mortar";
			this.mortar.EditValueChanged += new System.EventHandler(this.mortar_EditValueChanged);
			// 
			// jointMortared
			// 
			resources.ApplyResources(this.jointMortared, "jointMortared");
			this.jointMortared.Name = "jointMortared";
			this.jointMortared.Properties.Caption = resources.GetString("jointMortared.Properties.Caption");
			this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
			// 
			// comboBoxStoneStrength
			// 
			resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
			this.comboBoxStoneStrength.Name = "comboBoxStoneStrength";
			this.comboBoxStoneStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneStrength.Properties.Buttons"))))});
            this.comboBoxStoneStrength.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxStoneStrength.Properties.Items"),
            resources.GetString("comboBoxStoneStrength.Properties.Items1"),
            resources.GetString("comboBoxStoneStrength.Properties.Items2"),
            resources.GetString("comboBoxStoneStrength.Properties.Items3"),
            resources.GetString("comboBoxStoneStrength.Properties.Items4"),
            resources.GetString("comboBoxStoneStrength.Properties.Items5"),
            resources.GetString("comboBoxStoneStrength.Properties.Items6"),
            resources.GetString("comboBoxStoneStrength.Properties.Items7"),
            resources.GetString("comboBoxStoneStrength.Properties.Items8"),
            resources.GetString("comboBoxStoneStrength.Properties.Items9")});
            this.comboBoxStoneStrength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
			// 
			// MaterialCommonMasonry_EditControl
			// 
			this.Name = "MaterialCommonMasonry_EditControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
