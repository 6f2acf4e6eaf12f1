/*
 * Shows walls in a read-only tool-window tree list with name, endpoint coordinates, length and
 * material columns, bound by field name. The first column is tinted with a colour looked up from
 * the owning MainForm's wall colour options by each row's MaterialType value, and selected walls
 * are tinted differently. When the user closes the window, the close is cancelled and the window
 * hidden, and the owner's WallListVisible flag is cleared so it can show the same instance again.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.Utils.Svg;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Nodes.Operations;
    using ZALRINIX.Properties;

    public class WallDialog : XtraForm
    {
        private System.ComponentModel.IContainer components;
        public TreeList wallList;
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
        /// The event handlers cast Owner to MainForm, so Owner must be set here for them to work.
        /// </summary>
        public WallDialog(MainForm owner)
        {
            InitializeComponent();
            Global.SetScale(this);
            Owner = owner;
        }

        private void wallList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Index 0 is the wallName column, the first one added to the list, so only the name
            // cell is coloured.
            if (e.Column.AbsoluteIndex == 0)
            {
                // A node whose Id is in the owner's SelectedWallIds gets the same material colour
                // at alpha 128 instead of fully opaque. A null MaterialType value converts to 0.
                if (((MainForm)Owner).SelectedWallIds.Contains(e.Node.Id))
                    e.Appearance.BackColor = System.Drawing.Color.FromArgb(128, Basics.GetMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType"))));
                else
                    e.Appearance.BackColor = Basics.GetMaterialColor(((MainForm)Owner).options.wallColors, Convert.ToInt32(e.Node.GetValue("MaterialType")));
            }
        }

        private void WallDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Other close reasons, such as application exit, are not cancelled, so the form
                // really closes then.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    // Hiding instead of closing keeps this instance and its list for reuse.
                    e.Cancel = true;
                    Hide();
                    ((MainForm)Owner).WallListVisible = false;
                }
            }
            catch (Exception ex)
            {
                // An exception while hiding or updating the owner is shown to the user and not
                // rethrown.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WallDialog));
            this.wallList = new DevExpress.XtraTreeList.TreeList();
            this.wallName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.x1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.y1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.x2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.y2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.length = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.matType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.material = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.masType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.wallList)).BeginInit();
            this.SuspendLayout();
            // 
            // wallList
            // 
            this.wallList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.wallName,
            this.x1,
            this.y1,
            this.x2,
            this.y2,
            this.length,
            this.matType,
            this.material});
            resources.ApplyResources(this.wallList, "wallList");
            this.wallList.Name = "wallList";
            this.wallList.OptionsBehavior.Editable = false;
            this.wallList.OptionsMenu.EnableColumnMenu = false;
            this.wallList.OptionsMenu.EnableFooterMenu = false;
            this.wallList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.wallList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.wallList.OptionsView.ShowButtons = false;
            this.wallList.OptionsView.ShowIndicator = false;
            this.wallList.OptionsView.ShowRoot = false;
            this.wallList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.wallList_NodeCellStyle);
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
            this.wallName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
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
            this.matType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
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
            this.material.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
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
            this.masType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // WallDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wallList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "WallDialog";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WallDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.wallList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
