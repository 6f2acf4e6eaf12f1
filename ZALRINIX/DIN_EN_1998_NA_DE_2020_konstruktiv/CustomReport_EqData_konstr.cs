/*
 * Builds the earthquake-data section of a report for a building cast to BuildingDINEN1998_konstr.
 * FillEqDataNew adds a page header and bookmark, then a property table of plateau acceleration,
 * underground conditions, significance, floor count and floor heights. It adds an address table
 * only when latitude and longitude are set. It ends with a table of response spectrum parameters,
 * unless the norm allows a custom spectrum and the building has one. createSpectrum uses the same
 * Sapr thresholds to pick the underground factor, then turns the elastic spectrum into chart
 * points.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using RG = reportGeneration;

namespace ZALRINIX
{
	/// <summary>
	/// Erstellt den CustomReport für die Erdbebeneinwerkungen
	/// </summary>
        public class CustomReport_EqData_konstr : CustomReport_EqData
	{
		public CustomReport_EqData_konstr()
		{
			InitializeComponent();

                        Global.SetScale(this);
		}
		/// <summary>
		/// FillEqDataNew reads its building and norm through cr, so the report passed here supplies
		/// them.
		/// </summary>
		public CustomReport_EqData_konstr(CustomReport cr)
			: base(cr)
		{
			InitializeComponent();

                        Global.SetScale(this);
		}
        public override void FillEqDataNew()
        {

            try
            {

                // If the report's building is not a BuildingDINEN1998_konstr, this cast gives
                // null, the next access throws, and the catch at the end puts the error's message
                // in the section.
                BuildingDINEN1998_konstr building = this.cr.building as BuildingDINEN1998_konstr;
                // UgIndex must be a valid index into ugData, otherwise the catch shows the error's
                // message instead of the section.
                ZenmeRia.UndergroundData ugdata = ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex];

                base.AddPageHeader(ReportCaption.Erdbebendaten);
                base.SetLastBookmark();

                //welche Daten sollen angezeigt werden
                List<reportGeneration.TableData> collection = new List<RG.TableData>();

                // The same custom-spectrum test is made again below; when it holds, the rows show
                // the free-spectrum text instead of values, and the response spectrum table is
                // left out. Sapr is shown with three decimals, e.g. 1.5 gives "1.500".
                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null) collection.Add(new SpectInfoData("Spektralbeschleunigung im Plateaubereich S{_aP,R_} [m/s²]", Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                else collection.Add(new SpectInfoData("S{_aP,R_} [m/s²]", building.Sapr.ToString("f3")));

                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null) collection.Add(new SpectInfoData(ReportContent.Untergrundverhaeltnisse, Text_DIN_EN_1998_common.CR_EqData_PropertyVal_freies_Spektrum));
                else collection.Add(new SpectInfoData(ReportContent.Untergrundverhaeltnisse, ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex].name));

                // The category row is added only for categories above zero; the significance
                // factor row is added in both branches.
                if (building.SignificanceCategory > 0)
                {
                    collection.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungskategorie, signiLantatra2Roman(building.SignificanceCategory)));
                    collection.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, building.SignificanceFactor));
                }
                else
                {
                    collection.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, building.SignificanceFactor));
                }

                collection.Add(new SpectInfoData(Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorCount, cr.building.floors.Count));
                
                // With a single floor plan, one height row is taken from floors[0]; an empty floor
                // list makes this throw, and the catch below handles it. Heights use one decimal
                // plus " cm", e.g. 280 gives "280.0 cm".
                if(building.SingleFloorPlan) collection.Add(new SpectInfoData(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerke, String.Format("{0:f1} cm", cr.building.floors[0].Height)));
                else{
                    foreach (var floor in building.floors)
                        collection.Add(new SpectInfoData(String.Format(Text_DIN_EN_1998_common.CR_EqData_PropertyLabel_Hoehe_Stockwerk_n, building.floors.IndexOf(floor) + 1), String.Format("{0:f1} cm", floor.Height)));
                }

                RG.TableReport sr = new RG.TableReport();

                // Rows, style name and column definition are set before CreateTable; every table
                // below repeats this sequence before AddSubreport.
                sr.SetData(collection, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);
                sr.CreateTable();

                base.AddSubreport(sr);

                // Address data is added only when both coordinates are non-empty strings. Town and
                // street rows additionally need both of those non-empty, and the license search
                // text always closes this block.
                if (building.LatVal != "" && building.LongVal != "")
                {
                    base.AddChapterHeader(Text_DIN_EN_1998_NA_DE_2020_konstruktiv.Adressdaten);

                    List<reportGeneration.TableData> collection2 = new List<RG.TableData>();
                    collection2.Add(new HelpData(Text_DIN_EN_1998_NA_DE_2020_konstruktiv.Breitengrad, building.LatVal));
                    collection2.Add(new HelpData(Text_DIN_EN_1998_NA_DE_2020_konstruktiv.Laengengrad, building.LongVal));
                    if (building.Street != "" && building.Town != "")
                    {
                        collection2.Add(new HelpData(Text_DIN_EN_1998_NA_DE_2020_konstruktiv.Ort, building.Town));
                        collection2.Add(new HelpData(Text_DIN_EN_1998_NA_DE_2020_konstruktiv.Straße, building.Street));
                    }

                    RG.TableReport sr2 = new RG.TableReport();

                    sr2.SetData(collection2, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.helpDefinition);
                    sr2.CreateTable();

                    base.AddSubreport(sr2);

                    base.AddText(Text_DIN_EN_1998_NA_DE_2020_konstruktiv.LicenseSearch);

                }



                if (cr.norm.CanCustomSpectrum && building.CustomSpectrum != null)
                {// Nothing
                }
                else
                {
                    //ANTWORTSPEKTRUM
                    double Sg = 0;
                    double Sig = building.Sapr;
                    // Sg picks the underground factor by Sapr band: up to 1 gives S_06, above 1 up
                    // to 2 gives S_10, above 2 gives S_20. For example, Sapr 1.5 gives S_10. A NaN
                    // value matches no band and leaves Sg at 0.
                    if (Sig <= 1) { Sg = ugdata.S_06; }
                    else if (1 < Sig && Sig <= 2) { Sg = ugdata.S_10; }
                    else if (Sig > 2) { Sg = ugdata.S_20; }

                        //TableReports für das Antwortspektrum
                        base.AddTableCaption(Text_DIN_EN_1998_common.CR_EqData_TableCaption_Antwortspektrum);

                    //seperate Tabelle zum ändern des Formats
                    var ds1 = new List<RG.TableData>();
                    // The table has a single row holding the underground name, the chosen factor
                    // and the corner periods Tb, Tc and Td.
                    ds1.Add(new HorSpectInfo(ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex].name, Sg, ugdata.Tb, ugdata.Tc, ugdata.Td));
                    var report2 = new RG.TableReport();
                    report2.SetData(ds1, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.horSpectInfoDefinition);
                    report2.CreateTable();
                    base.AddSubreport(report2);
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling puts only the exception message into the report, after
                // whatever parts were already added.
                AddText(ex.Message);
            }
        }
        /// <summary>
        /// Chart points for the elastic response spectrum are built from the building's underground
        /// data, Sapr, significance factor, damping and plateau option. Any exception yields an
        /// empty list instead of propagating.
        /// </summary>
        private System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPoint> createSpectrum(BuildingDINEN1998_konstr building)
        {
            try
            {
                double Sig = building.Sapr;
                double Sg = 0;
                ZenmeRia.UndergroundData ugdata = ZenmeRia.NormSpectDIN_EN_2020.ugData[building.UgIndex];
                if (Sig <= 1) { Sg = ugdata.S_06; }
                else if (1 < Sig && Sig <= 2) { Sg = ugdata.S_10; }
                else if (Sig > 2) { Sg = ugdata.S_20; }

                //die Grenzen für den Übergangsbereich
                double TB = ugdata.Tb;
                double TC = ugdata.Tc;
                double TD = ugdata.Td;
                // TX is fixed at 4 and passed on with the corner periods.
                double TX = 4d;

                // Damping is multiplied by 100 before the call, e.g. 0.05 is passed as 5.
                return ZenmeRia.NormSpectDIN_EN_2020.GetElasticSpect(Sg, TB, TC, TD, TX, Sig, building.SignificanceFactor, building.ViscousDamping * 100, building.Spectrum_expandedPlateau);
            }
            catch (Exception)
            {
                return new System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPoint>();
            }
        }

		/// <summary>
		/// Disposes the designer container only when called with disposing true and the container
		/// exists, then lets the base class dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Designer generierter Code

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
                        ((DevExpress.XtraReports.UI.XRControl)Detail).StylePriority.UseFont = false;
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			Detail,
			this.TopMargin,
			this.BottomMargin});
                        ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
			this.Version = "17.2";
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
