using DevExpress.Data.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	public partial class MaterialJoistConcreteDIN_EN_Simple_EditControl : MaterialJoist_EditControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialJoistConcreteDIN_EN_Simple_EditControl));
			this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelConcrete = new DevExpress.XtraEditors.LabelControl();

			((System.ComponentModel.ISupportInitialize)(this.spinEditDp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBm.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditD0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditB0.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditJoistType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// spinEditDp
			// 
            resources.ApplyResources(this.spinEditDp, "spinEditDp");
			this.spinEditDp.Properties.Mask.EditMask = resources.GetString("spinEditDp.Properties.Mask.EditMask");
			// 
			// labelControlDp
			// 
            resources.ApplyResources(this.labelControlDp, "labelControlDp");
			// 
			// spinEditBm
			// 
            resources.ApplyResources(this.spinEditBm, "spinEditBm");
			this.spinEditBm.Properties.Mask.EditMask = resources.GetString("spinEditBm.Properties.Mask.EditMask");
			// 
			// labelControlBm
			// 
            resources.ApplyResources(this.labelControlBm, "labelControlBm");
			// 
			// spinEditD0
			// 
            resources.ApplyResources(this.spinEditD0, "spinEditD0");
			this.spinEditD0.Properties.Mask.EditMask = resources.GetString("spinEditD0.Properties.Mask.EditMask");
			// 
			// labelControlD0
			// 
            resources.ApplyResources(this.labelControlD0, "labelControlD0");
			// 
			// spinEditB0
			// 
            resources.ApplyResources(this.spinEditB0, "spinEditB0");
			this.spinEditB0.Properties.Mask.EditMask = resources.GetString("spinEditB0.Properties.Mask.EditMask");
			// 
			// labelControlB0
			// 
            resources.ApplyResources(this.labelControlB0, "labelControlB0");
			// 
			// simpleButtonInfo
			// 
			this.simpleButtonInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfo.ImageOptions.Image")));
			this.simpleButtonInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			resources.ApplyResources(this.simpleButtonInfo, "simpleButtonInfo");
			// 
			// labelControlJoistType
			// 
            resources.ApplyResources(this.labelControlJoistType, "labelControlJoistType");
			// 
			// comboBoxEditJoistType
			// 
            resources.ApplyResources(this.comboBoxEditJoistType, "comboBoxEditJoistType");
			// 
			// panelControlPropertyTree
			// 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
			// 
			// labelControl2
			// 
            resources.ApplyResources(this.labelControl2, "labelControl2");
			// 
			// propertyGroup
			// 
			this.propertyGroup.Controls.Add(this.labelConcrete);
			this.propertyGroup.Controls.Add(this.concreteType);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
			this.propertyGroup.Controls.SetChildIndex(this.labelControlDp, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControlBm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.spinEditBm, 0);
			this.propertyGroup.Controls.SetChildIndex(this.spinEditDp, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControlB0, 0);
			this.propertyGroup.Controls.SetChildIndex(this.spinEditD0, 0);
			this.propertyGroup.Controls.SetChildIndex(this.simpleButtonInfo, 0);
			this.propertyGroup.Controls.SetChildIndex(this.comboBoxEditJoistType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.spinEditB0, 0);
			this.propertyGroup.Controls.SetChildIndex(this.concreteType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelConcrete, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControlJoistType, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControlD0, 0);
			this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
			this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
			// 
			// concreteType
			// 
            resources.ApplyResources(this.concreteType, "concreteType");
			this.concreteType.Name = "concreteType";
			this.concreteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("concreteType.Properties.Buttons")))),
			});
			this.concreteType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.concreteType.SelectedIndexChanged += new System.EventHandler(this.concreteType_SelectedIndexChanged);
			// 
			// labelConcrete
			// 
            resources.ApplyResources(this.labelConcrete, "labelConcrete");
			this.labelConcrete.Name = "labelConcrete";
			// 
			// MaterialJoistConcreteDIN_EN_Simple_EditControl
			// 
            this.Name = "MaterialJoistConcreteDIN_EN_Simple_EditControl";
            resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.spinEditDp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBm.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditD0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditB0.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditJoistType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
			this.propertyGroup.ResumeLayout(false);
			this.propertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
		protected DevExpress.XtraEditors.LabelControl labelConcrete;


	}
}
