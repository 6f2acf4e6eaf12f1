/*
 * Prepares the process and starts the main window. Main records two native DLL loads and a font
 * initialisation that fail into Global.loadMsg without stopping. It then builds the per-user
 * folders and bundled file copies, reads command-line switches, and creates or loads the settings
 * and news files in a per-user application-data folder. Next it reads a key file next to the
 * executable, falling back to defaults, and runs MainForm. checkApplicationData decides which
 * folder trees and files to set up from the executables found in the files subfolder, and
 * isFileObsolete compares copies by SHA1 hash. Any exception reaching Main's outer catch is shown
 * together with the collected load messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using tools;


namespace ZALRINIX
{
    static class Program
    {
        /// <summary>
        /// Declared with ANSI strings and SetLastError = true, so Marshal.GetLastWin32Error right
        /// after a zero return gives the Windows error code of that call.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr LoadLibraryA(string fileName);

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Catches everything from setup and from the message loop; loadMsg is only ever shown
            // to the user from this catch.
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Set before the DLL loads because both library paths below are built from it.
                Global.startPath = Application.StartupPath;

                try
                {
                    // A zero handle means the load failed; the error is appended to loadMsg and
                    // startup carries on.
                    if (LoadLibraryA(Global.startPath + @"\EasyFEMLib.dll") == System.IntPtr.Zero)
                    {
                        Global.loadMsg += @"EasyFEMLib.dll failed. Error code: " + Marshal.GetLastWin32Error().ToString() + "\r\n";
                    }
                    if (LoadLibraryA(Global.startPath + @"\EasyFEMHelper.dll") == System.IntPtr.Zero)
                    {
                        Global.loadMsg += @"EasyFEMHelper.dll failed. Error code: " + Marshal.GetLastWin32Error().ToString() + "\r\n";
                    }
                }
                catch (Exception exc)
                {
                    // An exception from either load ends both attempts, but startup still
                    // continues.
                    Global.loadMsg += exc.Message;
                }

                // Init returning false is recorded like a failed DLL load and does not stop
                // startup.
                if (!Drawing3DGL.OpenTKBaseFont.Init())
                {
                    Global.loadMsg += "Loading freetype failed\r\n";
                }


                // Runs before argument parsing; a copy or hash step that throws, for example
                // because a bundled file is absent, ends startup in the outer catch.
                checkApplicationData();
                string firstFile = string.Empty;
                // The first argument is taken as the file to open unless batch mode replaces it
                // below.
                if ((args != null) && (args.Length > 0))
                {
                    firstFile = args[0];
                }

                // Switches are only read when there are at least two arguments, so a lone
                // "/singlebatch" becomes firstFile. Matching ignores case and also tests args[0].
                if ((args != null) && (args.Length > 1))
                {
                    foreach (string arg in args)
                    {
                        if (arg.ToLower() == "/singlebatch")
                        {
                            Global.singleBatchMode = true;
                        }
                        else if (arg.ToLower() == "/nobatchdate")
                        {
                            Global.singleBatchNoDate = true;
                        }
                        else if (arg.ToLower() == "/skipexisting")
                        {
                            Global.singleBatchSkipExisting = true;
                        }
                        else if (arg.ToLower() == "/saf")
                        {
                            Global.importSaf = true;
                        }
                    }
                    // In batch mode args[0] is the batch path, and firstFile is emptied. Example:
                    // "C:\jobs /singlebatch /nobatchdate" sets singleBatchPath to "C:\jobs" and
                    // singleBatchNoDate to true.
                    if(Global.singleBatchMode)
                    {
                        Global.singleBatchPath = args[0];
                        firstFile = "";
                    }
                }

                // The per-user folder lives under the roaming application-data folder and is
                // created if missing, so the file checks below have a directory.
                string profile_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                if (!Directory.Exists(profile_path + @"\" + Global.workName))
                {
                    Directory.CreateDirectory(profile_path + @"\" + Global.workName);
                }

                Global.licenseSettingsPath = profile_path + @"\" + Global.workName + @"\settings.ol";
                Global.licenseFilePath = profile_path + @"\" + Global.workName + @"\minea.ol";

                // Writing the current defaults first when the file is missing means Load always
                // finds a file.
                if (!File.Exists(Global.licenseSettingsPath))
                {
                    LicenseOptions.Save(Global.licenseOptions, Global.licenseSettingsPath);
                }
                LicenseOptions.Load(ref Global.licenseOptions, Global.licenseSettingsPath);
                // The online variant is only read when minea.ol exists.
                if (File.Exists(Global.licenseFilePath))
                {
                    Global.ReadOnlineLicense();
                }

                Global.newsSettingsPath = profile_path + @"\" + Global.workName + @"\news.json";


                // Same save-defaults-then-load pattern as the settings file above.
                if (!File.Exists(Global.newsSettingsPath))
                {
                    News.NewsInfo.Save(Global.newsInfo, Global.newsSettingsPath);
                }
                News.NewsInfo.Load(ref Global.newsInfo, Global.newsSettingsPath);

                /// =============================================================================================
                /// read license file
                tools.Tools.KeyFile mineaKeyFile = new MineaKeyFileV2();
                // Starts from defaults so a missing key file leaves a usable object.
                mineaKeyFile.Clear();
                ((MineaKeyFileV2)mineaKeyFile).AddDefaultValues();

                string app_directory = Application.StartupPath;
                // The key file is read only from the executable's folder, not from the per-user
                // folder.
                if (File.Exists(app_directory + @"\minea.minealic"))
                {
                    // On a failed read, whatever the by-ref call left behind is dropped and a
                    // fresh default object is built.
                    if (!Global.ReadLicense(app_directory + @"\minea.minealic", ref mineaKeyFile))
                    {
                        mineaKeyFile = new MineaKeyFileV2();
                        mineaKeyFile.Clear();
                        ((MineaKeyFileV2)mineaKeyFile).AddDefaultValues();
                    }
                }

                // The cast needs the object to be a MineaKeyFile; otherwise an
                // InvalidCastException goes to the outer catch.
                Global.keyFile = (MineaKeyFile)mineaKeyFile;


                // Skins are registered and form skinning enabled before any form is created, so
                // MainForm can use them.
                DevExpress.UserSkins.BonusSkins.Register();
                DevExpress.Skins.SkinManager.EnableFormSkins();
                    
                // Blocks until the main form closes.
                Application.Run(new MainForm(firstFile));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\r\n" + Global.loadMsg);
            }
        }

        /// <summary>
        /// Creates missing user folders and copies bundled files into them. Folder trees are only
        /// set up for the executables present in the files subfolder under the startup path.
        /// </summary>
        private static void checkApplicationData()
        {
            List<string> pathlist = new List<string>();
            pathlist.Add(Basics.UserPath);
            // JACOBI.exe decides the din_na tree below; CSM.exe decides the re_na tree.
            if (File.Exists(Application.StartupPath + @"\files\JACOBI.exe"))
            {
                pathlist.Add(Basics.UserPath + @"\din_na");
                pathlist.Add(Basics.UserPath + @"\din_na\input");
                pathlist.Add(Basics.UserPath + @"\din_na\massdata");
            }

            if (File.Exists(Application.StartupPath + @"\files\CSM.exe"))
            {
                pathlist.Add(Basics.UserPath + @"\re_na");
                pathlist.Add(Basics.UserPath + @"\re_na\damping");
                pathlist.Add(Basics.UserPath + @"\re_na\data");
                pathlist.Add(Basics.UserPath + @"\re_na\design spectrums");
                pathlist.Add(Basics.UserPath + @"\re_na\input");
                pathlist.Add(Basics.UserPath + @"\re_na\intersection");
                pathlist.Add(Basics.UserPath + @"\re_na\massdata");
                pathlist.Add(Basics.UserPath + @"\re_na\output");
                pathlist.Add(Basics.UserPath + @"\re_na\spectrums");
                pathlist.Add(Basics.UserPath + @"\re_na\storey");
                pathlist.Add(Basics.UserPath + @"\re_na\damping\Masscenter1");
                pathlist.Add(Basics.UserPath + @"\re_na\damping\Masscenter2");
                pathlist.Add(Basics.UserPath + @"\re_na\damping\Masscenter3");
                pathlist.Add(Basics.UserPath + @"\re_na\damping\Masscenter4");
                pathlist.Add(Basics.UserPath + @"\re_na\design spectrums\Masscenter1");
                pathlist.Add(Basics.UserPath + @"\re_na\design spectrums\Masscenter2");
                pathlist.Add(Basics.UserPath + @"\re_na\design spectrums\Masscenter3");
                pathlist.Add(Basics.UserPath + @"\re_na\design spectrums\Masscenter4");
                pathlist.Add(Basics.UserPath + @"\re_na\spectrums\Masscenter1");
                pathlist.Add(Basics.UserPath + @"\re_na\spectrums\Masscenter2");
                pathlist.Add(Basics.UserPath + @"\re_na\spectrums\Masscenter3");
                pathlist.Add(Basics.UserPath + @"\re_na\spectrums\Masscenter4");
                pathlist.Add(Basics.UserPath + @"\re_na\storey\Masscenter1");
                pathlist.Add(Basics.UserPath + @"\re_na\storey\Masscenter2");
                pathlist.Add(Basics.UserPath + @"\re_na\storey\Masscenter3");
                pathlist.Add(Basics.UserPath + @"\re_na\storey\Masscenter4");
            }

            // Existing folders are left alone; Directory.CreateDirectory also creates any missing
            // parents.
            foreach (string path in pathlist)
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            // The ini file is copied only when absent and is never overwritten, so user changes to
            // it survive restarts.
            if (!File.Exists(Basics.UserPath + @"\minea.ini.xml"))
            {
                File.Copy(Application.StartupPath + @"\files\minea.ini.xml", Basics.UserPath + @"\minea.ini.xml");
            }
            if (File.Exists(Application.StartupPath + @"\files\JACOBI.exe"))
            {
                if (!File.Exists(Basics.UserPath + @"\DIN4149_computational_stdMats.xml"))
                {
                    File.Copy(Application.StartupPath + @"\files\DIN4149_computational_stdMats.xml", Basics.UserPath + @"\DIN4149_computational_stdMats.xml");
                }
                // Executables and input files are overwritten whenever their content differs from
                // the bundled copy. The || short-circuit calls isFileObsolete only for files that
                // exist, as it opens them with FileMode.Open.
                if ((!File.Exists(Basics.UserPath + @"\din_na\Massenverteilung.exe")) ||
                    (isFileObsolete(Basics.UserPath + @"\din_na\Massenverteilung.exe")))
                {
                    File.Copy(Application.StartupPath + @"\files\Massenverteilung.exe", Basics.UserPath + @"\din_na\Massenverteilung.exe", true);
                }
                if ((!File.Exists(Basics.UserPath + @"\din_na\JACOBI.exe")) ||
                    (isFileObsolete(Basics.UserPath + @"\din_na\JACOBI.exe")))
                {
                    File.Copy(Application.StartupPath + @"\files\JACOBI.exe", Basics.UserPath + @"\din_na\JACOBI.exe", true);
                }
                if ((!File.Exists(Basics.UserPath + @"\din_na\input\manualcalculation.txt")) ||
                    (isFileObsolete(Basics.UserPath + @"\din_na\input\manualcalculation.txt")))
                {
                    File.Copy(Application.StartupPath + @"\files\manualcalculation.txt", Basics.UserPath + @"\din_na\input\manualcalculation.txt", true);
                }
                if ((!File.Exists(Basics.UserPath + @"\din_na\input\switch.txt")) ||
                    (isFileObsolete(Basics.UserPath + @"\din_na\input\switch.txt")))
                {
                    File.Copy(Application.StartupPath + @"\files\switch.txt", Basics.UserPath + @"\din_na\input\switch.txt", true);
                }
            }
            if (File.Exists(Application.StartupPath + @"\files\CSM.exe"))
            {
                if ((!File.Exists(Basics.UserPath + @"\re_na\CSM.exe")) ||
                    (isFileObsolete(Basics.UserPath + @"\re_na\CSM.exe")))
                {
                    File.Copy(Application.StartupPath + @"\files\CSM.exe", Basics.UserPath + @"\re_na\CSM.exe", true);
                }
                if ((!File.Exists(Basics.UserPath + @"\re_na\Massenverteilung.exe")) ||
                    (isFileObsolete(Basics.UserPath + @"\re_na\Massenverteilung.exe")))
                {
                    File.Copy(Application.StartupPath + @"\files\Massenverteilung.exe", Basics.UserPath + @"\re_na\Massenverteilung.exe", true);
                }
                if ((!File.Exists(Basics.UserPath + @"\re_na\input\manualcalculation.txt")) ||
                    (isFileObsolete(Basics.UserPath + @"\re_na\input\manualcalculation.txt")))
                {
                    File.Copy(Application.StartupPath + @"\files\manualcalculation.txt", Basics.UserPath + @"\re_na\input\manualcalculation.txt", true);
                }
                if ((!File.Exists(Basics.UserPath + @"\re_na\input\switch.txt")) ||
                    (isFileObsolete(Basics.UserPath + @"\re_na\input\switch.txt")))
                {
                    File.Copy(Application.StartupPath + @"\files\switch.txt", Basics.UserPath + @"\re_na\input\switch.txt", true);
                }
            }
        }

        /// <summary>
        /// Returns true when appPath's content differs from the file of the same name in the
        /// bundled files folder, whether that copy is newer or older.
        /// </summary>
        private static bool isFileObsolete(string appPath)
        {
            // Only the file name is kept. Example: UserPath\re_na\CSM.exe is compared with
            // StartupPath\files\CSM.exe, which must exist or opening it throws.
            string dataPath = Application.StartupPath + @"\files\" + Path.GetFileName(appPath);
            SHA1 os = SHA1.Create();
            byte[] appHash = null;
            byte[] dataHash = null;
            using (FileStream appStream = new FileStream(appPath, FileMode.Open, FileAccess.Read))
            {
                appHash = os.ComputeHash(appStream);
            }
            using (FileStream dataStream = new FileStream(dataPath, FileMode.Open, FileAccess.Read))
            {
                dataHash = os.ComputeHash(dataStream);
            }

            // Equal SHA1 hashes give equal Base64 strings and a result of false; any content
            // difference gives true.
            return (Convert.ToBase64String(appHash) != Convert.ToBase64String(dataHash));
        }
    }
}
