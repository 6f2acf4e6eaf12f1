/*
 * Holds a building's seismic input for design after DIN EN 1998 and DIN 4149: site and address
 * data, regularity flags, soil and significance data, behaviour factors and an optional user
 * spectrum, all kept in protected fields behind plain get/set properties. Save and Load let
 * Building handle its own part of the stream first, then append or read a versioned block made of
 * the four regularity flags and the spectrum data that SaveSpectData and LoadSpectData write and
 * read in one fixed order per layout. GetSpectX and GetSpectY turn the chosen SpectType into a
 * list of chart points, either by scaling the user spectrum or by passing the inputs to the DIN EN
 * or DIN 4149 spectrum routines. The plausibility checks merge Building's results with checks of
 * zone, soil, behaviour factors, use type and slab bracing, and append each message to one shared
 * string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using ZALRINIX.Properties;
using DevExpress.XtraCharts;

namespace ZALRINIX
{
    /// <summary>
    /// Basisklasse für Gebäude nach DIN EN 1998
    /// </summary>
    /// 
    public class BuildingDIN_EN_1998_base : Building
    {
        /* DIN Fachwerte */
        #region Zonenkarte und weitere Konstruktionsvorschriften
        protected bool _regularHorizontal = true;
        protected bool _regularCompact = true;
        protected bool _regularDistribute = true;
        protected bool _regularConstantMass = true;
        /// <summary>
        /// Location strings; both constructors set them to empty strings. Save writes them with
        /// BinaryWriter.Write(string), which throws on null, so they must not be null when a
        /// building is saved.
        /// </summary>
        protected string _state;
        protected string _district;
        protected string _township;
        protected string _boundary;
        /// <summary>
        /// Exposed as Tc_Custom and written as the last value of both spectrum layouts. The DIN EN
        /// branch of GetSpectX/GetSpectY does not read it; it takes its corner periods from the
        /// underground table.
        /// </summary>
        protected double _Tc = 1.0;
        /// <summary>
        /// Exposed as Alpha_Custom and starts at one third.
        /// </summary>
        protected double _alpha = 1.0 / 3.0;
        /// <summary>
        /// Row of the DIN EN underground table used by GetSpectX and GetSpectY; the start value -1
        /// means no row is chosen, and while it is negative both methods return an empty list.
        /// </summary>
        protected int _ugIndex = -1;
        /// <summary>
        /// Coordinates as text, plus town and street; they start empty and both spectrum layouts
        /// save them.
        /// </summary>
        protected string _longVal = "";
        protected string _latVal = "";
        protected string _town = "";
        protected string _street = "";
        #endregion

        #region Untergrundtyp und Bauwerksbedeutung

        /// <summary>
        /// Picks the soil factor column in GetSpectX/GetSpectY and is also passed on to the DIN EN
        /// spectrum routine.
        /// </summary>
        protected double _sapr;
        /// <summary>
        /// DIN EN soil classes; '\0' means not chosen, which CheckEqZone reports as a severe flaw
        /// when no user spectrum is stored.
        /// </summary>
        protected char _subSoilClass;
        protected char _bedrockClass;
        protected int _significanceCategory;
        /// <summary>
        /// Multiplies every ordinate of a user spectrum and is passed to both spectrum routines; it
        /// starts at 0.0.
        /// </summary>
        protected double _significanceFactor;
        /// <summary>
        /// 0, the constructor value, is the unset state that MultiFPMode_isPlausible rejects.
        /// </summary>
        protected int _useType;
        protected double _viscousDamping;

        #endregion

        #region Bemessungsspektrum nach DIN EN 1998

        /// <summary>
        /// Behaviour factors for the two horizontal directions: GetSpectX uses the x value and
        /// GetSpectY the y value, and CheckEqZone rejects 0.0 in either.
        /// </summary>
        protected double _factor_q_x;
        protected double _factor_q_y;
        protected bool _spectrum_expandedPlateau;
        /// <summary>
        /// User spectrum as period/value points; only Values[0] of each point is saved or used.
        /// null means no user spectrum is set.
        /// </summary>
        protected List<SeriesPoint> _customSpectrum;
        /// <summary>
        /// Selects which branch of GetSpectX/GetSpectY builds the spectrum; it is not set by the
        /// constructors.
        /// </summary>
        protected SpectType _spectType;
        /// <summary>
        /// Written and read only in the second spectrum layout.
        /// </summary>
        protected bool _forceEq;

        #endregion

        #region Bemessungsspektrum nach DIN 4149

        /// <summary>
        /// DIN 4149 inputs, kept apart from the DIN EN ones; the spectrum methods use them only
        /// when SpectrumType is Din4149. EQZone is also checked by CheckEqZone for every spectrum
        /// type.
        /// </summary>
        protected int _eqZone;
        protected char _subSoilClass4149;
        protected char _bedrockClass4149;
        protected double _factor_q_x4149;
        protected double _factor_q_y4149;
        protected bool _spectrum_expandedPlateau4149;
        protected double _viscousDamping4149;

        #endregion

        /// <summary>
        /// Written at the start of this class's block by Save; Load reads versions 1, 2 and 3 and
        /// rejects any other.
        /// </summary>
        protected static readonly int dinENFileVersion = 3;

        /// <summary>
        /// Konstruktoren
        /// </summary>
        #region Konstruktoren

        public BuildingDIN_EN_1998_base() : base("DINEN1998_base")
        {
            // Same defaults as the other constructor: empty location strings, unset soil classes,
            // factor and use type 0, damping 0.05, behaviour factors 1.5 and no user spectrum. The
            // two bodies are kept alike, so a change to one belongs in both.
            _state = string.Empty;
            _district = string.Empty;
            _township = string.Empty;
            _boundary = string.Empty;

            _subSoilClass = '\0';
            _bedrockClass = '\0';
            _significanceCategory = 0;
            _significanceFactor = 0.0;
            _useType = 0;
            _viscousDamping = 0.05;

            _factor_q_x = _factor_q_y = 1.5;
            _spectrum_expandedPlateau = false;
            _customSpectrum = null;

            _eqZone = 0;
            _subSoilClass4149 = '\0';
            _bedrockClass4149 = '\0';
            _factor_q_x4149 = _factor_q_y4149 = 1.5;
            _viscousDamping4149 = 0.05;
            _spectrum_expandedPlateau4149 = false;
        }

        /// <summary>
        /// Lets a subclass pass its own type name to Building; the defaults below match the
        /// parameterless constructor.
        /// </summary>
        public BuildingDIN_EN_1998_base(string t) : base(t)
        {
            _state = string.Empty;
            _district = string.Empty;
            _township = string.Empty;
            _boundary = string.Empty;

            _subSoilClass = '\0';
            _bedrockClass = '\0';
            _significanceCategory = 0;
            _significanceFactor = 0.0;
            _useType = 0;
            _viscousDamping = 0.05;

            _factor_q_x = _factor_q_y = 1.5;
            _spectrum_expandedPlateau = false;
            _customSpectrum = null;

            _eqZone = 0;
            _subSoilClass4149 = '\0';
            _bedrockClass4149 = '\0';
            _factor_q_x4149 = _factor_q_y4149 = 1.5;
            _viscousDamping4149 = 0.05;
            _spectrum_expandedPlateau4149 = false;
        }

        #endregion

        /// <summary>
        /// Properties
        /// </summary>
        #region Properties
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string District
        {
            get { return _district; }
            set { _district = value; }
        }

        public string Township
        {
            get { return _township; }
            set { _township = value; }
        }

        public string Boundary
        {
            get { return _boundary; }
            set { _boundary = value; }
        }

        public char SubSoilClass
        {
            get { return _subSoilClass; }
            set { _subSoilClass = value; }
        }

        public char BedrockClass
        {
            get { return _bedrockClass; }
            set { _bedrockClass = value; }
        }

        public int SignificanceCategory
        {
            get { return _significanceCategory; }
            set { _significanceCategory = value; }
        }

        public double SignificanceFactor
        {
            get { return _significanceFactor; }
            set { _significanceFactor = value; }
        }

        public int UseType
        {
            get { return _useType; }
            set { _useType = value; }
        }

        public double ViscousDamping
        {
            get { return _viscousDamping; }
            set { _viscousDamping = value; }
        }

        public double Factor_q_x
        {
            get { return _factor_q_x; }
            set { _factor_q_x = value; }
        }

        public double Factor_q_y
        {
            get { return _factor_q_y; }
            set { _factor_q_y = value; }
        }

        public bool Spectrum_expandedPlateau
        {
            get { return _spectrum_expandedPlateau; }
            set { _spectrum_expandedPlateau = value; }
        }

        /// <summary>
        /// Returns and stores the list itself, not a copy, so a caller that edits the returned list
        /// edits this building's spectrum.
        /// </summary>
        public List<SeriesPoint> CustomSpectrum
        {
            get { return _customSpectrum; }
            set { _customSpectrum = value; }
        }

        public bool RegularHorizontal
        {
            get { return _regularHorizontal; }
            set { _regularHorizontal = value; }
        }

        public bool RegularCompact
        {
            get { return _regularCompact; }
            set { _regularCompact = value; }
        }

        public bool RegularDistribute
        {
            get { return _regularDistribute; }
            set { _regularDistribute = value; }
        }

        public bool RegularConstantMass
        {
            get { return _regularConstantMass; }
            set { _regularConstantMass = value; }
        }

        public double Tc_Custom
        {
            get { return _Tc; }
            set { _Tc = value; }
        }

        public double Alpha_Custom
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        public int UgIndex
        {
            get { return _ugIndex; }
            set { _ugIndex = value; }
        }

        public string LongVal
        {
            get { return _longVal; }
            set { _longVal = value; }
        }

        public string LatVal
        {
            get { return _latVal; }
            set { _latVal = value; }
        }

        public string Town
        {
            get { return _town; }
            set { _town = value; }
        }

        public string Street
        {
            get { return _street; }
            set { _street = value; }
        }

        public double Sapr
        {
            get { return _sapr; }
            set { _sapr = value; }
        }

        public bool ForceEq
        {
            get { return _forceEq; }
            set { _forceEq = value; }
        }

        /// <summary>
        /// Not set by the constructors, so it starts at the default value of SpectType.
        /// </summary>
        public SpectType SpectrumType
        {
            get { return _spectType; }
            set { _spectType = value; }
        }

        public int EQZone
        {
            get { return _eqZone; }
            set { _eqZone = value; }
        }

        public char SubSoilClass4149
        {
            get { return _subSoilClass4149; }
            set { _subSoilClass4149 = value; }
        }

        public char BedrockClass4149
        {
            get { return _bedrockClass4149; }
            set { _bedrockClass4149 = value; }
        }

        public double ViscousDamping4149
        {
            get { return _viscousDamping4149; }
            set { _viscousDamping4149 = value; }
        }

        public double Factor_q_x4149
        {
            get { return _factor_q_x4149; }
            set { _factor_q_x4149 = value; }
        }

        public double Factor_q_y4149
        {
            get { return _factor_q_y4149; }
            set { _factor_q_y4149 = value; }
        }

        public bool Spectrum_expandedPlateau4149
        {
            get { return _spectrum_expandedPlateau4149; }
            set { _spectrum_expandedPlateau4149 = value; }
        }
        #endregion

        /// <summary>
        /// Methods
        /// </summary>
        #region Methoden
        /// <summary>
        /// Import von norm-spezifischen Parametern von Building orig
        /// </summary>
        public override void importNormParts(Building orig, Norm norm)
        {
            // The cast throws when orig is not a BuildingDIN_EN_1998_base; since it comes before
            // any assignment, the empty catch then leaves every field unchanged.
            try
            {
                BuildingDIN_EN_1998_base origBD = (BuildingDIN_EN_1998_base)orig;

                // Copies location, zone, soil, significance, use type, damping, behaviour factors
                // and the plateau flag. The regularity flags, spectrum type, Tc, alpha,
                // coordinates, address and the DIN 4149 soil, factor, damping and plateau fields
                // keep this object's own values.
                _state = origBD._state;
                _district = origBD._district;
                _township = origBD._township;
                _boundary = origBD._boundary;
                _eqZone = origBD._eqZone;


                _subSoilClass = origBD._subSoilClass;
                _bedrockClass = origBD._bedrockClass;
                _significanceCategory = origBD._significanceCategory;
                _significanceFactor = origBD._significanceFactor;
                _useType = origBD._useType;
                _viscousDamping = origBD._viscousDamping;

                _factor_q_x = origBD._factor_q_x;
                _factor_q_y = origBD._factor_q_y;
                _spectrum_expandedPlateau = origBD._spectrum_expandedPlateau;
                // The user spectrum is taken over only when the target norm is a
                // DIN_EN_1998_basics with CanCustomSpectrum set; otherwise it is cleared. The list
                // reference is assigned, so both buildings then share the same list.
                if(norm is DIN_EN_1998_basics && ((DIN_EN_1998_basics)norm).CanCustomSpectrum)
                    _customSpectrum = origBD._customSpectrum;
                else
                    _customSpectrum = null;
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Butze die Methode load der Basisklasse damit man nicht in Unterklassen tiefer schachteln muss
        /// </summary>
        protected bool baseLoad(FileStream inStream)
        {
            // Reads only Building's part and leaves the stream right after it, so a subclass that
            // calls this instead of Load must handle the data behind that point itself.
            return base.Load(inStream);
        }

        /// <summary>
        /// Butze die Methode save der Basisklasse damit man nicht in Unterklassen tiefer schachteln muss
        /// </summary>
        protected bool baseSave(FileStream outStream, int bdFileVersion)
        {
            // Writes only Building's part; this class's block is not written, so a subclass that
            // calls this must write its own data after it.
            return base.Save(outStream, bdFileVersion);
        }

        protected bool SaveSpectData(BinaryWriter bw, int spectTypeVersion)
        {
            try
            {
                // Layouts 1 and 2 write the same fields in the same order, except that layout 2
                // adds _forceEq after the DIN EN plateau flag. LoadSpectData must read them in
                // exactly this order, since the stream holds no field markers. Any other layout
                // number writes nothing and still returns true.
                if(spectTypeVersion == 1)
                {
                    bw.Write((int)_spectType);
                    bw.Write(State);
                    bw.Write(District);
                    bw.Write(Township);
                    bw.Write(Boundary);
                    // A char is written through the writer's encoding, so it has to be read back
                    // with the same encoding; Save and Load both use Unicode.
                    bw.Write(SubSoilClass);
                    bw.Write(BedrockClass);
                    bw.Write(SignificanceCategory);
                    bw.Write(SignificanceFactor);
                    bw.Write(UseType);
                    bw.Write(ViscousDamping);
                    bw.Write(_factor_q_x);
                    bw.Write(_factor_q_y);
                    bw.Write(_longVal);
                    bw.Write(_latVal);
                    bw.Write(_ugIndex);
                    bw.Write(_sapr);
                    bw.Write(_town);
                    bw.Write(_street);
                    bw.Write(_spectrum_expandedPlateau);
                    bw.Write(EQZone);
                    bw.Write(SubSoilClass4149);
                    bw.Write(BedrockClass4149);
                    bw.Write(_factor_q_x4149);
                    bw.Write(_factor_q_y4149);
                    bw.Write(ViscousDamping4149);
                    bw.Write(_spectrum_expandedPlateau4149);
                    // The user spectrum is stored as a presence flag, then a count and x/y pairs.
                    // Example: points (0.1, 2.0) and (0.5, 3.0) give true, 2, 0.1, 2.0, 0.5, 3.0;
                    // without a spectrum only false is written.
                    if (_customSpectrum == null)
                    {
                        bw.Write(false);
                    }
                    else
                    {
                        bw.Write(true);
                        bw.Write(_customSpectrum.Count);
                        foreach (var val in _customSpectrum)
                        {
                            bw.Write(val.NumericalArgument);
                            bw.Write(val.Values[0]);
                        }
                    }
                    // Tc closes layout 1.
                    bw.Write(_Tc);
                }
                else if(spectTypeVersion == 2)
                {
                    bw.Write((int)_spectType);
                    bw.Write(State);
                    bw.Write(District);
                    bw.Write(Township);
                    bw.Write(Boundary);
                    bw.Write(SubSoilClass);
                    bw.Write(BedrockClass);
                    bw.Write(SignificanceCategory);
                    bw.Write(SignificanceFactor);
                    bw.Write(UseType);
                    bw.Write(ViscousDamping);
                    bw.Write(_factor_q_x);
                    bw.Write(_factor_q_y);
                    bw.Write(_longVal);
                    bw.Write(_latVal);
                    bw.Write(_ugIndex);
                    bw.Write(_sapr);
                    bw.Write(_town);
                    bw.Write(_street);
                    bw.Write(_spectrum_expandedPlateau);
                    // The only field layout 1 does not hold.
                    bw.Write(_forceEq);
                    bw.Write(EQZone);
                    bw.Write(SubSoilClass4149);
                    bw.Write(BedrockClass4149);
                    bw.Write(_factor_q_x4149);
                    bw.Write(_factor_q_y4149);
                    bw.Write(ViscousDamping4149);
                    bw.Write(_spectrum_expandedPlateau4149);
                    if (_customSpectrum == null)
                    {
                        bw.Write(false);
                    }
                    else
                    {
                        bw.Write(true);
                        bw.Write(_customSpectrum.Count);
                        foreach (var val in _customSpectrum)
                        {
                            bw.Write(val.NumericalArgument);
                            bw.Write(val.Values[0]);
                        }
                    }
                    // Tc closes layout 2 as well.
                    bw.Write(_Tc);
                }

                return true;
            }
            catch (Exception)
            {
                // Any write error, such as a null string, gives false; whatever was written before
                // it stays in the stream.
                return false;
            }
        }

        protected bool LoadSpectData(BinaryReader br, int spectTypeVersion)
        {
            try
            {
                // Mirror of SaveSpectData: each read must match the write at the same position, or
                // every later field is read from the wrong bytes.
                if(spectTypeVersion == 1)
                {
                    // The integer is cast without a range check; a value matching no SpectType
                    // member falls to the last else of GetSpectX/GetSpectY and yields an empty
                    // list.
                    _spectType = (SpectType)br.ReadInt32();
                    State = br.ReadString();
                    District = br.ReadString();
                    Township = br.ReadString();
                    Boundary = br.ReadString();
                    SubSoilClass = br.ReadChar();
                    BedrockClass = br.ReadChar();
                    SignificanceCategory = br.ReadInt32();
                    SignificanceFactor = br.ReadDouble();
                    UseType = br.ReadInt32();
                    ViscousDamping = br.ReadDouble();
                    _factor_q_x = br.ReadDouble();
                    _factor_q_y = br.ReadDouble();
                    _longVal = br.ReadString();
                    _latVal = br.ReadString();
                    _ugIndex = br.ReadInt32();
                    _sapr = br.ReadDouble();
                    _town = br.ReadString();
                    _street = br.ReadString();
                    _spectrum_expandedPlateau = br.ReadBoolean();
                    EQZone = br.ReadInt32();
                    SubSoilClass4149 = br.ReadChar();
                    BedrockClass4149 = br.ReadChar();
                    _factor_q_x4149 = br.ReadDouble();
                    _factor_q_y4149 = br.ReadDouble();
                    ViscousDamping4149 = br.ReadDouble();
                    _spectrum_expandedPlateau4149 = br.ReadBoolean();
                    // A false flag replaces any earlier user spectrum with null rather than
                    // keeping it.
                    if (br.ReadBoolean())
                    {
                        _customSpectrum = new List<SeriesPoint>();
                        // A count of 0 or below skips the loop and leaves an empty, non-null list.
                        int count = br.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            double x = br.ReadDouble();
                            double y = br.ReadDouble();
                            _customSpectrum.Add(new SeriesPoint(x, y));
                        }
                    }
                    else
                        _customSpectrum = null;
                    _Tc = br.ReadDouble();
                }
                else if(spectTypeVersion == 2)
                {
                    _spectType = (SpectType)br.ReadInt32();
                    State = br.ReadString();
                    District = br.ReadString();
                    Township = br.ReadString();
                    Boundary = br.ReadString();
                    SubSoilClass = br.ReadChar();
                    BedrockClass = br.ReadChar();
                    SignificanceCategory = br.ReadInt32();
                    SignificanceFactor = br.ReadDouble();
                    UseType = br.ReadInt32();
                    ViscousDamping = br.ReadDouble();
                    _factor_q_x = br.ReadDouble();
                    _factor_q_y = br.ReadDouble();
                    _longVal = br.ReadString();
                    _latVal = br.ReadString();
                    _ugIndex = br.ReadInt32();
                    _sapr = br.ReadDouble();
                    _town = br.ReadString();
                    _street = br.ReadString();
                    _spectrum_expandedPlateau = br.ReadBoolean();
                    // Present only in layout 2; after a layout 1 read, _forceEq keeps whatever
                    // value it had.
                    _forceEq = br.ReadBoolean();
                    EQZone = br.ReadInt32();
                    SubSoilClass4149 = br.ReadChar();
                    BedrockClass4149 = br.ReadChar();
                    _factor_q_x4149 = br.ReadDouble();
                    _factor_q_y4149 = br.ReadDouble();
                    ViscousDamping4149 = br.ReadDouble();
                    _spectrum_expandedPlateau4149 = br.ReadBoolean();
                    if (br.ReadBoolean())
                    {
                        _customSpectrum = new List<SeriesPoint>();
                        int count = br.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            double x = br.ReadDouble();
                            double y = br.ReadDouble();
                            _customSpectrum.Add(new SeriesPoint(x, y));
                        }
                    }
                    else
                        _customSpectrum = null;
                    _Tc = br.ReadDouble();
                }

                return true;
            }
            catch (Exception)
            {
                // Truncated or malformed data gives false; fields assigned before the failure keep
                // their new values.
                return false;
            }
        }

        /// <summary>
        /// Speichern Methode überschreiben, damit hier die Daten für das Building gespeichert werden. 
        /// </summary>
        public override bool Save(FileStream outStream, int bdFileVersion)
        {
            // Building writes its part first; this class's block is appended only when that
            // succeeds.
            if(base.Save(outStream, bdFileVersion))
            {
                // On success the writer is left open, because closing a BinaryWriter also closes
                // outStream.
                BinaryWriter bw = new BinaryWriter(outStream, System.Text.Encoding.Unicode);
                try
                {
                    // For any other base version nothing is added here and the method still
                    // returns true.
                    if (bdFileVersion == Building.baseFileVersion) //falls Basisklasse gesamte Klasse enthält, dann muss Unterklasse selbst spefizifizieren
                    {
                        // Block layout: version 3, the four regularity flags, then spectrum layout
                        // 2, which is exactly what Load's version 3 branch reads.
                        bw.Write(dinENFileVersion);
                        bw.Write(_regularHorizontal);
                        bw.Write(_regularCompact);
                        bw.Write(_regularDistribute);
                        bw.Write(_regularConstantMass);
                        if (!SaveSpectData(bw, 2))
                            return false;
                    }

                    return true;

                }
                catch (Exception ex)
                {
                    if (bw != null)
                    {
                        bw.Close();
                    }
                    // Shows the exception text under the severe-error header before returning
                    // false.
                    XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Lademethode überschreiben
        /// </summary>
        public override bool Load(FileStream inStream)
        {
            int fileVersion = 0;

            // Created before base.Load so the catch block has a reader to close if the base call
            // throws.
            BinaryReader br = new BinaryReader(inStream, System.Text.Encoding.Unicode);
            try
            {
                if (base.Load(inStream))
                {
                    //Neuen Reader anlegen, denn in der Basisklasse kann schon ein Reader geöffnet worden sein, der aber erst am Ende (vor return true;) überhaupt ge closed wird.
                    br = new BinaryReader(inStream, System.Text.Encoding.Unicode);

                    // Version of this class's block as written by Save.
                    fileVersion = br.ReadInt32();

                    // Version 1 stores its fields inline in its own order and has no spectrum
                    // type; the type is derived from whether a user spectrum is present.
                    if (fileVersion == 1)
                    {
                        _regularHorizontal = br.ReadBoolean();
                        _regularCompact = br.ReadBoolean();
                        _regularDistribute = br.ReadBoolean();
                        _regularConstantMass = br.ReadBoolean();
                        
                        State = br.ReadString();
                        District = br.ReadString();
                        Township = br.ReadString();
                        Boundary = br.ReadString();

                        // In this layout EQZone comes right after the location strings, before the
                        // soil classes, unlike both spectrum layouts.
                        EQZone = br.ReadInt32();
                        SubSoilClass = br.ReadChar();
                        BedrockClass = br.ReadChar();
                        SignificanceCategory = br.ReadInt32();
                        SignificanceFactor = br.ReadDouble();
                        UseType = br.ReadInt32();
                        ViscousDamping = br.ReadDouble();

                        _spectrum_expandedPlateau = br.ReadBoolean();
                        // Example: flag true and count 2 give SpectType.Custom with two points;
                        // flag false gives SpectType.DinEn and no user spectrum.
                        if (br.ReadBoolean())
                        {
                            _spectType = SpectType.Custom;
                            _customSpectrum = new List<SeriesPoint>();
                            int count = br.ReadInt32();
                            for (int i = 0; i < count; i++)
                            {
                               double x = br.ReadDouble();
                                double y = br.ReadDouble();
                                _customSpectrum.Add(new SeriesPoint(x, y));
                            }
                        }
                        else
                        {
                            _spectType = SpectType.DinEn;
                            _customSpectrum = null;
                        }

                        // Fields version 1 does not hold, such as coordinates, address, behaviour
                        // factors, DIN 4149 classes and Tc, keep their current values.
                        return true;
                    }
                    else if (fileVersion == 2)
                    {
                        _regularHorizontal = br.ReadBoolean();
                        _regularCompact = br.ReadBoolean();
                        _regularDistribute = br.ReadBoolean();
                        _regularConstantMass = br.ReadBoolean();

                        // Version 2 is followed by spectrum layout 1; a failed read returns false
                        // without a message.
                        if (!LoadSpectData(br, 1))
                            return false;

                        return true;
                    }
                    else if (fileVersion == 3)
                    {
                        _regularHorizontal = br.ReadBoolean();
                        _regularCompact = br.ReadBoolean();
                        _regularDistribute = br.ReadBoolean();
                        _regularConstantMass = br.ReadBoolean();

                        // Version 3 is followed by spectrum layout 2, the layout Save writes.
                        if (!LoadSpectData(br, 2))
                            return false;

                        return true;
                    }
                    else
                    {
                        // Closing the reader also closes inStream before the unreadable-file
                        // notice is shown.
                        br.Close();
                        XtraMessageBox.Show(Text_Common.ErrorMsg_Building_File_Not_Readable, Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    // When Building's part fails, the reader is closed, which closes inStream as
                    // well.
                    if(br!=null)
                        br.Close();

                    return false;
                }
            }
            catch (Exception ex)
            {
                if (br != null)
                {
                    br.Close();
                }
                // Shows the exception text under the severe-error header; the stream is closed at
                // this point.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Einlesen Dauerhaft-Spektrum gemäß input.
        /// m/s², leere Liste bei Fehler (es gibt kein negatives Spektrum!)
        /// </summary>       
        public virtual List<SeriesPoint> GetSpectX()
        {
            try
            {
                // Custom branch: each point keeps its period and its value is multiplied by
                // SignificanceFactor, e.g. (0.5, 2.0) with factor 1.2 gives (0.5, 2.4). With the
                // constructor value 0.0 every ordinate comes out 0.
                if (SpectrumType == SpectType.Custom)
                {
                    // No stored user spectrum gives an empty list, not null.
                    if (CustomSpectrum == null)
                        return new List<SeriesPoint>();
                    else
                    {
                        List<SeriesPoint> s = new List<SeriesPoint>();
                        foreach (var d in CustomSpectrum)
                            s.Add(new SeriesPoint(d.NumericalArgument, new double[] { d.Values[0] * SignificanceFactor }));
                        return s;
                    }
                }
                else if (SpectrumType == SpectType.DinEn)
                {
                    // No underground row chosen yet, as with the start value -1.
                    if (UgIndex < 0)
                        return new List<SeriesPoint>();

                    double Tb = 0.0;
                    double Tc = 0.0;
                    double Td = 0.0;
                    double sg = 0.0;

                    // Corner periods come from the selected table row; Tc_Custom is not used in
                    // this branch.
                    ZenmeRia.UndergroundData ugd = ZenmeRia.NormSpectDIN_EN_2020.ugData[UgIndex];
                    Tb = ugd.Tb;
                    Tc = ugd.Tc;
                    Td = ugd.Td;

                    // Sapr picks the soil factor column: up to 1.0 gives S_06, above 1.0 up to 2.0
                    // gives S_10, above 2.0 gives S_20. Example: Sapr 1.5 gives S_10. A NaN Sapr
                    // matches none of the tests and sg stays 0.0.
                    if (Sapr <= 1.0)
                        sg = ugd.S_06;
                    else if (1.0 < Sapr && Sapr <= 2.0)
                        sg = ugd.S_10;
                    else if (Sapr > 2.0)
                        sg = ugd.S_20;

                    // The x behaviour factor and the DIN EN plateau flag are what make this the
                    // x-direction spectrum; the constant 4.0 is passed unchanged.
                    return ZenmeRia.NormSpectDIN_EN_2020.getDesignSpect(sg, Tb, Tc, Td, 4.0, Sapr, SignificanceFactor, Factor_q_x, Spectrum_expandedPlateau);
                }
                else if (SpectrumType == SpectType.Din4149)
                {
                    // Needs a zone of at least 0 and both DIN 4149 soil classes, else the list is
                    // empty; zone 0 passes this guard.
                    if (EQZone < 0 || SubSoilClass4149 == '\0' || BedrockClass4149 == '\0')
                        return new List<SeriesPoint>();

                    return ZenmeRia.NormSpectDIN_4149.getDesignSpect(EQZone, SubSoilClass4149, BedrockClass4149, SignificanceCategory, SignificanceFactor, Factor_q_x4149, Spectrum_expandedPlateau4149);
                }
                else
                    return new List<SeriesPoint>();
            }
            catch (Exception)
            {
                // Any exception, from the table lookup or a spectrum routine, also gives an empty
                // list, so an empty result does not tell an error from missing input.
                return new List<SeriesPoint>();
            }
        }

        /// <summary>
        /// Einlesen Dauerhaft-Spektrum gemäß input.
        /// m/s², leere Liste bei Fehler (es gibt kein negatives Spektrum!)
        /// </summary>
        public virtual List<SeriesPoint> GetSpectY()
        {
            try
            {
                // Same as GetSpectX except that the DIN EN branch uses Factor_q_y and the DIN 4149
                // branch Factor_q_y4149; the custom branch returns the same points for both
                // directions.
                if (SpectrumType == SpectType.Custom)
                {
                    if (CustomSpectrum == null)
                        return new List<SeriesPoint>();
                    else
                    {
                        List<SeriesPoint> s = new List<SeriesPoint>();
                        foreach (var d in CustomSpectrum)
                            s.Add(new SeriesPoint(d.NumericalArgument, new double[] { d.Values[0] * SignificanceFactor }));
                        return s;
                    }
                }
                else if (SpectrumType == SpectType.DinEn)
                {
                    if (UgIndex < 0)
                        return new List<SeriesPoint>();

                    double Tb = 0.0;
                    double Tc = 0.0;
                    double Td = 0.0;
                    double Sg = 0.0;

                    ZenmeRia.UndergroundData ugd = ZenmeRia.NormSpectDIN_EN_2020.ugData[UgIndex];
                    Tb = ugd.Tb;
                    Tc = ugd.Tc;
                    Td = ugd.Td;

                    // Same Sapr bands as in GetSpectX: up to 1.0, above 1.0 up to 2.0, and above
                    // 2.0.
                    if (Sapr <= 1.0)
                        Sg = ugd.S_06;
                    else if (1.0 < Sapr && Sapr <= 2.0)
                        Sg = ugd.S_10;
                    else if (Sapr > 2.0)
                        Sg = ugd.S_20;

                    // Uses the y behaviour factor with the shared DIN EN plateau flag.
                    return ZenmeRia.NormSpectDIN_EN_2020.getDesignSpect(Sg, Tb, Tc, Td, 4.0, Sapr, SignificanceFactor, Factor_q_y, Spectrum_expandedPlateau);
                }
                else if (SpectrumType == SpectType.Din4149)
                {
                    if (EQZone < 0 || SubSoilClass4149 == '\0' || BedrockClass4149 == '\0')
                        return new List<SeriesPoint>();

                    // Uses the y DIN 4149 behaviour factor with the shared 4149 zone, soil classes
                    // and plateau flag.
                    return ZenmeRia.NormSpectDIN_4149.getDesignSpect(EQZone, SubSoilClass4149, BedrockClass4149, SignificanceCategory, SignificanceFactor, Factor_q_y4149, Spectrum_expandedPlateau4149);
                }
                else
                    return new List<SeriesPoint>();
            }
            catch (Exception)
            {
                // Errors give an empty list, as in GetSpectX.
                return new List<SeriesPoint>();
            }
        }

        public override PlausibilityState SingleFPMode_isPlausible(ref string s)
        {
            // Forwards to the two-argument check with isSE set to false.
            return SingleFPMode_isPlausible(ref s, false);
        }
        public override PlausibilityState SingleFPMode_isPlausible(ref string s, bool isSE)
        {
            PlausibilityState ret = PlausibilityState.CheckPassed;
            // s is cleared first, so any text it held is dropped; the checks below append their
            // messages to it.
            s = string.Empty;


            // Building's checks run first and their state is merged into ret before the zone and
            // slab checks.
            ret = maxStatus(ret, base.SingleFPMode_isPlausible(ref s, isSE));
            if (ret.CompareTo(PlausibilityState.SevereFlaw) > 0)   //ein Check ist bereits FEHLER und es wird abgebrochen
                return ret;
            
            ret = maxStatus(ret, CheckEqZone(ref s));
            // In single floor-plan mode only the first floor's slab is checked; an unbraced slab
            // appends a message, merges SevereFlaw and ends the check.
            if(!floors[0].slab.IsBraced)
            {
                s += Text_MINEA_Basics.PlausibilityMsg_SFP_keine_Scheibenwirkung;
                ret = maxStatus(ret, PlausibilityState.SevereFlaw);
                return ret;
            }

            return ret;
        }

        public override PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            PlausibilityState ret = PlausibilityState.CheckPassed;
            s = string.Empty;

            // Building's result and the zone check are merged before the use type and floors are
            // looked at; unlike the single floor-plan check, a severe base result does not stop
            // here.
            ret = maxStatus(ret, base.MultiFPMode_isPlausible(ref s));
            ret = maxStatus(ret, CheckEqZone(ref s));

            // UseType 0, the constructor value, counts as unset and ends the check with SevereFlaw
            // before any floor is examined.
            if (UseType == 0)
            {
                s += Text_DIN_EN_1998_common.PlausibilityMsg_MFP_Art_der_Verkehrslasten;
                ret = maxStatus(ret, PlausibilityState.SevereFlaw);
                return ret;
            }

            // Floors are checked in list order and the first unbraced slab ends the check.
            foreach (Floor f in floors)
            {
                // 1-based position for the message, e.g. the third floor gives 3; IndexOf returns
                // the first match, so a floor object held twice reports its first position.
                int floorIndex = floors.IndexOf(f) + 1;

                if (!f.slab.IsBraced)
                {
                    s += string.Format(Text_MINEA_Basics.PlausibilityMsg_MFP_keine_Scheibenwirkung, floorIndex);
                    ret = maxStatus(ret, PlausibilityState.SevereFlaw);
                    return ret;
                }
            }

            return ret;
        }

        public virtual PlausibilityState CheckEqZone(ref string s)
        {
            // Appends to s instead of clearing it, so its messages follow those of the calling
            // check.
            PlausibilityState ret = PlausibilityState.CheckPassed;

            // Zone and soil are checked only when no user spectrum is stored, and always via
            // EQZone and the DIN EN soil classes, whatever SpectrumType is.
            if(CustomSpectrum == null)
            {
                // Zone 0 is only a minor flaw and the check goes on.
                if (EQZone == 0)
                {
                    s += Text_MINEA_Basics.PlausibilityMsg_MFP_Erdbebenzone_null;
                    ret = maxStatus(ret, PlausibilityState.MinorFlaw);
                }

                // A missing soil class returns at once, so the behaviour factors are then not
                // checked.
                if (BedrockClass == '\0' || SubSoilClass == '\0')
                {
                    s += Text_MINEA_Basics.PlausibilityMsg_SFP_kein_Untergrundtyp;
                    ret = maxStatus(ret, PlausibilityState.SevereFlaw);
                    return ret;
                }
            }

            // Either DIN EN behaviour factor at exactly 0.0 is a severe flaw; the DIN 4149 factors
            // are not checked here.
            if (Factor_q_x == 0.0 || Factor_q_y == 0.0)
            {
                s += Text_MINEA_Basics.PlausibilityMsg_SFP_Verhaltensbeiwert_null;
                ret = maxStatus(ret, PlausibilityState.SevereFlaw);
                return ret;
            }

            return ret;
        }

        #endregion
    }
}
