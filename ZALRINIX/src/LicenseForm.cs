/*
 * Shows the current license state as a read-only dialog and lets the user load a new license from
 * a file or through the online license dialog. The constructor stores the module dictionary and
 * calls UpdateData, which copies the Global license values into the check boxes, text fields and a
 * two-column table shown in the tree list. Both load paths set the public imported flag and call
 * UpdateData again when a new license was taken over, so the caller can see after closing whether
 * anything changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace ZALRINIX
{
    public class LicenseForm : DevExpress.XtraEditors.XtraForm
    {
        MainForm mf = null;
        /// <summary>
        /// Module names are the keys; UpdateData lists one table row per key with its activation
        /// state.
        /// </summary>
        Dictionary<string, Type> normDict;
        /// <summary>
        /// True, wenn Daten importiert wurden
        /// </summary>
        public bool imported = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlLicensedTo;
        private DevExpress.XtraEditors.TextEdit textEditLicensedTo;
        private DevExpress.XtraEditors.TextEdit textEditSerial;
        private DevExpress.XtraEditors.LabelControl labelControlSerial;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowSave;
        private DevExpress.XtraEditors.CheckEdit checkEditDebug;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
        private DevExpress.XtraTreeList.TreeList treeListNorm;
        private System.Data.DataSet dataSetNorm;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colActivated;
        private System.Data.DataTable dataTableNorm;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private DevExpress.XtraEditors.CheckEdit checkEditExpires;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraEditors.GroupControl groupControlNormen;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowUpdate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOnlineLicense;
        private DevExpress.XtraEditors.CheckEdit checkEditOnlineLicense;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;

        /// <summary>
        /// Clearing the rows first keeps repeated calls after an import from listing modules twice.
        /// Any exception ends the refresh, leaving controls filled only up to that point.
        /// </summary>
        private void UpdateData()
        {
            try
            {
                dataSetNorm.Tables[0].Rows.Clear();
                checkEditAllowSave.Checked = Global.AllowSave;
                checkEditExpires.Checked = Global.Expires;
                checkEditDebug.Checked = Global.IsDebug;
                checkEditOnlineLicense.Checked = Global.OnlineLicense;
                checkEditAllowUpdate.Checked = Global.HasActiveServiceContract;
                labelControlVersion.Text = string.Format(Properties.Text_MINEA_Main.LicenseFormFormatStr_max_Version, Global.AllowedVersion);

                // The caption carries the expiry date only when the license expires; otherwise the
                // plain caption is used.
                if (Global.Expires)
                    checkEditExpires.Text = string.Format(Properties.Text_MINEA_Main.LicenseFormFormatStr_Laeuft_ab_Date, Global.ExpireDate.ToShortDateString());
                else
                    checkEditExpires.Text = Properties.Text_MINEA_Main.LicenseFormControlText_Laeuft_ab;
                textEditLicensedTo.Text = Global.LicensedTo;
                textEditSerial.Text = Global.Serial;

                foreach (KeyValuePair<string, Type> kv in normDict)
                {
                    // The row is added empty and then filled by index: column 0 is Name and column
                    // 1 is the bool Activated column, so a dictionary with three keys gives rows 0
                    // to 2.
                    dataSetNorm.Tables[0].Rows.Add();
                    int r = dataSetNorm.Tables[0].Rows.Count - 1;
                    dataSetNorm.Tables[0].Rows[r][0] = kv.Key;
                    dataSetNorm.Tables[0].Rows[r][1] = Global.moduleActivated(kv.Key);
                }
            }
            catch (Exception) { }
        }

        public LicenseForm(Dictionary<string, Type> normDict, MainForm mf)
        {
            // Controls must exist and normDict must be set before UpdateData runs, because it
            // writes to the controls and iterates the dictionary.
            InitializeComponent();
            Global.SetScale(this);

            try
            {
                this.normDict = normDict;
                this.mf = mf;
                UpdateData();
            }
            catch (Exception) { }
        }

        private void simpleButtonOk_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void simpleButtonImport_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog fod = new OpenFileDialog();
                fod.Filter = Properties.Text_Common.FileDialogFilter_MINEA_Lizenz;
                if (fod.ShowDialog() == DialogResult.OK)
                {
                    // A fresh key file is cleared and given default values before ReadLicense
                    // fills it by reference; only a successful read replaces Global.keyFile, so a
                    // failed read keeps the current license.
                    tools.Tools.KeyFile k = new MineaKeyFileV2();
                    k.Clear();
                    ((MineaKeyFileV2)k).AddDefaultValues();

                    if (Global.ReadLicense(fod.FileName, ref k))
                    {
                        Global.keyFile = (MineaKeyFile)k;
                        imported = true;
                        UpdateData();
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Text_MINEA_Main.LicenseFormErrMsg_Laden_Lizenz, Properties.Text_MINEA_Main.LicenseFormErrMsgHeader_Schwerer_Fehler);
                    }
                }
            }
            catch (Exception) { }
        }

        private void simpleButtonOnlineLicense_Click(object sender, EventArgs e)
        {
            try
            {
                OnlineLicenseForm olf = new OnlineLicenseForm();
                olf.ShowDialog();

                // The table and fields are refreshed only when the online dialog reports a changed
                // license.
                if(olf.licenseChanged)
                {
                    imported = true;
                    UpdateData();
                }
            }
            catch(Exception) { }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            this.labelControlLicensedTo = new DevExpress.XtraEditors.LabelControl();
            this.textEditLicensedTo = new DevExpress.XtraEditors.TextEdit();
            this.textEditSerial = new DevExpress.XtraEditors.TextEdit();
            this.labelControlSerial = new DevExpress.XtraEditors.LabelControl();
            this.checkEditAllowSave = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDebug = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonImport = new DevExpress.XtraEditors.SimpleButton();
            this.treeListNorm = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colActivated = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dataSetNorm = new System.Data.DataSet();
            this.dataTableNorm = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.checkEditExpires = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.checkEditOnlineLicense = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllowUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlNormen = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonOnlineLicense = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLicensedTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDebug.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExpires.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMain)).BeginInit();
            this.groupControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOnlineLicense.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNormen)).BeginInit();
            this.groupControlNormen.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlLicensedTo
            // 
            resources.ApplyResources(this.labelControlLicensedTo, "labelControlLicensedTo");
            this.labelControlLicensedTo.Name = "labelControlLicensedTo";
            // 
            // textEditLicensedTo
            // 
            resources.ApplyResources(this.textEditLicensedTo, "textEditLicensedTo");
            this.textEditLicensedTo.Name = "textEditLicensedTo";
            this.textEditLicensedTo.Properties.ReadOnly = true;
            // 
            // textEditSerial
            // 
            resources.ApplyResources(this.textEditSerial, "textEditSerial");
            this.textEditSerial.Name = "textEditSerial";
            this.textEditSerial.Properties.ReadOnly = true;
            // 
            // labelControlSerial
            // 
            resources.ApplyResources(this.labelControlSerial, "labelControlSerial");
            this.labelControlSerial.Name = "labelControlSerial";
            // 
            // checkEditAllowSave
            // 
            resources.ApplyResources(this.checkEditAllowSave, "checkEditAllowSave");
            this.checkEditAllowSave.Name = "checkEditAllowSave";
            this.checkEditAllowSave.Properties.Caption = resources.GetString("checkEditAllowSave.Properties.Caption");
            this.checkEditAllowSave.Properties.ReadOnly = true;
            // 
            // checkEditDebug
            // 
            resources.ApplyResources(this.checkEditDebug, "checkEditDebug");
            this.checkEditDebug.Name = "checkEditDebug";
            this.checkEditDebug.Properties.Caption = resources.GetString("checkEditDebug.Properties.Caption");
            this.checkEditDebug.Properties.ReadOnly = true;
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonImport
            // 
            resources.ApplyResources(this.simpleButtonImport, "simpleButtonImport");
            this.simpleButtonImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonImport.ImageOptions.Image")));
            this.simpleButtonImport.Name = "simpleButtonImport";
            this.simpleButtonImport.Click += new System.EventHandler(this.simpleButtonImport_Click);
            // 
            // treeListNorm
            // 
            this.treeListNorm.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colActivated});
            resources.ApplyResources(this.treeListNorm, "treeListNorm");
            this.treeListNorm.DataSource = this.dataSetNorm;
            this.treeListNorm.Name = "treeListNorm";
            this.treeListNorm.OptionsBehavior.Editable = false;
            this.treeListNorm.OptionsMenu.EnableColumnMenu = false;
            this.treeListNorm.OptionsMenu.EnableFooterMenu = false;
            this.treeListNorm.OptionsView.ShowButtons = false;
            this.treeListNorm.OptionsView.ShowIndicator = false;
            this.treeListNorm.OptionsView.ShowRoot = false;
            this.treeListNorm.ParentFieldName = "Name";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowSort = false;
            // 
            // colActivated
            // 
            resources.ApplyResources(this.colActivated, "colActivated");
            this.colActivated.FieldName = "Activated";
            this.colActivated.Name = "colActivated";
            this.colActivated.OptionsColumn.AllowMove = false;
            this.colActivated.OptionsColumn.AllowSort = false;
            // 
            // dataSetNorm
            // 
            this.dataSetNorm.DataSetName = "NewDataSet";
            this.dataSetNorm.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableNorm});
            //
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Name";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Activated";
            this.dataColumn2.DataType = typeof(bool);
            // 
            // dataTableNorm
            // 
            this.dataTableNorm.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.dataTableNorm.TableName = "Norm";
            // 
            // checkEditExpires
            // 
            resources.ApplyResources(this.checkEditExpires, "checkEditExpires");
            this.checkEditExpires.Name = "checkEditExpires";
            this.checkEditExpires.Properties.Caption = resources.GetString("checkEditExpires.Properties.Caption");
            this.checkEditExpires.Properties.ReadOnly = true;
            // 
            // groupControlMain
            // 
            this.groupControlMain.Controls.Add(this.labelControlVersion);
            this.groupControlMain.Controls.Add(this.checkEditOnlineLicense);
            this.groupControlMain.Controls.Add(this.checkEditAllowUpdate);
            this.groupControlMain.Controls.Add(this.labelControlLicensedTo);
            this.groupControlMain.Controls.Add(this.textEditLicensedTo);
            this.groupControlMain.Controls.Add(this.checkEditExpires);
            this.groupControlMain.Controls.Add(this.labelControlSerial);
            this.groupControlMain.Controls.Add(this.textEditSerial);
            this.groupControlMain.Controls.Add(this.checkEditDebug);
            this.groupControlMain.Controls.Add(this.checkEditAllowSave);
            resources.ApplyResources(this.groupControlMain, "groupControlMain");
            this.groupControlMain.Name = "groupControlMain";
            // 
            // labelControlVersion
            // 
            resources.ApplyResources(this.labelControlVersion, "labelControlVersion");
            this.labelControlVersion.Name = "labelControlVersion";
            // 
            // checkEditOnlineLicense
            // 
            resources.ApplyResources(this.checkEditOnlineLicense, "checkEditOnlineLicense");
            this.checkEditOnlineLicense.Name = "checkEditOnlineLicense";
            this.checkEditOnlineLicense.Properties.Caption = resources.GetString("checkEditOnlineLicense.Properties.Caption");
            this.checkEditOnlineLicense.Properties.ReadOnly = true;
            // 
            // checkEditAllowUpdate
            // 
            resources.ApplyResources(this.checkEditAllowUpdate, "checkEditAllowUpdate");
            this.checkEditAllowUpdate.Name = "checkEditAllowUpdate";
            this.checkEditAllowUpdate.Properties.Caption = resources.GetString("checkEditAllowUpdate.Properties.Caption");
            this.checkEditAllowUpdate.Properties.ReadOnly = true;
            // 
            // groupControlNormen
            // 
            this.groupControlNormen.Controls.Add(this.treeListNorm);
            resources.ApplyResources(this.groupControlNormen, "groupControlNormen");
            this.groupControlNormen.Name = "groupControlNormen";
            // 
            // simpleButtonOnlineLicense
            // 
            resources.ApplyResources(this.simpleButtonOnlineLicense, "simpleButtonOnlineLicense");
            this.simpleButtonOnlineLicense.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonOnlineLicense.ImageOptions.Image")));
            this.simpleButtonOnlineLicense.Name = "simpleButtonOnlineLicense";
            this.simpleButtonOnlineLicense.Click += new System.EventHandler(this.simpleButtonOnlineLicense_Click);
            // 
            // LicenseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonOnlineLicense);
            this.Controls.Add(this.groupControlNormen);
            this.Controls.Add(this.groupControlMain);
            this.Controls.Add(this.simpleButtonImport);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("LicenseForm.IconOptions.Icon")));
            this.Name = "LicenseForm";
            ((System.ComponentModel.ISupportInitialize)(this.textEditLicensedTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDebug.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExpires.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMain)).EndInit();
            this.groupControlMain.ResumeLayout(false);
            this.groupControlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOnlineLicense.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNormen)).EndInit();
            this.groupControlNormen.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
