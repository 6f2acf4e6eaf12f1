/*
 * Delegate signatures for checking a condition on a Building and for calculating one evidence item
 * within a SimpleEvidence_v2.
 */
namespace ZALRINIX
{
    public delegate ConditionResult conditionMethod(Building b);
    public delegate void seItemCalcMethod(Building b, SeItem item, SimpleEvidence_v2 evidence);
}
