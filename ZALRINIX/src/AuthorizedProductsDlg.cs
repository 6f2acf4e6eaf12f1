/*
 * Manages licence groups, each stored as a subfolder of Zulassungen under the application's start
 * folder. Import copies the files of a chosen folder into a subfolder of the same name, but only
 * after confirming that the expected database file is present. Delete removes a group's subfolder
 * with all its contents. Both actions change the files first, then call UpdateLicenceProducts,
 * then rebind the group list, so the list reflects what is on disk. Selecting a group fills the
 * product list from GetLicenceNames.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using common;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class AuthorizedProductsDlg : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private ListBoxControl listBoxProductGroups;
        private SimpleButton ok;
        private SimpleButton buttonImportGroup;
        private SimpleButton buttonDeleteGroup;
        private LabelControl labelControl2;
        private ListBoxControl listBoxProducts;
        private LabelControl labelControl3;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AuthorizedProductsDlg()
        {
            InitializeComponent();

            Global.SetScale(this);

            // Only the groups are bound here; the product list stays empty until the group
            // selection changes.
            listBoxProductGroups.DataSource = LicencedMasonry_Data.GetLicenceGroupNames();
            listBoxProductGroups.Invalidate();
        }

        private void buttonImportGroup_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            FileStream fs = null;
            string selectedPath = string.Empty;
            try
            {
                fbd.Description = Text_MINEA_Main.LicenceGroupImport_FolderDescr;
                if (DialogResult.OK == fbd.ShowDialog())
                {
                    selectedPath = fbd.SelectedPath;

                    // The group name is the last part of the chosen path: choosing C:\Data\GroupA
                    // imports into StartupPath\Zulassungen\GroupA.
                    string itemName = Path.GetFileName(selectedPath);

                    // Opening and closing the stream only checks that the database file exists. A
                    // missing file raises FileNotFoundException, and a missing folder raises
                    // DirectoryNotFoundException; each leads to its own message below before
                    // anything is copied.
                    fs = new FileStream(selectedPath + "\\" + Basics.licencedMasonryDB_File, FileMode.Open, FileAccess.Read);
                    fs.Close();

                    // If the group already exists, answering No cancels the import. Answering Yes
                    // overwrites files with the same name, while files that exist only in the
                    // target stay in place.
                    if (Directory.Exists(Application.StartupPath + "\\Zulassungen\\" + itemName))
                    {
                        if (DialogResult.No == XtraMessageBox.Show(
                                    string.Format(Text_MINEA_Main.LicenceGroupImportQuestion_Produkte_ersetzen, itemName),
                                    Text_MINEA_Main.LicenceGroupImportQuestionHeader_Produkte_ersetzen,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question))
                        {
                            return;
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\Zulassungen\\" + itemName);
                    }

                    // Only top-level files are copied; subfolders of the chosen folder are not.
                    string[] files = Directory.GetFiles(selectedPath);

                    foreach (string file in files)
                    {
                        File.Copy(file, Application.StartupPath + "\\Zulassungen\\" + itemName + "\\" + Path.GetFileName(file), true);
                    }

                    // This must run after the copy so that the data layer picks up the new or
                    // replaced group before the list is rebound.
                    LicencedMasonry_Data.UpdateLicenceProducts();

                    listBoxProductGroups.DataSource = LicencedMasonry_Data.GetLicenceGroupNames();
                    listBoxProductGroups.Invalidate();

                    XtraMessageBox.Show(
                            string.Format(Text_MINEA_Main.LicenceGroupImportMsg_erfolgreich, itemName),
                            Text_MINEA_Main.LicenceGroupImportMsgHeader_erfolgreich,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }
            }
            catch (DirectoryNotFoundException)
            {
                // Both specific IO exceptions derive from IOException, and all the specific
                // catches come before the general one, so each case gets its own message.
                XtraMessageBox.Show(
                            string.Format(Text_MINEA_Main.LicenceGroupImportErrMsg_Verzeichnis_fehlt, selectedPath),
                            Text_MINEA_Main.LicenceGroupImportErrMsgHeader_Verzeichnis_fehlt,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }
            catch (FileNotFoundException)
            {
                XtraMessageBox.Show(
                            string.Format(Text_MINEA_Main.LicenceGroupImportErrMsg_No_products, selectedPath),
                            Text_MINEA_Main.LicenceGroupImportErrMsgHeader_No_products,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }
            catch (UnauthorizedAccessException)
            {
                // Raised when the program folder is not writable, for example during
                // CreateDirectory or File.Copy.
                XtraMessageBox.Show(
                            Text_MINEA_Main.LicenceGroupImportErrMsg_Schreibrechte,
                            Text_MINEA_Main.LicenceGroupImportErrMsgHeader_Schreibrechte,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                            ex.Message,
                            Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }
            finally
            {
                if (fbd != null) { fbd.Dispose(); }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        private void buttonDeleteGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selection the button does nothing.
                if (listBoxProductGroups.SelectedItem != null && listBoxProductGroups.SelectedIndex != -1)
                {
                    string itemName = listBoxProductGroups.SelectedItem.ToString();
                    if (DialogResult.Yes == XtraMessageBox.Show(
                            string.Format(Text_MINEA_Main.LicenceGroupImportQuestion_del_products, itemName),
                            Text_MINEA_Main.MsgBoxQuestionHeader_Sicher,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question))
                    {
                        // The delete is recursive, so the group's folder and all its files are
                        // removed; it is followed by the same refresh-then-rebind order as the
                        // import.
                        Directory.Delete(Application.StartupPath + "\\Zulassungen\\" + itemName, true);

                        LicencedMasonry_Data.UpdateLicenceProducts();

                        listBoxProductGroups.DataSource = LicencedMasonry_Data.GetLicenceGroupNames();
                        listBoxProductGroups.Invalidate();
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Shows the delete variant of the write-permission message.
                XtraMessageBox.Show(
                            Text_MINEA_Main.LicenceGroupImportErrMsg_Schreibrechte_löschen,
                            Text_MINEA_Main.LicenceGroupImportErrMsgHeader_Schreibrechte,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                            ex.Message,
                            Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps the product list in step with the chosen group; a null selection clears the list
        /// instead of querying the data layer.
        /// </summary>
        private void listBoxProductGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxProductGroups.SelectedItem != null)
            {
                listBoxProducts.DataSource = LicencedMasonry_Data.GetLicenceNames(listBoxProductGroups.SelectedItem.ToString());
            }
            else
            {
                listBoxProducts.DataSource = null;
            }
            listBoxProducts.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows-Designer-generierter Code


        /// <summary>
        /// Wires the list selection and both buttons to their handlers. The ok button is the accept
        /// button and carries DialogResult.OK, which closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthorizedProductsDlg));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxProductGroups = new DevExpress.XtraEditors.ListBoxControl();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.buttonImportGroup = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteGroup = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxProducts = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxProductGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // listBoxProductGroups
            // 
            resources.ApplyResources(this.listBoxProductGroups, "listBoxProductGroups");
            this.listBoxProductGroups.Name = "listBoxProductGroups";
            this.listBoxProductGroups.SelectedIndexChanged += new System.EventHandler(this.listBoxProductGroups_SelectedIndexChanged);
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Name = "ok";
            // 
            // buttonImportGroup
            // 
            resources.ApplyResources(this.buttonImportGroup, "buttonImportGroup");
            this.buttonImportGroup.Name = "buttonImportGroup";
            this.buttonImportGroup.Click += new System.EventHandler(this.buttonImportGroup_Click);
            // 
            // buttonDeleteGroup
            // 
            resources.ApplyResources(this.buttonDeleteGroup, "buttonDeleteGroup");
            this.buttonDeleteGroup.Name = "buttonDeleteGroup";
            this.buttonDeleteGroup.Click += new System.EventHandler(this.buttonDeleteGroup_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // listBoxProducts
            // 
            resources.ApplyResources(this.listBoxProducts, "listBoxProducts");
            this.listBoxProducts.Name = "listBoxProducts";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // AuthorizedProductsDlg
            // 
            this.AcceptButton = this.ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.listBoxProducts);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.buttonDeleteGroup);
            this.Controls.Add(this.buttonImportGroup);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.listBoxProductGroups);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthorizedProductsDlg";
            ((System.ComponentModel.ISupportInitialize)(this.listBoxProductGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxProducts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
