/*
 * Maps material property names to display descriptions, writes material collections and extended
 * building data as XML, and merges collections read from a building file into the shared
 * Basics.matLists. It also declares the form's edit, view and settings fields, plus the
 * constructor and the Load and Shown handlers. The constructor picks the thread culture before
 * InitializeComponent, so resources load in that culture, and then reads the ini file, settings
 * and license and builds the dialogs. Load binds the material list boxes to the same shared lists
 * that the read methods extend in place, then opens a file passed at start. Shown runs last: it
 * applies user settings, renews the license, starts background tasks and runs the batch modes.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using reportGeneration;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	public partial class MainForm : XtraForm
	{
		#region saving
		/// <summary>
		/// Walks every property of mat and compares its Name with the untranslated key constants in
		/// an else-if chain, so only the first matching key sets Description from the Text_Common
		/// entry of the same name. A name that matches no key gets the literal "Error". Any
		/// exception is swallowed: if mat.Properties is null, the foreach throws at once, nothing
		/// is changed and the caller sees no error. A failure part way through leaves later
		/// properties with their old descriptions.
		/// </summary>
		private void SetMaterialDescriptions(Material mat)
		{
			try
			{
				// Each comparison uses string ==, which compares ordinal content and is
				// case-sensitive. A key differing only in letter case therefore falls through to
				// "Error".
				foreach (MTypeProperty mp in mat.Properties)
				{

					// norm EC2

					if (mp.Name == Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Abgem_Haftscherfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Anfangsscherfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Anfangsscherfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Biegef_par_z_d_Lagerf)
					{
						mp.Description = Text_Common.MaterialProperty_Biegef_par_z_d_Lagerf;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Biegef_senkr_z_d_Lagerf)
					{
						mp.Description = Text_Common.MaterialProperty_Biegef_senkr_z_d_Lagerf;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Charakt_Zugfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Charakt_Schubfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Charakt_Schubfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Druckfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Druckfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Einspanngrad)
					{
						mp.Description = Text_Common.MaterialProperty_Einspanngrad;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Elastizitäts_Modul)
					{
						mp.Description = Text_Common.MaterialProperty_Elastizitäts_Modul;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Elastizitätsmodul)
					{
						mp.Description = Text_Common.MaterialProperty_Elastizitätsmodul;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Enddämpfung)
					{
						mp.Description = Text_Common.MaterialProperty_Enddämpfung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Endkriechzahl)
					{
						mp.Description = Text_Common.MaterialProperty_Endkriechzahl;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_x)
					{
						mp.Description = Text_Common.MaterialProperty_Flaechentraegheitsmoment_I_x;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_y)
					{
						mp.Description = Text_Common.MaterialProperty_Flaechentraegheitsmoment_I_y;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_z)
					{
						mp.Description = Text_Common.MaterialProperty_Flaechentraegheitsmoment_I_z;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_gamma_c)
					{
						mp.Description = Text_Common.MaterialProperty_gamma_c;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_gamma_s)
					{
						mp.Description = Text_Common.MaterialProperty_gamma_s;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Grenzwert_fuer_fvk)
					{
						mp.Description = Text_Common.MaterialProperty_Grenzwert_fuer_fvk;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Korrekturfaktor_K)
					{
						mp.Description = Text_Common.MaterialProperty_Korrekturfaktor_K;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Korrekturfaktor_SZ)
					{
						mp.Description = Text_Common.MaterialProperty_Korrekturfaktor_SZ;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Korrekturfaktor_V)
					{
						mp.Description = Text_Common.MaterialProperty_Korrekturfaktor_V;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_KorrekturfaktorSS)
					{
						mp.Description = Text_Common.MaterialProperty_KorrekturfaktorSS;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Norm_Steindruckfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Norm_Steindruckfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Querkontraktionszahl)
					{
						mp.Description = Text_Common.MaterialProperty_Querkontraktionszahl;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Querschnittsflaeche)
					{
						mp.Description = Text_Common.MaterialProperty_Querschnittsflaeche;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft)
					{
						mp.Description = Text_Common.MaterialProperty_Red_Faktor_Kraft;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung)
					{
						mp.Description = Text_Common.MaterialProperty_Red_Faktor_Verformung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Rohdichte)
					{
						mp.Description = Text_Common.MaterialProperty_Rohdichte;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Sicherheitsbeiwert)
					{
						mp.Description = Text_Common.MaterialProperty_Sicherheitsbeiwert;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Steinhoehe)
					{
						mp.Description = Text_Common.MaterialProperty_Steinhoehe;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Steinlaenge)
					{
						mp.Description = Text_Common.MaterialProperty_Steinlaenge;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Steinzugfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Steinzugfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff)
					{
						mp.Description = Text_Common.MaterialProperty_Temperaturausdehnungskoeff;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Ueberbindemass)
					{
						mp.Description = Text_Common.MaterialProperty_Ueberbindemass;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge)
					{
						mp.Description = Text_Common.MaterialProperty_Zugf_p_z_Lagerfuge;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Zylinderdruckfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Zul_Druckspannung)
					{
						mp.Description = Text_Common.MaterialProperty_Zul_Druckspannung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung)
					{
						mp.Description = Text_Common.MaterialProperty_Zul_Biegezugspannung;
					}

					// norm Erdbeben

					else if (mp.Name == Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel)
					{
						mp.Description = Text_Common.MaterialProperty_DruckfestigkeitMoertel;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_DruckfestigkeitStein)
					{
						mp.Description = Text_Common.MaterialProperty_DruckfestigkeitStein;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Haftscherfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Haftscherfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Elementhoehe)
					{
						mp.Description = Text_Common.MaterialProperty_Elementhoehe;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Elementlaenge)
					{
						mp.Description = Text_Common.MaterialProperty_Elementlaenge;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Fu)
					{
						mp.Description = Text_Common.MaterialProperty_Fu;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_d1)
					{
						mp.Description = Text_Common.MaterialProperty_d1;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_d2)
					{
						mp.Description = Text_Common.MaterialProperty_d2;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Querschnittsflaeche_Horizontalbewehrung)
					{
						mp.Description = Text_Common.MaterialProperty_Querschnittsflaeche_Horizontalbewehrung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Streckgrenze_Horizontalbewehrung)
					{
						mp.Description = Text_Common.MaterialProperty_Streckgrenze_Horizontalbewehrung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Querschnittsflaeche_Vertikalbewehrung)
					{
						mp.Description = Text_Common.MaterialProperty_Querschnittsflaeche_Vertikalbewehrung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Streckgrenze_Vertikalbewehrung)
					{
						mp.Description = Text_Common.MaterialProperty_Streckgrenze_Vertikalbewehrung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Schubverteilungsfaktor)
					{
						mp.Description = Text_Common.MaterialProperty_Schubverteilungsfaktor;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Duktilitaets_Faktor)
					{
						mp.Description = Text_Common.MaterialProperty_Duktilitaets_Faktor;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Abstand_Balken)
					{
						mp.Description = Text_Common.MaterialProperty_Abstand_Balken;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Randabstand_Bewehrungslage)
					{
						mp.Description = Text_Common.MaterialProperty_Randabstand_Bewehrungslage;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_vert_Abstand_Bewehrungslagen)
					{
						mp.Description = Text_Common.MaterialProperty_vert_Abstand_Bewehrungslagen;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Streckgrenze_Bewehrung)
					{
						mp.Description = Text_Common.MaterialProperty_Streckgrenze_Bewehrung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Emodul_Stahl)
					{
						mp.Description = Text_Common.MaterialProperty_Emodul_Stahl;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit)
					{
						mp.Description = Text_Common.MaterialProperty_Rechn_Steinzugfestigkeit;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Endkriechwert)
					{
						mp.Description = Text_Common.MaterialProperty_Endkriechwert;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl)
					{
						mp.Description = Text_Common.MaterialProperty_Charakt_Zugfestigkeit_Stahl;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Stahldehnung)
					{
						mp.Description = Text_Common.MaterialProperty_Stahldehnung;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_pk)
					{
						mp.Description = Text_Common.MaterialProperty_pk;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_d2_S)
					{
						mp.Description = Text_Common.MaterialProperty_d2_S;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_d2_Bl)
					{
						mp.Description = Text_Common.MaterialProperty_d2_Bl;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_damp_med_SZ)
					{
						mp.Description = Text_Common.MaterialProperty_damp_med_SZ;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_damp_med_SS)
					{
						mp.Description = Text_Common.MaterialProperty_damp_med_SS;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_damp_med_BL)
					{
						mp.Description = Text_Common.MaterialProperty_damp_med_BL;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Ausbaulast)
					{
						mp.Description = Text_Common.MaterialProperty_Ausbaulast;
					}

					// wooden joist

					else if (mp.Name == Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy)
					{
						mp.Description = Text_Common.MaterialProperty_Flaechentraegheitsmoment_Iy;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz)
					{
						mp.Description = Text_Common.MaterialProperty_Flaechentraegheitsmoment_Iz;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It)
					{
						mp.Description = Text_Common.MaterialProperty_Torsionstraegheitsmoment_It;
					}
					else if (mp.Name == Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa)
					{
						mp.Description = Text_Common.MaterialProperty_Schubkorrekturfaktor_kappa;
					}
					else
					{
						// Reached only when no key above matched, so every property ends with some
						// description unless an exception stops the loop first.
						mp.Description = "Error";
					}
				}
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Writes matLists at the stream's current position and leaves outFile open; the caller
		/// owns the stream. Basics.AvailableMats is passed as the serializer's extra types so that
		/// objects of those types inside the collections can be written. Any failure is rethrown as
		/// an IOException carrying a fixed message and the original exception as its inner
		/// exception, so callers need to catch only one exception type.
		/// </summary>
		private void WriteMatLists(FileStream outFile, MaterialCollections matLists)
		{
			try
			{
				XmlSerializer xmls = new XmlSerializer(typeof(MaterialCollections), Basics.AvailableMats);
				xmls.Serialize(outFile, matLists);
			}
			catch(Exception ex)
			{
				throw new IOException(Text_MINEA_Main.FileIOWriteMatExcText_Eigenschaftstypen_schreiben, ex);
			}
		}


		/// <summary>
		/// Same pattern as WriteMatLists, applied to an ExtendedBuildingData object, with its own
		/// message text on failure.
		/// </summary>
		private void WriteExtBdData(FileStream outFile, ExtendedBuildingData xbd)
		{
			try
			{ 
				XmlSerializer xmls = new XmlSerializer(typeof(ExtendedBuildingData), Basics.AvailableMats);
				xmls.Serialize(outFile, xbd);
			}
			catch(Exception ex)
			{
				throw new IOException(Text_MINEA_Main.FileIOWriteExtBdDateExcText_konnte_nicht_schreiben, ex);
			}
		}


		/// <summary>
		/// writes global materialcollections to buildingFile
		/// </summary>
		/// <param name="outFile">buildingFile</param>
		private void WriteBuildingMatLists(FileStream outFile)
		{
			// Always writes the shared Basics.matLists, not a per-building copy, so the file
			// receives every material currently loaded.
			WriteMatLists(outFile, Basics.matLists);
		}

		/// <summary>
		/// reads materialcollections from buildingFile and combines them with global collections
		/// </summary>
		/// <param name="inFile">buildingFile</param>
		private void ReadBuildingMatLists(FileStream inFile)
		{
			// Merges by appending each material from the file that the shared list does not
			// already contain, then sorting. List.Contains uses Material's equality. If Material
			// does not override Equals, freshly read objects never match and every one is
			// appended. Example: shared list {A, B}, file {B, C}, with B equal to the existing B:
			// the result is {A, B, C} in sort order.
			MaterialCollections bMatLists = ReadMatLists(inFile);
			foreach (Material mat in bMatLists.materials)
			{
				if (!Basics.matLists.materials.Contains(mat))
				{
					Basics.matLists.materials.Add(mat);
				}
			}
			foreach (Material mat in bMatLists.materialsJoist)
			{
				if (!Basics.matLists.materialsJoist.Contains(mat))
				{
					Basics.matLists.materialsJoist.Add(mat);
				}
			}
			foreach (Material mat in bMatLists.materialsSupport)
			{
				if (!Basics.matLists.materialsSupport.Contains(mat))
				{
					Basics.matLists.materialsSupport.Add(mat);
				}
			}
			foreach (Material mat in bMatLists.materialsSlab)
			{
				if (!Basics.matLists.materialsSlab.Contains(mat))
				{
					Basics.matLists.materialsSlab.Add(mat);
				}
			}
			foreach (Material mat in bMatLists.materialsRoof)
			{
				if (!Basics.matLists.materialsRoof.Contains(mat))
				{
					Basics.matLists.materialsRoof.Add(mat);
				}
			}

			// sort
			Basics.matLists.materials.Sort();
			// List.Sort with no comparer uses Material's IComparable implementation and throws
			// InvalidOperationException if there is none. Each list is sorted in place, so the
			// list boxes bound to these instances in MainForm_Load keep the same data source
			// objects.
			Basics.matLists.materialsJoist.Sort();
			Basics.matLists.materialsSupport.Sort();
			Basics.matLists.materialsSlab.Sort();
			Basics.matLists.materialsRoof.Sort();
		}


		/// <summary>
		/// reads extended building data from building file
		/// </summary>
		/// <param name="inFile">building file</param>
		/// <param name="changeCount">user info for wall element changes with dismissable still present</param>
		private void ReadExtendedBuildingData(FileStream inFile, ref int changeCount)
		{
			// The count goes through a local and is copied to changeCount only after ReadExtBdData
			// returns, so the caller's value stays untouched if reading throws.
			int cc = 0;
			ExtendedBuildingData bdData = ReadExtBdData(inFile, ref cc);
			changeCount = cc;
			
			// reportsettings
			Basics.extendedBuildingData.reportSettings = bdData.reportSettings;
			
			//materials
			MaterialCollections bMatLists = bdData.materialData;
			// Same append-if-missing merge and sort as in ReadBuildingMatLists, here using the
			// materialData section of the extended data.
			foreach (Material mat in bMatLists.materials)
			{
				if (!Basics.matLists.materials.Contains(mat))
				{
					Basics.matLists.materials.Add(mat);
				}
			}
			foreach (Material mat in bMatLists.materialsJoist)
			{
				if (!Basics.matLists.materialsJoist.Contains(mat))
				{
					Basics.matLists.materialsJoist.Add(mat);
				}
			}
			foreach (Material mat in bMatLists.materialsSupport)
			{
				if (!Basics.matLists.materialsSupport.Contains(mat))
				{
					Basics.matLists.materialsSupport.Add(mat);
				}
			}
			foreach (Material mat in bMatLists.materialsSlab)
			{
				if (!Basics.matLists.materialsSlab.Contains(mat))
				{
					Basics.matLists.materialsSlab.Add(mat);
				}
			}
			foreach (Material mat in bMatLists.materialsRoof)
			{
				if (!Basics.matLists.materialsRoof.Contains(mat))
				{
					Basics.matLists.materialsRoof.Add(mat);
				}
			}

			// sort
			Basics.matLists.materials.Sort();
			Basics.matLists.materialsJoist.Sort();
			Basics.matLists.materialsSupport.Sort();
			Basics.matLists.materialsSlab.Sort();
			Basics.matLists.materialsRoof.Sort();
		}
		#endregion
		#region Undo/Redo

		/// <summary>
		/// these characters are appended to the titleSuffix to enforce changes in the title on changes with the same direction on the security bar
		/// </summary>
		string userinput = "";

		/// <summary>
		/// copy/paste walllist
		/// </summary>
		private List<Wall> copyPasteWallList = new List<Wall>();
		/// <summary>
		/// copy/paste joistlist
		/// </summary>
		private List<Joist> copyPasteJoistList = new List<Joist>();
		/// <summary>
		/// copy/paste supportlist
		/// </summary>
		private List<Support> copyPasteSupportList = new List<Support>();
		/// <summary>
		/// copy/paste polygonlist
		/// </summary>
		private List<Polygon> copyPastePolygonList = new List<Polygon>();

		/// <summary>
		/// pointIndex of current moving polygon vertex, -1 if not moving
		/// </summary>
		private int polyMovePointIndex = -1;
		private bool wallMoveX1 = true;

		/// <summary>
		/// User-level preferences, filled by ReadUserSettings in the constructor and applied by
		/// ApplyUserSettings in MainForm_Shown.
		/// </summary>
		public UserSettings userSettings = new UserSettings();
		private int maxRecentFiles = 6;

		/// <summary>
		/// Field initializers run before the constructor body, so Basics.UserPath must be usable
		/// before any form code runs.
		/// </summary>
		private readonly string IniFile = Basics.UserPath + @"\minea.ini.xml";

		/// <summary>
		/// Format pattern with one {0} slot. For example, string.Format with a key "K" gives the
		/// user path followed by \K_stdMats.xml.
		/// </summary>
		private readonly string MaterialCollectionPerNorm = Basics.UserPath + @"\{0}_stdMats.xml";

		public Options options = new Options();

		#endregion

		#region GUIvars
		/// <summary>
		/// A zoom of 1.0 is the unscaled drawing.
		/// </summary>
		private float zoom = 1.0f;
		private PointF paintOffset = new PointF(0.0f,0.0f);
		private float xBorder = 15.0f;
		private float yBorder = 15.0f;
		/// <summary>
		/// Also the initial value shown in the mouseGrid editor in MainForm_Load.
		/// </summary>
		private float gridSize = 12.5f;
		/// <summary>
		/// Angle in degrees, also copied into the snapAngle editor in MainForm_Load.
		/// </summary>
		private double mouseSnapAngle = 30;
		/// <summary>
		/// Captures Cursor.Clip during field initialization, before InitializeComponent, so it
		/// holds the clip rectangle that was in effect before this form existed.
		/// </summary>
		private Rectangle orgClip = Cursor.Clip;
		#endregion
		#region NormTypes
		/// <summary>
		/// Filled by initNormTypes in the constructor. An empty result stops construction with an
		/// ApplicationException.
		/// </summary>
		private Dictionary<string, System.Type> normTypes = new Dictionary<string, System.Type>();
		#endregion
		#region Variables

		private string titleText = "MINEA";
		/// <summary>
		/// File name given to the constructor. MainForm_Load opens it as a building, while
		/// MainForm_Shown treats it as an import file when Global.importSaf is set.
		/// </summary>
		private string filePara = "";
		private Dictionary<string, System.Type> optimizationList = new Dictionary<string, System.Type>();

		/// <summary>
		/// point to indicate nothing, since null points to (0/0)
		/// </summary>
		private PointF emptyPoint = new PointF(-1, -1);

		/// <summary>
		/// title suffix String
		/// </summary>
		private string titleSuffix = "";

		private List<UndoObject> undo_list = new List<UndoObject>();
		private List<UndoObject> redo_list = new List<UndoObject>();
		private int max_undo = 50;
		#endregion
		#region Loading/Displaying
		/// <summary>
		/// A translation.en file in the startup folder selects en-US, otherwise de-DE. Both
		/// cultures are set: CurrentCulture controls number parsing and formatting (1.5 versus 1,5)
		/// and CurrentUICulture controls resource lookup. They must be set before
		/// InitializeComponent so the designer-loaded texts come from the chosen culture.
		/// </summary>
		public MainForm(string filename)
		{
			// set translation
			if (File.Exists(Application.StartupPath + "\\translation.en"))
			{
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
			}
			else
			{
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
			}

			// Controls exist only after this call, so scaling and everything below depend on it
			// having run first.
			InitializeComponent();
			// Scale GUI before doing anything else
			Global.SetScale(this);
			// Any failure in the rest of the setup is passed on to Program.Main, which shows it, so
			// the form does not open in a partly initialized state.
			try
			{
				// Global.form is set early, so code reached later in setup can find this form
				// through Global.
				common.VersionControl.InitForm(this, null);
				Global.form = this;
				Global.defaultLookAndFeel = defaultLookAndFeel;

				// Runs before options.wallBackground is read below, so anything this call loads
				// into options is in place when the colour is applied.
				ReadIniFile();
				// set xmas theme?
				DateTime dt = DateTime.Now;
				// The skin change depends only on today's month and day.
				if (dt.Month == 12 && dt.Day == 25)
				{
					defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
					defaultLookAndFeel.LookAndFeel.SkinName = "Xmas 2008 Blue";
				}

				// The stored value is a packed ARGB integer. For example, 0xFFFFFFFF gives opaque
				// white, and a zero high byte gives a fully transparent colour.
				panelDraw.BackColor = Color.FromArgb(options.wallBackground);

				initNormTypes();
				if (normTypes.Count == 0)
				{
					throw new ApplicationException(Text_MINEA_Main.MF_ExcText_Keine_Normen_gefunden);
				}

				// Set after the setup steps above, so nothing done during construction counts as
				// an unsaved change.
				needSave = false;

				// Each dialog uses manual placement relative to the form's right and bottom edges
				// at construction time. x = Right - Width - 18 keeps each right edge 18 px inside
				// the form, for example Right 1280 and Width 300 give x 962. The bottom offsets
				// 280, 510 and 740 stack the wall, support and joist dialogs upward.
				wallDlg = new WallDialog(this);
				wallDlg.StartPosition = FormStartPosition.Manual;
				wallDlg.Location = new Point(this.Right - wallDlg.Width - 18, this.Bottom - wallDlg.Height - 280);
				joistDlg = new JoistDialog(this);
				joistDlg.StartPosition = FormStartPosition.Manual;
				joistDlg.Location = new Point(this.Right - joistDlg.Width - 18, this.Bottom - joistDlg.Height - 740);
				supDlg = new SupportDialog(this);
				supDlg.StartPosition = FormStartPosition.Manual;
				supDlg.Location = new Point(this.Right - supDlg.Width - 18, this.Bottom - supDlg.Height - 510);
				bgDlg = new BackgroundDialog(this);
				dof = new DrawingOptionsForm(this);

				// Settings are read here but applied only in MainForm_Shown. UpdateFromLicense
				// runs after them and runs again after any online renewal.
				ReadUserSettings();
				UpdateFromLicense();
				filePara = filename;

				if (Global.isEducation)
				{
					InitEducation();
				}
			}
			catch (Exception)
			{
				// A bare throw rethrows the exception with its original stack trace intact.
				throw;
			}
		}

		/// <summary>
		/// Any exception stops the rest of this handler and is shown in a message box; the form
		/// still opens. The material list boxes are bound to the shared Basics.matLists instances,
		/// so materials merged in place by the read methods belong to the same lists.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				menuHelpItemLicenceProducts.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

				// The layer list starts with a single null entry, so its Count is 1 before any
				// background layer is added.
				backLayer = new List<BackgroundLayer>();
				backLayer.Add(null);

				listBoxMaterial.DataSource = Basics.matLists.materials;
				listBoxMaterial.DisplayMember = "Name";
				listBoxMaterial.ValueMember = "Id";

				listBoxJoistMaterial.DataSource = Basics.matLists.materialsJoist;
				listBoxJoistMaterial.DisplayMember = "Name";
				listBoxJoistMaterial.ValueMember = "Id";

				listBoxSupMaterial.DataSource = Basics.matLists.materialsSupport;
				listBoxSupMaterial.DisplayMember = "Name";
				listBoxSupMaterial.ValueMember = "Id";

				listBoxSlabMaterial.DataSource = Basics.matLists.materialsSlab;
				listBoxSlabMaterial.DisplayMember = "Name";
				listBoxSlabMaterial.ValueMember = "Id";

				listBoxRoofMaterial.DataSource = Basics.matLists.materialsRoof;
				listBoxRoofMaterial.DisplayMember = "Name";
				listBoxRoofMaterial.ValueMember = "Id";
				// Searches the norm combo for one fixed label. If no item matches, selectionIndex
				// stays 0 and the first norm is selected.
				int selectionIndex = 0;
				for (int i = 0; i < comboBoxNorm.Properties.Items.Count; i++)
				{
					if (comboBoxNorm.Properties.Items[i].ToString() == "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (2D)")
						{
						selectionIndex = i;
						break;
						}
				}
				comboBoxNorm.SelectedIndex = selectionIndex;
			
				singleFloorPlanCheck.Checked = true;
				slabMaterialPanel.Enabled = false;

				mouseGrid.EditValue = gridSize;
				snapAngle.EditValue = mouseSnapAngle;
				angleLengthEdit.EditValue = snapAngleLength;

				// On a primary screen narrower than 1280 px, the splitter moves and the wall and
				// support dialogs are placed relative to the screen size instead of the form
				// edges. For example, width 1024 with a 300 px dialog gives x 706. The joist
				// dialog keeps its constructor position.
				if (SystemInformation.PrimaryMonitorSize.Width < 1280)
				{
					splitContainerControlHorz2.SplitterPosition = 110;
					wallDlg.Location = new Point(SystemInformation.PrimaryMonitorSize.Width - wallDlg.Width - 18, SystemInformation.PrimaryMonitorSize.Height - wallDlg.Height - 280);

					supDlg.Location = new Point(SystemInformation.PrimaryMonitorSize.Width - supDlg.Width - 18, SystemInformation.PrimaryMonitorSize.Height - supDlg.Height - 520);
				}


				panelDraw.MouseWheel += panelDraw_MouseWheel;

				// Opens the file as a building only when a name was given, it does not end in
				// .minealic in any letter case (ToLower), and SAF import mode is off. Import files
				// are handled in MainForm_Shown instead. A null filename passes the first test,
				// and ToLower then throws, which is reported by the catch below.
				if (filePara != string.Empty && !filePara.ToLower().EndsWith(".minealic") && !Global.importSaf)
				{
					loadBuilding(filePara);
				}

				// Registers four news feed sources with this form as owner; fetching starts later,
				// in MainForm_Shown.
				Global.newsInfo.SetNewsSources(new string[]{
				"https://upload.example/news/minea.snl",
				"https://upload.example/news/shop.snl",
				"https://upload.example/news/solutions.snl",
				"https://upload.example/news/engineering.snl"},
					this);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void MainForm_Shown(object sender, EventArgs e)
		{
			//select lastTab to set scrollOffset
			foreach (XtraTabPage tabPage in tabFloor.TabPages)
			{
				// Visiting every page in turn leaves the last one selected; the line after the
				// loop then makes the walls page the visible start page.
				tabFloor.SelectedTabPage = tabPage;
			}
			tabFloor.SelectedTabPage = tabPageWalls;

			ApplyUserSettings();
			// Processes pending window messages, so the applied settings take effect before the
			// license, network and batch steps below.
			Application.DoEvents();

			// Renewal is attempted only for online licenses whose last renewal is earlier than
			// today. UpdateFromLicense is then rerun so the form reflects the renewed license.
			if (Global.OnlineLicense && Global.licenseOptions.lastRenew < DateTime.Today)
			{
				Global.RenewOnlineLicense(this);
				UpdateFromLicense();
			}

			// The update check depends on the user setting, while the news task always starts.
			if (userSettings.checkForUpdates)
			{ 
				common.VersionControl.StartTask();
			}
			Global.newsInfo.StartTask();

			// start single batch mode
			if (Global.singleBatchMode)
			{
				SingleBatchMode();
			}

			// batch import
			if (filePara != string.Empty && Global.importSaf)
			{
				// This is the counterpart of the Load condition: with importSaf set, the start
				// file is imported here instead of being opened as a building.
				BatchImport_SAFFile(filePara);
			}

			// messages of the licence system collected at start; batch mode may not wait
			if (!Global.singleBatchMode && Global.licenseInfos.Count > 0)
			{
				// The using block disposes the message form after the modal dialog closes.
				using (LicenseMessageForm f = new LicenseMessageForm())
					f.ShowDialog(this);
			}
		}
		#endregion

		#region Getter&Setter
		/// <summary>
		/// Exposes the unsaved-changes flag, which the constructor clears after setup.
		/// </summary>
		public bool NeedSave
		{
			get { return needSave; }
			set { needSave = value; }
		}
		#endregion
	}
}
