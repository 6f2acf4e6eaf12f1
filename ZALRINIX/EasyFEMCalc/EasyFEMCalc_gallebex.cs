using System;
using System.Collections.Generic;
using System.Linq;

using ZALRINIX;

namespace ZALRINIX
{
	public class WallIntegrationInfo
	{
		public long node1 = -1;
		public long node2 = -1;
		public double topHeight;
		public double bottomHeight;

		public WallIntegrationInfo() { }

		public WallIntegrationInfo(long n1, long n2, double topHeight, double bottomHeight)
		{
			this.node1 = n1;
			this.node2 = n2;
			this.topHeight = topHeight;
			this.bottomHeight = bottomHeight;
		}
	}
		
}

namespace ZALRINIX
{

	public class EasyFEMCalc_gallebex : EasyFEMCalc
	{


        /// <summary>
        /// Sets calcStatus to None before running Calc and then to Ok or Error from Calc's boolean
        /// result. Calc catches its own exceptions and returns false, so it reaches Error that way;
        /// if an exception does reach the catch here, calcStatus is left at None.
        /// </summary>
        override public void DoCalc()
        {
			try
			{
				calcStatus = CalcState.None;
				if (Calc())
				{
					calcStatus = CalcState.Ok;
				}
				else
				{
					calcStatus = CalcState.Error;
				}
			}
			catch (Exception ex)
			{ }
        }

        /// <summary>
        /// Rebuilds skippedSupports from the mesh alone, without touching easyFEM. It collects
        /// every Line element flagged skipStaticSupport and stores its zero-based new_number, the
        /// same value BuildSystem(true) records, so both ways give the same list.
        /// </summary>
        public void CalcSupportsToSkip()
        {

			try
			{
				skippedSupports.Clear();

				foreach (GenerateMesh_v2.Element e in gm.elementList)
				{
					if (e.eleType == GenerateMesh_v2.ElementType.Line)
					{
						if (e.skipStaticSupport)
						{
							skippedSupports.Add(e.new_number);
						}
					}
				}
			}
			catch (Exception ex)
			{


			}

		}

