/*
 * Extends the common masonry editor with one check box that mirrors the FlushFrontSurface flag of
 * a MaterialCommonMasonryDIN1053_13. The base constructor binds the shared masonry fields first.
 * This class's InitializeComponent then adds the box to propertyGroup, and the box is loaded from
 * curType. Afterwards the CurType setter reloads it, and CheckedChanged writes each toggle
 * straight back to the bound type.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	public class MaterialCommonMasonryDIN1053_13_EditControl : ZALRINIX.MaterialCommonMasonry_EditControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Created and wired in InitializeComponent; it is the only editor this class adds on top
		/// of the inherited masonry fields.
		/// </summary>
		protected DevExpress.XtraEditors.CheckEdit flushFrontSurface;

		public MaterialCommonMasonryDIN1053_13_EditControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Global.SetScale(this);
		}

        /// <param name="selectedType"></param>
        /// <param name="usedNorm"></param>
        public MaterialCommonMasonryDIN1053_13_EditControl(MaterialCommonMasonryDIN1053_13 selectedType, Norm usedNorm)
			:base(selectedType, usedNorm)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Global.SetScale(this);
			
			if (curType != null)
			{
				// This runs after InitializeComponent so the box exists. curType must be a
				// MaterialCommonMasonryDIN1053_13; otherwise the cast yields null and the property
				// access throws.
				flushFrontSurface.Checked = (curType as MaterialCommonMasonryDIN1053_13).FlushFrontSurface;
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
                // The base setter runs first so that curType holds the new type before the box
                // reads from it.
                base.CurType = value;
                if (curType != null)
                {
                    flushFrontSurface.Checked = (curType as MaterialCommonMasonryDIN1053_13).FlushFrontSurface;
                }
            }
		}

		private void flushFrontSurface_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Without a bound type, the toggle changes only the box.
				if (curType != null)
				{
					(curType as MaterialCommonMasonryDIN1053_13).FlushFrontSurface = flushFrontSurface.Checked;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialCommonMasonryDIN1053_13_EditControl));
			this.flushFrontSurface = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flushFrontSurface.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// mortar
			// 
			resources.ApplyResources(this.mortar, "mortar");
            resources.ApplyResources(this.brickType, "brickType");
            // 
            // masonryWidth
            // 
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
			resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
			// 
			// propertyGroup
			// 
			this.propertyGroup.Controls.Add(this.flushFrontSurface);
			resources.ApplyResources(this.propertyGroup, "propertyGroup");
			this.propertyGroup.Controls.SetChildIndex(this.flushFrontSurface, 0);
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
			// flushFrontSurface
			// 
			resources.ApplyResources(this.flushFrontSurface, "flushFrontSurface");
			this.flushFrontSurface.Name = "flushFrontSurface";
			this.flushFrontSurface.Properties.Caption = resources.GetString("flushFrontSurface.Properties.Caption");
			this.flushFrontSurface.CheckedChanged += new System.EventHandler(this.flushFrontSurface_CheckedChanged);
			// 
			// MaterialCommonMasonryDIN1053_13_EditControl
			// 
			this.Name = "MaterialCommonMasonryDIN1053_13_EditControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.flushFrontSurface.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
