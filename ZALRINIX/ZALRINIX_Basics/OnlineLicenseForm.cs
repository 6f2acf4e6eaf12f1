/*
 * Lets the user run an online license action and keeps the shared `Global.licenseOptions` in step
 * with the dialog. `Init` copies the customer number, serial and action index into the editors.
 * Each editor's change handler writes its value straight back into the options. The Go button
 * checks the inputs, then binds, renews or unbinds through `Global` and appends each returned
 * message to the log memo. Closing the form saves the options to `Global.licenseSettingsPath`.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public partial class OnlineLicenseForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set in the `finally` of every Go click, even when validation returns early or an action
        /// throws, so a caller reading it after the dialog closes learns only that Go was pressed.
        /// </summary>
        public bool licenseChanged = false;

        public OnlineLicenseForm()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            try
            {
                // Assigning `Text` fires the change handlers, which write the same values back
                // into `Global.licenseOptions`.
                textEditCustomerNr.Text = Global.licenseOptions.custNr;
                textEditSerial.Text = Global.licenseOptions.serial;
                // The stored action is the combo index: 0 Koppeln, 1 Erneuern, 2 Entkoppeln.
                comboBoxEditAction.SelectedIndex = Global.licenseOptions.action;
            }
            catch (Exception)
            {

            }
        }

        private void textEditCustomerNr_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                Global.licenseOptions.custNr = textEditCustomerNr.Text;
            }
            catch (Exception)
            {

            }
        }

        private void textEditSerial_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                Global.licenseOptions.serial = textEditSerial.Text;
            }
            catch (Exception)
            {

            }
        }

        private void comboBoxEditAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Global.licenseOptions.action = comboBoxEditAction.SelectedIndex;
            }
            catch (Exception)
            {

            }
        }

        private void simpleButtonGo_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Global.CheckGUID(textEditSerial.Text))
                {

                    DevExpress.XtraEditors.XtraMessageBox.Show("Die Seriennummer hat ein ungültiges Format.", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // Only the length is tested, so "000001" passes and "12345" is rejected.
                if (textEditCustomerNr.Text.Length != 6)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Die Kundennummer hat ein ungültiges Format. (6 stellig mit führenden Nullen - z.B. 000001)", "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // Disables the whole form while the license calls run; the `finally` block
                // re-enables it on every path.
                Enabled = false;
                memoEditLog.Text = "";
                // Branches on `Global.licenseOptions.action`, not the combo box, relying on
                // `comboBoxEditAction_SelectedIndexChanged` having copied the index.
                if (Global.licenseOptions.action == 0)    // Einrichten/Koppeln
                {
                    memoEditLog.Text += "\r\nEinrichten\r\n";
                    string s = "";
                    // A different serial activated earlier is unbound first; the comparison
                    // ignores case, so "ABC" and "abc" count as the same. `s` is then cleared so
                    // the bind message is logged alone.
                    if (Global.licenseOptions.lastActivationSerial != "" && Global.licenseOptions.lastActivationSerial.ToLower() != Global.licenseOptions.serial.ToLower())
                    {
                        memoEditLog.Text += "\r\nVorherige Lizenz entkoppeln\r\n";
                        Global.UnbindLicense(Global.licenseOptions.lastActivationSerial, ref s);
                        memoEditLog.Text += "\r\n" + s + "\r\n";
                        s = "";
                    }
                    Global.BindLicense(ref s);
                    memoEditLog.Text += "\r\n" + s + "\r\n";
                }
                else if (Global.licenseOptions.action == 1)    // Erneuern
                {
                    memoEditLog.Text += "\r\nErneuern\r\n";
                    string s = "";
                    if (Global.licenseOptions.lastActivationSerial != "" && Global.licenseOptions.lastActivationSerial.ToLower() != Global.licenseOptions.serial.ToLower())
                    {
                        memoEditLog.Text += "\r\nVorherige Lizenz entkoppeln\r\n";
                        Global.UnbindLicense(Global.licenseOptions.lastActivationSerial, ref s);
                        memoEditLog.Text += "\r\n" + s + "\r\n";
                        s = "";
                    }
                    Global.RenewLicense(ref s);
                    memoEditLog.Text += "\r\n" + s + "\r\n";
                }
                else if (Global.licenseOptions.action == 2)    // Entkoppeln
                {
                    memoEditLog.Text += "\r\nEntkoppeln\r\n";
                    string s = "";
                    // This overload takes no serial argument, unlike the unbind call used before
                    // binding or renewing.
                    Global.UnbindLicense(ref s);
                    memoEditLog.Text += "\r\n" + s + "\r\n";
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Enabled = true;
                licenseChanged = true;
            }
        }

        private void OnlineLicenseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs however the form closes, including Esc, since `simpleButtonClose` is the
                // form's `CancelButton`.
                LicenseOptions.Save(Global.licenseOptions, Global.licenseSettingsPath);
            }
            catch (Exception)
            {

            }
        }
    }
}
