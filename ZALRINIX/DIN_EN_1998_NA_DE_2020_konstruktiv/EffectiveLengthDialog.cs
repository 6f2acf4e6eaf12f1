/*
 * Shows one row for each supporting wall on floors[0], built from that wall's
 * DIN_EN_CompSpecifics_Wall values, and asks a yes/no question. The Yes and No buttons close the
 * dialog with DialogResult.Yes or DialogResult.No. The constructor stores the building, norm and
 * ag, then calls Init. Init fills the rows, sets the note from the norm's effective-length method,
 * and shows the fail note if any wall has bLengthFailed set. It then inserts a limit chosen from
 * ag into the question text. An exception in either method is caught and leaves the dialog as far
 * as it got.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZALRINIX
{

    public class EffectiveLengthDialog : DevExpress.XtraEditors.XtraForm
    {

        Building building;
        Norm norm;
        /// <summary>
        /// Compared in Init against the bounds 0.6, 0.9 and 2.5 to pick the limit shown in the
        /// question.
        /// </summary>
        double ag;

        /// <summary>
        /// Row list bound to treeListWallData. Init clears it first, so calling Init again does not
        /// duplicate rows.
        /// </summary>
        List<wallDataLength> data = new List<wallDataLength>();

        public EffectiveLengthDialog(Building b, Norm n, double ag)
        {

            

            InitializeComponent();
            Global.SetScale(this);
            try
            {
                building = b;
                norm = n;
                this.ag = ag;
                // Init must follow the assignments above, because it reads building, norm and ag.
                Init();
            }
            catch (Exception)
            {

            }
        }

        void Init()
        {
            try
            {
                // Becomes true once any listed wall has bLengthFailed set, and then controls the
                // fail note.
                bool b = false;
                data.Clear();
                // Only walls of floor index 0 that are supporting become rows. If the floor list
                // is empty, this throws and nothing is bound.
                foreach (Wall w in building.floors[0].walls)
                {
                    if (w.IsSupporting)
                    {
                        wallDataLength dl = new wallDataLength();                        
                        dl.wallName = w.NameText;
                        // If CalcVals is another type, the cast throws and no rows are bound,
                        // because binding happens only after the loop.
                        DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)w.CalcVals;

                        dl.h_k = cv.h_k;
                        dl.rho = cv.rho;
                        dl.bLength = cv.bLength;
                        dl.bLengthFailed = cv.bLengthFailed;
                        if (cv.bLengthFailed) b = true;
                        dl.bracingCount = cv.bracingCount;
                        dl.origBracingCount = cv.origBracingCount;
                        // The wall width becomes the t_ef divisor used by Hk_tef.
                        dl.t_ef = w.Width;
                        data.Add(dl);
                    }

                }
                treeListWallData.DataSource = data;
                // Makes the tree list read the list contents again.
                treeListWallData.RefreshDataSource();

                // Stays 0 when ag is above 2.5, and that 0 then appears in the question.
                int lambdaMax = 0;

                // If the method is neither DIN nor NCI, the note keeps its resource text.
                if (((DIN_EN_1998_NA_DE_basics)norm).Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN)
                {
                    labelControlNote.Text = Properties.SE_DIN_EN_2020.EffectiveLength_DIN;
                }
                else if (((DIN_EN_1998_NA_DE_basics)norm).Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.NCI)
                {
                    labelControlNote.Text = Properties.SE_DIN_EN_2020.EffectiveLength_DIN_NCI;
                }

                if (b)
                    labelControlFailNote.Visible = true;
                else labelControlFailNote.Visible = false;




                // Example: ag = 0.75 fails the first test, passes the second, and gives 18. ag =
                // 0.6 gives 27.
                if (ag <= 0.6)
                {
                    lambdaMax = 27;
                }
                else if (0.6 < ag && ag <= 0.9)
                {
                    lambdaMax = 18;
                }
                else if (0.9 < ag && ag <= 2.5)
                {
                    lambdaMax = 15;
                }


                // lambdaMax is passed as the first format argument of the resource string.
                labelControlQuestion.Text = string.Format(Properties.SE_DIN_EN_2020.Question_9_5_5b, lambdaMax);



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

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectiveLengthDialog));
            this.yes = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlQuestion = new DevExpress.XtraEditors.LabelControl();
            this.no = new DevExpress.XtraEditors.SimpleButton();
            this.calcIndicator = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
            this.treeListWallData = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnBLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnbracingCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnorigBracingCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnt_ef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnt_Ef_hk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControlFailNote = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).BeginInit();
            this.SuspendLayout();
            // 
            // yes
            // 
            resources.ApplyResources(this.yes, "yes");
            this.yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yes.ImageOptions.ImageKey = resources.GetString("yes.ImageOptions.ImageKey");
            this.yes.Name = "yes";
            // 
            // labelControlQuestion
            // 
            resources.ApplyResources(this.labelControlQuestion, "labelControlQuestion");
            this.labelControlQuestion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlQuestion.Appearance.Font")));
            this.labelControlQuestion.Appearance.Options.UseFont = true;
            this.labelControlQuestion.Appearance.Options.UseTextOptions = true;
            this.labelControlQuestion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlQuestion.Name = "labelControlQuestion";
            // 
            // no
            // 
            resources.ApplyResources(this.no, "no");
            this.no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.no.ImageOptions.ImageKey = resources.GetString("no.ImageOptions.ImageKey");
            this.no.Name = "no";
            // 
            // calcIndicator
            // 
            resources.ApplyResources(this.calcIndicator, "calcIndicator");
            this.calcIndicator.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("calcIndicator.Appearance.Font")));
            this.calcIndicator.Appearance.Options.UseFont = true;
            this.calcIndicator.Name = "calcIndicator";
            // 
            // labelControlNote
            // 
            resources.ApplyResources(this.labelControlNote, "labelControlNote");
            this.labelControlNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlNote.Appearance.Font")));
            this.labelControlNote.Appearance.Options.UseFont = true;
            this.labelControlNote.Name = "labelControlNote";
            // 
            // treeListWallData
            // 
            resources.ApplyResources(this.treeListWallData, "treeListWallData");
            this.treeListWallData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnLength,
            this.treeListColumnBLength,
            this.treeListColumnbracingCount,
            this.treeListColumnorigBracingCount,
            this.treeListColumnt_ef,
            this.treeListColumnt_Ef_hk});
            this.treeListWallData.EmptyTreeHtmlTemplate.Styles = resources.GetString("treeListWallData.EmptyTreeHtmlTemplate.Styles");
            this.treeListWallData.EmptyTreeHtmlTemplate.Template = resources.GetString("treeListWallData.EmptyTreeHtmlTemplate.Template");
            this.treeListWallData.MinWidth = 23;
            this.treeListWallData.Name = "treeListWallData";
            this.treeListWallData.NodeHtmlTemplate.Styles = resources.GetString("treeListWallData.NodeHtmlTemplate.Styles");
            this.treeListWallData.NodeHtmlTemplate.Template = resources.GetString("treeListWallData.NodeHtmlTemplate.Template");
            this.treeListWallData.OptionsBehavior.Editable = false;
            this.treeListWallData.OptionsMenu.EnableColumnMenu = false;
            this.treeListWallData.OptionsMenu.EnableFooterMenu = false;
            this.treeListWallData.OptionsView.ShowIndicator = false;
            this.treeListWallData.OptionsView.ShowRoot = false;
            this.treeListWallData.TreeLevelWidth = 21;
            // 
            // treeListColumnName
            // 
            resources.ApplyResources(this.treeListColumnName, "treeListColumnName");
            this.treeListColumnName.FieldName = "WallName";
            this.treeListColumnName.ImageOptions.ImageKey = resources.GetString("treeListColumnName.ImageOptions.ImageKey");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnLength
            // 
            resources.ApplyResources(this.treeListColumnLength, "treeListColumnLength");
            this.treeListColumnLength.FieldName = "H_k";
            this.treeListColumnLength.Format.FormatString = "f2";
            this.treeListColumnLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnLength.ImageOptions.ImageKey = resources.GetString("treeListColumnLength.ImageOptions.ImageKey");
            this.treeListColumnLength.Name = "treeListColumnLength";
            this.treeListColumnLength.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnBLength
            // 
            resources.ApplyResources(this.treeListColumnBLength, "treeListColumnBLength");
            this.treeListColumnBLength.FieldName = "BLength";
            this.treeListColumnBLength.Format.FormatString = "f2";
            this.treeListColumnBLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnBLength.ImageOptions.ImageKey = resources.GetString("treeListColumnBLength.ImageOptions.ImageKey");
            this.treeListColumnBLength.Name = "treeListColumnBLength";
            this.treeListColumnBLength.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnbracingCount
            // 
            resources.ApplyResources(this.treeListColumnbracingCount, "treeListColumnbracingCount");
            this.treeListColumnbracingCount.FieldName = "BracingCount";
            this.treeListColumnbracingCount.ImageOptions.ImageKey = resources.GetString("treeListColumnbracingCount.ImageOptions.ImageKey");
            this.treeListColumnbracingCount.Name = "treeListColumnbracingCount";
            this.treeListColumnbracingCount.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnorigBracingCount
            // 
            resources.ApplyResources(this.treeListColumnorigBracingCount, "treeListColumnorigBracingCount");
            this.treeListColumnorigBracingCount.FieldName = "OrigBracingCount";
            this.treeListColumnorigBracingCount.ImageOptions.ImageKey = resources.GetString("treeListColumnorigBracingCount.ImageOptions.ImageKey");
            this.treeListColumnorigBracingCount.Name = "treeListColumnorigBracingCount";
            this.treeListColumnorigBracingCount.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnt_ef
            // 
            resources.ApplyResources(this.treeListColumnt_ef, "treeListColumnt_ef");
            this.treeListColumnt_ef.FieldName = "T_ef";
            this.treeListColumnt_ef.ImageOptions.ImageKey = resources.GetString("treeListColumnt_ef.ImageOptions.ImageKey");
            this.treeListColumnt_ef.Name = "treeListColumnt_ef";
            this.treeListColumnt_ef.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnt_Ef_hk
            // 
            resources.ApplyResources(this.treeListColumnt_Ef_hk, "treeListColumnt_Ef_hk");
            this.treeListColumnt_Ef_hk.FieldName = "Hk_tef";
            this.treeListColumnt_Ef_hk.Format.FormatString = "f2";
            this.treeListColumnt_Ef_hk.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnt_Ef_hk.ImageOptions.ImageKey = resources.GetString("treeListColumnt_Ef_hk.ImageOptions.ImageKey");
            this.treeListColumnt_Ef_hk.Name = "treeListColumnt_Ef_hk";
            this.treeListColumnt_Ef_hk.OptionsColumn.AllowSort = false;
            // 
            // labelControlFailNote
            // 
            resources.ApplyResources(this.labelControlFailNote, "labelControlFailNote");
            this.labelControlFailNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlFailNote.Appearance.Font")));
            this.labelControlFailNote.Appearance.Options.UseFont = true;
            this.labelControlFailNote.Name = "labelControlFailNote";
            // 
            // EffectiveLengthDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.labelControlFailNote);
            this.Controls.Add(this.treeListWallData);
            this.Controls.Add(this.labelControlNote);
            this.Controls.Add(this.calcIndicator);
            this.Controls.Add(this.no);
            this.Controls.Add(this.labelControlQuestion);
            this.Controls.Add(this.yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EffectiveLengthDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EffectiveLengthDialog";
            ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton yes;
        private DevExpress.XtraEditors.LabelControl labelControlQuestion;
        private DevExpress.XtraEditors.SimpleButton no;
        private DevExpress.XtraEditors.LabelControl calcIndicator;
        private DevExpress.XtraEditors.LabelControl labelControlNote;
        private DevExpress.XtraTreeList.TreeList treeListWallData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnbracingCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnorigBracingCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_ef;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_Ef_hk;
        private DevExpress.XtraEditors.LabelControl labelControlFailNote;

    }

    /// <summary>
    /// Baut die Datenkontext für das GUI auf.
    /// </summary>
    public class wallDataLength
    {
        //Eigenschaften
        /// <summary>
        /// Wandname
        /// </summary>
        public string WallName
        {
            // The tree list columns bind to these properties by name: WallName, H_k, BLength,
            // BracingCount, OrigBracingCount, T_ef and Hk_tef.
            get { return wallName; }
        }

        public double h_k;

        /// <summary>
        /// Lichte Höhe der Wand die größte der zwei angrenzenden Geschosse.
        /// </summary>
        public double H_k { get { return h_k; } }
        public double Rho { get { return rho; } }
        public double BLength { get { return bLength; } }
        /// <summary>
        /// Appends "*" when the wall's bLengthFailed flag is set. For example, 2 with the flag set
        /// shows as "2*".
        /// </summary>
        public string BracingCount { get { string c = bracingCount.ToString(); if (bLengthFailed) c += "*"; return c; } }
        public int OrigBracingCount { get { return origBracingCount; } }

        public int t_ef;
        public int T_ef { get { return t_ef; } }
        /// <summary>
        /// The division is done in double. Example: h_k 2.75 and t_ef 240 give 2750 / 240 = 11.458,
        /// shown as 11.46. A t_ef of 0 gives infinity rather than an exception.
        /// </summary>
        public double Hk_tef { get { return h_k * 1000 / t_ef; } }

        public double bLength;

        public double rho;

        public bool bLengthFailed;

        public string wallName = "";
        /// <summary>
        /// -1 marks a row whose counts have not been copied by Init.
        /// </summary>
        public int bracingCount = -1;
        public int origBracingCount = -1;
        public int lambdaMax;

        public int LambdaMax { get { return lambdaMax; } }
       
    }


}
