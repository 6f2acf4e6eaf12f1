/*
 * Provides the row types and the load-case column layout for the report tables: load-case list
 * entries, wall and support force rows, joist element force rows, and effective-length rows. The
 * live rows keep the building and indices and look each value up on every property read. They pick
 * the result set by resType: 0 for linear, 1 for dynamic, 2 for building forces and 3 for the
 * static combination. The _lt rows receive finished numbers, colour and names in their constructor
 * and only hand them back. Floor and support numbers are stored zero-based and printed one-based.
 * Joist rows read straight from one element force object.
 */
using DIN_EN_1998_NA_DE_basics;
using DIN_EN_1998_NA_DE_basics.P3D.Calculations.Truss2D;
using DevExpress.XtraPrinting;
using ZALRINIX.Properties;
using reportGeneration;
using System.Collections.Generic;

namespace ZALRINIX
{
    //>>> All LoadCases
    public static class TableDefinition_DIN_EN
    {
        /// <summary>
        /// Column layout for the load-case list: a combination name 600 units wide and a
        /// description 1200 units wide. The property names Name and Desc must match
        /// LoadCaseData_DIN_EN.
        /// </summary>
        public static List<ColDesc> loadCaseDefinition = new List<ColDesc>();

        /// <summary>
        /// The static constructor runs once, before loadCaseDefinition is first used. The order of
        /// the Add calls is the left-to-right order of the columns.
        /// </summary>
        static TableDefinition_DIN_EN()
        {
            // The column captions come from the resource class, so the header text follows the
            // resource language while the bound property names stay fixed.
            loadCaseDefinition.Add(new ColDesc(600, Text_DIN_EN_comp_common.CR_LoadCases_TableRowCaption_Kombination, "Name", "", TextAlignment.MiddleLeft));
            loadCaseDefinition.Add(new ColDesc(1200, Text_DIN_EN_comp_common.CR_LoadCases_TableRowCaption_Beschreibung, "Desc", "", TextAlignment.MiddleLeft));
        }
    }
    /// <summary>
    /// One row of the load-case list. Name returns the raw combination index, with no +1 applied.
    /// </summary>
    public class LoadCaseData_DIN_EN : TableData
    {
        /// <summary>
        /// The index is stored exactly as passed; neither the constructor nor Name offsets it.
        /// </summary>
        int lc = 0;
        string desc = "";

        //>>> Konstruktor
        public LoadCaseData_DIN_EN(int lc, string desc)
        {
            this.lc = lc;
            this.desc = desc;
        }

        /// <summary>
        /// Name is an int, unlike the string Floor and Support properties of the other rows, so its
        /// formatting is left to the column definition and the report.
        /// </summary>
        public int Name { get { return lc; } }
        public string Desc { get { return desc; } }

    }
    //<<< All LoadCases
    //>>> WallforceData   
    public class WallForceData_DIN_EN_3D : TableData //DIN EN
    {        
        /// <summary>
        /// The building is kept by reference, so the force properties read whatever results
        /// building.me holds when the report asks, not when the row was built.
        /// </summary>
        Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building = null;
        Wall w = null;
        int[] wallColors = null;
        /// <summary>
        /// All four indices default to -1 and are always overwritten by the constructor. resType
        /// chooses the result set, and lc is only used for resType 0 to 2.
        /// </summary>
        int wall = -1, floor = -1, lc = -1, resType = -1;

        //>>> Konstruktor
        public WallForceData_DIN_EN_3D(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int[] wallColors, Wall w, int lc, int wall, int floor, int resType)
        {
            this.building = building;
            this.wall = wall;
            this.lc = lc;
            this.floor = floor;
            this.resType = resType;
            this.wallColors = wallColors;
            this.w = w;
        }

        //>>> wall forces
        public string Floor { get { return string.Format("{0}", floor + 1); } }
        /// <summary>
        /// The name comes from the Wall object passed in, while the forces are found through the
        /// separate wall index. Nothing here checks that both refer to the same wall.
        /// </summary>
        public string Wall { get { return w.NameText; } }

