namespace ZALRINIX
{
    partial class OptionsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDialog));
            this.tabOptions = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageReport = new DevExpress.XtraTab.XtraTabPage();
            this.footerTextGroup = new DevExpress.XtraEditors.GroupControl();
            this.labelControlFooterNote = new DevExpress.XtraEditors.LabelControl();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.footerFormat = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.startPage = new DevExpress.XtraEditors.SpinEdit();
            this.headerTextGroup = new DevExpress.XtraEditors.GroupControl();
            this.textEditMail = new DevExpress.XtraEditors.TextEdit();
            this.labelMail = new System.Windows.Forms.Label();
            this.headerCity = new DevExpress.XtraEditors.TextEdit();
            this.headerFax = new DevExpress.XtraEditors.TextEdit();
            this.headerPhone = new DevExpress.XtraEditors.TextEdit();
            this.headerPLZ = new DevExpress.XtraEditors.TextEdit();
            this.headerStreet = new DevExpress.XtraEditors.TextEdit();
            this.headerName = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.headerPicture = new DevExpress.XtraEditors.ButtonEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageColors = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlMatColor = new DevExpress.XtraEditors.GroupControl();
            this.label11 = new System.Windows.Forms.Label();
            this.colorEdit1 = new DevExpress.XtraEditors.ColorEdit();
            this.colorEdit2 = new DevExpress.XtraEditors.ColorEdit();
            this.setAsStandard = new DevExpress.XtraEditors.SimpleButton();
            this.label12 = new System.Windows.Forms.Label();
            this.resetColors = new DevExpress.XtraEditors.SimpleButton();
            this.colorEdit3 = new DevExpress.XtraEditors.ColorEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.colorEdit10 = new DevExpress.XtraEditors.ColorEdit();
            this.colorEdit4 = new DevExpress.XtraEditors.ColorEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.colorEdit9 = new DevExpress.XtraEditors.ColorEdit();
            this.colorEdit5 = new DevExpress.XtraEditors.ColorEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.colorEdit8 = new DevExpress.XtraEditors.ColorEdit();
            this.colorEdit6 = new DevExpress.XtraEditors.ColorEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.colorEdit7 = new DevExpress.XtraEditors.ColorEdit();
            this.xtraTabPageCommon = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.colorEditBackground = new DevExpress.XtraEditors.ColorEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.selectHeaderFile = new System.Windows.Forms.OpenFileDialog();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabOptions)).BeginInit();
            this.tabOptions.SuspendLayout();
            this.tabPageReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerTextGroup)).BeginInit();
            this.footerTextGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerTextGroup)).BeginInit();
            this.headerTextGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPLZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPicture.Properties)).BeginInit();
            this.tabPageColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMatColor)).BeginInit();
            this.groupControlMatColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit7.Properties)).BeginInit();
            this.xtraTabPageCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditBackground.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabOptions
            // 
            resources.ApplyResources(this.tabOptions, "tabOptions");
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedTabPage = this.tabPageReport;
            this.tabOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageReport,
            this.tabPageColors,
            this.xtraTabPageCommon});
            // 
            // tabPageReport
            // 
            this.tabPageReport.Controls.Add(this.footerTextGroup);
            this.tabPageReport.Controls.Add(this.headerTextGroup);
            this.tabPageReport.Controls.Add(this.headerPicture);
            this.tabPageReport.Controls.Add(this.label5);
            this.tabPageReport.Name = "tabPageReport";
            resources.ApplyResources(this.tabPageReport, "tabPageReport");
            // 
            // footerTextGroup
            // 
            this.footerTextGroup.Controls.Add(this.labelControlFooterNote);
            this.footerTextGroup.Controls.Add(this.label10);
            this.footerTextGroup.Controls.Add(this.label3);
            this.footerTextGroup.Controls.Add(this.footerFormat);
            this.footerTextGroup.Controls.Add(this.label4);
            this.footerTextGroup.Controls.Add(this.startPage);
            resources.ApplyResources(this.footerTextGroup, "footerTextGroup");
            this.footerTextGroup.Name = "footerTextGroup";
            // 
            // labelControlFooterNote
            // 
            resources.ApplyResources(this.labelControlFooterNote, "labelControlFooterNote");
            this.labelControlFooterNote.Name = "labelControlFooterNote";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // footerFormat
            // 
            resources.ApplyResources(this.footerFormat, "footerFormat");
            this.footerFormat.Name = "footerFormat";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // startPage
            // 
            resources.ApplyResources(this.startPage, "startPage");
            this.startPage.Name = "startPage";
            this.startPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startPage.Properties.IsFloatValue = false;
            this.startPage.Properties.Mask.EditMask = resources.GetString("startPage.Properties.Mask.EditMask");
            // 
            // headerTextGroup
            // 
            this.headerTextGroup.Controls.Add(this.textEditMail);
            this.headerTextGroup.Controls.Add(this.labelMail);
            this.headerTextGroup.Controls.Add(this.headerCity);
            this.headerTextGroup.Controls.Add(this.headerFax);
            this.headerTextGroup.Controls.Add(this.headerPhone);
            this.headerTextGroup.Controls.Add(this.headerPLZ);
            this.headerTextGroup.Controls.Add(this.headerStreet);
            this.headerTextGroup.Controls.Add(this.headerName);
            this.headerTextGroup.Controls.Add(this.label9);
            this.headerTextGroup.Controls.Add(this.label8);
            this.headerTextGroup.Controls.Add(this.label7);
            this.headerTextGroup.Controls.Add(this.label2);
            this.headerTextGroup.Controls.Add(this.label6);
            this.headerTextGroup.Controls.Add(this.label1);
            resources.ApplyResources(this.headerTextGroup, "headerTextGroup");
            this.headerTextGroup.Name = "headerTextGroup";
            // 
            // textEditMail
            // 
            resources.ApplyResources(this.textEditMail, "textEditMail");
            this.textEditMail.Name = "textEditMail";
            // 
            // labelMail
            // 
            resources.ApplyResources(this.labelMail, "labelMail");
            this.labelMail.Name = "labelMail";
            // 
            // headerCity
            // 
            resources.ApplyResources(this.headerCity, "headerCity");
            this.headerCity.Name = "headerCity";
            // 
            // headerFax
            // 
            resources.ApplyResources(this.headerFax, "headerFax");
            this.headerFax.Name = "headerFax";
            // 
            // headerPhone
            // 
            resources.ApplyResources(this.headerPhone, "headerPhone");
            this.headerPhone.Name = "headerPhone";
            // 
            // headerPLZ
            // 
            resources.ApplyResources(this.headerPLZ, "headerPLZ");
            this.headerPLZ.Name = "headerPLZ";
            // 
            // headerStreet
            // 
            resources.ApplyResources(this.headerStreet, "headerStreet");
            this.headerStreet.Name = "headerStreet";
            // 
            // headerName
            // 
            resources.ApplyResources(this.headerName, "headerName");
            this.headerName.Name = "headerName";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // headerPicture
            // 
            resources.ApplyResources(this.headerPicture, "headerPicture");
            this.headerPicture.Name = "headerPicture";
            this.headerPicture.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.headerPicture.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.headerPicture_ButtonClick);
            this.headerPicture.Validating += new System.ComponentModel.CancelEventHandler(this.headerPicture_Validating);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tabPageColors
            // 
            this.tabPageColors.Controls.Add(this.groupControlMatColor);
            this.tabPageColors.Name = "tabPageColors";
            resources.ApplyResources(this.tabPageColors, "tabPageColors");
            // 
            // groupControlMatColor
            // 
            this.groupControlMatColor.Controls.Add(this.label11);
            this.groupControlMatColor.Controls.Add(this.colorEdit1);
            this.groupControlMatColor.Controls.Add(this.colorEdit2);
            this.groupControlMatColor.Controls.Add(this.setAsStandard);
            this.groupControlMatColor.Controls.Add(this.label12);
            this.groupControlMatColor.Controls.Add(this.resetColors);
            this.groupControlMatColor.Controls.Add(this.colorEdit3);
            this.groupControlMatColor.Controls.Add(this.label20);
            this.groupControlMatColor.Controls.Add(this.label13);
            this.groupControlMatColor.Controls.Add(this.colorEdit10);
            this.groupControlMatColor.Controls.Add(this.colorEdit4);
            this.groupControlMatColor.Controls.Add(this.label19);
            this.groupControlMatColor.Controls.Add(this.label14);
            this.groupControlMatColor.Controls.Add(this.colorEdit9);
            this.groupControlMatColor.Controls.Add(this.colorEdit5);
            this.groupControlMatColor.Controls.Add(this.label18);
            this.groupControlMatColor.Controls.Add(this.label15);
            this.groupControlMatColor.Controls.Add(this.colorEdit8);
            this.groupControlMatColor.Controls.Add(this.colorEdit6);
            this.groupControlMatColor.Controls.Add(this.label17);
            this.groupControlMatColor.Controls.Add(this.label16);
            this.groupControlMatColor.Controls.Add(this.colorEdit7);
            resources.ApplyResources(this.groupControlMatColor, "groupControlMatColor");
            this.groupControlMatColor.Name = "groupControlMatColor";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // colorEdit1
            // 
            resources.ApplyResources(this.colorEdit1, "colorEdit1");
            this.colorEdit1.Name = "colorEdit1";
            this.colorEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit1.Properties.Buttons"))))});
            this.colorEdit1.Properties.ShowSystemColors = false;
            this.colorEdit1.Properties.ShowWebColors = false;
            this.colorEdit1.Properties.StoreColorAsInteger = true;
            // 
            // colorEdit2
            // 
            resources.ApplyResources(this.colorEdit2, "colorEdit2");
            this.colorEdit2.Name = "colorEdit2";
            this.colorEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit2.Properties.Buttons"))))});
            this.colorEdit2.Properties.ShowSystemColors = false;
            this.colorEdit2.Properties.ShowWebColors = false;
            this.colorEdit2.Properties.StoreColorAsInteger = true;
            // 
            // setAsStandard
            // 
            this.setAsStandard.Appearance.Options.UseTextOptions = true;
            this.setAsStandard.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.setAsStandard, "setAsStandard");
            this.setAsStandard.Name = "setAsStandard";
            this.setAsStandard.Click += new System.EventHandler(this.setAsStandard_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // resetColors
            // 
            this.resetColors.Appearance.Options.UseTextOptions = true;
            this.resetColors.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.resetColors, "resetColors");
            this.resetColors.Name = "resetColors";
            this.resetColors.Click += new System.EventHandler(this.resetColors_Click);
            // 
            // colorEdit3
            // 
            resources.ApplyResources(this.colorEdit3, "colorEdit3");
            this.colorEdit3.Name = "colorEdit3";
            this.colorEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit3.Properties.Buttons"))))});
            this.colorEdit3.Properties.ShowSystemColors = false;
            this.colorEdit3.Properties.ShowWebColors = false;
            this.colorEdit3.Properties.StoreColorAsInteger = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // colorEdit10
            // 
            resources.ApplyResources(this.colorEdit10, "colorEdit10");
            this.colorEdit10.Name = "colorEdit10";
            this.colorEdit10.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit10.Properties.Buttons"))))});
            this.colorEdit10.Properties.ShowSystemColors = false;
            this.colorEdit10.Properties.ShowWebColors = false;
            this.colorEdit10.Properties.StoreColorAsInteger = true;
            // 
            // colorEdit4
            // 
            resources.ApplyResources(this.colorEdit4, "colorEdit4");
            this.colorEdit4.Name = "colorEdit4";
            this.colorEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit4.Properties.Buttons"))))});
            this.colorEdit4.Properties.ShowSystemColors = false;
            this.colorEdit4.Properties.ShowWebColors = false;
            this.colorEdit4.Properties.StoreColorAsInteger = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // colorEdit9
            // 
            resources.ApplyResources(this.colorEdit9, "colorEdit9");
            this.colorEdit9.Name = "colorEdit9";
            this.colorEdit9.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit9.Properties.Buttons"))))});
            this.colorEdit9.Properties.ShowSystemColors = false;
            this.colorEdit9.Properties.ShowWebColors = false;
            this.colorEdit9.Properties.StoreColorAsInteger = true;
            // 
            // colorEdit5
            // 
            resources.ApplyResources(this.colorEdit5, "colorEdit5");
            this.colorEdit5.Name = "colorEdit5";
            this.colorEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit5.Properties.Buttons"))))});
            this.colorEdit5.Properties.ShowSystemColors = false;
            this.colorEdit5.Properties.ShowWebColors = false;
            this.colorEdit5.Properties.StoreColorAsInteger = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // colorEdit8
            // 
            resources.ApplyResources(this.colorEdit8, "colorEdit8");
            this.colorEdit8.Name = "colorEdit8";
            this.colorEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit8.Properties.Buttons"))))});
            this.colorEdit8.Properties.ShowSystemColors = false;
            this.colorEdit8.Properties.ShowWebColors = false;
            this.colorEdit8.Properties.StoreColorAsInteger = true;
            // 
            // colorEdit6
            // 
            resources.ApplyResources(this.colorEdit6, "colorEdit6");
            this.colorEdit6.Name = "colorEdit6";
            this.colorEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit6.Properties.Buttons"))))});
            this.colorEdit6.Properties.ShowSystemColors = false;
            this.colorEdit6.Properties.ShowWebColors = false;
            this.colorEdit6.Properties.StoreColorAsInteger = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // colorEdit7
            // 
            resources.ApplyResources(this.colorEdit7, "colorEdit7");
            this.colorEdit7.Name = "colorEdit7";
            this.colorEdit7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit7.Properties.Buttons"))))});
            this.colorEdit7.Properties.ShowSystemColors = false;
            this.colorEdit7.Properties.ShowWebColors = false;
            this.colorEdit7.Properties.StoreColorAsInteger = true;
            // 
            // xtraTabPageCommon
            // 
            this.xtraTabPageCommon.Controls.Add(this.groupControl1);
            this.xtraTabPageCommon.Name = "xtraTabPageCommon";
            resources.ApplyResources(this.xtraTabPageCommon, "xtraTabPageCommon");
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.colorEditBackground);
            this.groupControl1.Controls.Add(this.label21);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // colorEditBackground
            // 
            resources.ApplyResources(this.colorEditBackground, "colorEditBackground");
            this.colorEditBackground.Name = "colorEditBackground";
            this.colorEditBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditBackground.Properties.Buttons"))))});
            this.colorEditBackground.Properties.ShowSystemColors = false;
            this.colorEditBackground.Properties.ShowWebColors = false;
            this.colorEditBackground.Properties.StoreColorAsInteger = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // selectHeaderFile
            // 
            this.selectHeaderFile.DefaultExt = "rtf";
            resources.ApplyResources(this.selectHeaderFile, "selectHeaderFile");
            this.selectHeaderFile.InitialDirectory = ".";
            this.selectHeaderFile.RestoreDirectory = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // simpleButtonReset
            // 
            resources.ApplyResources(this.simpleButtonReset, "simpleButtonReset");
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("OptionsDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            ((System.ComponentModel.ISupportInitialize)(this.tabOptions)).EndInit();
            this.tabOptions.ResumeLayout(false);
            this.tabPageReport.ResumeLayout(false);
            this.tabPageReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerTextGroup)).EndInit();
            this.footerTextGroup.ResumeLayout(false);
            this.footerTextGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerTextGroup)).EndInit();
            this.headerTextGroup.ResumeLayout(false);
            this.headerTextGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPLZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPicture.Properties)).EndInit();
            this.tabPageColors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMatColor)).EndInit();
            this.groupControlMatColor.ResumeLayout(false);
            this.groupControlMatColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit7.Properties)).EndInit();
            this.xtraTabPageCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditBackground.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabOptions;
        private DevExpress.XtraTab.XtraTabPage tabPageReport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog selectHeaderFile;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.ButtonEdit headerPicture;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.GroupControl headerTextGroup;
        private DevExpress.XtraEditors.TextEdit headerName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit headerPLZ;
        private DevExpress.XtraEditors.TextEdit headerStreet;
        private DevExpress.XtraEditors.TextEdit headerPhone;
        private DevExpress.XtraEditors.TextEdit headerFax;
        private DevExpress.XtraEditors.TextEdit headerCity;
        private DevExpress.XtraEditors.GroupControl footerTextGroup;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraTab.XtraTabPage tabPageColors;
        private DevExpress.XtraEditors.ColorEdit colorEdit1;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.ColorEdit colorEdit10;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.ColorEdit colorEdit9;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.ColorEdit colorEdit8;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.ColorEdit colorEdit7;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.ColorEdit colorEdit6;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.ColorEdit colorEdit5;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.ColorEdit colorEdit4;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.ColorEdit colorEdit3;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.ColorEdit colorEdit2;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.SimpleButton resetColors;
        private DevExpress.XtraEditors.SimpleButton setAsStandard;
        private DevExpress.XtraEditors.GroupControl groupControlMatColor;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCommon;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ColorEdit colorEditBackground;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.LabelControl labelControlFooterNote;
        private DevExpress.XtraEditors.TextEdit textEditMail;
        private System.Windows.Forms.Label labelMail;
    }
}
