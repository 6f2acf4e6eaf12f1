/*
 * Holds the earthquake input data a building carries on top of the generic Building: location
 * strings, zone, subsoil and bedrock classes, significance category and factor, use type,
 * nonstructural element kind, damping, one q factor per axis and an optional custom spectrum. Save
 * and Load put this block right after the base building's data in the same stream, behind its own
 * section version number, and Load reads the layouts numbered 1 to 4. importNormParts copies the
 * block from another building of this type. The two plausibility checks extend the base checks
 * with rules on these values and on slab bracing, adding messages to a shared string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraCharts;
using static ZALRINIX.Building;


namespace ZALRINIX
{
    public class BuildingDIN_base : Building  
    {
        /// <summary>
        /// Section version written first by Save for the current building format and matched by the
        /// last branch of Load; the write order in Save and the read order in that branch must stay
        /// in step.
        /// </summary>
        protected static readonly int dinFileVersion = 4;

        /// <summary>
        /// Stored in files as its int value, so the numeric values must not be renumbered.
        /// </summary>
        public enum NonstrElementType { ungültig = 0, spröde = 1, duktil = 2, entkoppelt = 3 }
        /// <summary>Kind of building as UseType value (1: residential).</summary>
        public enum PartSubtype { residentialBuilding = 1 }
        #region DIN 4149 Section Variables

        protected string _state;
        protected string _district;
        protected string _township;
        protected string _boundary;
        protected int _eqZone;
        /// <summary>
        /// '\0' means "not set"; Underground and the plausibility checks both test for it.
        /// </summary>
        protected char _subSoilClass;
        protected char _bedrockClass;
        protected int _significanceCategory;
        protected double _significanceFactor;
        protected int _useType;
        protected NonstrElementType _nonstrElements;
        protected float _viscousDamping;
        protected double _factor_q_x, _factor_q_y;
        protected bool _spectrum_expandedPlateau;
        /// <summary>
        /// A null list means no custom spectrum is used; the plausibility checks then require a
        /// zone and both soil classes. Each point carries one argument and one value.
        /// </summary>
        protected List<SeriesPoint> _customSpectrum;

        #endregion

        /// <summary>
        /// Same defaults as the tagged constructor, with a fixed type string passed to Building.
        /// Zero and '\0' mark values not yet chosen, while duktil and q = 1.5 per axis start out
        /// usable.
        /// </summary>
        public BuildingDIN_base() : base("DIN4149_base")
        {
            _state = string.Empty;
            _district = string.Empty;
            _township = string.Empty;
            _boundary = string.Empty;
            _eqZone = 0;
            _subSoilClass = '\0';
            _bedrockClass = '\0';
            _significanceCategory = 0;
            _significanceFactor = 0;
            _useType = 0;
            _nonstrElements = NonstrElementType.duktil;
            _viscousDamping = 0;
            _factor_q_x = _factor_q_y = 1.5;
            _spectrum_expandedPlateau = false;
            _customSpectrum = null;
        }

        /// <summary>
        /// Passes the caller's type string to Building, so derived classes can reuse these defaults
        /// under their own name.
        /// </summary>
        public BuildingDIN_base(string t) : base(t)
        {
            _state = string.Empty;
            _district = string.Empty;
            _township = string.Empty;
            _boundary = string.Empty;
            _eqZone = 0;
            _subSoilClass = '\0';
            _bedrockClass = '\0';
            _significanceCategory = 0;
            _significanceFactor = 0;
            _useType = 0;
            _nonstrElements = NonstrElementType.duktil;
            _viscousDamping = 0;
            _factor_q_x = _factor_q_y = 1.5;
            _spectrum_expandedPlateau = false;
            _customSpectrum = null;
        }

        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
            }
        }

        public string District
        {
            get { return _district; }
            set
            {
                _district = value;
            }
        }

        public string Township
        {
            get { return _township; }
            set
            {
                _township = value;
            }
        }

        public string Boundary
        {
            get { return _boundary; }
            set
            {
                _boundary = value;
            }
        }

        public int EQZone
        {
            get { return _eqZone; }
            set
            {
                _eqZone = value;
            }
        }

        public char SubSoilClass
        {
            get { return _subSoilClass; }
            set
            {
                _subSoilClass = value;
            }
        }

        public char BedrockClass
        {
            get { return _bedrockClass; }
            set
            {
                _bedrockClass = value;
            }
        }

        public string Underground
        {
            get {
                // Both classes must be set or the result is empty; for example subsoil 'B' and
                // bedrock 'R' give "B-R", but subsoil 'B' with no bedrock class gives "".
                if (_subSoilClass != '\0' && _bedrockClass != '\0')
                    return string.Format("{0}-{1}", _subSoilClass, _bedrockClass);
                else
                    return string.Empty;
            }
        }

        public int SignificanceCategory
        {
            get { return _significanceCategory; }
            set
            {
                _significanceCategory = value;
            }
        }

        public double SignificanceFactor
        {
            get { return _significanceFactor; }
            set
            {
                _significanceFactor = value;
            }
        }

        public int UseType
        {
            get { return _useType; }
            set
            {
                _useType = value;
            }
        }

        public NonstrElementType NonstrElements
        {
            get { return _nonstrElements; }
            set
            {
                _nonstrElements = value;
            }
        }

        public float ViscousDamping
        {
            get { return _viscousDamping; }
            set
            {
                _viscousDamping = value;
            }
        }

        public double Factor_q_x {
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

        public List<SeriesPoint> CustomSpectrum
        {
            get { return _customSpectrum; }
            set { _customSpectrum = value; }
        }

        public override void importNormParts(Building orig, Norm norm)
        {
            // The cast throws InvalidCastException when orig is not a BuildingDIN_base, so callers
            // must only pass a building of this type.
            BuildingDIN_base origDIN = (BuildingDIN_base)orig;
            _state = origDIN._state;
            _district = origDIN._district;
            _township = origDIN._township;
            _boundary = origDIN._boundary;
            _eqZone = origDIN._eqZone;
            _subSoilClass = origDIN._subSoilClass;
            _bedrockClass = origDIN._bedrockClass;
            _significanceCategory = origDIN._significanceCategory;
            _significanceFactor = origDIN._significanceFactor;
            _useType = origDIN._useType;
            _nonstrElements = origDIN._nonstrElements;
            _viscousDamping = origDIN._viscousDamping;
            _factor_q_x = origDIN._factor_q_x;
            _factor_q_y = origDIN._factor_q_y;
            _spectrum_expandedPlateau = origDIN._spectrum_expandedPlateau;
            
            // The custom spectrum is carried over only when the target norm is a DIN4149_base that
            // allows custom spectra; any other norm clears it, so the zone and soil-class checks
            // apply again.
            if (norm is DIN4149_base DIN4149 && DIN4149.CanCustomSpectrum)
            {
                // Assigns the list reference, so both buildings share one list until one of them
                // replaces it.
                _customSpectrum = origDIN._customSpectrum;
            }
            else
            {
                _customSpectrum = null;
            }
        }


        #region Save / Load

        public override bool Save(FileStream outStream, int bdFileVersion)
        {
            // The base building is written first and a failure there stops the DIN block from
            // being written, which keeps the stream order Load expects.
            if (!base.Save(outStream, bdFileVersion)) return false;

            // Unicode encoding must match the reader in Load, because chars and the
            // length-prefixed strings are encoded with it.
            BinaryWriter bw = new BinaryWriter(outStream, Encoding.Unicode);
            try
            {
                // The current building format gets the full layout tagged dinFileVersion (4),
                // which includes SignificanceFactor right after the category, the plateau flag and
                // the spectrum.
                if (bdFileVersion == Building.baseFileVersion)
                {
                    bw.Write(dinFileVersion);
                    bw.Write(State);
                    bw.Write(District);
                    bw.Write(Township);
                    bw.Write(Boundary);
                    bw.Write(EQZone);
                    bw.Write(SubSoilClass);
                    bw.Write(BedrockClass);
                    bw.Write(SignificanceCategory);
                    bw.Write(SignificanceFactor);
                    bw.Write(UseType);
                    bw.Write((int)NonstrElements);
                    bw.Write(ViscousDamping);
                    bw.Write(Factor_q_x);
                    bw.Write(Factor_q_y);
                    bw.Write(_spectrum_expandedPlateau);
                    // The spectrum is written as a bool flag, then the point count, then for each
                    // point its argument and its first value as doubles; further values of a point
                    // are not stored.
                    if (_customSpectrum != null)
                    {
                        bw.Write(true);
                        bw.Write(_customSpectrum.Count);
                        foreach (SeriesPoint point in _customSpectrum)
                        {
                            bw.Write(point.NumericalArgument);
                            bw.Write(point.Values[0]);
                        }
                    }
                    else
                    {
                        bw.Write(false);
                    }
                }
                              
                else if (bdFileVersion == 11)
                {
                    // The layout for building format 11 is tagged 2 and leaves out
                    // SignificanceFactor, the plateau flag and the spectrum, so loading it
                    // recomputes the factor from the category and keeps the defaults for the rest.
                    bw.Write(2);
                    bw.Write(State);
                    bw.Write(District);
                    bw.Write(Township);
                    bw.Write(Boundary);
                    bw.Write(EQZone);
                    bw.Write(SubSoilClass);
                    bw.Write(BedrockClass);
                    bw.Write(SignificanceCategory);
                    bw.Write(UseType);
                    bw.Write((int)NonstrElements);
                    bw.Write(ViscousDamping);
                    bw.Write(Factor_q_x);
                    bw.Write(Factor_q_y);
                }
            }
            catch (Exception er)
            {
                if (bw != null)
                {
                    bw.Close();
                }
                DevExpress.XtraEditors.XtraMessageBox.Show(er.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // For any other building version no DIN block is written and true is still returned.
            return true;
        }

        /// <summary>
        /// Maps significance categories 1 to 4 onto factors 0.8, 1.0, 1.2 and 1.4; for example
        /// category 3 gives 1.2. Any other category leaves the current factor as it is, which is 0
        /// on a new object. Load uses it only for the older layouts that do not store the factor.
        /// </summary>
        protected void SetSignificanceFactor()
        {
            try
            {
                if (SignificanceCategory == 1)
                {
                    SignificanceFactor = 0.8;
                }
                else if (SignificanceCategory == 2)
                {
                    SignificanceFactor = 1.0;
                }
                else if (SignificanceCategory == 3)
                {
                    SignificanceFactor = 1.2;
                }
                else if (SignificanceCategory == 4)
                {
                    SignificanceFactor = 1.4;
                }
            }
            catch (Exception)
            {
                
            }
        }

        public override bool Load(FileStream inStream)
        {
            int bdFileVersion = 0;
            BinaryReader br = new BinaryReader(inStream, Encoding.Unicode);
            try
            {
                // The base data comes before the DIN block in the stream, so it has to be read
                // first; the reader is positioned by that call.
                if (!base.Load(inStream)) 
                {
                    if (br != null)
                        br.Close();
                    return false;
                }
                br = new BinaryReader(inStream, Encoding.Unicode);
                // This is the section tag written by Save, not the building version, and it
                // selects one of the layouts below.
                bdFileVersion = br.ReadInt32();
                if (1 == bdFileVersion)
                {
                    State = br.ReadString();
                    District = br.ReadString();
                    Township = br.ReadString();
                    Boundary = br.ReadString();
                    EQZone = br.ReadInt32();
                    SubSoilClass = br.ReadChar();
                    BedrockClass = br.ReadChar();
                    SignificanceCategory = br.ReadInt32();
                    // Layout 1 has no stored factor, so it is derived from the category just read.
                    SetSignificanceFactor();
                    UseType = br.ReadInt32();
                    NonstrElements = (NonstrElementType)br.ReadInt32();
                    ViscousDamping = br.ReadSingle();
                    return true;
                }
                else if (2 == bdFileVersion)
                {
                    State = br.ReadString();
                    District = br.ReadString();
                    Township = br.ReadString();
                    Boundary = br.ReadString();
                    EQZone = br.ReadInt32();
                    SubSoilClass = br.ReadChar();
                    BedrockClass = br.ReadChar();
                    SignificanceCategory = br.ReadInt32();
                    SetSignificanceFactor();
                    UseType = br.ReadInt32();
                    NonstrElements = (NonstrElementType)br.ReadInt32();
                    ViscousDamping = br.ReadSingle();
                    // Layout 2 adds the two q factors; the factor is still derived from the
                    // category.
                    Factor_q_x = br.ReadDouble();
                    Factor_q_y = br.ReadDouble();
                    return true;
                }
                else if (3 == bdFileVersion)
                {
                    State = br.ReadString();
                    District = br.ReadString();
                    Township = br.ReadString();
                    Boundary = br.ReadString();
                    EQZone = br.ReadInt32();
                    SubSoilClass = br.ReadChar();
                    BedrockClass = br.ReadChar();
                    SignificanceCategory = br.ReadInt32();
                    SetSignificanceFactor();
                    UseType = br.ReadInt32();
                    NonstrElements = (NonstrElementType)br.ReadInt32();
                    ViscousDamping = br.ReadSingle();
                    Factor_q_x = br.ReadDouble();
                    Factor_q_y = br.ReadDouble();
                    // Layout 3 adds the plateau flag and the optional spectrum, read in the same
                    // flag, count and pair order that Save writes.
                    _spectrum_expandedPlateau = br.ReadBoolean();
                    if (br.ReadBoolean())
                    {
                        _customSpectrum = new List<SeriesPoint>();
                        // A stored count of 0 gives an empty list rather than null, so such a file
                        // still counts as having a custom spectrum.
                        int n = br.ReadInt32();
                        for (int i = 0; i < n; i++)
                        {
                            double arg = br.ReadDouble();
                            double val = br.ReadDouble();
                            _customSpectrum.Add(new SeriesPoint(arg, new double[] { val }));
                        }
                    }
                    else
                    {
                        _customSpectrum = null;
                    }
                    return true;
                }
                else if (4 == bdFileVersion)
                {
                    State = br.ReadString();
                    District = br.ReadString();
                    Township = br.ReadString();
                    Boundary = br.ReadString();
                    EQZone = br.ReadInt32();
                    SubSoilClass = br.ReadChar();
                    BedrockClass = br.ReadChar();
                    SignificanceCategory = br.ReadInt32();
                    // Layout 4 stores SignificanceFactor directly, so a factor entered by hand
                    // survives a reload instead of being derived again.
                    SignificanceFactor = br.ReadDouble();
                    UseType = br.ReadInt32();
                    NonstrElements = (NonstrElementType)br.ReadInt32();
                    ViscousDamping = br.ReadSingle();
                    Factor_q_x = br.ReadDouble();
                    Factor_q_y = br.ReadDouble();
                    _spectrum_expandedPlateau = br.ReadBoolean();
                    if (br.ReadBoolean())
                    {
                        _customSpectrum = new List<SeriesPoint>();
                        int n = br.ReadInt32();
                        for (int i = 0; i < n; i++)
                        {
                            double arg = br.ReadDouble();
                            double val = br.ReadDouble();
                            _customSpectrum.Add(new SeriesPoint(arg, new double[] { val }));
                        }
                    }
                    else
                    {
                        _customSpectrum = null;
                    }
                    return true;
                }
                else
                {
                    // An unknown section tag closes the reader, tells the user the file cannot be
                    // read, and reports failure.
                    br.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Text_Common.ErrorMsg_Building_File_Not_Readable, Properties.Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception er)
            {
                // Read errors such as a stream that ends too early end up here; the user sees the
                // exception message and the load reports failure.
                if (br != null)
                {
                    br.Close();
                }
                DevExpress.XtraEditors.XtraMessageBox.Show(er.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion

        public override PlausibilityState SingleFPMode_isPlausible(ref string s)
        {
            // Runs the two-argument check with isSE set to false.
            return SingleFPMode_isPlausible(ref s, false);
        }

        public override PlausibilityState SingleFPMode_isPlausible(ref string s, bool isSE)
        {
            PlausibilityState retVal = PlausibilityState.CheckPassed;

            // The string is cleared before the base check runs, so the base messages are kept and
            // the messages added below follow them.
            s = "";

            retVal = maxStatus(retVal, base.SingleFPMode_isPlausible(ref s, isSE));

            // Once the base result ranks above MinorFlaw, the checks below are skipped and only
            // the base messages are returned.
            if (retVal > PlausibilityState.MinorFlaw)
            {
                return retVal;
            }

            //if (not using custom spectrum) ...
            if (CustomSpectrum == null)
            {
                // A missing zone only ranks as a minor flaw and the checks go on, while missing
                // soil classes end the check as critical.
                if (EQZone == 0)
                {
                    s += Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Erdbebenzone_null;
                    retVal = maxStatus(retVal, PlausibilityState.MinorFlaw);
                }

                if (BedrockClass == 0 || SubSoilClass == 0)
                {
                    s += Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_kein_Untergrundtyp;
                    retVal = maxStatus(retVal, PlausibilityState.CriticalFlaw);
                    return retVal;
                }
            }

            // A q factor of zero on either axis is critical and returns at once, whether or not a
            // custom spectrum is used.
            if (Factor_q_x == 0 || Factor_q_y == 0)
            {
                s += Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Verhaltensbeiwert_null;
                retVal = maxStatus(retVal, PlausibilityState.CriticalFlaw);
                return retVal;
            }

            // In this mode only the first floor's slab is checked for bracing.
            if (!floors[0].slab.IsBraced)
            {
                s += Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_keine_Scheibenwirkung;
                retVal = maxStatus(retVal, PlausibilityState.CriticalFlaw);
                return retVal;
            }


            return retVal;
        }

        public override PlausibilityState MultiFPMode_isPlausible(ref string s)
        {
            PlausibilityState retVal = PlausibilityState.CheckPassed;

            // Unlike the single-floor-plan check, this one carries on after a severe base result
            // and appends its own messages to the base messages.
            s = string.Empty;
            retVal = maxStatus(retVal, base.MultiFPMode_isPlausible(ref s));

            //if (not using custom spectrum) ...
            if (CustomSpectrum == null)
            {
                if (EQZone == 0)
                {
                    s += Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Erdbebenzone_null;
                    retVal = maxStatus(retVal, PlausibilityState.MinorFlaw);
                }

                if (BedrockClass == 0 || SubSoilClass == 0)
                {
                    s += Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_kein_Untergrundtyp;
                    retVal = maxStatus(retVal, PlausibilityState.CriticalFlaw);
                    return retVal;
                }
            }
            
            if (Factor_q_x == 0 || Factor_q_y == 0)
            {
                s += Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Verhaltensbeiwert_null;
                retVal = maxStatus(retVal, PlausibilityState.CriticalFlaw);
                return retVal;
            }
            
            // UseType 0 means no use type was chosen; only this mode treats it as critical.
            if (UseType == 0)
            {
                s += Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_Art_der_Verkehrslasten;
                retVal = maxStatus(retVal, PlausibilityState.CriticalFlaw);
                return retVal;
            }



            // Every floor is checked in order and the first unbraced slab ends the check; its
            // number is one-based, so an unbraced third floor is reported as 3.
            foreach (Floor floor in floors)
            {
                int floorNr = floors.IndexOf(floor) + 1;
                if (!floor.slab.IsBraced)
                {
                    s += string.Format(Properties.Text_MINEA_Basics.PlausibilityMsg_MFP_keine_Scheibenwirkung, floorNr);
                    retVal = maxStatus(retVal, PlausibilityState.CriticalFlaw);
                    return retVal;
                }
            }

            return retVal;
        }
    }
}
