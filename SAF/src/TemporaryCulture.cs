/*
 * Switches the current thread's culture until disposal, then restores the previous one; use it in
 * a using block on the same thread.
 */
using System;
using System.Globalization;
using System.Threading;

namespace SAF {
  public class TemporaryCulture : IDisposable {
    private readonly CultureInfo OldCulture;
    public TemporaryCulture(CultureInfo newCulture) {
      this.OldCulture = Thread.CurrentThread.CurrentCulture;
      Thread.CurrentThread.CurrentCulture = newCulture;
    }

    public void Dispose() {
      Thread.CurrentThread.CurrentCulture = this.OldCulture;
    }
  }
}
