/*
 * Builds the load pages: a table of vertical slab loads per floor, and two tables of storey wind
 * forces for the positive and the negative directions. Both methods add a chapter header and
 * bookmark, then collect TableData rows from the floors in list order. The rows go with a table
 * definition to a TableReport, which is added as a subreport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using reportGeneration;

namespace ZALRINIX
{
	public class CustomReport_Loads : ReportDinA4
	{

		private CustomReport cr;
		private System.ComponentModel.IContainer components;

		//----------------------------------------------------------------------
		#region【Konstruktoren】
		//----------------------------------------------------------------------

		public CustomReport_Loads()
		{
			InitializeComponent();
		}

		public CustomReport_Loads(CustomReport cr)
		{
			InitializeComponent();
			this.cr = cr;
		}

		#endregion

		//----------------------------------------------------------------------
		#region【Datenfuellmethoden】
		//----------------------------------------------------------------------
		public void FillLoads(BuildingDINfe b)
		{
			try
			{
				AddChapterHeader(ZALRINIX.Properties.ReportCaption.vertikale_Lasten);
				SetLastBookmark();

				List<reportGeneration.TableData> data = new List<reportGeneration.TableData>();
				// Floor numbers are the one-based positions returned by IndexOf.
				foreach (ZALRINIX.Floor eg in b.floors)
				{
					MaterialSlab material = eg.slab.Material;
					// For a roof slab, the roof self weight is added to the second self weight and
					// the second live load columns are filled. Other slabs get 0.0 for the second
					// live load, its coefficient and psi_0_2.
					if (material is MaterialSlab_roof)
					{
						double roofSelfWeight = ((MaterialSlab_roof)material).RoofSelfWeight;
						data.Add(new SlabLoads(b.floors.IndexOf(eg) + 1, material.SelfWeight1, material.SelfWeight2 + roofSelfWeight, material.LiveLoad1, material.CombinationCoefficient1, material.psi_0_1, material.LiveLoad2, material.CombinationCoefficient2, material.psi_0_2));
					}
					else
						data.Add(new SlabLoads(b.floors.IndexOf(eg) + 1, material.SelfWeight1, material.SelfWeight2, material.LiveLoad1, material.CombinationCoefficient1, material.psi_0_1, 0.0, 0.0, 0.0));
				}

				reportGeneration.TableReport tr = new reportGeneration.TableReport();
				tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", ZALRINIX.TableDefinition.slabLoadsDefinition);
				tr.CreateTable();
				AddSubreport(tr);
			}
			catch (Exception ex)
			{
			}
		}

		public void FillFloorForcesWind(BuildingDINfe building)
		{
			try
			{
				AddChapterHeader(ZALRINIX.Properties.ReportCaption.Windlasten);
				SetLastBookmark();
				List<TableData> posdata = new List<TableData>();
				List<TableData> negdata = new List<TableData>();

				// Running sums for the Σ rows; tfxn and tfyn add up whichever values go into the
				// negative table.
				double tfx = 0.0, tfy = 0.0, tfxn = 0.0, tfyn = 0.0;

				foreach (ZALRINIX.Floor f in building.floors)
				{
					posdata.Add(new WindForcesData(string.Format("{0}", building.floors.IndexOf(f) + 1), f.WindForceX, f.WindTorsionFactorX, f.WindForceY, f.WindTorsionFactorY));

					tfx += (double)(f.WindForceX);
					tfy += (double)(f.WindForceY);

					// Without negative wind loads, the negative table repeats the positive forces
					// and torsion factors, so both tables and their sums are equal.
					if (building.UseNegativeWindLoads)
					{
						negdata.Add(new WindForcesData(string.Format("{0}", building.floors.IndexOf(f) + 1), f.WindForceXNeg, f.WindTorsionFactorXNeg, f.WindForceYNeg, f.WindTorsionFactorYNeg));

						tfxn += (double)(f.WindForceXNeg);
						tfyn += (double)(f.WindForceYNeg);
					}
					else
					{
						negdata.Add(new WindForcesData(string.Format("{0}", building.floors.IndexOf(f) + 1), f.WindForceX, f.WindTorsionFactorX, f.WindForceY, f.WindTorsionFactorY));

						tfxn += (double)(f.WindForceX);
						tfyn += (double)(f.WindForceY);
					}
				}
				// Sum rows carry 0.0 as torsion factor. For example, x forces of 10 and 12 give a
				// Σ of 22.
				posdata.Add(new WindForcesData("Σ", (double)tfx, 0.0, (double)tfy, 0.0));
				negdata.Add(new WindForcesData("Σ", (double)tfxn, 0.0, (double)tfyn, 0.0));

				// Extra header row: an empty first group, then one group per direction, passed
				// with 1, 2 and 2.
				var additionalRows = new List<reportGeneration.ColDesc>();
				additionalRows.Add(new reportGeneration.ColDesc("", 1));
				additionalRows.Add(new reportGeneration.ColDesc("Positve x-Richtung", 2));
				additionalRows.Add(new reportGeneration.ColDesc("Positive y-Richtung", 2));
				TableReport tr = new TableReport();
				tr.SetData(posdata, "tableStyleGrayWhiteBorderUnitRow", ZALRINIX.TableDefinition.windForcesDefinition_3D, additionalRows);
				tr.CreateTable();
				AddSubreport(tr);

				// The list is rebuilt for the second table with the negative direction labels,
				// while the same table definition is reused.
				additionalRows = new List<reportGeneration.ColDesc>();
				additionalRows.Add(new reportGeneration.ColDesc("", 1));
				additionalRows.Add(new reportGeneration.ColDesc("Negative x-Richtung", 2));
				additionalRows.Add(new reportGeneration.ColDesc("Negative y-Richtung", 2));
				tr = new TableReport();
				tr.SetData(negdata, "tableStyleGrayWhiteBorderUnitRow", ZALRINIX.TableDefinition.windForcesDefinition_3D, additionalRows);
				tr.CreateTable();
				AddSubreport(tr);
			}
			catch (Exception ex)
			{
			}
		}



		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Loads));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_Loads
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
			this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
			this.Version = "17.2";
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
