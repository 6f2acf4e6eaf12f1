/*
 * Builds a report page that shows the settings of a CSM calculation and its globals. After a page
 * header, a bookmark and an intro text, FillSettings builds five captioned tables in a fixed
 * order. For each table it fills a list of HelpData rows, each pairing a value string with a
 * resource text, adds a caption, then hands the list to a new TableReport. Every TableReport gets
 * the same style name and column definition, builds its table, and is added as a subreport. The
 * constructor only runs the designer setup, so content appears only after FillSettings is called.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting; 


using System.Collections.Generic;
using System.ComponentModel;
using static ZALRINIX.DIN1998_DIN1996_CSM;
 
namespace ZALRINIX
{
    /// <summary>
    /// Report page that lists the CSM calculation settings as small captioned tables.
    /// </summary>
    public class CustomReport_CalcSettings : reportGeneration.ReportDinA4
    {
        #region Konstruktor
        /// <summary>
        /// Sets up only the designer bands, which are Detail and the two margins; the settings
        /// tables are added later by FillSettings.
        /// </summary>
        public CustomReport_CalcSettings()
        {            
            // Must run before FillSettings, because the Detail band and margin bands it registers
            // are what the later content is added to.
            this.InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Each table is a new list handed to its own subreport, so the tables stay independent.
        /// Exceptions are swallowed, so on error the page stops after the last table completed.
        /// </summary>
        public void FillSettings(CSM csm, DIN_1998_DIN_1996_CSM_globals globals)
        {
            try
            {
                // The header, bookmark and intro text are added before any table, so they come
                // first on the page.
                AddPageHeader(Properties.ReportCaption.Vorklaerung);
                SetLastBookmark();
                
                AddText(Properties.ReportContent.EvidenceConditions);
                List<reportGeneration.TableData> tData;
                tData = new List<reportGeneration.TableData>();

                // For any other calcType the direction table is left with a caption and no rows.
                if (csm.calcType == CsmCalcType.FIRST_COMPONENT_WALL_SOFT)
                {
                    // The value string is empty here, so this row carries only the ReportContent
                    // text.
                    tData.Add(new HelpData("", Properties.ReportContent.SoftEqDirection));
                }
                else if (csm.calcType == CsmCalcType.ANGLE_CHANGING_OF_FIRST_DIRECTION)
                {
                    // The angle uses its default ToString with the Degree text appended. For
                    // example, startAngle 30 gives "30" followed by that text.
                    tData.Add(new HelpData(csm.startAngle.ToString() + Properties.ReportContent.Degree, Properties.ReportContent.EqDirectionAngleToX));
                }
                else if (csm.calcType == CsmCalcType.ANGLE_CHANGING_OF_FIRST_DIRECTION_TIMES_FIXED_STEPS)
                {
                    // In fixed-step mode the row shows rotateStep, not startAngle.
                    tData.Add(new HelpData(csm.rotateStep.ToString() + Properties.ReportContent.Degree, Properties.ReportContent.EqDirectionAngleSteps));
                }
                AddTableCaption(Properties.ReportContent.Erdbebenrichtung);
                // This block is repeated for every table: caption first, then a new TableReport.
                // SetData comes before CreateTable, and AddSubreport comes last.
                reportGeneration.TableReport tRap = new reportGeneration.TableReport();
                // All five tables share this style name and TableDefinition.spectInfoDefinition,
                // so changing one here changes the layout of only this table.
                tRap.SetData(tData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.spectInfoDefinition);
                tRap.CreateTable();
                AddSubreport(tRap);

                tData = new List<reportGeneration.TableData>();
                // Exactly one row is added whichever way the flag is set, so this table never
                // comes out empty.
                if (csm.randomExc == true)
                {
                    tData.Add(new HelpData("", Properties.ReportContent.RandomExcentricities));
                }
                else
                {
                    tData.Add(new HelpData("", Properties.ReportContent.NoRandomExcentricities));
                }
                AddTableCaption(Properties.ReportContent.Torsionsansatz);
                tRap = new reportGeneration.TableReport();
                tRap.SetData(tData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.spectInfoDefinition);
                tRap.CreateTable();
                AddSubreport(tRap);

                tData = new List<reportGeneration.TableData>();
                // Both strings start as empty strings, so an unmatched enum value gives an empty
                // cell instead of a null value.
                string materialType = "";
                string phiRefHeight="" ;
                // A norm type other than these two leaves the value cell empty.
                if(csm.materialNormType ==MaterialNormType.DIN1998_NORM3)
                {
                    materialType = Properties.NormDesc.DIN1998_CSM_Norm3;
                }
                else if  (csm.materialNormType ==MaterialNormType.DIN1998_NORM4)
                {
                    materialType = Properties.NormDesc.DIN1998_CSM_Norm4;
                }
                // HalfHeight is mapped to the wall-foot caption and FullHeight to the wall-middle
                // caption, exactly as written here.
                if (csm.phiSZHeight == PhiSZHeight.HalfHeight)
                {
                    phiRefHeight = Properties.Text_DIN_EN_comp_common.CR_TableRowsCaption_Wandfuss;
                }
                else if (csm.phiSZHeight == PhiSZHeight.FullHeight)
                {
                    phiRefHeight = Properties.Text_DIN_EN_comp_common.CR_TableRowsCaption_Wandmitte;

                }
                // Both rows are added even when their values stayed empty, so this table always
                // has two rows.
                tData.Add(new HelpData(materialType, Properties.ReportContent.WallCap_norm));
                tData.Add(new HelpData(phiRefHeight, Properties.ReportContent.Location_Steinzug));

                AddTableCaption(Properties.ReportContent.Wandkapazitäten);
                tRap = new reportGeneration.TableReport();
                tRap.SetData(tData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.spectInfoDefinition);
                tRap.CreateTable();
                AddSubreport(tRap);

                tData = new List<reportGeneration.TableData>();

                // The two damping strings are set separately, one from dampMode and one from
                // dampModeReinforced, using the same display texts for the three modes both lists
                // share.
                string dampModeWeak="";
                string dampModeReinforced="" ;
                // The unreinforced damping list accepts _10PERCENT_PLUS_HYSTERETIC but not TOMA,
                // while the reinforced list below accepts TOMA but not the hysteretic mode. Any
                // unlisted mode shows an empty cell.
                if (csm.dampMode == DampingMode.PURE)
                {
                    dampModeWeak = Properties.Text_CSM_basics.CSM_glblsDlg_DampingMode_Zero;
                }
                else if (csm.dampMode == DampingMode.DIN1998)
                {
                    dampModeWeak = Properties.Text_CSM_basics.CSM_glblsDlg_DampingMode_DB;
                }
                else if (csm.dampMode == DampingMode.REDUCTION)
                {
                    dampModeWeak = Properties.Text_CSM_basics.CSM_glblsDlg_DampingMode_Reduction;
                }
                else if (csm.dampMode == DampingMode._10PERCENT_PLUS_HYSTERETIC)
                {
                    dampModeWeak = Properties.Text_CSM_basics.CSM_glblsDlg_DampingMode_Hysteretic;
                }

                // Same mapping for the reinforced damping mode; only the fourth branch differs
                // from the list above.
                if (csm.dampModeReinforced == DampingMode.PURE)
                {
                    dampModeReinforced = Properties.Text_CSM_basics.CSM_glblsDlg_DampingMode_Zero;
                }
                else if (csm.dampModeReinforced == DampingMode.DIN1998)
                {
                    dampModeReinforced = Properties.Text_CSM_basics.CSM_glblsDlg_DampingMode_DB;
                }
                else if (csm.dampModeReinforced == DampingMode.REDUCTION)
                {
                    dampModeReinforced = Properties.Text_CSM_basics.CSM_glblsDlg_DampingMode_Reduction;
                }
                else if (csm.dampModeReinforced == DampingMode.TOMA)
                {
                    dampModeReinforced = Properties.Text_CSM_basics.CSM_glblsDlg_DampingMode_Toma;
                }

                // These two rows are always present. A third row follows only in the N2 case, so
                // this table has two or three rows.
                tData.Add(new HelpData(dampModeWeak, Properties.ReportContent.EvidenceDampSpect_unreinforced));
                tData.Add(new HelpData(dampModeReinforced, Properties.ReportContent.EvidenceDampSpect_reinforced));
                // The alpha correction factor only applies to the N2 variant, so its row appears
                // only when Global.use_CSM_N2 is set.
                if (Global.use_CSM_N2)
                {
                    // Alpha uses the default ToString, so it appears at full precision in the
                    // current culture's number format.
                    tData.Add(new HelpData(globals.Alpha.ToString(), Properties.ReportContent.CorrectionFactorInelasticSpect));
                }
                
                AddTableCaption(Properties.ReportContent.Nachweiseinstellungen);
                tRap = new reportGeneration.TableReport();
                tRap.SetData(tData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.spectInfoDefinition);
                tRap.CreateTable();
                AddSubreport(tRap);

                tData = new List<reportGeneration.TableData>();
                // A true flag selects the Dachgeschoss text; false selects Erdgeschoss.
                string normRoof = "";
                if (csm.normRoof == true)
                {
                    normRoof = Properties.ReportContent.Dachgeschoss;
                }
                else
                {
                    normRoof = Properties.ReportContent.Erdgeschoss;
                }
                tData.Add(new HelpData(normRoof, Properties.ReportContent.BuildingCap_normalizedTo));
                // Formatted to two decimals, whereas alpha above uses the default ToString.
                tData.Add(new HelpData(globals.CharValueFactor.ToString("f2"), Properties.ReportContent.ConversionFactorMeanValues));

                // StopAt values other than the three handled below leave this cell empty.
                string stopAt = "";
                // The stop threshold is shown as a share of the maximum. For example, VMAX_080 is
                // shown as "80%".
                if (globals.StopAt == CsmStopAt.None)
			    {
                    // None is shown as a text, not as a percentage.
                    stopAt = Properties.ReportContent.NoCancelText;
			    }
                else if (globals.StopAt == CsmStopAt.VMAX_080)
                {
                    stopAt = "80%";
                }
                else if (globals.StopAt == CsmStopAt.VMAX_050)
                {
                    stopAt = "50%";
                }
                // The last table always has three rows: roof normalization, conversion factor and
                // stop value.
                tData.Add(new HelpData(stopAt, Properties.ReportContent.CancelValues));
                AddTableCaption(Properties.ReportContent.Berechnungsoptionen);
                tRap = new reportGeneration.TableReport();
                tRap.SetData(tData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.spectInfoDefinition);
                tRap.CreateTable();
                AddSubreport(tRap);
                
                
          

            }
            catch (Exception ex)
            {
            }
        }
        #region XtraReport stuff
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call and only when it exists;
            // base.Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called last, so the base report is released after the designer container.
            base.Dispose(disposing);
        }
        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 50F;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_CalcSettings
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail,            
                                                       this.TopMargin,
                                                       this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();


        }
        #endregion
        #endregion
    }
}
