/*
 * Defines the column layouts of the report tables as public static lists of ColDesc, one list per
 * table. Each entry carries an integer width (the value UpdateCellWidth overwrites), a caption, a
 * key string, a unit string, an optional format and a TextAlignment. In most tables the widths add
 * up to 1800. RemoveColDesc drops columns by index and UpdateCellWidth replaces all widths at
 * once; the paired ShortRemoveIds and ShortLength lists fit those two calls in that order, because
 * widths are applied only when their count equals the column count left after removal. A static
 * constructor loads the two bitmaps.
 */
using reportGeneration;
using System.Collections.Generic;
using System.Drawing;
using System;
using DevExpress.XtraPrinting;
using ZALRINIX.Properties;

namespace ZALRINIX
{
  /// <summary>
  /// All members are static, and the lists are public and not readonly. Any caller can add, remove
  /// or resize entries, and every later user of the same field in the process sees that change.
  /// </summary>
  public static class TableDefinition
  {
    /// <summary>
    /// Single full-width column, 1800 wide, built with the three-argument overload: width, caption
    /// and key only, with no unit, format or alignment given.
    /// </summary>
    public static List<ColDesc> evidenceInfoDefinition = new List<ColDesc>() {
      new ColDesc(1800, "Nachweis", "Value"),
    };

    /// <summary>
    /// Two untitled columns, 270 + 1530 = 1800, keyed "Value" and "Desc". The narrow first column
    /// sits to the left of the wide text column.
    /// </summary>
    public static List<ColDesc> helpDefinition = new List<ColDesc>() {
      new ColDesc(270,  "", "Value"),
      new ColDesc(1530,  "", "Desc"),
    };

    /// <summary>
    /// Same two keys as helpDefinition but split 400 + 1400 = 1800, which gives the "Value" column
    /// more room.
    /// </summary>
    public static List<ColDesc> normDescDefinition = new List<ColDesc>() {
      new ColDesc(400,  "", "Value"),
      new ColDesc(1400,  "", "Desc"),
    };

