using System.Collections.Generic;

namespace EasyFEMSharp
{
    /// <summary>Displacements in Node refering to the global system</summary>
    public class Displacements
    {
        /// <summary>
        /// Solver node number, not an index into any caller list; callers map it back to their own
        /// objects.
        /// </summary>
        public long node;
        public double tx;
        public double ty;
        public double tz;
        public double rx;
        public double ry;
        public double rz;
    };

    /// <summary>Integration Point Values compoenent forces</summary>
    public class NodalForces
    {
        public long eleNr;
        public List<List<double>> values = new List<List<double>>();
    };

    /// <summary>Reactionforces refering to the global system</summary>
    public class Reactionforces
    {
        /// <summary>
        /// Node number of the supported node; SimpleBeamSystem looks it up among bearings by node,
        /// so at most one bearing per node.
        /// </summary>
        public long node;
        public double tx;
        public double ty;
        public double tz;
        public double rx;
        public double ry;
        public double rz;
    };
};
