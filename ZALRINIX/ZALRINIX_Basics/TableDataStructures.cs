/*
 * Row types for report tables: each class derives from TableData, takes its values in the
 * constructor and exposes them through get-only properties, so a row cannot change after it is
 * built. Some rows keep only plain numbers and strings. Others wrap a Wall, Joist, Support or
 * material object together with a wallColors int array, and work out colours through Basics
 * helpers and material values through an indexed lookup each time a property is read. A few turn a
 * flag into a pass or fail bitmap from TableDefinition, or into the text "v" or "v+h". Four
 * classes override CustomRowHandler to change a DevExpress XRTableRow directly, by resizing a
 * picture box, adding panels, or clearing or removing cells, and each swallows any exception
 * thrown while doing so.
 */
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;
using System;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// Row with one string column, returned unchanged by Value.
    /// </summary>
    public class EvidenceInfoData : TableData
    {
        /// <summary>
        /// The "" initializer is always overwritten by the constructor, so Value is exactly the
        /// argument passed, null included.
        /// </summary>
        string val = "";
        public EvidenceInfoData(string val)
        {
            this.val = val;
        }
        public string Value
        {
            get
            {
                return val;
            }
        }
    }

    /// <summary>
    /// Pairs a value string with a description. The constructor takes the value first and the
    /// description second.
    /// </summary>
    public class HelpData : TableData
    {
        string val;
        string desc = "";
        public HelpData(string val, string desc)
        {
            this.desc = desc;
            this.val = val;
        }
        public string Desc
        {
            get { return desc; }
        }

        public string Value
        {
            get { return val; }
        }
    }

    /// <summary>
    /// The argument order is the reverse of HelpData: description first, then value. Value is typed
    /// object, so any type can be passed and a value type is boxed.
    /// </summary>
    public class SpectInfoData : TableData
    {
        object val;
        string desc = "";
        public SpectInfoData(string desc, object val)
        {
            this.desc = desc;
            this.val = val;
        }
        public string Desc
        {
            get { return desc; }
        }

        public object Value
        {
            get { return val; }
        }
    }

    /// <summary>
    /// Holds the text ug, four doubles and an integer eqZone. Of these, only Agr is derived rather
    /// than stored.
    /// </summary>
    public class HorSpectInfo : TableData
    {
        double s;
        double tb;
        double tc;
        double td;
        /// <summary>
        /// Only the six-argument constructor assigns eqZone. The five-argument one leaves it at the
        /// int default 0.
        /// </summary>
        int eqZone;
        string ug = "";
        public HorSpectInfo(string ug, double s, double tb, double tc, double td, int eqZone)
        {
            this.ug = ug;
            this.s = s;
            this.tb = tb;
            this.tc = tc;
            this.td = td;
            this.eqZone = eqZone;
        }
        /// <summary>
        /// This overload leaves eqZone at 0, so Agr returns 0.0 for rows built with it.
        /// </summary>
        public HorSpectInfo(string ug, double s, double tb, double tc, double td)
        {
            this.ug = ug;
            this.s = s;
            this.tb = tb;
            this.tc = tc;
            this.td = td;
        }

        public string UgTyp
        {
            get { return ug; }
        }
        public double S
        {
            get { return s; }
        }
        public double Tb
        {
            get { return tb; }
        }
        public double Tc
        {
            get { return tc; }
        }
        public double Td
        {
            get { return td; }
        }
        /// <summary>
        /// Agr maps eqZone to a fixed number: 1 gives 0.4, 2 gives 0.6 and 3 gives 0.8. Every other
        /// value, including the default 0 and negatives, falls through to 0.0. For example, eqZone
        /// 3 gives 0.8 and eqZone 4 gives 0.0.
        /// </summary>
        public double Agr
        {
            get
            {
                if (eqZone == 1)
                {
                    return 0.4;
                }
                else if (eqZone == 2)
                {
                    return 0.6;
                }
                else if (eqZone == 3)
                {
                    return 0.8;
                }
                return 0.0;
            }
        }
    }

    /// <summary>
    /// Pairs a floor number with a mass. The getter shifts the floor number on output.
    /// </summary>
    public class StoreyMassData : TableData
    {
        int floor;
        double mass;
        public StoreyMassData(int floor, double mass)
        {
            this.floor = floor;
            this.mass = mass;
        }
        public int Floor
        {
            // Adds one on every read, so a stored 0 is reported as 1 and a stored 2 as 3.
            // StoreyMassesData.Floor returns its value unshifted, so callers of the two classes
            // pass floor numbers under different conventions.
            get { return floor+1; }
        }

        public double Mass
        {
            get { return mass; }
        }
    }

    /// <summary>
    /// Description and value row, like SpectInfoData, except that the constructor takes the
    /// description first.
    /// </summary>
    public class InfoTableData : TableData
    {
        string desc = "";
        /// <summary>
        /// The placeholder object is always replaced in the constructor, so Value is exactly the
        /// value passed, null included.
        /// </summary>
        object val = new object();
        public InfoTableData(string desc, object value) {
            this.desc = desc;
            val = value;
        }

        public string Desc
        {
            get { return desc; }
        }

        public object Value
        {
            get { return val; }
        }
    }

    /// <summary>
    /// Holds a wall index, its surcharge and a flag that Direction turns into text.
    /// </summary>
    public class SurchargeData : TableData
    {
        int wall;
        double surcharge;
        bool isSupporting;
        public SurchargeData(int wall, double surcharge, bool isSupporting) {
            this.wall = wall;
            this.surcharge = surcharge;
            this.isSupporting = isSupporting;
        }

        public int Wall
        {
            get { return wall; }
        }

        public double Surcharge
        {
            get { return surcharge; }
        }

        /// <summary>
        /// Maps the flag to text: true gives "v+h" and false gives "v". These are the same strings
        /// that WallDescData.LoadType produces from Wall.IsSupporting.
        /// </summary>
        public string Direction
        {
            get
            {
                if (isSupporting)
                {
                    return "v+h";
                }
                else
                {
                    return "v";
                }
            }
        }
    }

    /// <summary>
    /// Holds a floor and nine doubles, with no derived values. Unlike StoreyMassData, Floor is
    /// returned as stored, with no +1.
    /// </summary>
    public class StoreyMassesData : TableData
    {
        int floor;
        double ag;
        double gk;
        double q1;
        double psi1;
        double q2;
        double psi2;
        double mw;
        double phi;
        double mst;
        /// <summary>
        /// All nine value parameters are doubles, so swapping two arguments at a call site still
        /// compiles. Positional order is the only thing tying each value to its property.
        /// </summary>
        public StoreyMassesData(int floor, double ag, double gk, double q1, double psi1, double q2, double psi2, double mw, double phi, double mst) {
            this.floor = floor;
            this.ag = ag;
            this.gk = gk;
            this.q1 = q1;
            this.psi1 = psi1;
            this.q2 = q2;
            this.psi2 = psi2;
            this.mw = mw;
            this.phi = phi;
            this.mst = mst;
        }

        public int Floor
        {
            get { return floor; }
        }

        public double Ag
        {
            get { return ag; }
        }

        public double Gk
        {
            get { return gk; }
        }

        public double Q1
        {
            get { return q1; }
        }

        public double Psi1
        {
            get { return psi1; }
        }

        public double Q2
        {
            get { return q2; }
        }

        public double Psi2
        {
            get { return psi2; }
        }

        public double Mw
        {
            get { return mw; }
        }

        public double Phi
        {
            get { return phi; }
        }

        public double Mst
        {
            get { return mst; }
        }
    }

    /// <summary>
    /// Holds a floor and eight doubles, in two groups of three (load, comb, psi) after the two
    /// weights. Every getter returns its field unchanged.
    /// </summary>
    public class SlabLoads : TableData
    {
        int floor;
        double selfweight;
        double addweight;
        double load1;
        double comb1;
        double psi1;
        double load2;
        double comb2;
        double psi2;

        /// <summary>
        /// As with StoreyMassesData, the parameters are all doubles after floor, so only their
        /// position decides which property each value lands in.
        /// </summary>
        public SlabLoads(int floor, double selfweight, double addweight, double load1, double comb1, double psi1, double load2, double comb2, double psi2)
        {
            this.floor = floor;
            this.selfweight = selfweight;
            this.addweight = addweight;
            this.load1 = load1;
            this.comb1 = comb1;
            this.psi1 = psi1;
            this.load2 = load2;
            this.comb2 = comb2;
            this.psi2 = psi2;
        }

        public int Floor
        {
            get { return floor; }
        }

        public double SelfWeight
        {
            get { return selfweight; }
        }

        public double AddWeight
        {
            get { return addweight; }
        }

        public double Load1
        {
            get { return load1; }
        }

        public double Comb1
        {
            get { return comb1; }
        }

        public double Psi1
        {
            get { return psi1; }
        }

        public double Load2
        {
            get { return load2; }
        }

        public double Comb2
        {
            get { return comb2; }
        }

        public double Psi2
        {
            get { return psi2; }
        }
    }

    // walls
    public class WallDescData : TableData
    {
        /// <summary>
        /// Every property reads through w on each access instead of copying values at construction.
        /// wallColors is an array held by reference, so the caller's later changes to its elements
        /// change what Color returns.
        /// </summary>
        Wall w;
        int[] wallColors;
        public WallDescData(Wall w, int[] wallColors)
        {
            this.w = w;
            this.wallColors = wallColors;
        }

        public string Wall
        {
            get { return w.NameText; }
        }

        /// <summary>
        /// The colour is not stored. Each read passes wallColors and the wall's MaterialType to
        /// Basics.GetMaterialColor.
        /// </summary>
        public Color Color
        {
            get
            {
                return Basics.GetMaterialColor(wallColors, w.MaterialType);
            }
        }
        public string Material
        {
            get { return w.Material.Name; }
        }
        /// <summary>
        /// Gives "v+h" when w.IsSupporting is true and "v" otherwise, matching
        /// SurchargeData.Direction.
        /// </summary>
        public string LoadType
        {
            get
            {
                if (w.IsSupporting)
                {
                    return "v+h";
                }
                else
                {
                    return "v";
                }
            }
        }
        public int Width
        {
            get { return w.Width; }
        }
        public double Length
        {
            get { return w.Length; }
        }
        public double X1
        {
            get { return w.X1; }
        }
        public double Y1
        {
            get { return w.Y1; }
        }
        public double X2
        {
            get { return w.X2; }
        }
        public double Y2
        {
            get { return w.Y2; }
        }
    }

    // joists
    public class JoistDescData : TableData
    {
        /// <summary>
        /// Same pattern as WallDescData, for a Joist. The colour array keeps the field name
        /// wallColors, but it is passed to the joist colour helper.
        /// </summary>
        Joist j;
        int[] wallColors;
        public JoistDescData(Joist j, int[] wallColors)
        {
            this.j = j;
            this.wallColors = wallColors;
        }

        public string Joist
        {
            get { return j.NameText; }
        }

        public Color Color
        {
            get
            {
                // Passes the joist's MaterialType with the shared array to
                // Basics.GetJoistMaterialColor on every read.
                return Basics.GetJoistMaterialColor(wallColors, j.MaterialType);
            }
        }
        public string Material
        {
            get { return j.Material.Name; }
        }
        public double Length
        {
            get { return j.Length; }
        }
        public double X1
        {
            get { return j.X1; }
        }
        public double Y1
        {
            get { return j.Y1; }
        }
        public double X2
        {
            get { return j.X2; }
        }
        public double Y2
        {
            get { return j.Y2; }
        }
    }

    // supports
    public class SupportDescData : TableData
    {
        /// <summary>
        /// Same pattern for a Support, which has a single point X, Y and an Area instead of two
        /// endpoints.
        /// </summary>
        Support sup;
        int[] wallColors;
        public SupportDescData(Support sup, int[] wallColors)
        {
            this.sup = sup;
            this.wallColors = wallColors;
        }

        public string Support
        {
            get { return sup.NameText; }
        }

        public Color Color
        {
            get
            {
                // Resolves the colour through Basics.GetSupportMaterialColor, keyed by the
                // support's MaterialType.
                return Basics.GetSupportMaterialColor(wallColors, sup.MaterialType);
            }
        }
        public string Material
        {
            get { return sup.Material.Name; }
        }
        public double Area
        {
            get { return sup.Area; }
        }
        public double X
        {
            get { return sup.X; }
        }
        public double Y
        {
            get { return sup.Y; }
        }
    }

    /// <summary>
    /// Material row for a wall material. Names and the width come from mat, but the colour key
    /// comes from the separate counter mc.
    /// </summary>
    public class WallMaterialData : TableData
    {
        MaterialWall mat;
        int[] wallColors;
        Basics.MaterialCounter mc;
        public WallMaterialData(MaterialWall mat, int[] wallColors, Basics.MaterialCounter mc)
        {
            this.mat = mat;
            this.wallColors = wallColors;
            this.mc = mc;
        }

        public string Name
        {
            get { return mat.Name; }
        }

        public Color Color
        {
            get
            {
                // The key is mc.materialType, not a member of mat, so the colour follows whichever
                // counter is passed to the constructor.
                return Basics.GetMaterialColor(wallColors, mc.materialType);
            }
        }

        public string InternalName
        {
            get { return mat.InternalMaterialName; }
        }
        public int Width
        {
            get { return mat.Width; }
        }
        public double Emod
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]); }
        }
        public double Mu
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]); }
        }
        public double Rho
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]); }
        }
        public double Alphat
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]); }
        }
        public double Abl
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Ausbaulast]); }
        }
    }

    /// <summary>
    /// Holds three strings unchanged, in the order hersteller, zulassung, produkt.
    /// </summary>
    public class WallLicMaterialData: TableData
    {
        string hersteller = "";
        string zulassung = "";
        string produkt = "";
        public WallLicMaterialData(string hersteller, string zulassung, string produkt)
        {
            this.hersteller = hersteller;
            this.zulassung = zulassung;
            this.produkt = produkt;
        }
        
        public string Hersteller
        {
            get { return hersteller; }
        }

        public string Zulassung
        {
            get { return zulassung; }
        }
        
        public string Produkt
        {
            get { return produkt; }
        }
    }
    /// <summary>
    /// Material row for a support material. Unlike WallMaterialData, there is no counter.
    /// </summary>
    public class SupportMaterialData : TableData
    {
        MaterialSupport mat;
        int[] wallColors;
        public SupportMaterialData(MaterialSupport mat, int[] wallColors)
        {
            this.mat = mat;
            this.wallColors = wallColors;
        }

        public string Name
        {
            get { return mat.Name; }
        }

        public Color Color
        {
            get
            {
                // The colour is keyed by mat.Id through the support helper. WallMaterialData keys
                // by a material type instead.
                return Basics.GetSupportMaterialColor(wallColors, mat.Id);
            }
        }

        public string InternalName
        {
            get { return mat.InternalMaterialName; }
        }
        public double Area
        {
            get { return mat.Area; }
        }
        public double Emod
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]); }
        }
        public double Mu
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]); }
        }
        public double Rho
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]); }
        }
        public double Alphat
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]); }
        }
    }
    /// <summary>
    /// Material row for a joist material. The colour is keyed by mat.Id through the joist helper.
    /// </summary>
    public class JoistMaterialData : TableData
    {
        MaterialJoist mat;
        int[] wallColors;
        public JoistMaterialData(MaterialJoist mat, int[] wallColors)
        {
            this.mat = mat;
            this.wallColors = wallColors;
        }

        public string Name
        {
            get { return mat.Name; }
        }

        public Color Color
        {
            get
            {
                return Basics.GetJoistMaterialColor(wallColors, mat.Id);
            }
        }

        public string InternalName
        {
            get { return mat.InternalMaterialName; }
        }
        public double Area
        {
            get { if(mat is MaterialJoistConcreteDIN_EN_NA_DE)
                {
                    return mat.B0 * mat.D0;
                } else
                {
                    return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Querschnittsflaeche]);
                }
                 }
        }
        public double Emod
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]); }
        }
        public double Mu
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]); }
        }
        public double Rho
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]); }
        }
        public double Alphat
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]); }
        }
    }
    /// <summary>
    /// Material row for a slab material. It takes no colour array and has no Color property.
    /// </summary>
    public class SlabMaterialData : TableData
    {
        MaterialSlab mat;
        public SlabMaterialData(MaterialSlab mat)
        {
            this.mat = mat;
        }

        public string Name
        {
            get { return mat.Name; }
        }

        public string InternalName
        {
            get { return mat.InternalMaterialName; }
        }
        /// <summary>
        /// The column named Width returns mat.Thickness.
        /// </summary>
        public int Width
        {
            get { return mat.Thickness; }
        }
        public double Emod
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Elastizitätsmodul]); }
        }
        public double Mu
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]); }
        }
        public double Rho
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Rohdichte]); }
        }
        public double Alphat
        {
            get { return Convert.ToDouble(mat[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]); }
        }
    }

    /// <summary>
    /// Check row with a description, a text and a pass flag that Image turns into a bitmap.
    /// </summary>
    public class CheckImageData : TableData
    {
        bool pass;
        string desc = "";
        string text = "";
        public CheckImageData(string desc, string text, bool pass) {
            this.desc = desc;
            this.text = text;
            this.pass = pass;
        }

        public string Desc {
            get { return desc; }
        }

        public string Text
        {
            get { return text; }
        }

        /// <summary>
        /// A false pass gives TableDefinition.failImg and a true pass gives passImg.
        /// </summary>
        public Bitmap Image
        {
            get {
                if (!pass)
                {
                    return TableDefinition.failImg;
                } else
                {
                    return TableDefinition.passImg;
                }
                
            }
        }

        /// <summary>
        /// Works only on cell index 2 of the row. If the row has fewer than three cells, the index
        /// throws and the catch below drops the exception, leaving the row as it was.
        /// </summary>
        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {
                // Acts only when the first control in cell 2 is an XRPictureBox. Any other content
                // leaves the row untouched.
                if (row.Cells[2].Controls.Count > 0 && row.Cells[2].Controls[0] is XRPictureBox)
                {
                    XRPictureBox bx = (XRPictureBox)row.Cells[2].Controls[0];
                    // Narrows the picture box to width 70 and moves it 15 units in from the cell's
                    // left edge, at the top.
                    bx.WidthF = 70;
                    bx.LocationF = new PointF(15, 0);

                    // Adds a borderless panel as an extra control in cell 2, as wide as the cell
                    // and 120 high, after the picture box already there.
                    XRPanel p = new XRPanel();
                    row.Cells[2].Controls.Add(p);
                    p.WidthF = row.Cells[2].WidthF;
                    p.HeightF = 120;
                    p.Borders = DevExpress.XtraPrinting.BorderSide.None;
                }
            }
            catch (Exception)
            {
            }
            return;
        }
    }

    /// <summary>
    /// Wall row with a caller-supplied result string. The name and colour are read from w as in
    /// WallDescData.
    /// </summary>
    public class WallEvidenceData : TableData
    {
        Wall w;
        int[] wallColors;
        string result = "";
        public WallEvidenceData(Wall w, int[] wallColors, string result)
        {
            this.w = w;
            this.wallColors = wallColors;
            this.result = result;
        }

        public string Wall
        {
            get { return w.NameText; }
        }

        public Color Color
        {
            get
            {
                return Basics.GetMaterialColor(wallColors, w.MaterialType);
            }
        }
        public string Result
        {
            get { return result; }
        }
    }

    /// <summary>
    /// Pairs a combination label with its description, both stored unchanged.
    /// </summary>
    public class LoadCaseData : TableData
    {
        string comb = "";
        string desc = "";
        public LoadCaseData(string comb, string desc)
        {
            this.comb = comb;
            this.desc = desc;
        }

        public string Comb
        {
            get { return comb; }
        }

        public string Desc
        {
            get { return desc; }
        }
    }

    /// <summary>
    /// The constructor takes each force followed by a point: forceX with pointY, then forceY with
    /// pointX. The properties keep the same pairing.
    /// </summary>
    public class WindForcesData : TableData
    {
        double forceX;
        double pointY;
        double forceY;
        double pointX;
        string desc = "";
        public WindForcesData(string desc, double forceX, double pointY, double forceY, double pointX)
        {
            this.desc = desc;
            this.forceX = forceX;
            this.pointY = pointY;
            this.forceY = forceY;
            this.pointX = pointX;
           
        }

        public string Desc
        {
            get { return desc; }
        }

        public double ForceX
        {
            get { return forceX; }
        }
        public double PointY
        {
            get { return pointY; }
        }
        public double ForceY
        {
            get { return forceY; }
        }
        public double PointX
        {
            get { return pointX; }
        }

        /// <summary>
        /// Clears the text of cells 2 and 4, but only in the row whose index equals maxRows - 1.
        /// For example, with maxRows 5 only row index 4 changes. A row with fewer than five cells
        /// throws, and the exception is swallowed.
        /// </summary>
        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {
                if (rowIndex == maxRows-1)
                {
                    row.Cells[2].Text = "";
                    row.Cells[4].Text = "";
                }
            }
            catch (Exception)
            {
            }
        }
    }
   

    /// <summary>
    /// Holds one mode's number, frequency, period and two mass values.
    /// </summary>
    public class EigenfreqData : TableData
    {
        double freq;
        double period;
        double massX;
        double massY;
        /// <summary>
        /// The -1 initializer is always overwritten by the constructor, so Eigenform is whatever
        /// was passed.
        /// </summary>
        int eigenform = -1;
        public EigenfreqData(int eigenform, double freq, double period, double massX, double massY)
        {
            this.eigenform = eigenform;
            this.freq = freq;
            this.period = period;
            this.massX = massX;
            this.massY = massY;
        }

        public int Eigenform
        {
            get { return eigenform; }
        }

        public double Freq
        {
            get { return freq; }
        }
        public double Period
        {
            get { return period; }
        }
        public double MassX
        {
            get { return massX; }
        }
        public double MassY
        {
            get { return massY; }
        }
    }

    /// <summary>
    /// Holds three values at the bottom and three at the top of a wall. The fields are protected so
    /// that MinMaxWindData can extend the row. Each trailing-underscore field backs the property of
    /// the same name without the underscore.
    /// </summary>
    public class MinMaxEqData : TableData
    {
        protected Wall w;
        protected int[] wallColors;

        protected double N_bottom_;
        protected double Q_bottom_;
        protected double M_bottom_;

        protected double N_top_;
        protected double Q_top_;
        protected double M_top_;

        /// <summary>
        /// Parameter order is the bottom triple N, Q, M, then the top triple in the same order.
        /// </summary>
        public MinMaxEqData(Wall w, int[] wallColors, double N_bottom, double Q_bottom, double M_bottom, double N_top, double Q_top, double M_top)
        {
            this.w = w;
            this.wallColors = wallColors;
            N_bottom_ = N_bottom;
            Q_bottom_ = Q_bottom;
            M_bottom_ = M_bottom;
            N_top_ = N_top;
            Q_top_ = Q_top;
            M_top_ = M_top;
        }
        public string Wall
        {
            get { return w.NameText; }
        }

        public Color Color
        {
            get
            {
                // Colour lookup is the same as in WallDescData: the wall's MaterialType against
                // the shared wallColors array.
                return Basics.GetMaterialColor(wallColors, w.MaterialType);
            }
        }
        public double N_bottom
        {
            get { return N_bottom_; }
        }
        public double Q_bottom
        {
            get { return Q_bottom_; }
        }
        public double M_bottom
        {
            get { return M_bottom_; }
        }

        public double N_top
        {
            get { return N_top_; }
        }
        public double Q_top
        {
            get { return Q_top_; }
        }
        public double M_top
        {
            get { return M_top_; }
        }
    }

    /// <summary>
    /// Adds one integer at each end to the MinMaxEqData row. The constructor takes LF_bottom right
    /// after the bottom triple and LF_top after the top triple, then forwards only the six doubles,
    /// in base order, to MinMaxEqData.
    /// </summary>
    public class MinMaxWindData : MinMaxEqData
    {
        /// <summary>
        /// Both -1 initializers are always overwritten by the constructor arguments.
        /// </summary>
        protected int LF_bottom_ = -1;
        protected int LF_top_ = -1;

        public MinMaxWindData(Wall w, int[] wallColors, double N_bottom, double Q_bottom, double M_bottom, int LF_bottom, double N_top, double Q_top, double M_top, int LF_top) : base(w, wallColors, N_bottom, Q_bottom, M_bottom, N_top, Q_top, M_top)
        {
            LF_bottom_ = LF_bottom;
            LF_top_ = LF_top;
        }

        public int LF_bottom
        {
            get { return LF_bottom_; }
        }
        public int LF_top
        {
            get { return LF_top_; }
        }
    }

    // csm
    public class CsmCapCurveData : TableData
    {
        /// <summary>
        /// Three doubles stored unchanged. Each property has the same name as its parameter,
        /// without the leading underscore.
        /// </summary>
        double _dy;
        double _dmax;
        double _Fy;

        public CsmCapCurveData(double dy, double dmax, double Fy)
        {
            _dy = dy;
            _dmax = dmax;
            _Fy = Fy;
        }

        public double dy
        {
            get { return _dy; }
        }
        public double dmax
        {
            get { return _dmax; }
        }
        public double Fy
        {
            get { return _Fy; }
        }
    }

    public class CsmEinmassenschwingerData : TableData
    {
        /// <summary>
        /// Six doubles stored unchanged, in constructor order, each returned by the property of the
        /// same name.
        /// </summary>
        double _mstern;
        double _dystern;
        double _dmaxstern;
        double _Fystern;
        double _Tstern;
        double _Se;

        public CsmEinmassenschwingerData(double mstern, double dystern, double dmaxstern, double Fystern, double Tstern, double Se)
        {
            _mstern = mstern;
            _dystern = dystern;
            _dmaxstern = dmaxstern;
            _Fystern = Fystern;
            _Tstern = Tstern;
            _Se = Se;
        }

        public double mstern
        {
            get { return _mstern; }
        }
        public double dystern
        {
            get { return _dystern; }
        }
        public double dmaxstern
        {
            get { return _dmaxstern; }
        }
        public double Fystern
        {
            get { return _Fystern; }
        }
        public double Tstern
        {
            get { return _Tstern; }
        }
        public double Se
        {
            get { return _Se; }
        }
    }

    public class CsmModalAnalysisData : TableData
    {
        /// <summary>
        /// Four doubles stored unchanged and returned by same-named properties.
        /// </summary>
        double _T1;
        double _F1;
        double _Mass;
        double _Gamma;

        public CsmModalAnalysisData(double T1, double F1, double Mass, double Gamma)
        {
            _T1 = T1;
            _F1 = F1;
            _Mass = Mass;
            _Gamma = Gamma;
        }

        public double T1
        {
            get { return _T1; }
        }
        public double F1
        {
            get { return _F1; }
        }
        public double Mass
        {
            get { return _Mass; }
        }
        public double Gamma
        {
            get { return _Gamma; }
        }
    }

    public class CsmNormCoordData : TableData
    {
        /// <summary>
        /// Floor is stored as a double here, unlike the int floors of the other row types.
        /// </summary>
        double _Floor;
        double _Phi;

        public CsmNormCoordData(double Floor, double Phi)
        {
            _Floor = Floor;
            _Phi = Phi;
        }

        public double Floor
        {
            get { return _Floor; }
        }
        public double Phi
        {
            get { return _Phi; }
        }
    }

    /// <summary>
    /// Result row for one method. Result compares dt against dmax.
    /// </summary>
    public class CsmResultOverviewData : TableData
    {
        double mu = 0;
        double qu = 0;
        double dtstern = 0;
        double sa = 0;
        double dt = 0;
        /// <summary>
        /// dmax has no getter. It is read only by Result to pick the bitmap.
        /// </summary>
        double dmax = 0;
        string methode = "";
        string res = "";
        public CsmResultOverviewData(string method, double mu, double qu, double dtstern, double sa, double dt, double dmax)
        {
            // The method parameter is stored in the field methode and returned by Method.
            this.methode = method;
            this.mu = mu;
            this.qu = qu;
            this.dtstern = dtstern;
            this.sa = sa;
            this.dt = dt;
            this.dmax = dmax;
        }

        public string Method
        {
            get { return methode; }
        }
        public double Mu
        {
            get { return mu; }
        }
        public double Qu
        {
            get { return qu; }
        }
        public double Dtstern
        {
            get { return dtstern; }
        }
        public double Sa
        {
            get { return sa; }
        }
        public double Dt
        {
            get { return dt; }
        }
        
        /// <summary>
        /// Treats dt &gt;= dmax as failure, so equality fails too. For example, dt 5 with dmax 5
        /// gives failImg, while dt 4.9 gives passImg.
        /// </summary>
        public Bitmap Result
        {
            get
            {
                if(dt >= dmax)
                {
                    return TableDefinition.failImg;
                } else
                {
                    return TableDefinition.passImg;
                }
                
            }
        }
        /// <summary>
        /// Same picture-box adjustment as CheckImageData, applied to cell index 2, with any
        /// exception dropped.
        /// </summary>
        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {
                if (row.Cells[2].Controls.Count > 0 && row.Cells[2].Controls[0] is XRPictureBox)
                {
                    XRPictureBox bx = (XRPictureBox)row.Cells[2].Controls[0];
                    bx.WidthF = 70;
                    bx.LocationF = new PointF(15, 0);

                    XRPanel p = new XRPanel();
                    row.Cells[2].Controls.Add(p);
                    p.WidthF = row.Cells[2].WidthF;
                    p.HeightF = 120;
                    p.Borders = DevExpress.XtraPrinting.BorderSide.None;
                }
            }
            catch (Exception)
            {
            }
            return;
        }
    }

    /// <summary>
    /// Evidence row with a caption, a description and a failed flag. The flag's sense is the
    /// reverse of CheckImageData's pass.
    /// </summary>
    public class SimpleEvidenceData : TableData
    {
        bool failed;
        string caption = "";
        string desc = "";
        public SimpleEvidenceData(string caption, string desc, bool failed)
        {
            this.caption = caption;
            this.desc = desc;
            this.failed = failed;
        }

        public string Caption
        {
            get { return caption; }
        }
        public string Desc
        {
            get { return desc; }
        }

        /// <summary>
        /// true means failure here: failed true gives failImg and false gives passImg.
        /// </summary>
        public Bitmap Result
        {
            get
            {
                if(failed)
                {
                    return TableDefinition.failImg;
                } else
                {
                    return TableDefinition.passImg;
                }
                
            }
        }

        /// <summary>
        /// Two layouts, chosen by whether the caption is exactly "". With an empty caption the row
        /// collapses to one bold centred cell. Otherwise the row keeps its cells and the
        /// description cell at index 1 is made multiline.
        /// </summary>
        public override void CustomRowHandler(TableData data, XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {
                // Compares with "", so a null caption does not match and takes the multiline
                // branch.
                if (caption == "")
                {
                    // Cell 2 must be removed before cell 0. Removing 0 first would shift the cells
                    // down, so index 2 would then point past the end of a three-cell row.
                    row.Cells.RemoveAt(2);
                    row.Cells.RemoveAt(0);
                    // After both removals, the remaining cell is the former description cell at
                    // index 1. Its font is rebuilt as bold from its current font.
                    row.Cells[0].Font = new Font(row.Cells[0].Font, FontStyle.Bold);
                    // The first row gets all four borders. Later rows leave out the top, so the
                    // line above them comes from the bottom border of the previous row.
                    if (rowIndex == 0)
                    {
                        row.Cells[0].Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
                    }
                    else
                    {
                        row.Cells[0].Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
                    }
                    
                    row.Cells[0].TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                }
                else
                {
                    ((XRLabel)row.Cells[1]).Multiline = true;
                }

                // Count > 2 guards the collapsed layout. A row of [caption, desc, image] becomes
                // [desc] after the removals, so Count is 1 and this block is skipped. Only full
                // rows get the picture-box adjustment.
                if (row.Cells.Count > 2 && row.Cells[2].Controls.Count > 0 && row.Cells[2].Controls[0] is XRPictureBox)
                {
                    XRPictureBox bx = (XRPictureBox)row.Cells[2].Controls[0];
                    bx.WidthF = 70;
                    bx.LocationF = new PointF(15, 0);

                    // Adds the same borderless 120-high panel, as wide as the cell, as in
                    // CheckImageData.
                    XRPanel p = new XRPanel();
                    row.Cells[2].Controls.Add(p);
                    p.WidthF = row.Cells[2].WidthF;
                    p.HeightF = 120;
                    p.Borders = DevExpress.XtraPrinting.BorderSide.None;
                }
            }
            catch (Exception)
            {
            }
            return;
        }
    }
}