    /// <summary>
    /// Uses the five-argument overload: width, caption, key, an empty unit, then the alignment,
    /// with no format in between. The value column is right-aligned, and 1000 + 800 = 1800.
    /// </summary>
    public static List<ColDesc> spectInfoDefinition = new List<ColDesc>() {
      new ColDesc(1000, "Eigenschaft", "Desc"),
      new ColDesc(800, "Wert", "Value", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// One 600-wide text column plus four 300-wide numeric columns gives 600 + 4 × 300 = 1800.
    /// Captions such as "T{_B_}" wrap part of the symbol in {_ _}; how that renders is decided by
    /// the code that reads ColDesc.
    /// </summary>
    public static List<ColDesc> horSpectInfoDefinition = new List<ColDesc>() {
      new ColDesc(600, "Untergrundtyp", "UgTyp"),
      new ColDesc(300, "S", "S", "", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "T{_B_}", "Tb", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "T{_C_}", "Tc", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "T{_D_}", "Td", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Adds a sixth column to the spectrum table. The five numeric columns shrink to 240 so the
    /// total stays 600 + 5 × 240 = 1800.
    /// </summary>
    public static List<ColDesc> horSpectInfoDefinition_agr = new List<ColDesc>() {
      new ColDesc(600, "Untergrundtyp", "UgTyp"),
      new ColDesc(240, "S", "S", "", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "T{_B_}", "Tb", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "T{_C_}", "Tc", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "T{_D_}", "Td", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "a{_gR_}", "Agr", "[m/s²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Matches horSpectInfoDefinition_agr column for column except the last caption, "a{_g_}"
    /// instead of "a{_gR_}". The key stays "Agr", so row data built for one table has the key the
    /// other expects.
    /// </summary>
    public static List<ColDesc> horSpectInfoDefinition_ag = new List<ColDesc>() {
      new ColDesc(600, "Untergrundtyp", "UgTyp"),
      new ColDesc(240, "S", "S", "", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "T{_B_}", "Tb", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "T{_C_}", "Tc", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "T{_D_}", "Td", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "a{_g_}", "Agr", "[m/s²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// The format position holds the literal "Stockwerk {0}" rather than a ReportFormat member. The
    /// {0} placeholder is where the cell value goes if the string is applied as a .NET composite
    /// format. Widths: 1400 + 400 = 1800.
    /// </summary>
    public static List<ColDesc> storeyMassDefinition = new List<ColDesc>()
    {
      new ColDesc(1400, "Stockwerk", "Floor", "", "Stockwerk {0}", TextAlignment.MiddleLeft),
      new ColDesc(400, "Masse", "Mass", "[t]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Both unit and format are empty strings. The only difference between the two columns besides
    /// width and key is the alignment: text left, value right. 1400 + 400 = 1800.
    /// </summary>
    public static List<ColDesc> infoTableDefinition = new List<ColDesc>()
    {
      new ColDesc(1400, "Eigenschaft", "Desc", "", "", TextAlignment.MiddleLeft),
      new ColDesc(400, "Wert", "Value", "", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Three columns, 1000 + 400 + 400 = 1800. The wall label uses the "Wand {0}" format string.
    /// The load-transfer column has an empty format but is right-aligned like the numeric one.
    /// </summary>
    public static List<ColDesc> surchargeDefinition = new List<ColDesc>()
    {
      new ColDesc(1000, "Wand", "Wall", "", "Wand {0}", TextAlignment.MiddleLeft),
      new ColDesc(400, "Auflast", "Surcharge", "kN/m", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(400, "Lastabtrag", "Direction", "", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// The caption says Stütze but the key is "Wall", the same key as surchargeDefinition's first
    /// column. Rows shaped for the surcharge table therefore carry the key this table looks up.
    /// 1400 + 400 = 1800.
    /// </summary>
    public static List<ColDesc> supportSurchargeDefinition = new List<ColDesc>()
    {
      new ColDesc(1400, "Stütze", "Wall", "", "Stütze {0}", TextAlignment.MiddleLeft),
      new ColDesc(400, "Auflast", "Surcharge", "kN/m", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Ten columns: the floor caption at 198, then nine at 178, so 198 + 9 × 178 = 1800. Index
    /// order matters because storeyMassShortRemoveIds refers to columns by position: 0 Floor, 1 Ag,
    /// 2 Gk, 3 Q1, 4 Psi1, 5 Q2, 6 Psi2, 7 Mw, 8 Phi, 9 Mst.
    /// </summary>
    public static List<ColDesc> storeyMassesDefinition = new List<ColDesc>() {
      new ColDesc(198, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_Floor, "Floor", "", "", TextAlignment.MiddleLeft),
      new ColDesc(178, "A{_G_}", "Ag", "[m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(178, "g{_k_}", "Gk", "[kN/m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(178, "q{_k1_}", "Q1", "[kN/m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(178, "ψ{_2,1_}", "Psi1", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(178, "q{_k2_}", "Q2", "[kN/m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(178, "ψ{_2,2_}", "Psi2", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(178, "M{_W_}", "Mw", "[t]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(178, "φ", "Phi", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(178, "M{_St_}", "Mst", "[t]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Eight widths, 197 + 7 × 229 = 1800. UpdateCellWidth applies them only to a list of exactly
    /// eight columns, so they fit storeyMassesDefinition only after storeyMassShortRemoveIds has
    /// taken two of its ten columns out.
    /// </summary>
    public static List<int> storeyMassShortLength = new List<int>() { 197, 229, 229, 229, 229, 229, 229, 229 };
    /// <summary>
    /// Indices 5 and 6 of storeyMassesDefinition are "q{_k2_}" and "ψ{_2,2_}". RemoveColDesc sorts
    /// this list in place, so after its first use the field holds 6, 5.
    /// </summary>
    public static List<int> storeyMassShortRemoveIds = new List<int>() { 5, 6 };

    /// <summary>
    /// Nine columns of 200 each give 9 × 200 = 1800, with every caption taken from the Text_Common
    /// resources. The positions line up with slabLoadsShortRemoveIds: 6 Load2, 7 Comb2, 8 Psi2.
    /// </summary>
    public static List<ColDesc> slabLoadsDefinition = new List<ColDesc>() {
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_Floor, "Floor", "", "", TextAlignment.MiddleLeft),
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_SelfWeight, "SelfWeight", "[kN/m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_AddWeight, "AddWeight", "[kN/m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_LiveLoad1, "Load1", "[kN/m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_CombCoeff1, "Comb1", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_Psi_0_1, "Psi1", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_LiveLoad2, "Load2", "[kN/m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_CombCoeff2, "Comb2", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_Psi_0_2, "Psi2", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Six widths of 300 give 1800, matching the 9 − 3 = 6 columns left once
    /// slabLoadsShortRemoveIds has been applied.
    /// </summary>
    public static List<int> slabLoadsShortLength = new List<int>() { 300, 300, 300, 300, 300, 300 };
    /// <summary>
    /// Removes the last three columns (Load2, Comb2, Psi2), leaving Floor through Psi1. After
    /// descending sorting the removal order is 8, 7, 6; each RemoveAt hits the current last
    /// element, so no index shifts.
    /// </summary>
    public static List<int> slabLoadsShortRemoveIds = new List<int>() { 6, 7, 8 };

    /// <summary>
    /// Ten columns, 118 + 20 + 562 + 200 + 6 × 150 = 1800. The 20-wide "Color" column has neither
    /// caption nor unit. Coordinates and length use DefaultLength_cm; the thickness uses
    /// DefaultLength_mm.
    /// </summary>
    public static List<ColDesc> wallDescDefinition = new List<ColDesc>() {
      new ColDesc(118, "Nr.", "Wall", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleRight),
      new ColDesc(562, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_WallType, "Material", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(200, ZALRINIX.Properties.Text_MINEA_Basics.CR_Floorinfo_TableRowCaption_LoadTransfer, "LoadType", "[-]", "", TextAlignment.MiddleRight),
      new ColDesc(150, "t", "Width", "[mm]", ReportFormat.DefaultLength_mm, TextAlignment.MiddleRight),
      new ColDesc(150, "l{_W_}", "Length", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "X{_1_}", "X1", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "Y{_1_}", "Y1", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "X{_2_}", "X2", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "Y{_2_}", "Y2", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),


    };

    /// <summary>
    /// Same as wallDescDefinition without the LoadType column. Its 200 units go to Material (562 →
    /// 762), so the total stays 1800. This is a separate list, not built with RemoveColDesc, so
    /// resizing one table does not change the other.
    /// </summary>
    public static List<ColDesc> wallDescDefinition_reduced = new List<ColDesc>() {
      new ColDesc(118, "Nr.", "Wall", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleRight),
      new ColDesc(762, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_WallType, "Material", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(150, "t", "Width", "[mm]", ReportFormat.DefaultLength_mm, TextAlignment.MiddleRight),
      new ColDesc(150, "l{_W_}", "Length", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "X{_1_}", "X1", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "Y{_1_}", "Y1", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "X{_2_}", "X2", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "Y{_2_}", "Y2", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// There is no thickness column, so Material takes 912, giving 118 + 20 + 912 + 5 × 150 = 1800.
    /// The key set is Joist, Color, Material, Length and the two end points X1/Y1, X2/Y2.
    /// </summary>
    public static List<ColDesc> joistDescDefinition = new List<ColDesc>() {
      new ColDesc(118, "Nr.", "Joist", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleRight),
      new ColDesc(912, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_JoistType, "Material", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(150, "l{_U_}", "Length", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "X{_1_}", "X1", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "Y{_1_}", "Y1", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "X{_2_}", "X2", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "Y{_2_}", "Y2", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// A single point X, Y plus an area in mm² replace the wall's two end points. Material widens
    /// to 1212 so that 118 + 20 + 1212 + 3 × 150 = 1800.
    /// </summary>
    public static List<ColDesc> supportDescDefinition = new List<ColDesc>() {
      new ColDesc(118, "Nr.", "Support", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleRight),
      new ColDesc(1212, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_SupportType, "Material", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(150, "A", "Area", "[mm²]", ReportFormat.DefaultArea_mm, TextAlignment.MiddleRight),
      new ColDesc(150, "X", "X", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(150, "Y", "Y", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// A 300-wide label column and a 1500-wide column whose caption, not the unit argument, states
    /// that values are in cm.
    /// </summary>
    public static List<ColDesc> floorDescDefinition = new List<ColDesc>() {
      new ColDesc(300,  "", "Desc", "[-]", "", TextAlignment.MiddleLeft),
      new ColDesc(1500,  "Punktlisten (Werte in cm)", "Value", "", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// The E-modulus caption "E{_M_}|E{_cm_}" puts two symbols in one header. The columns are 361,
    /// 20, 431, 148, 220, 200, 210 and 209 wide; joistMaterialDefinition and
    /// supportMaterialDefinition reuse these widths.
    /// </summary>
    public static List<ColDesc> wallMaterialDefinition = new List<ColDesc>() {
      new ColDesc(361, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_WallType, "Name", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(431, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_Material, "InternalName", "", "", TextAlignment.MiddleLeft),
      new ColDesc(148, "t", "Width", "[mm]", ReportFormat.DefaultLength_mm, TextAlignment.MiddleRight),
      new ColDesc(220, "E{_M_}|E{_cm_}", "Emod", "[N/mm²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "μ", "Mu", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(210, "ρ", "Rho", "[kg/m³]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(209, "Ausbaul.", "Abl", "[kN/m²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Three left-aligned text columns whose keys are the same German words as their captions. 400
    /// + 400 + 1000 = 1800.
    /// </summary>
    public static List<ColDesc> wallLicMaterialDefinition = new List<ColDesc>() {
      new ColDesc(400, "Hersteller", "Hersteller", "", "", TextAlignment.MiddleLeft),
      new ColDesc(400, "Zulassung", "Zulassung", "", "", TextAlignment.MiddleLeft),
      new ColDesc(1000, "Produkt", "Produkt", "", "", TextAlignment.MiddleLeft),
    };

    /// <summary>
    /// Like wallMaterialDefinition, but an area column (DefaultArea_mm) replaces thickness, and the
    /// last column is "Alphat" with an empty format in place of the fitting-load column.
    /// </summary>
    public static List<ColDesc> joistMaterialDefinition = new List<ColDesc>() {
      new ColDesc(361, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_JoistType, "Name", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(431, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_Material, "InternalName", "", "", TextAlignment.MiddleLeft),
      new ColDesc(148, "A", "Area", "[mm²]", ReportFormat.DefaultArea_mm, TextAlignment.MiddleRight),
      new ColDesc(220, "E{_cm_}", "Emod", "[N/mm²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "μ", "Mu", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(210, "ρ", "Rho", "[kg/m³]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(209, "α{_T_}", "Alphat", "[-]", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Same keys, widths and formats as joistMaterialDefinition. Only the first caption and the
    /// E-modulus caption "E{_M_}|E{_cm_}" differ.
    /// </summary>
    public static List<ColDesc> supportMaterialDefinition = new List<ColDesc>() {
      new ColDesc(361, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_SupportType, "Name", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(431, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_Material, "InternalName", "", "", TextAlignment.MiddleLeft),
      new ColDesc(148, "A", "Area", "[mm²]", ReportFormat.DefaultArea_mm, TextAlignment.MiddleRight),
      new ColDesc(220, "E{_M_}|E{_cm_}", "Emod", "[N/mm²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "μ", "Mu", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(210, "ρ", "Rho", "[kg/m³]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(209, "α{_T_}", "Alphat", "[-]", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Has no Color column; Name is 381 wide, the 361 + 20 that Name and Color take in the other
    /// material tables. The remaining six columns match wallMaterialDefinition's widths.
    /// </summary>
    public static List<ColDesc> slabMaterialDefinition = new List<ColDesc>() {
      new ColDesc(381, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_SlabType, "Name", "", "", TextAlignment.MiddleLeft),
      new ColDesc(431, ZALRINIX.Properties.Text_MINEA_Basics.CR_TableRowCaption_Material, "InternalName", "", "", TextAlignment.MiddleLeft),
      new ColDesc(148, "t", "Width", "[mm]", ReportFormat.DefaultLength_mm, TextAlignment.MiddleRight),
      new ColDesc(220, "E{_cm_}", "Emod", "[N/mm²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "μ", "Mu", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(210, "ρ", "Rho", "[kg/m³]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(209, "α{_T_}", "Alphat", "[-]", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Widths are 100 + 5 × 200 + 3 × 150 + 250 = 1800. The failure-type column has an empty format
    /// and a caption with a {^*^} marker. Its text values are still right-aligned, like the
    /// numbers.
    /// </summary>
    public static List<ColDesc> csmResultDefinition = new List<ColDesc>() {
      new ColDesc(100, "Wand", "Name", "", "", TextAlignment.MiddleLeft),
      new ColDesc(200, "K{_e_}", "Ke", "[kN/m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "V{_SS_}", "Vss", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "V{_SZ_}", "Vsz", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "V{_BL_}", "Vbl", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "V{_max_}", "Vmax", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "d{_1_}", "D1", "[mm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "d{_2_}", "D2", "[mm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "ψ", "Alpha", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(250, "Versagensart{^*^}", "Failtype", "[-]", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Two untitled 900-wide columns keyed "W1" and "W2", left-aligned, with no unit or format.
    /// </summary>
    public static List<ColDesc> csmWallCurvesDefinition = new List<ColDesc>() {
      new ColDesc(900,  "", "W1", "", "", TextAlignment.MiddleLeft),
      new ColDesc(900,  "", "W2", "", "", TextAlignment.MiddleLeft),
    };

    /// <summary>
    /// Ten columns: 118 + 20 + 300 + 150 + 300 + 150 + 150 + 150 + 300 + 162 = 1800, with the last
    /// column taking the odd remainder. The slenderness caption carries its own formula, "h{_ef_} /
    /// t{_ef_}".
    /// </summary>
    public static List<ColDesc> effectiveLengthDefinition = new List<ColDesc>() {
      new ColDesc(118, "Wand", "Name", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(300, "Haltende Wände", "Haltend", "", "", TextAlignment.MiddleRight),
       new ColDesc(150, "Gehalten", "Gehalten", "", "", TextAlignment.MiddleRight),
      new ColDesc(300, "Rechn. gehalten", "RechGehalten", "", "", TextAlignment.MiddleRight),
      new ColDesc(150, "l{_W_} | b | b'", "Lw", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "h{_ef_}", "Hef", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "t{_ef_}", "Tef", "[mm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "λ{_vorh._} = h{_ef_} / t{_ef_}", "LambdaVorh", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(162, "λ{_max_}", "LambdaMax", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// The first column is keyed "FloorImage" and centred. The force columns state "[kN]" in the
    /// caption and pass an empty unit. 120 + 520 + 580 + 580 = 1800.
    /// </summary>
    public static List<ColDesc> floorForcesDefinition = new List<ColDesc>() {
      new ColDesc(120,  "", "FloorImage", "", "", TextAlignment.MiddleCenter),
      new ColDesc(520,  "Stockwerk", "Floor", "", "", TextAlignment.MiddleRight),
      new ColDesc(580, "Stockwerkskräfte [kN] x-Richtung", "ForceX", "", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(580, "Stockwerkskräfte [kN] y-Richtung", "ForceY", "", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Six equal columns of 300 give 1800. Compared with modalAnalysis4149Definition, this one has
    /// the extra "Mass" column.
    /// </summary>
    public static List<ColDesc> modalAnalysisDefinition = new List<ColDesc>() {
      new ColDesc(300, "Richtung", "Desc", "", "", TextAlignment.MiddleLeft),
      new ColDesc(300, "T{_1_}", "T1", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "S{_d_}", "Sd", "[m/s²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "λ", "Lambda", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "Masse", "Mass", "[t]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "F{_b_}", "Fb", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// One left-aligned direction column at 200 and two 800-wide coordinate columns in metres. All
    /// captions come from the Text_Common resources.
    /// </summary>
    public static List<ColDesc> massPointDefinition = new List<ColDesc>() {
      new ColDesc(200,  ZALRINIX.Properties.Text_Common.CR_MassPoint_TableRowCaption_Richtung, "Desc", "", "", TextAlignment.MiddleLeft),
      new ColDesc(800, ZALRINIX.Properties.Text_Common.CR_MassPoint_TableRowCaption_Massenschwerpunkt, "MassPoint", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(800, ZALRINIX.Properties.Text_Common.CR_MassPoint_TableRowCaption_Steifigkeitsmittlepunkt, "StiffPoint", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Uses ReportFormat.DefaultPrecise, not DefaultDouble, for all five eccentricities. The
    /// untitled first column is 85 wide, so 85 + 5 × 343 = 1800.
    /// </summary>
    public static List<ColDesc> excentricitiesDefinition = new List<ColDesc>() {
      new ColDesc(85,  "", "Desc", "", "", TextAlignment.MiddleLeft),
      new ColDesc(343,  ZALRINIX.Properties.Text_Common.CR_MassPoint_TableRowCaption_Ausmitte_tatsaechlich, "E0", "[m]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
      new ColDesc(343,  ZALRINIX.Properties.Text_Common.CR_MassPoint_TableRowCaption_Ausmitte_zufaellige, "E1", "[m]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
      new ColDesc(343,  ZALRINIX.Properties.Text_Common.CR_MassPoint_TableRowCaption_Ausmitte_zusaetzliche, "E2", "[m]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
      new ColDesc(343,  ZALRINIX.Properties.Text_Common.CR_MassPoint_TableRowCaption_Ausmitte_min, "Emin", "[m]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
      new ColDesc(343,  ZALRINIX.Properties.Text_Common.CR_MassPoint_TableRowCaption_Ausmitte_max, "Emax", "[m]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Nine columns, 118 + 20 + 6 × 237 + 240 = 1800. Thickness uses DefaultLength_m and the
    /// bending-stiffness column uses ReportFormat.Double0; the others use DefaultDouble.
    /// </summary>
    public static List<ColDesc> wallStiffnessDefinition = new List<ColDesc>() {
      new ColDesc(118,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(237, "l{_W_}", "Lw", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(237, "t", "T", "[m]", ReportFormat.DefaultLength_m, TextAlignment.MiddleRight),
      new ColDesc(237, "x{_S_}", "Xs", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(237, "y{_S_}", "Ys", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(237, "α", "Alpha", "[°]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(237, "I{_ew_}", "Iew", "[m{^4^}]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(240, "EI{_ew_}", "Eiew", "[kNm²]", ReportFormat.Double0, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Inserts an "A2t" column after thickness and narrows the other numeric columns from 237 to
    /// 207, so 118 + 20 + 7 × 207 + 213 = 1800. The inserted column's unit is "[%]" and its format
    /// is DefaultLength_m.
    /// </summary>
    public static List<ColDesc> wallStiffnessDefinition2020se = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(207, "l{_W_}", "Lw", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(207, "t", "T", "[m]", ReportFormat.DefaultLength_m, TextAlignment.MiddleRight),
      new ColDesc(207, "a/t", "A2t", "[%]", ReportFormat.DefaultLength_m, TextAlignment.MiddleRight),
      new ColDesc(207, "x{_S_}", "Xs", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(207, "y{_S_}", "Ys", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(207, "α", "Alpha", "[°]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(207, "I{_ew_}", "Iew", "[m{^4^}]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(213, "EI{_ew_}", "Eiew", "[kNm²]", ReportFormat.Double0, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Three untitled columns: a centred 150-wide "Desc", a 1550-wide left-aligned "Text" and a
    /// centred 100-wide "Image". 150 + 1550 + 100 = 1800.
    /// </summary>
    public static List<ColDesc> checkImageTableDefinition = new List<ColDesc>() {
      new ColDesc(150,  "", "Desc", "", "", TextAlignment.MiddleCenter),
      new ColDesc(1550,  "", "Text", "", "", TextAlignment.MiddleLeft),
      new ColDesc(100,  "", "Image", "", "", TextAlignment.MiddleCenter),
    };

    /// <summary>
    /// Name and color columns followed by one 1662-wide text column keyed "Result", so 118 + 20 +
    /// 1662 = 1800.
    /// </summary>
    public static List<ColDesc> evidenceResultDefinition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(1662, "Fehlgeschlagene Nachweise", "Result", "", "", TextAlignment.MiddleLeft),
    };

    /// <summary>
    /// Three 415-wide columns and a 417-wide moment column, giving 118 + 20 + 3 × 415 + 417 = 1800.
    /// </summary>
    public static List<ColDesc> minMaxDefinition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(415, "N{_Ed,min_}", "NedMin", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(415, "N{_Ed,max_}", "NedMax", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(415, "V{_Ed,max_}", "VedMax", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(417, "M{_Ed,max_}", "MedMax", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Two left-aligned text columns, 300 + 1500 = 1800, keyed "Comb" and "Desc".
    /// </summary>
    public static List<ColDesc> loadCaseDefinition = new List<ColDesc>() {
      new ColDesc(300,  "Kombination", "Comb", "", "", TextAlignment.MiddleLeft),
      new ColDesc(1500,  "Beschreibung", "Desc", "", "", TextAlignment.MiddleLeft),
    };

    /// <summary>
    /// The key order is ForceX, PointY, ForceY, PointX, so each force column is followed by the
    /// point column of the other axis, following the resource captions used. 200 + 4 × 400 = 1800.
    /// </summary>
    public static List<ColDesc> windForcesDefinition = new List<ColDesc>() {
      new ColDesc(200,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Stockwerk, "Desc", "", "", TextAlignment.MiddleLeft),
      new ColDesc(400,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Windkraefte_X, "ForceX", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(400,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Lastangriffspunkte_Y, "PointY", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(400,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Windkraefte_Y, "ForceY", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(400,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Lastangriffspunkte_X, "PointX", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Uses the same five keys as windForcesDefinition but different captions. The two "Point" keys
    /// here have unit "[-]" and DefaultDouble instead of "[cm]" and DefaultLength_cm, so the same
    /// row shape is printed with other labels and formats.
    /// </summary>
    public static List<ColDesc> windForcesDefinition_3D = new List<ColDesc>() {
      new ColDesc(200,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Stockwerk, "Desc", "", "", TextAlignment.MiddleLeft),
      new ColDesc(400,  ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_Wind_X, "ForceX", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(400,  ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_Wind_Factor_X, "PointY", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(400,  ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_Wind_Y, "ForceY", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(400,  ZALRINIX.Properties.Text_Common.CR_Loads_TableRowCaption_Wind_Factor_Y, "PointX", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Three N/V/M groups keyed Foot, Middle and Top. Captions repeat across the groups, so only
    /// key and position tell them apart. 118 + 20 + 6 × 185 + 3 × 184 = 1800.
    /// </summary>
    public static List<ColDesc> stressResultantsEQDefinition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(185, "N{_Ed_}", "NedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(185, "V{_Ed_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(185, "M{_Ed_}", "MedFoot", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(185, "N{_Ed_}", "NedMiddle", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(185, "V{_Ed_}", "VedMiddle", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(185, "M{_Ed_}", "MedMiddle", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(184, "N{_Ed_}", "NedTop", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(184, "V{_Ed_}", "VedTop", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(184, "M{_Ed_}", "MedTop", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Four V/M pairs keyed Foot, Middle, FootNeg and MiddleNeg, all captioned with the same two
    /// symbols. 118 + 20 + 6 × 208 + 2 × 207 = 1800.
    /// </summary>
    public static List<ColDesc> stressResultantsWindDefinition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(208, "V{_Wk_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "M{_Wk_}", "MedFoot", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "V{_Wk_}", "VedMiddle", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "M{_Wk_}", "MedMiddle", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "V{_Wk_}", "VedFootNeg", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "M{_Wk_}", "MedFootNeg", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(207, "V{_Wk_}", "VedMiddleNeg", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(207, "M{_Wk_}", "MedMiddleNeg", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// All seven value columns share the key "VedFoot" and the unit "[kN]". Only the resource
    /// caption and the position distinguish them. 118 + 20 + 3 × 238 + 4 × 237 = 1800.
    /// </summary>
    public static List<ColDesc> vertForceDistDefinition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Wandscheibe, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(238, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(238, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(238, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Eigengewicht_Dach, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(237, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Verkehrslast_Dach, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(237, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(237, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(237, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Eigengewicht_Wandscheiben, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// As declared this list has no entries. Passed to UpdateCellWidth with
    /// vertForceDistDefinition's nine columns, the counts differ (0 versus 9) and nothing changes.
    /// Widths have effect only if entries are added first.
    /// </summary>
    public static List<int> vertForceDistLength_NoLL = new List<int>();
    /// <summary>
    /// Also declared empty. RemoveColDesc sorts it and loops over nothing, so no column is removed
    /// unless entries are added before the call.
    /// </summary>
    public static List<int> vertForceDistRemoveIds_NoLL = new List<int>();

    /// <summary>
    /// Starts empty. Until something adds exactly as many widths as the target list has columns,
    /// UpdateCellWidth leaves every width unchanged.
    /// </summary>
    public static List<int> vertForceDistLength_singleFloor = new List<int>();
    /// <summary>
    /// Starts empty, so used as declared it removes no columns from vertForceDistDefinition.
    /// </summary>
    public static List<int> vertForceDistRemoveIds_singleFloor = new List<int>();

    /// <summary>
    /// Starts empty. As with the other empty width lists, a count mismatch makes UpdateCellWidth a
    /// no-op.
    /// </summary>
    public static List<int> vertForceDistLength_singleFloorNoLL = new List<int>();
    /// <summary>
    /// Starts empty. RemoveColDesc over an empty list returns with the definition untouched.
    /// </summary>
    public static List<int> vertForceDistRemoveIds_singleFloorNoLL = new List<int>();

    /// <summary>
    /// Has the first six load captions of vertForceDistDefinition but not the last, wall
    /// self-weight column. The six value columns widen to 277, so 118 + 20 + 6 × 277 = 1800; they
    /// too all share the key "VedFoot".
    /// </summary>
    public static List<ColDesc> vertForceDistSupDefinition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Stuetze, "Support", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(277, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(277, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(277, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Eigengewicht_Dach, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(277, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Verkehrslast_Dach, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(277, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(277, ZALRINIX.Properties.Text_Common.CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken, "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Declared empty. With vertForceDistSupDefinition's eight columns, UpdateCellWidth changes
    /// nothing until eight widths are present.
    /// </summary>
    public static List<int> vertForceDistSupLength_NoLL = new List<int>();
    /// <summary>
    /// Declared empty, so it removes nothing from the support table as it stands.
    /// </summary>
    public static List<int> vertForceDistSupRemoveIds_NoLL = new List<int>();

    /// <summary>
    /// Twelve value columns, all keyed "VedFoot" with unit "[kN]" and DefaultDouble, each
    /// identified only by caption and position. Eleven are 139 wide and the last is 136.
    /// </summary>
    public static List<ColDesc> evidenceEQDefinition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(139, "ψ", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "e{_o,||_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "e{_u,||_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "λ{_v_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "Φ{_u,||_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "e{_u,senk_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "Φ{_u,senk_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "Φ{_u,komb_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "f{_d_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "N{_Rd_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(139, "N{_Ed_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(136, "N{_Ed_}/N{_Rd_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Same shape as evidenceResultDefinition: name, a 20-wide color column and one 1662-wide
    /// "Result" text column. Only the caption of the text column differs.
    /// </summary>
    public static List<ColDesc> failResultDefinition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(1662, "Versagende Kombination(en)", "Result", "", "", TextAlignment.MiddleLeft),
    };

    /// <summary>
    /// A bottom triple (N, Q, M) followed by a top triple, each 260 wide, so 220 + 20 + 6 × 260 =
    /// 1800.
    /// </summary>
    public static List<ColDesc> wallForceDefinition = new List<ColDesc>() {
      new ColDesc(220,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(260, "N{_Ed_}", "N_bottom", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "Q{_Ed_}", "Q_bottom", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "M{_Ed_}", "M_bottom", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "N{_Ed_}", "N_top", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "Q{_Ed_}", "Q_top", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "M{_Ed_}", "M_top", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Same keys, widths and formats as wallForceDefinition; only the captions use the k subscript.
    /// The same rows can fill either table.
    /// </summary>
    public static List<ColDesc> wallForceDefinition_char = new List<ColDesc>() {
      new ColDesc(220,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(260, "N{_k_}", "N_bottom", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "Q{_k_}", "Q_bottom", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "M{_k_}", "M_bottom", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "N{_k_}", "N_top", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "Q{_k_}", "Q_top", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "M{_k_}", "M_top", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// A single force column takes all the remaining width: 220 + 20 + 1560 = 1800.
    /// </summary>
    public static List<ColDesc> supportForceDefinition = new List<ColDesc>() {
      new ColDesc(220,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Stuetze, "Support", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(1560, "N{_Ed_}", "N", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Ten 156-wide columns, keys ending in "u" followed by keys ending in "o". They total the same
    /// 1560 as the single column of supportForceDefinition, so the first two columns keep their
    /// widths.
    /// </summary>
    public static List<ColDesc> supportForceExtDefinition = new List<ColDesc>() {
      new ColDesc(220,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Stuetze, "Support", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(156, "N{_Ed_}", "Nu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "Q{_y,Ed_}", "Qyu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "Q{_z,Ed_}", "Qzu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "M{_y,Ed_}", "Myu", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "M{_z,Ed_}", "Mzu", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "N{_Ed_}", "No", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "Q{_y,Ed_}", "Qyo", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "Q{_z,Ed_}", "Qzo", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "M{_y,Ed_}", "Myo", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "M{_z,Ed_}", "Mzo", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Identical to supportForceExtDefinition in keys, widths and formats; only the captions switch
    /// from Ed to k subscripts.
    /// </summary>
    public static List<ColDesc> supportForceExtDefinition_char = new List<ColDesc>() {
      new ColDesc(220,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Stuetze, "Support", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(156, "N{_k_}", "Nu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "Q{_y,k_}", "Qyu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "Q{_z,k_}", "Qzu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "M{_y,k_}", "Myu", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "M{_z,k_}", "Mzu", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "N{_k_}", "No", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "Q{_y,k_}", "Qyo", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "Q{_z,k_}", "Qzo", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "M{_y,k_}", "Myo", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(156, "M{_z,k_}", "Mzo", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Differs from supportForceDefinition only in the caption of the force column.
    /// </summary>
    public static List<ColDesc> supportForceDefinition_char = new List<ColDesc>() {
      new ColDesc(220,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Stuetze, "Support", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(1560, "N{_k_}", "N", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// The captions "X" and "Y" each appear twice; the keys Stiff_x/Stiff_y and Mass_x/Mass_y tell
    /// the pairs apart. The area column uses DefaultArea_m. 200 + 150 + 150 + 4 × 325 = 1800.
    /// </summary>
    public static List<ColDesc> storeyMasses3DDefinition = new List<ColDesc>() {
      new ColDesc(200,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Stockwerk, "Floor", "", "", TextAlignment.MiddleLeft),
      new ColDesc(150,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_MasseStern, "Mass", "[t]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Flaeche, "Area", "[m²]", ReportFormat.DefaultArea_m, TextAlignment.MiddleRight),
      new ColDesc(325,  "X", "Stiff_x", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(325,  "Y", "Stiff_y", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(325,  "X", "Mass_x", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
      new ColDesc(325,  "Y", "Mass_y", "[cm]", ReportFormat.DefaultLength_cm, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Five equal columns of 360 give 1800. Both activated-mass columns carry "[%]" as their unit.
    /// </summary>
    public static List<ColDesc> eigenfreqDefinition = new List<ColDesc>() {
      new ColDesc(360,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Eigenform, "Eigenform", "", "", TextAlignment.MiddleLeft),
      new ColDesc(360,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Frequenz, "Freq", "[Hz]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(360,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Periode, "Period", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(360,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_AktMasseX, "MassX", "[%]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(360,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_AktMasseY, "MassY", "[%]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Holds exactly the same entries as wallForceDefinition: keys, captions, widths, formats and
    /// alignments. They are separate ColDesc objects, so changing the widths of one list does not
    /// touch the other.
    /// </summary>
    public static List<ColDesc> minMaxEqDefinition = new List<ColDesc>() {
      new ColDesc(220,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(260, "N{_Ed_}", "N_bottom", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "Q{_Ed_}", "Q_bottom", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "M{_Ed_}", "M_bottom", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "N{_Ed_}", "N_top", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "Q{_Ed_}", "Q_top", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(260, "M{_Ed_}", "M_top", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Each group of N, Q, M gets an extra "LF" column with an empty format. With the name column
    /// at 180, 180 + 20 + 8 × 200 = 1800.
    /// </summary>
    public static List<ColDesc> minMaxWindDefinition = new List<ColDesc>() {
      new ColDesc(180,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(200, "N{_Ed_}", "N_bottom", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "Q{_Ed_}", "Q_bottom", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "M{_Ed_}", "M_bottom", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "LF", "LF_bottom", "", "", TextAlignment.MiddleRight),
      new ColDesc(200, "N{_Ed_}", "N_top", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "Q{_Ed_}", "Q_top", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "M{_Ed_}", "M_top", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(200, "LF", "LF_top", "", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Here the 20-wide Color column comes third, after the length column, not second as in the
    /// other tables. Ten force columns of 150 give 150 + 130 + 20 + 10 × 150 = 1800.
    /// </summary>
    public static List<ColDesc> joistForceDefinition = new List<ColDesc>() {
      new ColDesc(150, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Element, "Element", "", "", TextAlignment.MiddleLeft),
      new ColDesc(130,  "l", "Length", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(150, "N{_Ed_}", "Nu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "Q{_y,Ed_}", "Qyu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "Q{_z,Ed_}", "Qzu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "M{_y,Ed_}", "Myu", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "M{_z,Ed_}", "Mzu", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "N{_Ed_}", "No", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "Q{_y,Ed_}", "Qyo", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "Q{_z,Ed_}", "Qzo", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "M{_y,Ed_}", "Myo", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "M{_z,Ed_}", "Mzo", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Same keys, widths and column order as joistForceDefinition, including Color in third place;
    /// only the subscripts in the captions differ.
    /// </summary>
    public static List<ColDesc> joistForceDefinition_char = new List<ColDesc>() {
      new ColDesc(150,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Element, "Element", "", "", TextAlignment.MiddleLeft),
      new ColDesc(130,  "l", "Length", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(150, "N{_k_}", "Nu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "Q{_y,k_}", "Qyu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "Q{_z,k_}", "Qzu", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "M{_y,k_}", "Myu", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "M{_z,k_}", "Mzu", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "N{_k_}", "No", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "Q{_y,k_}", "Qyo", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "Q{_z,k_}", "Qzo", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "M{_y,k_}", "Myo", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "M{_z,k_}", "Mzo", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Four equal columns of 450. The frequency unit is written "[1/s]" here, while
    /// eigenfreqDefinition uses "[Hz]".
    /// </summary>
    public static List<ColDesc> csmModalAnalysisDefinition = new List<ColDesc>() {
      new ColDesc(450,  "T{_1_}", "T1", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(450,  "Frequenz f{_1_}", "F1", "[1/s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(450,  "Aktivierte Masse", "Mass", "[%]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(450,  "Γ", "Gamma", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Two 900-wide columns; both the floor caption and the values are right-aligned.
    /// </summary>
    public static List<ColDesc> csmNormCoordDefinition = new List<ColDesc>() {
      new ColDesc(900,  ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Stockwerk, "Floor", "", "", TextAlignment.MiddleRight),
      new ColDesc(900,  "Φ{_i_}", "Phi", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Three 600-wide columns, all using DefaultPrecise rather than DefaultDouble.
    /// </summary>
    public static List<ColDesc> csmCapCurveDefinition = new List<ColDesc>() {
      new ColDesc(600, "d{_y_}", "dy", "[cm]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
      new ColDesc(600, "d{_max_}", "dmax", "[cm]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
      new ColDesc(600, "F{_y_}", "Fy", "[kN]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Six equal columns of 300 give 1800. The {^*^} marker appears in every caption but the last,
    /// which names it in parentheses instead.
    /// </summary>
    public static List<ColDesc> csmEinmassenschwingerDefinition = new List<ColDesc>() {
      new ColDesc(300, "m{^*^}", "mstern", "[t]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "d{_y_}{^*^}", "dystern", "[cm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "d{_max_}{^*^}", "dmaxstern", "[cm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "F{_y_}{^*^}", "Fystern", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "T{^*^}", "Tstern", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300, "Se(T{^*^})", "Se", "[m/s²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// The method column is 650 wide, five numeric columns are 150 each and the result text column
    /// is 400: 650 + 5 × 150 + 400 = 1800. The two displacement columns use DefaultPrecise.
    /// </summary>
    public static List<ColDesc> csmResultOverviewDefinition = new List<ColDesc>() {
      new ColDesc(650,  "Nachweismethode", "Method", "", "", TextAlignment.MiddleLeft),
      new ColDesc(150,  "μ", "Mu", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150,  "qu", "Qu", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150,  "d{_t*_}", "Dtstern", "[cm]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
      new ColDesc(150, "S{_a_}", "Sa", "[m/s²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(150, "d{_t_}", "Dt", "[cm]", ReportFormat.DefaultPrecise, TextAlignment.MiddleRight),
      new ColDesc(400, "Nachweis d{_t_} < d{_max_}", "Result", "", "", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Five columns pass "{0:f4}" as their format. In .NET composite formatting that prints
    /// fixed-point with four decimals, e.g. 1.5 as "1.5000". The angle column keeps DefaultDouble.
    /// 4 × 300 + 300 + 150 + 150 = 1800.
    /// </summary>
    public static List<ColDesc> csmPerfPointDetailDefinition = new List<ColDesc>() {
      new ColDesc(300,  "Bezugspunkt", "RefPoint", "", "", TextAlignment.MiddleLeft),
      new ColDesc(300,  "Bezugspunkt x", "RefPointX", "[cm]", "{0:f4}", TextAlignment.MiddleRight),
      new ColDesc(300,  "Bezugspunkt y", "RefPointY", "[cm]", "{0:f4}", TextAlignment.MiddleRight),
      new ColDesc(150,  "Winkel", "Angle", "[°]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(300,  "S{_d,PP,CSM_}", "S_d", "[cm]", "{0:f4}", TextAlignment.MiddleRight),
      new ColDesc(300,  "S{_a,PP,CSM_}", "S_a", "[m/s²]", "{0:f4}", TextAlignment.MiddleRight),
      new ColDesc(150,  "d{_EG_}", "D_eg", "[cm]", "{0:f4}", TextAlignment.MiddleRight),
    };

    /// <summary>
    /// The same widths and alignments as checkImageTableDefinition (150 centred, 1550 left, 100
    /// centred), but keyed "Caption", "Desc" and "Result".
    /// </summary>
    public static List<ColDesc> simpleEvidenceDefinition = new List<ColDesc>() {
      new ColDesc(150,  "", "Caption", "", "", TextAlignment.MiddleCenter),
      new ColDesc(1550,  "", "Desc", "", "", TextAlignment.MiddleLeft),
      new ColDesc(100,  "", "Result", "", "", TextAlignment.MiddleCenter),
    };

    /// <summary>
    /// Four 332-wide columns and a 334-wide β column give 118 + 20 + 4 × 332 + 334 = 1800. The two
    /// "gehalten" columns are text with empty formats.
    /// </summary>
    public static List<ColDesc> effectiveLength4149Definition = new List<ColDesc>() {
      new ColDesc(118, "Wand", "Name", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(332, "h{_k_}", "Hk", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(332,  "Gehalten", "Gehalten", "", "", TextAlignment.MiddleRight),
       new ColDesc(332, "Rechn. gehalten", "RechGehalten", "", "", TextAlignment.MiddleRight),
      new ColDesc(332, "b{_k_}", "Bk", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(334, "β", "Beta", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Like wallStiffnessDefinition but with I{_e_} and an extra "Uw" column formatted with
    /// DefaultExp. The numeric columns are narrowed to 208 so that 118 + 20 + 7 × 208 + 206 = 1800.
    /// </summary>
    public static List<ColDesc> wallStiffness4149Definition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(208, "l{_W_}", "Lw", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "t", "T", "[m]", ReportFormat.DefaultLength_m, TextAlignment.MiddleRight),
      new ColDesc(208, "x{_S_}", "Xs", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "y{_S_}", "Ys", "[m]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "α", "Alpha", "[°]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "I{_e_}", "Ie", "[m{^4^}]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(208, "EI{_ew_}", "Eiew", "[kNm²]", ReportFormat.Double0, TextAlignment.MiddleRight),
      new ColDesc(206, "u{_w_}", "Uw", "[m]", ReportFormat.DefaultExp, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Five equal 360-wide columns. It is modalAnalysisDefinition without the "Mass" column, with
    /// the freed width spread over the rest.
    /// </summary>
    public static List<ColDesc> modalAnalysis4149Definition = new List<ColDesc>() {
      new ColDesc(360,  "Richtung", "Desc", "", "", TextAlignment.MiddleLeft),
      new ColDesc(360,  "T{_1_}", "T1", "[s]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(360,  "S{_d_}", "Sd", "[m/s²]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(360,  "λ", "Lambda", "[-]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(360,  "F{_b_}", "Fb", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// Two V/M pairs keyed Foot and Middle, alternating 416 and 415 wide, so 118 + 20 + 416 + 415 +
    /// 416 + 415 = 1800.
    /// </summary>
    public static List<ColDesc> stressResultantsEQ4149Definition = new List<ColDesc>() {
      new ColDesc(118, ZALRINIX.Properties.Text_Common.CR_TableRowCaption_Wand, "Wall", "", "", TextAlignment.MiddleLeft),
      new ColDesc(20, "", "Color", "", "", TextAlignment.MiddleLeft),
      new ColDesc(416, "V{_Ek_}", "VedFoot", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(415, "M{_Ek_}", "MedFoot", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(416, "V{_Ek_}", "VedMiddle", "[kN]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
      new ColDesc(415, "M{_Ek_}", "MedMiddle", "[kNm]", ReportFormat.DefaultDouble, TextAlignment.MiddleRight),
    };

    /// <summary>
    /// The null initializer runs first and the static constructor then overwrites it, so any read
    /// through the class sees the resource bitmap unless some caller has replaced it since; the
    /// field is public and writable.
    /// </summary>
    public static Bitmap passImg = null;
    /// <summary>
    /// Filled the same way as passImg. Both fields are reachable and replaceable by any code in the
    /// program.
    /// </summary>
    public static Bitmap failImg = null;

    /// <summary>
    /// Because the class declares an explicit static constructor, this runs once, just before the
    /// first access to any static member. All the list initializers above run before its body, so
    /// the tables already exist when the images are loaded.
    /// </summary>
    static TableDefinition()
    {
      // Reads the image through the generated resource class, which loads the resource. The
      // property names are used exactly as generated.
      passImg = Properties.ImageResource.tasto_7_architetto_franc_01;
      failImg = Properties.ImageResource.tasto_11_architetto_fran_01;
    }

    /// <summary>
    /// Writes each entry of widths into the ColDesc at the same index, or does nothing at all. The
    /// ref is never reassigned, so it only requires the caller to pass a variable such as one of
    /// the static fields.
    /// </summary>
    public static void UpdateCellWidth(ref List<ColDesc> colDesc, List<int> widths)
    {
      // A null colDesc or widths throws inside this block and is swallowed by the empty catch. The
      // method then returns with no widths changed and no sign of failure.
      try
      {
        // All or nothing: widths are applied only when both lists have the same length. For
        // example, storeyMassShortLength (8 entries) against the untouched storeyMassesDefinition
        // (10 columns) changes nothing; after RemoveColDesc with {5, 6} both have 8 and every
        // width is replaced.
        if (colDesc.Count == widths.Count)
        {
          for (int i = 0; i < colDesc.Count; i++)
          {
            // Assigning to a member through the List indexer only compiles for a reference type,
            // so ColDesc is a class. The new width lands on the shared object, and any other list
            // holding that same ColDesc shows it too.
            colDesc[i].width = widths[i];
          }
        }
      }
      catch (Exception)
      {
      }
    }
    /// <summary>
    /// Removes columns by their position in colDesc, acting on the list object passed in. If that
    /// is one of the static fields, the field itself loses those columns for the rest of the
    /// process. The removeIds list is also changed, because it is sorted in place.
    /// </summary>
    public static void RemoveColDesc(ref List<ColDesc> colDesc, List<int> removeIds)
    {
      // An index outside the list, or a null argument, throws inside this block and is swallowed
      // by the empty catch. Removals made before the failing one stay done. For example, {12, 5}
      // on a 10-column list throws at 12 first and removes nothing.
      try
      {
        // Sorts descending in place so that each removal leaves the indices still to come
        // unaffected. With {5, 6} on storeyMassesDefinition, 6 (ψ2,2) goes first, then 5 (q_k2);
        // ascending order would remove 5 and then hit the shifted former index 7, Mw.
        removeIds.Sort((a, b) => { return -1 * a.CompareTo(b); });
        foreach (var removeId in removeIds)
        {
          // Duplicates are not filtered: {5, 5} removes index 5 twice, which takes out the
          // original columns 5 and 6. Each call shortens the list by one, so later ids must stay
          // below the shrinking count.
          colDesc.RemoveAt(removeId);
        }
      }
      catch (Exception)
      {
      }
    }
  }
}