        /// <summary>
        /// The colour is looked up from the wall's material type through the wallColors table given
        /// by the caller.
        /// </summary>
        public System.Drawing.Color Color { get { return Basics.GetMaterialColor(wallColors, w.MaterialType); } }
        /// <summary>
        /// N_bottom takes its value from F_bottom, so the printed N is the stored F. The same
        /// mapping applies to N_top and F_top.
        /// </summary>
        public double N_bottom
        {
            get
            {
                // The lookup goes through combination lc, then floor, then wall. An index outside
                // any of these lists throws from the getter rather than returning -1.
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].wallForces[wall].F_bottom;
                // Dynamic results use the same combination, floor and wall indexing as the linear
                // ones.
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].F_bottom;
                // Building forces also index by lc, so lc must be valid for whichever list resType
                // selects.
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].F_bottom;
                // Static-combination results have no per-combination list, so lc is not used here.
                if (resType == 3) return building.me.statComb.floorForces[floor].wallForces[wall].F_bottom;
                // Any resType other than 0 to 3 lands here. The -1 is printed like an ordinary
                // force value.
                return -1;
            }
        }
        /// <summary>
        /// Uses the same four-way dispatch as N_bottom. Only the field read at the end differs.
        /// </summary>
        public double Q_bottom
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].wallForces[wall].Q_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].Q_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].Q_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].wallForces[wall].Q_bottom;
                return -1;
            }
        }
        /// <summary>
        /// Bottom moment. It follows the same resType rules, including -1 for an unknown type.
        /// </summary>
        public double M_bottom
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].wallForces[wall].M_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].M_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].M_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].wallForces[wall].M_bottom;
                return -1;
            }
        }
        /// <summary>
        /// Top values use the same dispatch as the bottom ones. Only the _top fields are read.
        /// </summary>
        public double N_top
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].wallForces[wall].F_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].F_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].F_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].wallForces[wall].F_top;
                return -1;
            }
        }
        /// <summary>
        /// Top shear, read from Q_top with the same index path.
        /// </summary>
        public double Q_top
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].wallForces[wall].Q_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].Q_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].Q_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].wallForces[wall].Q_top;
                return -1;
            }
        }
        /// <summary>
        /// Top moment. It is the last force column of the live wall row.
        /// </summary>
        public double M_top
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].wallForces[wall].M_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].M_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].M_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].wallForces[wall].M_top;
                return -1;
            }
        }

        //<<< wall forces

    }

    /// <summary>
    /// A row holding copies of one wall's forces taken when it is built. Later changes to the
    /// building do not reach the table. The property names must match the wall force column
    /// definition, exactly as in WallForceData.
    /// </summary>
    public class WallForceData_lt : TableData
    {
        /// <summary>
        /// The floor is stored zero-based, and Floor adds one when it is printed, just as the live
        /// row does.
        /// </summary>
        int floor = -1;
        /// <summary>
        /// The wall is stored as its finished name text, not as a Wall object, so no material or
        /// name lookup happens later.
        /// </summary>
        string wall = "";
        /// <summary>
        /// White is only the field default. The constructor always replaces it with the passed
        /// colour.
        /// </summary>
        System.Drawing.Color color = System.Drawing.Color.White;
        /// <summary>
        /// The trailing underscore keeps these fields apart from the public properties of the same
        /// name, which the columns bind to.
        /// </summary>
        double N_bottom_ = 0;
        double Q_bottom_ = 0;
        double M_bottom_ = 0;
        double N_top_ = 0;
        double Q_top_ = 0;
        double M_top_ = 0;
        //<<< wall forces

        //>>> Konstruktor
        public WallForceData_lt(int floor, string wall, System.Drawing.Color color,
            double N_bottom, double Q_bottom, double M_bottom,
            double N_top, double Q_top, double M_top)
        {
            // The caller resolves floor, name and colour. This row does no lookup of its own.
            this.floor = floor;
            this.wall = wall;
            this.color = color;

            // The argument order is bottom N, Q, M, then top N, Q, M. Swapping arguments at a call
            // site would silently swap columns.
            this.N_bottom_ = N_bottom;
            this.Q_bottom_ = Q_bottom;
            this.M_bottom_ = M_bottom;

            this.N_top_ = N_top;
            this.Q_top_ = Q_top;
            this.M_top_ = M_top;
        }

        //>>> wall forces
        public string Floor { get { return string.Format("{0}", floor + 1); } }
        /// <summary>
        /// This returns the stored text unchanged. An empty string stays empty in the table.
        /// </summary>
        public string Wall { get { return wall; } }

        /// <summary>
        /// This returns the colour that was given, not one recomputed from a material.
        /// </summary>
        public System.Drawing.Color Color { get { return color; } }
        public double N_bottom { get { return N_bottom_; } }
        public double Q_bottom { get { return Q_bottom_; } }        
        public double M_bottom { get { return M_bottom_; } }
        public double N_top { get { return N_top_; } }
        public double Q_top { get { return Q_top_; } }
        public double M_top { get { return M_top_; } }
        //<<< wall forces
    }
    //<<< WallforceData   
    
    //>>> SupportForceData   
    public class SupportForceData_DIN_EN_3D : TableData
    {
        /// <summary>
        /// Like the wall row, the building is kept by reference and read lazily on each property
        /// access.
        /// </summary>
        Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building = null;
        Support s = null;
        int[] wallColors = null;
        /// <summary>
        /// support is the zero-based position in supportForces. It is used both for the lookup and,
        /// plus one, for the printed number.
        /// </summary>
        int support = -1, floor = -1, lc = -1, resType = -1;

        //>>> Konstruktor
        public SupportForceData_DIN_EN_3D(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int[] wallColors, Support s, int lc, int support, int floor, int resType)
        {
            // No value is checked here. Bad indices only show up when a force property is read.
            this.building = building;
            this.support = support;
            this.lc = lc;
            this.floor = floor;
            this.resType = resType;
            this.wallColors = wallColors;
            this.s = s;
        }

        //>>> wall forces
        public System.Drawing.Color Color { get { return Basics.GetSupportMaterialColor(wallColors, s.MaterialType); } }
        /// <summary>
        /// The floor index printed one-based, so floor 0 shows as "1".
        /// </summary>
        public string Floor { get { return string.Format("{0}", floor + 1); } }
        /// <summary>
        /// Supports have no name, so the zero-based index is printed one-based: support 0 shows
        /// "1".
        /// </summary>
        public string Support { get { return string.Format("{0}", support + 1); } }
        /// <summary>
        /// N and Nu both read Nx_bottom, so these two columns always print the same value.
        /// </summary>
        public double N
        {
            get
            {
                // Path: combination lc, floor, then support index into supportForces. resType 3
                // skips lc and reads statComb.
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Nx_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Nx_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Nx_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Nx_bottom;
                return -1;
            }
        }
        public double Nu
        {
            get
            {
                // Nu returns the same bottom axial value as N, with identical dispatch.
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Nx_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Nx_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Nx_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Nx_bottom;
                return -1;
            }
        }
        /// <summary>
        /// No is the top axial force (Nx_top), the counterpart of Nu.
        /// </summary>
        public double No
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Nx_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Nx_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Nx_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Nx_top;
                return -1;
            }
        }
        /// <summary>
        /// The suffix u reads a _bottom field and o reads a _top field, for every Q and M pair
        /// below.
        /// </summary>
        public double Qyu
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Qy_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Qy_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Qy_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Qy_bottom;
                return -1;
            }
        }
        /// <summary>
        /// Top shear in y, read with the same dispatch.
        /// </summary>
        public double Qyo
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Qy_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Qy_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Qy_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Qy_top;
                return -1;
            }
        }
        /// <summary>
        /// Bottom shear in z.
        /// </summary>
        public double Qzu
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Qz_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Qz_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Qz_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Qz_bottom;
                return -1;
            }
        }
        /// <summary>
        /// Top shear in z.
        /// </summary>
        public double Qzo
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Qz_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Qz_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Qz_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Qz_top;
                return -1;
            }
        }
        /// <summary>
        /// Bottom moment about x.
        /// </summary>
        public double Mxu
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Mx_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Mx_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Mx_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Mx_bottom;
                return -1;
            }
        }
        /// <summary>
        /// Top moment about x.
        /// </summary>
        public double Mxo
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Mx_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Mx_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Mx_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Mx_top;
                return -1;
            }
        }
        /// <summary>
        /// Bottom moment about y.
        /// </summary>
        public double Myu
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].My_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].My_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].My_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].My_bottom;
                return -1;
            }
        }
        /// <summary>
        /// Top moment about y.
        /// </summary>
        public double Myo
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].My_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].My_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].My_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].My_top;
                return -1;
            }
        }
        /// <summary>
        /// Bottom moment about z.
        /// </summary>
        public double Mzu
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Mz_bottom;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Mz_bottom;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Mz_bottom;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Mz_bottom;
                return -1;
            }
        }
        /// <summary>
        /// Top moment about z. It is the last column of the live support row, and like every getter
        /// here it gives -1 for an unknown resType.
        /// </summary>
        public double Mzo
        {
            get
            {
                if (resType == 0) return building.me.linearForces[lc].floorForces[floor].supportForces[support].Mz_top;
                if (resType == 1) return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].Mz_top;
                if (resType == 2) return building.me.buildingForces[lc].floorForces[floor].supportForces[support].Mz_top;
                if (resType == 3) return building.me.statComb.floorForces[floor].supportForces[support].Mz_top;
                return -1;
            }
        }
        //>>> wall forces
    }

    /// <summary>
    /// A snapshot row for a support. Suffix u is the bottom value and o is the top value, passed in
    /// the constructor order N, Nu, No, then the Q and M pairs.
    /// </summary>
    public class SupportForceData_lt : TableData
    {
        /// <summary>
        /// Floor and support are kept zero-based. Floor and Support add one when they format them.
        /// </summary>
        int floor = -1;
        int sup = -1;
        System.Drawing.Color color = System.Drawing.Color.White;
        /// <summary>
        /// These fields are set once in the constructor and have no setters, so the row cannot
        /// change after it is built.
        /// </summary>
        double N_ = 0;
        double Nu_ = 0;
        double No_ = 0;
        double Qyu_ = 0;
        double Qyo_ = 0;
        double Qzu_ = 0;
        double Qzo_ = 0;
        double Mxu_ = 0;
        double Mxo_ = 0;
        double Myu_ = 0;
        double Myo_ = 0;
        double Mzu_ = 0;
        double Mzo_ = 0;

        //>>> Konstruktor
        public SupportForceData_lt(int floor, int sup, System.Drawing.Color color,
            double N, double Nu, double No, double Qyu, double Qyo, double Qzu, double Qzo,
            double Mxu, double Mxo, double Myu, double Myo, double Mzu, double Mzo)
        {
            // Each argument goes straight into its field, with no conversion, check or lookup.
            this.floor = floor;
            this.sup = sup;
            this.color = color;
            this.N_ = N;
            this.Nu_ = Nu;
            this.No_ = No;
            this.Qyu_ = Qyu;
            this.Qyo_ = Qyo;
            this.Qzu_ = Qzu;
            this.Qzo_ = Qzo;
            this.Mxu_ = Mxu;
            this.Mxo_ = Mxo;
            this.Myu_ = Myu;
            this.Myo_ = Myo;
            this.Mzu_ = Mzu;
            this.Mzo_ = Mzo;
        }

        //>>> wall forces
        public System.Drawing.Color Color { get { return color; } }
        /// <summary>
        /// For example, floor 2 prints as "3".
        /// </summary>
        public string Floor { get { return string.Format("{0}", floor + 1); } }
        /// <summary>
        /// The support number is formatted the same way as the live row's, so both row types print
        /// identical numbers.
        /// </summary>
        public string Support { get { return string.Format("{0}", sup + 1); } }
        public double N { get { return N_; } }
        public double Nu { get { return Nu_; } }
        public double No { get { return No_; } }
        public double Qyu { get { return Qyu_; } }
        public double Qyo { get { return Qyo_; } }
        public double Qzu { get { return Qzu_; } }
        public double Qzo { get { return Qzo_; } }
        public double Mxu { get { return Mxu_; } }
        public double Mxo { get { return Mxo_; } }
        public double Myu { get { return Myu_; } }
        public double Myo { get { return Myo_; } }
        public double Mzu { get { return Mzu_; } }
        public double Mzo { get { return Mzo_; } }
        //<<< wall forces
    }
    //<<< SupportForceData   
    
    //>>> JoistForceData   
    public class JoistForceData : TableData
    {
        /// <summary>
        /// The element force object is kept by reference. Every property reads its current fields
        /// at report time.
        /// </summary>
        JoistEleForces jef = null;
        /// <summary>
        /// White is the field default. The constructor always sets the passed colour.
        /// </summary>
        System.Drawing.Color c = System.Drawing.Color.White;
        public JoistForceData(JoistEleForces jef, System.Drawing.Color c)
        {
            this.jef = jef;
            this.c = c;
        }
        public System.Drawing.Color Color { get { return c; } }
        /// <summary>
        /// The element length is returned as stored, with no conversion.
        /// </summary>
        public double Length { get { return jef.length; } }
        /// <summary>
        /// The element index is stored zero-based and printed one-based.
        /// </summary>
        public int Element { get { return jef.ele + 1; } }
        /// <summary>
        /// End A fills the u columns and end B fills the o columns, so each u/o pair shows the two
        /// ends of one element.
        /// </summary>
        public double Nu { get { return jef.A_Nx; } }
        public double No { get { return jef.B_Nx; } }
        public double Qyu { get { return jef.A_Qy; } }
        public double Qyo { get { return jef.B_Qy; } }
        public double Qzu { get { return jef.A_Qz; } }
        public double Qzo { get { return jef.B_Qz; } }
        public double Mxu { get { return jef.A_Mx; } }
        public double Mxo { get { return jef.B_Mx; } }
        public double Myu { get { return jef.A_My; } }
        public double Myo { get { return jef.B_My; } }
        public double Mzu { get { return jef.A_Mz; } }
        public double Mzo { get { return jef.B_Mz; } }
    }
    //<<< JoistForceData 

    //>>> Effective Length Data
    public class EffectiveLengthData_DIN_EN_3D : TableData
    {
        /// <summary>
        /// The wall gives the name, material, width and the norm and calculation data that every
        /// column reads.
        /// </summary>
        Wall w = null;
        int[] wallColors = null;
        /// <summary>
        /// The building is only used by LambdaMax, for the limit slenderness.
        /// </summary>
        Building b = null;
        public EffectiveLengthData_DIN_EN_3D(Wall w, Building b, int[] colors)
        {
            this.w = w;
            this.wallColors = colors;
            this.b = b;
        }

        /// <summary>
        /// The name comes straight from the wall, as in the wall force rows.
        /// </summary>
        public string Name { get { return w.NameText; } }
        /// <summary>
        /// Unlike the wall force rows, the material id comes from casting w.Material to MType,
        /// which throws if Material is not an MType.
        /// </summary>
        public System.Drawing.Color Color { get { return Basics.GetMaterialColor(wallColors, ((MType)w.Material).Id); } }
        /// <summary>
        /// Lists the bracing walls as "w" plus each stored entry, joined by ", ". For example,
        /// entries 3 and 7 give "w3, w7". With no bracing walls it shows "-" instead of an empty
        /// cell.
        /// </summary>
        public string Haltend
        {
            get
            {
                // The text is built up by string concatenation, one entry per loop pass.
                string x = "";
                // The as-cast is repeated on each pass. If NormVals is not of this type, the cast
                // gives null and reading BracingWalls throws a NullReferenceException out of the
                // getter.
                for (int i = 0; i < (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData).BracingWalls.Count; i++)
                {
                    x += "w" + (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData).BracingWalls[i].ToString();
                    // A separator is added after every entry except the last, so there is never a
                    // trailing ", ".
                    if (i < (w.NormVals as BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData).BracingWalls.Count - 1) x += ", ";
                }
                // x only stays empty when the list has no entries.
                if (x == "") x = "-";
                return x;
            }
        }
        /// <summary>
        /// The bracing count as first determined. RechGehalten is the count used in the
        /// calculation, and the two can differ.
        /// </summary>
        public int Gehalten { get { return (w.CalcVals as DIN_EN_CompSpecifics_Wall).origBracingCount; } }
		/// <summary>
		/// bracingCount is read from the same calculation data as the original count, so the two
		/// columns show it before and after adjustment side by side.
		/// </summary>
		public int RechGehalten { get { return (w.CalcVals as DIN_EN_CompSpecifics_Wall).bracingCount; } }
        /// <summary>
        /// The length is taken from the calculation values rather than the wall geometry.
        /// </summary>
        public double Lw { get { return (w.CalcVals as DIN_EN_CompSpecifics_Wall).bLength; } }
        /// <summary>
        /// The effective height h_k is also the numerator of LambdaVorh, so both columns come from
        /// the same value.
        /// </summary>
        public double Hef { get { return (w.CalcVals as DIN_EN_CompSpecifics_Wall).h_k; } }
        /// <summary>
        /// The width is an int, and LambdaVorh divides by it.
        /// </summary>
        public int Tef { get { return w.Width; } }
        /// <summary>
        /// h_k times 1000 divided by the wall width. For example, h_k 2.5 and width 240 give 2500 /
        /// 240 ≈ 10.42. Because h_k is a double, a width of 0 gives infinity rather than an
        /// exception.
        /// </summary>
        public double LambdaVorh { get { return ((w.CalcVals as DIN_EN_CompSpecifics_Wall).h_k * 1000) / w.Width; } }
        /// <summary>
        /// Limit slenderness taken from the building. It throws if the building is not a
        /// BuildingDIN_EN_1998_NA_DE_base.
        /// </summary>
        public double LambdaMax { get { return (b as BuildingDIN_EN_1998_NA_DE_base).Slenderness; } }

        /// <summary>
        /// Appends "*" to the fifth cell (index 4), the effective-length column, when the length
        /// check for this row's own wall failed. The data argument is not read. Moving that column
        /// in the definition moves the marker.
        /// </summary>
        public override void CustomRowHandler(TableData data, DevExpress.XtraReports.UI.XRTableRow row, int rowIndex, int maxRows)
        {
            try
            {
                // If CalcVals is not a DIN_EN_CompSpecifics_Wall, the as-cast gives null. The
                // exception is then swallowed and the row stays unmarked.
                if ((w.CalcVals as DIN_EN_CompSpecifics_Wall).bLengthFailed)
                {
                    // A row with fewer than five cells throws here. The catch skips the marker, so
                    // the report still builds.
                    DevExpress.XtraReports.UI.XRTableCell cell = row.Cells[4];
                    cell.Text += "*";
                }
            }
            catch (System.Exception ee) { }
        }
    }
    //<<< Effective Length Data<
}
