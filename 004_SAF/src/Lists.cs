using System.Collections.Generic;
using System.Linq;

namespace SAF {
  public static class Lists
  {
    /// <summary>
    /// Two nulls count as equal; one null against a list never does.
    /// </summary>
    public static bool AreEqual<T>(List<T> A, List<T> B) {
      if (A is null || B is null) {
        return A == B;
      }
      // Order matters: the same items in another order are unequal.
      return A.SequenceEqual(B);
    }
  }
}
