/*
 * Holds the finite-element results of a building model and turns them into wall, support, slab and
 * seismic-mode quantities. Raw per-element forces and stresses are read through BubAccess into the
 * load-case lists of each GenerateMesh element; forces come first, because the stress pass writes
 * into the entries the force pass created. ReadResults itself parses only the text frequency file
 * into eigenFreqResults. GetRawResults groups element ranges per floor, wall and support, and
 * GetRelevantResults runs getWallResults over them: rows of elements at the top, middle and bottom
 * of each wall are found, sorted along the wall, given lengths and signed lever arms, and their
 * stresses are integrated into forces and moments. The public Get...Forces and
 * Get...DimensioningResults methods repeat this for one wall, support or floor from
 * caller-supplied result lists, and SaveToFile and ReadFromFile persist the public, non-ignored
 * state as XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	/// <summary>
	/// Public fields not marked XmlIgnore, including the nested result lists, form the XML written
	/// by SaveToFile. gm and cfm must be set through the main constructor before any method that
	/// walks elements, nodes or profiles runs, because the parameterless constructor used for
	/// deserialization leaves them null.
	/// </summary>
	public class MeshResults
	{
		/// <summary>
		/// Sink for progress and error text; every reader reports through it and none of them looks
		/// at a return value.
		/// </summary>
		public delegate void MsgHandler(string msg);

		/// <summary>
		/// None is the field default before ReadResults runs; ReadResults sets Ok or Error.
		/// </summary>
		public enum ResultState
		{
			None = 0,
			Ok = 1,
			Error = 2
		}

		/// <summary>
		/// Kept out of the XML so no delegate target is serialized; both constructors assign a
		/// handler, so callers invoke it without a null check.
		/// </summary>
		[XmlIgnore]
		public MsgHandler Message;
		/// <summary>
		/// Only ReadResults writes these two; a failing frequency file marks dynamicResult alone,
		/// while linearResult becomes Error only when an exception reaches ReadResults' own catch.
		/// </summary>
		public ResultState linearResult;
		public ResultState dynamicResult;

		/// <summary>
		/// The mesh and calculation objects are not serialized, so after ReadFromFile both are null
		/// and must be reassigned before element-based methods run.
		/// </summary>
		[XmlIgnore]
		public GenerateMesh gm;
		[XmlIgnore]
		public CalcFeMesh cfm;

		/// <summary>
		/// Paths handed to the constructor; as private fields they are not written by
		/// XmlSerializer, so a deserialized instance has them empty.
		/// </summary>
		string linearFile="";
		string dynamicFile="";
		string freqFile="";
		/// <summary>
		/// Default eigenmode count; clearUnneededEigenmodes takes its own parameter of the same
		/// name, which hides this field inside that method.
		/// </summary>
		public int nrEigenmodes = 12;

		/// <summary>
		/// Filled by ReadDynamicResults with one Eigenwert for each eigenvalue entry BubAccess
		/// returns.
		/// </summary>
		public List<Eigenwert> eigenwertList = new List<Eigenwert>();
		/// <summary>
		/// One entry per linear support-force block; its count decides how many linear load cases
		/// GetRawResults and GetSlabRoofWallData build.
		/// </summary>
		public List<bubrecResult> bubrecResultList = new List<bubrecResult>();
		/// <summary>
		/// One entry per eigenmode, each holding the deformation records ReadEigenmodes reads for
		/// that mode.
		/// </summary>
		public List<bubrecResult> bubrecEigenmodesResultList = new List<bubrecResult>();
		/// <summary>
		/// Dynamic counterpart of bubrecResultList, one entry per dynamic support-force block.
		/// </summary>
		public List<bubrecResult> dynamicBubrecResultList = new List<bubrecResult>();

		/// <summary>
		/// Built by GetRawResults; the position of an FeLoadCase is used as the index into each
		/// element's linearLoadCases (or dynamicLoadCases for the second list), so these lists must
		/// stay parallel to those.
		/// </summary>
		public List<FeLoadCase> loadCaseList = new List<FeLoadCase>();
		public List<FeLoadCase> dynamicLoadCaseList = new List<FeLoadCase>();

		/// <summary>
		/// Shifts the middle cut 5 units below half the floor height. isOnRow's middle test needs
		/// the cut strictly inside an element's z range, so a cut lying exactly on a line of nodes
		/// would match none of the elements that merely touch it.
		/// </summary>
		double middle_offset = -5;

		/// <summary>
		/// Parsed content of the frequency file; ReadFreqFile clears its lists and refills them
		/// block by block.
		/// </summary>
		public EigenFreqResults eigenFreqResults = new EigenFreqResults();

		/// <summary>
		/// Built by GetSlabRoofWallData, one BuildingDimResult per load case in load-case order.
		/// </summary>
		public List<BuildingDimResult> linearBuildingDimensionResults = new List<BuildingDimResult>();
		public List<BuildingDimResult> dynamicBuildingDimensionResults = new List<BuildingDimResult>();

		/// <summary>
		/// No-op handler installed when no sink is supplied, so Message can always be invoked.
		/// </summary>
		public void EmptyMessage(string msg)
		{

		}

		/// <summary>
		/// Per-block results: support forces for static and dynamic blocks, deformations for
		/// eigenmodes.
		/// </summary>
		public class bubrecResult
		{
			public List<Auflagerkraft> auflagerkraftList = new List<Auflagerkraft>();
			public List<Verformung> verformList = new List<Verformung>();
		}

		/// <summary>
		/// An element of a wall row. node1 and node2 are 1-based corner positions (1 to 4) of the
		/// element's lowest and highest node along the sort axis, written as a side effect by
		/// getElementXValue or getElementYValue and -1 until then.
		/// </summary>
		public class RowElementInfo
		{
			public int elementNr = -1;

			public int node1 = -1;
			public int node2 = -1;
		}

		/// <summary>
		/// Totals for one wall on one floor: top and bottom sums of the row elements' forces and
		/// moments computed by getWallResults, plus the wall's element indices and the three rows
		/// found by height.
		/// </summary>
		public class WallResult
		{
			/// <summary>
			/// The _s totals add the full-length element values, the _k totals the left and right
			/// half-length shares, and the _new totals the summed sp_momentum_new.
			/// </summary>
			public double sp_normalForceBottom_s;
			public double sp_normalForceTop_s;
			public double sp_normalForceBottom_k;
			public double sp_normalForceTop_k;
			public double sp_shearForceBottom_s;
			public double sp_shearForceTop_s;
			public double sp_shearForceBottom_k;
			public double sp_shearForceTop_k;
			public double sp_momentumBottom_s;
			public double sp_momentumTop_s;
			public double sp_momentumBottom_k;
			public double sp_momentumTop_k;
			public double sp_momentumTop_new;
			public double sp_momentumBottom_new;

			/// <summary>
			/// The wall's inclusive element range from GetEleInfo, expanded into a list of indices.
			/// </summary>
			public List<int> elementList = new List<int>();

			public int floor = -1;
			public int wall = -1;

			/// <summary>
			/// Rows are filled in element order and then sorted along the wall by sortWallElements
			/// before any length or lever arm is computed.
			/// </summary>
			public List<RowElementInfo> topRow = new List<RowElementInfo>();
			public List<RowElementInfo> middleRow = new List<RowElementInfo>();
			public List<RowElementInfo> bottomRow = new List<RowElementInfo>();
		}

		/// <summary>
		/// End forces of a wall modelled as line elements: end A and end B with N, Q2, Q3, M1, M2
		/// and M3, copied from an element's beam result.
		/// </summary>
		public class SimpleWallResult
		{
			public double A_N;
			public double A_Q2;
			public double A_Q3;
			public double A_M1;
			public double A_M2;
			public double A_M3;

			public double B_N;
			public double B_Q2;
			public double B_Q3;
			public double B_M1;
			public double B_M2;
			public double B_M3;

			public List<int> elementList = new List<int>();

			public int floor = -1;
			public int wall = -1;
		}

		/// <summary>
		/// normalForceTop and normalForceBottom receive the same n22_s sum in GetRelevantResults;
		/// support starts at 1 but GetRawResults overwrites it with the loop index.
		/// </summary>
		public class SupportResult
		{
			public double normalForceBottom;
			public double normalForceTop;

			public List<int> elementList = new List<int>();

			public int floor = -1;
			public int support = 1;
		}

		/// <summary>
		/// Floor totals are the sums of the WallResult values of that floor; sup_normalForce sums
		/// n22_s over every support element on the floor.
		/// </summary>
		public class FloorResult
		{
			public double sp_normalForceBottom_s;
			public double sp_normalForceTop_s;
			public double sp_normalForceBottom_k;
			public double sp_normalForceTop_k;
			public double sp_shearForceBottom_s;
			public double sp_shearForceTop_s;
			public double sp_shearForceBottom_k;
			public double sp_shearForceTop_k;
			public double sp_momentumBottom_s;
			public double sp_momentumTop_s;
			public double sp_momentumBottom_k;
			public double sp_momentumTop_k;

			public double sup_normalForce;

			public List<WallResult> wallResultList = new List<WallResult>();
			public List<SupportResult> supportResultList = new List<SupportResult>();
			public List<SimpleWallResult> simpleWallResultList = new List<SimpleWallResult>();

			public int floor = -1;
		}

		/// <summary>
		/// One load case: per-floor results in floor order plus the support forces of that block.
		/// </summary>
		public class FeLoadCase
		{
			public List<FloorResult> floorResultList = new List<FloorResult>();
			public List<Auflagerkraft> auflagerKraftList = new List<Auflagerkraft>();
		}

		/// <summary>
		/// Convergence line of the frequency file: two doubles and an iteration count.
		/// </summary>
		public class ResKonv
		{
			public double epsv;
			public double eps1;
			public int iter;

			/// <summary>
			/// Splits the line on spaces with empty entries dropped and needs exactly three tokens.
			/// Numbers are read with en-US formatting, so '.' is the decimal separator on any
			/// machine. A parse failure is caught and gives false, but fields assigned before the
			/// failing token keep their new values. Example: "1.2E-5 3.0E-4 7" gives epsv 1.2E-5,
			/// eps1 3.0E-4 and iter 7.
			/// </summary>
			public bool Add(string s)
			{
				try
				{
					string[] delimiter = new string[] { " " };
					string[] sArr = s.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

					// A line with any other token count is rejected before a field is touched.
					if (sArr.Length != 3)
						return false;

					System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
					this.epsv = Convert.ToDouble(sArr[0], ci.NumberFormat);
					this.eps1 = Convert.ToDouble(sArr[1], ci.NumberFormat);
					this.iter = Convert.ToInt32(sArr[2], ci.NumberFormat);
					return true;
				}
				catch(Exception e)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// One line of the freq block: mode number, circular frequency, frequency and period.
		/// </summary>
		public class ResFreq
		{
			public int mode;
			public double kreisFreq;
			public double freq;
			public double peri;

			/// <summary>
			/// Same parsing rules as ResKonv.Add with exactly four tokens; the mode goes through
			/// Convert.ToInt32, so a token such as "1.0" makes the line fail.
			/// </summary>
			public bool Add(string s)
			{
				try
				{
					string[] delimiter = new string[] { " " };
					string[] sArr = s.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

					if (sArr.Length != 4)
						return false;

					System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
					this.mode = Convert.ToInt32(sArr[0], ci.NumberFormat);
					this.kreisFreq = Convert.ToDouble(sArr[1], ci.NumberFormat);
					this.freq = Convert.ToDouble(sArr[2], ci.NumberFormat);
					this.peri = Convert.ToDouble(sArr[3], ci.NumberFormat);
					return true;
				}
				catch(Exception e)
				{
					return false;
				}
			}

			/// <summary>
			/// Formats mode, kreisFreq and freq through a resource format string; peri is not
			/// passed to it.
			/// </summary>
			public override string ToString()
			{
				return String.Format(Text_DIN_comp_basics.ResFreq_ToString_Format,
					this.mode, this.kreisFreq, this.freq);
			}
		}

		/// <summary>
		/// The single line of the gesm block: six doubles in x, y and z pairs.
		/// </summary>
		public class ResGesm
		{
			public double gemfx;
			public double gmx;
			public double gemfy;
			public double gmy;
			public double gemfz;
			public double gmz;

			/// <summary>
			/// Needs exactly six tokens, parsed as in ResKonv.Add.
			/// </summary>
			public bool Add(string s)
			{
				try
				{
					string[] delimiter = new string[] { " " };
					string[] sArr = s.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

					if (sArr.Length != 6)
						return false;

					System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
					this.gemfx = Convert.ToDouble(sArr[0], ci.NumberFormat);
					this.gmx = Convert.ToDouble(sArr[1], ci.NumberFormat);
					this.gemfy = Convert.ToDouble(sArr[2], ci.NumberFormat);
					this.gmy = Convert.ToDouble(sArr[3], ci.NumberFormat);
					this.gemfz = Convert.ToDouble(sArr[4], ci.NumberFormat);
					this.gmz = Convert.ToDouble(sArr[5], ci.NumberFormat);
					return true;
				}
				catch(Exception e)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// One line of the antwsp block; emfx or emfy together with aspbeschl feed GetMaxGroundAccX
		/// and GetMaxGroundAccY.
		/// </summary>
		public class ResAntwSpec
		{
			public int mode;
			public double emfx;
			public double emfy;
			public double emfz;
			public double aspbeschl;
			public double aspverform;

			public bool Add(string s)
			{
				try
				{
					string[] delimiter = new string[] { " " };
					string[] sArr = s.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

					// Six or seven tokens are accepted; a seventh token is never parsed, so its
					// content cannot make the line fail.
					if (sArr.Length < 6 || sArr.Length > 7)
						return false;

					System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
					this.mode = Convert.ToInt32(sArr[0], ci.NumberFormat);
					this.emfx = Convert.ToDouble(sArr[1], ci.NumberFormat);
					this.emfy = Convert.ToDouble(sArr[2], ci.NumberFormat);
					this.emfz = Convert.ToDouble(sArr[3], ci.NumberFormat);
					this.aspbeschl = Convert.ToDouble(sArr[4], ci.NumberFormat);
					this.aspverform = Convert.ToDouble(sArr[5], ci.NumberFormat);
					return true;
				}
				catch(Exception e)
				{
					return false;
				}
			}

			/// <summary>
			/// Only mode and the three emf values are formatted; the two asp values are not passed.
			/// </summary>
			public override string ToString()
			{
				return String.Format(Text_DIN_comp_basics.ResAntwSpec_ToString_Format,
					mode, emfx, emfy, emfz);
			}
		}

		/// <summary>
		/// One line of the ansys block: mode and three factors.
		/// </summary>
		public class ResAnsys
		{
			public int mode;
			public double pcfx;
			public double pcfy;
			public double pcfz;

			public bool Add(string s)
			{
				try
				{
					string[] delimiter = new string[] { " " };
					string[] sArr = s.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

					if (sArr.Length != 4)
						return false;

					System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
					this.mode = Convert.ToInt32(sArr[0], ci.NumberFormat);
					this.pcfx = Convert.ToDouble(sArr[1], ci.NumberFormat);
					this.pcfy = Convert.ToDouble(sArr[2], ci.NumberFormat);
					this.pcfz = Convert.ToDouble(sArr[3], ci.NumberFormat);
					return true;
				}
				catch(Exception e)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Everything ReadFreqFile takes from the frequency file, one member or list per block.
		/// </summary>
		public class EigenFreqResults
		{
			public ResKonv konvergenzKrit = new ResKonv();
			public List<ResFreq> freqPeriList = new List<ResFreq>();
			public ResGesm massFakt = new ResGesm();
			public List<ResAntwSpec> ersMassFaktList = new List<ResAntwSpec>();
			public List<ResAnsys> partFaktList = new List<ResAnsys>();

			/// <summary>
			/// Returns aspbeschl of the entry with the largest emfx. The search starts at 0 with
			/// strict comparison, so entries with emfx at or below 0 are never chosen and the first
			/// of equal maxima wins; an empty list or one without positive emfx gives 0. Example:
			/// emfx 0.3, 0.6, 0.6 with aspbeschl 1.1, 2.2, 3.3 returns 2.2.
			/// </summary>
			public double GetMaxGroundAccX()
			{
				double max = 0;
				double acc = 0;
				foreach(ResAntwSpec spec in ersMassFaktList)
				{
					if(spec.emfx > max)
					{
						max = spec.emfx;
						acc = spec.aspbeschl;
					}
				}
				return acc;
			}

			/// <summary>
			/// Same search as GetMaxGroundAccX, keyed on emfy.
			/// </summary>
			public double GetMaxGroundAccY()
			{
				double max = 0;
				double acc = 0;
				foreach(ResAntwSpec spec in ersMassFaktList)
				{
					if(spec.emfy > max)
					{
						max = spec.emfy;
						acc = spec.aspbeschl;
					}
				}
				return acc;
			}
		}

		/// <summary>
		/// Section forces of one slab or roof element plus its orientation angle alpha_x in degrees
		/// from GetAlphaX.
		/// </summary>
		public class SlabDimElementResult
		{
			public double n11;
			public double n22;
			public double n12;
			public double m11;
			public double m22;
			public double m12;

			public double alpha_x;

			public int eleNumber = -1;
			public int floor = -1;
		}

		/// <summary>
		/// Wall counterpart of SlabDimElementResult, with the wall index and alpha_x from
		/// GetWallAlphaX.
		/// </summary>
		public class WallDimElementResult
		{
			public double n11;
			public double n22;
			public double n12;
			public double m11;
			public double m22;
			public double m12;

			public double alpha_x;

			public int eleNumber = -1;
			public int floor = -1;
			public int wall = -1;
		}

		/// <summary>
		/// Dimensioning data of one floor: its slab or roof elements and the walls
		/// GetSlabRoofWallData attaches to it.
		/// </summary>
		public class FloorDimResults
		{
			public int floor = -1;
			public List<SlabDimElementResult> eleData = new List<SlabDimElementResult>();
			public List<WallDimResults> wallResults = new List<WallDimResults>();
		}

		public class WallDimResults
		{
			public int floor = -1;
			public int wall = -1;
			public List<WallDimElementResult> eleData = new List<WallDimElementResult>();
		}

		/// <summary>
		/// One load case's dimensioning data; GetSlabRoofWallData indexes floorResults by floor
		/// number when it attaches walls.
		/// </summary>
		public class BuildingDimResult
		{
			public List<FloorDimResults> floorResults = new List<FloorDimResults>();
		}

		/// <summary>
		/// A null handler is replaced by EmptyMessage so Message is never null; nonLinearFile is
		/// stored in dynamicFile.
		/// </summary>
		public MeshResults(MsgHandler Message, GenerateMesh gm, CalcFeMesh cfm,
			string linearFile, string nonLinearFile, string freqFile)
		{
			if (Message != null)
				this.Message = Message;
			else
				this.Message = new MsgHandler(EmptyMessage);

			this.gm = gm;
			this.cfm = cfm;

			this.linearFile = linearFile;
			this.dynamicFile = nonLinearFile;
			this.freqFile = freqFile;
		}

		/// <summary>
		/// Zeroes every force, stress and moment at four dynamic load-case positions of each
		/// element: n, n+1, 2n+2 and 2n+3, where n is the parameter. With n = 12 these are
		/// positions 12, 13, 26 and 27; positions at or past an element's Count are skipped because
		/// the loop stops there. Beam results are zeroed only where present, and the entries stay
		/// in the list, so later positions keep their indices.
		/// </summary>
		public void clearUnneededEigenmodes(int nrEigenmodes)
		{
			foreach(GenerateMesh.Element elem in gm.elementList)
			{
				for(int i = 0; i < elem.dynamicLoadCases.Count; i++)
				{
					if(i == nrEigenmodes || i == (nrEigenmodes + 1) || i == (nrEigenmodes * 2 + 2) || i == (nrEigenmodes * 2 + 3))
					{
						GenerateMesh.bubrec_result brRes = elem.dynamicLoadCases[i];

						if(brRes.beamRes != null)
						{
							brRes.beamRes.b_A_M1 = 0; brRes.beamRes.b_A_M2 = 0; brRes.beamRes.b_A_M3 = 0;
							brRes.beamRes.b_A_N = 0; brRes.beamRes.b_A_Q2 = 0; brRes.beamRes.b_A_Q3 = 0;

							brRes.beamRes.b_B_M1 = 0; brRes.beamRes.b_B_M2 = 0; brRes.beamRes.b_B_M3 = 0;
							brRes.beamRes.b_B_N = 0; brRes.beamRes.b_B_Q2 = 0; brRes.beamRes.b_B_Q3 = 0;
						}

						brRes.l_s11 = 0; brRes.l_s12 = 0; brRes.l_s22 = 0;
						brRes.m11_s = 0; brRes.m12_s = 0; brRes.m22_s = 0;
						brRes.n11_s = 0; brRes.n12_s = 0; brRes.n22_s = 0;
						brRes.r_s11 = 0; brRes.r_s12 = 0; brRes.r_s22 = 0;
						brRes.s_s11 = 0; brRes.s_s12 = 0; brRes.s_s22 = 0;
						brRes.s11_k1 = 0; brRes.s11_k2 = 0; brRes.s11_k3 = 0; brRes.s11_k4 = 0; brRes.s11_s = 0;
						brRes.s12_k1 = 0; brRes.s12_k2 = 0; brRes.s12_k3 = 0; brRes.s12_k4 = 0; brRes.s12_s = 0;
						brRes.s22_k1 = 0; brRes.s22_k2 = 0; brRes.s22_k3 = 0; brRes.s22_k4 = 0; brRes.s22_s = 0;
						brRes.sk_momentum_l = 0; brRes.sk_momentum_r = 0; brRes.sk_momentum_s = 0;
						brRes.sk_normalForce_l = 0; brRes.sk_normalForce_r = 0; brRes.sk_normalForce_s = 0;
						brRes.sk_shearForce_l = 0; brRes.sk_shearForce_r = 0; brRes.sk_shearForce_s = 0;
						brRes.sp_momentum_l = 0; brRes.sp_momentum_new = 0; brRes.sp_momentum_r = 0; brRes.sp_momentum_s = 0;
						brRes.sp_normalForce_l = 0; brRes.sp_normalForce_r = 0; brRes.sp_normalForce_s = 0;
						brRes.sp_shearForce_l = 0; brRes.sp_shearForce_r = 0; brRes.sp_shearForce_s = 0;
					}
				}
			}
		}

		/// <summary>
		/// Loads one dynamic result file into the elements' dynamicLoadCases and into eigenwertList
		/// and dynamicBubrecResultList. All targets are cleared first, so a failed read leaves them
		/// empty or partly filled. Section forces create one entry per element per block, stresses
		/// then write into the entry of the same block number, and support forces must come in as
		/// many blocks as force blocks. Any mismatch returns false; exceptions are reported through
		/// Message, and BubCleanup runs through finally in every case.
		/// </summary>
		private bool ReadDynamicResults(string filename)
		{
			BubAccess ba = new BubAccess(Message);

			try
			{
				eigenwertList.Clear();
				dynamicBubrecResultList.Clear();
				bubrecEigenmodesResultList.Clear();

				// Clearing first makes each block's Add below land at the list position equal to
				// the block number.
				for(int loopStation = 0; loopStation < gm.elementList.Count; loopStation++)
					gm.elementList[loopStation].dynamicLoadCases.Clear();

				// On a failed open the finally block still calls BubCleanup.
				if(!ba.BubInit(filename))
				{
					Message(String.Format(Text_DIN_comp_basics.ReadDynamicResultsMsg_Oeffnen_fehlgeschlagen, filename));
					return false;
				}

				ba.BubGetDynamicData();

				for(int i = 0; i < ba.Eigenwert_list.Count; i++)
				{
					Eigenwert ew = new Eigenwert(ba.Eigenwert_list[i]);
					eigenwertList.Add(ew);
				}

				foreach(List<Schnittkraft> data in ba.Schnittkraft_list)
				{
					Message(String.Format(Text_DIN_comp_basics.ReadDynamicResultsMsg_Schnittkraefte_Ergebnisblock_n, 
						ba.Schnittkraft_list.IndexOf(data) + 1));

					// When simpleWalls and slabBeam are both set, entries past the mesh's element
					// count are cut off so only the first elementList.Count entries are matched to
					// elements; in every other configuration a surplus fails the count check
					// below.
					if(gm.pm.simpleWalls && gm.pm.slabBeam)
					{
						if(data.Count > gm.elementList.Count)
							data.RemoveRange(gm.elementList.Count, data.Count - gm.elementList.Count);
					}

					// Entries are matched to elements purely by position, so the counts must
					// agree.
					if(data.Count != gm.elementList.Count)
						return false;

					foreach(Schnittkraft skraft in data)
					{
						int index = data.IndexOf(skraft);
						// Plate elements take six section forces from row 0 of dsk5; columns 0 to
						// 5 go to n11, n22, n12, m11, m22 and m12.
						if((gm.elementList[index].eleType == GenerateMesh.ElementType.Quad) ||
							(gm.elementList[index].eleType == GenerateMesh.ElementType.Triangle))
						{
							GenerateMesh.bubrec_result brRes = new GenerateMesh.bubrec_result();
							brRes.n22_s = skraft.dsk5[0][1];
							brRes.n12_s = skraft.dsk5[0][2];
							brRes.n11_s = skraft.dsk5[0][0];
							brRes.m11_s = skraft.dsk5[0][3];
							brRes.m22_s = skraft.dsk5[0][4];
							brRes.m12_s = skraft.dsk5[0][5];

							gm.elementList[index].dynamicLoadCases.Add(brRes);
						}
						else if(gm.elementList[index].eleType == GenerateMesh.ElementType.Line)
						{
							// Line elements store dsk2 in n22_s and get a beam result: end A from
							// row 0 and end B from row 4 of dsk3, columns 0 to 5 as N, Q2, Q3, M1,
							// M2 and M3. Elements of any other type get no entry in this block, so
							// their list positions no longer match block numbers.
							GenerateMesh.bubrec_result brRes = new GenerateMesh.bubrec_result();
							brRes.n22_s = skraft.dsk2;
							brRes.beamRes = new GenerateMesh.beam_result();
							brRes.beamRes.b_A_N = skraft.dsk3[0][0];
							brRes.beamRes.b_A_Q2 = skraft.dsk3[0][1];
							brRes.beamRes.b_A_Q3 = skraft.dsk3[0][2];
							brRes.beamRes.b_A_M1 = skraft.dsk3[0][3];
							brRes.beamRes.b_A_M2 = skraft.dsk3[0][4];
							brRes.beamRes.b_A_M3 = skraft.dsk3[0][5];

							brRes.beamRes.b_B_N = skraft.dsk3[4][0];
							brRes.beamRes.b_B_Q2 = skraft.dsk3[4][1];
							brRes.beamRes.b_B_Q3 = skraft.dsk3[4][2];
							brRes.beamRes.b_B_M1 = skraft.dsk3[4][3];
							brRes.beamRes.b_B_M2 = skraft.dsk3[4][4];
							brRes.beamRes.b_B_M3 = skraft.dsk3[4][5];

							gm.elementList[index].dynamicLoadCases.Add(brRes);
						}
					}
					Message(Text_DIN_comp_basics.ReadDynamicResultsMsg_Schnittkraefte_uebernehmen_fertig);
				}

				foreach(List<ElementSpannung> data in ba.EleSpann_list)
				{
					Message(String.Format(Text_DIN_comp_basics.ReadDynamicResultsMsg_Spannungen_Ergebnisblock_n, 
						ba.EleSpann_list.IndexOf(data) + 1));

					// Block number used to address the entry the force pass created; with fewer
					// force blocks than stress blocks the index is out of range and the catch
					// returns false.
					int lc_nr = ba.EleSpann_list.IndexOf(data);

					if(gm.pm.simpleWalls && gm.pm.slabBeam)
					{
						if(data.Count > gm.elementList.Count)
							data.RemoveRange(gm.elementList.Count, data.Count - gm.elementList.Count);
					}

					if(data.Count != gm.elementList.Count)
						return false;

					foreach(ElementSpannung espann in data)
					{
						int index = data.IndexOf(espann);
						// Only plate elements get corner stresses; line elements keep the stress
						// fields of their entry as created.
						if((gm.elementList[index].eleType == GenerateMesh.ElementType.Quad) ||
							(gm.elementList[index].eleType == GenerateMesh.ElementType.Triangle))
						{
							// Rows 1 to 4 of ds5 feed corners k1 to k4 and row 0 feeds the _s
							// fields; columns 7, 8 and 9 give s11, s22 and s12.
							gm.elementList[index].dynamicLoadCases[lc_nr].s11_k1 = espann.ds5[1][7];
							gm.elementList[index].dynamicLoadCases[lc_nr].s22_k1 = espann.ds5[1][8];
							gm.elementList[index].dynamicLoadCases[lc_nr].s12_k1 = espann.ds5[1][9];

							gm.elementList[index].dynamicLoadCases[lc_nr].s11_k2 = espann.ds5[2][7];
							gm.elementList[index].dynamicLoadCases[lc_nr].s22_k2 = espann.ds5[2][8];
							gm.elementList[index].dynamicLoadCases[lc_nr].s12_k2 = espann.ds5[2][9];

							gm.elementList[index].dynamicLoadCases[lc_nr].s11_k3 = espann.ds5[3][7];
							gm.elementList[index].dynamicLoadCases[lc_nr].s22_k3 = espann.ds5[3][8];
							gm.elementList[index].dynamicLoadCases[lc_nr].s12_k3 = espann.ds5[3][9];

							gm.elementList[index].dynamicLoadCases[lc_nr].s11_k4 = espann.ds5[4][7];
							gm.elementList[index].dynamicLoadCases[lc_nr].s22_k4 = espann.ds5[4][8];
							gm.elementList[index].dynamicLoadCases[lc_nr].s12_k4 = espann.ds5[4][9];

							gm.elementList[index].dynamicLoadCases[lc_nr].s11_s = espann.ds5[0][7];
							gm.elementList[index].dynamicLoadCases[lc_nr].s22_s = espann.ds5[0][8];
							gm.elementList[index].dynamicLoadCases[lc_nr].s12_s = espann.ds5[0][9];
						}
					}
					Message(Text_DIN_comp_basics.ReadDynamicResultsMsg_Spannungen_uebernehmen_fertig);
				}

				// One support-force block is required per force block; each becomes one
				// dynamicBubrecResultList entry in the same order.
				int lc_nr2 = ba.Schnittkraft_list.Count;

				if(lc_nr2 != ba.Auflagerkraft_list.Count)
					return false;

				for(int loop_ak_lst = 0; loop_ak_lst < lc_nr2; loop_ak_lst++)
				{
					Message(String.Format(Text_DIN_comp_basics.ReadDynamicResultsMsg_Auflagerkraefte_Ergebnisblock_n, loop_ak_lst + 1));

					bubrecResult result = new bubrecResult();
					for(int i = 0; i < ba.Auflagerkraft_list[loop_ak_lst].Count; i++)
					{
						Auflagerkraft ak = new Auflagerkraft(ba.Auflagerkraft_list[loop_ak_lst][i]);
						result.auflagerkraftList.Add(ak);
					}
					dynamicBubrecResultList.Add(result);
					Message(Text_DIN_comp_basics.ReadDynamicResultsMsg_Auflagerkraefte_uebernehmen_fertig);
				}
				return true;
			}
			catch(Exception e)
			{
				Message(String.Format(Text_DIN_comp_basics.ReadDynamicResultsMsg_Oeffnen_fehlgeschlagen, filename));
				Message(e.Message);
				return false;
			}
			finally
			{
				// Runs on success, on every early return and after exceptions.
				ba.BubCleanup();
			}
		}

		/// <summary>
		/// Linear twin of ReadDynamicResults: the same block order and checks, writing into
		/// linearLoadCases and bubrecResultList, but it reads no eigenvalues and leaves
		/// eigenwertList and bubrecEigenmodesResultList untouched.
		/// </summary>
		private bool ReadLinearResults(string filename)
		{
			BubAccess ba = new BubAccess(Message);

			try
			{
				bubrecResultList.Clear();

				for(int loop_station = 0; loop_station < gm.elementList.Count; loop_station++)
					gm.elementList[loop_station].linearLoadCases.Clear();

				if(!ba.BubInit(filename))
				{
					Message(String.Format(Text_DIN_comp_basics.ReadLinearResultsMsg_Oeffnen_fehlgeschlagen, filename));
					return false;
				}

				ba.BubGetLinearData();

				foreach(List<Schnittkraft> data in ba.Schnittkraft_list)
				{
					Message(String.Format(Text_DIN_comp_basics.ReadLinearResultsMsg_Schnittkraefte_Lastfall_n, ba.Schnittkraft_list.IndexOf(data) + 1));

					if(gm.pm.simpleWalls && gm.pm.slabBeam)
					{
						if(data.Count > gm.elementList.Count)
							data.RemoveRange(gm.elementList.Count, data.Count - gm.elementList.Count);
					}

					if(data.Count != gm.elementList.Count)
						return false;

					foreach(Schnittkraft skraft in data)
					{
						int index = data.IndexOf(skraft);
						if((gm.elementList[index].eleType == GenerateMesh.ElementType.Quad) ||
							(gm.elementList[index].eleType == GenerateMesh.ElementType.Triangle))
						{
							GenerateMesh.bubrec_result brRes = new GenerateMesh.bubrec_result();
							brRes.n22_s = skraft.dsk5[0][1];
							brRes.n12_s = skraft.dsk5[0][2];
							brRes.n11_s = skraft.dsk5[0][0];
							brRes.m11_s = skraft.dsk5[0][3];
							brRes.m22_s = skraft.dsk5[0][4];
							brRes.m12_s = skraft.dsk5[0][5];

							gm.elementList[index].linearLoadCases.Add(brRes);
						}
						else if(gm.elementList[index].eleType == GenerateMesh.ElementType.Line)
						{
							GenerateMesh.bubrec_result brRes = new GenerateMesh.bubrec_result();
							brRes.n22_s = skraft.dsk2;
							brRes.beamRes = new GenerateMesh.beam_result();
							brRes.beamRes.b_A_N = skraft.dsk3[0][0];
							brRes.beamRes.b_A_Q2 = skraft.dsk3[0][1];
							brRes.beamRes.b_A_Q3 = skraft.dsk3[0][2];
							brRes.beamRes.b_A_M1 = skraft.dsk3[0][3];
							brRes.beamRes.b_A_M2 = skraft.dsk3[0][4];
							brRes.beamRes.b_A_M3 = skraft.dsk3[0][5];

							brRes.beamRes.b_B_N = skraft.dsk3[4][0];
							brRes.beamRes.b_B_Q2 = skraft.dsk3[4][1];
							brRes.beamRes.b_B_Q3 = skraft.dsk3[4][2];
							brRes.beamRes.b_B_M1 = skraft.dsk3[4][3];
							brRes.beamRes.b_B_M2 = skraft.dsk3[4][4];
							brRes.beamRes.b_B_M3 = skraft.dsk3[4][5];

							gm.elementList[index].linearLoadCases.Add(brRes);
						}
					}
					Message(Text_DIN_comp_basics.ReadLinearResultsMsg_Schnittkraefte_uebernehmen_fertig);
				}

				foreach(List<ElementSpannung> data in ba.EleSpann_list)
				{
					Message(String.Format(Text_DIN_comp_basics.ReadLinearResultsMsg_Spannungen_Lastfall_n, ba.EleSpann_list.IndexOf(data) + 1));

					int lc_nr = ba.EleSpann_list.IndexOf(data);

					if(gm.pm.simpleWalls && gm.pm.slabBeam)
					{
						if(data.Count > gm.elementList.Count)
							data.RemoveRange(gm.elementList.Count, data.Count - gm.elementList.Count);
					}

					if(data.Count != gm.elementList.Count)
						return false;

					foreach(ElementSpannung espann in data)
					{
						int index = data.IndexOf(espann);
						if((gm.elementList[index].eleType == GenerateMesh.ElementType.Quad) ||
							(gm.elementList[index].eleType == GenerateMesh.ElementType.Triangle))
						{
							// Needs the force pass above to have created entry lc_nr for this
							// element.
							gm.elementList[index].linearLoadCases[lc_nr].s11_k1 = espann.ds5[1][7];
							gm.elementList[index].linearLoadCases[lc_nr].s22_k1 = espann.ds5[1][8];
							gm.elementList[index].linearLoadCases[lc_nr].s12_k1 = espann.ds5[1][9];

							gm.elementList[index].linearLoadCases[lc_nr].s11_k2 = espann.ds5[2][7];
							gm.elementList[index].linearLoadCases[lc_nr].s22_k2 = espann.ds5[2][8];
							gm.elementList[index].linearLoadCases[lc_nr].s12_k2 = espann.ds5[2][9];

							gm.elementList[index].linearLoadCases[lc_nr].s11_k3 = espann.ds5[3][7];
							gm.elementList[index].linearLoadCases[lc_nr].s22_k3 = espann.ds5[3][8];
							gm.elementList[index].linearLoadCases[lc_nr].s12_k3 = espann.ds5[3][9];

							gm.elementList[index].linearLoadCases[lc_nr].s11_k4 = espann.ds5[4][7];
							gm.elementList[index].linearLoadCases[lc_nr].s22_k4 = espann.ds5[4][8];
							gm.elementList[index].linearLoadCases[lc_nr].s12_k4 = espann.ds5[4][9];

							gm.elementList[index].linearLoadCases[lc_nr].s11_s = espann.ds5[0][7];
							gm.elementList[index].linearLoadCases[lc_nr].s22_s = espann.ds5[0][8];
							gm.elementList[index].linearLoadCases[lc_nr].s12_s = espann.ds5[0][9];
						}
					}
					Message(Text_DIN_comp_basics.ReadLinearResultsMsg_Spannungen_uebernehmen_fertig);
				}

				int lc_nr2 = ba.Schnittkraft_list.Count;

				if(lc_nr2 != ba.Auflagerkraft_list.Count)
					return false;

				for(int loop_ak_lst = 0; loop_ak_lst < lc_nr2; loop_ak_lst++)
				{
					Message(String.Format(Text_DIN_comp_basics.ReadLinearResultsMsg_Auflagerkraefte_Lastfall_n, loop_ak_lst + 1));

					bubrecResult result = new bubrecResult();
					for(int i = 0; i < ba.Auflagerkraft_list[loop_ak_lst].Count; i++)
					{
						Auflagerkraft ak = new Auflagerkraft(ba.Auflagerkraft_list[loop_ak_lst][i]);
						result.auflagerkraftList.Add(ak);
					}
					bubrecResultList.Add(result);
					Message(Text_DIN_comp_basics.ReadLinearResultsMsg_Auflagerkraefte_uebernehmen_fertig);
				}
				return true;
			}
			catch(Exception e)
			{
				Message(String.Format(Text_DIN_comp_basics.ReadLinearResultsMsg_Oeffnen_fehlgeschlagen, filename));
				Message(e.Message);
				return false;
			}
			finally
			{
				ba.BubCleanup();
			}
		}

		/// <summary>
		/// Replaces bubrecEigenmodesResultList with one entry per eigenmode, each holding a
		/// Verformung for every record BubAccess returns for that mode. The list is cleared before
		/// the file is opened, so a failed open leaves it empty.
		/// </summary>
		private bool ReadEigenmodes(string filename)
		{
			bubrecEigenmodesResultList.Clear();
			BubAccess ba = new BubAccess(Message);

			try
			{
				if(!ba.BubInit(filename))
				{
					Message(String.Format(Text_DIN_comp_basics.ReadEigenmodesMsg_Oeffnen_fehlgeschlagen, filename));
					return false;
				}

				ba.BubGetEigenmodes();

				for(int i = 0; i < ba.Eigenmodes_list.Count; i++)
				{
					bubrecResult result = new bubrecResult();
					for(int j = 0; j < ba.Eigenmodes_list[i].Count; j++)
					{
						Verformung vf = new Verformung(ba.Eigenmodes_list[i][j]);
						result.verformList.Add(vf);
					}
					bubrecEigenmodesResultList.Add(result);
				}
				return true;
			}
			catch(Exception e)
			{
				Message(String.Format(Text_DIN_comp_basics.ReadEigenmodesMsg_Oeffnen_fehlgeschlagen, filename));
				Message(e.Message);
				return false;
			}
			finally
			{
				ba.BubCleanup();
			}	
		}

		
		/// <summary>
		/// Sets both states to Ok and then parses only the frequency file; a false return marks
		/// dynamicResult as Error while linearResult stays Ok. An exception reaching the catch
		/// here, for example one thrown by the message handler inside ReadFreqFile's own catch,
		/// marks both as Error. A full garbage collection is forced after the parse.
		/// </summary>
		public void ReadResults()
		{
			try
			{
				linearResult = ResultState.Ok;
				dynamicResult = ResultState.Ok;

				if(!ReadFreqFile(freqFile))
					dynamicResult = ResultState.Error;

				GC.Collect();
			}
			catch(Exception e)
			{
				Message(Text_DIN_comp_basics.ReadResultsMsg_Prefix_Fehler_ + e.Message);
				linearResult = ResultState.Error;
				dynamicResult = ResultState.Error;
				return;
			}
		}

		/// <summary>
		/// Looks up the inclusive element index range of one mesh part. The first elementCountInfo
		/// whose partOf, floor, wall and support all match wins; callers pass -1 for the index that
		/// does not apply, so a match needs the entry to carry -1 there too. With no match both
		/// outputs become -1.
		/// </summary>
		private void GetEleInfo(GenerateMesh.PartOf partOf, int floorNr, int wallNr, int supportNr, ref int startEle, ref int endEle)
		{
			foreach(GenerateMesh.elementCountInfo eci in gm.elementCountInfoList)
			{
				if(eci.partOf == partOf)
				{
					if(eci.floor == floorNr)
					{
						if(eci.wall == wallNr)
						{
							if(eci.support == supportNr)
							{
								startEle = eci.startElement;
								endEle = eci.endElement;
								return;
							}
						}
					}
				}
			}

			startEle = -1;
			endEle = -1;
		}

		/// <summary>
		/// Builds loadCaseList and dynamicLoadCaseList: one FeLoadCase per support-force block,
		/// each with one FloorResult per floor of preparedBuilding, and per floor the wall,
		/// simple-wall and support results holding their element ranges. Entries are appended to
		/// whatever the lists already hold; Clear empties them.
		/// </summary>
		private void GetRawResults()
		{
			int startEle = -1;
			int endEle = -1;

			// The load-case count is the number of support-force blocks, which ReadLinearResults
			// made equal to the number of force blocks.
			for(int i = 0; i < bubrecResultList.Count; i++)
			{
				FeLoadCase flc = new FeLoadCase();

				foreach(Auflagerkraft af in bubrecResultList[i].auflagerkraftList)
				{
					flc.auflagerKraftList.Add(new Auflagerkraft(af));
				}

				for(int loop_floor = 0; loop_floor < gm.pm.preparedBuilding.floors.Count; loop_floor++)
				{
					FloorResult fr = new FloorResult();
					fr.floor = loop_floor;

					// Per floor either plate walls or simple walls are set up, never both,
					// depending on simpleWalls.
					if(!gm.pm.simpleWalls)
					{
						for(int loop_wall = 0; loop_wall < gm.pm.preparedBuilding.floors[loop_floor].nrwalls; loop_wall++)
						{
							WallResult wr = new WallResult();
							wr.floor = loop_floor;
							wr.wall = loop_wall;

							// startEle and endEle are shared by all lookups; GetEleInfo overwrites
							// both each time.
							GetEleInfo(GenerateMesh.PartOf.Wall, loop_floor, loop_wall, -1, ref startEle, ref endEle);
							for(int loop_ele = startEle; loop_ele <= endEle; loop_ele++)
								wr.elementList.Add(loop_ele);

							fr.wallResultList.Add(wr);
						}
					}
					else
					{
						for(int loop_wall = 0; loop_wall < gm.pm.preparedBuilding.floors[loop_floor].nrwalls; loop_wall++)
						{
							SimpleWallResult swr = new SimpleWallResult();
							swr.floor = loop_floor;
							swr.wall = loop_wall;

							GetEleInfo(GenerateMesh.PartOf.SimpleWall, loop_floor, loop_wall, -1, ref startEle, ref endEle);
							for(int loop_ele = startEle; loop_ele <= endEle; loop_ele++)
								swr.elementList.Add(loop_ele);

							fr.simpleWallResultList.Add(swr);
						}
					}

					// Supports are collected in both wall modes.
					for(int loop_support = 0; loop_support < gm.pm.preparedBuilding.floors[loop_floor].nrsupports; loop_support++)
					{
						SupportResult sr = new SupportResult();
						sr.floor = loop_floor;
						sr.support = loop_support;

						GetEleInfo(GenerateMesh.PartOf.Support, loop_floor, -1, loop_support, ref startEle, ref endEle);
						for(int loop_ele = startEle; loop_ele <= endEle; loop_ele++)
							sr.elementList.Add(loop_ele);

						fr.supportResultList.Add(sr);
					}

					flc.floorResultList.Add(fr);
				}

				loadCaseList.Add(flc);
			}

			// Same structure for the dynamic blocks, appended to dynamicLoadCaseList.
			for(int i = 0; i < dynamicBubrecResultList.Count; i++)
			{
				FeLoadCase flc = new FeLoadCase();

				foreach(Auflagerkraft af in dynamicBubrecResultList[i].auflagerkraftList)
				{
					flc.auflagerKraftList.Add(new Auflagerkraft(af));
				}

				for(int loop_floor = 0; loop_floor < gm.pm.preparedBuilding.floors.Count; loop_floor++)
				{
					FloorResult fr = new FloorResult();
					fr.floor = loop_floor;

					if(!gm.pm.simpleWalls)
					{
						for(int loop_wall = 0; loop_wall < gm.pm.preparedBuilding.floors[loop_floor].nrwalls; loop_wall++)
						{
							WallResult wr = new WallResult();
							wr.floor = loop_floor;
							wr.wall = loop_wall;

							GetEleInfo(GenerateMesh.PartOf.Wall, loop_floor, loop_wall, -1, ref startEle, ref endEle);
							for(int loop_ele = startEle; loop_ele <= endEle; loop_ele++)
								wr.elementList.Add(loop_ele);

							fr.wallResultList.Add(wr);
						}
					}
					else
					{
						for(int loop_wall = 0; loop_wall < gm.pm.preparedBuilding.floors[loop_floor].nrwalls; loop_wall++)
						{
							SimpleWallResult swr = new SimpleWallResult();
							swr.floor = loop_floor;
							swr.wall = loop_wall;

							GetEleInfo(GenerateMesh.PartOf.SimpleWall, loop_floor, loop_wall, -1, ref startEle, ref endEle);
							for(int loop_ele = startEle; loop_ele <= endEle; loop_ele++)
								swr.elementList.Add(loop_ele);

							fr.simpleWallResultList.Add(swr);
						}
					}

					for(int loop_support = 0; loop_support < gm.pm.preparedBuilding.floors[loop_floor].nrsupports; loop_support++)
					{
						SupportResult sr = new SupportResult();
						sr.floor = loop_floor;
						sr.support = loop_support;

						GetEleInfo(GenerateMesh.PartOf.Support, loop_floor, -1, loop_support, ref startEle, ref endEle);
						for(int loop_ele = startEle; loop_ele <= endEle; loop_ele++)
							sr.elementList.Add(loop_ele);

						fr.supportResultList.Add(sr);
					}

					flc.floorResultList.Add(fr);
				}

				dynamicLoadCaseList.Add(flc);
			}
		}

		/// <summary>
		/// Decides whether a plate element belongs to a row at the given z. For a top or bottom row
		/// exactly two of its nodes must lie at that z, so one edge lies on the row; a single
		/// corner or three or four matches do not count. For the middle row the z must lie strictly
		/// between the element's lowest and highest node. Heights are compared with exact equality.
		/// Example: a quad with nodes at z 300, 300, 600, 600 is on the bottom row at 300, the top
		/// row at 600 and the middle row at 445, but not on a middle row at 300.
		/// </summary>
		private bool isOnRow(GenerateMesh.Element ele, double height, bool top, bool bottom)
		{
			int lnodes_nr;

			// The top and bottom branches run the same two-node test; the flags only choose it
			// over the middle test, and top wins if both are set.
			if(top)
			{
				lnodes_nr = 0;

				if(gm.nodeList[ele.newNode1].z == height)
					lnodes_nr++;
				if(gm.nodeList[ele.newNode2].z == height)
					lnodes_nr++;
				if(gm.nodeList[ele.newNode3].z == height)
					lnodes_nr++;
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						lnodes_nr++;
				}
				if(lnodes_nr == 2)
					return true;
				else
					return false;
			}

			if(bottom)
			{
				lnodes_nr = 0;

				if(gm.nodeList[ele.newNode1].z == height)
					lnodes_nr++;
				if(gm.nodeList[ele.newNode2].z == height)
					lnodes_nr++;
				if(gm.nodeList[ele.newNode3].z == height)
					lnodes_nr++;
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						lnodes_nr++;
				}

				if(lnodes_nr == 2)
					return true;
				else
					return false;
			}

			// Line elements skip both branches, so max equals min and the strict test below fails
			// for them.
			double max_height = gm.nodeList[ele.newNode1].z;
			double min_height = gm.nodeList[ele.newNode1].z;
			if(ele.eleType == GenerateMesh.ElementType.Quad)
			{
				if(gm.nodeList[ele.newNode1].z > max_height)
					max_height = gm.nodeList[ele.newNode1].z;
				if(gm.nodeList[ele.newNode2].z > max_height)
					max_height = gm.nodeList[ele.newNode2].z;
				if(gm.nodeList[ele.newNode3].z > max_height)
					max_height = gm.nodeList[ele.newNode3].z;
				if(gm.nodeList[ele.newNode4].z > max_height)
					max_height = gm.nodeList[ele.newNode4].z;

				if(gm.nodeList[ele.newNode1].z < min_height)
					min_height = gm.nodeList[ele.newNode1].z;
				if(gm.nodeList[ele.newNode2].z < min_height)
					min_height = gm.nodeList[ele.newNode2].z;
				if(gm.nodeList[ele.newNode3].z < min_height)
					min_height = gm.nodeList[ele.newNode3].z;
				if(gm.nodeList[ele.newNode4].z < min_height)
					min_height = gm.nodeList[ele.newNode4].z;
			}
			else if(ele.eleType == GenerateMesh.ElementType.Triangle)
			{
				if(gm.nodeList[ele.newNode1].z > max_height)
					max_height = gm.nodeList[ele.newNode1].z;
				if(gm.nodeList[ele.newNode2].z > max_height)
					max_height = gm.nodeList[ele.newNode2].z;
				if(gm.nodeList[ele.newNode3].z > max_height)
					max_height = gm.nodeList[ele.newNode3].z;

				if(gm.nodeList[ele.newNode1].z < min_height)
					min_height = gm.nodeList[ele.newNode1].z;
				if(gm.nodeList[ele.newNode2].z < min_height)
					min_height = gm.nodeList[ele.newNode2].z;
				if(gm.nodeList[ele.newNode3].z < min_height)
					min_height = gm.nodeList[ele.newNode3].z;
			}

			if((height > min_height) && (height < max_height))
				return true;
			return false;
		}

		/// <summary>
		/// Returns the midpoint between the highest and lowest node y of the element, (high + low)
		/// / 2, and records in rei.node2 the 1-based position of the highest node and in rei.node1
		/// that of the lowest. Strict comparisons keep the earlier node on ties. Example: quad y
		/// values 10, 50, 50, 10 give node2 = 2, node1 = 1 and 30. Line elements keep both at node
		/// 1 and return its y.
		/// </summary>
		private double getElementYValue(RowElementInfo rei)
		{
			double high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
			// Both markers start at node 1; the searches below move them.
			rei.node1 = 1;
			double low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
			rei.node2 = 1;

			if(gm.elementList[rei.elementNr].eleType == GenerateMesh.ElementType.Quad)
			{
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode1].y > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
					rei.node2 = 1;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode2].y > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode2].y;
					rei.node2 = 2;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode3].y > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode3].y;
					rei.node2 = 3;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode4].y > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode4].y;
					rei.node2 = 4;
				}

				if(gm.nodeList[gm.elementList[rei.elementNr].newNode1].y < high_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
					rei.node1 = 1;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode2].y < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode2].y;
					rei.node1 = 2;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode3].y < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode3].y;
					rei.node1 = 3;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode4].y < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode4].y;
					rei.node1 = 4;
				}
			}
			else if(gm.elementList[rei.elementNr].eleType == GenerateMesh.ElementType.Triangle)
			{
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode1].y > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
					rei.node2 = 1;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode2].y > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode2].y;
					rei.node2 = 2;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode3].y > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode3].y;
					rei.node2 = 3;
				}

				if(gm.nodeList[gm.elementList[rei.elementNr].newNode1].y < high_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].y;
					rei.node1 = 1;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode2].y < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode2].y;
					rei.node1 = 2;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode3].y < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode3].y;
					rei.node1 = 3;
				}
			}

			return high_value - (high_value - low_value) / 2;
		}

		/// <summary>
		/// Same as getElementYValue on x: returns the x midpoint and records the nodes with the
		/// smallest and largest x in node1 and node2.
		/// </summary>
		private double getElementXValue(RowElementInfo rei)
		{
			double high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
			rei.node1 = 1;
			double low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
			rei.node2 = 1;

			if(gm.elementList[rei.elementNr].eleType == GenerateMesh.ElementType.Quad)
			{
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode1].x > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
					rei.node2 = 1;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode2].x > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode2].x;
					rei.node2 = 2;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode3].x > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode3].x;
					rei.node2 = 3;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode4].x > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode4].x;
					rei.node2 = 4;
				}

				if(gm.nodeList[gm.elementList[rei.elementNr].newNode1].x < high_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;
					rei.node1 = 1;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode2].x < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode2].x;
					rei.node1 = 2;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode3].x < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode3].x;
					rei.node1 = 3;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode4].x < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode4].x;
					rei.node1 = 4;
				}
			}
			else if(gm.elementList[rei.elementNr].eleType == GenerateMesh.ElementType.Triangle)
			{
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode1].x > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;                   
					rei.node2 = 1;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode2].x > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode2].x;                  
					rei.node2 = 2;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode3].x > high_value)
				{
					high_value = gm.nodeList[gm.elementList[rei.elementNr].newNode3].x;                   
					rei.node2 = 3;
				}

				if(gm.nodeList[gm.elementList[rei.elementNr].newNode1].x < high_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode1].x;                   
					rei.node1 = 1;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode2].x < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode2].x;                   
					rei.node1 = 2;
				}
				if(gm.nodeList[gm.elementList[rei.elementNr].newNode3].x < low_value)
				{
					low_value = gm.nodeList[gm.elementList[rei.elementNr].newNode3].x;                   
					rei.node1 = 3;
				}
			}

			return high_value - (high_value - low_value) / 2;
		}

		/// <summary>
		/// Comparison for List.Sort by y midpoint. Each call re-derives the midpoints and rewrites
		/// node1 and node2 of both items; since those values depend only on the element's own
		/// nodes, any comparison leaves them correct, while an item the sort never compares keeps
		/// -1.
		/// </summary>
		private int compareYElement(RowElementInfo rei1, RowElementInfo rei2)
		{
			double value1 = getElementYValue(rei1);
			double value2 = getElementYValue(rei2);

			if(value1 < value2)
				return -1;
			else if(value1 > value2)
				return 1;
			else
				return 0;
		}

		/// <summary>
		/// Same comparison on the x midpoint.
		/// </summary>
		private int compareXElement(RowElementInfo rei1, RowElementInfo rei2)
		{
			double value1 = getElementXValue(rei1);
			double value2 = getElementXValue(rei2);

			if(value1 < value2)
				return -1;
			else if(value1 > value2)
				return 1;
			else
				return 0;
		}

		/// <summary>
		/// Orders the three rows along the wall. A wall whose polygon starts and ends at the same x
		/// is treated as running along y and its rows are sorted by y midpoint; any other wall is
		/// sorted by x midpoint, with exact equality deciding. After sorting, the first and last
		/// entries of a row are its two ends, which CalcLineMiddle and both CalcMomentumNew methods
		/// rely on.
		/// </summary>
		private void sortWallElements(WallResult wr)
		{
			if(gm.pm.preparedBuilding.floors[wr.floor].walls[wr.wall].poly[0].X == gm.pm.preparedBuilding.floors[wr.floor].walls[wr.wall].poly[gm.pm.preparedBuilding.floors[wr.floor].walls[wr.wall].poly.Count - 1].X)
			{
				wr.topRow.Sort(compareYElement);
				wr.middleRow.Sort(compareYElement);
				wr.bottomRow.Sort(compareYElement);
			}
			else
			{
				wr.topRow.Sort(compareXElement);
				wr.middleRow.Sort(compareXElement);
				wr.bottomRow.Sort(compareXElement);
			}
		}

		/// <summary>
		/// Sets ele.length and, for top or bottom rows, ele.height. Top and bottom: the two nodes
		/// at the row's z give the edge length, and ele.height is the vertical distance from the
		/// row to the other node or nodes, averaged when there are two. Middle: the length is the
		/// plan distance between the nodes recorded in rei.node1 and rei.node2, so the row must
		/// have been sorted first. Example: top row at z 600 with off-row nodes at 450 and 450
		/// gives height 150.
		/// </summary>
		private void calcElementLength(RowElementInfo rei, bool top, bool bottom, double height)
		{
			GenerateMesh.Element ele = gm.elementList[rei.elementNr];

			if(top)
			{
				List<int> rn = new List<int>();
				List<int> npn = new List<int>();

				if(gm.nodeList[ele.newNode1].z == height)
				{
					rn.Add(ele.newNode1);
				}
				else
				{
					npn.Add(ele.newNode1);
				}
				if(gm.nodeList[ele.newNode2].z == height)
				{
					rn.Add(ele.newNode2);
				}
				else
				{
					npn.Add(ele.newNode2);
				}
				if(gm.nodeList[ele.newNode3].z == height)
				{
					rn.Add(ele.newNode3);
				}
				else
				{
					npn.Add(ele.newNode3);
				}
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
					{
						rn.Add(ele.newNode4);
					}
					else
					{
						npn.Add(ele.newNode4);
					}
				}

				// Anything other than exactly two row nodes shows a message box and leaves length
				// and height unchanged.
				if(rn.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}

				Vector3D edge = new Vector3D(gm.nodeList[rn[0]], gm.nodeList[rn[1]]);
				// The ! operator of Vector3D serves as its length throughout this class.
				ele.length = !edge;

				if(npn.Count == 2)
					ele.height = height-((gm.nodeList[npn[0]].z + gm.nodeList[npn[1]].z) / 2);
				else
					ele.height = height - (gm.nodeList[npn[0]].z);
			}
			else if(bottom)
			{
				List<int> rn = new List<int>();
				List<int> npn = new List<int>();

				if(gm.nodeList[ele.newNode1].z == height)
				{
					rn.Add(ele.newNode1);
				}
				else
				{
					npn.Add(ele.newNode1);
				}
				if(gm.nodeList[ele.newNode2].z == height)
				{
					rn.Add(ele.newNode2);
				}
				else
				{
					npn.Add(ele.newNode2);
				}
				if(gm.nodeList[ele.newNode3].z == height)
				{
					rn.Add(ele.newNode3);
				}
				else
				{
					npn.Add(ele.newNode3);
				}
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
					{
						rn.Add(ele.newNode4);
					}
					else
					{
						npn.Add(ele.newNode4);
					}
				}

				if(rn.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}

				Vector3D edge = new Vector3D(gm.nodeList[rn[0]], gm.nodeList[rn[1]]);
				ele.length = !edge;

				// For the bottom row the other nodes lie above the row, so the subtraction is
				// reversed to keep the height positive.
				if(npn.Count == 2)
					ele.height = ((gm.nodeList[npn[0]].z + gm.nodeList[npn[1]].z) / 2) - height;
				else
					ele.height = gm.nodeList[npn[0]].z - height;
			}
			else if(!top && !bottom)
			{
				// Only x and y are used, as float, so the middle-row length is measured in plan; a
				// marker outside 1 to 4 leaves that point at (0, 0).
				PointF fn = new PointF();
				PointF sn = new PointF();

				if(rei.node1 == 1)
				{
					fn.X = (float)gm.nodeList[ele.newNode1].x;
					fn.Y = (float)gm.nodeList[ele.newNode1].y;
				}
				else if(rei.node1 == 2)
				{
					fn.X = (float)gm.nodeList[ele.newNode2].x;
					fn.Y = (float)gm.nodeList[ele.newNode2].y;
				}
				else if(rei.node1 == 3)
				{
					fn.X = (float)gm.nodeList[ele.newNode3].x;
					fn.Y = (float)gm.nodeList[ele.newNode3].y;
				}
				else if(rei.node1 == 4)
				{
					fn.X = (float)gm.nodeList[ele.newNode4].x;
					fn.Y = (float)gm.nodeList[ele.newNode4].y;
				}

				if(rei.node2 == 1)
				{
					sn.X = (float)gm.nodeList[ele.newNode1].x;
					sn.Y = (float)gm.nodeList[ele.newNode1].y;
				}
				else if(rei.node2 == 2)
				{
					sn.X = (float)gm.nodeList[ele.newNode2].x;
					sn.Y = (float)gm.nodeList[ele.newNode2].y;
				}
				else if(rei.node2 == 3)
				{
					sn.X = (float)gm.nodeList[ele.newNode3].x;
					sn.Y = (float)gm.nodeList[ele.newNode3].y;
				}
				else if(rei.node2 == 4)
				{
					sn.X = (float)gm.nodeList[ele.newNode4].x;
					sn.Y = (float)gm.nodeList[ele.newNode4].y;
				}

				ele.length = gm.pm.distance(fn, sn);
			}
		}

		/// <summary>
		/// Sets each row element's signed lever arm, ele.leverLength, measured from the middle of
		/// the row. The row span is the longest of the four segments joining an on-row node of the
		/// first element to one of the last element; its midpoint is the reference and half its
		/// length is len. Each element's distance from its on-row edge midpoint to the reference is
		/// signed negative when that midpoint lies less than len from the span's start, positive
		/// beyond, zero at exactly len. Needs the row sorted and non-empty.
		/// </summary>
		private void CalcLineMiddle(List<RowElementInfo> elements, bool top, bool bottom, double height)
		{
			RowElementInfo rei = elements[0];
			GenerateMesh.Element ele = gm.elementList[rei.elementNr];

			List<int> rn1 = new List<int>();
			if(top)
			{
				if(gm.nodeList[ele.newNode1].z == height)
					rn1.Add(ele.newNode1);
				if(gm.nodeList[ele.newNode2].z == height)
					rn1.Add(ele.newNode2);
				if(gm.nodeList[ele.newNode3].z == height)
					rn1.Add(ele.newNode3);
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						rn1.Add(ele.newNode4);
				}

				if(rn1.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}
			else if(bottom)
			{
				if(gm.nodeList[ele.newNode1].z == height)
					rn1.Add(ele.newNode1);
				if(gm.nodeList[ele.newNode2].z == height)
					rn1.Add(ele.newNode2);
				if(gm.nodeList[ele.newNode3].z == height)
					rn1.Add(ele.newNode3);
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						rn1.Add(ele.newNode4);
				}

				if(rn1.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}

			rei = elements[elements.Count - 1];
			ele = gm.elementList[rei.elementNr];

			List<int> rn2 = new List<int>();
			if(top)
			{
				if(gm.nodeList[ele.newNode1].z == height)
					rn2.Add(ele.newNode1);
				if(gm.nodeList[ele.newNode2].z == height)
					rn2.Add(ele.newNode2);
				if(gm.nodeList[ele.newNode3].z == height)
					rn2.Add(ele.newNode3);
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						rn2.Add(ele.newNode4);
				}

				if(rn2.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}
			else if(bottom)
			{
				if(gm.nodeList[ele.newNode1].z == height)
					rn2.Add(ele.newNode1);
				if(gm.nodeList[ele.newNode2].z == height)
					rn2.Add(ele.newNode2);
				if(gm.nodeList[ele.newNode3].z == height)
					rn2.Add(ele.newNode3);
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						rn2.Add(ele.newNode4);
				}

				if(rn2.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}

			// Taking the longest of the four end-to-end segments spans the whole row whatever the
			// node order within each end element.
			Vector3D v1 = new Vector3D(gm.nodeList[rn1[0]], gm.nodeList[rn2[0]]);
			Vector3D v2 = new Vector3D(gm.nodeList[rn1[0]], gm.nodeList[rn2[1]]);
			Vector3D v3 = new Vector3D(gm.nodeList[rn1[1]], gm.nodeList[rn2[0]]);
			Vector3D v4 = new Vector3D(gm.nodeList[rn1[1]], gm.nodeList[rn2[1]]);

			//die längste Linie für die Bestimmung der Schwerlinie
			Vector3D maxVector = v1;
			Vector3D middlePoint = new Vector3D();
			Vector3D startPoint = new Vector3D(gm.nodeList[rn1[0]]);
			middlePoint = (0.5 * v1) + new Vector3D(gm.nodeList[rn1[0]]);

			// Strict comparisons keep the earlier segment when lengths tie.
			if((!v2) > (!maxVector))
			{
				maxVector = v2;                
				middlePoint = (0.5 * v2) + new Vector3D(gm.nodeList[rn1[0]]);
				startPoint = new Vector3D(gm.nodeList[rn1[0]]);
			}
			if((!v3) > (!maxVector))
			{
				maxVector = v3;
				middlePoint = (0.5 * v3) + new Vector3D(gm.nodeList[rn1[1]]);
				startPoint = new Vector3D(gm.nodeList[rn1[1]]);
			}
			if((!v4) > (!maxVector))
			{
				maxVector = v4;
				middlePoint = (0.5 * v4) + new Vector3D(gm.nodeList[rn1[1]]);
				startPoint = new Vector3D(gm.nodeList[rn1[1]]);
			}

			// Half the span; an edge midpoint at distance l from the start lies before the
			// reference point when l is less than len.
			double len = !maxVector / 2;

			foreach(RowElementInfo item in elements)
			{
				ele = gm.elementList[item.elementNr];
				rn1 = new List<int>();
				if(top)
				{
					if(gm.nodeList[ele.newNode1].z == height)
						rn1.Add(ele.newNode1);
					if(gm.nodeList[ele.newNode2].z == height)
						rn1.Add(ele.newNode2);
					if(gm.nodeList[ele.newNode3].z == height)
						rn1.Add(ele.newNode3);
					if(ele.eleType == GenerateMesh.ElementType.Quad)
					{
						if(gm.nodeList[ele.newNode4].z == height)
							rn1.Add(ele.newNode4);
					}

					if(rn1.Count != 2)
					{
						System.Windows.Forms.MessageBox.Show("Error");
						return;
					}
				}
				else if(bottom)
				{
					if(gm.nodeList[ele.newNode1].z == height)
						rn1.Add(ele.newNode1);
					if(gm.nodeList[ele.newNode2].z == height)
						rn1.Add(ele.newNode2);
					if(gm.nodeList[ele.newNode3].z == height)
						rn1.Add(ele.newNode3);
					if(ele.eleType == GenerateMesh.ElementType.Quad)
					{
						if(gm.nodeList[ele.newNode4].z == height)
							rn1.Add(ele.newNode4);
					}

					if(rn1.Count != 2)
					{
						System.Windows.Forms.MessageBox.Show("Error");
						return;
					}
				}

				// maxVector is reused here for the element's own on-row edge.
				maxVector = new Vector3D(gm.nodeList[rn1[0]], gm.nodeList[rn1[1]]);
				Vector3D middle = (0.5 * maxVector) + new Vector3D(gm.nodeList[rn1[0]]);
				Vector3D v = new Vector3D(middle, middlePoint);
				double l = !new Vector3D(middle, startPoint);

				// Example: a span from x 0 to x 400 gives len 200 and the reference at x 200; an
				// edge midpoint at x 50 has l = 50, so the lever is 150 * Sign(-150) = -150, while
				// one at x 350 gets +150.
				ele.leverLength = !v * System.Math.Sign(l - len);
			}
		}

		/// <summary>
		/// Computes sp_momentum_new for every row element of load case lcNr from the s22 corner
		/// stresses. The span, reference midpoint and len are found as in CalcLineMiddle; each
		/// corner is projected to the row's z and its signed distance to the reference is weighted
		/// by profile area times that corner's s22. Needs ele.length set by calcElementLength for
		/// the same row, and the entry lcNr must exist in the list that linear selects.
		/// </summary>
		private void CalcMomentumNew(List<RowElementInfo> elements, bool top, bool bottom, double height, int lcNr, bool linear)
		{
			RowElementInfo rei = elements[0];
			GenerateMesh.Element ele = gm.elementList[rei.elementNr];

			List<int> rn1 = new List<int>();
			if(top)
			{
				if(gm.nodeList[ele.newNode1].z == height)
					rn1.Add(ele.newNode1);
				if(gm.nodeList[ele.newNode2].z == height)
					rn1.Add(ele.newNode2);
				if(gm.nodeList[ele.newNode3].z == height)
					rn1.Add(ele.newNode3);
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						rn1.Add(ele.newNode4);
				}

				if(rn1.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}
			else if(bottom)
			{
				if(gm.nodeList[ele.newNode1].z == height)
					rn1.Add(ele.newNode1);
				if(gm.nodeList[ele.newNode2].z == height)
					rn1.Add(ele.newNode2);
				if(gm.nodeList[ele.newNode3].z == height)
					rn1.Add(ele.newNode3);
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						rn1.Add(ele.newNode4);
				}

				if(rn1.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}

			rei = elements[elements.Count - 1];
			ele = gm.elementList[rei.elementNr];

			List<int> rn2 = new List<int>();
			if(top)
			{
				if(gm.nodeList[ele.newNode1].z == height)
					rn2.Add(ele.newNode1);
				if(gm.nodeList[ele.newNode2].z == height)
					rn2.Add(ele.newNode2);
				if(gm.nodeList[ele.newNode3].z == height)
					rn2.Add(ele.newNode3);
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						rn2.Add(ele.newNode4);
				}

				if(rn2.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}
			else if(bottom)
			{
				if(gm.nodeList[ele.newNode1].z == height)
					rn2.Add(ele.newNode1);
				if(gm.nodeList[ele.newNode2].z == height)
					rn2.Add(ele.newNode2);
				if(gm.nodeList[ele.newNode3].z == height)
					rn2.Add(ele.newNode3);
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[ele.newNode4].z == height)
						rn2.Add(ele.newNode4);
				}

				if(rn2.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}

			Vector3D v1 = new Vector3D(gm.nodeList[rn1[0]], gm.nodeList[rn2[0]]);
			Vector3D v2 = new Vector3D(gm.nodeList[rn1[0]], gm.nodeList[rn2[1]]);
			Vector3D v3 = new Vector3D(gm.nodeList[rn1[1]], gm.nodeList[rn2[0]]);
			Vector3D v4 = new Vector3D(gm.nodeList[rn1[1]], gm.nodeList[rn2[1]]);

			//die längste Linie für die Bestimmung der Schwerlinie
			Vector3D maxVector = v1;
			Vector3D middlePoint = new Vector3D();
			Vector3D startPoint = new Vector3D(gm.nodeList[rn1[0]]);
			middlePoint = (0.5 * v1) + new Vector3D(gm.nodeList[rn1[0]]);

			if((!v2) > (!maxVector))
			{
				maxVector = v2;                
				middlePoint = (0.5 * v2) + new Vector3D(gm.nodeList[rn1[0]]);
				startPoint = new Vector3D(gm.nodeList[rn1[0]]);
			}
			if((!v3) > (!maxVector))
			{
				maxVector = v3;
				middlePoint = (0.5 * v3) + new Vector3D(gm.nodeList[rn1[1]]);
				startPoint = new Vector3D(gm.nodeList[rn1[1]]);
			}
			if((!v4) > (!maxVector))
			{
				maxVector = v4;
				middlePoint = (0.5 * v4) + new Vector3D(gm.nodeList[rn1[1]]);
				startPoint = new Vector3D(gm.nodeList[rn1[1]]);
			}

			double len = !maxVector / 2;

			foreach(RowElementInfo item in elements)
			{
				ele = gm.elementList[item.elementNr];
				GenerateMesh.bubrec_result capRes = null;
				if(linear)
					capRes = ele.linearLoadCases[lcNr];
				else
					capRes = ele.dynamicLoadCases[lcNr];

				// Replacing z with the row height makes every arm a horizontal distance, also for
				// corners off the row.
				Vector3D n1 = new Vector3D(gm.nodeList[ele.newNode1].x, gm.nodeList[ele.newNode1].y, height);
				Vector3D v = new Vector3D(n1, middlePoint);
				double l = !new Vector3D(n1, startPoint);

				Vector3D n2 = new Vector3D(gm.nodeList[ele.newNode2].x, gm.nodeList[ele.newNode2].y, height);
				Vector3D v1a = new Vector3D(n2, middlePoint);
				double l1a = !new Vector3D(n2, startPoint);

				Vector3D n3 = new Vector3D(gm.nodeList[ele.newNode3].x, gm.nodeList[ele.newNode3].y, height);
				Vector3D v2a = new Vector3D(n3, middlePoint);
				double l2a = !new Vector3D(n3, startPoint);

				Vector3D v3a = new Vector3D();
				double l3a = 0;
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					Vector3D n4 = new Vector3D(gm.nodeList[ele.newNode4].x, gm.nodeList[ele.newNode4].y, height);
					v3a = new Vector3D(n4, middlePoint);
					l3a = !new Vector3D(n4, startPoint);
				}

				// Quad: corners k1/k4 and k3/k2 are averaged in pairs and the pair means added,
				// then divided by 100 and multiplied by length / 100 / 2. Example: area 2, every
				// s22 = 1, every arm 100 with positive sign, length 200: each term is 200, (200 +
				// 200)/2 + (200 + 200)/2 = 400, /100 = 4, then 4 * 200 / 100 / 2 = 4.
				if(ele.eleType == GenerateMesh.ElementType.Quad)
				{
					capRes.sp_momentum_new = ((cfm.profileList[ele.newProfNr].area * capRes.s22_k1 * (!v) * System.Math.Sign(l - len)) +
						(cfm.profileList[ele.newProfNr].area * capRes.s22_k4 * (!v3a) * System.Math.Sign(l3a - len))) / 2;
					capRes.sp_momentum_new += ((cfm.profileList[ele.newProfNr].area * capRes.s22_k3 * (!v2a) * System.Math.Sign(l2a - len)) +
						(cfm.profileList[ele.newProfNr].area * capRes.s22_k2 * (!v1a) * System.Math.Sign(l1a - len))) / 2;

					capRes.sp_momentum_new = capRes.sp_momentum_new / 100;
					capRes.sp_momentum_new = capRes.sp_momentum_new * ele.length / 100 / 2;
				}
				else if(ele.eleType == GenerateMesh.ElementType.Triangle)
				{
					// Triangle: the three corner terms are averaged and then scaled the same way.
					capRes.sp_momentum_new = ((cfm.profileList[ele.newProfNr].area * capRes.s22_k1 * (!v) * System.Math.Sign(l - len)) +
						(cfm.profileList[ele.newProfNr].area * capRes.s22_k2 * (!v1a) * System.Math.Sign(l1a - len)) +
						(cfm.profileList[ele.newProfNr].area * (capRes.s22_k3 * (!v2a) * System.Math.Sign(l2a - len)))) / 3;

					capRes.sp_momentum_new = capRes.sp_momentum_new / 100;
					capRes.sp_momentum_new = capRes.sp_momentum_new * ele.length / 100 / 2;
				}
			}
		}

		/// <summary>
		/// Fills the rows of wr and computes the wall's top and bottom forces and moments for load
		/// case lcNr, from linearLoadCases when linear is true and dynamicLoadCases otherwise. The
		/// steps run in a fixed order: rows by height, sorting, lengths and element forces, lever
		/// arms, new moments, lever-arm moments, sums. wr is expected fresh, since rows are
		/// appended and totals added to.
		/// </summary>
		private void getWallResults(WallResult wr, int lcNr, bool linear)
		{
			// Row heights: top at the floor's absolute height, bottom one floor height lower,
			// middle halfway plus middle_offset. Example: abs_height 600 and height 300 give 600,
			// 300 and 445.
			double abs_height_top = gm.pm.preparedBuilding.floors[wr.floor].abs_height;
			double abs_height_bottom = gm.pm.preparedBuilding.floors[wr.floor].abs_height - gm.pm.preparedBuilding.floors[wr.floor].height;
			double abs_height_middle = gm.pm.preparedBuilding.floors[wr.floor].abs_height - (gm.pm.preparedBuilding.floors[wr.floor].height / 2) + middle_offset;

			foreach(int ele in wr.elementList)
			{
				GenerateMesh.Element elem = gm.elementList[ele];

				// One element can enter several rows; a quad spanning the whole floor height
				// touches the top, middle and bottom rows.
				if(isOnRow(elem, abs_height_top, true, false))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.topRow.Add(rei);
				}
				if(isOnRow(elem, abs_height_middle, false, false))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.middleRow.Add(rei);
				}
				if(isOnRow(elem, abs_height_bottom, false, true))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.bottomRow.Add(rei);
				}
			}

			sortWallElements(wr);

			double cosa = 1;

			foreach(RowElementInfo rei in wr.topRow)
			{
				calcElementLength(rei, true, false, abs_height_top);
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				// The element's angle gives the cosine factor applied to every force below.
				cosa = System.Math.Cos(element.angle);

				GenerateMesh.bubrec_result capRes = null;
				if(linear)
					capRes = element.linearLoadCases[lcNr];
				else
					capRes = element.dynamicLoadCases[lcNr];

				// For rotated elements only the shear force changes sign; the normal force is
				// multiplied by 1.0 and stays as it is.
				if(!element.isRotated)
				{
					capRes.sk_normalForce_s = capRes.n22_s * (element.length / 100) * cosa;
					capRes.sk_shearForce_s = capRes.n12_s * (element.length / 100) * cosa;
				}
				else
				{
					capRes.sk_normalForce_s = 1.0 * capRes.n22_s * (element.length / 100) * cosa;
					capRes.sk_shearForce_s = -1.0 * capRes.n12_s * (element.length / 100) * cosa;
				}

				// bestimmen der Kräfte eines Wand FEs für die Spannungs-Knoten
				capRes.l_s11 = capRes.s11_k1 * cfm.profileList[element.newProfNr].area;
				capRes.l_s22 = capRes.s22_k1 * cfm.profileList[element.newProfNr].area;
				capRes.l_s12 = capRes.s12_k1 * cfm.profileList[element.newProfNr].area;

				// Corner k1 feeds the l_ values above and corner k2 the r_ values; the bottom row
				// uses k4 and k3 instead.
				capRes.r_s11 = capRes.s11_k2 * cfm.profileList[element.newProfNr].area;
				capRes.r_s22 = capRes.s22_k2 * cfm.profileList[element.newProfNr].area;
				capRes.r_s12 = capRes.s12_k2 * cfm.profileList[element.newProfNr].area;

				capRes.s_s11 = capRes.s11_s * cfm.profileList[element.newProfNr].area;
				capRes.s_s22 = capRes.s22_s * cfm.profileList[element.newProfNr].area;
				capRes.s_s12 = capRes.s12_s * cfm.profileList[element.newProfNr].area;

				// The _s forces use the full length, the left and right forces half each, all
				// scaled by 1/100 and by the cosine. Example: s_s22 = 5, length 200, angle 0 gives
				// 5 * 200 / 100 = 10, and l_s22 = 5 gives 5 * 200 / 2 / 100 = 5.
				capRes.sp_normalForce_s = capRes.s_s22 * element.length / 100 * cosa;
				capRes.sp_shearForce_s = capRes.s_s12 * element.length / 100 * cosa;
				capRes.sp_normalForce_l = capRes.l_s22 * element.length / 2 / 100 * cosa;
				capRes.sp_shearForce_l = capRes.l_s12 * element.length / 2 / 100 * cosa;
				capRes.sp_normalForce_r = capRes.r_s22 * element.length / 2 / 100 * cosa;
				capRes.sp_shearForce_r = capRes.r_s12 * element.length / 2 / 100 * cosa;
			}

			// The middle row only gets lengths; no forces are computed for it here.
			foreach(RowElementInfo rei in wr.middleRow)
			{
				calcElementLength(rei, false, false, abs_height_middle);
			}

			foreach(RowElementInfo rei in wr.bottomRow)
			{
				calcElementLength(rei, false, true, abs_height_bottom);
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				cosa = System.Math.Cos(element.angle);

				GenerateMesh.bubrec_result capRes = null;
				if(linear)
					capRes = element.linearLoadCases[lcNr];
				else
					capRes = element.dynamicLoadCases[lcNr];

				if(!element.isRotated)
				{
					capRes.sk_normalForce_s = capRes.n22_s * (element.length / 100) * cosa;
					capRes.sk_shearForce_s = capRes.n12_s * (element.length / 100) * cosa;
				}
				else
				{
					capRes.sk_normalForce_s = 1.0 * capRes.n22_s * (element.length / 100) * cosa;
					capRes.sk_shearForce_s = -1.0 * capRes.n12_s * (element.length / 100) * cosa;
				}

				// bestimmen der Kräfte eines Wand FEs für die Spannungs-Knoten
				capRes.l_s11 = capRes.s11_k4 * cfm.profileList[element.newProfNr].area;
				capRes.l_s22 = capRes.s22_k4 * cfm.profileList[element.newProfNr].area;
				capRes.l_s12 = capRes.s12_k4 * cfm.profileList[element.newProfNr].area;

				// Bottom row: corner k4 feeds the l_ values and corner k3 the r_ values.
				capRes.r_s11 = capRes.s11_k3 * cfm.profileList[element.newProfNr].area;
				capRes.r_s22 = capRes.s22_k3 * cfm.profileList[element.newProfNr].area;
				capRes.r_s12 = capRes.s12_k3 * cfm.profileList[element.newProfNr].area;

				capRes.s_s11 = capRes.s11_s * cfm.profileList[element.newProfNr].area;
				capRes.s_s22 = capRes.s22_s * cfm.profileList[element.newProfNr].area;
				capRes.s_s12 = capRes.s12_s * cfm.profileList[element.newProfNr].area;

				capRes.sp_normalForce_s = capRes.s_s22 * element.length / 100 * cosa;
				capRes.sp_shearForce_s = capRes.s_s12 * element.length / 100 * cosa;
				capRes.sp_normalForce_l = capRes.l_s22 * element.length / 2 / 100 * cosa;
				capRes.sp_shearForce_l = capRes.l_s12 * element.length / 2 / 100 * cosa;
				capRes.sp_normalForce_r = capRes.r_s22 * element.length / 2 / 100 * cosa;
				capRes.sp_shearForce_r = capRes.r_s12 * element.length / 2 / 100 * cosa;
			}

			// Lever arms need only the sorted rows, while the new moments need the lengths set by
			// the loops above, so these calls must follow those loops.
			CalcLineMiddle(wr.topRow, true, false, abs_height_top);
			CalcLineMiddle(wr.bottomRow, false, true, abs_height_bottom);

			CalcMomentumNew(wr.topRow, true, false, abs_height_top, lcNr, linear);
			CalcMomentumNew(wr.bottomRow, false, true, abs_height_bottom, lcNr, linear);

			foreach(RowElementInfo rei in wr.topRow)
			{
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				GenerateMesh.bubrec_result capRes = null;
				if(linear)
					capRes = element.linearLoadCases[lcNr];
				else
					capRes = element.dynamicLoadCases[lcNr];

				// Lever-arm moment: normal force times signed lever arm, scaled by 1/100. Example:
				// sp_normalForce_s 10 and leverLength -150 give -15.
				capRes.sk_momentum_s = capRes.sk_normalForce_s * element.leverLength / 100;
				capRes.sp_momentum_s = capRes.sp_normalForce_s * element.leverLength / 100;
			}
			foreach(RowElementInfo rei in wr.bottomRow)
			{
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				GenerateMesh.bubrec_result capRes = null;
				if(linear)
					capRes = element.linearLoadCases[lcNr];
				else
					capRes = element.dynamicLoadCases[lcNr];

				capRes.sk_momentum_s = capRes.sk_normalForce_s * element.leverLength / 100;
				capRes.sp_momentum_s = capRes.sp_normalForce_s * element.leverLength / 100;
			}

			foreach(RowElementInfo rei in wr.topRow)
			{
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				GenerateMesh.bubrec_result capRes = null;
				if(linear)
					capRes = element.linearLoadCases[lcNr];
				else
					capRes = element.dynamicLoadCases[lcNr];

				// The _k totals add left and right shares; sp_momentum_l and sp_momentum_r are
				// summed as they stand in the entry, since this method never sets them.
				wr.sp_normalForceTop_s += capRes.sp_normalForce_s;
				wr.sp_normalForceTop_k += capRes.sp_normalForce_l;
				wr.sp_normalForceTop_k += capRes.sp_normalForce_r;
				wr.sp_shearForceTop_s += capRes.sp_shearForce_s;
				wr.sp_shearForceTop_k += capRes.sp_shearForce_l;
				wr.sp_shearForceTop_k += capRes.sp_shearForce_r;
				wr.sp_momentumTop_s += capRes.sp_momentum_s;
				wr.sp_momentumTop_k += capRes.sp_momentum_l;
				wr.sp_momentumTop_k += capRes.sp_momentum_r;
				wr.sp_momentumTop_new += capRes.sp_momentum_new;
			}
			foreach(RowElementInfo rei in wr.bottomRow)
			{
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				GenerateMesh.bubrec_result capRes = null;
				if(linear)
					capRes = element.linearLoadCases[lcNr];
				else
					capRes = element.dynamicLoadCases[lcNr];

				wr.sp_normalForceBottom_s += capRes.sp_normalForce_s;
				wr.sp_normalForceBottom_k += capRes.sp_normalForce_l;
				wr.sp_normalForceBottom_k += capRes.sp_normalForce_r;
				wr.sp_shearForceBottom_s += capRes.sp_shearForce_s;
				wr.sp_shearForceBottom_k += capRes.sp_shearForce_l;
				wr.sp_shearForceBottom_k += capRes.sp_shearForce_r;
				wr.sp_momentumBottom_s += capRes.sp_momentum_s;
				wr.sp_momentumBottom_k += capRes.sp_momentum_l;
				wr.sp_momentumBottom_k += capRes.sp_momentum_r;
				wr.sp_momentumBottom_new += capRes.sp_momentum_new;
			}
		}

		/// <summary>
		/// Runs the wall evaluation over every load case built by GetRawResults, linear first and
		/// then dynamic, and adds wall totals into the floor totals. Support and simple-wall values
		/// come straight from the elements' entries. The load-case index is the position of the
		/// FeLoadCase in its list and must match the element entry index.
		/// </summary>
		private void GetRelevantResults()
		{
			foreach(FeLoadCase flc in this.loadCaseList)
			{
				int lcNr = loadCaseList.IndexOf(flc);

				foreach(FloorResult fr in flc.floorResultList)
				{
					foreach(WallResult wr in fr.wallResultList)
					{
						getWallResults(wr, lcNr, true);
					}

					// The new moments stay on the wall results; FloorResult has no field for them.
					foreach(WallResult wr in fr.wallResultList)
					{
						fr.sp_normalForceBottom_s += wr.sp_normalForceBottom_s;
						fr.sp_normalForceTop_s += wr.sp_normalForceTop_s;
						fr.sp_normalForceBottom_k += wr.sp_normalForceBottom_k;
						fr.sp_normalForceTop_k += wr.sp_normalForceTop_k;
						fr.sp_shearForceBottom_s += wr.sp_shearForceBottom_s;
						fr.sp_shearForceTop_s += wr.sp_shearForceTop_s;
						fr.sp_shearForceBottom_k += wr.sp_shearForceBottom_k;
						fr.sp_shearForceTop_k += wr.sp_shearForceTop_k;
						fr.sp_momentumBottom_s += wr.sp_momentumBottom_s;
						fr.sp_momentumTop_s += wr.sp_momentumTop_s;
						fr.sp_momentumBottom_k += wr.sp_momentumBottom_k;
						fr.sp_momentumTop_k += wr.sp_momentumTop_k;
					}

					// Each support element's n22_s is added to the floor total and to both ends of
					// the support, which therefore always hold the same value.
					foreach(SupportResult sr in fr.supportResultList)
					{
						foreach(int ele in sr.elementList)
						{
							fr.sup_normalForce += gm.elementList[ele].linearLoadCases[lcNr].n22_s;
							sr.normalForceBottom += gm.elementList[ele].linearLoadCases[lcNr].n22_s;
							sr.normalForceTop += gm.elementList[ele].linearLoadCases[lcNr].n22_s;
						}
					}

					// Each element with a beam result overwrites the previous values, so the last
					// such element in the range sets the simple-wall result.
					foreach(SimpleWallResult swr in fr.simpleWallResultList)
					{
						foreach(int ele in swr.elementList)
						{
							if(gm.elementList[ele].linearLoadCases[lcNr].beamRes != null)
							{
								swr.A_N = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_A_N;
								swr.A_Q2 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_A_Q2;
								swr.A_Q3 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_A_Q3;
								swr.A_M1 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_A_M1;
								swr.A_M2 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_A_M2;
								swr.A_M3 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_A_M3;

								swr.B_N = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_B_N;
								swr.B_Q2 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_B_Q2;
								swr.B_Q3 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_B_Q3;
								swr.B_M1 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_B_M1;
								swr.B_M2 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_B_M2;
								swr.B_M3 = gm.elementList[ele].linearLoadCases[lcNr].beamRes.b_B_M3;
							}
						}
					}
				}
			}

			// Dynamic load cases, same steps on dynamicLoadCases.
			foreach(FeLoadCase flc in this.dynamicLoadCaseList)
			{
				int lcNr = dynamicLoadCaseList.IndexOf(flc);

				foreach(FloorResult fr in flc.floorResultList)
				{
					foreach(WallResult wr in fr.wallResultList)
					{
						getWallResults(wr, lcNr, false);
					}

					foreach(WallResult wr in fr.wallResultList)
					{
						fr.sp_normalForceBottom_s += wr.sp_normalForceBottom_s;
						fr.sp_normalForceTop_s += wr.sp_normalForceTop_s;
						fr.sp_normalForceBottom_k += wr.sp_normalForceBottom_k;
						fr.sp_normalForceTop_k += wr.sp_normalForceTop_k;
						fr.sp_shearForceBottom_s += wr.sp_shearForceBottom_s;
						fr.sp_shearForceTop_s += wr.sp_shearForceTop_s;
						fr.sp_shearForceBottom_k += wr.sp_shearForceBottom_k;
						fr.sp_shearForceTop_k += wr.sp_shearForceTop_k;
						fr.sp_momentumBottom_s += wr.sp_momentumBottom_s;
						fr.sp_momentumTop_s += wr.sp_momentumTop_s;
						fr.sp_momentumBottom_k += wr.sp_momentumBottom_k;
						fr.sp_momentumTop_k += wr.sp_momentumTop_k;
					}

					foreach(SupportResult sr in fr.supportResultList)
					{
						foreach(int ele in sr.elementList)
						{
							fr.sup_normalForce += gm.elementList[ele].dynamicLoadCases[lcNr].n22_s;
							sr.normalForceBottom += gm.elementList[ele].dynamicLoadCases[lcNr].n22_s;
							sr.normalForceTop += gm.elementList[ele].dynamicLoadCases[lcNr].n22_s;
						}
					}

					foreach(SimpleWallResult swr in fr.simpleWallResultList)
					{
						foreach(int ele in swr.elementList)
						{
							if(gm.elementList[ele].dynamicLoadCases[lcNr].beamRes != null)
							{
								swr.A_N = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_A_N;
								swr.A_Q2 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_A_Q2;
								swr.A_Q3 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_A_Q3;
								swr.A_M1 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_A_M1;
								swr.A_M2 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_A_M2;
								swr.A_M3 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_A_M3;

								swr.B_N = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_B_N;
								swr.B_Q2 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_B_Q2;
								swr.B_Q3 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_B_Q3;
								swr.B_M1 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_B_M1;
								swr.B_M2 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_B_M2;
								swr.B_M3 = gm.elementList[ele].dynamicLoadCases[lcNr].beamRes.b_B_M3;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Parses the frequency text file block by block into eigenFreqResults: konv and gesm must
		/// hold exactly one line, freq, antwsp and ansys at least one, and every line must parse.
		/// The first failure reports a message naming the file and block and returns false; lists
		/// filled before it keep their entries. Exceptions, for example from reading the file, are
		/// reported and give false.
		/// </summary>
		private bool ReadFreqFile(string filename)
		{
			try
			{
				eigenFreqResults.ersMassFaktList.Clear();
				eigenFreqResults.freqPeriList.Clear();
				eigenFreqResults.partFaktList.Clear();

				if(!File.Exists(filename))
				{
					Message(String.Format(Text_DIN_comp_basics.ReadFreqFileMsg_Datei_nicht_gefunden, filename));
					return false;
				}

				// The file is read once and each block is cut out of the whole text separately, so
				// the blocks may come in any order.
				string[] lines = File.ReadAllLines(filename);
				string[] data_lines = GetLines(lines, "begin_konv", "end_konv");
				if(data_lines.Length != 1)
				{
					Message(String.Format("{0} konv block error", filename));
					return false;
				}
				// konvergenzKrit is overwritten in place rather than replaced, as is massFakt
				// below.
				if(!eigenFreqResults.konvergenzKrit.Add(data_lines[0]))
				{
					Message(String.Format("{0} konv block error (2)", filename));
					return false;
				}

				data_lines = GetLines(lines, "begin_freq", "end_freq");
				if(data_lines.Length == 0)
				{
					Message(String.Format("{0} freq block error", filename));
					return false;
				}
				foreach(string item in data_lines)
				{
					ResFreq rf = new ResFreq();
					if(!rf.Add(item))
					{
						Message(String.Format("{0} freq block error 2", filename));
						return false;
					}
					eigenFreqResults.freqPeriList.Add(rf);
				}

				data_lines = GetLines(lines, "begin_gesm", "end_gesm");
				if(data_lines.Length != 1)
				{
					Message(String.Format("{0} gesm block error", filename));
					return false;
				}
				if(!eigenFreqResults.massFakt.Add(data_lines[0]))
				{
					Message(String.Format("{0} gesm block error 2", filename));
					return false;
				}

				data_lines = GetLines(lines, "begin_antwsp", "end_antwsp");
				if(data_lines.Length == 0)
				{
					Message(String.Format("{0} antwsp block error", filename));
					return false;
				}
				foreach(string item in data_lines)
				{
					ResAntwSpec ras = new ResAntwSpec();
					if(!ras.Add(item))
					{
						Message(String.Format("{0} antwsp block error 2", filename));
						return false;
					}
					eigenFreqResults.ersMassFaktList.Add(ras);
				}

				data_lines = GetLines(lines, "begin_ansys", "end_ansys");
				if(data_lines.Length == 0)
				{
					Message(String.Format("{0} ansys block error", filename));
					return false;
				}
				foreach(string item in data_lines)
				{
					ResAnsys ra = new ResAnsys();
					if(!ra.Add(item))
					{
						Message(String.Format("{0} ansys block error 2", filename));
						return false;
					}
					eigenFreqResults.partFaktList.Add(ra);
				}

				return true;
			}
			catch(Exception e)
			{
				Message(String.Format(Text_DIN_comp_basics.ReadFreqFileMsg_Fehler, e.Message));
				return false;
			}
		}

		/// <summary>
		/// Returns the lines strictly between the first line containing start and the next line
		/// containing end, matching by substring. The end test comes first, so a line containing
		/// end stops the scan even before start was found, giving an empty result; without an end
		/// line the rest of the file is returned. Example: "x", "begin_konv", "1 2 3", "end_konv"
		/// yields only "1 2 3".
		/// </summary>
		private string[] GetLines(string[] lines, string start, string end)
		{
			List<string> data = new List<string>();

			bool startFound = false;
			foreach(string item in lines)
			{
				if(item.Contains(end))
					return data.ToArray();

				// Adding before the start test keeps the start line itself out of the result.
				if(startFound)
					data.Add(item);

				if(item.Contains(start))
					startFound = true;
			}
			return data.ToArray();
		}

		/// <summary>
		/// Empties the result and dimensioning lists and forces a garbage collection; partFaktList,
		/// konvergenzKrit and massFakt are not reset here, and any exception is swallowed.
		/// </summary>
		public void Clear()
		{
			try
			{
				bubrecEigenmodesResultList.Clear();
				bubrecResultList.Clear();
				dynamicBubrecResultList.Clear();
				dynamicBuildingDimensionResults.Clear();
				dynamicLoadCaseList.Clear();
				eigenFreqResults.ersMassFaktList.Clear();
				eigenFreqResults.freqPeriList.Clear();
				eigenwertList.Clear();
				linearBuildingDimensionResults.Clear();
				loadCaseList.Clear();
				GC.Collect();
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Parameterless constructor needed by XmlSerializer; it only installs the no-op message
		/// handler, so gm and cfm stay null.
		/// </summary>
		public MeshResults()
		{
			Message = new MsgHandler(EmptyMessage);
		}

		/// <summary>
		/// Writes mr as XML, replacing any existing file, and returns false on any failure without
		/// detail. Private fields and members marked XmlIgnore are not written. The Close in
		/// finally may run a second time after the explicit Close, which a stream permits.
		/// </summary>
		public static bool SaveToFile(string filename, MeshResults mr)
		{
			FileStream fs = null;

			try
			{
				fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(MeshResults));
				xmlSerializer.Serialize(fs, mr);

				fs.Flush();
				fs.Close();
				return true;
			}
			catch(Exception e)
			{
				return false;
			}
			finally
			{
				if(fs != null)
					fs.Close();
			}
		}

		/// <summary>
		/// Same as the two-argument overload but puts the failure text into error, with the inner
		/// exception's message appended after " - " when there is one.
		/// </summary>
		public static bool SaveToFile(string filename, MeshResults mr, ref string error)
		{
			FileStream fs = null;

			try
			{
				fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(MeshResults));
				xmlSerializer.Serialize(fs, mr);

				fs.Flush();
				fs.Close();
				return true;
			}
			catch(Exception e)
			{
				error = e.Message + (e.InnerException != null ? " - " + e.InnerException.Message : "");
				return false;
			}
			finally
			{
				if(fs != null)
					fs.Close();
			}
		}

		/// <summary>
		/// Replaces mr with the deserialized object only on success; a missing file or any error
		/// returns false and leaves mr as it was. The new object has gm and cfm null and the
		/// default message handler.
		/// </summary>
		public static bool ReadFromFile(string filename, ref MeshResults mr)
		{
			FileStream fs = null;

			try
			{
				if(!File.Exists(filename))
					return false;

				fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(MeshResults));
				mr = (MeshResults)xmlSerializer.Deserialize(fs);
				fs.Close();
				return true;
			}
			catch(Exception e)
			{
				return false;
			}
			finally
			{
				if(fs != null)
					fs.Close();
			}
		}

		/// <summary>
		/// Angle in degrees between the element's first edge, node 1 to node 2, and the positive x
		/// direction, from Vector3D.angle converted out of radians; it is negative when node 2 lies
		/// lower in y than node 1. The helper node 20 units along x from node 1 only gives the
		/// reference direction. Example: node 1 at (0, 0) and node 2 at (0, -10) give 90 degrees
		/// with sign -1, so -90.
		/// </summary>
		private double GetAlphaX(int eleNr)
		{
			Vector3D v1 = new Vector3D(gm.nodeList[gm.elementList[eleNr].newNode1],
				gm.nodeList[gm.elementList[eleNr].newNode2]);

			GenerateMesh.Node n = new GenerateMesh.Node();
			n.x = gm.nodeList[gm.elementList[eleNr].newNode1].x + 20.0;
			n.y = gm.nodeList[gm.elementList[eleNr].newNode1].y;
			n.z = gm.nodeList[gm.elementList[eleNr].newNode1].z;

			Vector3D v2 = new Vector3D(gm.nodeList[gm.elementList[eleNr].newNode1], n);

			double angle1 = (v2.angle(v1)) * 180.0 / Math.PI;
			double sign = 1.0;

			if(gm.nodeList[gm.elementList[eleNr].newNode2].y < gm.nodeList[gm.elementList[eleNr].newNode1].y)
			{
				sign = -1.0;
			}

			return sign * angle1;
		}

		/// <summary>
		/// Same computation as GetAlphaX, used for wall elements.
		/// </summary>
		private double GetWallAlphaX(int eleNr)
		{
			Vector3D v1 = new Vector3D(gm.nodeList[gm.elementList[eleNr].newNode1], gm.nodeList[gm.elementList[eleNr].newNode2]);

			GenerateMesh.Node n = new GenerateMesh.Node();
			n.x = gm.nodeList[gm.elementList[eleNr].newNode1].x + 20.0;
			n.y = gm.nodeList[gm.elementList[eleNr].newNode1].y;
			n.z = gm.nodeList[gm.elementList[eleNr].newNode1].z;

			Vector3D v2 = new Vector3D(gm.nodeList[gm.elementList[eleNr].newNode1], n);

			double angle1 = (v2.angle(v1)) * 180 / Math.PI;
			double sign = 1.0;

			if(gm.nodeList[gm.elementList[eleNr].newNode2].y < gm.nodeList[gm.elementList[eleNr].newNode1].y)
			{
				sign = -1.0;
			}

			return sign * angle1;
		}

		/// <summary>
		/// Builds one BuildingDimResult per linear and per dynamic load case, copying the six
		/// section forces and the orientation angle of every slab, roof and wall element. Slab and
		/// roof ranges become FloorDimResults in elementCountInfoList order, and walls are then
		/// attached through bdr.floorResults[wdr.floor], so that order must place exactly one slab
		/// or roof entry per floor at the position equal to its floor number.
		/// </summary>
		private void GetSlabRoofWallData()
		{
			linearBuildingDimensionResults.Clear();
			dynamicBuildingDimensionResults.Clear();

			for(int loop_lc = 0; loop_lc < bubrecResultList.Count; loop_lc++)
			{
				BuildingDimResult bdr = new BuildingDimResult();

				foreach(GenerateMesh.elementCountInfo eci in gm.elementCountInfoList)
				{
					if((eci.partOf == GenerateMesh.PartOf.Roof) || (eci.partOf == GenerateMesh.PartOf.Slab))
					{
						FloorDimResults res = new FloorDimResults();
						res.floor = eci.floor;

						for(int loop_element = eci.startElement; loop_element <= eci.endElement; loop_element++)
						{
							SlabDimElementResult sder = new SlabDimElementResult();
							sder.eleNumber = loop_element;
							sder.floor = eci.floor;
							sder.n11 = gm.elementList[loop_element].linearLoadCases[loop_lc].n11_s;
							sder.n22 = gm.elementList[loop_element].linearLoadCases[loop_lc].n22_s;
							sder.n12 = gm.elementList[loop_element].linearLoadCases[loop_lc].n12_s;
							sder.m11 = gm.elementList[loop_element].linearLoadCases[loop_lc].m11_s;
							sder.m22 = gm.elementList[loop_element].linearLoadCases[loop_lc].m22_s;
							sder.m12 = gm.elementList[loop_element].linearLoadCases[loop_lc].m12_s;

							res.eleData.Add(sder);

							// alpha_x is set after the add; the list holds the same object, so the
							// value still reaches it.
							sder.alpha_x = GetAlphaX(loop_element);
						}
						bdr.floorResults.Add(res);
					}
				}

				foreach(GenerateMesh.elementCountInfo eci in gm.elementCountInfoList)
				{
					if(eci.partOf == GenerateMesh.PartOf.Wall)
					{
						WallDimResults wdr = new WallDimResults();
						wdr.floor = eci.floor;
						wdr.wall = eci.wall;

						for(int loop_element = eci.startElement; loop_element <= eci.endElement; loop_element++)
						{
							WallDimElementResult sder = new WallDimElementResult();
							sder.eleNumber = loop_element;
							sder.wall = eci.wall;
							sder.floor = eci.floor;
							sder.n11 = gm.elementList[loop_element].linearLoadCases[loop_lc].n11_s;
							sder.n22 = gm.elementList[loop_element].linearLoadCases[loop_lc].n22_s;
							sder.n12 = gm.elementList[loop_element].linearLoadCases[loop_lc].n12_s;
							sder.m11 = gm.elementList[loop_element].linearLoadCases[loop_lc].m11_s;
							sder.m22 = gm.elementList[loop_element].linearLoadCases[loop_lc].m22_s;
							sder.m12 = gm.elementList[loop_element].linearLoadCases[loop_lc].m12_s;

							wdr.eleData.Add(sder);

							sder.alpha_x = GetWallAlphaX(loop_element);
						}

						bdr.floorResults[wdr.floor].wallResults.Add(wdr);
					}
				}

				linearBuildingDimensionResults.Add(bdr);
			}

			for(int loop_lc = 0; loop_lc < dynamicBubrecResultList.Count; loop_lc++)
			{
				BuildingDimResult bdr = new BuildingDimResult();

				foreach(GenerateMesh.elementCountInfo eci in gm.elementCountInfoList)
				{
					if((eci.partOf == GenerateMesh.PartOf.Roof) || (eci.partOf == GenerateMesh.PartOf.Slab))
					{
						FloorDimResults res = new FloorDimResults();
						res.floor = eci.floor;

						for(int loop_element = eci.startElement; loop_element <= eci.endElement; loop_element++)
						{
							SlabDimElementResult sder = new SlabDimElementResult();
							sder.eleNumber = loop_element;
							sder.floor = eci.floor;
							sder.n11 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].n11_s;
							sder.n22 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].n22_s;
							sder.n12 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].n12_s;
							sder.m11 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].m11_s;
							sder.m22 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].m22_s;
							sder.m12 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].m12_s;

							res.eleData.Add(sder);

							sder.alpha_x = GetAlphaX(loop_element);
						}
						bdr.floorResults.Add(res);
					}
				}

				foreach(GenerateMesh.elementCountInfo eci in gm.elementCountInfoList)
				{
					if(eci.partOf == GenerateMesh.PartOf.Wall)
					{
						WallDimResults wdr = new WallDimResults();
						wdr.floor = eci.floor;
						wdr.wall = eci.wall;

						for(int loop_element = eci.startElement; loop_element <= eci.endElement; loop_element++)
						{
							WallDimElementResult sder = new WallDimElementResult();
							sder.eleNumber = loop_element;
							sder.wall = eci.wall;
							sder.floor = eci.floor;
							sder.n11 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].n11_s;
							sder.n22 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].n22_s;
							sder.n12 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].n12_s;
							sder.m11 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].m11_s;
							sder.m22 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].m22_s;
							sder.m12 = gm.elementList[loop_element].dynamicLoadCases[loop_lc].m12_s;

							wdr.eleData.Add(sder);

							sder.alpha_x = GetWallAlphaX(loop_element);
						}

						bdr.floorResults[wdr.floor].wallResults.Add(wdr);
					}
				}
				dynamicBuildingDimensionResults.Add(bdr);
			}
		}

		/// <summary>
		/// Backing fields of the two file-name properties; the properties are marked XmlIgnore.
		/// </summary>
		String _staticFileName = "";
		[XmlIgnore]
		public String StaticFileName
		{
			get { return _staticFileName; }
			set { _staticFileName = value; }
		}

		String _dynamicFileName = "";
		[XmlIgnore]
		public String DynamicFileName
		{
			get { return _dynamicFileName; }
			set { _dynamicFileName = value; }
		}

		/// <summary>
		/// Computes one wall's top and bottom normal force, shear force and new moment from
		/// caller-supplied stresses and adds them into wf, so wf must start at zero. Any exception
		/// is swallowed, leaving wf with whatever was added before it.
		/// </summary>
		public void GetWallForces(List<ElementSpannung> spannList, List<StabKraft> stabList, 
			ref DIN4149_1053_EvidenceBase.WallForcesBase wf, int floor, int wall)
		{
			try
			{
				WallResult wr = new WallResult();
				wr.floor = floor;
				wr.wall = wall;
				getWallResults_new(wr, spannList, stabList, ref wf);
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Takes the first element of the support's range and sets both F_top and F_bottom to its
		/// dsk2 value. If the support is not found, startEle is -1, the lookup inside
		/// GetSchnittkraftData fails and is swallowed there, and br stays a fresh bubrec_result
		/// with nothing copied in.
		/// </summary>
		public void GetSupportForces(List<Schnittkraft> schnittkraftList, 
			ref DIN4149_1053_EvidenceBase.SupportForcesBase sf, int floor, int support)
		{
			try
			{
				int startEle = -1;
				int endEle = -1;

				GetEleInfo(GenerateMesh.PartOf.Support, floor, -1, support, ref startEle, ref endEle);

				GenerateMesh.bubrec_result br = null;
				GetSchnittkraftData(ref br, schnittkraftList, startEle);
				sf.F_top = br.n22_s;
				sf.F_bottom = br.n22_s;
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Copies N, Q2 and M3 of the first element of the simple wall: end A to the top values and
		/// end B to the bottom values. Exceptions are swallowed, so wf can be left partly set.
		/// </summary>
		public void GetSimpleWallForces(List<Schnittkraft> schnittkraftList, 
			ref DIN4149_1053_EvidenceBase.WallForcesBase wf, int floor, int wall)
		{
			try
			{
				int startEle = -1;
				int endEle = -1;

				GetEleInfo(GenerateMesh.PartOf.SimpleWall, floor, wall, -1, ref startEle, ref endEle);

				GenerateMesh.bubrec_result br = null;
				GetSchnittkraftData(ref br, schnittkraftList, startEle);

				wf.F_top = br.beamRes.b_A_N;
				wf.Q_top = br.beamRes.b_A_Q2;
				wf.M_top = br.beamRes.b_A_M3;

				wf.F_bottom = br.beamRes.b_B_N;
				wf.Q_bottom = br.beamRes.b_B_Q2;
				wf.M_bottom = br.beamRes.b_B_M3;
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Fills wfpl with step-shaped chart series along the wall: for each top- and bottom-row
		/// element, two DevExpress SeriesPoints at its start and end position carry its normal
		/// force, shear force and new moment. Positions accumulate element lengths from 0 for each
		/// row. Exceptions are swallowed.
		/// </summary>
		public void GetWallForcesPointLists(List<ElementSpannung> spannList, List<StabKraft> stabList, 
			ref WallForcesPointLists wfpl, int floor, int wall)
		{
			try
			{
				WallResult wr = new WallResult();
				wr.floor = floor;
				wr.wall = wall;
				getWallResultsPointLists(wr, spannList, stabList, ref wfpl);
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Refills fdr.slabResults from schnittkraftList for one floor: floors below the last use
		/// the Slab range, the last floor the Roof range. Entries are read by global element
		/// number, so schnittkraftList must cover the mesh in element order. With no matching range
		/// both bounds are -1, the first access fails and is swallowed after slabResults was
		/// cleared.
		/// </summary>
		public void GetSlabDimensioningResults(List<Schnittkraft> schnittkraftList, 
			ref DIN4149_1053_EvidenceBase.FloorDimensioningResults fdr, int floor)
		{
			try
			{
				int startEle = -1;
				int endEle = -1;

				if(floor < (gm.pm.preparedBuilding.floors.Count - 1))
					GetEleInfo(GenerateMesh.PartOf.Slab, floor, -1, -1, ref startEle, ref endEle);
				else
					GetEleInfo(GenerateMesh.PartOf.Roof, floor, -1, -1, ref startEle, ref endEle);

				fdr.floor = floor;
				fdr.slabResults.Clear();

				for(int loop_element = startEle; loop_element <= endEle; loop_element++)
				{
					DIN4149_1053_EvidenceBase.SlabElementDimensioningResult ser = new DIN4149_1053_EvidenceBase.SlabElementDimensioningResult();
					ser.sder = new SlabDimElementResult();
					ser.sder.eleNumber = loop_element;
					ser.sder.floor = floor;

					ser.sder.alpha_x = GetAlphaX(loop_element);
					// Same mapping as ReadDynamicResults: row 0 of dsk5, columns 0 to 5 as n11,
					// n22, n12, m11, m22 and m12.
					ser.sder.n22 = schnittkraftList[loop_element].dsk5[0][1];
					ser.sder.n12 = schnittkraftList[loop_element].dsk5[0][2];
					ser.sder.n11 = schnittkraftList[loop_element].dsk5[0][0];
					ser.sder.m11 = schnittkraftList[loop_element].dsk5[0][3];
					ser.sder.m22 = schnittkraftList[loop_element].dsk5[0][4];
					ser.sder.m12 = schnittkraftList[loop_element].dsk5[0][5];

					fdr.slabResults.Add(ser);
				}
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Wall counterpart of GetSlabDimensioningResults: refills wdr.elementResults from the Wall
		/// range of the given floor and wall, with the angle from GetWallAlphaX; the wall index is
		/// not set on the element results.
		/// </summary>
		public void GetWallDimensioningResults(List<Schnittkraft> schnittkraftList,
			ref DIN4149_1053_EvidenceBase.WallDimensioningResults wdr, int floor, int wall)
		{
			try
			{
				int startEle = -1;
				int endEle = -1;

				GetEleInfo(GenerateMesh.PartOf.Wall, floor, wall, -1, ref startEle, ref endEle);

				wdr.floor = floor;
				wdr.wall = wall;
				wdr.elementResults.Clear();

				for(int loop_element = startEle; loop_element <= endEle; loop_element++)
				{
					DIN4149_1053_EvidenceBase.WallElementDimensioningResult wder = new DIN4149_1053_EvidenceBase.WallElementDimensioningResult();
					wder.wder = new WallDimElementResult();
					wder.wder.eleNumber = loop_element;
					wder.wder.floor = floor;

					wder.wder.alpha_x = GetWallAlphaX(loop_element);
					wder.wder.n22 = schnittkraftList[loop_element].dsk5[0][1];
					wder.wder.n12 = schnittkraftList[loop_element].dsk5[0][2];
					wder.wder.n11 = schnittkraftList[loop_element].dsk5[0][0];
					wder.wder.m11 = schnittkraftList[loop_element].dsk5[0][3];
					wder.wder.m22 = schnittkraftList[loop_element].dsk5[0][4];
					wder.wder.m12 = schnittkraftList[loop_element].dsk5[0][5];

					wdr.elementResults.Add(wder);
				}
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Same row setup as getWallResults_new, but each element's values become chart points
		/// instead of sums. Row elements are found through GetEleInfo by floor and wall, and their
		/// stresses come from spannList by global element index.
		/// </summary>
		private void getWallResultsPointLists(WallResult wr, List<ElementSpannung> spannList, List<StabKraft> stabList, ref WallForcesPointLists wfpl)
		{
			double abs_height_top = gm.pm.preparedBuilding.floors[wr.floor].abs_height;
			double abs_height_bottom = gm.pm.preparedBuilding.floors[wr.floor].abs_height - gm.pm.preparedBuilding.floors[wr.floor].height;
			double abs_height_middle = gm.pm.preparedBuilding.floors[wr.floor].abs_height - (gm.pm.preparedBuilding.floors[wr.floor].height / 2) + middle_offset;

			int startEle = -1;
			int endEle = -1;

			GetEleInfo(GenerateMesh.PartOf.Wall, wr.floor, wr.wall, -1, ref startEle, ref endEle);

			for(int ele = startEle; ele <= endEle; ele++)
			{
				GenerateMesh.Element elem = gm.elementList[ele];

				if(isOnRow(elem, abs_height_top, true, false))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.topRow.Add(rei);
				}
				if(isOnRow(elem, abs_height_middle, false, false))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.middleRow.Add(rei);
				}
				if(isOnRow(elem, abs_height_bottom, false, true))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.bottomRow.Add(rei);
				}
			}

			sortWallElements(wr);

			double cosa = 1;

			CalcLineMiddle(wr.topRow, true, false, abs_height_top);
			CalcLineMiddle(wr.bottomRow, false, true, abs_height_bottom);

			// Running position along the row: each element adds a point at its start and one at
			// its end, giving a step shape. Example: lengths 100 and 150 place the first element
			// at 0 and 100 and the second at 100 and 250.
			double leverLength_old = 0.0;
			foreach(RowElementInfo rei in wr.topRow)
			{
				calcElementLength(rei, true, false, abs_height_top);
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				cosa = System.Math.Cos(element.angle);

				GenerateMesh.bubrec_result capRes = null;
				GetSpannungsData(ref capRes, spannList, rei.elementNr);

				CalcForces(ref capRes, element, cosa);

				// The lever arms used here were set by CalcLineMiddle before this loop.
				capRes.sp_momentum_s = capRes.sp_normalForce_s * element.leverLength / 100;
				CalcMomentumNew(ref capRes, element, wr.topRow, true, false, abs_height_top);

				int floorPos = wr.floor;
				// With a single floor plan all floors take their walls from floor 0.
				if(gm.build.SingleFloorPlan)
					floorPos = 0;

				// Walls whose NormalAngle lies strictly between 0 and pi/2 get shear forces and
				// the new moment negated; normal forces keep their sign. The index check skips the
				// flip when wr.wall is outside the plan's wall list.
				if((wr.wall < gm.build.floors[floorPos].walls.Count) &&
					(gm.build.floors[floorPos].walls[wr.wall].NormalAngle > 0) &&
					(gm.build.floors[floorPos].walls[wr.wall].NormalAngle < (Math.PI / 2)))
				{
					capRes.sp_shearForce_l *= -1;
					capRes.sp_shearForce_r *= -1;
					capRes.sp_shearForce_s *= -1;
					capRes.sp_momentum_new *= -1;
				}

				wfpl.FtopList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_normalForce_s));
				wfpl.QtopList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_shearForce_s));
				wfpl.MtopList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_momentum_new));

				leverLength_old += element.length;

				wfpl.FtopList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_normalForce_s));
				wfpl.QtopList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_shearForce_s));
				wfpl.MtopList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_momentum_new));
			}

			leverLength_old = 0.0;
			foreach(RowElementInfo rei in wr.bottomRow)
			{
				calcElementLength(rei, false, true, abs_height_bottom);
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				cosa = System.Math.Cos(element.angle);

				GenerateMesh.bubrec_result capRes = null;
				GetSpannungsData(ref capRes, spannList, rei.elementNr);

				CalcForces(ref capRes, element, cosa);

				capRes.sp_momentum_s = capRes.sp_normalForce_s * element.leverLength / 100;
				CalcMomentumNew(ref capRes, element, wr.bottomRow, false, true, abs_height_bottom);

				int floorPos = wr.floor;
				if(gm.build.SingleFloorPlan)
					floorPos = 0;

				if((wr.wall < gm.build.floors[floorPos].walls.Count) &&
					(gm.build.floors[floorPos].walls[wr.wall].NormalAngle > 0) &&
					(gm.build.floors[floorPos].walls[wr.wall].NormalAngle < (Math.PI / 2)))
				{
					capRes.sp_shearForce_l *= -1;
					capRes.sp_shearForce_r *= -1;
					capRes.sp_shearForce_s *= -1;
					capRes.sp_momentum_new *= -1;
				}

				wfpl.FbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_normalForce_s));
				wfpl.QbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_shearForce_s));
				wfpl.MbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_momentum_new));
				leverLength_old += element.length;
				wfpl.FbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_normalForce_s));
				wfpl.QbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_shearForce_s));
				wfpl.MbottomList.Add(new DevExpress.XtraCharts.SeriesPoint(leverLength_old, capRes.sp_momentum_new));
			}
		}

		/// <summary>
		/// Computes one wall's top and bottom sums from caller-supplied stresses without touching
		/// the elements' stored load cases. Rows are collected and sorted and lever arms set; then
		/// per element the stresses are loaded, turned into forces by CalcForces and a new moment
		/// by the single-element CalcMomentumNew, the sign rule is applied and the results are
		/// added into wf.
		/// </summary>
		private void getWallResults_new(WallResult wr, List<ElementSpannung> spannList, List<StabKraft> stabList, 
			ref DIN4149_1053_EvidenceBase.WallForcesBase wf)
		{
			double abs_height_top = gm.pm.preparedBuilding.floors[wr.floor].abs_height;
			double abs_height_bottom = gm.pm.preparedBuilding.floors[wr.floor].abs_height - gm.pm.preparedBuilding.floors[wr.floor].height;
			double abs_height_middle = gm.pm.preparedBuilding.floors[wr.floor].abs_height - (gm.pm.preparedBuilding.floors[wr.floor].height / 2) + middle_offset;

			int startEle = -1;
			int endEle = -1;

			GetEleInfo(GenerateMesh.PartOf.Wall, wr.floor, wr.wall, -1, ref startEle, ref endEle);

			for(int ele = startEle; ele <= endEle; ele++)
			{
				GenerateMesh.Element elem = gm.elementList[ele];

				if(isOnRow(elem, abs_height_top, true, false))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.topRow.Add(rei);
				}
				if(isOnRow(elem, abs_height_middle, false, false))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.middleRow.Add(rei);
				}
				if(isOnRow(elem, abs_height_bottom, false, true))
				{
					RowElementInfo rei = new RowElementInfo();
					rei.elementNr = ele;
					wr.bottomRow.Add(rei);
				}
			}

			sortWallElements(wr);

			double cosa = 1;

			CalcLineMiddle(wr.topRow, true, false, abs_height_top);
			CalcLineMiddle(wr.bottomRow, false, true, abs_height_bottom);

			foreach(RowElementInfo rei in wr.topRow)
			{
				calcElementLength(rei, true, false, abs_height_top);
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				cosa = System.Math.Cos(element.angle);

				GenerateMesh.bubrec_result capRes = null;
				GetSpannungsData(ref capRes, spannList, rei.elementNr);

				CalcForces(ref capRes, element, cosa);

				capRes.sp_momentum_s = capRes.sp_normalForce_s * element.leverLength / 100;
				CalcMomentumNew(ref capRes, element, wr.topRow, true, false, abs_height_top);

				int floorPos = wr.floor;
				if(gm.build.SingleFloorPlan)
					floorPos = 0;

				if((wr.wall < gm.build.floors[floorPos].walls.Count) &&
					(gm.build.floors[floorPos].walls[wr.wall].NormalAngle > 0) &&
					(gm.build.floors[floorPos].walls[wr.wall].NormalAngle < (Math.PI / 2)))
				{
					capRes.sp_shearForce_l *= -1;
					capRes.sp_shearForce_r *= -1;
					capRes.sp_shearForce_s *= -1;
					capRes.sp_momentum_new *= -1;
				}

				// Adding with += lets wf collect all row elements; the caller supplies it zeroed.
				wf.F_top += capRes.sp_normalForce_s;
				wf.Q_top += capRes.sp_shearForce_s;
				wf.M_top += capRes.sp_momentum_new;
			}
			foreach(RowElementInfo rei in wr.bottomRow)
			{
				calcElementLength(rei, false, true, abs_height_bottom);
				GenerateMesh.Element element = gm.elementList[rei.elementNr];
				cosa = System.Math.Cos(element.angle);

				GenerateMesh.bubrec_result capRes = null;
				GetSpannungsData(ref capRes, spannList, rei.elementNr);

				CalcForces(ref capRes, element, cosa);

				capRes.sp_momentum_s = capRes.sp_normalForce_s * element.leverLength / 100;
				CalcMomentumNew(ref capRes, element, wr.bottomRow, false, true, abs_height_bottom);

				int floorPos = wr.floor;
				if(gm.build.SingleFloorPlan)
					floorPos = 0;

				if((wr.wall < gm.build.floors[floorPos].walls.Count) &&
					(gm.build.floors[floorPos].walls[wr.wall].NormalAngle > 0) &&
					(gm.build.floors[floorPos].walls[wr.wall].NormalAngle < (Math.PI / 2)))
				{
					capRes.sp_shearForce_l *= -1;
					capRes.sp_shearForce_r *= -1;
					capRes.sp_shearForce_s *= -1;
					capRes.sp_momentum_new *= -1;
				}

				wf.F_bottom += capRes.sp_normalForce_s;
				wf.Q_bottom += capRes.sp_shearForce_s;
				wf.M_bottom += capRes.sp_momentum_new;
			}
		}

		/// <summary>
		/// Creates a new result and fills its corner and _s stresses from spannList[ele] with the
		/// same row and column mapping as ReadDynamicResults. br is assigned before anything can
		/// fail, so after a swallowed error such as a bad index it is a fresh result with the
		/// stresses copied so far.
		/// </summary>
		private void GetSpannungsData(ref GenerateMesh.bubrec_result br, List<ElementSpannung> spannList, int ele)
		{
			try
			{
				br = new GenerateMesh.bubrec_result();
				ElementSpannung espann = spannList[ele];
				br.s11_k1 = espann.ds5[1][7];
				br.s22_k1 = espann.ds5[1][8];
				br.s12_k1 = espann.ds5[1][9];

				br.s11_k2 = espann.ds5[2][7];
				br.s22_k2 = espann.ds5[2][8];
				br.s12_k2 = espann.ds5[2][9];

				br.s11_k3 = espann.ds5[3][7];
				br.s22_k3 = espann.ds5[3][8];
				br.s12_k3 = espann.ds5[3][9];

				br.s11_k4 = espann.ds5[4][7];
				br.s22_k4 = espann.ds5[4][8];
				br.s12_k4 = espann.ds5[4][9];

				br.s11_s = espann.ds5[0][7];
				br.s22_s = espann.ds5[0][8];
				br.s12_s = espann.ds5[0][9];
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Creates a new result holding dsk2 as n22_s and the element's beam end forces from rows 0
		/// and 4 of dsk3, as ReadDynamicResults does for line elements. Errors are swallowed,
		/// leaving br partly filled.
		/// </summary>
		private void GetSchnittkraftData(ref GenerateMesh.bubrec_result br, List<Schnittkraft> schnittkraftList, int ele)
		{
			try
			{
				br = new GenerateMesh.bubrec_result();

				Schnittkraft skraft = schnittkraftList[ele];

				br.n22_s = skraft.dsk2;

				br.beamRes = new GenerateMesh.beam_result();
				br.beamRes.b_A_N = skraft.dsk3[0][0];
				br.beamRes.b_A_Q2 = skraft.dsk3[0][1];
				br.beamRes.b_A_Q3 = skraft.dsk3[0][2];
				br.beamRes.b_A_M1 = skraft.dsk3[0][3];
				br.beamRes.b_A_M2 = skraft.dsk3[0][4];
				br.beamRes.b_A_M3 = skraft.dsk3[0][5];

				br.beamRes.b_B_N = skraft.dsk3[4][0];
				br.beamRes.b_B_Q2 = skraft.dsk3[4][1];
				br.beamRes.b_B_Q3 = skraft.dsk3[4][2];
				br.beamRes.b_B_M1 = skraft.dsk3[4][3];
				br.beamRes.b_B_M2 = skraft.dsk3[4][4];
				br.beamRes.b_B_M3 = skraft.dsk3[4][5];
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Turns the element's stresses into forces with the formulas of getWallResults' row loops,
		/// with fact as the cosine factor and corner k1 taken as left and k2 as right. Needs
		/// ele.length set; any error is swallowed.
		/// </summary>
		private void CalcForces(ref GenerateMesh.bubrec_result br, GenerateMesh.Element ele, double fact)
		{
			try
			{
				// bestimmen der Kräfte eines Wand FEs für die Spannungs-Knoten
				br.l_s11 = br.s11_k1 * cfm.profileList[ele.newProfNr].area;
				br.l_s22 = br.s22_k1 * cfm.profileList[ele.newProfNr].area;
				br.l_s12 = br.s12_k1 * cfm.profileList[ele.newProfNr].area;

				br.r_s11 = br.s11_k2 * cfm.profileList[ele.newProfNr].area;
				br.r_s22 = br.s22_k2 * cfm.profileList[ele.newProfNr].area;
				br.r_s12 = br.s12_k2 * cfm.profileList[ele.newProfNr].area;

				br.s_s11 = br.s11_s * cfm.profileList[ele.newProfNr].area;
				br.s_s22 = br.s22_s * cfm.profileList[ele.newProfNr].area;
				br.s_s12 = br.s12_s * cfm.profileList[ele.newProfNr].area;

				br.sp_normalForce_s = br.s_s22 * ele.length / 100 * fact;
				br.sp_shearForce_s = br.s_s12 * ele.length / 100 * fact;
				br.sp_normalForce_l = br.l_s22 * ele.length / 2 / 100 * fact;
				br.sp_shearForce_l = br.l_s12 * ele.length / 2 / 100 * fact;
				br.sp_normalForce_r = br.r_s22 * ele.length / 2 / 100 * fact;
				br.sp_shearForce_r = br.r_s12 * ele.length / 2 / 100 * fact;
			}
			catch(Exception e)
			{

			}
		}

		/// <summary>
		/// Single-element form of the row version: it rebuilds the row span from the first and last
		/// entries of elements on every call and then sets res.sp_momentum_new for ele alone, with
		/// the same weighting and scaling. res need not belong to ele's stored load cases; callers
		/// pass stresses loaded from spannList.
		/// </summary>
		private void CalcMomentumNew(ref GenerateMesh.bubrec_result res, GenerateMesh.Element ele, List<RowElementInfo> elements, bool top, bool bottom, double height)
		{
			// If the first or last row element lacks exactly two nodes at the row height, a
			// message box is shown and res keeps its earlier sp_momentum_new.
			RowElementInfo rei = elements[0];
			GenerateMesh.Element element = gm.elementList[rei.elementNr];

			List<int> rn1 = new List<int>();
			if(top)
			{
				if(gm.nodeList[element.newNode1].z == height)
					rn1.Add(element.newNode1);
				if(gm.nodeList[element.newNode2].z == height)
					rn1.Add(element.newNode2);
				if(gm.nodeList[element.newNode3].z == height)
					rn1.Add(element.newNode3);
				if(element.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[element.newNode4].z == height)
						rn1.Add(element.newNode4);
				}

				if(rn1.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}
			else if(bottom)
			{
				if(gm.nodeList[element.newNode1].z == height)
					rn1.Add(element.newNode1);
				if(gm.nodeList[element.newNode2].z == height)
					rn1.Add(element.newNode2);
				if(gm.nodeList[element.newNode3].z == height)
					rn1.Add(element.newNode3);
				if(element.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[element.newNode4].z == height)
						rn1.Add(element.newNode4);
				}

				if(rn1.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}

			rei = elements[elements.Count - 1];
			element = gm.elementList[rei.elementNr];

			List<int> rn2 = new List<int>();
			if(top)
			{
				if(gm.nodeList[element.newNode1].z == height)
					rn2.Add(element.newNode1);
				if(gm.nodeList[element.newNode2].z == height)
					rn2.Add(element.newNode2);
				if(gm.nodeList[element.newNode3].z == height)
					rn2.Add(element.newNode3);
				if(element.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[element.newNode4].z == height)
						rn2.Add(element.newNode4);
				}

				if(rn2.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}
			else if(bottom)
			{
				if(gm.nodeList[element.newNode1].z == height)
					rn2.Add(element.newNode1);
				if(gm.nodeList[element.newNode2].z == height)
					rn2.Add(element.newNode2);
				if(gm.nodeList[element.newNode3].z == height)
					rn2.Add(element.newNode3);
				if(element.eleType == GenerateMesh.ElementType.Quad)
				{
					if(gm.nodeList[element.newNode4].z == height)
						rn2.Add(element.newNode4);
				}

				if(rn2.Count != 2)
				{
					System.Windows.Forms.MessageBox.Show("Error");
					return;
				}
			}

			Vector3D v1 = new Vector3D(gm.nodeList[rn1[0]], gm.nodeList[rn2[0]]);
			Vector3D v2 = new Vector3D(gm.nodeList[rn1[0]], gm.nodeList[rn2[1]]);
			Vector3D v3 = new Vector3D(gm.nodeList[rn1[1]], gm.nodeList[rn2[0]]);
			Vector3D v4 = new Vector3D(gm.nodeList[rn1[1]], gm.nodeList[rn2[1]]);

			//die längste Linie für die Bestimmung der Schwerlinie
			Vector3D maxVector = v1;
			Vector3D middlePoint = new Vector3D();
			Vector3D startPoint = new Vector3D(gm.nodeList[rn1[0]]);
			middlePoint = (0.5 * v1) + new Vector3D(gm.nodeList[rn1[0]]);

			if((!v2) > (!maxVector))
			{
				maxVector = v2;                
				middlePoint = (0.5 * v2) + new Vector3D(gm.nodeList[rn1[0]]);
				startPoint = new Vector3D(gm.nodeList[rn1[0]]);
			}
			if((!v3) > (!maxVector))
			{
				maxVector = v3;
				middlePoint = (0.5 * v3) + new Vector3D(gm.nodeList[rn1[1]]);
				startPoint = new Vector3D(gm.nodeList[rn1[1]]);
			}
			if((!v4) > (!maxVector))
			{
				maxVector = v4;
				middlePoint = (0.5 * v4) + new Vector3D(gm.nodeList[rn1[1]]);
				startPoint = new Vector3D(gm.nodeList[rn1[1]]);
			}

			double len = !maxVector / 2;

			Vector3D n1 = new Vector3D(gm.nodeList[ele.newNode1].x, gm.nodeList[ele.newNode1].y, height);
			Vector3D v = new Vector3D(n1, middlePoint);
			double l = !new Vector3D(n1, startPoint);

			Vector3D n2 = new Vector3D(gm.nodeList[ele.newNode2].x, gm.nodeList[ele.newNode2].y, height);
			Vector3D v1a = new Vector3D(n2, middlePoint);
			double l1a = !new Vector3D(n2, startPoint);

			Vector3D n3 = new Vector3D(gm.nodeList[ele.newNode3].x, gm.nodeList[ele.newNode3].y, height);
			Vector3D v2a = new Vector3D(n3, middlePoint);
			double l2a = !new Vector3D(n3, startPoint);

			Vector3D v3a = new Vector3D();
			double l3a = 0;
			if(ele.eleType == GenerateMesh.ElementType.Quad)
			{
				Vector3D n4 = new Vector3D(gm.nodeList[ele.newNode4].x, gm.nodeList[ele.newNode4].y, height);
				v3a = new Vector3D(n4, middlePoint);
				l3a = !new Vector3D(n4, startPoint);
			}

			// Weighting and scaling as in the row version; ele.length must already be set by
			// calcElementLength.
			if(ele.eleType == GenerateMesh.ElementType.Quad)
			{
				res.sp_momentum_new = ((cfm.profileList[ele.newProfNr].area * res.s22_k1 * (!v) * System.Math.Sign(l - len)) +
					(cfm.profileList[ele.newProfNr].area * res.s22_k4 * (!v3a) * System.Math.Sign(l3a - len))) / 2;
				res.sp_momentum_new += ((cfm.profileList[ele.newProfNr].area * res.s22_k3 * (!v2a) * System.Math.Sign(l2a - len)) +
					(cfm.profileList[ele.newProfNr].area * res.s22_k2 * (!v1a) * System.Math.Sign(l1a - len))) / 2;

				res.sp_momentum_new = res.sp_momentum_new / 100;
				res.sp_momentum_new = res.sp_momentum_new * ele.length / 100 / 2;
			}
			else if(ele.eleType == GenerateMesh.ElementType.Triangle)
			{
				res.sp_momentum_new = ((cfm.profileList[ele.newProfNr].area * res.s22_k1 * (!v) * System.Math.Sign(l - len)) +
					(cfm.profileList[ele.newProfNr].area * res.s22_k2 * (!v1a) * System.Math.Sign(l1a - len)) +
					(cfm.profileList[ele.newProfNr].area * (res.s22_k3 * (!v2a) * System.Math.Sign(l2a - len)))) / 3;

				res.sp_momentum_new = res.sp_momentum_new / 100;
				res.sp_momentum_new = res.sp_momentum_new * ele.length / 100 / 2;
			}
		}
	}
}