        /// <summary>
        /// Rebuilds the whole easyFEM model from the mesh in gm in a fixed order: materials,
        /// profiles, nodes, elements, bearings, couplings, then integration objects. Materials and
        /// profiles get id index+1, and nodes and elements get newNumber+1, so easyFEM ids are
        /// one-based while the mesh numbers are zero-based. With skipNoPendulumSpports true, Line
        /// supports flagged skipStaticSupport are left out, along with their flagged bearings and
        /// skippable couplings. Exceptions are rethrown to the caller.
        /// </summary>
        protected void BuildSystem(bool skipNoPendulumSpports)
        {

			try
			{
				// The list is cleared only in skip mode. A call with false keeps whatever an
				// earlier skip-mode pass recorded.
				if(skipNoPendulumSpports)
				skippedSupports.Clear();

				coupled_nodes.Clear();
				easyFEM.ClearAll();

				List<int> bearings = new List<int>();

				// Each material m is registered as id m+1. A material whose type matches none of
				// the branches is not registered.
				for (int m = 0; m < materialList.Count; m++)
				{
					List<String> options = new List<String>();
					List<double> ioptions = new List<double>();

					// Default and Neutral walls pass emodul scaled by 1000, q as poisson, and ro
					// times bulkDensityFactor as weight.
					if ((materialList[m].wallMaterialType == WallMaterialType.Default) || (materialList[m].wallMaterialType == WallMaterialType.Neutral))
					{
						options.Add("emod");
						options.Add("poisson");
						options.Add("weight");

						ioptions.Add(materialList[m].emodul * 1000);
						ioptions.Add(materialList[m].q);
						ioptions.Add(materialList[m].ro * bulkDensityFactor);

						easyFEM.AddMaterial(m + 1, "default", options, ioptions);
					}
					else if (materialList[m].wallMaterialType == WallMaterialType.SpringNL)
					{
						options.Add("ezugx");
						options.Add("edruckx");
						options.Add("ezugy");
						options.Add("edrucky");
						options.Add("ezugz");
						options.Add("edruckz");

						// All five nonzero spring stiffnesses become emodul*10^9. For example,
						// emodul 2 gives f = 2e6 and a value of 2e9. The sixth, edruckz, is 0.
						double f = materialList[m].emodul * 1000 * 1000;

						ioptions.Add(f * 1000);
						ioptions.Add(f * 1000);
						ioptions.Add(f * 1000);
						ioptions.Add(f * 1000);
						ioptions.Add(f * 1000);
						ioptions.Add(0);

						easyFEM.AddMaterial(m + 1, "springnl", options, ioptions);
					}
					else if (materialList[m].wallMaterialType == WallMaterialType.SlabBeam)
					{
						options.Add("emod");
						options.Add("poisson");
						options.Add("weight");

						// Slab beams use emodul times 10^6 and pass zero for both poisson and
						// weight.
						ioptions.Add(materialList[m].emodul * 1000 * 1000);
						ioptions.Add(0);
						ioptions.Add(0);

						easyFEM.AddMaterial(m + 1, "default", options, ioptions);
					}
					else if (materialList[m].wallMaterialType == WallMaterialType.MakroElement)
					{
						// Option names and values are matched by position, so a new option must go
						// in at the same index in both lists. Unlike the Default branch, emodul is
						// passed unscaled here.
						options.Add("f_k");
						options.Add("f_st");
						options.Add("f_zug");
						options.Add("f_vk0");
						options.Add("f_btcal");
						options.Add("emod");
						options.Add("k_red");
						options.Add("eps_m1");
						options.Add("eps_mu");
						options.Add("schop");
						options.Add("rotop");
						options.Add("tors");
						options.Add("poisson");
						options.Add("weight");
						options.Add("damping");

						ioptions.Add(materialList[m].f_k);
						ioptions.Add(materialList[m].f_st);
						ioptions.Add(0);
						ioptions.Add(materialList[m].f_vk0);
						ioptions.Add(materialList[m].f_btcal);
						ioptions.Add(materialList[m].emodul);
						ioptions.Add(0.25);
						ioptions.Add(-0.0018);
						ioptions.Add(-0.004);
						ioptions.Add(100);
						ioptions.Add(100);
						ioptions.Add(100);
						ioptions.Add(materialList[m].q);
						ioptions.Add(materialList[m].ro * bulkDensityFactor);
						ioptions.Add(0);


						easyFEM.AddMaterial(m + 1, "makro", options, ioptions);
					}
					else if (materialList[m].wallMaterialType == WallMaterialType.Joist)
					{
						options.Add("emod");
						options.Add("poisson");
						options.Add("weight");

						ioptions.Add(materialList[m].emodul * 1000);
						ioptions.Add(materialList[m].q);
						ioptions.Add(materialList[m].ro * bulkDensityFactor);

						easyFEM.AddMaterial(m + 1, "default", options, ioptions);
					}
					else if (materialList[m].wallMaterialType == WallMaterialType.JoistConnection)
					{
						options.Add("emod");
						options.Add("poisson");
						options.Add("weight");

						// The same three options as Joist, but emodul is passed without the factor
						// of 1000.
						ioptions.Add(materialList[m].emodul);
						ioptions.Add(materialList[m].q);
						ioptions.Add(materialList[m].ro * bulkDensityFactor);

						easyFEM.AddMaterial(m + 1, "default", options, ioptions);
					}

				}


				// Each profile p is registered as id p+1, matching the newProfNr+1 used for
				// elements. kappa_s comes from the profile only when noPendulumSupport is set;
				// otherwise it is 1.
				for (int p = 0; p < profileList.Count; p++)
				{
					if ((profileList[p].wallMaterialType == WallMaterialType.Default) || (profileList[p].wallMaterialType == WallMaterialType.Neutral))
					{
						List<String> options = new List<String>();
						List<double> ioptions = new List<double>();

						options.Add("width");
						options.Add("ix");
						options.Add("iy");
						options.Add("iz");

						ioptions.Add(profileList[p].area);
						ioptions.Add(profileList[p].I1);
						ioptions.Add(profileList[p].I2);
						ioptions.Add(profileList[p].I3);

						if (profileList[p].noPendulumSupport)
						{
							options.Add("kappa_s");
							ioptions.Add(profileList[p].kappa_s);
						}
						else
						{
							options.Add("kappa_s");
							ioptions.Add(1);
						}

						easyFEM.AddProfile(p + 1, "default", options, ioptions);
					}
					else if (profileList[p].wallMaterialType == WallMaterialType.SlabBeam)
					{
						List<string> options = new List<string>();
						List<double> ioptions = new List<double>();

						options.Add("width");
						options.Add("ix");
						options.Add("iy");
						options.Add("iz");

						// Slab beam profiles take unit values for every section property, so the
						// profile's own area and inertias are not used.
						ioptions.Add(1);
						ioptions.Add(1);
						ioptions.Add(1);
						ioptions.Add(1);

						easyFEM.AddProfile(p + 1, "default", options, ioptions);

					}
					else if (profileList[p].wallMaterialType == WallMaterialType.SpringNL)
					{
						List<string> options = new List<string>();
						List<double> ioptions = new List<double>();

						// Nonlinear spring profiles are registered with empty option and value
						// lists.
						easyFEM.AddProfile(p + 1, "springnl", options, ioptions);
					}
					else if (profileList[p].wallMaterialType == WallMaterialType.MakroElement)
					{


						List<string> options = new List<string>();
						List<double> ioptions = new List<double>();

						options.Add("L");
						options.Add("n_Sub");
						options.Add("n_Faser");
						options.Add("n_WP");
						options.Add("U_tol");
						options.Add("norm_wm");
						options.Add("width");
						options.Add("ix");
						options.Add("iy");
						options.Add("iz");

						// The wall length is divided by 100, the same factor applied to node
						// coordinates below.
						ioptions.Add(profileList[p].wallLength / 100);
						ioptions.Add(5);
						ioptions.Add(50);
						ioptions.Add(100);
						ioptions.Add(0.1);
						ioptions.Add(1);
						ioptions.Add(profileList[p].area);
						ioptions.Add(profileList[p].I1);
						ioptions.Add(profileList[p].I2);
						ioptions.Add(profileList[p].I3);

						easyFEM.AddProfile(p + 1, "makro", options, ioptions);

					}
					else if (profileList[p].wallMaterialType == WallMaterialType.Joist)
					{
						List<string> options = new List<string>();
						List<double> ioptions = new List<double>();

						options.Add("width");
						options.Add("ix");
						options.Add("iy");
						options.Add("iz");

						ioptions.Add(profileList[p].area);
						ioptions.Add(profileList[p].I1);
						ioptions.Add(profileList[p].I2);
						ioptions.Add(profileList[p].I3);

						easyFEM.AddProfile(p + 1, "default", options, ioptions);
					}
					else if (profileList[p].wallMaterialType == WallMaterialType.JoistConnection)
					{
						List<string> options = new List<string>();
						List<double> ioptions = new List<double>();

						options.Add("width");
						options.Add("ix");
						options.Add("iy");
						options.Add("iz");

						ioptions.Add(profileList[p].area);
						ioptions.Add(profileList[p].I1);
						ioptions.Add(profileList[p].I2);
						ioptions.Add(profileList[p].I3);

						easyFEM.AddProfile(p + 1, "default", options, ioptions);
					}
				}


				// Coordinates are divided by 100. Node ids are newNumber+1, which is the id that
				// elements, bearings and couplings refer to.
				foreach (GenerateMesh_v2.Node n in gm.nodeList)
					easyFEM.AddNode(n.newNumber + 1, n.x / 100, n.y / 100, n.z / 100);

				foreach (GenerateMesh_v2.Element e in gm.elementList)
				{
					// Quads become four-node falt4 elements, and each quad is also passed to
					// CheckSlabCoupling. Triangles use falt3 with 0 in the fourth node slot.
					if (e.eleType == GenerateMesh_v2.ElementType.Quad)
					{
						easyFEM.AddElement2D(e.new_number + 1, "falt4", e.newNode1 + 1, e.newNode2 + 1, e.newNode3 + 1, e.newNode4 + 1, 0, 0, 0, 0, e.newMatNr + 1, e.newProfNr + 1);
						CheckSlabCoupling(e);
					}
					else if (e.eleType == GenerateMesh_v2.ElementType.Triangle)
						easyFEM.AddElement2D(e.new_number + 1, "falt3", e.newNode1 + 1, e.newNode2 + 1, e.newNode3 + 1, 0, 0, 0, 0, 0, e.newMatNr + 1, e.newProfNr + 1);
					else if (e.eleType == GenerateMesh_v2.ElementType.Line)
					{
						// When both flags are set, the support is recorded by zero-based number
						// and no element is created for it. Otherwise rigid supports become
						// beameuler3 and the rest become truss3d.
						if (e.skipStaticSupport & skipNoPendulumSpports)
						{
							skippedSupports.Add(e.new_number);
						}
						else
						{
							if (e.isRigidSupport)
								easyFEM.AddElement1D(e.new_number + 1, "beameuler3", e.newNode1 + 1, e.newNode2 + 1, 0, e.newMatNr + 1, e.newProfNr + 1);
							else
								easyFEM.AddElement1D(e.new_number + 1, "truss3d", e.newNode1 + 1, e.newNode2 + 1, 0, e.newMatNr + 1, e.newProfNr + 1);
						}
					}
					else if (e.eleType == GenerateMesh_v2.ElementType.SpringNL)
					{
						easyFEM.AddElement1D(e.new_number + 1, "spring3dnl", e.newNode1 + 1, e.newNode2 + 1, 0, e.newMatNr + 1, e.newProfNr + 1);
					}
					else if (e.eleType == GenerateMesh_v2.ElementType.SlabBeam)
					{
						easyFEM.AddElement1D(e.new_number + 1, "beameuler3", e.newNode1 + 1, e.newNode2 + 1, 0, e.newMatNr + 1, e.newProfNr + 1);
					}
					else if (e.eleType == GenerateMesh_v2.ElementType.MakroElement)
					{
						easyFEM.AddElement1D(e.new_number + 1, "boesen", e.newNode1 + 1, e.newNode2 + 1, 0, e.newMatNr + 1, e.newProfNr + 1);

					}
					else if (e.eleType == GenerateMesh_v2.ElementType.Joist)
					{
						easyFEM.AddElement1D(e.new_number + 1, "beameuler3", e.newNode1 + 1, e.newNode2 + 1, 0, e.newMatNr + 1, e.newProfNr + 1);
					}
					else if (e.eleType == GenerateMesh_v2.ElementType.JoistConnection)
					{
						easyFEM.AddElement1D(e.new_number + 1, "beameuler3", e.newNode1 + 1, e.newNode2 + 1, 0, e.newMatNr + 1, e.newProfNr + 1);
					}

				}

				foreach (GenerateMesh_v2.Node n in gm.nodeList)
				{
					// Bearings go only on nodes at z == 0 that are not flagged skipBearing and are
					// not listed in gm.skipNodes. Support nodes are fully fixed unless skip mode
					// is on and the node is flagged skipStaticSupportBearing. Other base nodes fix
					// only the first three flags when pm.useFlexibleBearing is set.
					if (n.z == 0.0 && !n.skipBearing && !gm.skipNodes.Contains(n.newNumber))
					{
						if (n.partOf == GenerateMesh_v2.PartOf.Support)
						{
							if ((!skipNoPendulumSpports) || (!n.skipStaticSupportBearing))
								easyFEM.AddBearing(n.newNumber + 1, true, true, true, true, true, true);//haelt fest, fuer Drehungslockerung muss drehfest auch auf true gesetzt werden
						}
						else
						{
							if (pm.useFlexibleBearing)
								easyFEM.AddBearing(n.newNumber + 1, true, true, true, false, false, false);//haelt fest, fuer Drehungslockerung muss drehfest auch auf true gesetzt werden
							else
								easyFEM.AddBearing(n.newNumber + 1, true, true, true, true, true, true);

						}

					}

				}

				// In skip mode, couplings marked isSkippableSupport are omitted. Both
				// isSupportWallCoupling branches pass the same flags, and fullCoupling decides
				// whether the last three are set.
				foreach (GenerateMesh_v2.WallCoupleInfo wci in gm.wallCoupleInfoList)
				{
					if ((!skipNoPendulumSpports) || (!wci.isSkippableSupport))
					{
						if (!wci.isSupportWallCoupling)
						{
							if (wci.fullCoupling)
								AddCoupling(wci.node1, wci.node2, true, true, true, true, true, true);
							else
								AddCoupling(wci.node1, wci.node2, true, true, true, false, false, false);
						}
						else
						{

							if (wci.fullCoupling)
								AddCoupling(wci.node1, wci.node2, true, true, true, true, true, true);
							else
								AddCoupling(wci.node1, wci.node2, true, true, true, false, false, false);
						}
					}
				}

				// Runs last, after every node and element has been added.
				CreateIntegrateObjects();
			}
			catch(Exception ex)
			{
				throw;
			}

		}



 

