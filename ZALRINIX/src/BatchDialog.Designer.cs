namespace ZALRINIX
{
    partial class BatchDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchDialog));
            this.listBoxControlLog = new DevExpress.XtraEditors.ListBoxControl();
            this.textEditStartDir = new DevExpress.XtraEditors.TextEdit();
            this.labelControlStartDir = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonGetStartDir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonGetResultsDir = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlResultsDir = new DevExpress.XtraEditors.LabelControl();
            this.textEditResultsDir = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonCompareDir1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlCompareDir1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditCompareDir1 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageCalc = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageCompare = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonCompare = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControlResults = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControlCompareDir2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditCompareDir2 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonCompareDir2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlAvailData2 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControlAvailData2 = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControlAvailData = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControlAvailData = new DevExpress.XtraEditors.ListBoxControl();
            this.checkEditDisableDate = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditResultsDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompareDir1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
            this.xtraTabControlMain.SuspendLayout();
            this.xtraTabPageCalc.SuspendLayout();
            this.xtraTabPageCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompareDir2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlAvailData2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlAvailData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDisableDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControlLog
            // 
            resources.ApplyResources(this.listBoxControlLog, "listBoxControlLog");
            this.listBoxControlLog.Name = "listBoxControlLog";
            // 
            // textEditStartDir
            // 
            resources.ApplyResources(this.textEditStartDir, "textEditStartDir");
            this.textEditStartDir.Name = "textEditStartDir";
            // 
            // labelControlStartDir
            // 
            resources.ApplyResources(this.labelControlStartDir, "labelControlStartDir");
            this.labelControlStartDir.Name = "labelControlStartDir";
            // 
            // simpleButtonGetStartDir
            // 
            resources.ApplyResources(this.simpleButtonGetStartDir, "simpleButtonGetStartDir");
            this.simpleButtonGetStartDir.Name = "simpleButtonGetStartDir";
            this.simpleButtonGetStartDir.Click += new System.EventHandler(this.simpleButtonGetStartDir_Click);
            // 
            // simpleButtonGetResultsDir
            // 
            resources.ApplyResources(this.simpleButtonGetResultsDir, "simpleButtonGetResultsDir");
            this.simpleButtonGetResultsDir.Name = "simpleButtonGetResultsDir";
            this.simpleButtonGetResultsDir.Click += new System.EventHandler(this.simpleButtonGetResultsDir_Click);
            // 
            // labelControlResultsDir
            // 
            resources.ApplyResources(this.labelControlResultsDir, "labelControlResultsDir");
            this.labelControlResultsDir.Name = "labelControlResultsDir";
            // 
            // textEditResultsDir
            // 
            resources.ApplyResources(this.textEditResultsDir, "textEditResultsDir");
            this.textEditResultsDir.Name = "textEditResultsDir";
            // 
            // simpleButtonCompareDir1
            // 
            resources.ApplyResources(this.simpleButtonCompareDir1, "simpleButtonCompareDir1");
            this.simpleButtonCompareDir1.Name = "simpleButtonCompareDir1";
            this.simpleButtonCompareDir1.Click += new System.EventHandler(this.simpleButtonGetOldResultsDir_Click);
            // 
            // labelControlCompareDir1
            // 
            resources.ApplyResources(this.labelControlCompareDir1, "labelControlCompareDir1");
            this.labelControlCompareDir1.Name = "labelControlCompareDir1";
            // 
            // textEditCompareDir1
            // 
            resources.ApplyResources(this.textEditCompareDir1, "textEditCompareDir1");
            this.textEditCompareDir1.Name = "textEditCompareDir1";
            // 
            // simpleButtonStart
            // 
            resources.ApplyResources(this.simpleButtonStart, "simpleButtonStart");
            this.simpleButtonStart.Name = "simpleButtonStart";
            this.simpleButtonStart.Click += new System.EventHandler(this.simpleButtonStart_Click);
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // xtraTabControlMain
            // 
            resources.ApplyResources(this.xtraTabControlMain, "xtraTabControlMain");
            this.xtraTabControlMain.Name = "xtraTabControlMain";
            this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageCalc;
            this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageCalc,
            this.xtraTabPageCompare});
            // 
            // xtraTabPageCalc
            // 
            this.xtraTabPageCalc.Controls.Add(this.checkEditDisableDate);
            this.xtraTabPageCalc.Controls.Add(this.listBoxControlLog);
            this.xtraTabPageCalc.Controls.Add(this.labelControlStartDir);
            this.xtraTabPageCalc.Controls.Add(this.simpleButtonStart);
            this.xtraTabPageCalc.Controls.Add(this.textEditStartDir);
            this.xtraTabPageCalc.Controls.Add(this.simpleButtonGetStartDir);
            this.xtraTabPageCalc.Controls.Add(this.textEditResultsDir);
            this.xtraTabPageCalc.Controls.Add(this.labelControlResultsDir);
            this.xtraTabPageCalc.Controls.Add(this.simpleButtonGetResultsDir);
            this.xtraTabPageCalc.Name = "xtraTabPageCalc";
            resources.ApplyResources(this.xtraTabPageCalc, "xtraTabPageCalc");
            // 
            // xtraTabPageCompare
            // 
            this.xtraTabPageCompare.Controls.Add(this.simpleButtonCompare);
            this.xtraTabPageCompare.Controls.Add(this.listBoxControlResults);
            this.xtraTabPageCompare.Controls.Add(this.labelControlCompareDir2);
            this.xtraTabPageCompare.Controls.Add(this.textEditCompareDir2);
            this.xtraTabPageCompare.Controls.Add(this.simpleButtonCompareDir2);
            this.xtraTabPageCompare.Controls.Add(this.labelControlAvailData2);
            this.xtraTabPageCompare.Controls.Add(this.listBoxControlAvailData2);
            this.xtraTabPageCompare.Controls.Add(this.labelControlAvailData);
            this.xtraTabPageCompare.Controls.Add(this.listBoxControlAvailData);
            this.xtraTabPageCompare.Controls.Add(this.labelControlCompareDir1);
            this.xtraTabPageCompare.Controls.Add(this.textEditCompareDir1);
            this.xtraTabPageCompare.Controls.Add(this.simpleButtonCompareDir1);
            this.xtraTabPageCompare.Name = "xtraTabPageCompare";
            resources.ApplyResources(this.xtraTabPageCompare, "xtraTabPageCompare");
            // 
            // simpleButtonCompare
            // 
            resources.ApplyResources(this.simpleButtonCompare, "simpleButtonCompare");
            this.simpleButtonCompare.Name = "simpleButtonCompare";
            this.simpleButtonCompare.Click += new System.EventHandler(this.simpleButtonCompare_Click);
            // 
            // listBoxControlResults
            // 
            resources.ApplyResources(this.listBoxControlResults, "listBoxControlResults");
            this.listBoxControlResults.Name = "listBoxControlResults";
            // 
            // labelControlCompareDir2
            // 
            resources.ApplyResources(this.labelControlCompareDir2, "labelControlCompareDir2");
            this.labelControlCompareDir2.Name = "labelControlCompareDir2";
            // 
            // textEditCompareDir2
            // 
            resources.ApplyResources(this.textEditCompareDir2, "textEditCompareDir2");
            this.textEditCompareDir2.Name = "textEditCompareDir2";
            // 
            // simpleButtonCompareDir2
            // 
            resources.ApplyResources(this.simpleButtonCompareDir2, "simpleButtonCompareDir2");
            this.simpleButtonCompareDir2.Name = "simpleButtonCompareDir2";
            this.simpleButtonCompareDir2.Click += new System.EventHandler(this.simpleButtonCompareDir2_Click);
            // 
            // labelControlAvailData2
            // 
            resources.ApplyResources(this.labelControlAvailData2, "labelControlAvailData2");
            this.labelControlAvailData2.Name = "labelControlAvailData2";
            // 
            // listBoxControlAvailData2
            // 
            resources.ApplyResources(this.listBoxControlAvailData2, "listBoxControlAvailData2");
            this.listBoxControlAvailData2.Name = "listBoxControlAvailData2";
            // 
            // labelControlAvailData
            // 
            resources.ApplyResources(this.labelControlAvailData, "labelControlAvailData");
            this.labelControlAvailData.Name = "labelControlAvailData";
            // 
            // listBoxControlAvailData
            // 
            resources.ApplyResources(this.listBoxControlAvailData, "listBoxControlAvailData");
            this.listBoxControlAvailData.Name = "listBoxControlAvailData";
            // 
            // checkEditDisableDate
            // 
            resources.ApplyResources(this.checkEditDisableDate, "checkEditDisableDate");
            this.checkEditDisableDate.Name = "checkEditDisableDate";
            this.checkEditDisableDate.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            // 
            // BatchDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlMain);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchDialog";
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStartDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditResultsDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompareDir1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
            this.xtraTabControlMain.ResumeLayout(false);
            this.xtraTabPageCalc.ResumeLayout(false);
            this.xtraTabPageCalc.PerformLayout();
            this.xtraTabPageCompare.ResumeLayout(false);
            this.xtraTabPageCompare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompareDir2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlAvailData2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlAvailData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDisableDate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl listBoxControlLog;
        private DevExpress.XtraEditors.TextEdit textEditStartDir;
        private DevExpress.XtraEditors.LabelControl labelControlStartDir;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetStartDir;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetResultsDir;
        private DevExpress.XtraEditors.LabelControl labelControlResultsDir;
        private DevExpress.XtraEditors.TextEdit textEditResultsDir;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCompareDir1;
        private DevExpress.XtraEditors.LabelControl labelControlCompareDir1;
        private DevExpress.XtraEditors.TextEdit textEditCompareDir1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCalc;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCompare;
        private DevExpress.XtraEditors.LabelControl labelControlAvailData;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlAvailData;
        private DevExpress.XtraEditors.LabelControl labelControlAvailData2;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlAvailData2;
        private DevExpress.XtraEditors.LabelControl labelControlCompareDir2;
        private DevExpress.XtraEditors.TextEdit textEditCompareDir2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCompareDir2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCompare;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlResults;
        private DevExpress.XtraEditors.CheckEdit checkEditDisableDate;
    }
}
