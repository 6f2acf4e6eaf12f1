/*
 * Shows the log entries gathered during an SAF import in a read-only grid, grouped by log level
 * and then by worksheet. The constructor turns each log tuple into a row whose worksheet and id
 * come from the log event's properties when present, binds the list, then sets grouping, sorting,
 * scrolling to the first error, row selection and a count per group.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using NLog;
using SAF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class SafImportLog : XtraForm
    {
        public List<int> data { get; set; } = new List<int> { 1, 3, 6, 8, 19, 2 };

        public SafImportLog(SAFImportMemTarget log)
        {
            InitializeComponent();
            // A missing worksheet property becomes "" and a missing id becomes " ", so every row
            // has both fields.
            var data = log.Log.Select((tuple) => new
            {
                LogLevel = tuple.Item1.Level,
                Worksheet = tuple.Item1.Properties.Keys.Contains(SAF.Data.LogPropWS)? tuple.Item1.Properties[SAF.Data.LogPropWS] : "",
                Id = tuple.Item1.Properties.Keys.Contains(SAF.Data.LogPropID) ? tuple.Item1.Properties[SAF.Data.LogPropID] : " ",                    
                Message = tuple.Item2
            }).ToList();

            gridControl1.DataSource = data;          
            // Grouping LogLevel before Worksheet makes level the outer group (level 0) and
            // worksheet the inner one (level 1).
            gridView1.Columns["LogLevel"].Group();
            gridView1.Columns["LogLevel"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

            gridView1.Columns["Worksheet"].Group();
            // Expand group levels
            gridView1.SetGroupLevelExpanded(0, true);
            // Level groups open expanded while worksheet groups inside them stay collapsed.
            gridView1.SetGroupLevelExpanded(1, false);

            // Make the first error row visible
            int rowHandle = gridView1.LocateByValue("LogLevel", NLog.LogLevel.Error);
            // Scrolls the grid to the first row whose level is Error.
            gridView1.MakeRowVisible(rowHandle, false);

            // Within each group, rows are ordered by id; worksheet groups are sorted by name.
            gridView1.Columns["Id"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridView1.Columns["Worksheet"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridView1.BestFitColumns();
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsBehavior.Editable = false;
            // Disable Appearance Focused style
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            // Enable Multiple Selection
            gridView1.OptionsSelection.MultiSelect = true;
            // Row multiple selection
            gridView1.OptionsSelection.MultiSelectMode
              = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;

            gridView1.OptionsView.ShowIndicator = false;

            DevExpress.XtraGrid.GridGroupSummaryItem item = new DevExpress.XtraGrid.GridGroupSummaryItem();
            item.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // Each group header shows its row count, formatted by the resource text.
            item.DisplayFormat = Properties.saf_strings.info_dlg_group_sum_text;
            DevExpress.XtraGrid.GridGroupSummaryItem item1 = item;
            gridView1.GroupSummary.Add(item1);

        }

        public object GridColumnSummaryItem { get;  }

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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafImportLog));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Level = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Worksheet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Message = new DevExpress.XtraGrid.Columns.GridColumn();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.InfoTextLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Bottom)));
            gridLevelNode1.RelationName = "LogLevel";
            gridLevelNode2.RelationName = "Worksheet";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gridControl1.Location = new System.Drawing.Point(0, 59);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(814, 461);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Level,
            this.Worksheet,
            this.Id,
            this.Message});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // Level
            // 
            this.Level.Caption = "Level";
            this.Level.FieldName = "LogLevel";
            this.Level.Name = "Level";
            this.Level.Visible = true;
            this.Level.VisibleIndex = 0;
            this.Level.Width = 197;
            // 
            // Worksheet
            // 
            this.Worksheet.Caption = "Worksheet";
            this.Worksheet.FieldName = "Worksheet";
            this.Worksheet.Name = "Worksheet";
            this.Worksheet.Visible = true;
            this.Worksheet.VisibleIndex = 1;
            this.Worksheet.Width = 197;
            // 
            // Id
            // 
            this.Id.Caption = "Id";
            this.Id.FieldName = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = true;
            this.Id.VisibleIndex = 2;
            this.Id.Width = 45;
            // 
            // Message
            // 
            this.Message.Caption = "Message";
            this.Message.FieldName = "Message";
            this.Message.Name = "Message";
            this.Message.Visible = true;
            this.Message.VisibleIndex = 3;
            this.Message.Width = 350;
            // 
            // InfoTextLabel
            // 
            this.InfoTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.InfoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InfoTextLabel.Location = new System.Drawing.Point(0, 0);
            this.InfoTextLabel.Name = "InfoTextLabel";
            this.InfoTextLabel.Size = new System.Drawing.Size(814, 56);
            this.InfoTextLabel.TabIndex = 1;
            this.InfoTextLabel.Text = resources.GetString("InfoTextLabel.Text");
            // 
            // SafImportLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 520);
            this.Controls.Add(this.InfoTextLabel);
            this.Controls.Add(this.gridControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SafImportLog.IconOptions.Icon")));
            this.Name = "SafImportLog";
            this.Text = "SAF-Import Info";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



        #region Private Fields
        private IContainer components;

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn Level;
        private DevExpress.XtraGrid.Columns.GridColumn Worksheet;
        private DevExpress.XtraGrid.Columns.GridColumn Id;
        private DevExpress.XtraGrid.Columns.GridColumn Message;

        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private Label InfoTextLabel;
        #endregion
    }
}
