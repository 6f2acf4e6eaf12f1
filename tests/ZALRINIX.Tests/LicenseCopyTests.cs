/*
 * Each test runs a fresh copy of LicenseCopy.exe as a child process and checks its exit code,
 * console output and the file left in its own folder. Run copies the exe into a unique temp
 * folder, starts it directly or through mono, and returns that folder so each test can look
 * inside.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ZALRINIX.Tests
{
	public class LicenseCopyTests
	{
		// Runs a copy of LicenseCopy.exe from a folder of its own, as a user starts it from the program folder.
		static (int code, string output, string dir) Run(string argument)
		{
			string dir = Path.Combine(Path.GetTempPath(), "LicenseCopy_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string exe = Path.Combine(dir, "LicenseCopy.exe");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseCopy.exe"), exe);
			bool mono = Type.GetType("Mono.Runtime") != null;
			// Under Mono the exe goes first as mono's argument, and the test argument is quoted so
			// a path with spaces stays one argument.
			var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "\"" + argument + "\"")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			};
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (var p = Process.Start(info))
			{
				// Reading all output before WaitForExit keeps a full redirected pipe from blocking
				// the child.
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return (p.ExitCode, output, dir);
			}
		}

		[Fact]
		public void CopiesTheLicenceFileNextToItsExeAndExitsOne()
		{
			string source = Path.GetTempFileName();
			File.WriteAllText(source, "licence text");
			var (code, _, dir) = Run(source);
			Assert.Equal(1, code);
			Assert.Equal("licence text", File.ReadAllText(Path.Combine(dir, "minea.minealic")));
		}

		[Fact]
		public void AMissingFileIsReportedAndExitsZero()
		{
			var (code, output, dir) = Run(Path.Combine(Path.GetTempPath(), "no_such_licence.minealic"));
			Assert.Equal(0, code);
			Assert.Contains("File not found", output);
			Assert.False(File.Exists(Path.Combine(dir, "minea.minealic")));
		}
	}
}
