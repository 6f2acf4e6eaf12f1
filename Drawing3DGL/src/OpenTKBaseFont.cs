/*
 * Makes the native FreeType library loadable before SharpFont is used, returning false if that
 * fails.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using OpenTK.Graphics.OpenGL;
using SharpFont;

namespace Drawing3DGL
{
	public static class OpenTKBaseFont
	{
    [DllImport("kernel32.dll")]
    public static extern IntPtr LoadLibraryA(string dllToLoad);
 

    public static bool Init()
    {
			try
			{
				// On Unix, creating and disposing a Library shows that FreeType loads.
				if (Environment.OSVersion.Platform == PlatformID.Unix) { new Library().Dispose(); return true; } // Mono: the system FreeType (SharpFont.dll.config)
				// An 8-byte IntPtr means a 64-bit process, which needs the x64 DLL; relative paths
				// follow the Windows DLL search order.
				if (Marshal.SizeOf(IntPtr.Zero) == 8)
				{
					if (LoadLibraryA("freetype\\x64\\freetype6.dll") == IntPtr.Zero)
					{
						return false;
					}
				}
				else
				{
					if (LoadLibraryA("freetype\\x86\\freetype6.dll") == IntPtr.Zero)
					{
						return false;
					}
				}
			}
			catch (Exception)
            {
				return false;
            }
			return true;
    }
  }
}
