/*
 * Copies the text of the file named on the command line into minea.minealic in the executable's
 * startup directory, and reports the result on the console.
 */
using System;

namespace ZALRINIX
{
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.WriteLine("Use with: LicenseCopy.exe <pathToNewLicenseFile> from MINEA installation dir");
				// Usage errors, a missing file and exceptions all exit with 0, and only a
				// successful copy returns 1.
				return 0;
			}
			try
			{
				string minea_dir = System.Windows.Forms.Application.StartupPath;
				if (!System.IO.File.Exists(args[0]))
				{
					Console.WriteLine("File not found: '" + args[0] + "'");
					return 0;
				}
				string text = System.IO.File.ReadAllText(args[0]);
				// WriteAllText replaces any existing license file.
				System.IO.File.WriteAllText(minea_dir + "\\minea.minealic", text);
				Console.WriteLine("'" + args[0] + "' -> '" + minea_dir + "\\minea.minealic' OK");
				return 1;
			}
			catch (Exception ex)
			{
				Console.WriteLine("Exception: " + ex.Message);
				return 0;
			}
		}
	}
}
