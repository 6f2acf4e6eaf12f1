/*
 * Shows and edits application options in a modal dialog. The constructor copies an Options object
 * into the report header and footer editors, ten wall color pickers and a background color picker.
 * The Opts property later copies the editor values back into that same stored object. ApplyOptions
 * is the single path from Options to the editors, and the reset button reuses it after writing
 * defaults straight into opts. The two color buttons either load the standard wall colors into the
 * pickers or store the pickers' colors as the new standard set. Colors travel as ARGB integers
 * because the designer sets every picker to store its color as an integer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Options dialog.
    /// </summary>
    public partial class OptionsDialog : DevExpress.XtraEditors.XtraForm
    {
        #region Class Variables

        /// <summary>
        /// Used only by the reset button, to reset the window positions.
        /// </summary>
        private MainForm        mf; //Reference to MainForm
        /// <summary>
        /// Read by ApplyOptions and resetColors_Click; written by Opts, setAsStandard_Click and
        /// simpleButtonReset_Click.
        /// </summary>
        private Options         opts; //Reference to Options

        /// <summary>
        /// Declared here rather than among the designer fields, but created and laid out in
        /// InitializeComponent, so it is usable only after that call.
        /// </summary>
        private SpinEdit        startPage; //First page number
        private TextEdit        footerFormat; //Footer format (XtraEdit)

        #endregion //Class Variables

        // Constructor
        public OptionsDialog(Options opts, MainForm mf)
        {
            // Order matters here. The editors exist only after InitializeComponent, and
            // ApplyOptions reads opts, so the field must be set before ApplyOptions runs.
            try
            {
                InitializeComponent();

                // Set scale factor dependent font
                Global.SetScale(this);

                this.mf = mf;
                this.opts = opts;

                this.ApplyOptions();

                // Hiding the report tab still leaves its editors filled, so Opts writes their
                // loaded values back unchanged.
                if (Global.isEducation)
                {
                    this.tabPageReport.PageVisible = false;
                }
            }
            catch (Exception)
            {
            }

        } //End Constructor OptionsDialog

        /// <summary>
        /// Pushes every stored value into its editor; it runs once at construction and again after
        /// a reset so the editors show the defaults just written. wallColors must hold at least ten
        /// entries, since indexes 0 to 9 are read into colorEdit1 to colorEdit10.
        /// </summary>
        private void ApplyOptions()
        {
            try
            {
                //Apply options
                this.headerPicture.Text = opts.reportOptions.CompanyInfoPicture;
                this.headerName.Text = opts.reportOptions.CompanyName;
                this.headerStreet.Text = opts.reportOptions.CompanyStreet;
                this.headerPLZ.Text = opts.reportOptions.CompanyPLZ;
                this.headerCity.Text = opts.reportOptions.CompanyCity;
                this.headerPhone.Text = opts.reportOptions.CompanyPhone;
                this.headerFax.Text = opts.reportOptions.CompanyFax;
                this.footerFormat.Text = opts.reportOptions.PageNumberFormat;
                // startPage has IsFloatValue turned off, so the first page number is edited as a
                // whole number.
                this.startPage.Value = opts.reportOptions.FirstPageNumber;
                this.textEditMail.Text = opts.reportOptions.CompanyMail;

                // Set wall colors
                this.colorEdit1.EditValue = opts.wallColors[0];
                this.colorEdit2.EditValue = opts.wallColors[1];
                this.colorEdit3.EditValue = opts.wallColors[2];
                this.colorEdit4.EditValue = opts.wallColors[3];
                this.colorEdit5.EditValue = opts.wallColors[4];
                this.colorEdit6.EditValue = opts.wallColors[5];
                this.colorEdit7.EditValue = opts.wallColors[6];
                this.colorEdit8.EditValue = opts.wallColors[7];
                this.colorEdit9.EditValue = opts.wallColors[8];
                this.colorEdit10.EditValue = opts.wallColors[9];

                // Handling of background color of viewer window
                this.colorEditBackground.EditValue = opts.wallBackground;

                // Set custom colors
                Color[] tempColor = new Color[16];
                // Only the first two of the sixteen custom-color slots hold a color; the remaining
                // fourteen are Color.Empty.
                tempColor[0] = Color.FromArgb(255, 89, 0);
                tempColor[1] = Color.FromArgb(1, 152, 241);

                for (int i = 2; i < 16; i++)
                {
                    tempColor[i] = System.Drawing.Color.Empty;
                }

                // The same array instance is handed to all ten wall pickers. The background picker
                // gets none of these custom colors.
                this.colorEdit1.Properties.CustomColors = tempColor;
                this.colorEdit2.Properties.CustomColors = tempColor;
                this.colorEdit3.Properties.CustomColors = tempColor;
                this.colorEdit4.Properties.CustomColors = tempColor;
                this.colorEdit5.Properties.CustomColors = tempColor;
                this.colorEdit6.Properties.CustomColors = tempColor;
                this.colorEdit7.Properties.CustomColors = tempColor;
                this.colorEdit8.Properties.CustomColors = tempColor;
                this.colorEdit9.Properties.CustomColors = tempColor;
                this.colorEdit10.Properties.CustomColors = tempColor;
            }
            catch (Exception)
            {
            }

        }
        #region Properties
        public string HeaderPicture
        {
            get { return headerPicture.Text; }
        }//End Get HeaderPicture
        public string HeaderName
        {
            get { return headerName.Text; }
        }//End Get HeaderName
        public string HeaderStreet
        {
            get { return headerStreet.Text; }
        }//End Get HeaderStreet
        public string HeaderPLZ
        {
            get { return headerPLZ.Text; }
        }//End Get HeaderPLZ
        public string HeaderCity
        {
            get { return headerCity.Text; }
        }//End Get HeaderCity
        public string HeaderPhone
        {
            get { return headerPhone.Text; }
        }//End Get HeaderPhone
        public string HeaderFax
        {
            get { return headerFax.Text; }
        }//End Get HeaderFax
        public string FooterFormat
        {
            get { return footerFormat.Text; }
        }//End Get FooterFormat
        /// <summary>
        /// SpinEdit.Value is a decimal, and Convert.ToInt32 rounds it to the nearest integer with
        /// ties to even, e.g. 3.5 becomes 4 and 2.5 becomes 2.
        /// </summary>
        public int FooterStartNumber
        {
            get { return Convert.ToInt32(startPage.Value); }
        }//End Get FooterStartNumber
        /// <summary>
        /// The cast works because the designer sets StoreColorAsInteger, so EditValue holds a boxed
        /// int ARGB value; a null or a value of another type would throw here. The same holds for
        /// every color getter below.
        /// </summary>
        public int Color1
        {
            get { return (int)colorEdit1.EditValue; }
        }//End Get Color1
        public int Color2
        {
            get { return (int)colorEdit2.EditValue; }
        }//End Get Color2
        public int Color3
        {
            get { return (int)colorEdit3.EditValue; }
        }//End Get Color3
        public int Color4
        {
            get { return (int)colorEdit4.EditValue; }
        }//End Get Color4
        public int Color5
        {
            get { return (int)colorEdit5.EditValue; }
        }//End Get Color5
        public int Color6
        {
            get { return (int)colorEdit6.EditValue; }
        }//End Get Color6
        public int Color7
        {
            get { return (int)colorEdit7.EditValue; }
        }//End Get Color7
        public int Color8
        {
            get { return (int)colorEdit8.EditValue; }
        }//End Get Color8
        public int Color9
        {
            get { return (int)colorEdit9.EditValue; }
        }//End Get Color9
        public int Color10
        {
            get { return (int)colorEdit10.EditValue; }
        }//End Get Color10
        public int ColorBackground
        {
            get { return (int)colorEditBackground.EditValue; }
        }//End Get ColorBackground
        /// <summary>
        /// Indexes 0 to 9 match colorEdit1 to colorEdit10, the same order ApplyOptions uses to load
        /// wallColors.
        /// </summary>
        public int[] GetColors()
        {
            return new int[] {(int)colorEdit1.EditValue,
                              (int)colorEdit2.EditValue,
                              (int)colorEdit3.EditValue,
                              (int)colorEdit4.EditValue,
                              (int)colorEdit5.EditValue,
                              (int)colorEdit6.EditValue,
                              (int)colorEdit7.EditValue,
                              (int)colorEdit8.EditValue,
                              (int)colorEdit9.EditValue,
                              (int)colorEdit10.EditValue};
        }
        /// <summary>
        /// Reading this property has side effects. Each read overwrites wallColors and
        /// wallBackground on the stored object, replaces its reportOptions with a new ReportOptions
        /// filled from the editors, and returns that same object.
        /// </summary>
        public Options Opts
        {
            get {
                opts.wallColors = this.GetColors();
                opts.wallBackground = (int)this.colorEditBackground.EditValue;

                //Report options
                opts.reportOptions = new ReportOptions();
                opts.reportOptions.CompanyInfoPicture = this.headerPicture.Text;
                opts.reportOptions.CompanyName = this.headerName.Text;
                opts.reportOptions.CompanyStreet = this.headerStreet.Text;
                opts.reportOptions.CompanyPLZ = this.headerPLZ.Text;
                opts.reportOptions.CompanyCity = this.headerCity.Text;
                opts.reportOptions.CompanyPhone = this.headerPhone.Text;
                opts.reportOptions.CompanyFax = this.headerFax.Text;
                opts.reportOptions.CompanyMail = this.textEditMail.Text;
                opts.reportOptions.PageNumberFormat = this.footerFormat.Text;
                opts.reportOptions.FirstPageNumber = Convert.ToInt32(this.startPage.Value);

                return opts;
            }
        }//End Get Opts
        #endregion //Properties

        #region Control Events

        /// <summary>
        /// Opens the file dialog preset to the current path, overriding the designer's rtf default
        /// with jpg and the image filter. Only an OK result replaces the text, so cancelling keeps
        /// the old value.
        /// </summary>
        private void headerPicture_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                this.selectHeaderFile.Filter = Properties.Text_Common.FileDialogFilter_Bilder;
                this.selectHeaderFile.FilterIndex = 1;
                this.selectHeaderFile.DefaultExt = "jpg";
                this.selectHeaderFile.FileName = this.HeaderPicture;
                DialogResult result = this.selectHeaderFile.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.headerPicture.Text = this.selectHeaderFile.FileName;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//End headerPicture

        private void headerPicture_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // An empty path is accepted; only a non-empty path to a file that does not exist
                // is rejected.
                if (this.headerPicture.Text != String.Empty
                    && !File.Exists(this.headerPicture.Text))
                {
                    // Cancelling the Validating event keeps focus in the editor, and selecting the
                    // whole text lets the user overtype the bad path.
                    e.Cancel = true;
                    headerPicture.Select(0, this.headerPicture.Text.Length);
                    XtraMessageBox.Show(String.Format(Properties.Text_Common.ErrorMsgFormat_File_not_found, this.headerPicture.Text), Properties.Text_Common.ErrorMsgHeader_File_not_found);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//End headerPicture_Validating

        /// <summary>
        /// Changes only the editors, including the background picker, which gets the system Control
        /// color as ARGB. opts receives these values only when Opts is read.
        /// </summary>
        private void resetColors_Click(object sender, EventArgs e)
        {
            //Load standard color scheme
            try
            {
                for (int cc = 0; cc < 10; cc++)
                {
                    // Finds each picker by its control Name, e.g. cc = 2 looks up colorEdit3. If a
                    // picker is renamed or moved out of groupControlMatColor, IndexOfKey returns
                    // -1, the indexer throws, and the error box is shown.
                    ColorEdit wallColors = (ColorEdit)groupControlMatColor.Controls[groupControlMatColor.Controls.IndexOfKey("colorEdit" + (cc + 1).ToString())];
                    wallColors.EditValue = opts.standardWallColors[cc];
                }

                //Set color of background in viewer window to default color
                this.colorEditBackground.EditValue = SystemColors.Control.ToArgb();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//End resetColors_Click

        /// <summary>
        /// Unlike resetColors_Click, this writes straight into opts.standardWallColors on the click
        /// itself, before and independent of how the dialog is closed.
        /// </summary>
        private void setAsStandard_Click(object sender, EventArgs e)
        {
            //Save color scheme to Options.opts
            try
            {
                for (int cc = 0; cc < 10; cc++)
                {
                    ColorEdit wallColors = (ColorEdit)groupControlMatColor.Controls[groupControlMatColor.Controls.IndexOfKey("colorEdit" + (cc + 1).ToString())];
                    // Reads Color and converts it with ToArgb instead of casting EditValue, which
                    // gives the same ARGB integer form the pickers store.
                    opts.standardWallColors[cc] = wallColors.Color.ToArgb();

                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//End setAsStandard_Click

        /// <summary>
        /// Only a Yes answer changes anything. The defaults go directly into opts and its existing
        /// reportOptions, then ApplyOptions reloads the editors from them. standardWallColors is
        /// left untouched and becomes the new set of wall colors.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            //Reset options that are stored in opts.
            try
            {
                DialogResult result = XtraMessageBox.Show(Properties.Text_MINEA_Main.OptionsDlgQuestion_Reset, Properties.Text_MINEA_Main.OptionsDlgQuestHeader_Reset, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Window positions are reset by MainForm; the dialog itself holds no window
                    // position state.
                    mf.ResetWindowPositions();

                    //Report options
                    opts.reportOptions.CompanyInfoPicture = "";
                    opts.reportOptions.CompanyName = "";
                    opts.reportOptions.CompanyStreet = "";
                    opts.reportOptions.CompanyPLZ = "";
                    opts.reportOptions.CompanyCity = "";
                    opts.reportOptions.CompanyPhone = "";
                    opts.reportOptions.CompanyFax = "";
                    opts.reportOptions.CompanyMail = "";
                    // Unlike the header fields, which are cleared to empty strings, the page
                    // format default comes from the localized resource text.
                    opts.reportOptions.PageNumberFormat = Properties.Text_Common.FormatString_Page_with_number;
                    opts.reportOptions.FirstPageNumber = 1;

                    // Uses the same background default as the color reset button: the system
                    // Control color as an ARGB value.
                    opts.wallBackground = SystemColors.Control.ToArgb();

                    for (int cc = 0; cc < 10; cc++)
                    {
                        // Copied element by element, so wallColors is not made to refer to the
                        // standardWallColors array.
                        opts.wallColors[cc] = opts.standardWallColors[cc];
                    }

                    ApplyOptions();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion //Control Events
    }
}
