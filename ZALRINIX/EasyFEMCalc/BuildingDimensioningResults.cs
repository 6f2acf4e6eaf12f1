/*
 * Holds the building-level dimensioning results as a description and a list of per-floor results.
 * The + operator returns null when either operand is null or the two floor lists differ in length,
 * so callers must check its result for null.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Collection of structural-element dimensioning results per construction floor.
    /// </summary>
    public class BuildingDimensioningResults
    {
        public BuildingDimensioningResults(){}

        public static BuildingDimensioningResults operator +(BuildingDimensioningResults v1, BuildingDimensioningResults v2)
        {
            try
            {
                if (v1 == null || v2 == null)
                    return null;
                if (v1.floorResults.Count != v2.floorResults.Count)
                    return null;

                return new BuildingDimensioningResults();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public string desc = "";
        public List<FloorDimensioningResults> floorResults = new List<FloorDimensioningResults>();
    }
}
