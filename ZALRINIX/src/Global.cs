using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalneFen.Models;

namespace ZALRINIX
{
	/// <summary>
	/// Programmweite Daten: Pfade, Startschalter, die geltende Lizenz (Schlüsseldatei und
	/// Online-Lizenz), die gewählte Norm und das Gebäude, Hilfen für Bildschirmskalierung und
	/// Aufzählungstexte.
	/// </summary>
	public static class Global
	{
		/// <summary>
		/// Positions in the FE evidence's load-case lists (DIN4149_1053_EvidenceBase): the number of
		/// fixed static cases (self weight, further dead load, two live loads, four wind cases; the
		/// per-floor slab live-load cases follow them), and in buildingForces SRSS x (0) and the
		/// "STAT. + SRSS" combinations of srssComb 0 (18-25), 1 (26-29) and 2 (30-33).
		/// </summary>
		public enum LoadCaseType
		{
			NrStaticNoPlate = 8,
			DIN4149Setmik_fsDesign = 0,
			DIN4149Setmik_fs_design_Comb1_QxEQplus = 18,
			DIN4149Setmik_fs_design_Comb1_QyEQplus_Exminus = 25,
			DIN4149Setmik_fs_design_Comb2_QxEQplus = 26,
			DIN4149Setmik_fs_design_Comb2_QyEQminus_Ezplus = 29,
			DIN4149Setmik_fs_design_Comb3_QxEQplus = 30,
			DIN4149Setmik_fs_design_Comb3_QyEQminus_Ezminus = 33
		}

		#region Pfade und Startschalter

		public static string startPath = "";
		/// <summary>
		/// Messages collected during start-up, shown if start-up fails.
		/// </summary>
		public static string loadMsg = "";
		/// <summary>
		/// Folder name below %APPDATA% for the licence settings, online licence and news files.
		/// </summary>
		public static string workName = "MINEA";
		public static string licenseSettingsPath = "";
		public static string licenseFilePath = "";
		public static string newsSettingsPath = "";

		public static bool singleBatchMode = false;
		public static string singleBatchPath = "";
		public static bool singleBatchNoDate = false;
		public static bool singleBatchSkipExisting = false;
		public static bool importSaf = false;
		public static bool isEducation = false;

		public static Form form;
		public static DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
		public static Norm norm;
		public static Building building;

		public static LicenseOptions licenseOptions = new LicenseOptions();
		public static News.NewsInfo newsInfo = new News.NewsInfo();

		#endregion

		#region Rechen- und Debugoptionen (CSM, EasyFEM)

		public static bool use_CSM_N2 = false;
		public static bool alternative_h2l = false;
		public static DeformationCapacity_CSM_engine deformationCapacity = DeformationCapacity_CSM_engine.Norm;
		public static bool useHashCalcPath = false;
		public static bool useLargeTableReport = false;
		public static bool useReducedLengthCheck = false;
		/// <summary>
		/// Sections per ICX design object; the debug dialog allows 2 to 10.
		/// </summary>
		public static int icxDesignObjectSectionCount = 2;
		/// <summary>
		/// Name of the black-and-white chart palette for reports.
		/// </summary>
		public const string PaletteNameBlackWhite = "Black And White";

		#endregion

		#region Lizenz

		/// <summary>
		/// Salt of the key file hash. The maker's salt is not part of this source, so no licence file
		/// verifies here and the demo key file stays in force.
		/// </summary>
		private const string keyFileSalt = null;

		/// <summary>
		/// The key file in force; without a licence file the demo defaults (no module).
		/// </summary>
		public static MineaKeyFile keyFile = DemoKeyFile();

		/// <summary>
		/// The verified online licence, or null.
		/// </summary>
		private static CalneFen.CalneFen onlineLicense;

		/// <summary>
		/// Public RSA key of the licence server that signs online licences. It is not part of this
		/// source, so no online licence verifies.
		/// </summary>
		private static readonly RSAParameters? licenseServerKey = null;

		/// <summary>
		/// Licence messages of this session (LicenseMessageForm).
		/// </summary>
		public static List<string> licenseInfos = new List<string>();

		private static MineaKeyFile DemoKeyFile()
		{
			MineaKeyFileV2 k = new MineaKeyFileV2();
			k.AddDefaultValues();
			return k;
		}

