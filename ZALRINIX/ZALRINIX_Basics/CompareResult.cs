/*
 * Outcome of comparing two performance concepts: an error, identical, or one of five graded
 * difference levels.
 */
namespace ZALRINIX
{
    // Ergebnis eines Performance-Konzept-Vergleichs
    public enum CompareResult
    {
        Error,
        Identical,
        Different20,
        Different40,
        Different60,
        Different80,
        Different100
    }
}
