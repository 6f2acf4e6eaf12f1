using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Results of the whole-floor dimensioning stage for slabs, walls and joists.
    /// </summary>
    public class FloorDimensioningResults
    {
        public FloorDimensioningResults(){}

        /// <summary>
        /// Stays -1 until a floor index is assigned, so -1 marks a result not yet tied to a floor.
        /// </summary>
        public int floor = -1;
        public List<SlabElementDimensioningResult> slabResults = new List<SlabElementDimensioningResult>();
        public List<WallDimensioningResults> wallResults = new List<WallDimensioningResults>();
        public List<JoistDimensioningResults> joistResults = new List<JoistDimensioningResults>();
    }
}
