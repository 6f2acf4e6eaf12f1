/*
 * Shows a read-only, non-sortable list of supports with name, X and Y to one decimal, and
 * material, in a tool window owned by a MainForm. The list is public, so other code can fill it;
 * this form only colours the name cell and turns a user close into a hide. A hidden form stays
 * alive to be shown again, and the owner's SupportListVisible flag is cleared when it hides.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.Utils;

using ZALRINIX.Properties;

namespace ZALRINIX
{
	public class SupportDialog : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
		public DevExpress.XtraTreeList.TreeList supportList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn supportName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn x;
		private DevExpress.XtraTreeList.Columns.TreeListColumn y;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnMaterial;

		public SupportDialog(MainForm owner)
		{
			// Required to initialize variables
			InitializeComponent();
			Global.SetScale(this);
			// The style and close handlers cast Owner back to MainForm, so it is set here; any
			// other owner would make those casts throw.
			this.Owner = owner;
		}

		/// <summary>
		/// Only the first column is coloured, by the support's material colour from the owner's
		/// wall colour options; selected supports get that colour at alpha 128. Owner must be a
		/// MainForm, as the constructor sets it.
		/// </summary>
		private void supportList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			if( e.Column.AbsoluteIndex == 0 )
			{
				if( ((MainForm)this.Owner).SelectedSupportIds.Contains(e.Node.Id) )
				{
					// Alpha 128 makes the colour half transparent, which marks the selection
					// because the focused-row highlight is turned off in InitializeComponent.
					e.Appearance.BackColor = Color.FromArgb( 128, Basics.GetSupportMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType"))) );
				}
				else
				{
					// MaterialType is read by field name though no column binds it, so it must be
					// in the node's data, and a value Convert.ToInt32 cannot convert throws here.
					e.Appearance.BackColor = Basics.GetSupportMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType")));
				}
			}
		}

		private void SupportDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only a user close becomes a hide; closes for any other reason go through and the
			// form is disposed.
			try
			{
				// Dialog nicht löschen sondern nur ausblenden
				if(e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = true;
					// Tells the main form the list is hidden so its visibility flag stays in step
					// with the window.
					this.Hide();
					((MainForm)Owner).SupportListVisible=false;
				}
			}
			catch(Exception ex)
			{
				 // An error while hiding or updating the owner is shown to the user and does not
				 // leave the close event.
				 XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}			
		}


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportDialog));
			this.supportList = new DevExpress.XtraTreeList.TreeList();
			this.supportName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.x = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.y = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnMaterial = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.supportList)).BeginInit();
			this.SuspendLayout();
			// 
			// supportList
			// 
			this.supportList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																									   this.supportName,
																									   this.x,
																									   this.y,
                                                                                                       this.columnMaterial});
			resources.ApplyResources(this.supportList, "supportList");
			this.supportList.Name = "supportList";
			this.supportList.OptionsBehavior.Editable = false;
			this.supportList.OptionsMenu.EnableColumnMenu = false;
			this.supportList.OptionsMenu.EnableFooterMenu = false;
			this.supportList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.supportList.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.supportList.OptionsView.ShowButtons = false;
			this.supportList.OptionsView.ShowIndicator = false;
			this.supportList.OptionsView.ShowRoot = false;
			this.supportList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.supportList_NodeCellStyle);
			// 
			// supportName
			// 
			resources.ApplyResources(this.supportName, "supportName");
			this.supportName.FieldName = "NameText";
			this.supportName.Name = "supportName";
			this.supportName.OptionsColumn.AllowEdit = false;
			this.supportName.OptionsColumn.AllowFocus = false;
			this.supportName.OptionsColumn.AllowMove = false;
			this.supportName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.supportName.OptionsColumn.AllowSort = false;
			this.supportName.OptionsColumn.ReadOnly = true;
			this.supportName.OptionsColumn.ShowInCustomizationForm = false;
			this.supportName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			// 
			// x
			// 
			resources.ApplyResources(this.x, "x");
			this.x.FieldName = "X";
			this.x.Format.FormatString = "f1";
			this.x.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.x.Name = "x";
			this.x.OptionsColumn.AllowEdit = false;
			this.x.OptionsColumn.AllowFocus = false;
			this.x.OptionsColumn.AllowMove = false;
			this.x.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.x.OptionsColumn.AllowSort = false;
			this.x.OptionsColumn.ReadOnly = true;
			this.x.OptionsColumn.ShowInCustomizationForm = false;
			this.x.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// y
			// 
			resources.ApplyResources(this.y, "y");
			this.y.FieldName = "Y";
			this.y.Format.FormatString = "f1";
			this.y.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.y.Name = "y";
			this.y.OptionsColumn.AllowEdit = false;
			this.y.OptionsColumn.AllowFocus = false;
			this.y.OptionsColumn.AllowMove = false;
			this.y.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.y.OptionsColumn.AllowSort = false;
			this.y.OptionsColumn.ReadOnly = true;
			this.y.OptionsColumn.ShowInCustomizationForm = false;
			this.y.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// columnMaterial
			// 
			resources.ApplyResources(this.columnMaterial, "columnMaterial");
			this.columnMaterial.FieldName = "Material";
			this.columnMaterial.Name = "columnMaterial";
			this.columnMaterial.OptionsColumn.AllowEdit = false;
			this.columnMaterial.OptionsColumn.AllowFocus = false;
			this.columnMaterial.OptionsColumn.AllowMove = false;
			this.columnMaterial.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.columnMaterial.OptionsColumn.AllowSort = false;
			this.columnMaterial.OptionsColumn.ReadOnly = true;
			this.columnMaterial.OptionsColumn.ShowInCustomizationForm = false;
			this.columnMaterial.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			// 
			// SupportDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.supportList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "SupportDialog";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SupportDialog_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.supportList)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

    }
}
