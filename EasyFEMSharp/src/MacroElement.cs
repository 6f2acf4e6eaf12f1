/*
 * Builds a one-element nonlinear model from fixed material and profile values. It then raises a
 * node load on node 2 in 0.01 steps and records each scaled force with one tx displacement. Calc
 * creates a fresh solver object on every call, so each run starts from an empty model. SetMsgFunc
 * stores the callback that Log uses for every failure message. Solving has to go through
 * SolverInit, PreSolve, SolveFirstTimestep and then repeated SolveNextTimestep, in that order.
 */
using System;
using System.Collections.Generic;

namespace EasyFEMSharp
{
    public class MacroElement
    {
        /// <summary>
        /// Null until SetMsgFunc runs, and Log drops every message while it is null.
        /// </summary>
        protected EasyFEMSharp.MyMsgFunc msgFunc = null;

        /// <summary>
        /// Replaced by a new instance at the start of each Calc, so Version and SetMsgFunc act on
        /// whichever instance is current at that moment.
        /// </summary>
        protected EasyFEMSharp feSys = new EasyFEMSharp();

        public bool Calc(double length, double height, double force, double surcharge,
                         ref List<Tuple<double, double>> result)
        {
            // result is replaced first, so an early false return leaves the caller an empty list.
            result = new List<Tuple<double, double>>();
            try
            {
                feSys = new EasyFEMSharp();

                // Names and values are paired by position: the 15 names here match the 15 values
                // below, and adding one without the other shifts every later pairing.
                List<string> opt1 = new List<string>();
                List<double> val1 = new List<double>();
                opt1.Add("f_k"); opt1.Add("f_st"); opt1.Add("f_zug"); opt1.Add("f_vk0"); opt1.Add("f_btcal");
                opt1.Add("emod"); opt1.Add("k_red"); opt1.Add("eps_m1"); opt1.Add("eps_mu");
                opt1.Add("schop"); opt1.Add("rotop"); opt1.Add("tors"); opt1.Add("poisson"); opt1.Add("weight"); opt1.Add("damping");
                val1.Add(9288); val1.Add(12800); val1.Add(0); val1.Add(640); val1.Add(333);
                val1.Add(10217000); val1.Add(0.25); val1.Add(-0.0018); val1.Add(-0.004);
                val1.Add(100); val1.Add(100); val1.Add(100); val1.Add(0); val1.Add(0); val1.Add(0);
                feSys.AddMaterial(1, "makro", opt1, val1);

                List<string> opt2 = new List<string>();
                List<double> val2 = new List<double>();
                opt2.Add("L"); opt2.Add("width"); opt2.Add("n_Sub"); opt2.Add("n_Faser"); opt2.Add("n_WP");
                opt2.Add("U_tol"); opt2.Add("norm_wm"); opt2.Add("ix"); opt2.Add("iy"); opt2.Add("iz");
                // Only the first profile value comes from the caller: length is paired with "L",
                // and the remaining nine are fixed.
                val2.Add(length); val2.Add(0.3); val2.Add(5); val2.Add(50); val2.Add(100); val2.Add(0.1);
                val2.Add(1); val2.Add(1); val2.Add(1); val2.Add(1);
                feSys.AddProfile(1, "makro", opt2, val2);

                // Node 1 is at the origin and node 2 is straight above it at height on z. Node 3
                // at x = -1 is passed as the element's third node, and the bearing fully fixes
                // node 1.
                feSys.AddNode(1, 0, 0, 0);
                feSys.AddNode(2, 0, 0, height);
                feSys.AddNode(3, -1, 0, 0);
                feSys.AddElement1D(1, "boesen2", 1, 2, 3, 1, 1);
                feSys.AddBearing(1, true, true, true, true, true, true);
                feSys.AddLoadcase(1, "lc");

                // The load goes on loadcase 1 at node 2, with force tagged "lin" and the surcharge
                // negated and tagged "const". Its 1.01 is the same value as the solver endTime
                // below.
                feSys.AddLoad( 1, 2, 0,
                    force, "lin", 0, "const", -surcharge, "const", 0, "const",
                    0, "const", 0, "const", 0, "const",
                    0, 1.01, 0,
                    LoadType.NodeLoad, true);

                List<string> opt3 = new List<string>();
                List<string> val3 = new List<string>();
                opt3.Add("replacediagzeros"); opt3.Add("checkDiagMinToMax");
                opt3.Add("endTime"); opt3.Add("timeStep");
                val3.Add("0"); val3.Add("1");
                val3.Add("1.01"); val3.Add("0.01");
                feSys.SetSolver(SolverType.StaticNonlinear, opt3, val3);

                feSys.StartCheck();

                double faktor = 0;
                double force1 = 0;
                Boolean breakCond = false;

                // Only Status.Ok lets solving start; any other status is logged and gives false.
                if (feSys.Status == Status.Ok)
                {
                    if (!feSys.SolverInit()) { Log("Solver init failed"); return false; }
                    if (!feSys.PreSolve(1)) { Log("Presolve failed"); return false; }
                    if (!feSys.SolveFirstTimestep(1)) { Log("Solve first timestep failed"); return false; }

                    // faktor grows by 0.01 each pass and the loop ends once it reaches
                    // 0.9999999999. That gives 100 steps even if summing 0.01 leaves faktor a hair
                    // under or over 1.0. With force = 50, the pairs run from (0.5, tx) to about
                    // (50, tx).
                    do
                    {
                        faktor = faktor + 0.01;
                        force1 = faktor * force;
                        if (feSys.SolveNextTimestep(1))
                        {
                            List<Displacements> displacements = new List<Displacements>();
                            feSys.GetDisplacements(ref displacements);
                            // Index 1 is the second entry GetDisplacements returns; its tx is
                            // paired with this step's scaled force.
                            result.Add(new Tuple<double, double>(force1, displacements[1].tx));
                        }
                        else { Log("Solve next timestep failed"); breakCond = true; }

                        // A failed step stops the loop, but Calc still returns true with the pairs
                        // collected before it.
                        if (breakCond == true) break;
                    } while (faktor < 0.9999999999);
                }
                else { Log("Verify status failed."); return false; }

                return true;
            }
            catch (Exception e)
            {
                Log("Exception: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Hands the callback to the solver object that exists at this moment and also keeps it for
        /// Log.
        /// </summary>
        public void SetMsgFunc(EasyFEMSharp.MyMsgFunc myMsgFunc)
        {
            msgFunc = myMsgFunc;
            feSys.SetMsg(myMsgFunc);
        }

        /// <summary>
        /// Exceptions thrown by the callback are swallowed, so logging never ends Calc.
        /// </summary>
        protected void Log(string msg)
        {
            try
            {
                if (msgFunc != null) msgFunc(msg);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Returns two lines ending in \r\n, wrapper version then library version, or an empty
        /// string if either step throws.
        /// </summary>
        public string Version()
        {
            try
            {
                string ret = "";
                ret += string.Format(
                    "EasyFEMSharp: {0}.{1}.{2}\r\n",
                    feSys.sharpMajor, feSys.sharpMinor, feSys.sharpPatchLevel);
                long major = 0; long minor = 0; long change = 0;
                feSys.LibVersion(ref major, ref minor, ref change);
                ret += string.Format(
                    "EasyFEMLib: {0}.{1}.{2}\r\n", major, minor, change);
                return ret;
            }
            catch (Exception e)
            {
                return "";
            }
        }
    };
};
