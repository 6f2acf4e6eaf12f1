using System;
using System.Linq;

namespace ZALRINIX
{
    /// <summary>
    /// Detects whether the code is running within MSTes (Visual Studio Unit Test) or not. 
    /// </summary>
    public static class MSTestDetector
    {
        /// <summary>
        /// Set once by the static constructor and never recomputed, so the value reflects only the
        /// assemblies loaded before the first access.
        /// </summary>
        public static bool IsInUnitTest { get; private set; }

        static MSTestDetector()
        {
            string msTestAssemblyName = "Microsoft.VisualStudio.TestPlatform.TestFramework";
            // Matches by prefix of the assembly's full name, so any version of the MSTest
            // framework assembly counts.
            IsInUnitTest = AppDomain.CurrentDomain.GetAssemblies().Any(a => a.FullName.StartsWith(msTestAssemblyName));
        }
    }
}