		/// <summary>
		/// Runs two analyses on the same easyFEM instance. First it builds the model without
		/// skippable supports, solves each load case and writes lc{id}.bin. Then it rebuilds the
		/// model with all supports, swaps in ro_eigenval weights for roof and slab materials,
		/// solves one eigenvalue load case, and writes eigenvalues.bin and spect{m}.bin into
		/// calcPath. The first failing step is reported through EasyFEMMsg and returns false. On
		/// success the solver data is cleared and easyFEM is set to null.
		/// </summary>
		public bool Calc()
		{
			

			try
			{


				coupled_nodes.Clear();
				// The message callback is set before any model call, so messages from later steps
				// reach EasyFEMMsg.
				EasyFEMSharp.EasyFEMSharp.SetMsgFunction(EasyFEMMsg);


				gm.SaveBuildingGeometry(calcPath + "\\geometry_easyfem.txt");


				// Solver option names and their string values are matched by position.
				List<String> sopt = new List<String>();
				List<String> isopt = new List<String>();

				BuildSystem(true); //we skip nonpendulum supports for internal calc

				// BuildLoadcases runs after BuildSystem, so the ClearAll call inside BuildSystem
				// comes before the load cases are added.
				BuildLoadcases();
				sopt.Add("checkdiagmintomax");
				isopt.Add("0");

				// Any mode other than Linear uses the dynamic solver with endtime 1.0 and timestep
				// 0.01, which is 100 steps.
				if (pm.calcMode == CalcMode.Linear)
				{
					easyFEM.SetSolver(EasyFEMSharp.SolverType.StaticLinear, sopt, isopt);
				}
				else
				{
					sopt.Add("endtime");
					sopt.Add("timestep");
					isopt.Add("1.0");
					isopt.Add("0.01");
					easyFEM.SetSolver(EasyFEMSharp.SolverType.DynamicLinear, sopt, isopt);
				}

				List<String> options = new List<String>();
				List<String> ioptions = new List<String>();

				// Three names and three values: compressmatrix is always "1", and the two rotation
				// options follow withRotation and rotationLocking.
				options.Add("compressmatrix");
				options.Add("faltwerkrotation");
				options.Add("faltlockrotation");

				ioptions.Add("1");

				if (withRotation)
					ioptions.Add("1");
				else
					ioptions.Add("0");

				if (rotationLocking)
					ioptions.Add("1");
				else
					ioptions.Add("0");

				easyFEM.SetOptions(options, ioptions);
				easyFEM.StartCheck();

				// The text system is written before the check result is tested, so the file exists
				// even when the check fails.
				easyFEM.WriteTextSystem(calcPath + string.Format("\\easyfemLinear.txt"));

				if (easyFEM.CheckSuccessful())
				{

					
					if (!easyFEM.SolverInit())
					{
						EasyFEMMsg("Solver init failed");
						return false;
					}

					// Load cases are solved one at a time. Each is presolved, solved,
					// wall-integrated, saved to lc{id}.bin (id 3 gives lc3.bin), then cleared, and
					// a garbage collection is forced before the next one.
					List<long> liste = easyFEM.GetLoadcaseIds();

					for (long j = 0; j < liste.Count; j++)
					{
						long id = liste[(int)j];

						if (!easyFEM.PreSolve(id))
						{
							EasyFEMMsg("Presolve failed");
							return false;
						}

						if (!easyFEM.Solve(id))
						{
							EasyFEMMsg("Solve failed");
							return false;
						}

						// The return value of CalcWallIntegration is not checked.
						easyFEM.CalcWallIntegration(id);





						if (!easyFEM.WriteBinaryResult(calcPath + string.Format("\\lc{0}.bin", id), (id)))
						{
							EasyFEMMsg("Save failed");
							return false;
						}


						easyFEM.ClearLoadcase(id);

						GC.Collect();


					}
				}
				else
					return false;



				#region eiggenwerte
				// The second build keeps every support. skippedSupports is not cleared here, so it
				// still holds the list from the first pass.
				BuildSystem(false); //we do not skip nonpendulum supports for dynamics

				sopt.Clear();
				isopt.Clear();
				// Six names paired with six values. The numbers are formatted with
				// InvariantCulture, so the decimal separator does not depend on the machine's
				// locale.
				sopt.Add("sparseEigenvalues");
				sopt.Add("sparseEigenvaluesControl");
				sopt.Add("eigenvalMode");
				sopt.Add("eigenvalMassDiagReplaceValue");
				sopt.Add("spectfile");
				sopt.Add("splitResponseSpectrumCalculation");
				isopt.Add(numberEigenfrequencies.ToString(System.Globalization.CultureInfo.InvariantCulture));
				isopt.Add(numberControlFrequencies.ToString(System.Globalization.CultureInfo.InvariantCulture));
				isopt.Add("Shift");
				isopt.Add(massDiagReplaceValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
				isopt.Add(calcPath + "\\spect.txt");
				isopt.Add("1");

				easyFEM.SetSolver(EasyFEMSharp.SolverType.Eigenvalues, sopt, isopt);
				// Existing loads are removed and a single load case with id 1 is added. The check
				// below requires that exactly one load case id is present.
				easyFEM.ClearLoads();

				easyFEM.AddLoadcase(1, "eigenvalues");
				easyFEM.SyncLoadcases(true);
				// The model is checked once, its roof and slab materials are updated, and then it
				// is checked again before solving.
				easyFEM.StartCheck();

				//update rho_eigenvalues
				for (int m = 0; m < materialList.Count; m++)
				{
					List<String> options2 = new List<String>();
					List<double> ioptions2 = new List<double>();

					// Only roof and slab materials are replaced, always with the Default-style
					// scaling (emodul times 1000), and with ro_eigenval in place of ro as the
					// weight.
					if ((materialList[m].partOf == GenerateMesh_v2.PartOf.Roof)||(materialList[m].partOf == GenerateMesh_v2.PartOf.Slab))										 
					{
						options2.Add("emod");
						options2.Add("poisson");
						options2.Add("weight");

						ioptions2.Add(materialList[m].emodul * 1000);
						ioptions2.Add(materialList[m].q);
						ioptions2.Add(materialList[m].ro_eigenval * bulkDensityFactor);


						easyFEM.UpdateMaterial(m + 1, options2, ioptions2);

					}


				}



				easyFEM.StartCheck();

				if (easyFEM.CheckSuccessful())
				{
					easyFEM.WriteTextSystem(calcPath + string.Format("\\eigenvalues_input.txt"));

					List<long> liste = easyFEM.GetLoadcaseIds();

					// Any count other than one returns false without writing a message.
					if (liste.Count != 1)
						return false;

					long id = liste[0];




					if (!easyFEM.SolverInit())
					{
						EasyFEMMsg("Solver init failed");
						return false;
					}


					if (!easyFEM.PreSolve(id))
					{
						EasyFEMMsg("Presolve failed");
						return false;
					}

					if (!easyFEM.Solve(id))
					{
						EasyFEMMsg("Solve failed");
						return false;
					}

					if (!easyFEM.WriteBinaryResult(calcPath + string.Format("\\eigenvalues.bin"), id))
					{
						EasyFEMMsg("Save failed");
						return false;
					}

					// After PrepareSpectrum, each mode index from 0 to numberEigenfrequencies-1 is
					// computed and saved under the same load case id. For example, 3 frequencies
					// write spect0.bin, spect1.bin and spect2.bin.
					if (!easyFEM.PrepareSpectrum(id))
					{
						EasyFEMMsg("Prepare response spectrum failed");
						return false;
					}

					for (int m = 0; m < numberEigenfrequencies; m++)
					{
						easyFEM.CalcResponseSpectrumSingle(m);
						if (!easyFEM.WriteBinaryResult(calcPath + string.Format("\\spect{0}.bin", m), id))
						{
							EasyFEMMsg("Save failed");
							return false;
						}

					}

					easyFEM.ClearLoadcase(id);
				}
				else
					return false;
				#endregion

				// Only the success path clears the system and index data and drops the easyFEM
				// reference. The earlier return paths leave it set.
				easyFEM.ClearSystemData();
				easyFEM.ClearIndexData();
				easyFEM = null;


				return true;
			}
			catch (Exception ex)
			{
				// The message and stack trace are reported, and the false return makes DoCalc set
				// Error.
				EasyFEMMsg(ex.Message + " " + ex.StackTrace);
				return false;
			}
		}


        /// <summary>
        /// Resets readStatus and creates a fresh ReadResults. It is initialised with this object
        /// and calcPath, the directory that Calc writes its result files into.
        /// </summary>
        public override void InitReadResults()
        {
			try
			{
				readStatus = ReadState.None;
				readResults = new ReadResults();
				readResults.Init(this, calcPath);
			}
			catch (Exception ex)
			{
				

			}
		}

		public void ReadResults()
		{
		}


	}
}
