/*
 * Runs the simplified proof calculation for a building and shows its results. The constructor
 * casts the building to BuildingDINEN1998_konstr, calls se.DoCalc(), binds se.CalcListGUI to the
 * tree list, and then reads se.EvidenceStatus to choose the caption and note texts. DoCalc has to
 * run first because both the list and the status are read after it. If any step throws, the empty
 * catch leaves the control as InitializeComponent built it, with its resource texts and whatever
 * the tree list already holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;


namespace ZALRINIX
{
    public class DIN_EN_SE_2020_ResultControl : DevExpress.XtraEditors.XtraUserControl
    {
        Building b;
        DIN_EN_1998_NA_DE_konstruktiv norm;
        #region constructors/destructor

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DIN_EN_SE_2020_ResultControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="b">Gebäudereferenz</param>
        public DIN_EN_SE_2020_ResultControl(Building b, Options options, int elemSize, bool useTorsionFactor, DIN_EN_1998_NA_DE_konstruktiv norm)
        {
            InitializeComponent();
            Global.SetScale(this);

            try
            {
                this.b = b;
                this.norm = norm;
                ((BuildingDINEN1998_konstr)b).se.DoCalc();
                // The name column shows each item's TreeListText in a read-only memo editor. The
                // value column shows its Value as a check box that cannot be edited.
                treeListCalculation.DataSource = ((BuildingDINEN1998_konstr)b).se.CalcListGUI;


                // EvidenceStatus is read only after DoCalc has set it, so the labels match the
                // list just bound.
                if (((BuildingDINEN1998_konstr)b).se.EvidenceStatus)
                    {
                        
                        labelControlCaption.Text = "Der vereinfachte Nachweis wurde erbracht.";      
                        labelControlNote.Text = "Der rechnerische Nachweis ist nicht notwendig.";
                    }
                    else
                    {
                        // When the proof fails, the note tells the user how to return to the main
                        // window and change the building data.
                        labelControlCaption.Text = "Der vereinfachte Nachweis konnte nicht erbracht werden.";
                        labelControlNote.Text = "Wenn Sie zum Hauptfenster zurückkehren möchten, um die Gebäudedaten zu ändern, drücken Sie auf „Fenster schließen“.";
                    }


            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion




        
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_SE_2020_ResultControl));
            this.xtraTabPageCalculation = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCaption = new DevExpress.XtraEditors.LabelControl();
            this.treeListCalculation = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnCalcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.treeListColumnCalcValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemImageComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListCalculation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
            this.xtraTabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabPageCalculation
            // 
            resources.ApplyResources(this.xtraTabPageCalculation, "xtraTabPageCalculation");
            this.xtraTabPageCalculation.Controls.Add(this.labelControlNote);
            this.xtraTabPageCalculation.Controls.Add(this.labelControlCaption);
            this.xtraTabPageCalculation.Controls.Add(this.treeListCalculation);
            this.xtraTabPageCalculation.Name = "xtraTabPageCalculation";
            // 
            // labelControlNote
            // 
            resources.ApplyResources(this.labelControlNote, "labelControlNote");
            this.labelControlNote.Name = "labelControlNote";
            // 
            // labelControlCaption
            // 
            resources.ApplyResources(this.labelControlCaption, "labelControlCaption");
            this.labelControlCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlCaption.Appearance.Font")));
            this.labelControlCaption.Appearance.Options.UseFont = true;
            this.labelControlCaption.Name = "labelControlCaption";
            // 
            // treeListCalculation
            // 
            resources.ApplyResources(this.treeListCalculation, "treeListCalculation");
            this.treeListCalculation.Appearance.EvenRow.BackColor = System.Drawing.Color.Linen;
            this.treeListCalculation.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeListCalculation.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnCalcName,
            this.treeListColumnCalcValue});
            this.treeListCalculation.EmptyTreeHtmlTemplate.Styles = resources.GetString("treeListCalculation.EmptyTreeHtmlTemplate.Styles");
            this.treeListCalculation.EmptyTreeHtmlTemplate.Template = resources.GetString("treeListCalculation.EmptyTreeHtmlTemplate.Template");
            this.treeListCalculation.MinWidth = 23;
            this.treeListCalculation.Name = "treeListCalculation";
            this.treeListCalculation.NodeHtmlTemplate.Styles = resources.GetString("treeListCalculation.NodeHtmlTemplate.Styles");
            this.treeListCalculation.NodeHtmlTemplate.Template = resources.GetString("treeListCalculation.NodeHtmlTemplate.Template");
            this.treeListCalculation.OptionsMenu.EnableColumnMenu = false;
            this.treeListCalculation.OptionsMenu.EnableFooterMenu = false;
            this.treeListCalculation.OptionsMenu.EnableNodeMenu = false;
            this.treeListCalculation.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeListCalculation.OptionsView.EnableAppearanceEvenRow = true;
            this.treeListCalculation.OptionsView.ShowIndicator = false;
            this.treeListCalculation.OptionsView.ShowRoot = false;
            this.treeListCalculation.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit4,
            this.repositoryItemComboBox4,
            this.repositoryItemImageComboBox4,
            this.repositoryItemMemoEdit4});
            this.treeListCalculation.TreeLevelWidth = 21;
            // 
            // treeListColumnCalcName
            // 
            resources.ApplyResources(this.treeListColumnCalcName, "treeListColumnCalcName");
            this.treeListColumnCalcName.ColumnEdit = this.repositoryItemMemoEdit4;
            this.treeListColumnCalcName.FieldName = "TreeListText";
            this.treeListColumnCalcName.ImageOptions.ImageKey = resources.GetString("treeListColumnCalcName.ImageOptions.ImageKey");
            this.treeListColumnCalcName.Name = "treeListColumnCalcName";
            this.treeListColumnCalcName.OptionsColumn.AllowMove = false;
            this.treeListColumnCalcName.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemMemoEdit4
            // 
            this.repositoryItemMemoEdit4.Name = "repositoryItemMemoEdit4";
            this.repositoryItemMemoEdit4.ReadOnly = true;
            // 
            // treeListColumnCalcValue
            // 
            resources.ApplyResources(this.treeListColumnCalcValue, "treeListColumnCalcValue");
            this.treeListColumnCalcValue.ColumnEdit = this.repositoryItemCheckEdit4;
            this.treeListColumnCalcValue.FieldName = "Value";
            this.treeListColumnCalcValue.ImageOptions.ImageKey = resources.GetString("treeListColumnCalcValue.ImageOptions.ImageKey");
            this.treeListColumnCalcValue.Name = "treeListColumnCalcValue";
            this.treeListColumnCalcValue.OptionsColumn.AllowEdit = false;
            this.treeListColumnCalcValue.OptionsColumn.AllowMove = false;
            this.treeListColumnCalcValue.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemCheckEdit4
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // repositoryItemComboBox4
            // 
            resources.ApplyResources(this.repositoryItemComboBox4, "repositoryItemComboBox4");
            this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox4.Buttons"))))});
            this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            // 
            // repositoryItemImageComboBox4
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox4, "repositoryItemImageComboBox4");
            this.repositoryItemImageComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox4.Buttons"))))});
            this.repositoryItemImageComboBox4.Name = "repositoryItemImageComboBox4";
            // 
            // xtraTabControlMain
            // 
            resources.ApplyResources(this.xtraTabControlMain, "xtraTabControlMain");
            this.xtraTabControlMain.Name = "xtraTabControlMain";
            this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageCalculation;
            this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageCalculation});
            // 
            // DIN_EN_SE_2020_ResultControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlMain);
            this.Name = "DIN_EN_SE_2020_ResultControl";
            this.xtraTabPageCalculation.ResumeLayout(false);
            this.xtraTabPageCalculation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListCalculation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
            this.xtraTabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraTab.XtraTabPage xtraTabPageCalculation;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
        /// <summary>
        /// Gets its rows from se.CalcListGUI in the constructor. Its columns read the TreeListText
        /// and Value members of each item by field name.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListCalculation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCalcName;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnCalcValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox4;
        private LabelControl labelControlNote;
        private LabelControl labelControlCaption;
    }
}
