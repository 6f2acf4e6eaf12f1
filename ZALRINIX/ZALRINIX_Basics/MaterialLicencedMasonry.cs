using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;

using ZALRINIX.Properties;

namespace ZALRINIX
{
	/// <summary>
	/// Klasse spezifische Eigenschaften für Eingabedialog
	/// </summary>
	public class MaterialLicencedMasonry : MaterialCommonMasonry
	{
		#region Private Felder
		/// <summary>
		/// Trade name of the approved product; BrickType and LicenseName both read and write this
		/// same field.
		/// </summary>
		protected string _licenseName;
		protected int _licenseNumberIndex;

		/// <summary>
		/// Holds none until a mortar group is assigned; the Mortar property maps none to an empty
		/// string.
		/// </summary>
		protected Masonry_Definitions.MortarGroup _mortar;
		protected bool _amountOfOffsetReduced;
		protected string _licenceGroup;
		#endregion Private Felder

		#region Konstruktoren
		public MaterialLicencedMasonry()
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			// Every constructor sets this pattern name last, so it replaces whatever the base
			// constructor assigned.
			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}
		public MaterialLicencedMasonry(int id) : base(id)
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		public MaterialLicencedMasonry(int id, string name) : base(id, name)
		{
			_licenseName = string.Empty;
			_licenseNumberIndex = 0;

			_mortar = Masonry_Definitions.MortarGroup.none;
			_amountOfOffsetReduced = false;

			_licenceGroup = string.Empty;

			_matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt; //"licensed masonry";
		}

		/// <summary>
		/// Full constructor for a product from the approval data; the licence number index still
		/// starts at 0 and must be set afterwards.
		/// </summary>
		public MaterialLicencedMasonry(int id, string name, string licenceGroup, string licenseName, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool amountOfOffsetReduced, bool buttJointMortared) : base(id,name)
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
		/// Converts another wall material: only the base data is taken over, and the licence fields
		/// start empty.
		/// </summary>
		public MaterialLicencedMasonry(MaterialWall orig):base(orig)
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
		public MaterialLicencedMasonry(MaterialLicencedMasonry orig) : base(orig)
		{
			// A null source yields the same empty licence fields as the parameterless constructor
			// instead of throwing.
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
		#endregion Konstruktoren

		#region serielle Eigenschaften / Methoden

		/// <summary>
		/// The base class builds the property list first, so the read-only marks below can only be
		/// applied after that call.
		/// </summary>
		protected override void InitProperties()
		{
			base.InitProperties();
			
			foreach (MTypeProperty prp in _properties)
			{
				// These values come from the approval and are matched by their untranslated names,
				// so renaming one in the base list would leave it editable.
				if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prp.Name ||
					Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prp.Name ||
					Text_NoTranslation.MaterialProperty_Rohdichte == prp.Name ||
					Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prp.Name ||
					Text_NoTranslation.MaterialProperty_Druckfestigkeit == prp.Name ||
					Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prp.Name ||
					Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == prp.Name ||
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
		/// <returns>Edit-Control für Material</returns>
		public override Material_EditControl GetEditControl(Norm usedNorm)
		{
			return new MaterialLicencedMasonry_EditControl(this, usedNorm);
		}

		/// <summary>
		/// Erstellt eine neue, vom Material abgeleitete Instanz
		/// </summary>
		/// <param name="id">Eindeutiger Index des Materials</param>
		/// <param name="name">Name des Materials</param>
		/// <returns>Referenz auf das angelegte Objekt</returns>
		public override Material CreateNewInstance(int id, string name)
		{
			return new MaterialLicencedMasonry(id, name);
		}

		/// <summary>
		/// Liefert Parameter für statische Kopfzeile im Ausdruck.
		/// </summary>
		/// <returns></returns>
		public override List<ReportColumnParams> GetReportColumnParams()
		{
			// Uses the base report columns unchanged; GetReportValues must keep the same order and
			// count.
			return base.GetReportColumnParams(); ;
		}

		/// <summary>
		/// Liefert Parameter für den Ausdruck.
		/// </summary>
		/// <returns></returns>
		public override List<object> GetReportValues()
		{
			return base.GetReportValues(); ;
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
				if (value != string.Empty)
				{
					// Enum.Parse is case-sensitive here, so the text must match a MortarGroup
					// member name exactly; other text throws, and null is not caught by the empty
					// check.
					_mortar = (Masonry_Definitions.MortarGroup)Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);
				}
				else
				{
					_mortar = Masonry_Definitions.MortarGroup.none;
				}
			}
		}
		/// <summary>
		/// Typed access to the same field that Mortar converts to and from text.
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
