/*
 * Renders one storey's table of wind stress resultants (shear force and moment at wall foot and
 * wall middle) for its supporting walls. Each resultant is reported for both a positive and a
 * negative load direction. The method picks walls just as the earthquake report does, keeps the
 * supporting ones, and wraps each in a StressResultantsWind_DIN1053_1_2D row. It then hands those
 * rows to a TableReport, which is added as a subreport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting;
using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_StressResultants_Wind_DIN1053_1_2D : ReportDinA4
    {
        private IContainer components; 

        public CustomReport_StressResultants_Wind_DIN1053_1_2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A wallId of -1 or less reports every wall of the storey. Any other value must be a valid
        /// index into f.walls. Any exception leaves the section unfinished with the error's message.
        /// </summary>
        public void FillWindResultants(Building b, Floor f, int wallId, Options opts)
        {            
            try
            {
                // The header uses the 1-based position of f in b.floors as the storey number.
                AddSectionHeader(string.Format(Properties.CommonText.Stockwerk, b.floors.IndexOf(f) + 1));
                if (parent != null)
                    SetLastBookmark();
                
                List<TableData> data = new List<TableData>();
                List<Wall> wallsToDesign = new List<Wall>(f.walls.Count);
                if(wallId > -1) {
                    wallsToDesign.Add(f.walls[wallId]);
                } else {
                    foreach (Wall w in f.walls) {
                        wallsToDesign.Add(w);
                    }
                }   
                // Only supporting walls become rows, whether all walls or a single wallId were
                // selected.
                foreach (Wall w in wallsToDesign) {
                    if (w.IsSupporting) {
                        data.Add(new StressResultantsWind_DIN1053_1_2D((DINCompSpecifics_Wall)w.CalcVals, w, opts.wallColors));
                    }
                }
                // After a blank caption come foot and middle captions for the positive direction,
                // then for the negative one. This order matches the row type's plain and Neg
                // properties.
                List<ColDesc> columns = new List<ColDesc>();
                columns.Add(new ColDesc("", 2));
                columns.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss + " (+)", 2));  // Wandfuß
                columns.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandmitte + " (+)", 2));  // Wandmitte
                columns.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss + " (-)", 2));  // Wandfuß
                columns.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandmitte + " (-)", 2));  // Wandmitte
                TableReport tr = new TableReport();
                tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.stressResultantsWindDefinition, columns);
                tr.CreateTable();
                AddSubreport(tr);                
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StressResultants_Wind_DIN1053_1_2D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(Detail, "Detail");
            // 
            // Detail
            // 
            Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_StressResultants_Wind
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
