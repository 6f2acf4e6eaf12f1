/*
 * Summarises the earthquake checks of a building floor by floor. For each supporting DIN EN
 * masonry wall it collects the labels of checks that were run but not satisfied. It then adds a
 * row with the wall and that list, and one captioned table per floor. A single flag, shared across
 * all floors, records whether any listed check failed and chooses the closing heading. Any
 * exception stops the section and writes its message as text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class CustomReport_EvidenceResult : ReportDinA4
    {
        private IContainer components;

        public CustomReport_EvidenceResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one table per floor of failed checks per supporting masonry wall, followed by an
        /// overall passed or failed heading.
        /// </summary>
        public void FillResultTable(Building b, Options opts)
        {
            // An exception ends the remaining floors and the closing heading, and its message is
            // added as text instead.
            try
            {
                AddPageHeader("Zusammenfassung LF Erdbeben");
                SetLastBookmark();

                List<TableData> tData = new List<TableData>();

                bool failed = false;
                // floorCount counts from 1 in list order and is used only for the caption, so the
                // third floor is captioned with 3.
                int floorCount = 0;
                foreach (Floor f in b.floors)
                {
                    floorCount++;

                    // The list is reused across floors, so it is cleared before each floor's rows
                    // are collected.
                    tData.Clear();
                    foreach (Wall w in f.walls)
                    {
                        // Cast with as, but used only inside the masonry filter below.
                        DIN_EN_CompSpecifics_Wall wVals = w.CalcVals as DIN_EN_CompSpecifics_Wall;
                        // For a masonry wall whose CalcVals is not of this type, wVals is null,
                        // and reading wallEvidences then throws, which ends the section through
                        // the catch.
                        if (w.IsSupporting && (w.Material is MaterialCommonMasonryDIN_EN))
                        {
                            List<object> l = new List<object>();
                            l.Add(w.NameText);
                            l.Add(Basics.GetMaterialColor(opts.wallColors, ((MType)w.Material).Id));

                            string interestingValues = "";
                            // Each failed check appends its label and ", " in the order of
                            // wallEvidences; a failed foot normal force and bed joint give
                            // "Normalkraft unten, Lagerfuge, ".
                            foreach (EvidenceStatus stat in wVals.wallEvidences)
                            {
                                // Only checks that were run but not satisfied are counted; checks
                                // that were never run are not reported as failures.
                                if (stat.accomplished && !stat.provided)
                                {
                                    // Ids are compared with ordinal, case-sensitive string
                                    // equality, and only these six ids add a label or set failed.
                                    if (stat.evidenceId == "NormalForceFootEq")
                                    {
                                        interestingValues += "Normalkraft unten, ";
                                        failed = true;
                                    }
                                    else if (stat.evidenceId == "NormalForceMiddleEq")
                                    {
                                        interestingValues += "Normalkraft Mitte, ";
                                        failed = true;
                                    }
                                    else if (stat.evidenceId == "ShearForceFootEq")
                                    {
                                        interestingValues += "Querkraft unten, ";
                                        failed = true;
                                    }
                                    else if (stat.evidenceId == "EdgeStrainFootEq")
                                    {
                                        interestingValues += "Randdehnung unten, ";
                                        failed = true;
                                    }
                                    else if (stat.evidenceId == "EdgeStrainMiddleEq")
                                    {
                                        interestingValues += "Randdehnung Mitte, ";
                                        failed = true;
                                    }
                                    else if (stat.evidenceId == "ShearForceMiddleEqFuge")
                                    {
                                        interestingValues += "Lagerfuge, ";
                                        failed = true;
                                    }
                                }
                            }
                            // Walls without listed failures show "keine"; otherwise the trailing
                            // ", " is cut, so "Lagerfuge, " becomes "Lagerfuge".
                            if (interestingValues == "")
                            {
                                interestingValues = "keine";
                            }
                            else
                            {
                                interestingValues = interestingValues.Substring(0, interestingValues.Length - 2);
                            }
                            // Every qualifying wall gets a row, so walls that passed still appear
                            // with "keine".
                            tData.Add(new WallEvidenceData(w, opts.wallColors, interestingValues));
                        }
                    }

                    // A caption and table are added for every floor, even when no wall qualified
                    // and the table is empty.
                    AddTableCaption(string.Format(Text_Common.FormatString_Floor_with_number, floorCount));

                    TableReport report = new TableReport();
                    report.SetData(tData, "tableStyleGrayWhiteBorder", TableDefinition.evidenceResultDefinition);
                    report.CreateTable();
                    // Tables are appended in floor order, and the closing heading is added only
                    // after the last one.
                    base.AddSubreport(report);
                }

                // Failure IDs not in the list above neither appear in the tables nor change this
                // heading.
                if (failed)
                {
                    AddSectionHeader(Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceFailed_Msg);
                }
                else
                {
                    AddSectionHeader(Text_DIN_EN_1998_DIN_EN_1996_2D.EvidenceCompleted_Msg);
                }

            }
            catch (Exception ex) { AddText(ex.Message); }
        }

        /// <summary>
        /// The container is disposed only when disposing is true and it was set; base disposal
        /// always follows.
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 50F;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport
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