		/// <summary>
		/// Reads a licence file into kf. A file whose hash does not match its data is refused and kf
		/// stays as it was.
		/// </summary>
		public static bool ReadLicense(string path, ref tools.Tools.KeyFile kf)
		{
			try
			{
				return kf != null && kf.Read(path, keyFileSalt);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// True only if the key file lists the norm as activated and neither it nor the key file has
		/// expired, or the online licence holds the norm's module.
		/// </summary>
		public static bool moduleActivated(string normDescription)
		{
			try
			{
				MineaKeyFile k = keyFile;
				if (k != null && !(k.GetBool("Expires") && k.GetDateTime("EndDate").Date < DateTime.Today))
				{
					NormProperty n = k.GetNorm(normDescription);
					if (n != null && n.activated && (!n.expires || n.enddate.Date >= DateTime.Today))
						return true;
				}
				CalneFen.CalneFen lic = onlineLicense;
				if (lic != null && !(lic.expires && lic.ExpireDate.Date < DateTime.Today))
				{
					int m = CalneFen.CalneFen.GetModuleNumber(normDescription);
					if (m != -1 && lic.modules.Contains((CalneFen.MODULE)m))
						return true;
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		public static bool OnlineLicense
		{
			get { return onlineLicense != null; }
		}

		/// <summary>
		/// True while no licence read from a file is in force (the demo defaults carry no hash).
		/// </summary>
		public static bool IsDemo
		{
			get
			{
				if (onlineLicense != null)
					return onlineLicense.features.Contains(CalneFen.FEATURE.MINEA_DEMO_LIZENZ);
				return keyFile == null || string.IsNullOrEmpty(keyFile.hash);
			}
		}

		public static bool IsDebug
		{
			get
			{
				if (onlineLicense != null)
					return onlineLicense.features.Contains(CalneFen.FEATURE.MINEA_RESEARCH_LIZENZ);
				return keyFile != null && keyFile.GetBool("DebugMenu");
			}
		}

		public static bool AllowSave
		{
			get { return keyFile != null && keyFile.GetBool("AllowSave"); }
		}

		public static bool Expires
		{
			get { return onlineLicense != null ? onlineLicense.expires : keyFile != null && keyFile.GetBool("Expires"); }
		}

		public static DateTime ExpireDate
		{
			get { return onlineLicense != null ? onlineLicense.ExpireDate : keyFile != null ? keyFile.GetDateTime("EndDate") : DateTime.MinValue; }
		}

		public static bool HasActiveServiceContract
		{
			get
			{
				if (onlineLicense != null)
					return onlineLicense.features.Contains(CalneFen.FEATURE.MINEA_ACTIVE_SERVICE_CONTRACT);
				return keyFile != null && keyFile.GetBool("AllowUpdate")
					&& (!keyFile.GetBool("UpdateExpires") || keyFile.GetDateTime("UpdateEndDate").Date >= DateTime.Today);
			}
		}

		/// <summary>
		/// Highest program version of the online licence; the key file names none.
		/// </summary>
		public static string AllowedVersion
		{
			get { return onlineLicense != null ? onlineLicense.melvolinVersion.ToString() : ""; }
		}

		public static string LicensedTo
		{
			get { return onlineLicense != null ? onlineLicense.company : keyFile != null ? keyFile.GetString("Company") : ""; }
		}

		public static string Serial
		{
			get { return onlineLicense != null ? onlineLicense.serial : keyFile != null ? keyFile.GetString("Serial") : ""; }
		}

		public static bool CheckGUID(string serial)
		{
			Guid g;
			return Guid.TryParse(serial, out g);
		}

		/// <summary>
		/// Reads the online licence (licenseFilePath). It is taken over only if its signature and
		/// hardware ids verify.
		/// </summary>
		public static bool ReadOnlineLicense()
		{
			onlineLicense = null;
			try
			{
				string s = "";
				return TakeOnlineLicense(File.ReadAllBytes(licenseFilePath), false, ref s);
			}
			catch (Exception ex)
			{
				licenseInfos.Add(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Daily renewal of the online licence; a failure is shown and kept in licenseInfos.
		/// </summary>
		public static void RenewOnlineLicense(Form owner)
		{
			string s = "";
			if (RenewLicense(ref s))
				LicenseOptions.Save(licenseOptions, licenseSettingsPath);
			else
				MessageBox.Show(owner, s, "Online-Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static bool BindLicense(ref string message)
		{
			try
			{
				LizenzModel m = new LizenzModel();
				m.Lizenzschluessel = new Guid(licenseOptions.serial);
				m.Kundennummer = licenseOptions.custNr;
				m.PCName = Environment.MachineName;
				m.HardwareID1 = HardwareID1();
				m.HardwareID2 = HardwareID2();
				CalneFen.LizenzserviceClient client = LicenseServer(ref message);
				if (client == null)
					return false;
				LizenzfileModel r = Task.Run(() => client.LizenzEinrichtenAsync(m)).Result;
				if (!Succeeded(r, ref message) || !TakeOnlineLicense(r.Lizenzfile, true, ref message))
					return false;
				licenseOptions.lastActivationSerial = licenseOptions.serial;
				licenseOptions.lastRenew = DateTime.Today;
				return true;
			}
			catch (Exception ex)
			{
				message = ex.Message;
				return false;
			}
		}

		public static bool RenewLicense(ref string message)
		{
			try
			{
				LizenzErneuerungModel m = new LizenzErneuerungModel();
				m.Lizenzschluessel = new Guid(licenseOptions.serial);
				m.Kundennummer = licenseOptions.custNr;
				CalneFen.LizenzserviceClient client = LicenseServer(ref message);
				if (client == null)
					return false;
				LizenzfileModel r = Task.Run(() => client.LizenzErneuernAsync(m)).Result;
				if (!Succeeded(r, ref message) || !TakeOnlineLicense(r.Lizenzfile, true, ref message))
					return false;
				licenseOptions.lastRenew = DateTime.Today;
				return true;
			}
			catch (Exception ex)
			{
				message = ex.Message;
				return false;
			}
		}

		public static bool UnbindLicense(ref string message)
		{
			return UnbindLicense(licenseOptions.serial, ref message);
		}

		/// <summary>
		/// Unbinds the licence with this serial from this computer. If it is the licence in force,
		/// the online licence file is removed.
		/// </summary>
		public static bool UnbindLicense(string serial, ref string message)
		{
			try
			{
				LizenzEntkopplungModel m = new LizenzEntkopplungModel();
				m.Lizenzschluessel = new Guid(serial);
				m.Kundennummer = licenseOptions.custNr;
				m.HardwareID1 = HardwareID1();
				m.HardwareID2 = HardwareID2();
				CalneFen.LizenzserviceClient client = LicenseServer(ref message);
				if (client == null)
					return false;
				StatusmeldungModel r = Task.Run(() => client.LizenzEntkoppelnAsync(m)).Result;
				if (!Succeeded(r, ref message))
					return false;
				if (string.Equals(serial, licenseOptions.lastActivationSerial, StringComparison.OrdinalIgnoreCase))
				{
					onlineLicense = null;
					licenseOptions.lastActivationSerial = "";
					if (File.Exists(licenseFilePath))
						File.Delete(licenseFilePath);
				}
				return true;
			}
			catch (Exception ex)
			{
				message = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Client for the licence server named in the appSettings LicenseServerAddress,
		/// LicenseServerUser and LicenseServerPassword; null (with a message) if none is set.
		/// </summary>
		private static CalneFen.LizenzserviceClient LicenseServer(ref string message)
		{
			string address = ConfigurationManager.AppSettings["LicenseServerAddress"];
			if (string.IsNullOrEmpty(address))
			{
				message = "Kein Lizenzserver eingestellt (LicenseServerAddress).";
				return null;
			}
			return new CalneFen.LizenzserviceClient(address,
				ConfigurationManager.AppSettings["LicenseServerUser"] ?? "",
				ConfigurationManager.AppSettings["LicenseServerPassword"] ?? "");
		}

		private static bool Succeeded(StatusmeldungModel r, ref string message)
		{
			if (r == null)
			{
				message = "Keine Antwort vom Lizenzserver.";
				return false;
			}
			message = string.IsNullOrEmpty(r.Error) ? r.Message ?? "" : r.Error;
			return r.Code == 200 && (r.StatusCode ?? 200) == 200 && string.IsNullOrEmpty(r.Error);
		}

		/// <summary>
		/// Takes the online licence data (CalneFen JSON) over if its signature verifies with the
		/// licence server's key and it belongs to this computer; with save it is written to
		/// licenseFilePath.
		/// </summary>
		private static bool TakeOnlineLicense(byte[] data, bool save, ref string message)
		{
			CalneFen.CalneFen lic = data == null ? null : CalneFen.CalneFen.FromJson(Encoding.UTF8.GetString(data));
			if (lic == null || licenseServerKey == null || !CalneFen.SignHash.VerifyLicense(licenseServerKey.Value, lic)
				|| (lic.hardwareCheck && (lic.hwHash1 != HardwareID1() || lic.hwHash2 != HardwareID2())))
			{
				message += "\r\nDie Online-Lizenz ist ungültig.";
				licenseInfos.Add("Die Online-Lizenz ist ungültig.");
				return false;
			}
			if (save)
				File.WriteAllBytes(licenseFilePath, data);
			onlineLicense = lic;
			return true;
		}

		private static string HardwareID1()
		{
			return CalneFen.SignHash.HashString<SHA256Managed>(Environment.MachineName);
		}

		private static string HardwareID2()
		{
			return CalneFen.SignHash.HashString<SHA256Managed>(Environment.OSVersion.VersionString + Environment.ProcessorCount.ToString(CultureInfo.InvariantCulture));
		}

		#endregion

		#region Skalierung und Aufzählungstexte

		/// <summary>
		/// Scales a form or control designed at 96 dpi to the screen's dpi. Forms whose
		/// AutoScaleMode is Font or Dpi are scaled by Windows Forms already and are left alone;
		/// anything that is no control (e.g. a report, laid out in print units) too.
		/// </summary>
		public static void SetScale(object o)
		{
			try
			{
				Control c = o as Control;
				ContainerControl cc = c as ContainerControl;
				if (c == null || (cc != null && (cc.AutoScaleMode == AutoScaleMode.Font || cc.AutoScaleMode == AutoScaleMode.Dpi)))
					return;
				float f;
				using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				{
					f = g.DpiX / 96f;
				}
				if (f > 0f && Math.Abs(f - 1f) > 0.01f)
					c.Scale(new SizeF(f, f));
			}
			catch (Exception)
			{
			}
		}

		private static readonly List<DescList> descLists = new List<DescList>();

		/// <summary>
		/// Builds the display texts of an enum type: the [Description]/[LocalizedDescription] of a
		/// value, else the text "Type_value" of the enum translation resources, else the value's name.
		/// </summary>
		public static void InitEnumDesc(Type t)
		{
			try
			{
				lock (descLists)
				{
					if (t == null || !t.IsEnum || descLists.Exists(d => d.t == t))
						return;
					DescList dl = new DescList();
					dl.t = t;
					foreach (Enum e in Enum.GetValues(t))
						dl.descList.Add(new EnumDesc(e, Describe(e)));
					descLists.Add(dl);
				}
			}
			catch (Exception)
			{
			}
		}

		private static string Describe(Enum e)
		{
			string desc = null;
			try
			{
				FieldInfo fi = e.GetType().GetField(e.ToString());
				DescriptionAttribute a = fi == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
				if (a != null)
					desc = a.Description;
			}
			catch (Exception)
			{
			}
			try
			{
				if (string.IsNullOrEmpty(desc))
					desc = LocalizedDescriptionAttribute.resourceManager.GetString(e.GetType().Name + "_" + e, CultureInfo.CurrentCulture);
			}
			catch (Exception)
			{
			}
			return string.IsNullOrEmpty(desc) ? e.ToString() : desc;
		}

		/// <summary>
		/// The EnumDesc (value and display text) of an enum value, as list controls hold it.
		/// </summary>
		public static object E2d(Enum e)
		{
			if (e == null)
				return null;
			InitEnumDesc(e.GetType());
			lock (descLists)
			{
				DescList dl = descLists.Find(d => d.t == e.GetType());
				if (dl != null)
				{
					EnumDesc ed = dl.descList.Find(d => object.Equals(d.e, e));
					if (ed != null)
						return ed;
				}
			}
			return new EnumDesc(e, e.ToString());
		}

		/// <summary>
		/// Display text of an enum value.
		/// </summary>
		public static string EnumText(Enum e)
		{
			object d = E2d(e);
			return d == null ? "" : d.ToString();
		}

		#endregion

		/// <summary>
		/// Key parts of the maker's protected wind/snow table (DIN_EN_1998_NA_DE_basics' WindZoneDialog_2020 passes them to
		/// WindDb.Init). The sample table in files\ is plain JSON and needs none, so they stay unset.
		/// </summary>
		public static string st, st2;
	}
}
