/*
 * Lays out A4 reports with the DevExpress report library. CustomReport fills its page header and
 * footer from the company and page-number settings in options as soon as it is constructed.
 * Callers then stack labels, rich text and other controls down the Detail band through the shared
 * top field: each Add method places its control at top and moves top to that control's bottom.
 * CustomReport_EqData keeps a CustomReport only to read the building from it. It appends a small
 * property table as a subreport, followed by a page break.
 */
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for CustomReport.
    /// </summary>
    public class CustomReport : ReportDinA4
    {
        public Building building;
        public Options options;
        public Norm norm;
        /// <summary>
        /// Width given to rich text and to labels added through AddLabel; AddReportLabel uses its
        /// own fixed 1500 instead.
        /// </summary>
        private const int dataTableWidth = 1799;
        /// <summary>
        /// Gap inserted above stacked controls: AddLabel always adds it, while AddRichTextControl
        /// adds it only when something is already placed.
        /// </summary>
        public const int controlDistance = 20;

        private System.ComponentModel.IContainer components;
        public DevExpress.XtraReports.UI.XRLabel headerPhone;
        public DevExpress.XtraReports.UI.XRLine headerLine;
        public DevExpress.XtraReports.UI.XRLabel headerFax;
        public DevExpress.XtraReports.UI.XRLabel headerCity;
        public DevExpress.XtraReports.UI.XRLabel headerStreet;
        public DevExpress.XtraReports.UI.XRLabel headerName;
        public DevExpress.XtraReports.UI.XRPictureBox headerPicture;
        public DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        public DevExpress.XtraReports.UI.XRPageInfo footer;
        public DevExpress.XtraReports.UI.XRLabel xrLabelLicense;
        public DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        public DevExpress.XtraReports.UI.XRLabel headerMail;

        /// <summary>
        /// Indexed by casting a ReportFont value, so the order here must match the enum:
        /// NormalText, Header1, Header2, Header3. An enum member added without a matching font here
        /// makes AddLabel throw for it.
        /// </summary>
        private static System.Collections.Generic.List<Font> stdReportFonts = new List<Font> { new Font("Times New Roman", 12f, FontStyle.Regular),
                                                                                                new Font("Times New Roman", 16f, FontStyle.Underline | FontStyle.Bold),
                                                                                                new Font("Times New Roman", 14.25f, FontStyle.Underline),
                                                                                                new Font("Times New Roman", 12f, FontStyle.Bold) };
        public enum ReportFont
        {
            NormalText,
            Header1,
            Header2,
            Header3
        }

        public const int pageBreakDistance = 5;

        /// <summary>
        /// Running vertical position in the Detail band where the next control goes. Zero means
        /// nothing has been placed yet, which is why the Add methods skip the leading gap then.
        /// </summary>
        public int top;

        public CustomReport(Building building, Options options, Norm norm)
        {
            // Must run first, because CheckLicense and CreateHeader write into the header and
            // footer controls created there.
            InitializeComponent();

            // clean global Report Control Dictionary
            reportControlsDict.Clear();

            this.building = building;
            this.options = options;
            this.norm = norm;
            // CreateHeader reads options, so the field assignments above must come first.
            CheckLicense();
            CreateHeader();
        }

        /// <summary>
        /// Writes the version, the licensee and, in demo mode, a demo suffix into the footer label.
        /// If an exception occurs before the assignment, the label keeps the text set in
        /// InitializeComponent.
        /// </summary>
        private void CheckLicense()
        {
            try
            {
                string demoString = "";
                if (Global.IsDemo == true)
                {
                    demoString = " (DEMOVERSION)";
                }
                xrLabelLicense.Text = common.VersionControl.Version() + " - " + Text_MINEA_Basics.CR_Text_Licenced_for + Global.LicensedTo + demoString;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Copies company contact data from options into the header labels. The header line appears
        /// when any field is non-empty or a picture was found. The page number appears only when a
        /// format string is given. An exception ends the method and leaves the remaining steps
        /// undone.
        /// </summary>
        private void CreateHeader()
        {
            try
            {
                headerName.Text = options.reportOptions.CompanyName;
                headerStreet.Text = options.reportOptions.CompanyStreet;
                // The postal code gets a trailing space only when present: "12345" and "Town" give
                // "12345 Town", while an empty code gives just "Town".
                string plzCity = "";
                if (options.reportOptions.CompanyPLZ != "")
                {
                    plzCity = options.reportOptions.CompanyPLZ + " ";
                }
                plzCity += options.reportOptions.CompanyCity;
                headerCity.Text = plzCity;
                // Phone, fax and mail get their prefix only when non-empty; otherwise the label
                // keeps its resource text.
                if (options.reportOptions.CompanyPhone != string.Empty)
                {
                    headerPhone.Text = "Tel.: " + options.reportOptions.CompanyPhone; ;
                }
                if (options.reportOptions.CompanyFax != string.Empty)
                {
                    headerFax.Text = "Fax: " + options.reportOptions.CompanyFax; ;
                }
                if (options.reportOptions.CompanyMail != string.Empty)
                {
                    headerMail.Text = "E-Mail: " + options.reportOptions.CompanyMail; ;
                }
                string file = options.reportOptions.CompanyInfoPicture;
                // if not exist try next to application
                if (!File.Exists(file))
                {
                    // Falls back to a file of the same name in the application's start folder; if
                    // neither path exists, the picture is hidden and no image is loaded.
                    file = Application.StartupPath + "\\" + Path.GetFileName(file);
                    if (!File.Exists(file))
                    {
                        file = string.Empty;
                    }
                }

                if (string.Empty == file)
                {
                    headerPicture.Visible = false;
                }
                else
                {
                    headerPicture.Visible = true;
                    this.headerPicture.Image = Image.FromFile(file);
                }
                if ((options.reportOptions.CompanyName != string.Empty)
                    || (options.reportOptions.CompanyStreet != string.Empty)
                    || (options.reportOptions.CompanyPLZ != string.Empty)
                    || (options.reportOptions.CompanyCity != string.Empty)
                    || (options.reportOptions.CompanyPhone != string.Empty)
                    || (options.reportOptions.CompanyFax != string.Empty)
                    || headerPicture.Visible
                    || (options.reportOptions.CompanyMail != string.Empty))
                {
                    headerLine.Visible = true;
                }

                if (options.reportOptions.PageNumberFormat != string.Empty)
                {
                    // The first page shows FirstPageNumber, and later pages count up from it.
                    footer.StartPageNumber = options.reportOptions.FirstPageNumber;
                    footer.Format = options.reportOptions.PageNumberFormat;
                    footer.Visible = true;
                    this.footer.Borders = DevExpress.XtraPrinting.BorderSide.Top;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Places the control below the previous one with dist as the gap, except when top is zero,
        /// in which case it goes to zero. Since top becomes the control's Bottom, its Height must
        /// be set before the call. Example: top 200, dist 20, height 50 puts the control at 220 and
        /// leaves top at 270.
        /// </summary>
        public void AddCustomControl(XRControl control, int dist)
        {
            if (top != 0)
            {
                top += dist;
            }
            Detail.Controls.Add(control);
            control.Top = top;
            top = control.Bottom;
        }
        /// <summary>
        /// Reserves addAfter extra space below the control, so the next control starts that much
        /// lower. Example: top 0, height 50, addAfter 10 leaves top at 60.
        /// </summary>
        public void AddCustomControl(XRControl control, int dist, int addAfter)
        {
            if (top != 0)
            {
                top += dist;
            }
            Detail.Controls.Add(control);
            control.Top = top;
            top = control.Bottom;
            top += addAfter;
        }
        /// <summary>
        /// data is Base64 holding UTF-8 RTF. rgs may carry OwnBookmark (string) and OwnHeight
        /// (int), and the last matching entry wins. A positive height fixes the control's size;
        /// otherwise the control grows with its content. With invalid Base64 the exception is
        /// caught before anything is added.
        /// </summary>
        public void AddRichTextControl(string data, ReportGenerationSetting rgs)
        {
            try
            {
                MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(data));
                StreamReader sr = new StreamReader(ms, System.Text.Encoding.UTF8);
                ms.Seek(0, SeekOrigin.Begin);

                XRRichText control = new XRRichText();
                Detail.Controls.Add(control);
                control.BeginInit();
                if (top != 0)
                {
                    top += controlDistance;
                }
                int ownHeight = 0;
                string ownBookmark = Text_MINEA_Basics.CR_Text_Textfeld;
                foreach (RepGenOption edesc in rgs.options)
                {
                    if (edesc.description == "OwnBookmark" && edesc.typ == "string")
                    {
                        ownBookmark = edesc.value;
                    }
                    if (edesc.description == "OwnHeight" && edesc.typ == "int")
                    {
                        try
                        {
                            // A non-numeric value falls back to 0, which makes the control grow
                            // instead.
                            ownHeight = Convert.ToInt32(edesc.value);
                        }
                        catch (Exception)
                        {
                            ownHeight = 0;
                        }
                    }
                }
                control.Top = top;
                control.Width = dataTableWidth;
                control.Bookmark = ownBookmark;
                if (ownHeight > 0)
                {
                    control.Height = ownHeight;
                    control.CanGrow = false;
                }
                else
                {
                    control.CanGrow = true;
                }
                control.Rtf = sr.ReadToEnd();
                control.EndInit();
                top = control.Bottom;
            }
            catch (Exception) { }
        }


        /// <summary>
        /// The shorter overloads default to no bookmark parent and to the Header1 font.
        /// </summary>
        public void AddLabel(string caption, string bookmark)
        {
            AddLabel(caption, bookmark, null);
        }
        public void AddLabel(string caption, string bookmark, XRControl parent)
        {
            AddLabel(caption, bookmark, parent, ReportFont.Header1);
        }
        /// <summary>
        /// Always adds controlDistance above the label, even on an empty band, so the first label
        /// starts at 20. top is updated before the text and font are set, so it uses the label's
        /// default height. A non-empty bookmark puts the label in the document map, nested under
        /// parent when one is given.
        /// </summary>
        public void AddLabel(string caption, string bookmark, XRControl parent, ReportFont font)
        {
            XRLabel label = new XRLabel();
            Detail.Controls.Add(label);
            label.Top = top + controlDistance;
            top = label.Bottom;
            label.Text = caption;

            if (bookmark != String.Empty)
            {
                label.Bookmark = bookmark;
                if (null != parent)
                   label.BookmarkParent = parent;
            }

            label.Font = (DXFont)stdReportFonts[(int)font];

            label.Width = dataTableWidth;
        }
        /// <summary>
        /// Adds a blank label at top without advancing top, so it takes no room in the flow and
        /// serves only as a bookmark target.
        /// </summary>
        public void AddInvisibleLabel(string bookmark)
        {
            AddInvisibleLabel(bookmark, null);
        }
        public void AddInvisibleLabel(string bookmark, XRControl parent)
        {
            XRLabel label = new XRLabel();
            Detail.Controls.Add(label);
            label.Top = top;
            if (bookmark != String.Empty)
            {
                label.Bookmark = bookmark;
                if (null != parent)
                    label.BookmarkParent = parent;
            }
            label.Text = " ";
        }

        /// <summary>
        /// Works on a caller-supplied collection and position instead of the Detail band; the ref
        /// parameter top shadows the field. Only a null bookmark is skipped here, unlike the other
        /// label methods, which test for empty. top advances by the label's height as created,
        /// before any growth at print time.
        /// </summary>
        public void AddReportLabel(string caption, string bookmark, XRControl parent, ReportFont font, ref int top, XRControlCollection collection)
        {
            try
            {
                XRLabel label = new XRLabel();
                label.Text = caption;
                if (bookmark != null)
                    label.Bookmark = bookmark;
                if (null != parent)
                    label.BookmarkParent = parent;
                label.WordWrap = true;
                label.CanGrow = true;
                collection.Add(label);
                label.Width = 1500;
                label.Top = top;
                top = label.Bottom;
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header band with the company labels, line and picture, and the footer band
        /// with the page number and licence label; positions and fonts come from the class
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport));
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.headerMail = new DevExpress.XtraReports.UI.XRLabel();
            this.headerPhone = new DevExpress.XtraReports.UI.XRLabel();
            this.headerLine = new DevExpress.XtraReports.UI.XRLine();
            this.headerFax = new DevExpress.XtraReports.UI.XRLabel();
            this.headerCity = new DevExpress.XtraReports.UI.XRLabel();
            this.headerStreet = new DevExpress.XtraReports.UI.XRLabel();
            this.headerName = new DevExpress.XtraReports.UI.XRLabel();
            this.headerPicture = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.footer = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabelLicense = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.headerMail,
            this.headerPhone,
            this.headerLine,
            this.headerFax,
            this.headerCity,
            this.headerStreet,
            this.headerName,
            this.headerPicture});
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.StylePriority.UseFont = false;
            // 
            // headerMail
            // 
            this.headerMail.CanGrow = false;
            this.headerMail.CanShrink = true;
            resources.ApplyResources(this.headerMail, "headerMail");
            this.headerMail.Name = "headerMail";
            this.headerMail.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerMail.StylePriority.UseFont = false;
            // 
            // headerPhone
            // 
            this.headerPhone.CanGrow = false;
            this.headerPhone.CanShrink = true;
            resources.ApplyResources(this.headerPhone, "headerPhone");
            this.headerPhone.Name = "headerPhone";
            this.headerPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerPhone.StylePriority.UseFont = false;
            // 
            // headerLine
            // 
            resources.ApplyResources(this.headerLine, "headerLine");
            this.headerLine.LineWidth = 3F;
            this.headerLine.Name = "headerLine";
            this.headerLine.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // headerFax
            // 
            this.headerFax.CanGrow = false;
            this.headerFax.CanShrink = true;
            resources.ApplyResources(this.headerFax, "headerFax");
            this.headerFax.Name = "headerFax";
            this.headerFax.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerFax.StylePriority.UseFont = false;
            // 
            // headerCity
            // 
            this.headerCity.CanGrow = false;
            this.headerCity.CanShrink = true;
            resources.ApplyResources(this.headerCity, "headerCity");
            this.headerCity.Name = "headerCity";
            this.headerCity.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerCity.StylePriority.UseFont = false;
            // 
            // headerStreet
            // 
            this.headerStreet.CanGrow = false;
            this.headerStreet.CanShrink = true;
            resources.ApplyResources(this.headerStreet, "headerStreet");
            this.headerStreet.Name = "headerStreet";
            this.headerStreet.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerStreet.StylePriority.UseFont = false;
            // 
            // headerName
            // 
            this.headerName.CanGrow = false;
            this.headerName.CanShrink = true;
            resources.ApplyResources(this.headerName, "headerName");
            this.headerName.Name = "headerName";
            this.headerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.headerName.StylePriority.UseFont = false;
            // 
            // headerPicture
            // 
            resources.ApplyResources(this.headerPicture, "headerPicture");
            this.headerPicture.Name = "headerPicture";
            this.headerPicture.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.headerPicture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // PageFooter
            // 
            this.PageFooter.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.footer,
            this.xrLabelLicense});
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.StylePriority.UseBorders = false;
            this.PageFooter.StylePriority.UseFont = false;
            // 
            // footer
            // 
            resources.ApplyResources(this.footer, "footer");
            this.footer.Name = "footer";
            this.footer.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.footer.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.footer.StylePriority.UseFont = false;
            // 
            // xrLabelLicense
            // 
            resources.ApplyResources(this.xrLabelLicense, "xrLabelLicense");
            this.xrLabelLicense.Name = "xrLabelLicense";
            this.xrLabelLicense.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelLicense.StylePriority.UseFont = false;
            // 
            // CustomReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "22.2";
            this.Controls.SetChildIndex(this.BottomMargin, 0);
            this.Controls.SetChildIndex(this.TopMargin, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }

    /// <summary>
    /// Report section whose data comes from the CustomReport passed in; only the second constructor
    /// sets cr.
    /// </summary>
    public class CustomReport_EqData : ReportDinA4
    {
        protected CustomReport cr;

        private System.ComponentModel.IContainer components;

        public CustomReport_EqData()
        {
            InitializeComponent();
        }
        public CustomReport_EqData(CustomReport cr)
        {
            InitializeComponent();
            try
            {
                this.cr = cr;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The building must have at least one floor; floors[0] otherwise throws and the catch
        /// puts the error's message in place of the table and its page break.
        /// </summary>
        public virtual void FillEqDataNew(bool useBothQ = false, bool isCsmReport = false)
        {
            try
            {
                // The rows are the floor count and the first floor's Height with one decimal, so
                // 250 gives "250.0 cm", with the decimal separator following the current culture.
                System.Collections.Generic.List<TableData> l = new System.Collections.Generic.List<TableData>();

                // number of floors
                l.Add(new SpectInfoData(Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorCount, cr.building.floors.Count));

                // height of readingsensor
                l.Add(new SpectInfoData(Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorHeight, string.Format("{0:f1} cm", cr.building.floors[0].Height)));

                // The table is built as its own report and added as a subreport, followed by a
                // page break, so whatever comes next starts on a new page.
                TableReport tr = new TableReport();
                tr.SetData(l, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);
                tr.CreateTable();

                AddSubreport(tr);
                AddPageBreak();
            }
            catch (Exception ex) { AddText(ex.Message); }
        }

        public static string signiLantatra2Roman(int sLantatra)
        {
            string s;
            switch (sLantatra)
            {
                case 1:
                    s = "I";
                    break;
                case 2:
                    s = "II";
                    break;
                case 3:
                    s = "III";
                    break;
                case 4:
                    s = "IV";
                    break;
                default:
                    s = string.Empty;
                    break;
            }
            return s;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up only the Detail and margin bands, so this report has no page header or footer of
        /// its own.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_EqData));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_EqData
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
