/*
 * Runs a two-dimensional pushover check of wall buildings by the capacity spectrum method, and
 * derives N2-style target displacements from the same curves. doCalc prepares each floor on the UI
 * thread: it checks the materials, computes the wall stiffnesses and eccentricities, starts
 * CalcThread and pumps messages until the thread ends. The worker fills a fresh CSM object in a
 * fixed order: mass distribution, capacity curves, equivalent floor masses, analysis, damped
 * demand spectra with their intersections, and the governing performance point. That CSM object,
 * the output dialog and ComputationalEvidenceDone are the state shared between a run, the result
 * control, getTextResults with its batch variation in VarySpect, and the report page builders.
 * Settings come from the nested globals class, which InitNorm loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using ZenmeRia;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
	/// <summary>
	/// Norm module built on the DIN EN 1998 NA DE basics. Its overrides supply the calculation
	/// entry points, the building tree values for the earthquake data, the wall, slab and support
	/// materials offered, and the report chapters. All result views read the csm field left by the
	/// last run.
	/// </summary>
	public class DIN1998_DIN1996_CSM : DIN_EN_1998_NA_DE_basics
	{
		#region Felder
		private bool _isDebug;

		private masonryDataSet masDataSet;

		private masonryDataSetTableAdapters.MWTypenTableAdapter masTableAdapter;

		/// <summary>
		/// Dialog of the current run. doCalc assigns it before anything is written to it, and Msg
		/// does nothing while it is null.
		/// </summary>
		private OutputDialog outputDialog;

		/// <summary>
		/// Analysis object of the last run. CalcThread replaces it at its start, so a new run drops
		/// the earlier curves. A cancelled run can leave it partly filled, which is why the result
		/// control and the result chapters check ComputationalEvidenceDone first.
		/// </summary>
		public CSM csm;

		/// <summary>
		/// Null until the first doCalc, which sets a one-entry array. EvidenceDescription returns
		/// it as it is.
		/// </summary>
		private string[] _evidDescr;

		/// <summary>
		/// Cleared at the start of every doCalc and set to true only after the worker thread ends
		/// without a cancel. giveResultControl and the report chapter list depend on it.
		/// </summary>
		private bool _computationalEvidenceDone;
		#endregion

		#region privateClasses
		/// <summary>
		/// Settings of this norm. loadGlobalSettings in InitNorm creates the object from the user's
		/// ini.xml file, and the Globals property casts the base settings object to this type.
		/// CalcThread copies most values into the CSM object before the analysis, so a change takes
		/// effect at the next run. The copy constructor copies each field of this class after
		/// base(orig) has copied the inherited ones.
		/// </summary>
		public class DIN_1998_DIN_1996_CSM_globals : Norm.NormGlobals
		{
			/// <summary>
			/// Passed to csm.GetCurves together with CharValueFactor.
			/// </summary>
			protected DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType _einspanngradCalcType;

			/// <summary>
			/// Gets 1.2 from this initializer, and the parameterless constructor leaves it there.
			/// CalcThread hands it to csm.GetCurves.
			/// </summary>
			protected double _charValueFactor = 1.2;

			private bool _debugMode;

			/// <summary>
			/// Copied into csm.dampMode. The field below goes to csm.dampModeReinforced, and both
			/// start as linear.
			/// </summary>
			private DampingMode _dampMode;

			private DampingMode _dampModeReinforced;

			private bool _fixedDir;

			/// <summary>
			/// Becomes csm.startAngle at the start of a run. The setter keeps it between 0 and 179.
			/// </summary>
			private int _fixedDirAngle;

			private bool _multiEigenforms;

			private bool _eqDirCombi;

			/// <summary>
			/// Copied into csm.hystereticIndex, default 0.
			/// </summary>
			private int _hystereticIndex;

			/// <summary>
			/// Copied into csm.rotateStep, default 1.
			/// </summary>
			private int _angleStep;

			/// <summary>
			/// Copied into csm.calcType, default Calc2.
			/// </summary>
			private CsmCalcType _directionType;

			private MaterialNormType _materialNormType = MaterialNormType.DIN_EN_1996_Calibrated;

			/// <summary>
			/// When true, the later capacity sections are also intersected with the damped demand,
			/// and the Sd-to-displacement maps span every section. CalcCSMSpectrum, Calc_CSM_N2 and
			/// VarySpect all read it.
			/// </summary>
			private bool _extendPPCalculation;

			/// <summary>
			/// Only handed to the performance point report pages.
			/// </summary>
			private bool _showVerticalLines;

			/// <summary>
			/// Copied into csm.phiSZHeight, default Max.
			/// </summary>
			private PhiSZHeight _phiSZHeight;

			/// <summary>
			/// Weight used by Calc_CSM_N2 for dt_stern_michel and mu_n2_Michel. In single batch
			/// mode the building's Alpha_Custom replaces it.
			/// </summary>
			private double _alpha;

			/// <summary>
			/// Copied into csm.randomExc, default false.
			/// </summary>
			private bool _randExc;

			/// <summary>
			/// Copied into csm.stopAt, default StopAt_100.
			/// </summary>
			private CsmStopAt stopAt;

			/// <summary>
			/// Copied into csm.normRoof, default false.
			/// </summary>
			private bool normRoof;

			public DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType einspanngradCalcType
			{
				get
				{
					return _einspanngradCalcType;
				}
				set
				{
					_einspanngradCalcType = value;
				}
			}

			public double CharValueFactor
			{
				get
				{
					return _charValueFactor;
				}
				set
				{
					_charValueFactor = value;
				}
			}

			public bool DebugMode
			{
				get
				{
					return _debugMode;
				}
				set
				{
					_debugMode = value;
				}
			}

			public DampingMode DampMode
			{
				get
				{
					return _dampMode;
				}
				set
				{
					_dampMode = value;
				}
			}

			public DampingMode DampModeReinforced
			{
				get
				{
					return _dampModeReinforced;
				}
				set
				{
					_dampModeReinforced = value;
				}
			}

			public bool FixedDir
			{
				get
				{
					return _fixedDir;
				}
				set
				{
					_fixedDir = value;
				}
			}

			public int FixedDirAngle
			{
				get
				{
					return _fixedDirAngle;
				}
				set
				{
					_fixedDirAngle = value;
					// The angle is clamped to 0..179, because a direction and its opposite give
					// the same analysis.
					if (_fixedDirAngle < 0)
					{
						_fixedDirAngle = 0;
					}
					if (_fixedDirAngle >= 179)
					{
						_fixedDirAngle = 179;
					}
				}
			}

			public int AngleStep
			{
				get
				{
					return _angleStep;
				}
				set
				{
					_angleStep = value;
				}
			}

			public CsmCalcType DirectionType
			{
				get
				{
					return _directionType;
				}
				set
				{
					_directionType = value;
				}
			}

			public bool MultiEigenforms
			{
				get
				{
					return _multiEigenforms;
				}
				set
				{
					_multiEigenforms = value;
				}
			}

			public bool EqDirCombi
			{
				get
				{
					return _eqDirCombi;
				}
				set
				{
					_eqDirCombi = value;
				}
			}

			public int HystereticIndex
			{
				get
				{
					return _hystereticIndex;
				}
				set
				{
					_hystereticIndex = value;
				}
			}

			public bool ExtendPPCalculation
			{
				get
				{
					return _extendPPCalculation;
				}
				set
				{
					_extendPPCalculation = value;
				}
			}

			public bool ShowVerticalLines
			{
				get
				{
					return _showVerticalLines;
				}
				set
				{
					_showVerticalLines = value;
				}
			}

			public MaterialNormType MatNormType
			{
				get
				{
					return _materialNormType;
				}
				set
				{
					_materialNormType = value;
				}
			}

			public PhiSZHeight PhiHeight
			{
				get
				{
					return _phiSZHeight;
				}
				set
				{
					_phiSZHeight = value;
				}
			}

			public double Alpha
			{
				get
				{
					return _alpha;
				}
				set
				{
					_alpha = value;
				}
			}

			public bool RandomEx
			{
				get
				{
					return _randExc;
				}
				set
				{
					_randExc = value;
				}
			}

			public CsmStopAt StopAt
			{
				get
				{
					return stopAt;
				}
				set
				{
					stopAt = value;
				}
			}

			public bool NormRoof
			{
				get
				{
					return normRoof;
				}
				set
				{
					normRoof = value;
				}
			}

			/// <summary>
			/// Sets the defaults of a new settings object. _einspanngradCalcType,
			/// _extendPPCalculation and _showVerticalLines stay at their type defaults, and
			/// _charValueFactor stays at 1.2 from its initializer.
			/// </summary>
			public DIN_1998_DIN_1996_CSM_globals()
			{
				_debugMode = false;
				_dampMode = DampingMode.linear;
				_dampModeReinforced = DampingMode.linear;
				_fixedDir = false;
				_multiEigenforms = false;
				_eqDirCombi = false;
				_hystereticIndex = 0;
				_fixedDirAngle = 0;
				_angleStep = 1;
				_directionType = CsmCalcType.Calc2;
				_materialNormType = MaterialNormType.DIN_EN_1996_Calibrated;
				_phiSZHeight = PhiSZHeight.Max;
				_alpha = 0.0;
				_randExc = false;
				stopAt = CsmStopAt.StopAt_100;
				normRoof = false;
			}

			public DIN_1998_DIN_1996_CSM_globals(DIN_1998_DIN_1996_CSM_globals orig)
				: base(orig)
			{
				_debugMode = orig._debugMode;
				_dampMode = orig._dampMode;
				_dampModeReinforced = orig._dampModeReinforced;
				_fixedDir = orig._fixedDir;
				_multiEigenforms = orig._multiEigenforms;
				_eqDirCombi = orig._eqDirCombi;
				_hystereticIndex = orig._hystereticIndex;
				_fixedDirAngle = orig._fixedDirAngle;
				_angleStep = orig._angleStep;
				_directionType = orig._directionType;
				_extendPPCalculation = orig._extendPPCalculation;
				_showVerticalLines = orig._showVerticalLines;
				_materialNormType = orig._materialNormType;
				_phiSZHeight = orig._phiSZHeight;
				_alpha = orig._alpha;
				_randExc = orig._randExc;
				stopAt = orig.stopAt;
				normRoof = orig.normRoof;
				_einspanngradCalcType = orig.einspanngradCalcType;
				_charValueFactor = orig._charValueFactor;
			}
		}

		private class OutputTextEventArgs : EventArgs
		{
			public OutputDialog outDlg;

			public string text;

			public OutputTextEventArgs(OutputDialog oDlg, string txt)
			{
				outDlg = oDlg;
				text = txt;
			}
		}
		#endregion

		#region Berechnungsfunktionen
		/// <summary>
		/// Interactive run: when the material check fails, the user is asked whether to continue.
		/// </summary>
		public override bool doCalc(Building b, Options opts)
		{
			return doCalc(b, opts, silent: false);
		}

		/// <summary>
		/// Batch run: a failed material check ends the run without a prompt. The silent flag also
		/// reaches csm.GetCurves through CalcThread.
		/// </summary>
		public override bool doBatchCalc(Building b, Options opts)
		{
			return doCalc(b, opts, silent: true);
		}

		private void updateOutputText(object sender, OutputTextEventArgs e)
		{
			((Control)e.outDlg.stdOutput).Text += e.text;
			((TextEdit)e.outDlg.stdOutput).SelectionStart = ((Control)e.outDlg.stdOutput).Text.Length;
			((TextEdit)e.outDlg.stdOutput).ScrollToCaret();
			((Control)e.outDlg.stdOutput).Refresh();
		}

		/// <summary>
		/// Lets Msg call itself again on the UI thread through Control.Invoke.
		/// </summary>
		private delegate void MsgDelegate(string msg);

		private delegate void UpdtOutText(object sender, OutputTextEventArgs e);

		/// <summary>
		/// Appends a timestamped line to the output dialog. Calls from the worker thread are
		/// marshalled to the UI thread through Invoke.
		/// </summary>
		private void Msg(string msg)
		{
			try
			{
				if (outputDialog != null)
				{
					// Control.Invoke is synchronous, so the worker waits until the UI thread has
					// appended the line. This works because doCalc keeps the UI thread pumping
					// messages in its wait loop while the worker runs.
					if (((Control)outputDialog.stdOutput).InvokeRequired)
					{
						((Control)outputDialog.stdOutput).Invoke(new MsgDelegate(Msg), msg);
					}
					else
					{
						MemoEdit obj = outputDialog.stdOutput;
						((Control)obj).Text += $"[{DateTime.Now.ToString()}] {msg}\r\n";
						((TextEdit)outputDialog.stdOutput).SelectionStart = ((Control)outputDialog.stdOutput).Text.Length - 1;
						((TextEdit)outputDialog.stdOutput).ScrollToCaret();
						// Processes pending messages so the new text is painted at once, even when
						// the caller is busy on the UI thread.
						Application.DoEvents();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Forwards the debug messages of the CSM object to the output dialog. CalcThread
		/// subscribes it on each new CSM instance.
		/// </summary>
		private void OnMsg(object sender, CSM.DebugEventArgs e)
		{
			Msg(e.message);
		}

		/// <summary>
		/// Runs the whole pushover on a worker thread. The parameter must be object[] {building,
		/// options, silent bool}, otherwise nothing is done. Exceptions are swallowed, so a failure
		/// shows only as a missing result.
		/// </summary>
		private void CalcThread(object para)
		{
			try
			{
				if (para is object[])
				{
					object[] array = para as object[];
					if (array.Length == 3 && array[0] is Building && array[1] is Options && array[2] is bool)
					{
						BuildingDIN1998_DIN1996_CSM building = (BuildingDIN1998_DIN1996_CSM)array[0];
						// The silent flag from doCalc, passed on to csm.GetCurves.
						bool flag = (bool)array[2];
						// Total building height in metres from floor heights in centimetres: three
						// floors of 275 cm give 8.25 m. doCalc computes the same sum for
						// CalcMidpoints_CSM.
						double num = 0.0;
						foreach (Floor floor in building.floors)
						{
							num += floor.Height / 100.0;
						}
						// A fresh analysis object for each run. The field is public, and the
						// result views read it after the run.
						csm = new CSM();
						csm.OnMsg += OnMsg;
						// Each setting is read once here, so changing Globals while the worker
						// runs does not affect this run.
						csm.startAngle = Globals.FixedDirAngle;
						csm.dampMode = Globals.DampMode;
						csm.dampModeReinforced = Globals.DampModeReinforced;
						csm.hystereticIndex = Globals.HystereticIndex;
						csm.calcType = Globals.DirectionType;
						csm.rotateStep = Globals.AngleStep;
						csm.randomExc = Globals.RandomEx;
						csm.materialNormType = Globals.MatNormType;
						csm.phiSZHeight = Globals.PhiHeight;
						csm.stopAt = Globals.StopAt;
						csm.normRoof = Globals.NormRoof;
						Msg(CommonText.CalcThread_CalculatingMassDistribution);
						// Each step runs only when the one before it succeeded. A failure writes a
						// message and ends the worker, and the later results stay unset.
						if (!csm.CalcMassDist(building, Globals.ElemSize))
						{
							Msg(CommonText.CalcThread_ErrorMassDistribution);
						}
						else
						{
							Msg(CommonText.CalcThread_Finished);
							if (!csm.GetCurves(building, Globals.einspanngradCalcType, Globals.CharValueFactor, _singleFloorPlan, num, flag))
							{
								Msg(CommonText.CalcThread_ErrorGettingCurves);
							}
							else
							{
								// The wall centroids are needed before the equivalent floor masses
								// and the analysis below.
								csm.CalcWallCentroids(building);
								// UseType is 1-based, and the tables are indexed with UseType - 1.
								double num2 = ec8nadeParams.useTypeFactors[building.UseType - 1];
								double topFactor = ec8nadeParams.useTypeFactorsTopFloor[building.UseType - 1];
								// Equivalent floor masses are computed from the top floor down.
								for (int num3 = building.floors.Count - 1; num3 >= 0; num3--)
								{
									csm.CalcEquFloorMass(building, building.floors[num3], building.UseType, num2, topFactor);
								}
								// The order matters. DoCalc fills massPointList, CalcCSMSpectrum
								// then derives the performance points of each entry, and
								// CalcCSMPerformancePoint picks the governing one from those
								// values.
								csm.DoCalc(building);
								CalcCSMSpectrum(building);
								CalcCSMPerformancePoint(building);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Computes the bending stiffness of each supporting wall and the floor stiffness centre,
		/// with real eccentricity and 5 % random eccentricity of the slab extent. Units are
		/// converted from cm and mm to m.
		/// </summary>
		public void CalcMidpoints_CSM(BuildingDIN_EN_1998_NA_DE_base building, Floor f, double totalHeight)
		{
			// Sums of wall stiffness times centroid coordinate. Divided by the floor stiffness
			// below, they give the stiffness midpoint.
			double num = 0.0;
			double num2 = 0.0;
			// The cast needs the CSM_SpecificFloor that doCalc assigns just before the call.
			CSM_SpecificFloor cSM_SpecificFloor = (CSM_SpecificFloor)f.CalcVals;
			// Reset, so that a repeated call does not add onto the earlier totals.
			cSM_SpecificFloor.StiffnessX = 0.0;
			cSM_SpecificFloor.StiffnessY = 0.0;
			foreach (Wall wall in f.walls)
			{
				CSM_SpecificWall cSM_SpecificWall = (CSM_SpecificWall)wall.CalcVals;
				// Walls that are not supporting add no stiffness and keep their default calc
				// values. This includes the walls that MasonryDBTest switched off.
				if (!wall.IsSupporting)
				{
					continue;
				}
				// The material value is scaled by 1000. In the reduction formula below it appears
				// in both numerator and denominator and cancels, so it affects only the bending
				// stiffness values.
				double num3 = Convert.ToDouble(((MType)wall.Material)[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]) * 1000.0;
				// Cross-section area in m²: a length of 500 cm and a width of 240 mm give 5 × 0.24
				// = 1.2 m².
				double num4 = wall.Length / 100.0 * (wall.Width / 1000.0);
				// Rotating the wall normal by -pi/2 gives the angle of the wall axis, which splits
				// the inertia between the two global directions.
				double num5 = wall.NormalAngle - 1.5707963267948966;
				// Wall midpoint from the end points X1s..X2s and Y1s..Y2s, converted to metres.
				cSM_SpecificWall.CentroidX = (wall.X1s + (wall.X2s - wall.X1s) / 2.0) / 100.0;
				cSM_SpecificWall.CentroidY = (wall.Y1s + (wall.Y2s - wall.Y1s) / 2.0) / 100.0;
				// Strong-axis inertia L³·t/12. For 5 m and 0.24 m this is 125 × 0.24 / 12 = 2.5
				// m⁴.
				cSM_SpecificWall.MomentOfInertia = Math.Pow(wall.Length / 100.0, 3.0) * (wall.Width / 1000.0) / 12.0;
				if (wall.Material is MaterialWallConcreteArbitrary)
				{
					// The moment of inertia is reduced for shear deformation over the total
					// building height. Concrete walls use the factor 5/12 and masonry walls 0.4.
					cSM_SpecificWall.ReducedMomentOfInertia = cSM_SpecificWall.MomentOfInertia / (1.0 + 3.64 * num3 * cSM_SpecificWall.MomentOfInertia / (Math.Pow(totalHeight, 2.0) * (5.0 / 12.0) * num3 * num4));
				}
				else
				{
					// Worked case: H = 8.25 m, I = 2.5 m⁴ and A = 1.2 m² give 3.64 × 2.5 / (68.06
					// × 0.4 × 1.2) ≈ 0.279, so the reduced inertia is 2.5 / 1.279 ≈ 1.96 m⁴.
					cSM_SpecificWall.ReducedMomentOfInertia = cSM_SpecificWall.MomentOfInertia / (1.0 + 3.64 * num3 * cSM_SpecificWall.MomentOfInertia / (Math.Pow(totalHeight, 2.0) * 0.4 * num3 * num4));
				}
				// The inertia is split by the squared sine and cosine of the axis angle, so the
				// two parts add up to the reduced inertia. A wall along X (NormalAngle π/2, axis
				// 0) puts all of it into I_y.
				cSM_SpecificWall.I_x = cSM_SpecificWall.ReducedMomentOfInertia * Math.Pow(Math.Sin(num5), 2.0);
				cSM_SpecificWall.I_y = cSM_SpecificWall.ReducedMomentOfInertia * Math.Pow(Math.Cos(num5), 2.0);
				cSM_SpecificWall.BendingStiffnessX = cSM_SpecificWall.I_x * num3;
				cSM_SpecificWall.BendingStiffnessY = cSM_SpecificWall.I_y * num3;
				cSM_SpecificWall.BendingStiffness_ = cSM_SpecificWall.ReducedMomentOfInertia * num3;
				// Stiffness in X collects the walls' Y-bending parts and vice versa, as the wall
				// axis direction implies.
				cSM_SpecificFloor.StiffnessX += cSM_SpecificWall.BendingStiffnessY;
				cSM_SpecificFloor.StiffnessY += cSM_SpecificWall.BendingStiffnessX;
				// StiffnessY is the sum of the BendingStiffnessX terms, so num / StiffnessY below
				// is the stiffness-weighted mean of the wall x centroids. num2 pairs with
				// StiffnessX in the same way.
				num += cSM_SpecificWall.BendingStiffnessX * cSM_SpecificWall.CentroidX;
				num2 += cSM_SpecificWall.BendingStiffnessY * cSM_SpecificWall.CentroidY;
			}
			// The geometric centroid of the floor, converted from cm to m, is the reference point
			// for the eccentricities.
			PointF pointF = f.Centroid();
			cSM_SpecificFloor.CentroidX = pointF.X / 100.0;
			cSM_SpecificFloor.CentroidY = pointF.Y / 100.0;
			// With no supporting wall the stiffness is zero and the midpoints become NaN.
			cSM_SpecificFloor.StiffnessMidpointX = num / cSM_SpecificFloor.StiffnessY;
			cSM_SpecificFloor.StiffnessMidpointY = num2 / cSM_SpecificFloor.StiffnessX;
			// Bounding box of the slab edge polygon. The maxima start at 0 and the minima at
			// double.MaxValue.
			double val = 0.0;
			double val2 = 0.0;
			double num6 = double.MaxValue;
			double num7 = double.MaxValue;
			foreach (PointF item in (List<PointF>)(object)f.slab.edgePolygon)
			{
				val = Math.Max(val, item.X);
				val2 = Math.Max(val2, item.Y);
				num6 = Math.Min(num6, item.X);
				num7 = Math.Min(num7, item.Y);
			}
			// Slab extents in metres. An extent of 1200 cm gives 12 m and a random eccentricity of
			// 0.05 × 12 = 0.6 m.
			double num8 = (val - num6) / 100.0;
			double num9 = (val2 - num7) / 100.0;
			// The real eccentricity is the absolute distance between the stiffness midpoint and
			// the floor centroid, taken in each direction separately.
			cSM_SpecificFloor.RealExcentricityX = Math.Abs(cSM_SpecificFloor.StiffnessMidpointX - cSM_SpecificFloor.CentroidX);
			cSM_SpecificFloor.RealExcentricityY = Math.Abs(cSM_SpecificFloor.StiffnessMidpointY - cSM_SpecificFloor.CentroidY);
			cSM_SpecificFloor.RandomExcentricityX = 0.05 * num8;
			cSM_SpecificFloor.RandomExcentricityY = 0.05 * num9;
		}

		/// <summary>
		/// Prepares the building, runs CalcThread and pumps the UI until it finishes or the user
		/// cancels. Global.form is always re-enabled in finally.
		/// </summary>
		private bool doCalc(Building b, Options opts, bool silent)
		{
			// The cast throws for any other building class. The catch below then returns false.
			BuildingDIN1998_DIN1996_CSM buildingDIN1998_DIN1996_CSM = (BuildingDIN1998_DIN1996_CSM)b;
			// Stored in the field, so that Msg, called from the worker, writes into this run's
			// dialog.
			OutputDialog outputDialog = new OutputDialog();
			this.outputDialog = outputDialog;
			try
			{
				// Runs before MasonryDBTest, which can set IsSupporting to false on walls whose
				// material it cannot match.
				ResetSupportingWalls(buildingDIN1998_DIN1996_CSM);
				// Both flags are cleared first, so a failed or cancelled run leaves no results
				// marked as available.
				ComputationalEvidenceDone = false;
				_resultsAvailable = false;
				if (!MasonryDBTest(buildingDIN1998_DIN1996_CSM, out var s))
				{
					// In batch mode the run stops at once. Otherwise the user sees the list of
					// walls and the run continues only on Yes, with those walls now
					// non-supporting.
					if (silent || XtraMessageBox.Show(s, Text_DIN1998_CSM_common.CalcErrorMsgHeader_Datenbankabgleich, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						outputDialog?.Dispose();
						return false;
					}
				}
				_evidDescr = new string[1]
				{
					NormDesc.DIN1998_CSM_EvDescMain
				};
				SFP_CopyFirstFloor(buildingDIN1998_DIN1996_CSM);
				// findMaxValues runs on every floor after SFP_CopyFirstFloor, so the floors it
				// prepares are included.
				foreach (Floor floor in buildingDIN1998_DIN1996_CSM.floors)
				{
					floor.findMaxValues();
				}
				double num = 0.0;
				foreach (Floor floor2 in buildingDIN1998_DIN1996_CSM.floors)
				{
					num += floor2.Height / 100.0;
				}
				// Floor 0 loses its previous results before new calc objects are assigned.
				buildingDIN1998_DIN1996_CSM.floors[0].CalcVals = null;
				((Control)outputDialog.stdOutput).Text = Text_DIN1998_CSM_basics.CalcOutput_Starte_Berechnung___ + Environment.NewLine + Environment.NewLine;
				// The main form stays disabled while the worker uses the building. The finally
				// block turns it on again on every exit path.
				Global.form.Enabled = false;
				((Form)outputDialog).Show(Global.form);
				Application.DoEvents();
				// Every floor and wall gets new calc objects before CalcMidpoints_CSM reads them
				// and before the worker starts.
				foreach (Floor floor3 in b.floors)
				{
					floor3.CalcVals = new CSM_SpecificFloor();
					foreach (Wall wall in floor3.walls)
					{
						wall.CalcVals = new CSM_SpecificWall();
					}
					CalcMidpoints_CSM(buildingDIN1998_DIN1996_CSM, floor3, num);
				}
				Thread thread = new Thread(CalcThread);
				// The worker thread uses the UI culture, so that number formatting in its messages
				// matches.
				thread.CurrentCulture = Application.CurrentCulture;
				// The layout matches the check in CalcThread: building, options, silent flag.
				object[] parameter = new object[3] { buildingDIN1998_DIN1996_CSM, opts, silent };
				thread.Start(parameter);
				// Polls every 50 ms. DoEvents keeps the dialog responsive and lets the worker's
				// Invoke calls in Msg complete.
				while (thread.IsAlive)
				{
					Application.DoEvents();
					Thread.Sleep(50);
					if (((Form)outputDialog).DialogResult == DialogResult.Cancel)
					{
						// Thread.Abort is used to stop the calculation on cancel. The partial
						// state is then marked as having no results.
						thread.Abort();
						ComputationalEvidenceDone = false;
						((Form)outputDialog).Close();
						((Component)outputDialog).Dispose();
						_resultsAvailable = false;
						return false;
					}
				}
				// Reached when the worker has ended by itself. Both flags become true, whatever
				// the worker's own steps reported.
				ComputationalEvidenceDone = true;
				((Form)outputDialog).Close();
				((Component)outputDialog).Dispose();
				_resultsAvailable = true;
				return true;
			}
			catch (Exception)
			{
				// Any exception returns false, and the finally block still re-enables the main
				// form.
				return false;
			}
			finally
			{
				Global.form.Enabled = true;
			}
		}

		/// <summary>
		/// Registers the material type of every wall on the checked floors. Walls whose material
		/// has no database entry are made non-supporting and reported in s, and the method then
		/// returns false.
		/// </summary>
		protected bool MasonryDBTest(Building b, out string s)
		{
			// Starts true and turns false at the first wall with an unknown material. Checking
			// continues anyway, so that s lists all such walls.
			bool result = true;
			s = "";
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(Text_DIN1998_CSM_basics.MasonryDBTest_Intro_Line1);
			stringBuilder.AppendLine(Text_DIN1998_CSM_basics.MasonryDBTest_Intro_Line2);
			stringBuilder.AppendLine();
			// Cleared so that the list holds only the types of the current building.
			Basics.usedMasonryTypes.Clear();
			foreach (Floor floor in b.floors)
			{
				// With a single floor plan only the first floor is checked, because the others
				// copy it.
				if (_singleFloorPlan && b.floors.IndexOf(floor) != 0)
				{
					continue;
				}
				// One-based floor number for the message. Floor index 0 prints as 1, so a wall
				// named W3 there appears as "W3(1): " in front of the text.
				int num = b.floors.IndexOf(floor) + 1;
				foreach (Wall wall in floor.walls)
				{
					// Nine material classes are accepted, and each is registered the same way by
					// its MaterialType. getUsableMaterialTypes offers only part of these classes
					// for new walls.
					if (wall.Material is MaterialDIN_EN_1996_NA_DE_Approx_NEW)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else if (wall.Material is MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else if (wall.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else if (wall.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else if (wall.Material is MaterialCSM_ConcreteApprox)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else if (wall.Material is MaterialCommonMasonryDIN_EN_CSM)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else if (wall.Material is MaterialCommonMasonryDIN_EN_CSM_ext)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else if (wall.Material is MaterialLicencedMasonryDIN_EN_CSM)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else if (wall.Material is MaterialDIN_EN_1996_NA_DE_v2_CSM)
					{
						Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
					}
					else
					{
						stringBuilder.AppendFormat("{0}({1}): ", wall.NameText, num);
						stringBuilder.AppendLine(Text_DIN1998_CSM_basics.MasonryDBTest_Materialtyp_ohne_DB);
						// The wall is left out of the stiffness and analysis steps. Because this
						// changes the building, doCalc resets the supporting walls before each
						// check.
						wall.IsSupporting = false;
						result = false;
					}
				}
			}
			stringBuilder.AppendLine();
			stringBuilder.AppendLine(Text_DIN1998_CSM_basics.MasonryDBTest_Outro_Line1);
			stringBuilder.AppendLine();
			stringBuilder.AppendLine(Text_DIN1998_CSM_basics.MasonryDBTest_Outro_Line2);
			// s is filled even when every wall passes, but doCalc shows it only on false.
			s = stringBuilder.ToString();
			return result;
		}

		/// <summary>
		/// For each mass point and angle: derives the bilinear idealisation, builds the building
		/// damping curve, evaluates the damped demand spectra along the capacity curve, intersects
		/// them to find the CSM performance point, and then runs the N2 evaluation. Any exception
		/// ends the whole loop silently.
		/// </summary>
		private void CalcCSMSpectrum(BuildingDIN1998_DIN1996_CSM building)
		{
			try
			{
				// massPointList holds one list per mass point, and each list holds one result per
				// analysed angle.
				foreach (List<CSM.CSMResult> massPoint in csm.massPointList)
				{
					foreach (CSM.CSMResult item in massPoint)
					{
						// Cleared so that a new run does not append to the curves of an earlier
						// one.
						item.buildingDamp.Clear();
						item.dampSpec.Clear();
						item.transSpec.Clear();
						item.saDamp.Clear();
						item.saDamp_.Clear();
						double area = 0.0;
						// The area under the first capacity section, by the trapezoid rule, is the
						// energy used for the equal-energy bilinearisation.
						if (item.moveSectionList[0].Count > 1)
						{
							for (int i = 1; i < item.moveSectionList[0].Count; i++)
							{
								double deltaMove = item.moveSectionList[0][i].move - item.moveSectionList[0][i - 1].move;
								area += (item.moveSectionList[0][i].force + item.moveSectionList[0][i - 1].force) / 2.0 * deltaMove;
							}
						}
						// The last point of the first section gives the peak values that the
						// bilinear fit uses.
						item.dmax = item.moveSectionList[0][item.moveSectionList[0].Count - 1].move;
						item.fmax = item.moveSectionList[0][item.moveSectionList[0].Count - 1].force;
						// Equal-area yield displacement: fmax*dy/2 + fmax*(dmax - dy) = area, so
						// dy = (fmax*dmax - area) / (0.5*fmax). Example: fmax = 100, dmax = 2,
						// area = 150 gives dy = 50 / 50 = 1.
						item.dy = (item.fmax * item.dmax - area) / (0.5 * item.fmax);
						item.dmax80 = item.dmax;
						bool found = false;
						// Searches the later sections from the end for the last point that still
						// carries at least 80 % of fmax. This gives the displacement at a 20 %
						// strength drop. If none is found, dmax is kept.
						for (int section = item.moveSectionList.Count - 1; section >= 1 && !found; section--)
						{
							for (int point = item.moveSectionList[section].Count - 1; point >= 0; point--)
							{
								if (item.moveSectionList[section][point].force >= 0.8 * item.fmax)
								{
									item.dmax80 = item.moveSectionList[section][point].move;
									found = true;
									break;
								}
							}
						}
						if (item.dy < 0.0)
						{
							item.fmax = item.moveSectionList[0][item.moveSectionList[0].Count - 1].force;
							item.dy = (item.fmax * item.dmax - area) / (0.5 * item.fmax);
						}
						double viscousDamping = ((BuildingDIN_EN_1998_base)building).ViscousDamping;
						// wallMoveList is indexed [wall][step]. The inner loop runs over the
						// ground-floor walls, so it expects one list per such wall, each as long
						// as the first.
						for (int j = 0; j < item.wallMoveList[0].Count; j++)
						{
							double work = 0.0;
							double dampedWork = 0.0;
							for (int k = 0; k < building.floors[0].walls.Count; k++)
							{
								work += item.wallMoveList[k][j].wallForce * item.wallMoveList[k][j].wallMove;
								// wallDamping is multiplied by 100, which puts it in percent like
								// the viscous part added below.
								dampedWork += item.wallMoveList[k][j].wallForce * item.wallMoveList[k][j].wallMove * item.wallMoveList[k][j].wallDamping * 100.0;
							}
							// Building damping is the force-times-displacement-weighted mean of
							// the wall damping, in percent, plus the viscous part. All walls at
							// rest give 0/0 = NaN, and then only the viscous damping remains.
							double damping = dampedWork / work + viscousDamping * 100.0;
							if (double.IsNaN(damping))
							{
								damping = viscousDamping * 100.0;
							}
							// Each damping point takes the displacement of the first wall's list
							// at step j as its x value.
							item.buildingDamp.Add(new SeriesPoint(item.wallMoveList[0][j].move, damping));
						}
						List<SeriesPoint> spectrum = null;
						if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.Manual)
						{
							// A copy is built, so the scaling by the significance factor near the
							// end of this loop leaves the building's CustomSpectrum untouched.
							spectrum = new List<SeriesPoint>();
							foreach (SeriesPoint customPoint in ((BuildingDIN_EN_1998_base)building).CustomSpectrum)
							{
								spectrum.Add(new SeriesPoint(customPoint.NumericalArgument, customPoint.Values[0]));
							}
						}
						else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_EN_2020)
						{
							double sapr = ((BuildingDIN_EN_1998_base)building).Sapr;
							double S = 0.0;
							double Tb = 0.0;
							double Tc = 0.0;
							double Td = 0.0;
							int ugIndex = ((BuildingDIN_EN_1998_base)building).UgIndex;
							if (ugIndex < 0)
							{
								S = 0.0;
							}
							else
							{
								ZenmeRia.UndergroundData undergroundData = NormSpectDIN_EN_2020.ugData[ugIndex];
								// The soil factor S is chosen by the Sapr band: up to 1.0, up to
								// 2.0, above 2.0. A negative UgIndex leaves S and the corner
								// periods at zero.
								if (sapr <= 1.0)
								{
									S = undergroundData.S_06;
								}
								else if (sapr > 1.0 && sapr <= 2.0)
								{
									S = undergroundData.S_10;
								}
								else if (sapr > 2.0)
								{
									S = undergroundData.S_20;
								}
								Tb = undergroundData.Tb;
								Tc = undergroundData.Tc;
								Td = undergroundData.Td;
							}
							// Damping is passed in percent: a viscous value of 0.05 becomes 5.
							spectrum = NormSpectDIN_EN_2020.getElasticSpect(S, Tb, Tc, Td, 4.0, ((BuildingDIN_EN_1998_base)building).Sapr, ((BuildingDIN_EN_1998_base)building).SignificanceFactor, ((BuildingDIN_EN_1998_base)building).ViscousDamping * 100.0, ((BuildingDIN_EN_1998_base)building).Spectrum_expandedPlateau, isPrincipAxis: true);
						}
						else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_4149)
						{
							spectrum = NormSpectDIN_4149.getElasticSpect(((BuildingDIN_EN_1998_base)building).EQZone, ((BuildingDIN_EN_1998_base)building).SubSoilClass4149, ((BuildingDIN_EN_1998_base)building).BedrockClass4149, ((BuildingDIN_EN_1998_base)building).ViscousDamping4149 * 100.0, ((BuildingDIN_EN_1998_base)building).SignificanceCategory, ((BuildingDIN_EN_1998_base)building).SignificanceFactor, ((BuildingDIN_EN_1998_base)building).Spectrum_expandedPlateau4149, isCsm: true);
						}
						// For any other spectrum type, spectrum stays null and the whole demand
						// part is skipped.
						if (spectrum != null)
						{
							item.transSpec = TransformSaSd(spectrum);
							// Each gap between neighbouring points receives 3 extra points, in the
							// damping curve and in the capacity curve alike.
							int factor = 3;
							if (((BuildingDIN_EN_1998_base)building).SpectrumType != SpectType.Manual)
							{
								// Damping and capacity are both interpolated with the same factor.
								// The same index n in dampList and capacityList then refers to the
								// same step, provided the damping curve has at least as many
								// points as the first section.
								if (item.moveSectionList.Count > 0 && item.moveSectionList[0].Count <= item.buildingDamp.Count)
								{
									List<SeriesPoint> dampList = InterpolateList(item.buildingDamp, factor);
									List<SeriesPoint> capacityList = new List<SeriesPoint>();
									for (int k = 0; k < item.moveSectionList.Count; k++)
									{
										for (int l = 0; l < item.moveSectionList[k].Count; l++)
										{
											// The capacity polyline joins the Sd–Sa points of
											// every section in order.
											capacityList.Add(new SeriesPoint(item.moveSectionList[k][l].Sd, item.moveSectionList[k][l].Sa));
										}
									}
									capacityList = InterpolateList(capacityList, factor);
									for (int n = 0; n < capacityList.Count; n++)
									{
										double damp = dampList[n].Values[0];
										double sd = capacityList[n].NumericalArgument;
										item.saDamp.Add(new SeriesPoint(sd, damp));
										List<SeriesPoint> dampedSpectrum = null;
										if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_EN_2020)
										{
											double dampS = 0.0;
											double dampTb = 0.0;
											double dampTc = 0.0;
											double dampTd = 0.0;
											// The norm spectrum is rebuilt at every capacity step
											// with that step's damping, so the demand curve
											// changes along the capacity curve. One spectrum is
											// computed per interpolated step.
											NormSpectDIN_EN_2020.GetS_T(((BuildingDIN_EN_1998_base)building).UgIndex, ((BuildingDIN_EN_1998_base)building).Sapr, ref dampS, ref dampTb, ref dampTc, ref dampTd);
											dampedSpectrum = NormSpectDIN_EN_2020.getElasticSpect(dampS, dampTb, dampTc, dampTd, 4.0, ((BuildingDIN_EN_1998_base)building).Sapr, ((BuildingDIN_EN_1998_base)building).SignificanceFactor, damp, ((BuildingDIN_EN_1998_base)building).Spectrum_expandedPlateau, isPrincipAxis: true);
										}
										else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_4149)
										{
											dampedSpectrum = NormSpectDIN_4149.getElasticSpect(((BuildingDIN_EN_1998_base)building).EQZone, ((BuildingDIN_EN_1998_base)building).SubSoilClass4149, ((BuildingDIN_EN_1998_base)building).BedrockClass4149, damp, ((BuildingDIN_EN_1998_base)building).SignificanceCategory, ((BuildingDIN_EN_1998_base)building).SignificanceFactor, ((BuildingDIN_EN_1998_base)building).Spectrum_expandedPlateau4149, isCsm: true);
										}
										List<SeriesPoint> transDamped = TransformSaSd(dampedSpectrum);
										// Past the last period of the spectrum, the last value is
										// held instead of extrapolated.
										double sa = interpolate(transDamped, sd, useLeft: false, useRight: true);
										item.dampSpec.Add(new SeriesPoint(sd, sa));
										// Once sd passes the end of the damped spectrum, the
										// interpolation only holds the last value, so the loop
										// stops.
										if (sd > transDamped[transDamped.Count - 1].NumericalArgument)
										{
											break;
										}
									}
									// The index in the interpolated damping list where the second
									// section starts: the first section's n points expand to n +
									// (n-1)*factor entries.
									int dampIndex = item.moveSectionList[0].Count + (item.moveSectionList[0].Count - 1) * factor;
									// For each later section, a polyline starts at the previous
									// section's last point. Its interpolated points, except the
									// last one, which begins the next section, get a damping value
									// in saDamp_.
									for (int m = 1; m < item.moveSectionList.Count; m++)
									{
										List<SeriesPoint> sectionList = new List<SeriesPoint>();
										if (item.moveSectionList[m - 1].Count > 0)
										{
											sectionList.Add(new SeriesPoint(item.moveSectionList[m - 1][item.moveSectionList[m - 1].Count - 1].Sd, item.moveSectionList[m - 1][item.moveSectionList[m - 1].Count - 1].Sa));
										}
										for (int p = 0; p < item.moveSectionList[m].Count; p++)
										{
											sectionList.Add(new SeriesPoint(item.moveSectionList[m][p].Sd, item.moveSectionList[m][p].Sa));
										}
										sectionList = InterpolateList(sectionList, factor);
										for (int p = 0; p < sectionList.Count - 1; p++)
										{
											double damp = dampList[dampIndex + p].Values[0];
											item.saDamp_.Add(new SeriesPoint(sectionList[p].NumericalArgument, damp));
										}
										dampIndex += item.moveSectionList[m].Count;
									}
								}
							}
							else if (item.moveSectionList.Count > 0 && item.moveSectionList[0].Count <= item.buildingDamp.Count)
							{
								List<SeriesPoint> dampList = InterpolateList(item.buildingDamp, factor);
								List<SeriesPoint> capacityList = new List<SeriesPoint>();
								for (int k = 0; k < item.moveSectionList.Count; k++)
								{
									for (int l = 0; l < item.moveSectionList[k].Count; l++)
									{
										capacityList.Add(new SeriesPoint(item.moveSectionList[k][l].Sd, item.moveSectionList[k][l].Sa));
									}
								}
								capacityList = InterpolateList(capacityList, factor);
								for (int n = 0; n < capacityList.Count; n++)
								{
									double damp = dampList[n].Values[0];
									// For a manual spectrum the damping is applied as the eta
									// factor sqrt(7 / (2 + xi)), scaled by the significance
									// factor.
									double eta = Math.Sqrt(7.0 / (2.0 + damp));
									// With 10 % damping eta is sqrt(7/12) ≈ 0.76. With 5 % it is
									// exactly 1.0, so the custom spectrum stays unscaled.
									double sd = capacityList[n].NumericalArgument;
									item.saDamp.Add(new SeriesPoint(sd, damp));
									List<SeriesPoint> scaledSpectrum = new List<SeriesPoint>();
									foreach (SeriesPoint customPoint in ((BuildingDIN_EN_1998_base)building).CustomSpectrum)
									{
										scaledSpectrum.Add(new SeriesPoint(customPoint.NumericalArgument, customPoint.Values[0]));
									}
									for (int p = 0; p < scaledSpectrum.Count; p++)
									{
										// The significance factor is applied first and eta second.
										// Since both are multiplications, the order does not
										// change the product.
										scaledSpectrum[p].Values[0] *= ((BuildingDIN_EN_1998_base)building).SignificanceFactor;
									}
									for (int p = 0; p < scaledSpectrum.Count; p++)
									{
										scaledSpectrum[p].Values[0] *= eta;
									}
									List<SeriesPoint> transDamped = TransformSaSd(scaledSpectrum);
									double sa = interpolate(transDamped, sd, useLeft: false, useRight: true);
									item.dampSpec.Add(new SeriesPoint(sd, sa));
									if (sd > transDamped[transDamped.Count - 1].NumericalArgument)
									{
										break;
									}
								}
								int dampIndex = item.moveSectionList[0].Count + (item.moveSectionList[0].Count - 1) * factor;
								for (int m = 1; m < item.moveSectionList.Count; m++)
								{
									List<SeriesPoint> sectionList = new List<SeriesPoint>();
									if (item.moveSectionList[m - 1].Count > 0)
									{
										sectionList.Add(new SeriesPoint(item.moveSectionList[m - 1][item.moveSectionList[m - 1].Count - 1].Sd, item.moveSectionList[m - 1][item.moveSectionList[m - 1].Count - 1].Sa));
									}
									for (int p = 0; p < item.moveSectionList[m].Count; p++)
									{
										sectionList.Add(new SeriesPoint(item.moveSectionList[m][p].Sd, item.moveSectionList[m][p].Sa));
									}
									sectionList = InterpolateList(sectionList, factor);
									for (int p = 0; p < sectionList.Count - 1; p++)
									{
										double damp = dampList[dampIndex + p].Values[0];
										item.saDamp_.Add(new SeriesPoint(sectionList[p].NumericalArgument, damp));
									}
									dampIndex += item.moveSectionList[m].Count;
								}
							}
							List<SeriesPoint> dampSpec = item.dampSpec;
							List<SeriesPoint> firstCurve = new List<SeriesPoint>();
							for (int k = 0; k < item.moveSectionList[0].Count; k++)
							{
								firstCurve.Add(new SeriesPoint(item.moveSectionList[0][k].Sd, item.moveSectionList[0][k].Sa));
							}
							List<SeriesPoint> cutPoints = new List<SeriesPoint>();
							// The first capacity section is intersected with the damped demand
							// curve. CalcCutPoints lists crossings in the order of the capacity
							// segments, so the first entry lies at the earliest segment.
							CalcCutPoints(firstCurve, dampSpec, ref cutPoints);
							bool extend = Globals.ExtendPPCalculation;
							if (extend)
							{
								// Each later section is prefixed with the previous section's last
								// point, so the curve stays continuous across the section joins.
								for (int section = 1; section < item.moveSectionList.Count; section++)
								{
									List<SeriesPoint> segment = new List<SeriesPoint>();
									int prevCount = item.moveSectionList[section - 1].Count;
									if (prevCount > 0)
									{
										segment.Add(new SeriesPoint(item.moveSectionList[section - 1][prevCount - 1].Sd, item.moveSectionList[section - 1][prevCount - 1].Sa));
									}
									for (int p = 0; p < item.moveSectionList[section].Count; p++)
									{
										segment.Add(new SeriesPoint(item.moveSectionList[section][p].Sd, item.moveSectionList[section][p].Sa));
									}
									List<SeriesPoint> segmentCuts = new List<SeriesPoint>();
									CalcCutPoints(segment, dampSpec, ref segmentCuts);
									if (segmentCuts.Count > 0)
									{
										foreach (SeriesPoint cut in segmentCuts)
										{
											cutPoints.Add(new SeriesPoint(cut.NumericalArgument, cut.Values[0]));
										}
									}
								}
							}
							item.performancePoints.Clear();
							// An intersection at Sd = 0 is the shared origin of the two curves and
							// is not a performance point.
							if (cutPoints.Count > 0 && cutPoints[0].NumericalArgument == 0.0)
							{
								cutPoints.RemoveAt(0);
							}
							// Without a remaining crossing, perfPoint and d_EG are not set here.
							// The period check below and CalcCSMPerformancePoint read an X of -1
							// as "none found".
							if (cutPoints.Count > 0)
							{
								double ppX = cutPoints[0].NumericalArgument;
								double ppY = cutPoints[0].Values[0];
								List<SeriesPoint> sdMoveList = new List<SeriesPoint>();
								// With the extended calculation the Sd-to-displacement map runs
								// over all sections. The last point of each section is left out,
								// because the next section repeats it as its start.
								if (extend)
								{
									for (int section = 0; section < item.moveSectionList.Count; section++)
									{
										for (int p = 0; p < item.moveSectionList[section].Count - 1; p++)
										{
											sdMoveList.Add(new SeriesPoint(item.moveSectionList[section][p].Sd, item.moveSectionList[section][p].move));
										}
									}
								}
								else
								{
									for (int p = 0; p < item.moveSectionList[0].Count - 1; p++)
									{
										sdMoveList.Add(new SeriesPoint(item.moveSectionList[0][p].Sd, item.moveSectionList[0][p].move));
									}
								}
								foreach (SeriesPoint cutPoint in cutPoints)
								{
									item.performancePoints.Add(cutPoint);
								}
								item.perfPoint = new PointD(ppX, ppY);
								// d_EG is the displacement at the Sd of the performance point.
								// Outside the map's range, the outer segments are extrapolated.
								item.d_EG = interpolate(sdMoveList, ppX, useLeft: false, useRight: false);
							}
						}
						// -1 marks that no performance point was found, so no period is derived.
						if (item.perfPoint.X != -1.0)
						{
							List<SeriesPoint> freqList = new List<SeriesPoint>();
							for (int k = 0; k < item.moveSectionList[0].Count - 1; k++)
							{
								// The frequency is mapped over the Sd of the first section,
								// without its last point.
								freqList.Add(new SeriesPoint(item.moveSectionList[0][k].Sd, item.moveSectionList[0][k].freq));
							}
							// The period is the inverse of the interpolated frequency: 2 Hz gives
							// 0.5 s.
							item.period = 1.0 / interpolate(freqList, item.perfPoint.X, useLeft: false, useRight: false);
						}
						double cornerPeriod = 0.0;
						if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_4149)
						{
							// The corner period depends on the spectrum type. For any other type
							// it stays 0.
							NormSpectDIN_4149.GetTc(((BuildingDIN_EN_1998_base)building).SubSoilClass4149, ((BuildingDIN_EN_1998_base)building).BedrockClass4149, ref cornerPeriod);
						}
						else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_EN_2020)
						{
							NormSpectDIN_EN_2020.GetTc(((BuildingDIN_EN_1998_base)building).UgIndex, ref cornerPeriod);
						}
						else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.Manual)
						{
							cornerPeriod = ((BuildingDIN_EN_1998_base)building).Tc_Custom;
						}
						double significanceFactor = 0.0;
						// Categories index the table from 1: category 2 reads index 1. A category
						// of 0 or below uses the building's own factor instead.
						if (((BuildingDIN_EN_1998_base)building).SignificanceCategory > 0)
						{
							significanceFactor = ec8nadeParams.signiLantatraFactors[((BuildingDIN_EN_1998_base)building).SignificanceCategory - 1];
						}
						else
						{
							significanceFactor = ((BuildingDIN_EN_1998_base)building).SignificanceFactor;
						}
						// A manual spectrum is scaled by the significance factor here, before the
						// N2 evaluation. The norm spectra already contain the factor.
						if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.Manual)
						{
							for (int k = 0; k < spectrum.Count; k++)
							{
								spectrum[k].Values[0] *= ((BuildingDIN_EN_1998_base)building).SignificanceFactor;
							}
						}
						// Runs once per result, after the CSM part above has set dmax, fmax and
						// dy.
						Calc_CSM_N2(item, building, spectrum, significanceFactor, cornerPeriod);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Reduces one capacity result to an equivalent single-degree bilinear system and finds the
		/// elastic spectral acceleration at its period T*. It then derives the target displacement
		/// by the N2 rule, by an alpha-weighted rule and by three correction formulas. Each target
		/// in centimetres is turned into a displacement through the Sd-to-move map built first. It
		/// needs fmax, dmax and dy to be set, and it reads the mode shape from the second point of
		/// the first section and the equivalent floor masses.
		/// </summary>
		private void Calc_CSM_N2(CSM.CSMResult angleResult, BuildingDIN1998_DIN1996_CSM building, List<SeriesPoint> specList, double sigFactor, double normTc)
		{
			try
			{
				// Sd-to-displacement map, built like sdMoveList in CalcCSMSpectrum, leaving out
				// each section's last point.
				List<SeriesPoint> list = new List<SeriesPoint>();
				if (Globals.ExtendPPCalculation)
				{
					for (int i = 0; i < angleResult.moveSectionList.Count; i++)
					{
						for (int j = 0; j < angleResult.moveSectionList[i].Count - 1; j++)
						{
							list.Add(new SeriesPoint(angleResult.moveSectionList[i][j].Sd, angleResult.moveSectionList[i][j].move));
						}
					}
				}
				else
				{
					for (int k = 0; k < angleResult.moveSectionList[0].Count - 1; k++)
					{
						list.Add(new SeriesPoint(angleResult.moveSectionList[0][k].Sd, angleResult.moveSectionList[0][k].move));
					}
				}
				// Cleared so that repeated calls on the same result do not append to the chart
				// lists.
				angleResult.m1_n2.Clear();
				angleResult.gamma_n2.Clear();
				angleResult.inelasticSpec_n2.Clear();
				angleResult.sasd_n2.Clear();
				angleResult.m1stern = 0.0;
				double num = 0.0;
				if (angleResult.moveSectionList[0].Count > 0)
				{
					// phiList has one entry per floor, in building order, and is paired with
					// building.floors[l].
					for (int l = 0; l < angleResult.moveSectionList[0][1].phiList.Count; l++)
					{
						angleResult.m1stern += angleResult.moveSectionList[0][1].phiList[l] * ((CSM_SpecificFloor)building.floors[l].CalcVals).EquivalentMass;
						num += Math.Pow(angleResult.moveSectionList[0][1].phiList[l], 2.0) * ((CSM_SpecificFloor)building.floors[l].CalcVals).EquivalentMass;
					}
				}
				// Modal participation factor gamma1 = sum(phi * m) / sum(phi^2 * m) over the
				// floors, using the mode shape stored in the second point of the first section. If
				// num is zero the division yields NaN or infinity, and the results that follow
				// carry it on.
				angleResult.gamma1 = angleResult.m1stern / num;
				// Worked case: φ = (0.5, 1.0) with floor masses of 100 each gives m* = 150, Σφ²m =
				// 125 and Γ = 1.2. With fmax = 1000 the yield acceleration is 1000 / 150 / 1.2 ≈
				// 5.56.
				angleResult.sa_n2 = angleResult.fmax / angleResult.m1stern / angleResult.gamma1;
				// Yield and maximum displacements of the equivalent single-degree system, divided
				// by gamma1 and by the mode-shape value of the first floor entry.
				angleResult.sdy_n2 = angleResult.dy / angleResult.gamma1 / (double)angleResult.moveSectionList[0][1].phiList[0];
				angleResult.sdmax_n2 = angleResult.dmax / angleResult.gamma1 / (double)angleResult.moveSectionList[0][1].phiList[0];
				// Two-point constant lines for m*·Γ and Γ, plus the bilinear curve through the
				// origin, the yield point and the end point, kept with the result for display.
				angleResult.m1_n2.Add(new SeriesPoint(0.0, angleResult.m1stern * angleResult.gamma1));
				angleResult.m1_n2.Add(new SeriesPoint(angleResult.sdmax_n2, angleResult.m1stern * angleResult.gamma1));
				angleResult.gamma_n2.Add(new SeriesPoint(0.0, angleResult.gamma1));
				angleResult.gamma_n2.Add(new SeriesPoint(angleResult.sdmax_n2, angleResult.gamma1));
				angleResult.sasd_n2.Add(new SeriesPoint(0.0, 0.0));
				angleResult.sasd_n2.Add(new SeriesPoint(angleResult.sdy_n2, angleResult.sa_n2));
				angleResult.sasd_n2.Add(new SeriesPoint(angleResult.sdmax_n2, angleResult.sa_n2));
				// Period of the bilinear system, T* = 2*pi*sqrt(m* * dy* / Fy*). sdy_n2 is divided
				// by 100, so it is in centimetres while the formula uses metres.
				angleResult.tstern = 2.0 * Math.PI * Math.Sqrt(angleResult.m1stern * (angleResult.sdy_n2 / 100.0) / (angleResult.fmax / angleResult.gamma1));
				angleResult.Se = 0.0;
				angleResult.Tc_ = 0.0;
				if (((BuildingDIN_EN_1998_base)building).SpectrumType != SpectType.Manual)
				{
					double S = 0.0;
					double Tb = 0.0;
					double Tc = 0.0;
					double Td = 0.0;
					// Ground acceleration, either derived from Sapr or looked up for the DIN 4149
					// zone.
					double num2 = 0.0;
					if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_EN_2020)
					{
						NormSpectDIN_EN_2020.GetS_T(((BuildingDIN_EN_1998_base)building).UgIndex, ((BuildingDIN_EN_1998_base)building).Sapr, ref S, ref Tb, ref Tc, ref Td);
						// For the DIN EN 2020 spectrum the ground acceleration is taken as Sapr /
						// 2.5, so that 2.5 times it on the plateau gives back Sapr. Example: Sapr
						// = 1.0 gives 0.4.
						num2 = ((BuildingDIN_EN_1998_base)building).Sapr / 2.5;
					}
					else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_4149)
					{
						NormSpectDIN_4149.GetS_T(((BuildingDIN_EN_1998_base)building).SubSoilClass4149, ((BuildingDIN_EN_1998_base)building).BedrockClass4149, ref S, ref Tb, ref Tc, ref Td);
						num2 = NormSpectDIN_4149.Get_ag(((BuildingDIN_EN_1998_base)building).EQZone);
					}
					// Damping correction sqrt(7 / (2 + xi)) with xi in percent. At 5 % viscous
					// damping this gives sqrt(7 / 7) = 1.0, so the spectrum stays unscaled.
					double num3 = Math.Sqrt(7.0 / (2.0 + ((BuildingDIN_EN_1998_base)building).ViscousDamping * 100.0));
					double num4 = sigFactor;
					// Four period ranges: rising up to Tb, plateau up to Tc, falling with 1/T up
					// to Td, and with 1/T² after that. With ag 0.4, γ 1, η 1 and S 1.0 the plateau
					// value is 0.4 × 2.5 = 1.0.
					if (0.0 <= angleResult.tstern && angleResult.tstern <= Tb)
					{
						angleResult.Se = num2 * num4 * S * (1.0 + angleResult.tstern / Tb * (num3 * 2.5 - 1.0));
					}
					else if (Tb < angleResult.tstern && angleResult.tstern <= Tc)
					{
						angleResult.Se = num2 * num4 * num3 * 2.5 * S;
					}
					else if (Tc < angleResult.tstern && angleResult.tstern <= Td)
					{
						angleResult.Se = num2 * num4 * num3 * 2.5 * S * (Tc / angleResult.tstern);
					}
					else
					{
						angleResult.Se = num2 * num4 * num3 * 2.5 * S * (Tc * Td / angleResult.tstern / angleResult.tstern);
					}
				}
				else
				{
					// For a manual spectrum, Se is read straight from the already scaled list,
					// extrapolating past its ends.
					angleResult.Se = interpolate(specList, angleResult.tstern, useLeft: false, useRight: false);
				}
				angleResult.Tc_ = normTc;
				// qu is the ratio of elastic demand to yield capacity: Se 1.0 and sa_n2 0.5 give
				// 2.
				angleResult.qu = angleResult.Se / angleResult.sa_n2;
				// Elastic spectral displacement Se * T*^2 / (4*pi^2), in metres. It is scaled to
				// centimetres later, when it is copied into perfPoint_n2.X.
				angleResult.det_stern = angleResult.Se * angleResult.tstern * angleResult.tstern / (4.0 * Math.PI * Math.PI);
				// N2 rule for the target displacement. For short periods (T* < Tc) with a
				// reduction factor qu > 1 the elastic displacement is increased by (1 +
				// (qu-1)*Tc/T*) / qu. Otherwise the equal displacement rule applies.
				if (angleResult.tstern < angleResult.Tc_)
				{
					// When the yield capacity exceeds the elastic demand, the response stays
					// elastic and det_stern is used as it is.
					if (angleResult.sa_n2 > angleResult.Se)
					{
						angleResult.perfPoint_n2.X = angleResult.det_stern;
					}
					else
					{
						// Worked case: det 0.02 m, qu 2, Tc 0.5 s and T* 0.25 s give 0.02 / 2 × (1
						// + 1 × 2) = 0.03 m.
						angleResult.perfPoint_n2.X = angleResult.det_stern / angleResult.qu * (1.0 + (angleResult.qu - 1.0) * angleResult.Tc_ / angleResult.tstern);
					}
				}
				else
				{
					angleResult.perfPoint_n2.X = angleResult.det_stern;
				}
				// Converted from metres to centimetres, so that it can be compared with sdy_n2 and
				// the capacity Sd values.
				angleResult.perfPoint_n2.X *= 100.0;
				// The performance point sits on the bilinear curve: on the plateau when the point
				// is beyond yield, otherwise on the elastic branch with slope sa_n2 / sdy_n2.
				if (angleResult.perfPoint_n2.X >= angleResult.sdy_n2)
				{
					angleResult.perfPoint_n2.Y = angleResult.sa_n2;
				}
				else
				{
					angleResult.perfPoint_n2.Y = angleResult.sa_n2 / angleResult.sdy_n2 * angleResult.perfPoint_n2.X;
				}
				// Maps the target Sd onto the displacement axis through the Sd-to-move list.
				angleResult.dt_EG_n2 = interpolate(list, angleResult.perfPoint_n2.X, useLeft: false, useRight: false);
				// A target displacement beyond the last point of the capacity curve means that no
				// performance point exists. It is marked with -1, which is the sentinel that the
				// later checks and CalcCSMPerformancePoint test for.
				if (angleResult.dt_EG_n2 > angleResult.dmax)
				{
					angleResult.perfPoint_n2.X = -1.0;
					angleResult.perfPoint_n2.Y = -1.0;
					angleResult.mu_n2 = 1.0;
				}
				else
				{
					// Ductility mu is at least 1, so an elastic response never produces a
					// reduction below unity.
					double num5 = Math.Max(angleResult.perfPoint_n2.X / angleResult.sdy_n2, 1.0);
					angleResult.mu_n2 = num5;
					for (int m = 0; m < specList.Count; m++)
					{
						if (specList[m].NumericalArgument <= angleResult.Tc_)
						{
							// Inelastic spectrum reduction R_mu: it rises linearly from 1 at T = 0
							// to mu at Tc, and equals mu beyond Tc. Each point is converted to (Sd
							// in cm, Sa / R_mu).
							double num6 = (num5 - 1.0) * specList[m].NumericalArgument / angleResult.Tc_ + 1.0;
							// x is mu/R times the elastic Sd in cm, and y is Sa/R. For mu 3 at T =
							// Tc/2, R is 2, so Sa is halved and Sd multiplied by 1.5.
							angleResult.inelasticSpec_n2.Add(new SeriesPoint(num5 / num6 * Math.Pow(specList[m].NumericalArgument, 2.0) / (4.0 * Math.PI * Math.PI) * specList[m].Values[0] * 100.0, specList[m].Values[0] / num6));
						}
						else
						{
							// Beyond Tc, R equals mu, so the inelastic displacement equals the
							// elastic one (mu/R = 1).
							double num6 = num5;
							angleResult.inelasticSpec_n2.Add(new SeriesPoint(num5 / num6 * Math.Pow(specList[m].NumericalArgument, 2.0) / (4.0 * Math.PI * Math.PI) * specList[m].Values[0] * 100.0, specList[m].Values[0] / num6));
						}
					}
				}
				if (angleResult.perfPoint_n2.X != -1.0)
				{
					// Period at the N2 point, as the inverse of the interpolated frequency over
					// the whole first section.
					List<SeriesPoint> list2 = new List<SeriesPoint>();
					for (int n = 0; n < angleResult.moveSectionList[0].Count; n++)
					{
						list2.Add(new SeriesPoint(angleResult.moveSectionList[0][n].Sd, angleResult.moveSectionList[0][n].freq));
					}
					angleResult.period_n2 = 1.0 / interpolate(list2, angleResult.perfPoint_n2.X, useLeft: false, useRight: false);
				}
				// In single batch mode the per-building custom alpha replaces the global setting.
				double num7 = Globals.Alpha;
				if (Global.singleBatchMode)
				{
					num7 = ((BuildingDIN_EN_1998_base)building).Alpha_Custom;
				}
				// Elastic spectral value at the corner period, read from the spectrum list passed
				// in.
				angleResult.Se_Tc = interpolate(specList, angleResult.Tc_, useLeft: false, useRight: false);
				// Converted to a displacement in metres: Se_Tc × Tc² / (4π²).
				angleResult.Se_Tc_trans = angleResult.Se_Tc * Math.Pow(angleResult.Tc_, 2.0) / (4.0 * Math.Pow(Math.PI, 2.0));
				// Below qu = 2 the N2 target displacement is used unchanged. That value is already
				// in centimetres, so the multiplication by 100 further down is skipped in this
				// branch.
				if (angleResult.qu < 2.0)
				{
					angleResult.dt_stern_michel = angleResult.perfPoint_n2.X;
				}
				else
				{
					if (angleResult.tstern < angleResult.Tc_)
					{
						if (angleResult.sa_n2 > angleResult.Se)
						{
							angleResult.dt_stern_michel = angleResult.det_stern;
						}
						else
						{
							angleResult.dt_stern_michel = angleResult.Se_Tc_trans * (angleResult.tstern / angleResult.Tc_ * (1.0 - num7) + num7);
						}
					}
					else
					{
						angleResult.dt_stern_michel = angleResult.det_stern;
					}
					angleResult.dt_stern_michel *= 100.0;
				}
				// At T* = Tc this gives (1 − α) + α = 1 for any alpha.
				angleResult.mu_n2_Michel = angleResult.Tc_ / angleResult.tstern * (1.0 - num7) + Math.Pow(angleResult.Tc_ / angleResult.tstern, 2.0) * num7;
				angleResult.dt_EG_Michel = interpolate(list, angleResult.dt_stern_michel, useLeft: false, useRight: false);
				// Elastic target displacement in centimetres, the common base of the three
				// correction formulas.
				double num8 = angleResult.det_stern * 100.0;
				// The correction formulas only apply when qu >= 1. Each of the three variants uses
				// the same shape with its own constants (num9..num12), and the resulting
				// displacement is in centimetres through num8.
				if (angleResult.qu >= 1.0)
				{
					double num9 = 2.1;
					double num10 = 2.3;
					double num11 = 0.055;
					double num12 = 0.7;
					// At qu = 1 the first term vanishes, because (qu-1)^2.1 = 0, and the
					// displacement reduces to num8. The three variants therefore coincide at the
					// elastic limit.
					angleResult.dt_cor_FD = num8 / angleResult.qu * (Math.Pow(angleResult.qu - 1.0, num9) / ((angleResult.tstern / num11 + num12) * Math.Pow(angleResult.tstern / angleResult.Tc_, num10)) + angleResult.qu);
					// Worked case for qu = 2, T* = 0.2 s, Tc = 0.5 s: 1 / ((0.2/0.055 + 0.7) ×
					// 0.4^2.3) ≈ 1 / (4.34 × 0.122) ≈ 1.90. So mu_cor_FD ≈ 3.90 and dt_cor_FD ≈
					// num8 / 2 × 3.90 ≈ 1.95 × num8.
					angleResult.mu_cor_FD = Math.Pow(angleResult.qu - 1.0, num9) / ((angleResult.tstern / num11 + num12) * Math.Pow(angleResult.tstern / angleResult.Tc_, num10)) + angleResult.qu;
					num9 = 2.1;
					num10 = 2.3;
					num11 = 0.03;
					num12 = 0.2;
					angleResult.dt_cor_IM = num8 / angleResult.qu * (Math.Pow(angleResult.qu - 1.0, num9) / ((angleResult.tstern / num11 + num12) * Math.Pow(angleResult.tstern / angleResult.Tc_, num10)) + angleResult.qu);
					angleResult.mu_cor_IM = Math.Pow(angleResult.qu - 1.0, num9) / ((angleResult.tstern / num11 + num12) * Math.Pow(angleResult.tstern / angleResult.Tc_, num10)) + angleResult.qu;
					num9 = 2.1;
					num10 = 2.3;
					num11 = 0.022;
					num12 = 0.0;
					angleResult.dt_cor_SD = num8 / angleResult.qu * (Math.Pow(angleResult.qu - 1.0, num9) / ((angleResult.tstern / num11 + num12) * Math.Pow(angleResult.tstern / angleResult.Tc_, num10)) + angleResult.qu);
					angleResult.mu_cor_SD = Math.Pow(angleResult.qu - 1.0, num9) / ((angleResult.tstern / num11 + num12) * Math.Pow(angleResult.tstern / angleResult.Tc_, num10)) + angleResult.qu;
				}
				else
				{
					// Below qu = 1 all three variants fall back to the elastic displacement and
					// the N2 ductility.
					angleResult.dt_cor_FD = num8;
					angleResult.dt_cor_IM = num8;
					angleResult.dt_cor_SD = num8;
					angleResult.mu_cor_FD = angleResult.mu_n2;
					angleResult.mu_cor_IM = angleResult.mu_n2;
					angleResult.mu_cor_SD = angleResult.mu_n2;
				}
				// Each corrected displacement is mapped onto the displacement axis through the
				// same Sd-to-move list.
				angleResult.dt_EG_FD = interpolate(list, angleResult.dt_cor_FD, useLeft: false, useRight: false);
				angleResult.dt_EG_IM = interpolate(list, angleResult.dt_cor_IM, useLeft: false, useRight: false);
				angleResult.dt_EG_SD = interpolate(list, angleResult.dt_cor_SD, useLeft: false, useRight: false);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes twelve values of one result, one per line, followed by twelve label lines in the
		/// same order. The file is overwritten, and the values are formatted with the current
		/// culture.
		/// </summary>
		private void Save_CSM_N2(CSM.CSMResult angleResult, string path)
		{
			try
			{
				string contents = "";
				contents += $"{angleResult.d_EG}\r\n";
				contents += $"{angleResult.dmax}\r\n";
				contents += $"{angleResult.dt_EG_n2}\r\n";
				contents += $"{angleResult.dt_EG_Michel}\r\n";
				contents += $"{angleResult.dt_EG_FD}\r\n";
				contents += $"{angleResult.dt_EG_IM}\r\n";
				contents += $"{angleResult.dt_EG_SD}\r\n";
				contents += $"{angleResult.mu_n2}\r\n";
				contents += $"{angleResult.mu_n2_Michel}\r\n";
				contents += $"{angleResult.mu_cor_FD}\r\n";
				contents += $"{angleResult.mu_cor_IM}\r\n";
				contents += $"{angleResult.mu_cor_SD}\r\n";
				contents += $"{"#d EG CSM"}\r\n";
				contents += $"{"#dmax"}\r\n";
				contents += $"{"#dt EG n2"}\r\n";
				contents += $"{"#dt EG michel"}\r\n";
				contents += $"{"#dt EG FD"}\r\n";
				contents += $"{"#dt EG IM"}\r\n";
				contents += $"{"#dt EG SD"}\r\n";
				contents += $"{"#mu n2"}\r\n";
				contents += $"{"#mu michel"}\r\n";
				contents += $"{"#mu cor FD"}\r\n";
				contents += $"{"#mu cor IM"}\r\n";
				contents += $"{"#mu cor SD"}\r\n";
				File.WriteAllText(path, contents);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Collects every intersection of the polylines curve1 and curve2, segment by segment, in
		/// the order of curve1 and then curve2. Collinear overlaps are not reported. Callers use
		/// the first entry as the performance point.
		/// </summary>
		public void CalcCutPoints(List<SeriesPoint> curve1, List<SeriesPoint> curve2, ref List<SeriesPoint> result)
		{
			try
			{
				// Cleared first, so the caller's list holds only the crossings of this call.
				result.Clear();
				for (int i = 0; i < curve1.Count - 1; i++)
				{
					// Bounding box of the curve1 segment. The box of the curve2 segment follows in
					// the inner loop.
					double num = Math.Min(curve1[i].NumericalArgument, curve1[i + 1].NumericalArgument);
					double num2 = Math.Max(curve1[i].NumericalArgument, curve1[i + 1].NumericalArgument);
					double num3 = Math.Min(curve1[i].Values[0], curve1[i + 1].Values[0]);
					double num4 = Math.Max(curve1[i].Values[0], curve1[i + 1].Values[0]);
					double num5 = curve1[i].Values[0];
					double num6 = curve1[i + 1].Values[0];
					// The endpoint values are reordered so that num5/num6 belong to the
					// smaller/larger x. The line equation below assumes increasing x.
					if (curve1[i].NumericalArgument > curve1[i + 1].NumericalArgument)
					{
						num5 = curve1[i + 1].Values[0];
						num6 = curve1[i].Values[0];
					}
					for (int j = 0; j < curve2.Count - 1; j++)
					{
						double num7 = Math.Min(curve2[j].NumericalArgument, curve2[j + 1].NumericalArgument);
						double num8 = Math.Max(curve2[j].NumericalArgument, curve2[j + 1].NumericalArgument);
						double num9 = Math.Min(curve2[j].Values[0], curve2[j + 1].Values[0]);
						double num10 = Math.Max(curve2[j].Values[0], curve2[j + 1].Values[0]);
						double num11 = curve2[j].Values[0];
						double num12 = curve2[j + 1].Values[0];
						if (curve2[j].NumericalArgument > curve2[j + 1].NumericalArgument)
						{
							num11 = curve2[j + 1].Values[0];
							num12 = curve2[j].Values[0];
						}
						// The bounding boxes of the two segments are tested first. When both
						// segments are vertical they are skipped, because neither line equation
						// can be formed.
						if (num8 < num || num7 > num2 || num9 > num4 || num10 < num3 || (num == num2 && num7 == num8))
						{
							continue;
						}
						// A vertical curve1 segment cuts the curve2 segment at x = num, evaluated
						// on the curve2 line.
						if (num == num2)
						{
							double nArg = num;
							double num13 = (num12 - num11) / (num8 - num7);
							double num14 = num11 - num13 * num7;
							double val = num13 * nArg + num14;
							result.Add(new SeriesPoint(nArg, val));
						}
						else if (num7 == num8)
						{
							double nArg2 = num7;
							double num15 = (num6 - num5) / (num2 - num);
							double num16 = num5 - num15 * num;
							double val2 = num15 * nArg2 + num16;
							result.Add(new SeriesPoint(nArg2, val2));
						}
						else
						{
							// Worked case: (0,0)-(2,2) against (0,2)-(2,0) gives slopes 1 and −1
							// and intercepts 0 and 2, so x = (2 − 0)/(1 + 1) = 1 and y = 1.
							double num19 = (num6 - num5) / (num2 - num);
							double num20 = num5 - num19 * num;
							double num21 = (num12 - num11) / (num8 - num7);
							double num22 = num11 - num21 * num7;
							// Parallel segments have no single crossing and are skipped. The
							// crossing x must lie in both x ranges, because the lines extend
							// beyond their segments.
							if (num19 != num21)
							{
								double num23 = (num22 - num20) / (num19 - num21);
								// The bounds are inclusive, so a crossing exactly at a vertex
								// shared by two neighbouring segments is added once for each of
								// them.
								if (num23 >= num && num23 <= num2 && num23 >= num7 && num23 <= num8)
								{
									double val3 = num19 * num23 + num20;
									result.Add(new SeriesPoint(num23, val3));
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Collects the performance points of all mass points and angles and selects the governing
		/// one: the largest Sd, or the first entry without a performance point (-1), which is taken
		/// as governing immediately.
		/// </summary>
		private void CalcCSMPerformancePoint(BuildingDIN1998_DIN1996_CSM building)
		{
			try
			{
				// Both are reset first, so a run without results leaves no governing index.
				csm.perfPoint.Clear();
				csm.ppindex = -1;
				foreach (List<CSM.CSMResult> massPoint in csm.massPointList)
				{
					foreach (CSM.CSMResult item in massPoint)
					{
						// One entry per mass point and angle. It keeps both the CSM and the N2
						// values and the list indices for the lookup below.
						CSM.PPInfo pPInfo = new CSM.PPInfo();
						pPInfo.result = item;
						pPInfo.refPoint = item.desc;
						pPInfo.angle = item.angle;
						pPInfo.pp_x = item.perfPoint.X;
						pPInfo.pp_y = item.perfPoint.Y;
						pPInfo.refPoint_x = item.centroid.X;
						pPInfo.refPoint_y = item.centroid.Y;
						pPInfo.pp_x_n2 = item.perfPoint_n2.X;
						pPInfo.pp_y_n2 = item.perfPoint_n2.Y;
						pPInfo.d_eg_n2 = item.dt_EG_n2;
						pPInfo.d_eg = item.d_EG;
						// The two indices lead back to the same result in massPointList after the
						// selection.
						pPInfo.index1 = csm.massPointList.IndexOf(massPoint);
						pPInfo.index2 = massPoint.IndexOf(item);
						csm.perfPoint.Add(pPInfo);
					}
				}
				csm.ppindex = -1;
				// Only the CSM performance point (perfPoint.X) decides. The N2 values are stored
				// for display.
				double num = double.MinValue;
				for (int i = 0; i < csm.perfPoint.Count; i++)
				{
					if (csm.perfPoint[i].pp_x == -1.0)
					{
						csm.ppindex = i;
						break;
					}
					if (csm.perfPoint[i].pp_x > num)
					{
						num = csm.perfPoint[i].pp_x;
						csm.ppindex = i;
					}
				}
				if (csm.ppindex >= 0)
				{
					// The asterisk marks the governing reference point in reports.
					csm.perfPoint[csm.ppindex].refPoint += "*";
					// relevantResult is the result that getTextResults and the batch variation
					// use.
					csm.relevantResult = csm.massPointList[csm.perfPoint[csm.ppindex].index1][csm.perfPoint[csm.ppindex].index2];
				}
				if (csm.ppindex >= 0)
				{
					// The building keeps a reference to the same governing result.
					building.result = csm.perfPoint[csm.ppindex].result;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Inserts `factor` evenly spaced points between each pair of neighbours. n input points
		/// give n + (n-1)*factor points. Example: 3 points with factor 3 give 3 + 2*3 = 9. The code
		/// that indexes dampList by position depends on this count. Returns null on an exception,
		/// and an empty list for fewer than two points.
		/// </summary>
		private List<SeriesPoint> InterpolateList(List<SeriesPoint> list, int factor)
		{
			try
			{
				List<SeriesPoint> list2 = new List<SeriesPoint>();
				for (int i = 0; i < list.Count - 1; i++)
				{
					// The first point is added only once. Each pass then adds the inserted points
					// and the right end point.
					if (i == 0)
					{
						list2.Add(new SeriesPoint(list[i].NumericalArgument, list[i].Values[0]));
					}
					// Worked case: (0,0) to (4,8) with factor 3 gives a step of 1 and the points
					// (0,0), (1,2), (2,4), (3,6), (4,8).
					double num = (list[i + 1].NumericalArgument - list[i].NumericalArgument) / (double)(factor + 1);
					double num2 = list[i].NumericalArgument;
					// When the x values are equal the step is zero, so the inserted points repeat
					// the left value at the same x instead of dividing by zero.
					if (list[i + 1].NumericalArgument == list[i].NumericalArgument)
					{
						for (int j = 0; j < factor; j++)
						{
							num2 += num;
							double val = list[i].Values[0];
							list2.Add(new SeriesPoint(num2, val));
						}
					}
					else
					{
						for (int k = 0; k < factor; k++)
						{
							num2 += num;
							double val2 = list[i].Values[0] + (list[i + 1].Values[0] - list[i].Values[0]) / (list[i + 1].NumericalArgument - list[i].NumericalArgument) * (num2 - list[i].NumericalArgument);
							list2.Add(new SeriesPoint(num2, val2));
						}
					}
					list2.Add(new SeriesPoint(list[i + 1].NumericalArgument, list[i + 1].Values[0]));
				}
				return list2;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Linear interpolation over points sorted by x. Beyond either end the end value is
		/// returned when useLeft/useRight is set, otherwise the outer segment is extrapolated.
		/// Returns 0 for an empty list.
		/// </summary>
		public double interpolate(List<SeriesPoint> points, double x, bool useLeft, bool useRight)
		{
			try
			{
				if (points.Count == 0)
				{
					return 0.0;
				}
				if (points.Count == 1)
				{
					return points[0].Values[0];
				}
				int index = 0;
				int num = 1;
				// An exact hit on the first or last x returns the stored value without arithmetic.
				if (x == points[0].NumericalArgument)
				{
					return points[0].Values[0];
				}
				// Left of the data, the first segment is used for extrapolation, unless useLeft
				// returns the first value instead.
				if (x < points[0].NumericalArgument)
				{
					index = 0;
					num = 1;
					if (useLeft)
					{
						return points[0].Values[0];
					}
				}
				else if (x == points[points.Count - 1].NumericalArgument)
				{
					return points[points.Count - 1].Values[0];
				}
				if (x > points[points.Count - 1].NumericalArgument)
				{
					index = points.Count - 2;
					num = points.Count - 1;
					if (useRight)
					{
						return points[points.Count - 1].Values[0];
					}
				}
				else
				{
					_ = points[num].NumericalArgument;
					// Linear search for the first segment that contains x. The points must be in
					// ascending x for it to find the right one.
					for (int i = 0; i < points.Count - 1; i++)
					{
						if (points[i].NumericalArgument <= x && x <= points[i + 1].NumericalArgument)
						{
							// Worked case: for the points (0,0) and (2,10), x = 0.5 gives 10/2 ×
							// 0.5 + 0 = 2.5.
							index = i;
							num = i + 1;
							break;
						}
					}
				}
				// Two equal x values in the chosen segment give a division by zero here, which
				// produces infinity or NaN rather than an exception.
				return (points[num].Values[0] - points[index].Values[0]) / (points[num].NumericalArgument - points[index].NumericalArgument) * (x - points[index].NumericalArgument) + points[index].Values[0];
			}
			catch (Exception)
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Writes the governing displacement (or 0/-1 when no performance point exists) followed by
		/// damage grade points. It then passes a format template, with {0:f8} placeholders for the
		/// displacement, to VarySpect for the batch variation.
		/// </summary>
		public override void getTextResults(Building b, ref string results)
		{
			try
			{
				// Without a completed analysis, only -1 is written.
				if (csm != null && csm.relevantResult != null)
				{
					string text = "";
					if (csm.relevantResult.perfPoint.X == -1.0)
					{
						double num = double.MinValue;
						double num2 = double.MinValue;
						// Compares two peaks: num2 is the highest damped-demand Sa, and num is the
						// highest Sa of the first capacity section.
						foreach (SeriesPoint dampSpec in csm.relevantResult.dampSpec)
						{
							num2 = Math.Max(num2, dampSpec.Values[0]);
						}
						if (csm.relevantResult.moveSectionList.Count > 0 && csm.relevantResult.moveSectionList[0].Count > 0)
						{
							for (int i = 0; i < csm.relevantResult.moveSectionList[0].Count; i++)
							{
								num = Math.Max(num, csm.relevantResult.moveSectionList[0][i].Sa);
							}
						}
						// Without an intersection, 0 means the demand stays below the capacity
						// peak, and -1 means the demand exceeds the capacity.
						if (num2 < num)
						{
							results = "0\r\n";
							text = "0\r\n";
						}
						else
						{
							results = "-1\r\n";
							text = "-1\r\n";
						}
					}
					else
					{
						// The displacement is written with eight decimals in the current culture.
						results = $"{csm.relevantResult.d_EG:f8}" + "\r\n";
						text = $"{csm.relevantResult.d_EG:f8}" + "\r\n";
					}
					// Smallest and largest d1 over the ground-floor walls, each divided by 10
					// below.
					double num3 = double.MaxValue;
					double num4 = double.MinValue;
					foreach (Wall wall in b.floors[0].walls)
					{
						num3 = Math.Min(((CSM_SpecificWall)wall.CalcVals).d1, num3);
						num4 = Math.Max(((CSM_SpecificWall)wall.CalcVals).d1, num4);
					}
					num3 /= 10.0;
					num4 /= 10.0;
					if (csm.relevantResult.moveSectionList.Count > 0 && csm.relevantResult.moveSectionList[0].Count > 0)
					{
						double num5 = 0.0;
						if (csm.relevantResult.moveSectionList[0].Count > 1)
						{
							for (int j = 1; j < csm.relevantResult.moveSectionList[0].Count; j++)
							{
								double num6 = csm.relevantResult.moveSectionList[0][j].move - csm.relevantResult.moveSectionList[0][j - 1].move;
								num5 += (csm.relevantResult.moveSectionList[0][j].force + csm.relevantResult.moveSectionList[0][j - 1].force) / 2.0 * num6;
							}
						}
						double num7 = csm.relevantResult.moveSectionList[0][csm.relevantResult.moveSectionList[0].Count - 1].move;
						double num8 = csm.relevantResult.moveSectionList[0][csm.relevantResult.moveSectionList[0].Count - 1].force;
						// Force over displacement for all sections in sequence. The end-value
						// options below hold the first or last force outside this range.
						List<SeriesPoint> list = new List<SeriesPoint>();
						foreach (List<CSM.CSMResultSet> moveSection in csm.relevantResult.moveSectionList)
						{
							foreach (CSM.CSMResultSet item in moveSection)
							{
								list.Add(new SeriesPoint(item.move, item.force));
							}
						}
						double nArg = num3;
						double num9 = interpolate(list, nArg, useLeft: true, useRight: true);
						double nArg2 = num4;
						double num10 = interpolate(list, nArg2, useLeft: true, useRight: true);
						// The first later section whose first force lies below two thirds of the
						// last first-section force gives the displacement. If there is none, the
						// last point of the last section is used. The half-force search further
						// down follows the same rule.
						double num11 = num8 * (2.0 / 3.0);
						double num12 = 0.0;
						for (int k = 1; k < csm.relevantResult.moveSectionList.Count; k++)
						{
							if (csm.relevantResult.moveSectionList[k].Count > 0 && csm.relevantResult.moveSectionList[k][0].force < num11)
							{
								num12 = csm.relevantResult.moveSectionList[k][0].move;
								break;
							}
						}
						if (num12 == 0.0)
						{
							num12 = csm.relevantResult.moveSectionList[csm.relevantResult.moveSectionList.Count - 1][csm.relevantResult.moveSectionList[csm.relevantResult.moveSectionList.Count - 1].Count - 1].move;
						}
						double dg1_x = 0.0;
						// CalcDG1 uses the governing angle, and its result is divided by 10 like
						// d1.
						CalcDG1(b, ref dg1_x, csm.relevantResult.angle);
						dg1_x /= 10.0;
						double nArg3 = dg1_x;
						double num15 = interpolate(list, nArg3, useLeft: true, useRight: true);
						double num16 = csm.relevantResult.moveSectionList[0][csm.relevantResult.moveSectionList[0].Count - 1].move;
						double num17 = csm.relevantResult.moveSectionList[0][csm.relevantResult.moveSectionList[0].Count - 1].force;
						_ = (num5 - num17 * num16) / (0.5 * num17 - num17);
						double dmax = csm.relevantResult.dmax;
						// Second point set: 0.7·dy, dy, the midpoint of dy and dmax, dmax, and the
						// half-force displacement, each paired with its force.
						double num18 = 0.8 * num17;
						double fmax = csm.relevantResult.fmax;
						double dy = csm.relevantResult.dy;
						double num19 = 0.7 * dy;
						double num20 = 0.5 * (csm.relevantResult.dy + csm.relevantResult.dmax);
						double num21 = 0.5 * num17;
						double nArg4 = num19;
						double num22 = interpolate(list, nArg4, useLeft: true, useRight: true);
						double nArg5 = dy;
						double num23 = interpolate(list, nArg5, useLeft: true, useRight: true);
						double num24 = 0.0;
						for (int l = 1; l < csm.relevantResult.moveSectionList.Count; l++)
						{
							if (csm.relevantResult.moveSectionList[l].Count > 0 && csm.relevantResult.moveSectionList[l][0].force < num21)
							{
								num24 = csm.relevantResult.moveSectionList[l][0].move;
								break;
							}
						}
						if (num24 == 0.0)
						{
							num24 = csm.relevantResult.moveSectionList[csm.relevantResult.moveSectionList.Count - 1][csm.relevantResult.moveSectionList[csm.relevantResult.moveSectionList.Count - 1].Count - 1].move;
						}
						// Layout: the displacement, five points and six label lines, then the
						// displacement again, five more points and six label lines.
						results += $"{0.7 * num3} {num15}\r\n";
						results += $"{num3} {num9}\r\n";
						results += $"{num4} {num10}\r\n";
						results += $"{num7} {num8}\r\n";
						results += $"{num12}" + " " + $"{num11}\r\n";
						results += "Verschiebung EG [cm]\r\n";
						results += "DG1 [cm] [kN]\r\n";
						results += "DG2 [cm] [kN]\r\n";
						results += "DG3 [cm] [kN]\r\n";
						results += "DG4 [cm] [kN]\r\n";
						results += "DG5 [cm] [kN]\r\n";
						results += text;
						results += $"{num19}" + " " + $"{num22}\r\n";
						results += $"{dy}" + " " + $"{num23}\r\n";
						results += $"{num20}" + " " + $"{fmax}\r\n";
						results += $"{dmax}" + " " + $"{num18}\r\n";
						results += $"{num24}" + " " + $"{num21}\r\n";
						results += "Verschiebung EG [cm]\r\n";
						results += "ds0 [cm] [kN]\r\n";
						results += "ds1 [cm] [kN]\r\n";
						results += "ds2 [cm] [kN]\r\n";
						results += "ds3 [cm] [kN]\r\n";
						results += "ds4 [cm] [kN]\r\n";
						// Same layout as results, but both displacement lines are the format item
						// {0:f8}. VarySpect fills them with the displacement of each factor step
						// through string.Format.
						string results2 = "";
						results2 += "{0:f8}\r\n";
						results2 += $"{0.7 * num3} {num15}\r\n";
						results2 += $"{num3} {num9}\r\n";
						results2 += $"{num4} {num10}\r\n";
						results2 += $"{num7} {num8}\r\n";
						results2 += $"{num12}" + " " + $"{num11}\r\n";
						results2 += "Verschiebung EG [cm]\r\n";
						results2 += "DG1 [cm] [kN]\r\n";
						results2 += "DG2 [cm] [kN]\r\n";
						results2 += "DG3 [cm] [kN]\r\n";
						results2 += "DG4 [cm] [kN]\r\n";
						results2 += "DG5 [cm] [kN]\r\n";
						results2 += "{0:f8}\r\n";
						results2 += $"{num19}" + " " + $"{num22}\r\n";
						results2 += $"{dy}" + " " + $"{num23}\r\n";
						results2 += $"{num20}" + " " + $"{fmax}\r\n";
						results2 += $"{dmax}" + " " + $"{num18}\r\n";
						results2 += $"{num24}" + " " + $"{num21}\r\n";
						results2 += "Verschiebung EG [cm]\r\n";
						results2 += "ds0 [cm] [kN]\r\n";
						results2 += "ds1 [cm] [kN]\r\n";
						results2 += "ds2 [cm] [kN]\r\n";
						results2 += "ds3 [cm] [kN]\r\n";
						results2 += "ds4 [cm] [kN]\r\n";
						// The batch variation starts from here. It writes files only when
						// spect.txt or itspect.txt is found next to the batch path.
						VarySpect(b as BuildingDIN1998_DIN1996_CSM, csm.relevantResult, results2);
					}
				}
				else
				{
					results = "-1\r\n";
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Smallest elastic displacement estimate over the ground-floor walls, with bending and
		/// shear parts under the surcharge over the building height. Walls roughly perpendicular to
		/// the earthquake direction (within 2°) are skipped. Stays at double.MaxValue when no wall
		/// qualifies.
		/// </summary>
		private void CalcDG1(Building b, ref double dg1_x, double eqAngle)
		{
			try
			{
				// Starts at the largest double, so any qualifying wall lowers it.
				dg1_x = double.MaxValue;
				foreach (Wall wall in b.floors[0].walls)
				{
					_ = wall.CalcVals;
					double num = wall.Length / 100.0;
					// The building height is taken as the ground-floor height times the number of
					// floors: 275 cm and three floors give 8.25 m.
					double num2 = b.floors[0].Height / 100.0;
					double num3 = wall.Width / 1000.0;
					double num4 = num2 * (double)b.floors.Count;
					_ = wall.Surcharge / num;
					double num5 = Convert.ToDouble(((MType)wall.Material)[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]);
					double num6 = num3 * num * num * num / 12.0;
					double num7 = wall.Surcharge / (4.5 * num2);
					double num8 = num3 * num;
					double num9 = num5 / 2.2;
					double num10 = 1.2;
					// The displacement is the load times the height times the sum of a bending
					// term and a shear term. The shear term uses half the cross-section.
					double num11 = num7 * num4 * (1.25 * num2 * num2 / (3.0 * num5 * num6) + num10 / (num9 * num8 * 0.5));
					// Angle in degrees between the wall axis (normal minus 90°) and the earthquake
					// direction. With NormalAngle π and eqAngle 0 it is 90, so that wall is
					// skipped.
					double num12 = Math.Abs(wall.NormalAngle * 180.0 / Math.PI - 90.0 - eqAngle);
					if ((!(num12 >= 88.0) || !(num12 <= 92.0)) && (!(num12 >= 268.0) || !(num12 <= 272.0)))
					{
						dg1_x = Math.Min(dg1_x, num11);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes x and y tab-separated, one pair per line, and overwrites the file. The numbers
		/// use the current culture.
		/// </summary>
		private void WritePointList(List<SeriesPoint> points, string name)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				foreach (SeriesPoint point in points)
				{
					stringBuilder.Append($"{point.NumericalArgument}\t{point.Values[0]}\r\n");
				}
				File.WriteAllText(name, stringBuilder.ToString());
				stringBuilder.Clear();
			}
			catch (Exception)
			{
			}
		}

		private List<SeriesPoint> ReadPointList(string name)
		{
			try
			{
				string[] array = File.ReadAllLines(name);
				List<SeriesPoint> list = new List<SeriesPoint>();
				string[] array2 = array;
				foreach (string text in array2)
				{
					string[] array3 = text.Split('\t');
					double nArg = Convert.ToDouble(array3[0]);
					double val = Convert.ToDouble(array3[1]);
					list.Add(new SeriesPoint(nArg, val));
				}
				return list;
			}
			catch (Exception)
			{
				return new List<SeriesPoint>();
			}
		}

		/// <summary>
		/// Batch run: for each significance factor from start to end by step, read from spect.txt
		/// or itspect.txt next to the batch file, the CSM and N2 results are recomputed and written
		/// into a subfolder per factor. Nothing is done when neither file exists.
		/// </summary>
		private void VarySpect(BuildingDIN1998_DIN1996_CSM building, CSM.CSMResult res, string dgInfo)
		{
			try
			{
				// By default the sweep runs over the factors 0.1 to 3.0 in steps of 0.1.
				double factorStep = 0.1;
				double factorStart = 0.1;
				double factorEnd = 3.0;
				double cornerPeriod = 0.0;
				if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_4149)
				{
					NormSpectDIN_4149.GetTc(((BuildingDIN_EN_1998_base)building).SubSoilClass4149, ((BuildingDIN_EN_1998_base)building).BedrockClass4149, ref cornerPeriod);
				}
				else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_EN_2020)
				{
					NormSpectDIN_EN_2020.GetTc(((BuildingDIN_EN_1998_base)building).UgIndex, ref cornerPeriod);
				}
				else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.Manual)
				{
					cornerPeriod = ((BuildingDIN_EN_1998_base)building).Tc_Custom;
				}
				double itParam1 = 0.0;
				double itParam2 = 0.0;
				double itParam3 = 0.0;
				double itStart = 0.0;
				double itStep = 0.0;
				bool useItalianSpect = false;
				bool spectFileFound = false;
				bool itSpectFileFound = false;
				ItalianSpect.ItSpectUnderground underground = ItalianSpect.ItSpectUnderground.A;
				ItalianSpect.ItSpectTopografie topografie = ItalianSpect.ItSpectTopografie.T1;
				// All files are read and written next to the batch file.
				string directoryName = Path.GetDirectoryName(Global.singleBatchPath);
				// Input values are parsed with the invariant culture, so the files use a dot as
				// decimal separator.
				NumberFormatInfo provider = CultureInfo.InvariantCulture.NumberFormat;
				if (Directory.Exists(directoryName))
				{
					// spect.txt needs start, end and step in its first three lines. A parse error
					// keeps the defaults, but the file still counts as found.
					if (File.Exists(directoryName + "\\spect.txt"))
					{
						string[] lines = File.ReadAllLines(directoryName + "\\spect.txt");
						if (lines.Length >= 3)
						{
							try
							{
								double start = Convert.ToDouble(lines[0], provider);
								double end = Convert.ToDouble(lines[1], provider);
								double step = Convert.ToDouble(lines[2], provider);
								factorStart = start;
								factorEnd = end;
								factorStep = step;
							}
							catch (Exception)
							{
							}
						}
						spectFileFound = true;
					}
					// itspect.txt needs eight lines: three spectrum parameters, then start, end
					// and step, a ground letter A–E and a topography code T1–T4. Unknown codes
					// keep A and T1. It is read after spect.txt, so its range wins, and a parse
					// error here ends the whole method.
					if (File.Exists(directoryName + "\\itspect.txt"))
					{
						string[] itLines = File.ReadAllLines(directoryName + "\\itspect.txt");
						if (itLines.Length >= 8)
						{
							itParam1 = Convert.ToDouble(itLines[0], provider);
							itParam2 = Convert.ToDouble(itLines[1], provider);
							itParam3 = Convert.ToDouble(itLines[2], provider);
							itStart = Convert.ToDouble(itLines[3], provider);
							double itEnd = Convert.ToDouble(itLines[4], provider);
							itStep = Convert.ToDouble(itLines[5], provider);
							string undergroundText = itLines[6];
							string topografieText = itLines[7];
							if (undergroundText == "A")
							{
								underground = ItalianSpect.ItSpectUnderground.A;
							}
							else if (undergroundText == "B")
							{
								underground = ItalianSpect.ItSpectUnderground.B;
							}
							else if (undergroundText == "C")
							{
								underground = ItalianSpect.ItSpectUnderground.C;
							}
							else if (undergroundText == "D")
							{
								underground = ItalianSpect.ItSpectUnderground.D;
							}
							else if (undergroundText == "E")
							{
								underground = ItalianSpect.ItSpectUnderground.E;
							}
							if (topografieText == "T1")
							{
								topografie = ItalianSpect.ItSpectTopografie.T1;
							}
							else if (topografieText == "T2")
							{
								topografie = ItalianSpect.ItSpectTopografie.T2;
							}
							else if (topografieText == "T3")
							{
								topografie = ItalianSpect.ItSpectTopografie.T3;
							}
							else if (topografieText == "T4")
							{
								topografie = ItalianSpect.ItSpectTopografie.T4;
							}
							factorStart = itStart;
							factorEnd = itEnd;
							factorStep = itStep;
							useItalianSpect = true;
						}
						itSpectFileFound = true;
					}
				}
				if (!spectFileFound && !itSpectFileFound)
				{
					return;
				}
				int factor = 3;
				string baseName = Path.GetFileNameWithoutExtension(Global.singleBatchPath);
				// Damping and capacity are interpolated with the same factor 3 as in
				// CalcCSMSpectrum, so index n refers to the same step in both lists.
				List<SeriesPoint> dampList = InterpolateList(res.buildingDamp, factor);
				List<SeriesPoint> capSpec = new List<SeriesPoint>();
				for (int i = 0; i < res.moveSectionList.Count; i++)
				{
					for (int j = 0; j < res.moveSectionList[i].Count; j++)
					{
						capSpec.Add(new SeriesPoint(res.moveSectionList[i][j].Sd, res.moveSectionList[i][j].Sa));
					}
				}
				List<SeriesPoint> interpolatedCapSpec = InterpolateList(capSpec, factor);
				capSpec.Clear();
				capSpec = interpolatedCapSpec;
				List<SeriesPoint> capacity = new List<SeriesPoint>();
				for (int i = 0; i < res.moveSectionList.Count; i++)
				{
					for (int j = 0; j < res.moveSectionList[i].Count; j++)
					{
						capacity.Add(new SeriesPoint(res.moveSectionList[i][j].move, res.moveSectionList[i][j].force));
					}
				}
				// For a batch file house.xyz these files become house_capSpec.txt, house_damp.txt
				// and house_cap.txt, all written once before the sweep.
				WritePointList(capSpec, directoryName + "\\" + baseName + "_capSpec.txt");
				WritePointList(dampList, directoryName + "\\" + baseName + "_damp.txt");
				WritePointList(capacity, directoryName + "\\" + baseName + "_cap.txt");
				// The first section alone gives the curve for the first intersection, as
				// firstCurve does in CalcCSMSpectrum.
				List<SeriesPoint> firstCapSpec = new List<SeriesPoint>();
				for (int i = 0; i < res.moveSectionList[0].Count; i++)
				{
					firstCapSpec.Add(new SeriesPoint(res.moveSectionList[0][i].Sd, res.moveSectionList[0][i].Sa));
				}
				WritePointList(firstCapSpec, directoryName + "\\" + baseName + "_firstCapSpec.txt");
				double sigFactor = factorStart;
				// Rounding to 4 digits keeps accumulated floating error in the factor sum from
				// dropping the last step, as 0.1 + ... can land just above 3.0.
				while (Math.Round(sigFactor, 4) <= Math.Round(factorEnd, 4))
				{
					// Invariant two-decimal text names the folder and the files: factor 0.1 gives
					// the folder 0.10 and the prefix house_sigFactor_0.10.
					string factorText = sigFactor.ToString("f2", provider);
					string factorDir = directoryName + "\\" + factorText;
					if (!Directory.Exists(factorDir))
					{
						Directory.CreateDirectory(factorDir);
					}
					string filePrefix = factorDir + "\\" + baseName + "_sigFactor_" + factorText;
					string resultFile = filePrefix + ".txt";
					// Same precondition as in CalcCSMSpectrum. When it fails, the factor's result
					// file gets -1.
					if (res.moveSectionList.Count > 0 && res.moveSectionList[0].Count <= res.buildingDamp.Count)
					{
						List<SeriesPoint> dampSpec = new List<SeriesPoint>();
						if (((BuildingDIN_EN_1998_base)building).SpectrumType != SpectType.Manual)
						{
							for (int n = 0; n < capSpec.Count; n++)
							{
								double damp = dampList[n].Values[0];
								double sd = capSpec[n].NumericalArgument;
								List<SeriesPoint> dampedSpectrum = null;
								if (!useItalianSpect)
								{
									if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_EN_2020)
									{
										double S = 0.0;
										double Tb = 0.0;
										double Tc = 0.0;
										double Td = 0.0;
										NormSpectDIN_EN_2020.GetS_T(((BuildingDIN_EN_1998_base)building).UgIndex, ((BuildingDIN_EN_1998_base)building).Sapr, ref S, ref Tb, ref Tc, ref Td);
										// For the norm spectra, the factor multiplies the
										// building's significance factor.
										dampedSpectrum = NormSpectDIN_EN_2020.getElasticSpect(S, Tb, Tc, Td, 4.0, ((BuildingDIN_EN_1998_base)building).Sapr, ((BuildingDIN_EN_1998_base)building).SignificanceFactor * sigFactor, damp, ((BuildingDIN_EN_1998_base)building).Spectrum_expandedPlateau, isPrincipAxis: true);
									}
									else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_4149)
									{
										dampedSpectrum = NormSpectDIN_4149.getElasticSpect(((BuildingDIN_EN_1998_base)building).EQZone, ((BuildingDIN_EN_1998_base)building).SubSoilClass4149, ((BuildingDIN_EN_1998_base)building).BedrockClass4149, damp, ((BuildingDIN_EN_1998_base)building).SignificanceCategory, ((BuildingDIN_EN_1998_base)building).SignificanceFactor * sigFactor, ((BuildingDIN_EN_1998_base)building).Spectrum_expandedPlateau4149, isCsm: true);
									}
								}
								else
								{
									// The Italian spectrum receives the factor and this step's
									// damping directly.
									dampedSpectrum = ItalianSpect.CalcSpect(itParam1, itParam2, itParam3, sigFactor, damp, underground, topografie);
								}
								List<SeriesPoint> transDamped = TransformSaSd(dampedSpectrum);
								double sa = interpolate(transDamped, sd, useLeft: false, useRight: true);
								dampSpec.Add(new SeriesPoint(sd, sa));
								double lastSd = transDamped[transDamped.Count - 1].NumericalArgument;
								dampedSpectrum.Clear();
								transDamped.Clear();
								if (sd > lastSd)
								{
									break;
								}
							}
						}
						else
						{
							for (int n = 0; n < capSpec.Count; n++)
							{
								double damp = dampList[n].Values[0];
								double eta = Math.Sqrt(7.0 / (2.0 + damp));
								double sd = capSpec[n].NumericalArgument;
								List<SeriesPoint> scaledSpectrum = new List<SeriesPoint>();
								foreach (SeriesPoint customPoint in ((BuildingDIN_EN_1998_base)building).CustomSpectrum)
								{
									scaledSpectrum.Add(new SeriesPoint(customPoint.NumericalArgument, customPoint.Values[0]));
								}
								for (int p = 0; p < scaledSpectrum.Count; p++)
								{
									// For a manual spectrum, the factor replaces the building's
									// significance factor instead of multiplying it.
									scaledSpectrum[p].Values[0] *= sigFactor;
								}
								for (int p = 0; p < scaledSpectrum.Count; p++)
								{
									scaledSpectrum[p].Values[0] *= eta;
								}
								List<SeriesPoint> transDamped = TransformSaSd(scaledSpectrum);
								double sa = interpolate(transDamped, sd, useLeft: false, useRight: true);
								dampSpec.Add(new SeriesPoint(sd, sa));
								scaledSpectrum.Clear();
								double lastSd = transDamped[transDamped.Count - 1].NumericalArgument;
								transDamped.Clear();
								if (sd > lastSd)
								{
									break;
								}
							}
						}
						WritePointList(dampSpec, filePrefix + "_dampSpec.txt");
						List<SeriesPoint> spectrum = null;
						if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.Manual)
						{
							spectrum = new List<SeriesPoint>();
							foreach (SeriesPoint customPoint in ((BuildingDIN_EN_1998_base)building).CustomSpectrum)
							{
								spectrum.Add(new SeriesPoint(customPoint.NumericalArgument, customPoint.Values[0]));
							}
							for (int p = 0; p < spectrum.Count; p++)
							{
								spectrum[p].Values[0] *= sigFactor;
							}
						}
						else if (!useItalianSpect)
						{
							if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_EN_2020)
							{
								double S = 0.0;
								double Tb = 0.0;
								double Tc = 0.0;
								double Td = 0.0;
								NormSpectDIN_EN_2020.GetS_T(((BuildingDIN_EN_1998_base)building).UgIndex, ((BuildingDIN_EN_1998_base)building).Sapr, ref S, ref Tb, ref Tc, ref Td);
								spectrum = NormSpectDIN_EN_2020.getElasticSpect(S, Tb, Tc, Td, 4.0, ((BuildingDIN_EN_1998_base)building).Sapr, ((BuildingDIN_EN_1998_base)building).SignificanceFactor * sigFactor, ((BuildingDIN_EN_1998_base)building).ViscousDamping * 100.0, ((BuildingDIN_EN_1998_base)building).Spectrum_expandedPlateau, isPrincipAxis: true);
							}
							else if (((BuildingDIN_EN_1998_base)building).SpectrumType == SpectType.DIN_4149)
							{
								spectrum = NormSpectDIN_4149.getElasticSpect(((BuildingDIN_EN_1998_base)building).EQZone, ((BuildingDIN_EN_1998_base)building).SubSoilClass4149, ((BuildingDIN_EN_1998_base)building).BedrockClass4149, ((BuildingDIN_EN_1998_base)building).ViscousDamping4149 * 100.0, ((BuildingDIN_EN_1998_base)building).SignificanceCategory, ((BuildingDIN_EN_1998_base)building).SignificanceFactor * sigFactor, ((BuildingDIN_EN_1998_base)building).Spectrum_expandedPlateau4149, isCsm: true);
							}
						}
						else
						{
							// The undamped Italian spectrum is built with a damping of 5.
							spectrum = ItalianSpect.CalcSpect(itParam1, itParam2, itParam3, sigFactor, 5.0, underground, topografie);
						}
						WritePointList(spectrum, filePrefix + "_spec.txt");
						List<SeriesPoint> transSpec = TransformSaSd(spectrum);
						WritePointList(transSpec, filePrefix + "_transSpec.txt");
						List<SeriesPoint> cutPoints = new List<SeriesPoint>();
						CalcCutPoints(firstCapSpec, dampSpec, ref cutPoints);
						bool extend = Globals.ExtendPPCalculation;
						if (extend)
						{
							for (int section = 1; section < res.moveSectionList.Count; section++)
							{
								List<SeriesPoint> segment = new List<SeriesPoint>();
								int prevCount = res.moveSectionList[section - 1].Count;
								if (prevCount > 0)
								{
									segment.Add(new SeriesPoint(res.moveSectionList[section - 1][prevCount - 1].Sd, res.moveSectionList[section - 1][prevCount - 1].Sa));
								}
								for (int p = 0; p < res.moveSectionList[section].Count; p++)
								{
									segment.Add(new SeriesPoint(res.moveSectionList[section][p].Sd, res.moveSectionList[section][p].Sa));
								}
								List<SeriesPoint> segmentCuts = new List<SeriesPoint>();
								CalcCutPoints(segment, dampSpec, ref segmentCuts);
								if (segmentCuts.Count > 0)
								{
									foreach (SeriesPoint cut in segmentCuts)
									{
										cutPoints.Add(new SeriesPoint(cut.NumericalArgument, cut.Values[0]));
									}
								}
							}
						}
						if (cutPoints.Count > 0 && cutPoints[0].NumericalArgument == 0.0)
						{
							cutPoints.RemoveAt(0);
						}
						double dEG = 0.0;
						if (cutPoints.Count > 0)
						{
							double ppX = cutPoints[0].NumericalArgument;
							List<SeriesPoint> sdMoveList = new List<SeriesPoint>();
							if (extend)
							{
								for (int section = 0; section < res.moveSectionList.Count; section++)
								{
									for (int p = 0; p < res.moveSectionList[section].Count - 1; p++)
									{
										sdMoveList.Add(new SeriesPoint(res.moveSectionList[section][p].Sd, res.moveSectionList[section][p].move));
									}
								}
							}
							else
							{
								for (int p = 0; p < res.moveSectionList[0].Count - 1; p++)
								{
									sdMoveList.Add(new SeriesPoint(res.moveSectionList[0][p].Sd, res.moveSectionList[0][p].move));
								}
							}
							dEG = interpolate(sdMoveList, ppX, useLeft: false, useRight: false);
							// Fills both {0:f8} items of the template. dEG is the displacement
							// interpolated at the first crossing.
							File.WriteAllText(resultFile, string.Format(dgInfo, dEG));
						}
						else
						{
							double maxCapSa = double.MinValue;
							double maxDampSa = double.MinValue;
							foreach (SeriesPoint dampPoint in dampSpec)
							{
								maxDampSa = Math.Max(maxDampSa, dampPoint.Values[0]);
							}
							if (res.moveSectionList.Count > 0 && res.moveSectionList[0].Count > 0)
							{
								for (int p = 0; p < res.moveSectionList[0].Count; p++)
								{
									maxCapSa = Math.Max(maxCapSa, res.moveSectionList[0][p].Sa);
								}
							}
							// Same rule as in getTextResults: 0 when the demand peak stays below
							// the capacity peak, otherwise -1.
							dEG = ((maxDampSa < maxCapSa) ? 0.0 : (-1.0));
							File.WriteAllText(resultFile, string.Format(dgInfo, dEG));
						}
						// The section lists are deep-copied through the CSMResultSet copy
						// constructor. Calc_CSM_N2 therefore writes into a separate result, and
						// res, the governing result, stays unchanged.
						CSM.CSMResult n2Result = new CSM.CSMResult();
						foreach (List<CSM.CSMResultSet> moveSection in res.moveSectionList)
						{
							List<CSM.CSMResultSet> sectionCopy = new List<CSM.CSMResultSet>();
							foreach (CSM.CSMResultSet resultSet in moveSection)
							{
								sectionCopy.Add(new CSM.CSMResultSet(resultSet));
							}
							n2Result.moveSectionList.Add(sectionCopy);
						}
						n2Result.fmax = res.fmax;
						n2Result.dmax = res.dmax;
						n2Result.dy = res.dy;
						n2Result.d_EG = dEG;
						// The factor is passed as the significance factor. The corner period is
						// the one derived above from the building's spectrum type.
						Calc_CSM_N2(n2Result, building, spectrum, sigFactor, cornerPeriod);
						Save_CSM_N2(n2Result, factorDir + "\\" + baseName + "_n2_result_" + factorText + ".txt");
						// Collecting after each factor step frees the large temporary spectrum
						// lists.
						GC.Collect();
						GC.WaitForPendingFinalizers();
						GC.Collect();
					}
					else
					{
						File.WriteAllText(resultFile, string.Format(dgInfo, -1));
					}
					sigFactor += factorStep;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Converts (T, Sa) into (Sd in cm, Sa) with Sd = T^2 / (4*pi^2) * Sa. Example: T = 1 s, Sa
		/// = 1 m/s² gives Sd ≈ 0.0253 m = 2.53 cm.
		/// </summary>
		private List<SeriesPoint> TransformSaSd(List<SeriesPoint> spec)
		{
			try
			{
				List<SeriesPoint> list = new List<SeriesPoint>();
				foreach (SeriesPoint item in spec)
				{
					double num = item.NumericalArgument;
					double values = item.Values[0];
					double nArg = num * num / (4.0 * Math.PI * Math.PI) * values;
					list.Add(new SeriesPoint(nArg * 100.0, values));
				}
				return list;
			}
			catch (Exception)
			{
				return new List<SeriesPoint>();
			}
		}

		/// <summary>
		/// Opens the debug form modally for the given building.
		/// </summary>
		public override void StartDebugMode(Building b)
		{
			try
			{
				DebugForm dlg = new DebugForm(b);
				dlg.ShowDialog();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Eigenschaften
		public override string Description
		{
			get
			{
				return "DIN EN 1998-1 - DIN EN 1996-1-1 - Pushover (2D)";
			}
		}

		/// <summary>
		/// The cast works because InitNorm loads the settings with this nested type.
		/// </summary>
		public DIN_1998_DIN_1996_CSM_globals Globals => (DIN_1998_DIN_1996_CSM_globals)_globalSettings;

		/// <summary>
		/// Only norm entries with non-empty text are listed, so the list has at most four entries.
		/// </summary>
		public override List<KeyValuePair<string, string>> UsedNorms
		{
			get
			{
				List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
				if (NormDesc.DIN1998_CSM_Norm1 != "")
				{
					list.Add(new KeyValuePair<string, string>(NormDesc.DIN1998_CSM_Norm1, NormDesc.DIN1998_CSM_Norm1Val));
				}
				if (NormDesc.DIN1998_CSM_Norm2 != "")
				{
					list.Add(new KeyValuePair<string, string>(NormDesc.DIN1998_CSM_Norm2, NormDesc.DIN1998_CSM_Norm2Val));
				}
				if (NormDesc.DIN1998_CSM_Norm3 != "")
				{
					list.Add(new KeyValuePair<string, string>(NormDesc.DIN1998_CSM_Norm3, NormDesc.DIN1998_CSM_Norm3Val));
				}
				if (NormDesc.DIN1998_CSM_Norm4 != "")
				{
					list.Add(new KeyValuePair<string, string>(NormDesc.DIN1998_CSM_Norm4, NormDesc.DIN1998_CSM_Norm4Val));
				}
				return list;
			}
		}

		public override bool singleFloorPlanOnly => true;

		public override bool CanCustomSpectrum => true;

		/// <summary>
		/// Null until doCalc has run once.
		/// </summary>
		public override string[] EvidenceDescription => _evidDescr;

		public override bool canImport => true;

		public override bool disableImport => true;
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Creates the masonry data set and its adapter, then calls InitNorm, which also loads the
		/// settings.
		/// </summary>
		public DIN1998_DIN1996_CSM()
		{
			masDataSet = new masonryDataSet();
			masTableAdapter = new masonryDataSetTableAdapters.MWTypenTableAdapter();
			InitNorm();
		}

		protected override void InitNorm()
		{
			try
			{
				base.InitNorm();
				// The last three tree entries of the base norm are replaced by the four entries of
				// this norm. buildingTreeElems indices 3 and 4 in InitBuilding depend on this
				// order.
				buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);
				buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);
				buildingTreeElems.RemoveAt(buildingTreeElems.Count - 1);
				buildingTreeElems.Add(new TreeListEntry(Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten, HorzAlignment.Center, showedit: true, TreeListEntry.entryType.building));
				buildingTreeElems.Add(new TreeListEntry(Text_DIN_EN_1998_common.BuildingTreeEntry_SapR, HorzAlignment.Center, showedit: false, TreeListEntry.entryType.earthquake));
				buildingTreeElems.Add(new TreeListEntry(Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp, HorzAlignment.Center, showedit: false, TreeListEntry.entryType.earthquake));
				buildingTreeElems.Add(new TreeListEntry(Text_DIN_EN_1998_common.BuildingTreeEntry_viskoseDaempfung, HorzAlignment.Center, showedit: false, TreeListEntry.entryType.earthquake));
				_globalsEnabled = true;
				// The settings file lives in the user folder under this fixed name.
				globalSettingsFile = Basics.UserPath + "\\DIN1998_DIN1996_CSM.ini.xml";
				// Loading with this type lets the Globals property cast the settings object.
				loadGlobalSettings(typeof(DIN_1998_DIN_1996_CSM_globals));
			}
			catch (Exception ex)
			{
				// Any setup error is shown to the user, and the norm object is still created.
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Supplies the display value of a building tree entry. The three earthquake entries and
		/// the behaviour factors depend on the spectrum type. Without an earthquake the "no
		/// earthquake" text is shown, for a manual spectrum the free-spectrum text, and any other
		/// descr falls back to the base class.
		/// </summary>
		public override object GiveBuildingVal(string descr, Building b)
		{
			BuildingDIN1998_DIN1996_CSM buildingDIN1998_DIN1996_CSM = (BuildingDIN1998_DIN1996_CSM)b;
			if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_ArtDerVerkehrslasten)
			{
				// UseType 0 counts as unset and gives null.
				if (buildingDIN1998_DIN1996_CSM.UseType != 0)
				{
					return buildingDIN1998_DIN1996_CSM.UseType;
				}
				return null;
			}
			if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_SapR)
			{
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_EN_2020)
				{
					if (EqActivated)
					{
						// Three decimals: Sapr 1.2 shows as 1.200, with the decimal separator of
						// the current culture.
						return string.Format("{0:f3}", buildingDIN1998_DIN1996_CSM.Sapr);
					}
					return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_4149)
				{
					if (EqActivated)
					{
						return $"DIN 4149 Zone {buildingDIN1998_DIN1996_CSM.EQZone}";
					}
					return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.Manual)
				{
					return Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
				}
				return "";
			}
			if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_Untergrundtyp)
			{
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_EN_2020)
				{
					if (EqActivated)
					{
						return buildingDIN1998_DIN1996_CSM.UgData;
					}
					return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_4149)
				{
					if (EqActivated)
					{
						return $"{buildingDIN1998_DIN1996_CSM.SubSoilClass4149}-{buildingDIN1998_DIN1996_CSM.BedrockClass4149}";
					}
					return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.Manual)
				{
					return Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
				}
				return "";
			}
			if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_viskoseDaempfung)
			{
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_EN_2020)
				{
					if (EqActivated)
					{
						// Percent with one decimal: 0.05 shows as 5.0 %, in the current culture's
						// style.
						return $"{buildingDIN1998_DIN1996_CSM.ViscousDamping:p1}";
					}
					return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_4149)
				{
					if (EqActivated)
					{
						return $"{buildingDIN1998_DIN1996_CSM.ViscousDamping4149:p1}";
					}
					return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.Manual)
				{
					return Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
				}
				return "";
			}
			if (descr == Text_DIN_EN_1998_common.BuildingTreeEntry_Verhaltensbeiwerte)
			{
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_EN_2020)
				{
					if (EqActivated)
					{
						return $"{buildingDIN1998_DIN1996_CSM.Factor_q_x}; {buildingDIN1998_DIN1996_CSM.Factor_q_y}";
					}
					return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_4149)
				{
					if (EqActivated)
					{
						return $"{buildingDIN1998_DIN1996_CSM.Factor_q_x4149}; {buildingDIN1998_DIN1996_CSM.Factor_q_y4149}";
					}
					return Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.Manual)
				{
					return Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum;
				}
				return "";
			}
			return base.GiveBuildingVal(descr, b);
		}

		public override Building GiveInitBuilding()
		{
			BuildingDIN1998_DIN1996_CSM buildingDIN1998_DIN1996_CSM = new BuildingDIN1998_DIN1996_CSM();
			InitBuilding(buildingDIN1998_DIN1996_CSM);
			return buildingDIN1998_DIN1996_CSM;
		}

		protected override void InitBuilding(Building b)
		{
			// The new building gets UseType 2. Tree entries 3 and 4 get the initial values 2 and a
			// 5 % text formatted with p1.
			base.InitBuilding(b);
			((BuildingDIN1998_DIN1996_CSM)b).UseType = 2;
			buildingTreeElems[3].InitialValue = 2;
			buildingTreeElems[4].InitialValue = string.Format("{0:p1}", 0.05f);
		}

		/// <summary>
		/// Shows the info dialog modally and disposes it afterwards.
		/// </summary>
		public override void ShowSupremeFloorInfo()
		{
			SupremeFloorInfoDialog supremeFloorInfoDialog = new SupremeFloorInfoDialog();
			supremeFloorInfoDialog.ShowDialog();
			((Component)supremeFloorInfoDialog).Dispose();
		}

		/// <summary>
		/// Passes the current floor count and the single-floor-plan flag to the dialog.
		/// </summary>
		public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
		{
			return new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
		}

		/// <summary>
		/// Eight types are offered for new elements. MasonryDBTest also accepts further wall
		/// material classes.
		/// </summary>
		public override List<Type> getUsableMaterialTypes()
		{
			return new List<Type>
			{
				typeof(MaterialSupport),
				typeof(MaterialSlabConcreteDIN_EN_NA_DE),
				typeof(MaterialRoofConcreteDIN_EN_NA_DE),
				typeof(MaterialCSM_ConcreteApprox),
				typeof(MaterialCommonMasonryDIN_EN_CSM_ext),
				typeof(MaterialSupportConcreteDIN_EN_NA_DE),
				typeof(MaterialLicencedMasonryDIN_EN_CSM),
				typeof(MaterialDIN_EN_1996_NA_DE_v2_CSM)
			};
		}

		/// <summary>
		/// Default material for each base type. Any other base type throws.
		/// </summary>
		public override Type getStandardMaterialType(Type baseType)
		{
			if (typeof(MaterialWall) == baseType)
			{
				return typeof(MaterialCommonMasonryDIN_EN_CSM_ext);
			}
			if (typeof(MaterialSupport) == baseType)
			{
				return typeof(MaterialSupportConcreteDIN_EN_NA_DE);
			}
			if (typeof(MaterialSlab_intermediate) == baseType)
			{
				return typeof(MaterialSlabConcreteDIN_EN_NA_DE);
			}
			if (typeof(MaterialSlab_roof) == baseType)
			{
				return typeof(MaterialRoofConcreteDIN_EN_NA_DE);
			}
			throw new ApplicationException(Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
		}

		public override Form GiveEQForm(Building b)
		{
			// Without a valid licence no dialog is returned.
			if (!hasValidLicense())
			{
				return null;
			}
			BuildingDIN_EN_1998_NA_DE_base buildingDIN_EN_1998_NA_DE_base = (BuildingDIN_EN_1998_NA_DE_base)b;
			return new EQZoneDialog_2020(buildingDIN_EN_1998_NA_DE_base.SpectrumType, buildingDIN_EN_1998_NA_DE_base.SignificanceCategory, buildingDIN_EN_1998_NA_DE_base.SignificanceFactor, (float)buildingDIN_EN_1998_NA_DE_base.ViscousDamping, buildingDIN_EN_1998_NA_DE_base.BedrockClass, buildingDIN_EN_1998_NA_DE_base.SubSoilClass, buildingDIN_EN_1998_NA_DE_base.LongVal, buildingDIN_EN_1998_NA_DE_base.LatVal, buildingDIN_EN_1998_NA_DE_base.Town, buildingDIN_EN_1998_NA_DE_base.Street, buildingDIN_EN_1998_NA_DE_base.Sapr, buildingDIN_EN_1998_NA_DE_base.Factor_q_x, buildingDIN_EN_1998_NA_DE_base.Factor_q_y, true, true, true, buildingDIN_EN_1998_NA_DE_base.Spectrum_expandedPlateau, CanCustomSpectrum, buildingDIN_EN_1998_NA_DE_base.CustomSpectrum, buildingDIN_EN_1998_NA_DE_base.EQZone, (float)buildingDIN_EN_1998_NA_DE_base.ViscousDamping4149, buildingDIN_EN_1998_NA_DE_base.BedrockClass4149, buildingDIN_EN_1998_NA_DE_base.SubSoilClass4149, buildingDIN_EN_1998_NA_DE_base.Factor_q_x4149, buildingDIN_EN_1998_NA_DE_base.Factor_q_y4149, buildingDIN_EN_1998_NA_DE_base.Spectrum_expandedPlateau4149, buildingDIN_EN_1998_NA_DE_base.Tc_Custom, false, true, true);
		}

		/// <summary>
		/// Returns the display texts of the three earthquake tree entries in the order SapR, ground
		/// type, damping, matching GiveBuildingVal. An unknown spectrum type gives an empty array.
		/// </summary>
		public override object[] GiveEQFormVals(Form dlg)
		{
			EQZoneDialog_2020 eQZoneDialog_ = (EQZoneDialog_2020)dlg;
			if (eQZoneDialog_.SpectrumType == SpectType.Manual)
			{
				return new object[3]
				{
					Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum,
					Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum,
					Text_DIN_EN_1998_common.BuildingTreeValue_freiesSpektrum
				};
			}
			if (eQZoneDialog_.SpectrumType == SpectType.DIN_EN_2020)
			{
				if (EqActivated)
				{
					return new object[3]
					{
						$"{eQZoneDialog_.SapR:f3}",
						eQZoneDialog_.UgData,
						$"{eQZoneDialog_.ViscDamp:p1}"
					};
				}
				return new object[3]
				{
					Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben,
					Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben,
					Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben
				};
			}
			if (eQZoneDialog_.SpectrumType == SpectType.DIN_4149)
			{
				if (EqActivated)
				{
					return new object[3]
					{
						$"DIN 4149 Zone {eQZoneDialog_.EqZone}",
						$"{eQZoneDialog_.Subsoil4149}-{eQZoneDialog_.Bedrock4149}",
						$"{eQZoneDialog_.ViscDamp4149:p1}"
					};
				}
				return new object[3]
				{
					Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben,
					Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben,
					Text_DIN_EN_1998_common.BuildingTreeEntry_Kein_Erdbeben
				};
			}
			return new object[0];
		}

		/// <summary>
		/// Copies every value of the dialog back into the building, the DIN EN set and the DIN 4149
		/// set alike, so both are kept when the spectrum type changes later.
		/// </summary>
		public override void UpdateBuildingEQVals(Form dlg, Building b)
		{
			EQZoneDialog_2020 eQZoneDialog_ = (EQZoneDialog_2020)dlg;
			BuildingDIN_EN_1998_NA_DE_base buildingDIN_EN_1998_NA_DE_base = (BuildingDIN_EN_1998_NA_DE_base)b;
			buildingDIN_EN_1998_NA_DE_base.UgIndex = eQZoneDialog_.UgIndex;
			buildingDIN_EN_1998_NA_DE_base.BedrockClass = eQZoneDialog_.Bedrock;
			buildingDIN_EN_1998_NA_DE_base.SubSoilClass = eQZoneDialog_.Subsoil;
			buildingDIN_EN_1998_NA_DE_base.Sapr = eQZoneDialog_.SapR;
			buildingDIN_EN_1998_NA_DE_base.Street = eQZoneDialog_.Street;
			buildingDIN_EN_1998_NA_DE_base.Town = eQZoneDialog_.Town;
			buildingDIN_EN_1998_NA_DE_base.LongVal = eQZoneDialog_.LongVal;
			buildingDIN_EN_1998_NA_DE_base.LatVal = eQZoneDialog_.LatVal;
			buildingDIN_EN_1998_NA_DE_base.ViscousDamping = eQZoneDialog_.ViscDamp;
			buildingDIN_EN_1998_NA_DE_base.Spectrum_expandedPlateau = eQZoneDialog_.Spectrum_ExpandedPlateau;
			buildingDIN_EN_1998_NA_DE_base.CustomSpectrum = eQZoneDialog_.CustomSpectrum;
			buildingDIN_EN_1998_NA_DE_base.Factor_q_x = eQZoneDialog_.Factor_q_x;
			buildingDIN_EN_1998_NA_DE_base.Factor_q_y = eQZoneDialog_.Factor_q_y;
			buildingDIN_EN_1998_NA_DE_base.ForceEq = eQZoneDialog_.ForceEq;
			buildingDIN_EN_1998_NA_DE_base.SpectrumType = eQZoneDialog_.SpectrumType;
			buildingDIN_EN_1998_NA_DE_base.EQZone = eQZoneDialog_.EqZone;
			buildingDIN_EN_1998_NA_DE_base.BedrockClass4149 = eQZoneDialog_.Bedrock4149;
			buildingDIN_EN_1998_NA_DE_base.SubSoilClass4149 = eQZoneDialog_.Subsoil4149;
			buildingDIN_EN_1998_NA_DE_base.Factor_q_x4149 = eQZoneDialog_.Factor_q_x4149;
			buildingDIN_EN_1998_NA_DE_base.Factor_q_y4149 = eQZoneDialog_.Factor_q_y4149;
			buildingDIN_EN_1998_NA_DE_base.ViscousDamping4149 = eQZoneDialog_.ViscDamp4149;
			buildingDIN_EN_1998_NA_DE_base.Spectrum_expandedPlateau4149 = eQZoneDialog_.Spectrum_ExpandedPlateau4149;
			buildingDIN_EN_1998_NA_DE_base.Tc_Custom = eQZoneDialog_.Tc_CSM;
		}

		public override Form giveGlobalSettingsDlg()
		{
			return new DIN_EN_1998_CSM_globalsDlg(this);
		}

		/// <summary>
		/// Opens the export dialog modally for this norm's building class.
		/// </summary>
		public override void StartExport(Building b)
		{
			try
			{
				ExportForm dlg = new ExportForm((BuildingDIN1998_DIN1996_CSM)b, this);
				dlg.ShowDialog();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Ergebnisse
		public bool ComputationalEvidenceDone
		{
			get
			{
				return _computationalEvidenceDone;
			}
			set
			{
				_computationalEvidenceDone = value;
			}
		}

		/// <summary>
		/// Shows results only after a completed run; otherwise it returns null.
		/// </summary>
		public override XtraUserControl giveResultControl(Building b, Options options, int floor, List<int> wall, List<int> sup, bool isWall)
		{
			if (ComputationalEvidenceDone)
			{
				return new CSM_ResultControl(b, this, csm, Globals.ElemSize, ((BuildingDIN_EN_1998_base)(BuildingDIN1998_DIN1996_CSM)b).ViscousDamping);
			}
			return null;
		}
		#endregion

		#region Wandparameter
		public override NormWallData_EditControl_Base GiveNormWallDataControl()
		{
			return new DIN_EN_1998_NA_DE_2020_WallData_EditControl_CSM();
		}
		#endregion

		#region DebugMode
		public override void ShowDebugOptions()
		{
			try
			{
				DebugOptionsForm dlg = new DebugOptionsForm();
				dlg.ShowDialog();
			}
			catch (Exception)
			{
			}
		}

		public override bool EqActivated
		{
			get
			{
				// Reads the globally open building, not a parameter. Any other building class
				// counts as active.
				if (!(Global.building is BuildingDIN1998_DIN1996_CSM))
				{
					return true;
				}
				BuildingDIN1998_DIN1996_CSM buildingDIN1998_DIN1996_CSM = Global.building as BuildingDIN1998_DIN1996_CSM;
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_EN_2020)
				{
					// Sapr 0 means no earthquake, whatever ForceEq says.
					if (buildingDIN1998_DIN1996_CSM.Sapr == 0.0)
					{
						return false;
					}
					// For DIN EN 2020, ground acceleration up to 0.5 counts as no earthquake
					// unless the calculation is forced.
					if (buildingDIN1998_DIN1996_CSM.Ag <= 0.5)
					{
						if (buildingDIN1998_DIN1996_CSM.ForceEq)
						{
							return true;
						}
						return false;
					}
					return true;
				}
				if (buildingDIN1998_DIN1996_CSM.SpectrumType == SpectType.DIN_4149)
				{
					// Zone 0 means no earthquake. A manual spectrum always counts as active.
					if (buildingDIN1998_DIN1996_CSM.EQZone == 0)
					{
						return false;
					}
					return true;
				}
				return true;
			}
		}
		#endregion

		#region Reporteinstellungen
		/// <summary>
		/// The module's chapters after the common ones, with the ids their resource texts name
		/// (rgs_CsmLoads, rgs_CsmResults\CsmBuildCap ...); the results only once calculated.
		/// </summary>
		public override void FillReportAvailableSettings(Building b, Options options)
		{
			base.FillReportAvailableSettings(b, options);
			try
			{
				// Local helper that builds a setting with a page break before its band and nests
				// its id under the parent, as in "CsmResults\CsmBuildCap". It adds the setting to
				// the top list or to the parent and registers the generator in genSubDict under
				// that id. Dictionary.Add throws for an id that is already present, and the catch
				// then skips the remaining chapters.
				ReportGenerationSetting Add(ReportGenerationSetting parent, string id, string shortDescr, string longDescr, GenerateSubreport create)
				{
					ReportGenerationSetting rgs = new ReportGenerationSetting();
					rgs.shortDescription = shortDescr;
					rgs.longDescription = longDescr;
					rgs.id = parent == null ? id : parent.id + "\\" + id;
					rgs.commonEdit = "PageBreak";
					rgs.pageBreak = PageBreak.BeforeBand;
					if (parent == null)
						Basics.extendedBuildingData.availableReportSettings.Add(rgs);
					else
					{
						rgs.parent = parent;
						parent.settings.Add(rgs);
					}
					genSubDict.Add(rgs.id, create);
					return rgs;
				}
				Add(null, "CsmLoads", Text_CSM_basics.rgs_CsmLoads_shortDescr, Text_CSM_basics.rgs_CsmLoads_longDescr, CreateLoadsPages);
				if (ComputationalEvidenceDone)
				{
					// The result chapters are offered only after a completed run.
					// CreateResultsPages later runs their generators in order.
					ReportGenerationSetting results = Add(null, "CsmResults", Text_CSM_basics.rgs_CsmResults_shortDescr, Text_CSM_basics.rgs_CsmResults_longDescr, CreateResultsPages);
					Add(results, "CsmBuildCap", Text_CSM_basics.rgs_CsmResultsCsmBuildCap_shortDescr, Text_CSM_basics.rgs_CsmResultsCsmBuildCap_longDescr, CreateBuildCapPage);
					Add(results, "CsmBuildDamp", Text_CSM_basics.rgs_CsmResultsCsmBuildDamp_shortDescr, Text_CSM_basics.rgs_CsmResultsCsmBuildDamp_longDescr, CreateBuildDampPage);
					Add(results, "CsmEigenFreq", Text_CSM_basics.rgs_CsmResultsCsmEigenFreq_shortDescr, Text_CSM_basics.rgs_CsmResultsCsmEigenFreq_longDescr, CreateEigenFreqPage);
					Add(results, "CsmPerfPoint", Text_CSM_basics.rgs_CsmResultsCsmPerfPoint_shortDescr, Text_CSM_basics.rgs_CsmResultsCsmPerfPoint_longDescr, CreatePerfPointPage);
				}
				Add(null, "CsmCurves", Text_CSM_basics.rgs_CsmCurves_shortDescr, Text_CSM_basics.rgs_CsmCurves_longDescr, CreateCurvesPage);
			}
			catch (Exception)
			{
			}
		}

		private void CreateSettingsPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_CalcSettings customReport_CalcSettings = new CustomReport_CalcSettings();
				customReport_CalcSettings.FillSettings(csm, cr.norm.Globals as DIN_1998_DIN_1996_CSM_globals);
				cr.AddSubreport(customReport_CalcSettings, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Lastereignisse
		private void CreateLoadsPages(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				// All load subreports hang under the one bookmark created for the slab loads page.
				XRControl br = FillSlabLoads(cr, rgs);
				FillFloorMasses(cr, br);
				FillMassPoint(cr, br);
				CreateSurchargePage(cr, br);
			}
			catch (Exception)
			{
			}
		}

		private XRControl FillSlabLoads(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_SlabLoads customReport_SlabLoads = new CustomReport_SlabLoads();
				XRControl xRControl = customReport_SlabLoads.AddPageHeader("Lasten");
				customReport_SlabLoads.SetLastBookmark();
				customReport_SlabLoads.SetBookmarkParent(xRControl);
				customReport_SlabLoads.FillSlabLoad(cr.building);
				cr.AddSubreport(customReport_SlabLoads, rgs.pageBreak);
				return xRControl;
			}
			catch (Exception)
			{
				return null;
			}
		}

		private void FillFloorMasses(CustomReport cr, XRControl bookmarkParent)
		{
			try
			{
				CustomReport_StoreyMasses_CSM customReport_StoreyMasses = new CustomReport_StoreyMasses_CSM();
				customReport_StoreyMasses.SetBookmarkParent(bookmarkParent);
				customReport_StoreyMasses.FillStoreyMasses((BuildingDIN1998_DIN1996_CSM)cr.building, ec8nadeParams);
				cr.AddSubreport(customReport_StoreyMasses);
			}
			catch (Exception)
			{
			}
		}

		protected void FillMassPoint(CustomReport cr, XRControl bookmarkParent)
		{
			try
			{
				CustomReport_MassPoint_CSM customReport_MassPoint = new CustomReport_MassPoint_CSM();
				customReport_MassPoint.SetBookmarkParent(bookmarkParent);
				// Only the first floor's mass point block is reported.
				customReport_MassPoint.FillMassPointBlock(cr.building.floors[0], ausmitte: true);
				cr.AddSubreport(customReport_MassPoint);
			}
			catch (Exception)
			{
			}
		}

		public void CreateSurchargePage(CustomReport cr, XRControl bookmarkParent)
		{
			try
			{
				CustomReport_SurCharge customReport_SurCharge = new CustomReport_SurCharge();
				customReport_SurCharge.SetBookmarkParent(bookmarkParent);
				customReport_SurCharge.FillSurchargePage(cr.building, cr.norm.Globals.ElemSize);
				cr.AddSubreport(customReport_SurCharge, PageBreak.BeforeBand);
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Ergebnisse
		/// <summary>
		/// Modal analysis subreport, added under the bookmark of the N2 page.
		/// </summary>
		private void FillModalAnalysis(CustomReport cr, XRControl bookmarkParent)
		{
			try
			{
				CustomReport_ModalAnalysis_CSM customReport_ModalAnalysis = new CustomReport_ModalAnalysis_CSM();
				customReport_ModalAnalysis.SetBookmarkParent(bookmarkParent);
				customReport_ModalAnalysis.FillData(cr.building, csm);
				cr.AddSubreport(customReport_ModalAnalysis, PageBreak.BeforeBand);
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Norm für Reporting
		public override void CreateHelpPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_Help_DIN_EN_NA_CSM customReport_Help_DIN_EN_NA_CSM = new CustomReport_Help_DIN_EN_NA_CSM();
				customReport_Help_DIN_EN_NA_CSM.FillHelpTable();
				cr.AddSubreport(customReport_Help_DIN_EN_NA_CSM, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}

		public void CreateEigenFreqPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_EigenFreq customReport_EigenFreq = new CustomReport_EigenFreq();
				customReport_EigenFreq.FillEigenFreqChart(cr.building, csm);
				customReport_EigenFreq.SetBookmark(rgs.shortDescription);
				cr.AddSubreport(customReport_EigenFreq);
			}
			catch (Exception)
			{
			}
		}

		public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_EqData_DIN_EN b = new CustomReport_EqData_DIN_EN(cr);
				((CustomReport_EqData)b).FillEqDataNew(false, true);
				cr.AddSubreport(b, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}

		public void CreateModalerAnteilsfaktorPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_ModalerAnteilsfaktor customReport_ModalerAnteilsfaktor = new CustomReport_ModalerAnteilsfaktor();
				customReport_ModalerAnteilsfaktor.FillData(cr.building, csm);
				cr.AddSubreport(customReport_ModalerAnteilsfaktor, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}

		public void CreateEffektiveMassePage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_EffektiveMasse customReport_EffektiveMasse = new CustomReport_EffektiveMasse();
				customReport_EffektiveMasse.FillData(cr.building, csm);
				cr.AddSubreport(customReport_EffektiveMasse, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Finds the top-level setting with the id of rgs and runs, through genSubDict, the
		/// generator of each child that has one. This is how the pages of the result chapters are
		/// produced.
		/// </summary>
		public void CreateResultsPages(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				foreach (ReportGenerationSetting availableReportSetting in Basics.extendedBuildingData.availableReportSettings)
				{
					if (availableReportSetting.id != rgs.id)
					{
						continue;
					}
					foreach (ReportGenerationSetting setting in availableReportSetting.settings)
					{
						if (cr.norm.genSubDict.ContainsKey(setting.id))
						{
							GenerateSubreport action = cr.norm.genSubDict[setting.id];
							action(cr, setting);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Builds one header with a bookmark and hangs the damping graphs, the participation
		/// factor, the effective mass, the eigenfrequencies and the performance point under it.
		/// Each subreport after the first starts on a new page.
		/// </summary>
		public void CreateDampResultsPages(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_BuildingDamping b = new CustomReport_BuildingDamping();
				XRControl xRControl = b.AddPageHeader("Nachweis mit gedämpften Spektren");
				b.SetBookmarkParent(xRControl);
				b.FillGraphs(cr.building, csm);
				cr.AddSubreport(b);
				CustomReport_ModalerAnteilsfaktor customReport_ModalerAnteilsfaktor = new CustomReport_ModalerAnteilsfaktor();
				customReport_ModalerAnteilsfaktor.SetBookmarkParent(xRControl);
				customReport_ModalerAnteilsfaktor.FillData(cr.building, csm);
				cr.AddSubreport(customReport_ModalerAnteilsfaktor, PageBreak.BeforeBand);
				CustomReport_EffektiveMasse customReport_EffektiveMasse = new CustomReport_EffektiveMasse();
				customReport_EffektiveMasse.SetBookmarkParent(xRControl);
				customReport_EffektiveMasse.FillData(cr.building, csm);
				cr.AddSubreport(customReport_EffektiveMasse, PageBreak.BeforeBand);
				CustomReport_EigenFreq customReport_EigenFreq = new CustomReport_EigenFreq();
				customReport_EigenFreq.SetBookmarkParent(xRControl);
				customReport_EigenFreq.FillEigenFreqChart(cr.building, csm);
				cr.AddSubreport(customReport_EigenFreq, PageBreak.BeforeBand);
				CustomReport_PerfPoint customReport_PerfPoint = new CustomReport_PerfPoint();
				customReport_PerfPoint.SetBookmarkParent(xRControl);
				customReport_PerfPoint.FillPerfPoint(cr.building, csm, Globals.ShowVerticalLines);
				cr.AddSubreport(customReport_PerfPoint, PageBreak.BeforeBand);
			}
			catch (Exception)
			{
			}
		}

		public void CreateInelasResultsPages(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CreatePerfPointPage_N2(cr, rgs);
			}
			catch (Exception)
			{
			}
		}

		public void CreateBuildCapPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_BuildingCapacity customReport_BuildingCapacity = new CustomReport_BuildingCapacity();
				customReport_BuildingCapacity.FillGraphs(cr.building, csm, showApproxCurve: true);
				customReport_BuildingCapacity.SetBookmark(rgs.shortDescription);
				cr.AddSubreport(customReport_BuildingCapacity, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}

		public void CreateBuildDampPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_BuildingDamping customReport_BuildingDamping = new CustomReport_BuildingDamping();
				customReport_BuildingDamping.FillGraphs(cr.building, csm);
				customReport_BuildingDamping.SetBookmark(rgs.shortDescription);
				cr.AddSubreport(customReport_BuildingDamping);
			}
			catch (Exception)
			{
			}
		}

		public void CreatePerfPointPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_PerfPoint customReport_PerfPoint = new CustomReport_PerfPoint();
				customReport_PerfPoint.FillPerfPoint(cr.building, csm, Globals.ShowVerticalLines);
				customReport_PerfPoint.SetBookmark(rgs.shortDescription);
				cr.AddSubreport(customReport_PerfPoint);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The N2 performance point page gets its own header and is followed by the modal analysis
		/// under the same bookmark.
		/// </summary>
		public void CreatePerfPointPage_N2(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_PerfPoint_N2 customReport_PerfPoint_N = new CustomReport_PerfPoint_N2();
				XRControl xRControl = customReport_PerfPoint_N.AddPageHeader("Nachweis mit inelastischen Spektren");
				customReport_PerfPoint_N.SetLastBookmark();
				customReport_PerfPoint_N.SetBookmarkParent(xRControl);
				customReport_PerfPoint_N.FillPerfPoint(cr.building, csm);
				cr.AddSubreport(customReport_PerfPoint_N);
				FillModalAnalysis(cr, xRControl);
			}
			catch (Exception)
			{
			}
		}

		public void CreateLoadSituationPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_LoadSituation customReport_LoadSituation = new CustomReport_LoadSituation();
				customReport_LoadSituation.FillData(cr.building, csm, Globals);
				customReport_LoadSituation.SetBookmark(rgs.shortDescription);
				cr.AddSubreport(customReport_LoadSituation, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Static, because it needs only the report's building.
		/// </summary>
		public static void CreateCurvesPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_Curves_DIN_EN customReport_Curves_DIN_EN = new CustomReport_Curves_DIN_EN();
				customReport_Curves_DIN_EN.FillCurves(cr.building);
				cr.AddSubreport(customReport_Curves_DIN_EN, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}

		private void CreateLastumlagerungPage(CustomReport cr, ReportGenerationSetting rgs)
		{
			try
			{
				CustomReport_Lastumlagerung customReport_Lastumlagerung = new CustomReport_Lastumlagerung();
				customReport_Lastumlagerung.FillLastumlagerungTable(cr.building, csm, cr.norm as DIN1998_DIN1996_CSM);
				cr.AddSubreport(customReport_Lastumlagerung, rgs.pageBreak);
			}
			catch (Exception)
			{
			}
		}
		#endregion
	}
}
