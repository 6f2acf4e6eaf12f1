/*
 * Collects a plain beam model in lists and, in Calc, copies it into a solver object and runs a
 * linear static solve. The results go back into the Result objects of the matching Node and
 * Bearing entries: node displacements and bearing reaction forces. The Add methods only append to
 * the lists, so nothing reaches the solver until Calc. Calc clears the solver data first and
 * re-sends the whole model, so it can run again after the lists change. Node numbers and bearing
 * node numbers act as lookup keys when results return, so each must be unique.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace EasyFEMSharp
{
    public class Material
    {
        /// <summary>
        /// Calc uses this both as material number and profile number, and Beam.mat refers to it.
        /// </summary>
        public int nr;
        public double emod;
        public double poisson;
        public double weight;
        /// <summary>
        /// width, ix, iy and iz are sent to the profile, while emod, poisson and weight go to the
        /// material.
        /// </summary>
        public double width;
        public double ix;
        public double iy;
        public double iz;

        public Material()
        {
        }

        public Material(int nr, double emod, double poisson, double weight, double width,
                        double ix, double iy, double iz)
        {
            this.nr = nr;
            this.emod = emod;
            this.poisson = poisson;
            this.weight = weight;
            this.width = width;
            this.ix = ix;
            this.iy = iy;
            this.iz = iz;
        }
    };

    /// <summary>
    /// Six values: three translations and three rotations when held by a Node, or the matching
    /// reaction values when held by a Bearing.
    /// </summary>
    public class Result
    {
        public double tx;
        public double ty;
        public double tz;
        public double rx;
        public double ry;
        public double rz;

        public Result() { }
    };

    public class Node
    {
        public int nr;
        public double x;
        public double y;
        public double z;
        /// <summary>
        /// Written by Calc with this node's displacements; stays at zero until a solve writes it.
        /// </summary>
        public Result result = new Result();

        public Node() { }

        public Node(int nr, double x, double y, double z)
        {
            this.nr = nr; this.x = x; this.y = y; this.z = z;
        }
    };

    /// <summary>
    /// Each flag is passed unchanged to the solver's AddBearing in Calc.
    /// </summary>
    public class Bearing
    {
        public int node;
        public Boolean tx;
        public Boolean ty;
        public Boolean tz;
        public Boolean rx;
        public Boolean ry;
        public Boolean rz;
        /// <summary>
        /// Receives the reaction forces whose node number equals node.
        /// </summary>
        public Result result = new Result();

        public Bearing()
        { }

        public Bearing(int node,
                       Boolean txFixed, Boolean tyFixed, Boolean tzFixed,
                       Boolean rxFixed, Boolean ryFixed, Boolean rzFixed)
        {
            this.node = node;
            this.tx = txFixed;
            this.ty = tyFixed;
            this.tz = tzFixed;
            this.rx = rxFixed;
            this.ry = ryFixed;
            this.rz = rzFixed;
        }
    };

    /// <summary>
    /// nr only keys Calc's beam index; the solver receives the two node numbers and mat.
    /// </summary>
    public class Beam
    {
        public int nr;
        public int node1;
        public int node2;
        public int mat;

        public Beam()
        { }

        public Beam(int nr, int node1, int node2, int mat)
        {
            this.nr = nr;
            this.node1 = node1;
            this.node2 = node2;
            this.mat = mat;
        }
    };

    public class NodeLoad
    {
        public int nr;
        /// <summary>
        /// Defaults to -1. The coordinate constructor leaves it there, yet Calc still passes node
        /// to the solver, and Calc never reads x, y or z.
        /// </summary>
        public int node = -1;
        public double x;
        public double y;
        public double z;
        public double tx;
        public double ty;
        public double tz;

        public NodeLoad() { }

        public NodeLoad(int nr, int node, double tx, double ty, double tz)
        {
            this.nr = nr; this.node = node; this.tx = tx; this.ty = ty; this.tz = tz;
        }

        public NodeLoad(int nr, double x, double y, double z, double tx, double ty, double tz)
        {
            this.nr = nr; this.x = x; this.y = y; this.z = z; this.tx = tx; this.ty = ty; this.tz = tz;
        }
    };

    public class SimpleBeamSystem
    {

        public List<Material> materialList = new List<Material>();
        public List<Node> nodeList = new List<Node>();
        public List<Bearing> bearingList = new List<Bearing>();
        public List<Beam> beamList = new List<Beam>();
        public List<NodeLoad> nodeLoadList = new List<NodeLoad>();

        /// <summary>
        /// One solver object lives as long as this instance and is reused by every Calc.
        /// </summary>
        protected EasyFEMSharp feSys = new EasyFEMSharp();

        /// <summary>
        /// Empties the model lists only; the solver keeps its data until the next Calc clears it.
        /// </summary>
        public void Clear()
        {
            try
            {
                materialList.Clear();
                nodeList.Clear();
                bearingList.Clear();
                beamList.Clear();
                nodeLoadList.Clear();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// The Add methods append without checking numbers. A repeated node number shows up only in
        /// Calc, where building the lookup throws and Calc returns false.
        /// </summary>
        public void AddNode(int nr, double x, double y, double z)
        {
            try
            {
                nodeList.Add(new Node(nr, x, y, z));
            }
            catch (Exception e)
            {
            }
        }

        public void AddMaterial(int nr, double emod, double poisson, double weight, double width,
                                double ix, double iy, double iz)
        {
            try
            {
                materialList.Add(
                    new Material(nr, emod, poisson, weight, width, ix, iy, iz));
            }
            catch (Exception e)
            {
            }
        }

        public void AddBearing(int node,
                               Boolean txFixed, Boolean tyFixed, Boolean tzFixed,
                               Boolean rxFixed, Boolean ryFixed, Boolean rzFixed)
        {
            try
            {
                bearingList.Add(
                    new Bearing(node, txFixed, tyFixed, tzFixed, rxFixed, ryFixed, rzFixed));
            }
            catch (Exception e)
            {
            }
        }

        public void AddBeam(int nr, int node1, int node2, int mat)
        {
            try
            {
                beamList.Add(new Beam(nr, node1, node2, mat));
            }
            catch (Exception e)
            {
            }
        }

        public void AddNodeLoad(int nr, int node, double tx, double ty, double tz)
        {
            try
            {
                nodeLoadList.Add(
                    new NodeLoad(nr, node, tx, ty, tz));
            }
            catch (Exception e)
            {
            }
        }

        public bool Calc()
        {
            try
            {
                // Both clears run before any data is sent, so each Calc re-sends the full model
                // from the lists.
                feSys.ClearIndexData();
                feSys.ClearSystemData();
                // Invariant culture writes 0.3 as "0.3" on every machine, so the string options
                // never carry a comma as decimal mark.
                CultureInfo ci = CultureInfo.InvariantCulture;

                foreach (Material m in materialList)
                {
                    // Material and profile share m.nr, which is why Beam.mat is passed twice
                    // below.
                    feSys.AddMaterial(m.nr, "default",
                        new List<String>() { "emod", "poisson", "weight" },
                        new List<String>() { m.emod.ToString(ci), m.poisson.ToString(ci), m.weight.ToString(ci) });
                    feSys.AddProfile(m.nr, "default",
                        new List<String>() { "width", "ix", "iy", "iz" },
                        new List<String>() { m.width.ToString(ci), m.ix.ToString(ci), m.iy.ToString(ci), m.iz.ToString(ci) });
                }

                foreach (Node n in nodeList)
                {
                    feSys.AddNode(n.nr, n.x, n.y, n.z);
                }

                foreach (Beam b in beamList)
                {
                    // The beam number is not sent. The element gets the type "beamtimo3", its two
                    // end nodes, and mat for both of the last two arguments.
                    feSys.AddElement1D("beamtimo3", b.node1, b.node2, b.mat, b.mat);
                }

                foreach (Bearing b in bearingList)
                {
                    feSys.AddBearing(b.node, b.tx, b.ty, b.tz, b.rx, b.ry, b.rz);
                }

                // Every node load goes into the single loadcase 1, which PreSolve and Solve use
                // below.
                feSys.AddLoadcase(1, "default");

                foreach (NodeLoad l in nodeLoadList)
                {
                    // Only tx, ty and tz carry load; the three values after them are passed as
                    // zero.
                    feSys.AddLoad(1, l.node, 0, l.tx, l.ty, l.tz, 0, 0, 0, LoadType.NodeLoad, true);
                }

                feSys.SetSolver(SolverType.StaticLinear,
                    new List<string>() { "replacediagzeros", "checkdiagmintomax" },
                    new List<string>() { "0", "1" });

                feSys.StartCheck();

                // Solving runs when Status compares at or below Status.Warning, so a warning alone
                // does not stop it.
                if (feSys.Status <= Status.Warning)
                {
                    if (!feSys.SolverInit()) return false;
                    if (!feSys.PreSolve(1)) return false;
                    if (!feSys.Solve(1)) return false;

                    // Maps each node number to its list position so results land in the right
                    // Node. Dictionary.Add throws on a repeated number, and the catch turns that
                    // into false.
                    Dictionary<int, int> nodeNrIndex = new Dictionary<int, int>();
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        nodeNrIndex.Add(nodeList[i].nr, i);
                    }

                    // Keyed by the bearing's node number, so two bearings on one node also end
                    // Calc with false.
                    Dictionary<int, int> bearingNrIndex = new Dictionary<int, int>();
                    for (int i = 0; i < bearingList.Count; i++)
                    {
                        bearingNrIndex.Add(bearingList[i].node, i);
                    }

                    Dictionary<int, int> beamNrIndex = new Dictionary<int, int>();
                    for (int i = 0; i < beamList.Count; i++)
                    {
                        beamNrIndex.Add(beamList[i].nr, i);
                    }

                    List<Displacements> displacements = new List<Displacements>();
                    feSys.GetDisplacements(ref displacements);
                    for (int i = 0; i < displacements.Count; i++)
                    {
                        Displacements disp = displacements[i];
                        // Example: nodes 10 and 20 map to 0 and 1, so a displacement for node 20
                        // lands in nodeList[1].result. A node number missing from nodeList throws,
                        // and Calc returns false after earlier nodes were already updated.
                        int nr = nodeNrIndex[(int)disp.node];
                        Node p = nodeList[nr];
                        p.result.tx = disp.tx; p.result.ty = disp.ty; p.result.tz = disp.tz;
                        p.result.rx = disp.rx; p.result.ry = disp.ry; p.result.rz = disp.rz;
                    }

                    List<NodalForces> nodalForces = new List<NodalForces>();
                    feSys.GetNodalforces(ref nodalForces);
                    for (int i = 0; i < nodalForces.Count; i++)
                    {
                        NodalForces nodalForce = nodalForces[i];
                    }

                    List<Reactionforces> reactionforces = new List<Reactionforces>();
                    feSys.GetReactionforces(ref reactionforces);
                    for (int i = 0; i < reactionforces.Count; i++)
                    {
                        Reactionforces reactionforce = reactionforces[i];
                        // Reactions are matched to a bearing by node number; a reaction at a node
                        // without a Bearing entry throws and ends Calc with false.
                        int nr = bearingNrIndex[(int)reactionforce.node];
                        Bearing b = bearingList[nr];
                        b.result.tx = reactionforce.tx; b.result.ty = reactionforce.ty; b.result.tz = reactionforce.tz;
                        b.result.rx = reactionforce.rx; b.result.ry = reactionforce.ry; b.result.rz = reactionforce.rz;
                    }
                }
                else return false;

                return true;
            }
            catch (Exception e)
            {
                // Any exception while building, solving or reading results gives false, and Result
                // objects may already hold values from this run.
                return false;
            }
        }
    };
};
