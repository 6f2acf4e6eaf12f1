/*
 * Gives the EC6 masonry type its own editor on top of the common masonry control. It adds no
 * editors or handlers, and its InitializeComponent only reapplies this class's resources to
 * inherited controls. All loading and writing back of values happens in the base class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	public class MaterialCommonMasonryEC6_EditControl : MaterialCommonMasonry_EditControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
       
        public MaterialCommonMasonryEC6_EditControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Global.SetScale(this);
		}

        /// <param name="selecetedType"></param>
        /// <param name="usedNorm"></param>
        public MaterialCommonMasonryEC6_EditControl(MaterialCommonMasonryEC6 selecetedType, Norm usedNorm)
			: base(selecetedType, usedNorm)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The base constructor has already loaded the inherited editors from selecetedType,
			// and this class has nothing more to load.
			Global.SetScale(this);
		}
		
		/// <summary>
		/// Sets or gets the selected wall type
		/// </summary>
		public override MType CurType
		{
			
			get => base.CurType; 
            // Forwards to the base property, which reloads the shared masonry editors.
            set => base.CurType = value;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialCommonMasonryEC6_EditControl));
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			// 
			// mortar
			// 
			resources.ApplyResources(this.mortar, "mortar");
            resources.ApplyResources(this.brickType, "brickType");
            resources.ApplyResources(this.jointMortared, "jointMortared");
			resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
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
			resources.ApplyResources(this.propertyGroup, "propertyGroup");
			// 
			// MaterialCommonMasonryEC6_EditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MaterialCommonMasonryEC6_EditControl";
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
			this.ResumeLayout(false);

		}
		#endregion
	}
}
