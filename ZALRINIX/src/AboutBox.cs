using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using common;
using DevExpress.XtraEditors;
using System.Drawing;
using System.ComponentModel;
using static common.Common;
using System.Threading;
using DevExpress.XtraBars;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class AboutBox : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox logo;
        private TextBox info;
        private Button close;
        private LabelControl labelControl1;
        private CheckedListBoxControl checkedListBoxModules;
        private ScrollBox scrollBox1;
        private Button buttonDll;
        /// <summary>
        /// Rolling buffer of the last ten typed characters, which is the length of the trigger word
        /// checked in AboutBox_KeyPress.
        /// </summary>
        string userinput = "";
        private LabelControl labelControlSupportMail;
        private LabelControl labelControlSupportTel;
        private LabelControl labelControlSupportCaption;

        /// <summary>
        /// norms maps a module name to a type whose containing assembly gives the version; a key is
        /// matched against each list item's display text, and keys with no matching item are
        /// ignored.
        /// </summary>
        public AboutBox(Dictionary<string, Type> norms)
        {
            try
            {
                InitializeComponent();

                Global.SetScale(this);

                scrollBox1.AddText("--== credits ==--");
                scrollBox1.AddText("");
                scrollBox1.AddText("Viele viele Programmzeilen von:");
                scrollBox1.AddText("");
                scrollBox1.AddText("Anna Beispiel");
                scrollBox1.AddText("Bernd Muster");
                scrollBox1.AddText("");
                scrollBox1.AddText("Graue Theorie von:");
                scrollBox1.AddText("");
                scrollBox1.AddText("Clara Probe");
                scrollBox1.AddText("Dieter Vorlage");
                scrollBox1.AddText("");
                scrollBox1.AddText("Waren auch irgendwie dabei:");
                scrollBox1.AddText("");
                scrollBox1.AddText("Eva Exempel");
                scrollBox1.AddText("Frank Platzhalter");


                this.SetStyle(ControlStyles.UserPaint |
                              ControlStyles.ResizeRedraw |
                              ControlStyles.AllPaintingInWmPaint |
                              ControlStyles.OptimizedDoubleBuffer,
                              true);

                Assembly asm = Assembly.GetExecutingAssembly();
                AssemblyName asmName = asm.GetName();

                info.Text = VersionControl.Version()
                            + "\r\n\r\n" + Text_MINEA_Main.Copyright_Info;

                // Every item whose text equals the key is checked and gets a space plus the
                // formatted four-part version appended. Once appended, the item text no longer
                // equals its key, so it cannot be matched and extended twice.
                foreach (KeyValuePair<string, Type> pair in norms)
                {
                    for (int i = 0; i < checkedListBoxModules.ItemCount; i++)
                    {
                        if (checkedListBoxModules.GetItemValue(i).ToString() == pair.Key)
                        {
                            checkedListBoxModules.SetItemChecked(i, true);

                            AssemblyName asmName2 = Assembly.GetAssembly(pair.Value).GetName();
                            checkedListBoxModules.Items[i].Value +=
                                    " " + string.Format(Text_MINEA_Main.BracedFormatString_Version, asmName2.Version.ToString(4));
                        }
                    }
                }

                if (Global.IsDebug)
                {
                    this.Text = Text_MINEA_Main.FormTitle_About_Research;
                    info.Text = VersionControl.Version()
                            + "\r\n\r\n" + Text_MINEA_Main.Copyright_Info_Research;
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// The form receives keys before its controls because InitializeComponent sets KeyPreview.
        /// For example, after 12 keystrokes only the last 10 are kept. Matching is case-insensitive
        /// through ToUpper, and the buffer is cleared on a match, so the word must be typed in full
        /// again to restart.
        /// </summary>
        private void AboutBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            userinput += e.KeyChar;
            if (userinput.Length > 10)
            {
                userinput = userinput.Substring(userinput.Length - 10);
            }

            if (userinput.ToUpper().Contains("MINEARULEZ"))
            {
                userinput = "";
                scrollBox1.Visible = true;
                scrollBox1.StartScrolling();
            }
        }

        /// <summary>
        /// Opens a fixed web address with the system's default handler.
        /// </summary>
        private void logo_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch (Exception ex)
            {
            }
        }


        private void pictureBoxLbb_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.institute.example");
            }
            catch (Exception ex)
            {
            }
        }

        private void pictureBoxBbk_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.bbk.bund.de");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Collects non-dynamic assemblies of the current domain into blocks of 15 lines, one
        /// message box per block. For example, 32 assemblies give 15, 15 and 2 lines, which is
        /// three boxes. Dynamic assemblies are skipped because they have no CodeBase. The counter
        /// grows only after a line is appended, so an assembly that throws is neither listed nor
        /// counted.
        /// </summary>
        void ShowDlls()
        {
            try
            {
                List<string> lstrings = new List<string>();

                string dllinfo = "";

                Assembly[] assemblies = Thread.GetDomain().GetAssemblies();
                int b = 0;

                foreach (Assembly asm in assemblies)
                {
                    if (asm.IsDynamic == false)
                    {
                        try
                        {
                            dllinfo += asm.FullName + "(" + asm.CodeBase + ")\r\n";
                            b++;
                            if (b == 15)
                            {
                                lstrings.Add(dllinfo);
                                dllinfo = "";
                                b = 0;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }

                // Adds the last, partly filled block; without this, anything after the last full
                // block of 15 would never be shown.
                if (dllinfo != "")
                {
                    lstrings.Add(dllinfo);
                }

                foreach (string s in lstrings)
                {
                    Common.Info(s, "DLL Liste");
                }

            }
            catch (Exception ex)
            {

            }
        }

        private void buttonDll_Click(object sender, EventArgs e)
        {
            ShowDlls();
        }

        /// <summary>
        /// The label allows HTML strings, so e.Link is the target written in its resource text.
        /// </summary>
        private void labelControlSupportMail_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(e.Link);
            }
            catch (Exception ex)
            {
            }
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
        /// Layout and texts come from the resource file. The seven module items are the resource
        /// strings that the constructor compares with the keys of norms.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.info = new System.Windows.Forms.TextBox();
            this.close = new System.Windows.Forms.Button();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxModules = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.logo = new System.Windows.Forms.PictureBox();
            this.buttonDll = new System.Windows.Forms.Button();
            this.labelControlSupportMail = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSupportTel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSupportCaption = new DevExpress.XtraEditors.LabelControl();
            this.scrollBox1 = new ZALRINIX.ScrollBox();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.SuspendLayout();
            // 
            // info
            // 
            resources.ApplyResources(this.info, "info");
            this.info.Name = "info";
            this.info.ReadOnly = true;
            // 
            // close
            // 
            resources.ApplyResources(this.close, "close");
            this.close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.close.Name = "close";
            this.close.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkedListBoxModules
            // 
            this.checkedListBoxModules.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.checkedListBoxModules, "checkedListBoxModules");
            this.checkedListBoxModules.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("checkedListBoxModules.Items")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("checkedListBoxModules.Items1")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("checkedListBoxModules.Items2")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("checkedListBoxModules.Items3")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("checkedListBoxModules.Items4")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("checkedListBoxModules.Items5")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetString("checkedListBoxModules.Items6"))});
            this.checkedListBoxModules.Name = "checkedListBoxModules";
            this.checkedListBoxModules.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // logo
            // 
            resources.ApplyResources(this.logo, "logo");
            this.logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logo.Name = "logo";
            this.logo.TabStop = false;
            this.logo.Click += new System.EventHandler(this.logo_Click);
            // 
            // buttonDll
            // 
            resources.ApplyResources(this.buttonDll, "buttonDll");
            this.buttonDll.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonDll.Name = "buttonDll";
            this.buttonDll.UseVisualStyleBackColor = true;
            this.buttonDll.Click += new System.EventHandler(this.buttonDll_Click);
            // 
            // labelControlSupportMail
            // 
            this.labelControlSupportMail.AllowHtmlString = true;
            resources.ApplyResources(this.labelControlSupportMail, "labelControlSupportMail");
            this.labelControlSupportMail.Name = "labelControlSupportMail";
            this.labelControlSupportMail.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControlSupportMail_HyperlinkClick);
            // 
            // labelControlSupportTel
            // 
            resources.ApplyResources(this.labelControlSupportTel, "labelControlSupportTel");
            this.labelControlSupportTel.Name = "labelControlSupportTel";
            // 
            // labelControlSupportCaption
            // 
            this.labelControlSupportCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlSupportCaption.Appearance.Font")));
            this.labelControlSupportCaption.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControlSupportCaption, "labelControlSupportCaption");
            this.labelControlSupportCaption.Name = "labelControlSupportCaption";
            // 
            // scrollBox1
            // 
            this.scrollBox1.angle = -54F;
            this.scrollBox1.BackColor = System.Drawing.SystemColors.ControlText;
            this.scrollBox1.BackgroundImage = null;
            this.scrollBox1.endColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(78)))));
            resources.ApplyResources(this.scrollBox1, "scrollBox1");
            this.scrollBox1.LineSpacing = 20;
            this.scrollBox1.Name = "scrollBox1";
            this.scrollBox1.ScrollingStep = 1;
            this.scrollBox1.ScrollingTime = 10;
            this.scrollBox1.startColor = System.Drawing.Color.RoyalBlue;
            this.scrollBox1.TabStop = false;
            this.scrollBox1.XMargin = 0;
            this.scrollBox1.YMargin = 0;
            this.scrollBox1.YOffset = 0;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.close;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlSupportCaption);
            this.Controls.Add(this.labelControlSupportTel);
            this.Controls.Add(this.labelControlSupportMail);
            this.Controls.Add(this.buttonDll);
            this.Controls.Add(this.scrollBox1);
            this.Controls.Add(this.checkedListBoxModules);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.close);
            this.Controls.Add(this.info);
            this.Controls.Add(this.logo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AboutBox.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AboutBox_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
