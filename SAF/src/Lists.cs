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

    /// <summary>
    /// Hash of a list by its items, for GetHashCode beside AreEqual; null gives 0.
    /// </summary>
    public static int Hash<T>(List<T> list) {
      var hash = 0;
      if (list != null) {
        foreach (var item in list) { hash += EqualityComparer<T>.Default.GetHashCode(item); }
      }
      return hash;
    }
  }
}
