/*
 * Models a licensed masonry product whose properties are adapted for permissible-stress values. It
 * keeps licence data (trade name, record index, mortar group, a reduction flag and licence group)
 * alongside the inherited masonry data. InitProperties first renames, relabels and hides entries
 * of the inherited property list, then marks the resulting set read-only. The report methods then
 * read values back by those new names. The column list and the value list must stay aligned
 * position by position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using ZALRINIX.Properties;

namespace ZALRINIX
{
	/// <summary>
	/// Klasse spezifische Eigenschaften für Eingabedialog in Zulassungen nach 1053-1
	/// </summary>
	public class MaterialLicencedMasonry1053_1 : MaterialCommonMasonry
	{
		#region Private Felder
		/// <summary>
		/// Backs both BrickType and LicenseName, so writing either property changes the value the
		/// other returns.
		/// </summary>
		protected string _licenseName;
		/// <summary>
		/// Every constructor sets this to 0 except the copy constructor, which carries over the
		/// source's value.
		/// </summary>
		protected int _licenseNumberIndex;

		/// <summary>
		/// The value none stands for no mortar group, and the Mortar property turns it into an
		/// empty string.
		/// </summary>
		protected Masonry_Definitions.MortarGroup _mortar;
		protected bool _amountOfOffsetReduced;
		protected string _licenceGroup;
		#endregion Private Felder

		#region Konstruktoren
		public MaterialLicencedMasonry1053_1()
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}
		public MaterialLicencedMasonry1053_1(int id) : base(id)
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		public MaterialLicencedMasonry1053_1(int id, string name) : base(id, name)
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		/// <summary>
		/// The base(id, name) call runs first, so the stone strength and butt-joint values assigned
		/// here replace whatever that base constructor put in the inherited fields.
		/// </summary>
		public MaterialLicencedMasonry1053_1(int id, string name, string licenceGroup, string licenseName, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool amountOfOffsetReduced, bool buttJointMortared) : base(id,name)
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
		/// Converts from any wall material: the base copies its share, and the licence fields start
		/// at their defaults because a general MaterialWall has none of them.
		/// </summary>
		public MaterialLicencedMasonry1053_1(MaterialWall orig):base(orig)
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
		public MaterialLicencedMasonry1053_1(MaterialLicencedMasonry1053_1 orig) : base(orig)
		{
			// For a null source the licence fields fall back to the same values as the
			// parameterless constructor, so no field is left unset.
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

			// This is assigned after both branches, so the pattern name is the licensed one even
			// when the base constructor copied another one from orig.
			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}
		#endregion Konstruktoren

		#region serielle Eigenschaften / Methoden

		protected override void InitProperties()
		{
			// The loops below only edit entries already in _properties, so the base call must come
			// first.
			base.InitProperties();
			
			foreach (MTypeProperty prp in _properties)
			{
				// This branch changes prp.Name itself, not just the label. That is why the second
				// loop and GetReportValues must look up the new names Zul_Druckspannung and
				// Zul_Biegezugspannung instead of the originals.
				if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == prp.Name)
				{
					prp.Description = Text_Common.MaterialProperty_Zul_Druckspannung; // benötigt ! für DIN4103
					prp.Name = Text_NoTranslation.MaterialProperty_Zul_Druckspannung; // benötigt ! für DIN4103
					prp.ShortName = "σ_o";
				}
				else if (Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prp.Name)
				{
					prp.ShortName = "σ_oHS";
				}
				else if (Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == prp.Name)
				{
					prp.Description = Text_Common.MaterialProperty_Zul_Biegezugspannung; // benötigt ! für DIN4103
					prp.Name = Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung; // benötigt ! für DIN4103
					prp.ShortName = "σ_Z";
				}
				else if (Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prp.Name)
				{
					prp.ShortName = "β_RZ";
				}
				else if (Text_NoTranslation.MaterialProperty_Endkriechzahl == prp.Name)
				{
					// The creep entry stays in the list and is only hidden; the second loop also
					// makes it read-only.
					prp.Visible = false;
				}
			}
			
			// This loop must run after the renaming loop, because it matches the renamed entries
			// by their new names.
			foreach (MTypeProperty prp in _properties)
			{
				if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prp.Name ||
					Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prp.Name ||
					Text_NoTranslation.MaterialProperty_Rohdichte == prp.Name ||
					Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prp.Name ||
					Text_NoTranslation.MaterialProperty_Zul_Druckspannung == prp.Name ||
					Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prp.Name ||
					Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung == prp.Name ||
					Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prp.Name ||
					Text_NoTranslation.MaterialProperty_Endkriechzahl == prp.Name)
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
			return new MaterialLicencedMasonry1053_1_EditControl(this, usedNorm);
		}

		/// <summary>
		/// Erstellt eine neue, vom Material abgeleitete Instanz
		/// </summary>
		/// <param name="id">Eindeutiger Index des Materials</param>
		/// <param name="name">Name des Materials</param>
		/// <returns></returns>
		public override Material CreateNewInstance(int id, string name)
		{
			return new MaterialLicencedMasonry1053_1(id, name);
		}

		/// <summary>
		/// Liefert Parameter für statische Kopfzeile im Ausdruck.
		/// </summary>
		/// <returns></returns>
		public override List<ReportColumnParams> GetReportColumnParams()
		{
			// The columns are strength class, butt-joint mortared, σ_o, σ_oHS and β_RZ.
			// GetReportValues returns its entries in this same order, so adding or moving a column
			// needs the matching change there.
			List<ReportColumnParams> RepCols = new List<ReportColumnParams>(6);

			// Steinfestigkeitsklasse
			ReportColumnParams rcp = new ReportColumnParams(Text_MINEA_Basics.rcp_SFK, string.Empty, "r", string.Empty, 255);
			RepCols.Add(rcp);

			// Stossfugenvermörtelung
			rcp = new ReportColumnParams(Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, string.Empty, "c", string.Empty, 400);
			RepCols.Add(rcp);

			// σ_o
			rcp = new ReportColumnParams("σ{_o_}", "[N/mm²]", "r", string.Empty, 255);
			RepCols.Add(rcp);

			// σ_oHS
			rcp = new ReportColumnParams("σ{_oHS_}", "[N/mm²]", "r", string.Empty, 255);
			RepCols.Add(rcp);

			// β_RZ
			rcp = new ReportColumnParams("β{_RZ_}", "[N/mm²]", "r", string.Empty, 255);
			RepCols.Add(rcp);

			return RepCols;
		}

		/// <summary>
		/// Liefert Parameter für den Ausdruck.
		/// </summary>
		/// <returns></returns>
		public override List<object> GetReportValues()
		{
			// The values line up with GetReportColumnParams by position. The butt-joint flag
			// becomes a yes/no text. The first indexer lookup uses the renamed compressive-stress
			// name, which only exists after InitProperties has run.
			return new List<object>()
			{
				Stonestrength,
				ButtJointMortared ? Text_Common.text_yes_big : Text_Common.text_no_big,
				this[Text_NoTranslation.MaterialProperty_Zul_Druckspannung],
				this[Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit],
				this[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit],
			};
		}

		#endregion serielle Eigenschaften / Methoden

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
			// A set group returns its enum member name, for example MortarGroup.none returns an
			// empty string instead of "none".
			get
			{
				if (_mortar != Masonry_Definitions.MortarGroup.none)
				{
					return _mortar.ToString();
				}

				return string.Empty;
			}
			set
			{
				// An empty string maps to none. Any other value goes to Enum.Parse, which is
				// case-sensitive and throws for a name not in the enum. A null value is not equal
				// to the empty string, so it also reaches Enum.Parse and throws
				// ArgumentNullException.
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
		/// Reads and writes the same field as Mortar but skips the string conversion, so it never
		/// throws.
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

		#endregion Properties
	}
}
