/*
 * Resizable tool window that lists joists in a read-only tree list. Its owner, a MainForm,
 * supplies the selected joist ids and the colour options used to tint the name column. When the
 * user closes the window, it is hidden instead of destroyed. The owner is told through
 * JoistListVisible, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;


namespace ZALRINIX
{
	public class JoistDialog : XtraForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public, so code outside the dialog can reach the list. The columns only name the fields
		/// they display.
		/// </summary>
		public DevExpress.XtraTreeList.TreeList joistList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn wallName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn x1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn y1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn x2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn y2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn length;
		private DevExpress.XtraTreeList.Columns.TreeListColumn material;
		private DevExpress.XtraTreeList.Columns.TreeListColumn matType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn masType;

		/// <summary>
		/// The owner must be a MainForm, because both event handlers cast Owner to that type.
		/// </summary>
		public JoistDialog(MainForm owner)
		{
			InitializeComponent();
			Global.SetScale(this);
			this.Owner = owner;
		}		

		private void joistList_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			// Only the first column is tinted. Its colour comes from the node's MaterialType
			// value. Selected joists get the same colour at alpha 128, so they differ from
			// unselected rows.
			if (e.Column.AbsoluteIndex == 0)
			{
				if (((MainForm)Owner).SelectedJoistIds.Contains(e.Node.Id))
					e.Appearance.BackColor = Color.FromArgb(128, Basics.GetJoistMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType"))));
				else
					e.Appearance.BackColor = Basics.GetJoistMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType")));
			}
		}

		private void JoistDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Only a close started by the user is intercepted, and other close reasons let the
				// form close normally.
				if (e.CloseReason == CloseReason.UserClosing)
				{
					// Cancelling the close keeps the form and its list alive, and Hide only makes
					// it invisible.
					e.Cancel = true;
					Hide();
					((MainForm)Owner).JoistListVisible = false;
				}
			}
            catch (Exception ex)
			{
				// Any exception while hiding or updating the owner is shown in a message box
				// rather than passed on to the caller.
				XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JoistDialog));
			this.joistList = new DevExpress.XtraTreeList.TreeList();
			this.wallName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.x1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.y1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.x2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.y2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.length = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.matType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.material = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.masType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.joistList)).BeginInit();
			this.SuspendLayout();
			// 
			// joistList
			// 
			this.joistList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.wallName,
            this.x1,
            this.y1,
            this.x2,
            this.y2,
            this.length,
            this.matType,
            this.material});
			resources.ApplyResources(this.joistList, "joistList");
			this.joistList.Name = "joistList";
			this.joistList.OptionsBehavior.Editable = false;
			this.joistList.OptionsMenu.EnableColumnMenu = false;
			this.joistList.OptionsMenu.EnableFooterMenu = false;
			this.joistList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.joistList.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.joistList.OptionsView.ShowButtons = false;
			this.joistList.OptionsView.ShowIndicator = false;
			this.joistList.OptionsView.ShowRoot = false;
			this.joistList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.joistList_NodeCellStyle);
			// 
			// wallName
			// 
			resources.ApplyResources(this.wallName, "wallName");
			this.wallName.FieldName = "NameText";
			this.wallName.Name = "wallName";
			this.wallName.OptionsColumn.AllowEdit = false;
			this.wallName.OptionsColumn.AllowFocus = false;
			this.wallName.OptionsColumn.AllowMove = false;
			this.wallName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.wallName.OptionsColumn.AllowSort = false;
			this.wallName.OptionsColumn.ReadOnly = true;
			this.wallName.OptionsColumn.ShowInCustomizationForm = false;
			this.wallName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			// 
			// x1
			// 
			resources.ApplyResources(this.x1, "x1");
			this.x1.FieldName = "X1";
			this.x1.Format.FormatString = "f1";
			this.x1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.x1.Name = "x1";
			this.x1.OptionsColumn.AllowEdit = false;
			this.x1.OptionsColumn.AllowFocus = false;
			this.x1.OptionsColumn.AllowMove = false;
			this.x1.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.x1.OptionsColumn.AllowSort = false;
			this.x1.OptionsColumn.ReadOnly = true;
			this.x1.OptionsColumn.ShowInCustomizationForm = false;
			this.x1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// y1
			// 
			resources.ApplyResources(this.y1, "y1");
			this.y1.FieldName = "Y1";
			this.y1.Format.FormatString = "f1";
			this.y1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.y1.Name = "y1";
			this.y1.OptionsColumn.AllowEdit = false;
			this.y1.OptionsColumn.AllowFocus = false;
			this.y1.OptionsColumn.AllowMove = false;
			this.y1.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.y1.OptionsColumn.AllowSort = false;
			this.y1.OptionsColumn.ReadOnly = true;
			this.y1.OptionsColumn.ShowInCustomizationForm = false;
			this.y1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// x2
			// 
			resources.ApplyResources(this.x2, "x2");
			this.x2.FieldName = "X2";
			this.x2.Format.FormatString = "f1";
			this.x2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.x2.Name = "x2";
			this.x2.OptionsColumn.AllowEdit = false;
			this.x2.OptionsColumn.AllowFocus = false;
			this.x2.OptionsColumn.AllowMove = false;
			this.x2.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.x2.OptionsColumn.AllowSort = false;
			this.x2.OptionsColumn.ReadOnly = true;
			this.x2.OptionsColumn.ShowInCustomizationForm = false;
			this.x2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// y2
			// 
			resources.ApplyResources(this.y2, "y2");
			this.y2.FieldName = "Y2";
			this.y2.Format.FormatString = "f1";
			this.y2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.y2.Name = "y2";
			this.y2.OptionsColumn.AllowEdit = false;
			this.y2.OptionsColumn.AllowFocus = false;
			this.y2.OptionsColumn.AllowMove = false;
			this.y2.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.y2.OptionsColumn.AllowSort = false;
			this.y2.OptionsColumn.ReadOnly = true;
			this.y2.OptionsColumn.ShowInCustomizationForm = false;
			this.y2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// length
			// 
			resources.ApplyResources(this.length, "length");
			this.length.FieldName = "Length";
			this.length.Format.FormatString = "f1";
			this.length.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.length.Name = "length";
			this.length.OptionsColumn.AllowEdit = false;
			this.length.OptionsColumn.AllowFocus = false;
			this.length.OptionsColumn.AllowMove = false;
			this.length.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.length.OptionsColumn.AllowSort = false;
			this.length.OptionsColumn.ReadOnly = true;
			this.length.OptionsColumn.ShowInCustomizationForm = false;
			this.length.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// matType
			// 
			resources.ApplyResources(this.matType, "matType");
			this.matType.FieldName = "Material";
			this.matType.Name = "matType";
			this.matType.OptionsColumn.AllowEdit = false;
			this.matType.OptionsColumn.AllowFocus = false;
			this.matType.OptionsColumn.AllowMove = false;
			this.matType.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.matType.OptionsColumn.AllowSort = false;
			this.matType.OptionsColumn.ReadOnly = true;
			this.matType.OptionsColumn.ShowInCustomizationForm = false;
			this.matType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
			// 
			// material
			// 
			resources.ApplyResources(this.material, "material");
			this.material.FieldName = "MaterialType";
			this.material.Name = "material";
			this.material.OptionsColumn.AllowEdit = false;
			this.material.OptionsColumn.AllowFocus = false;
			this.material.OptionsColumn.AllowMove = false;
			this.material.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.material.OptionsColumn.AllowSize = false;
			this.material.OptionsColumn.AllowSort = false;
			this.material.OptionsColumn.FixedWidth = true;
			this.material.OptionsColumn.ReadOnly = true;
			this.material.OptionsColumn.ShowInCustomizationForm = false;
			this.material.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
			// 
			// masType
			// 
			resources.ApplyResources(this.masType, "masType");
			this.masType.FieldName = "Masonry";
			this.masType.Name = "masType";
			this.masType.OptionsColumn.AllowEdit = false;
			this.masType.OptionsColumn.AllowFocus = false;
			this.masType.OptionsColumn.AllowMove = false;
			this.masType.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.masType.OptionsColumn.AllowSort = false;
			this.masType.OptionsColumn.ReadOnly = true;
			this.masType.OptionsColumn.ShowInCustomizationForm = false;
			this.masType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
			// 
			// JoistDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.joistList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "JoistDialog";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JoistDialog_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.joistList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
