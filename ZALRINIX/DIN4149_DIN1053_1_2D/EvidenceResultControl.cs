/*
 * Shows the per-floor masonry wall check results of a building for an earthquake load case and,
 * when the building has wind, for a second load case. The constructor stores the building and
 * norm, lists one entry per floor in seven combo boxes and hands the building to the failed-walls
 * paint control. It then selects the first floor in each combo, which raises the
 * SelectedIndexChanged handlers that fill the bound tables, and it builds a summary label from the
 * walls' evidence flags. Each table handler clears one DataTable and adds one row per supporting
 * common-masonry wall: stress, limit and utilisation ratio. The NodeCellStyle handlers colour that
 * ratio green or red. Exceptions in every member are caught and dropped.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZALRINIX
{
	public partial class EvidenceResultControl : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Building whose floors and walls supply every value shown. It is set only by the
		/// parameterized constructor, and the handlers index its floors by combo position.
		/// </summary>
		private Building b;
		/// <summary>
		/// Cast to DIN4149_DIN1053_1_2D by the table handlers to read Globals.Gamma_M_EQ and
		/// Gamma_M_Wind, which divide the resistance in the ratio columns.
		/// </summary>
		private Norm norm;
		/// <summary>
		/// Builds and scales the layout only. b and norm stay null, so any table handler that runs
		/// afterwards fails on b.floors and its catch swallows the error.
		/// </summary>
		public EvidenceResultControl()
		{
			InitializeComponent();
			Global.SetScale(this);
		}

		/// <summary>
		/// descEQ and descWind are the format arguments for the summary lines. elemSize goes to the
		/// paint control. useTorsionFactor decides whether the torsion note may appear.
		/// </summary>
		public EvidenceResultControl(Norm norm, Building b, Options options, string descEQ, string descWind, int elemSize, bool useTorsionFactor)
		{
			InitializeComponent();
			Global.SetScale(this);

			try
			{
				// The fields must be assigned before the SelectedIndex settings below, because
				// those settings run the handlers that read b and norm.
				this.b = b;
				this.norm = norm;

				//Treeeditors o.g. leeren
				this.comboBoxEditFailedFloor.Properties.Items.Clear();
				this.comboBoxEditEqNormalForceBottom.Properties.Items.Clear();
				this.comboBoxEditEqNormalForceMiddle.Properties.Items.Clear();
				this.comboBoxEditEqShearForce.Properties.Items.Clear();
				this.comboBoxEditWindNormalForceBottom.Properties.Items.Clear();
				this.comboBoxEditWindNormalForceMiddle.Properties.Items.Clear();
				this.comboBoxEditWindShearForce.Properties.Items.Clear();

				//*** Treecontrols füllen
				for (int i = 0; i < b.floors.Count; i++)
				{
					// Item i reads "Stockwerk i+1", so combo index i maps straight to b.floors[i];
					// for example the first entry, "Stockwerk 1", is floor index 0.
					this.comboBoxEditFailedFloor.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
					this.comboBoxEditEqNormalForceBottom.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
					this.comboBoxEditEqNormalForceMiddle.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
					this.comboBoxEditEqShearForce.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
					this.comboBoxEditWindNormalForceBottom.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
					this.comboBoxEditWindNormalForceMiddle.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
					this.comboBoxEditWindShearForce.Properties.Items.Add("Stockwerk " + (i + 1).ToString());
				}

				//Wände
				this.failedWallsPaintControl1.InitControlVals(b, options, elemSize, true);

				//Erste Tab-Einträge selektieren
				this.comboBoxEditFailedFloor.SelectedIndex = 0;
				// Selecting index 0 in each combo fills that combo's table for the first floor.
				// The wind tables are filled here even when the wind tab is hidden further down.
				this.comboBoxEditEqNormalForceBottom.SelectedIndex = 0;
				this.comboBoxEditEqNormalForceMiddle.SelectedIndex = 0;
				this.comboBoxEditEqShearForce.SelectedIndex = 0;
				this.comboBoxEditWindNormalForceBottom.SelectedIndex = 0;
				this.comboBoxEditWindNormalForceMiddle.SelectedIndex = 0;
				this.comboBoxEditWindShearForce.SelectedIndex = 0;

				//Ergebnis
				if (useTorsionFactor)
					this.torsionNote.Visible = !((BuildingDINcomp_base)b).TorsionCondFulfilled;
				else
					this.torsionNote.Visible = false;

				// These flags are ORed over all evidences of all floors, so a single unmet
				// evidence anywhere marks the whole load case as failed.
				bool EQfailed = false;
				bool Winfailed = false;

				// Only supporting walls of MaterialCommonMasonry are checked. An evidence whose id
				// contains "Wind" counts toward the wind flag and any other counts toward the
				// earthquake flag. For example, one wall with an unmet "Wind…" evidence and all
				// others met gives Winfailed true and EQfailed false.
				foreach (Floor floor in b.floors)
					foreach (Wall wa in floor.walls)
						if (wa.IsSupporting && wa.Material is MaterialCommonMasonry)
							foreach (EvidenceStatus e in (wa.CalcVals as DINCompSpecifics_Wall).wallEvidences)
								if (e.evidenceId.Contains("Wind"))
									Winfailed |= !e.provided;
								else
									EQfailed |= !e.provided;

				// The earthquake line is always written first. The wind line is appended after a
				// CRLF only when wind is given.
				if (EQfailed)
					this.labelControlEvidenceResult.Text = "- " + string.Format(ZALRINIX.Properties.Text_DIN1053_1_2D.EvidenceResultCtrl_ResultTextEQ_fehlgeschlagen, descEQ);
				else
					this.labelControlEvidenceResult.Text = "- " + string.Format(ZALRINIX.Properties.Text_DIN1053_1_2D.EvidenceResultCtrl_ResultTextEQ_erfolgreich, descEQ);

				// WindGiven controls both the visibility of the wind tab page and whether the
				// second summary line appears.
				if (b.WindGiven)
				{
					this.xtraTabPageWindEvidence.PageVisible = true;
					if (Winfailed)
						this.labelControlEvidenceResult.Text += "\r\n- " + string.Format(ZALRINIX.Properties.Text_DIN1053_1_2D.EvidenceResultCtrl_ResultTextWind_fehlgeschlagen, descWind);
					else
						this.labelControlEvidenceResult.Text += "\r\n- " + string.Format(ZALRINIX.Properties.Text_DIN1053_1_2D.EvidenceResultCtrl_ResultTextWind_erfolgreich, descWind);
				}
				else
				{
					this.xtraTabPageWindEvidence.PageVisible = false;
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Passes the chosen floor index to the paint control. An index of -1, meaning nothing is
		/// selected, leaves the current floor unchanged.
		/// </summary>
		private void comboBoxEditFailedFloor_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//Ausgewählter Stockwerk-index
				int floorIndex = this.comboBoxEditFailedFloor.SelectedIndex;
				if (floorIndex > -1)
				{
					this.failedWallsPaintControl1.CurFloor = floorIndex;
				}
			}
			catch { }
		}

		/// <summary>
		/// Rebuilds the earthquake "NormalForceBottom" table for the chosen floor. Tables[0] is
		/// that table because dataSetEqResults adds dataTable1, dataTable2 and dataTable3 in that
		/// order.
		/// </summary>
		private void comboBoxEditEqNormalForceBottom_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//Ausgewählter Stockwerk-index
				int floorIndex = this.comboBoxEditEqNormalForceBottom.SelectedIndex;
				if (floorIndex > -1)
				{
					// BeginUpdate and EndUpdate bracket the clear and refill so the bound tree
					// list redraws once. If an exception occurs in between, EndUpdate is skipped.
					this.treeListEqNormalForceBottom.BeginUpdate();

					this.dataSetEqResults.Tables[0].Clear();
					foreach (Wall wa in b.floors[floorIndex].walls)
					{
						if (wa.IsSupporting && wa.Material is MaterialCommonMasonry)
						{
							// The row values follow the table's column order: Wall, max_sigma,
							// beta_R, Column1. The in-plane eccentricity limit is Length/100/18;
							// for example, Length 360 gives a limit of 0.2. Within the limit,
							// ratio = σ/(βR/γ). Beyond it, the resistance is raised by 1.33: with
							// σ 1000, βR 3000 and γ 1.5, that gives 0.5 within the limit and about
							// 0.376 beyond it.
							DIN1053_1_Specifics_Wall sp = wa.CalcVals as DIN1053_1_Specifics_Wall;
							//Regul Exzentrizität ?
							if (sp.EvidNormalForceFoot.Excentricity_WallDir <= wa.Length / 100.0 / 18.0)
							{
								// A non-positive stress writes NaN into both the stress and the
								// ratio cells. Because NaN fails both range comparisons in the
								// cell-style handler, that ratio cell is coloured red.
								if (sp.EvidNormalForceFoot.Stress_Total_NF_Evid <= 0.0)
								{
									this.dataSetEqResults.Tables[0].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
								}
								else
								{
									this.dataSetEqResults.Tables[0].Rows.Add("Wand " + wa.NameText, sp.EvidNormalForceFoot.Stress_Total_NF_Evid,
										sp.beta_R, sp.EvidNormalForceFoot.Stress_Total_NF_Evid / (sp.beta_R / ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_EQ));
								}
							}
							else
							{
								if (sp.EvidNormalForceFoot.Stress_Total_NF_Evid <= 0.0)
								{
									this.dataSetEqResults.Tables[0].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
								}
								else
								{
									this.dataSetEqResults.Tables[0].Rows.Add("Wand " + wa.NameText, sp.EvidNormalForceFoot.Stress_Total_NF_Evid,
										sp.beta_R, sp.EvidNormalForceFoot.Stress_Total_NF_Evid / (1.33 * sp.beta_R / ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_EQ));
								}
							}
						}
					}
					this.treeListEqNormalForceBottom.EndUpdate();
				}
			}
			catch { }
		}

		/// <summary>
		/// Same scheme as the bottom table, but it uses EvidNormalForceMiddle and writes to
		/// Tables[1] "NormalForceMiddle", whose columns are positionally max_sigma_middle and
		/// beta_r_middle.
		/// </summary>
		private void comboBoxEditEqNormalForceMiddle_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//Ausgewählter Stockwerk-index
				int floorIndex = this.comboBoxEditEqNormalForceMiddle.SelectedIndex;
				if (floorIndex > -1)
				{
					this.treeListEqNormalForceMiddle.BeginUpdate();
					this.dataSetEqResults.Tables[1].Clear();
					foreach (Wall wa in b.floors[floorIndex].walls)
					{
						if (wa.IsSupporting && wa.Material is MaterialCommonMasonry)
						{
							DIN1053_1_Specifics_Wall sp = wa.CalcVals as DIN1053_1_Specifics_Wall;

							// The unfactored resistance applies only when both eccentricities are
							// within their limits: in-plane Length/100/18 and out-of-plane
							// Width/1000/18. For example, Width 240 gives an out-of-plane limit of
							// about 0.0133. Exceeding either limit selects the 1.33 branch.
							DIN1053_1_Specifics_Wall.EvidVals nfmiddle = sp.EvidNormalForceMiddle;
							//Regul Exzentrizität
							if (nfmiddle.Excentricity_WallDir <= wa.Length / 100.0 / 18.0 && nfmiddle.Excentricity_OutDir <= wa.Width / 1000.0 / 18.0)
							{
								if (sp.EvidNormalForceMiddle.Stress_Total_NF_Evid <= 0.0)
								{
									this.dataSetEqResults.Tables[1].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
								}
								else
								{
									this.dataSetEqResults.Tables[1].Rows.Add("Wand " + wa.NameText, sp.EvidNormalForceMiddle.Stress_Total_NF_Evid,
										sp.beta_R, sp.EvidNormalForceMiddle.Stress_Total_NF_Evid / (sp.beta_R / ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_EQ));
								}
							}
							else
							{
								if (sp.EvidNormalForceMiddle.Stress_Total_NF_Evid <= 0.0)
								{
									this.dataSetEqResults.Tables[1].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
								}
								else
								{
									this.dataSetEqResults.Tables[1].Rows.Add("Wand " + wa.NameText, sp.EvidNormalForceMiddle.Stress_Total_NF_Evid,
										sp.beta_R, sp.EvidNormalForceMiddle.Stress_Total_NF_Evid / (1.33 * sp.beta_R / ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_EQ));
								}
							}
						}
					}
					this.treeListEqNormalForceMiddle.EndUpdate();
				}
			}
			catch { }
		}

		/// <summary>
		/// Fills Tables[2] "ShearForce" with τ, max τ and ratio = γ·τ/maxτ. There is no
		/// eccentricity branch here; for example, τ 50, max τ 100 and γ 1.5 give 0.75. A
		/// non-positive τ yields NaN in the τ and ratio cells.
		/// </summary>
		private void comboBoxEditEqShearForce_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//Ausgewählter Stockwerk-index
				int floorIndex = this.comboBoxEditEqShearForce.SelectedIndex;
				if (floorIndex > -1)
				{
					this.treeListEqShearForce.BeginUpdate();
					this.dataSetEqResults.Tables[2].Clear();
					foreach (Wall wa in b.floors[floorIndex].walls)
					{
						if (wa.IsSupporting && wa.Material is MaterialCommonMasonry)
						{
							DIN1053_1_Specifics_Wall sp = wa.CalcVals as DIN1053_1_Specifics_Wall;
							if (sp.EvidShearForceFoot.Stress_ShearForce <= 0.0)
							{
								this.dataSetEqResults.Tables[2].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
							}
							else
							{
								this.dataSetEqResults.Tables[2].Rows.Add("Wand " + wa.NameText, sp.EvidShearForceFoot.Stress_ShearForce,
									sp.EvidShearForceFoot.MaxStress_ShearForce, ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_EQ * sp.EvidShearForceFoot.Stress_ShearForce / sp.EvidShearForceFoot.MaxStress_ShearForce);
							}
						}
					}
					this.treeListEqShearForce.EndUpdate();
				}
			}
			catch { }
		}

		/// <summary>
		/// Colours only the Nachweis column (treeListColumn7, bound to Column1): green for ratios
		/// from 0 to 1 inclusive, red otherwise. For example, 1.0 is green and 1.01 is red.
		/// </summary>
		private void treeListEqNormalForceBottom_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			try
			{
				if (e.Column == this.treeListColumn7)
				{
					if ((double)e.Node.GetValue(e.Column) >= 0.0 && (double)e.Node.GetValue(e.Column) <= 1.0)
					{
						e.Appearance.BackColor = Color.Green;
					}
					else
					{
						e.Appearance.BackColor = Color.Red;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Same green/red rule as above, applied to treeListColumn1, the ratio column of the
		/// earthquake middle table.
		/// </summary>
		private void treeListEqNormalForceMiddle_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			try
			{
				if (e.Column == this.treeListColumn1)
				{
					if ((double)e.Node.GetValue(e.Column) >= 0.0 && (double)e.Node.GetValue(e.Column) <= 1.0)
					{
						e.Appearance.BackColor = Color.Green;
					}
					else
					{
						e.Appearance.BackColor = Color.Red;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Same green/red rule as above, applied to treeListColumn9, the ratio column of the
		/// earthquake shear table.
		/// </summary>
		private void treeListEqShearForce_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			try
			{
				if (e.Column == this.treeListColumn9)
				{
					if ((double)e.Node.GetValue(e.Column) >= 0.0 && (double)e.Node.GetValue(e.Column) <= 1.0)
					{
						e.Appearance.BackColor = Color.Green;
					}
					else
					{
						e.Appearance.BackColor = Color.Red;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Same green/red rule as above, applied to treeListColumn13 of the wind bottom table.
		/// </summary>
		private void treeListWindNormalForceBottom_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			try
			{
				if (e.Column == this.treeListColumn13)
				{
					if ((double)e.Node.GetValue(e.Column) >= 0.0 && (double)e.Node.GetValue(e.Column) <= 1.0)
					{
						e.Appearance.BackColor = Color.Green;
					}
					else
					{
						e.Appearance.BackColor = Color.Red;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Same green/red rule as above, applied to treeListColumn17 of the wind middle table.
		/// </summary>
		private void treeListWindNormalForceMiddle_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			try
			{
				if (e.Column == this.treeListColumn17)
				{
					if ((double)e.Node.GetValue(e.Column) >= 0.0 && (double)e.Node.GetValue(e.Column) <= 1.0)
					{
						e.Appearance.BackColor = Color.Green;
					}
					else
					{
						e.Appearance.BackColor = Color.Red;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Same green/red rule as above, applied to treeListColumn21 of the wind shear table.
		/// </summary>
		private void treeListWindShearForce_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
		{
			try
			{
				if (e.Column == this.treeListColumn21)
				{
					if ((double)e.Node.GetValue(e.Column) >= 0.0 && (double)e.Node.GetValue(e.Column) <= 1.0)
					{
						e.Appearance.BackColor = Color.Green;
					}
					else
					{
						e.Appearance.BackColor = Color.Red;
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Mirrors the earthquake bottom handler but reads EvidNormalForceFoot_Wind, divides by
		/// Gamma_M_Wind and writes to dataSetWindResults.Tables[0].
		/// </summary>
		private void comboBoxEditWindNormalForceBottom_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//Ausgewählter Stockwerk-index
				int floorIndex = this.comboBoxEditWindNormalForceBottom.SelectedIndex;
				if (floorIndex > -1)
				{
					this.treeListWindNormalForceBottom.BeginUpdate();

					this.dataSetWindResults.Tables[0].Clear();
					foreach (Wall wa in b.floors[floorIndex].walls)
					{
						if (wa.IsSupporting && wa.Material is MaterialCommonMasonry)
						{
							DIN1053_1_Specifics_Wall sp = wa.CalcVals as DIN1053_1_Specifics_Wall;
							if (sp.EvidNormalForceFoot_Wind.Excentricity_WallDir <= wa.Length / 100.0 / 18.0) //Regul Exzentrizität 
							{
								if (sp.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid <= 0.0)
								{
									this.dataSetWindResults.Tables[0].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
								}
								else
								{
									this.dataSetWindResults.Tables[0].Rows.Add("Wand " + wa.NameText, sp.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid,
										sp.beta_R, sp.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid / (sp.beta_R / ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_Wind));
								}
							}
							else
							{
								if (sp.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid <= 0.0)
								{
									this.dataSetWindResults.Tables[0].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
								}
								else
								{
									this.dataSetWindResults.Tables[0].Rows.Add("Wand " + wa.NameText, sp.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid,
										sp.beta_R, sp.EvidNormalForceFoot_Wind.Stress_Total_NF_Evid / (1.33 * sp.beta_R / ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_Wind));
								}
							}
						}
					}
					this.treeListWindNormalForceBottom.EndUpdate();
				}
			}
			catch { }
		}

		/// <summary>
		/// Mirrors the earthquake middle handler with EvidNormalForceMiddle_Wind and Gamma_M_Wind.
		/// Both eccentricity limits must hold for the unfactored branch.
		/// </summary>
		private void comboBoxEditWindNormalForceMiddle_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//Ausgewählter Stockwerk-index
				int floorIndex = this.comboBoxEditWindNormalForceMiddle.SelectedIndex;
				if (floorIndex > -1)
				{
					this.treeListWindNormalForceMiddle.BeginUpdate();
					this.dataSetWindResults.Tables[1].Clear();
					foreach (Wall wa in b.floors[floorIndex].walls)
					{
						if (wa.IsSupporting && wa.Material is MaterialCommonMasonry)
						{
							DIN1053_1_Specifics_Wall sp = wa.CalcVals as DIN1053_1_Specifics_Wall;

							DIN1053_1_Specifics_Wall.EvidVals nfmiddle = sp.EvidNormalForceMiddle_Wind;
							if (nfmiddle.Excentricity_WallDir <= wa.Length / 100.0 / 18.0	//Regul Exzentrizität 
								&& nfmiddle.Excentricity_OutDir <= wa.Width / 1000.0 / 18.0)
							{
								if (sp.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid <= 0.0)
								{
									this.dataSetWindResults.Tables[1].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
								}
								else
								{
									this.dataSetWindResults.Tables[1].Rows.Add("Wand " + wa.NameText, sp.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid,
										sp.beta_R, sp.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid / (sp.beta_R / ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_Wind));
								}
							}
							else
							{
								if (sp.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid <= 0.0)
								{
									this.dataSetWindResults.Tables[1].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
								}
								else
								{
									this.dataSetWindResults.Tables[1].Rows.Add("Wand " + wa.NameText, sp.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid,
										sp.beta_R, sp.EvidNormalForceMiddle_Wind.Stress_Total_NF_Evid / (1.33 * sp.beta_R / ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_Wind));
								}
							}
						}
					}
					this.treeListWindNormalForceMiddle.EndUpdate();
				}
			}
			catch { }
		}

		/// <summary>
		/// Mirrors the earthquake shear handler with EvidShearForceFoot_Wind, so ratio =
		/// Gamma_M_Wind·τ/maxτ, written to dataSetWindResults.Tables[2].
		/// </summary>
		private void comboBoxEditWindShearForce_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//Ausgewählter Stockwerk-index
				int floorIndex = this.comboBoxEditWindShearForce.SelectedIndex;
				if (floorIndex > -1)
				{
					this.treeListWindShearForce.BeginUpdate();
					this.dataSetWindResults.Tables[2].Clear();
					foreach (Wall wa in b.floors[floorIndex].walls)
					{
						if (wa.IsSupporting && wa.Material is MaterialCommonMasonry)
						{
							DIN1053_1_Specifics_Wall sp = wa.CalcVals as DIN1053_1_Specifics_Wall;
							if (sp.EvidShearForceFoot_Wind.Stress_ShearForce <= 0.0)
							{
								this.dataSetWindResults.Tables[2].Rows.Add("Wand " + wa.NameText, double.NaN, sp.beta_R, double.NaN);
							}
							else
							{
								this.dataSetWindResults.Tables[2].Rows.Add("Wand " + wa.NameText, sp.EvidShearForceFoot_Wind.Stress_ShearForce,
									sp.EvidShearForceFoot_Wind.MaxStress_ShearForce, ((DIN4149_DIN1053_1_2D)this.norm).Globals.Gamma_M_Wind * sp.EvidShearForceFoot_Wind.Stress_ShearForce / sp.EvidShearForceFoot_Wind.MaxStress_ShearForce);
							}
						}
					}
					this.treeListWindShearForce.EndUpdate();
				}
			}
			catch { }
		}
	}
}
