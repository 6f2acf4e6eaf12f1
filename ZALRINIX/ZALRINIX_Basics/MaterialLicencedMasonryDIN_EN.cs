/*
 * Models a licensed masonry product on the DIN EN masonry base, holding the same licence data as
 * the other licensed material classes. InitProperties builds its own property list without calling
 * the base version, adding stone, element and creep entries. It then hides some steel and concrete
 * entries and makes everything except the fit-out load read-only. The report produces nine columns
 * and nine matching values, with dashes for element dimensions when the material is not element
 * masonry. The brick type, mortar and licence group also feed the internal file name and the
 * derived version-2 brick type lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using ZALRINIX.Properties;

namespace ZALRINIX
{
	/// <summary>
	/// Klasse spezifische Eigenschaften für Übernahme der Daten aus Zulassungen-Generator
	/// </summary>
	public class MaterialLicencedMasonryDIN_EN : MaterialCommonMasonryDIN_EN
	{
		#region Private Felder
		/// <summary>
		/// Backs BrickType and LicenseName and is the first part of InternalMaterialName, so
		/// changing it also changes the name under which the material is stored.
		/// </summary>
		protected string _licenseName;
		protected int _licenseNumberIndex;

		protected Masonry_Definitions.MortarGroup _mortar;
		protected bool _amountOfOffsetReduced;
		/// <summary>
		/// Passed together with _licenseName to LicencedMasonry_Data.Get_BrickType whenever
		/// BrickType_v2 is read.
		/// </summary>
		protected string _licenceGroup;

		#endregion Private Felder

		#region Konstruktoren
		public MaterialLicencedMasonryDIN_EN()
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}
		public MaterialLicencedMasonryDIN_EN(int id) : base(id)
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		public MaterialLicencedMasonryDIN_EN(int id, string name) : base(id, name)
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		/// <summary>
		/// The base(id, name) call runs first, so the stone strength and butt-joint values set here
		/// override the inherited defaults. The record index always starts at 0.
		/// </summary>
		public MaterialLicencedMasonryDIN_EN(int id, string name, string licenceGroup, string licenseName, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool amountOfOffsetReduced, bool buttJointMortared) : base(id,name)
		{
			_licenseName = licenseName;
			_licenseNumberIndex = 0;

			_stonestrength = stonestrength;

			_mortar = mortar;
			_amountOfOffsetReduced = amountOfOffsetReduced;

			_buttJointMortared = buttJointMortared;

			_licenceGroup = licenceGroup;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		/// <summary>
		/// Conversion from a general wall material: the base copies what it can, and all licence
		/// fields start at their defaults.
		/// </summary>
		public MaterialLicencedMasonryDIN_EN(MaterialWall orig):base(orig)
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		/// <summary>
		/// CopyConstructor
		/// </summary>
		/// <param name="orig">Kopiereferenz</param>
		public MaterialLicencedMasonryDIN_EN(MaterialLicencedMasonryDIN_EN orig) : base(orig)
		{
			// A null source gives the same licence defaults as the parameterless constructor.
			if (orig != null)
			{
				_licenseName = orig._licenseName;
				_licenseNumberIndex = orig._licenseNumberIndex;

				_mortar = orig._mortar;
				_amountOfOffsetReduced = orig._amountOfOffsetReduced;

				_licenceGroup = orig._licenceGroup;
			}
			else
			{
				_licenseName = string.Empty;
				_licenseNumberIndex = 0;
				
				_mortar = Masonry_Definitions.MortarGroup.none;
				_amountOfOffsetReduced = false;

				_licenceGroup = string.Empty;
			}

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		/// <summary>
		/// Konstruktor für BackwardCompatibility
		/// </summary>
		/// <param name="orig"></param>
		public MaterialLicencedMasonryDIN_EN(MaterialLicencedMasonryDIN_EN_CSM orig) : base(orig)
		{
			// Copies licence data from the older CSM variant. Unlike the copy constructor, a null
			// orig leaves the licence fields unassigned. In that case they keep their type
			// defaults: null strings, 0, false and the enum's zero value.
			if (orig != null)
			{
				_licenseName = orig._licenseName;
				_licenseNumberIndex = orig._licenseNumberIndex;

				_mortar = orig._mortar;
				_amountOfOffsetReduced = orig._amountOfOffsetReduced;

				_licenceGroup = orig._licenceGroup;
			}
			
			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		#endregion Konstruktoren

		#region Serielle Methoden
		/// <summary>
		/// Does not call base.InitProperties, so the base's own entries are not added here; the
		/// list holds only what this method adds plus anything already in _properties.
		/// </summary>
		protected override void InitProperties()
		{
			// hier direkt aus CommonMasonry kopieren, da alle Werte angezeigt von der Elternklasse nicht benötigt werden.
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Elastizitätsmodul, Text_Common.MaterialProperty_Elastizitätsmodul, 0.0, "N/mm²", string.Empty, "double", HorzAlignment.Far, false));
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Querkontraktionszahl, Text_Common.MaterialProperty_Querkontraktionszahl, 0.0, "-", "μ", "double", HorzAlignment.Far, false));
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Rohdichte, Text_Common.MaterialProperty_Rohdichte, 0.0, "kg/m³", "ρ", "double", HorzAlignment.Far, false));
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff, Text_Common.MaterialProperty_Temperaturausdehnungskoeff, 0.0, "-", "α_T", "double", HorzAlignment.Far, false, false));
			// The fit-out load is the only entry the final loop leaves editable.
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Ausbaulast, Text_Common.MaterialProperty_Ausbaulast, 0.0, "kN/m²", "", "double", HorzAlignment.Far, false, true));

			// The Young's modulus entry is created with an empty short name, and this loop gives
			// it the symbol E_M afterwards.
			foreach (MTypeProperty prp in _properties)
			{
				if (prp.Name == Text_NoTranslation.MaterialProperty_Elastizitätsmodul)
				{
					prp.ShortName = "E_M";
				}
			}

			// Characteristic stone and masonry compressive strength and the initial shear
			// strength, each in N/mm².
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_DruckfestigkeitStein, Text_Common.MaterialProperty_DruckfestigkeitStein, 0.0, "N/mm²", "f_St", "double", HorzAlignment.Far, false));
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Druckfestigkeit, Text_Common.MaterialProperty_Druckfestigkeit, 0.0, "N/mm²", "f_k", "double", HorzAlignment.Far, false));
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Haftscherfestigkeit, Text_Common.MaterialProperty_Haftscherfestigkeit, 0.0, "N/mm²", "f_vk0", "double", HorzAlignment.Far, false));

			// Element height and length are declared as "int" values while the overlap ratio below
			// is a double. GetReportValues shows these three only for element masonry.
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Elementhoehe, Text_Common.MaterialProperty_Elementhoehe, 0.0, "mm", "h_u", "int", HorzAlignment.Far, false, false));
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Elementlaenge, Text_Common.MaterialProperty_Elementlaenge, 0.0, "mm", "l_u", "int", HorzAlignment.Far, false, false));
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Ueberbindemass, Text_Common.MaterialProperty_Ueberbindemass, 0.0, "-", "l_ol/h_u", "double", HorzAlignment.Far, false, false));

			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit, Text_Common.MaterialProperty_Rechn_Steinzugfestigkeit, 0.0, "N/mm²", "f_bt,cal", "double", HorzAlignment.Far, false, true));
			_properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Endkriechwert, Text_Common.MaterialProperty_Endkriechwert, 0.0, "-", "φ_∞", "double", HorzAlignment.Far, false, true));

			// None of these names are among the entries added above, so this loop only hides
			// entries that were already in _properties before this method ran.
			foreach (MTypeProperty prp in _properties)
			{
				if (prp.Name == Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl ||
					prp.Name == Text_NoTranslation.MaterialProperty_Stahldehnung ||
					prp.Name == Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit ||
					prp.Name == Text_NoTranslation.MaterialProperty_Elastizitäts_Modul ||
					prp.Name == Text_NoTranslation.MaterialProperty_gamma_c ||
					prp.Name == Text_NoTranslation.MaterialProperty_gamma_s)
				{
					prp.Visible = false;
				}
			}
			// bleiben die Werte readonly, dann überschreiben sie alle berechneten Materialien!!!!!!
			foreach (MTypeProperty prp in _properties)
			{
				// This loop runs last, so it covers both the entries added above and any earlier
				// ones. Only the fit-out load remains editable.
				if (prp.Name != Text_NoTranslation.MaterialProperty_Ausbaulast)
				{
					prp.ReadOnly = true;
				}
			}
		}

		/// <summary>
		/// Liefert die Instanz eines Controls zum Anzeigen und Editieren der Materialparameter.
		/// Um im abgeleiteten Material ein eigenes EditControl anzuzeigen, muss diese Methode in der abgeleiteten Klasse überschrieben werden.
		/// </summary>
		/// <returns></returns>
		public override Material_EditControl GetEditControl(Norm usedNorm)
		{
			return new MaterialLicencedMasonryDIN_EN_EditControl(this, usedNorm);
		}

		/// <summary>
		/// Erstellt eine neue, vom Material abgeleitete Instanz
		/// </summary>
		/// <param name="id">Eindeutiger Index des Materials</param>
		/// <param name="name">Name des Materials</param>
		/// <returns></returns>
		public override Material CreateNewInstance(int id, string name)
		{
			return new MaterialLicencedMasonryDIN_EN(id, name);
		}

		/// <summary>
		/// Liefert Parameter für statische Kopfzeile im Ausdruck.
		/// </summary>
		/// <returns></returns>
		public override List<ReportColumnParams> GetReportColumnParams()
		{
			//f_k,	f_vk0, l_ol/h_u, h_u, l_u, f_bt

			List<ReportColumnParams> RepCols = new List<ReportColumnParams>();

			// Steinfestigkeitsklasse
			ReportColumnParams rcp = new ReportColumnParams(Text_MINEA_Basics.rcp_SFK, string.Empty, "r", string.Empty, 150);
			// The columns are strength class, butt joints, f_k, f_vk0, l_ol/h_u, h_u, l_u,
			// f_bt,cal and φ_∞, nine in total. Both branches of GetReportValues return nine values
			// in this order.
			RepCols.Add(rcp);

			// Stossfugenvermörtelung
			rcp = new ReportColumnParams(Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, string.Empty, "c", string.Empty, 220);
			RepCols.Add(rcp);

			// f_k
			rcp = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", "f2", 150);
			RepCols.Add(rcp);

			// f_vk0
			rcp = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", "f2", 150);
			RepCols.Add(rcp);

			// l_ol/h_u
			rcp = new ReportColumnParams("l{_ol_}/h{_u_}", "[-]", "r", "f2", 150);
			RepCols.Add(rcp);
			
			// h_u
			rcp = new ReportColumnParams("h{_u_}", "[mm]", "r", "f2", 150);
			RepCols.Add(rcp);
			
			// l_u
			rcp = new ReportColumnParams("l{_u_}", "[mm]", "r", "f2", 150);
			RepCols.Add(rcp);

			// f_bt
			rcp = new ReportColumnParams("f{_bt,cal_}", "[N/mm²]", "r", "f2", 150);
			RepCols.Add(rcp);

			// Endkriechwert
			rcp = new ReportColumnParams("φ{_∞_}", "[-]", "r", "f2", 150);
			RepCols.Add(rcp);

			return RepCols;
		}

		/// <summary>
		/// Liefert Parameter für den Ausdruck.
		/// </summary>
		/// <returns></returns>
		public override List<object> GetReportValues()
		{
			// Both branches return nine entries so the rows stay aligned with the nine report
			// columns. Only element masonry reports the overlap ratio and element dimensions.
			if (ElementMasonry)
			{
				return new List<object>()
				{
					Stonestrength,
					ButtJointMortared ? Text_Common.text_yes_big : Text_Common.text_no_big,
					this[Text_NoTranslation.MaterialProperty_Druckfestigkeit],
					this[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit],

					// l_ol/h_u
					this[Text_NoTranslation.MaterialProperty_Ueberbindemass],

					// h_u
					this[Text_NoTranslation.MaterialProperty_Elementhoehe],
					// l_u
					this[Text_NoTranslation.MaterialProperty_Elementlaenge],

					// f_bt,cal
					this[Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit],
					// φ_∞
					this[Text_NoTranslation.MaterialProperty_Endkriechwert]
				};
			}
			else
			{
				// For non-element masonry the three element columns are filled with the string "-"
				// instead of property values, so this list mixes numbers and strings.
				return new List<object>()
				{
					Stonestrength,
					ButtJointMortared ? Text_Common.text_yes_big : Text_Common.text_no_big,
					this[Text_NoTranslation.MaterialProperty_Druckfestigkeit],
					this[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit],

					// l_ol/h_u
					"-",

					// h_u
					"-",
					// l_u
					"-",

					// f_bt,cal
					this[Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit],
					// φ_∞
					this[Text_NoTranslation.MaterialProperty_Endkriechwert]
				};
			}

		}

		#endregion Serielle Methoden

		#region Properties

		/// <summary>
		/// Bauart
		/// </summary>
		public override string BrickType { get => _licenseName; set => _licenseName = value; }

		/// <summary>
		/// Handelsname des Zulassungsproduktes
		/// </summary>
		public string LicenseName { get => _licenseName;  set => _licenseName = value; }

		/// <summary>
		/// Kodierte Datensatznummer aus Lizenzdateien
		/// </summary>
		public int LicenseNumberIndex { get => _licenseNumberIndex ; set => _licenseNumberIndex = value; }

		/// <summary>
		/// Mörtelgruppe
		/// </summary>
		public override string Mortar
		{
			// Returns the enum member name, or an empty string when the group is none.
			get
			{
				if (_mortar != Masonry_Definitions.MortarGroup.none)
				{
					return _mortar.ToString();
				}

				return string.Empty;
			}
			// An empty string sets none. Any other value goes to Enum.Parse, which throws for an
			// unknown name and for null. The parsed group also becomes part of
			// InternalMaterialName.
			set
			{
				if (value != string.Empty)
				{
					_mortar = (Masonry_Definitions.MortarGroup)Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);
				}
				else
				{
					_mortar = Masonry_Definitions.MortarGroup.none;
				}
			}
		}
		/// <summary>
		/// Writes the same field as Mortar without string parsing.
		/// </summary>
		public Masonry_Definitions.MortarGroup MortarVal { get => _mortar ; set => _mortar = value; }
		
		/// <summary>
		/// Stossfugenabminderung wird durchgeführt ?
		/// </summary>
		public bool AmountOfOffsetReduced { get => _amountOfOffsetReduced; set => _amountOfOffsetReduced = value; }

		/// <summary>
		/// (optional) Zulassungsgruppe, wenn Zulassungen aufgeteilt wurden.
		/// </summary>
		public string LicenceGroup { get => _licenceGroup ; set => _licenceGroup = value; }

		/// <summary>
		/// Materialname im Filesystem
		/// </summary>
		public override string InternalMaterialName { get => BrickType + " " + Mortar; }

		/// <summary>
		/// Bauart bestimmt aus allen Syntaxarten
		/// </summary>
		public Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 BrickType_v2 { get => LicencedMasonry_Data.Get_BrickType(_licenceGroup, _licenseName, 2); }
		#endregion Properties
	}
}
