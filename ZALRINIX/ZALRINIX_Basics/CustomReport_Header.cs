using System;
using System.Collections.Generic;
using System.ComponentModel;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Report header with three tables: verification items, standards used, and project data.
    /// </summary>
    public class CustomReport_Header : reportGeneration.ReportDinA4
    {
        private System.ComponentModel.IContainer components;
		private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;

        public CustomReport_Header()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The call order sets the layout order. Any exception stops filling at that point and is
        /// ignored, so the header keeps whatever was already added.
        /// </summary>
        public void FillData(string[] desc, List<KeyValuePair<string, string>> usedNorms, Customer customer) 
        {
            try
            {
                //1. erstellt die erste tabelle und fügt sie in den header ein
                // tabelle wird in die HeaderTabelle Eingefügt
                //fügt vokor zeile ein
                AddSpace(300);
                AddTableCaption("Nachweis");
                //erstellt daten der 1. zeilen
                List<TableData> data = new List<TableData>();
                foreach(string d in desc){
                    data.Add(new EvidenceInfoData(d));
                }

                //erstellt die neue tabelle, fügt sie als subreport ein
                TableReport tab = new TableReport();
                tab.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.evidenceInfoDefinition);
                tab.CreateTable();
                AddSubreport(tab);


                //2. erstellt die 2. Tabelle mit den verwendeten Normen und fügt sie in den header ein
                //fügt vokor zeile ein
                this.AddTableCaption("Verwendete Normen");
                //erstellt daten der 2. zeilen
                data = new List<TableData>();
                foreach (KeyValuePair<string, string> norm in usedNorms)
                {
                    data.Add(new HelpData(norm.Key, norm.Value));
                }

                //erstellt die neue tabelle, fügt sie als subreport ein
                tab = new TableReport();
                tab.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.normDescDefinition);
                tab.CreateTable();
                AddSubreport(tab);
                 

                //3. erstellt die 3. tabelle mit kundendaten und fügt sie in den header ein
                //fügt vokor zeile ein
                AddSpace(300);
                string remarks = "";

                // The first note goes on the Bemerkungen row and the rest follow as unlabelled
                // rows. With no notes, that row stays blank.
                if (customer.notes.Length != 0)
                {
                    remarks = customer.notes[0];
                }

                this.AddTableCaption("Projektdaten");
                //erstellt daten der 3. zeilen
                data = new List<TableData>();
                data.Add(new HelpData("Kunde:", customer.name));
                // Address rows are added only when not equal to "". A null value still adds a row.
                if(customer.street != "")
                {
                    data.Add(new HelpData("", customer.street));
                }
                if (customer.city != "")
                {
                    data.Add(new HelpData("", customer.city));
                }
                data.Add(new HelpData("Auftragsnummer:", customer.jobnr));
                data.Add(new HelpData("Bemerkungen:", remarks));
                // Starts at 1 because notes[0] is already on the Bemerkungen row.
                for (int i = 1; i < customer.notes.Length; i++)
                {
                    data.Add(new HelpData("", customer.notes[i]));
                }

                //erstellt die neue tabelle, fügt sie als subreport ein
                tab = new TableReport();
                tab.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.helpDefinition);
                tab.CreateTable();
                AddSubreport(tab);
            }
            catch (Exception) { }
           	
		
	    }

        //---------------------------------------
        // hier werden nur die dispose methode und die initializecomponent methode vordefiniert
        // diese methoden werden zum gestallten des layouts verwendet
        //---------------------------------------
   
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and picture are loaded from the resources of this class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Header));
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1});
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // xrPictureBox1
            // 
            resources.ApplyResources(this.xrPictureBox1, "xrPictureBox1");
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // CustomReport_Header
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
