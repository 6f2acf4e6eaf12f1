/*
 * Builds a result view for a building model: nested DevExpress tabs for 3D, FE, earthquake, wind,
 * summary and dimensioning results, built entirely in code by InitializeComponent. The constructor
 * copies the building, floor, wall and support choices, options and norm into fields. It then
 * initialises the paint controls and fills the pages in a fixed order, because later steps select
 * index 0 in combos that InitFePage fills. InitBBForceGradient and InitEqForceGradient read the
 * current combo selections and pass wall, floor, load case and combination indices on to the
 * force-gradient paint controls. AddTable, BindList and Place set up the data tables, list
 * bindings and docking layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CarlosAg.ExcelXmlWriter;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using ZALRINIX.Properties;
using System.Drawing;

namespace ZALRINIX
{
    public partial class FE_ResultControl : BaseResultControl
    {
        #region Fields

        /// <summary>
        /// Zero-based wall indices. InitFePage reads only walls[0], as the starting index of the FE
        /// wall combo. A null list throws at walls.Count inside InitFePage's try, which ends that
        /// method before the floor combos are filled.
        /// </summary>
        private List<int> walls;
        private List<int> supports;
        private bool isWall;
        /// <summary>
        /// Model that every page reads: floors, the pm, gm, mr and me members handed to the paint
        /// controls and viewers, and srssComb, which picks the combination mapping in
        /// InitEqForceGradient.
        /// </summary>
        private BuildingDINfe building;
        private bool debugMode;
        /// <summary>
        /// Kept as a field, while the constructor also passes opts directly to the page init
        /// methods and opts.wallColors to both 3D viewers.
        /// </summary>
        private Options options;
        /// <summary>
        /// Handed to both 3D viewers in the constructor.
        /// </summary>
        private DIN4149_fe norm;
        private bool verformShown;
        private bool eigeformShown;
        private IContainer components;
        /// <summary>
        /// Each DataSet below holds a single DataTable. AddTable names its columns Column1,
        /// Column2, and so on by position, so code that writes rows addresses a value by its place
        /// in the AddTable call.
        /// </summary>
        private DataSet dataSetWallRes;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataSet dataSetEigengewicht;
        private DataTable dataTable2;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        /// <summary>
        /// Bound to treeListEigenFreq. Column1 to Column5 appear under the captions "Nr.", "f
        /// [Hz]", "T [s]", "m x [%]" and "m y [%]".
        /// </summary>
        private DataSet dataSetFreq;
        private DataTable dataTable3;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        /// <summary>
        /// Bound to treeListEqFailWall. Column1 shows the wall and Column2 the failing combination.
        /// </summary>
        private DataSet dataSetEqFailWall;
        private DataTable dataTableEqFailWall;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private DataSet dataSetEqWallRes;
        private DataTable dataTableEqWallRes;
        private DataColumn dataColumn27;
        private DataColumn dataColumn28;
        private DataColumn dataColumn29;
        private DataColumn dataColumn30;
        private DataColumn dataColumn34;
        private DataColumn dataColumn35;
        private DataColumn dataColumn36;
        private DataColumn dataColumn37;
        private DataColumn dataColumn38;
        private DataColumn dataColumn39;
        private DataSet dataSetWindWallRes;
        private DataTable dataTable4;
        private DataColumn dataColumn31;
        private DataColumn dataColumn32;
        private DataColumn dataColumn33;
        private DataColumn dataColumn40;
        private DataColumn dataColumn41;
        private DataColumn dataColumn42;
        private DataColumn dataColumn43;
        private DataColumn dataColumn44;
        private DataColumn dataColumn45;
        private DataColumn dataColumn46;
        private DataSet dataSetWindFailWall;
        private DataTable dataTable5;
        private DataColumn dataColumn47;
        private DataColumn dataColumn48;
        private DataColumn dataColumn49;
        private DataColumn dataColumn50;
        private DataColumn dataColumn51;
        private DataColumn dataColumn52;
        private DataColumn dataColumn53;
        private DataColumn dataColumn54;
        private DataColumn dataColumn55;
        private DataColumn dataColumn56;
        private XtraTabPage xtraTabPageDimensioning;
        private XtraTabControl xtraTabControlDimensioningResults;
        private XtraTabPage xtraTabPageDimensioningWallResults;
        private System.Windows.Forms.Label labelDimensioningWallDirection;
        private ComboBoxEdit comboBoxEditDimensioningWallDirection;
        private System.Windows.Forms.Label labelDimensioningWallWall;
        private ComboBoxEdit comboBoxEditDimensioningWallWall;
        private LabelControl labelControlDimensioningWallLoadcase;
        private ComboBoxEdit comboBoxEditDimensioningWallLoadcase;
        private LabelControl labelControlDimensioningWallResultType;
        private ComboBoxEdit comboBoxEditDimensioningWallResultType;
        private System.Windows.Forms.Label labelDimensioningWallFloor;
        private ComboBoxEdit comboBoxEditDimensioningWallFloor;
        /// <summary>
        /// Receives pm, gm, mr and me in the constructor. The wall combos get index 0 only after
        /// this Init call.
        /// </summary>
        private DimensioningPaintControl dimensioningPaintControlWall;
        private XtraTabPage xtraTabPageDimensioningSlabResults;
        private LabelControl labelControlDimensioningSlabLoadcase;
        private ComboBoxEdit comboBoxEditDimensioningSlabLoadcase;
        private LabelControl labelControlDimensioningSlabResultType;
        private ComboBoxEdit comboBoxEditDimensioningSlabResultType;
        private LabelControl labelControlDimensioningSlabType;
        private ComboBoxEdit comboBoxEditDimensioningSlabType;
        private System.Windows.Forms.Label labelDimensioningSlabDirection;
        private System.Windows.Forms.Label labelDimensioningSlabFloor;
        private ComboBoxEdit comboBoxEditDimensioningSlabDirection;
        private ComboBoxEdit comboBoxEditDimensioningSlabFloor;
        private DimensioningPaintControl dimensioningPaintControlSlab;
        private XtraTabPage xtraTabPageSummary;
        private LabelControl labelControlSummary;
        private FailedWallsPaintControl failedWallsPaintControlSummary;
        private ComboBoxEdit comboBoxEditSummaryFloor;
        private LabelControl labelControlSummaryFloor;
        private XtraTabPage xtraTabPageWindResults;
        private XtraTabControl xtraTabControlWindResults;
        private XtraTabPage xtraTabPageWindFailWalls;
        private FailedWallsPaintControl WindfailedWallsPaintControl;
        private TreeList treeListWindFailWall;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private XtraTabPage xtraTabPageWindWallResults;
        private LabelControl labelControlWindMaterialNote;
        private XtraTabPage xtraTabPageWindWallResultsMiddle;
        private ComboBoxEdit comboBoxEditWindWall;
        private LabelControl labelControlWindWall;
        private ComboBoxEdit comboBoxEditWindFloor;
        private LabelControl labelControlWindFloor;
        private XtraTabPage xtraTabPageEqResults;
        private LabelControl labelControlsrssComb;
        private ComboBoxEdit comboBoxEditsrssComb;
        private XtraTabControl xtraTabControlEqResults;
        private XtraTabPage xtraTabPageEqFailWalls;
        private FailedWallsPaintControl EqfailedWallsPaintControl;
        private TreeList treeListEqFailWall;
        private TreeListColumn treeListColumn2;
        private TreeListColumn colColumn21;
        private XtraTabPage xtraTabPageEqWallResultBottom;
        private TreeList treeListEqWallRes;
        private TreeListColumn colColumn22;
        private TreeListColumn colColumn31;
        private TreeListColumn colColumn41;
        private TreeListColumn colColumn11;
        private TreeListColumn colColumn12;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumnn1;
        private TreeListColumn treeListColumnn2;
        private LabelControl labelControlEqMaterialNote;
        private XtraTabPage xtraTabPageEqForceGradient;
        private LabelControl labelControlEqForceGradientComb;
        /// <summary>
        /// Its SelectedIndex is a position in a list split into blocks by srssComb.
        /// InitEqForceGradient maps it to a load case and a comb value of 2 or 3.
        /// </summary>
        private ComboBoxEdit comboBoxEditEqForceGradientComb;
        private ForceGradientPaintControl forceGradientPaintControlEq;
        private ComboBoxEdit comboBoxEditEqWall;
        private LabelControl labelControlEqWall;
        private ComboBoxEdit comboBoxEditEqFloor;
        private LabelControl labelControlEqFloor;
        private XtraTabPage xtraTabPageFeResults;
        /// <summary>
        /// Its items are RadioGroupItem values true and false, created in InitializeComponent, and
        /// EditValue starts at true. InitBBForceGradient therefore begins with GZT.
        /// </summary>
        private RadioGroup radioGroupFeResult;
        private XtraTabControl xtraTabControlFeResults;
        private XtraTabPage xtraTabPageFeGraph;
        private GroupControl groupControlTop;
        private LabelControl labelControl57;
        private LabelControl labelControl56;
        private LabelControl labelControl55;
        private TextEdit textEditmomentumTop;
        private TextEdit textEditshearForceTop;
        private TextEdit textEditnormalForceTop;
        private ChartControl chartControlMomentumTop;
        private ChartControl chartControlShearforceTop;
        private LabelControl labelControlMomentumTop;
        private LabelControl labelControlShearForceTop;
        private LabelControl labelControlNormalForceTop;
        private ChartControl chartControlNormalForceTop;
        private GroupControl groupControlBottom;
        private LabelControl labelControl54;
        private TextEdit textEditmomentumBottom;
        private LabelControl labelControl53;
        private TextEdit textEditshearForceBottom;
        private LabelControl labelControl52;
        private TextEdit textEditnormalForceBottom;
        private ChartControl chartControlMomentumBottom;
        private ChartControl chartControlShearforceBottom;
        private LabelControl labelControlMomentum;
        private LabelControl labelControlShearForceBottom;
        private LabelControl labelControlNormalForceBottom;
        private XtraTabPage xtraTabPageBBForceGradient;
        private ForceGradientPaintControl forceGradientPaintControlBB;
        private XtraTabPage xtraTabPageFeFloorSum;
        private LabelControl labelControlNote;
        private GroupControl groupControlSumTop;
        private LabelControl labelControlShearForceSumTop_y;
        private TextEdit textEditShearForceSumTop_y;
        private LabelControl labelControlNormalForceSumTop;
        private TextEdit textEditNormalForceSumTop;
        private LabelControl labelControlShearForceSumTop_x;
        private TextEdit textEditShearForceSumTop_x;
        private GroupControl groupControlSumBottom;
        private LabelControl labelControlShearForceSumBottom_y;
        private TextEdit textEditShearForceSumBottom_y;
        private LabelControl labelControlNormalForceSumBottom;
        private TextEdit textEditNormalForceSumBottom;
        private LabelControl labelControlShearForceSumBottom_x;
        private TextEdit textEditShearForceSumBottom_x;
        /// <summary>
        /// Its SelectedIndex goes unchanged to forceGradientPaintControlBB.InitWall as the load
        /// case. Its entries are ordered as InitFePage adds them through
        /// DIN4149_fe.GetLoadcaseName.
        /// </summary>
        private ComboBoxEdit comboBoxEditFeLoadcase;
        private LabelControl labelControlWallFloor;
        private LabelControl labelControlWallLoadcase;
        private ComboBoxEdit comboBoxEditFeFloor;
        private ComboBoxEdit comboBoxEditFeWall;
        private LabelControl labelControlWall;
        private XtraTabControl xtraTabControlResults;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn6;
        private ChartControl chartControlNormalforceBottom;
        private TreeList treeListWindWallRes;
        private TreeList treeListWindWallResMiddle;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn9;
        private LabelControl labelControlWindWallMiddleNote;
        private TreeListColumn treeListColumn10;
        private TreeListColumn treeListColumn11;
        private TreeListColumn treeListColumn12;
        private TreeListColumn treeListColumn13;
        private TreeListColumn treeListColumn14;
        private TreeListColumn treeListColumnN1Wind;
        private TreeListColumn treeListColumnN2Wind;
        private TreeListColumn treeListColumn15;
        private TreeListColumn treeListColumn16;
        private TreeListColumn treeListColumnN3Wind;
        private TreeListColumn treeListColumn18;
        private XtraTabPage xtraTabPageEdgeStrainWind;
        private TreeList treeListWindWallResEdgeStrain;
        private TreeListColumn treeListColumn17;
        private LabelControl labelControl2;
        private DataColumn dataColumn57;
        private DataColumn dataColumn58;
        private DataColumn dataColumn59;
        private DataColumn dataColumn60;
        private DataColumn dataColumn61;
        private TreeListColumn treeListColumn19;
        private TreeListColumn treeListColumn20;
        private TreeListColumn treeListColumnEdgeStrainNeeded;
        private TreeListColumn treeListColumn23;
        private TreeListColumn treeListColumnEdgeStrainSuccess;
        private TreeListColumn treeListColumn24;
        private TreeListColumn treeListColumn25;
        private LabelControl labelControlDirectionNote;
        private DataColumn dataColumn62;
        private DataColumn dataColumn63;
        private XtraTabPage xtraTabPageEqWallResultsMiddle;
        private TreeList treeListEqWallResMiddle;
        private TreeListColumn treeListColumn22;
        private TreeListColumn treeListColumn26;
        private TreeListColumn treeListColumnN3Eq;
        private TreeListColumn treeListColumn28;
        private TreeListColumn treeListColumn21;
        private LabelControl labelControlEqWallMiddleNote;
        private LabelControl labelControlDimensioningWallNote;
        private XtraTabPage xtraTabPageSupports;
        private TreeList treeListSupports;
        /// <summary>
        /// Bound to treeListSupports. Column1 to Column3 appear under "Stockwerk", "Stütze" and "F
        /// [kN]".
        /// </summary>
        private DataSet dataSetSupportRes;
        private DataTable dataTable6;
        private TreeListColumn colN;
        private TreeListColumn treeListColumn27;
        private DataColumn dataColumn64;
        private DataColumn dataColumn65;
        private DataColumn dataColumn66;
        private TreeListColumn treeListColumn29;
        private GroupControl groupControlFloorSum;
        private LabelControl labelControlFloorSum;
        private TextEdit textEditFloorSum;
        private TextEdit textEditFloorArea;
        private LabelControl labelControlFloorArea;
        private XtraTabPage xtraTabPageWindSupports;
        private TreeList treeListWindSupports;
        private TreeListColumn treeListColumn33;
        private TreeListColumn treeListColumn34;
        private TreeListColumn treeListColumn35;
        private XtraTabPage xtraTabPageEqSupports;
        private TreeList treeListEqSupports;
        private TreeListColumn treeListColumn30;
        private TreeListColumn treeListColumn31;
        private TreeListColumn treeListColumn32;
        private DataSet dataSetSupportResWind;
        private DataTable dataTable8;
        private DataColumn dataColumn70;
        private DataColumn dataColumn71;
        private DataColumn dataColumn72;
        private DataSet dataSetSupportResEq;
        private DataTable dataTable7;
        private DataColumn dataColumn67;
        private DataColumn dataColumn68;
        private DataColumn dataColumn69;
        private DataColumn dataColumn74;
        private DataColumn dataColumn73;
        private TreeListColumn treeListColumnCombWind;
        private TreeListColumn treeListColumnCombEq;
        private DataColumn dataColumn75;
        private DataColumn dataColumn76;
        private XtraTabPage xtraTabPage3Dresults;
        private XtraTabControl xtraTabControl3DResults;
        private XtraTabPage xtraTabPageVerform;
        private XtraTabPage xtraTabPageEigenmodes;
        private XtraTabPage xtraTabPageFeFrequencies;
        private TextEdit textEditsumMassY;
        private TextEdit textEditsumMassX;
        private LabelControl labelControlsumMassY;
        private LabelControl labelControlsumMassX;
        private TextEdit textEditGesamtmasse;
        private LabelControl labelControlGesamtmasse;
        private TreeList treeListEigenFreq;
        private TreeListColumn treeListColumn1;
        private TreeListColumn colColumn2;
        private TreeListColumn colColumn3;
        private TreeListColumn colColumn4;
        private TreeListColumn colColumn5;
        private SimpleButton simpleButtonShowMesh;
        private LabelControl labelControlAuflagerSummeZ;
        private TextEdit textEditAuflagerSummeZ;
        private TextEdit textEditAuflagerSummeY;
        private LabelControl labelControlAuflagerSummeY;
        private TextEdit textEditAuflagerSummeX;
        private LabelControl labelControlAuflagerSummeX;
        private EigenformViewer eigenformViewer1;
        /// <summary>
        /// Receives building.me in addition to everything eigenformViewer1 receives. Both viewers
        /// get the same opts.wallColors and norm.
        /// </summary>
        private VerformViewer verformViewer1;
        /// <summary>
        /// -1 means no floor was given. InitFePage then uses floor 0.
        /// </summary>
        private int floor = -1;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds and scales the controls only. building, walls and the other fields stay unset and
        /// floor stays -1.
        /// </summary>
        public FE_ResultControl()
        {
            // SetScale is called only after InitializeComponent, so it receives the finished
            // control tree with all pages and controls in place.
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Stores the building data and fills every result page. The fields must be assigned first,
        /// because InitFePage reads floor, walls and building from them. An exception in any step
        /// skips all later steps and is swallowed, so the control still appears, with the pages
        /// from that step on left unfilled.
        /// </summary>
        public FE_ResultControl(BuildingDINfe building, int floor, List<int> walls, List<int> supports, Options opts,
            bool isWall, bool debugMode, DIN4149_fe norm)
        {
            InitializeComponent();
            Global.SetScale(this);

            try
            {
                this.floor = floor;

                this.walls = walls;
                this.supports = supports;
                this.isWall = isWall;
                this.building = building;
                this.debugMode = debugMode;
                options = opts;
                this.norm = norm;

                // building.me and building.pm are read here for the first time. A null building
                // throws at this line, so every page stays unfilled and neither viewer is
                // initialised.
                forceGradientPaintControlBB.Init(building, building.me, building.pm);
                forceGradientPaintControlEq.Init(building, building.me, building.pm);

                // InitFePage catches its own exceptions. A failure inside it leaves some of its
                // combos empty but does not stop InitEqPage and the later steps.
                InitFePage();

                InitEqPage(opts);

                InitWindPage(opts);

                InitSummaryPage(opts);

                FillFreqList();

                dimensioningPaintControlSlab.Init(building.pm, building.gm, building.mr, building.me);
                dimensioningPaintControlWall.Init(building.pm, building.gm, building.mr, building.me);
 
                // The slab type combo is rebuilt with a single entry, so index 0, selected below,
                // is its only valid choice. Clearing first prevents a second entry if this runs
                // again.
                comboBoxEditDimensioningSlabType.Properties.Items.Clear();
                comboBoxEditDimensioningSlabType.Properties.Items.Add(ZALRINIX.Properties.Text_DIN4149_fe.ComboEntry_DimSlabType_GZT); //0

                // These selections run after InitFePage, because that method fills the slab and
                // wall floor combos and index 0 needs at least one item to exist.
                comboBoxEditDimensioningSlabFloor.SelectedIndex = 0;
                comboBoxEditDimensioningSlabType.SelectedIndex = 0;
                // Index 0 is "x", the first of the two direction items added in
                // InitializeComponent. The same holds for the wall direction combo below.
                comboBoxEditDimensioningSlabDirection.SelectedIndex = 0;
                // Result type 0 is the first entry of the four-entry array shared by the slab and
                // wall result type combos.
                comboBoxEditDimensioningSlabResultType.SelectedIndex = 0;
                comboBoxEditDimensioningSlabLoadcase.SelectedIndex = 0;

                comboBoxEditDimensioningWallFloor.SelectedIndex = 0;
                // The wall-dimensioning wall combo always starts at index 0 here. Unlike the FE
                // wall combo, it does not take walls[0].
                comboBoxEditDimensioningWallWall.SelectedIndex = 0;
                comboBoxEditDimensioningWallResultType.SelectedIndex = 0;
                comboBoxEditDimensioningWallLoadcase.SelectedIndex = 0;
                comboBoxEditDimensioningWallDirection.SelectedIndex = 0;

                verformViewer1.Init(building, opts.wallColors, norm, building.gm, building.mr, building.me);
                eigenformViewer1.Init(building, opts.wallColors, norm, building.gm, building.mr);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Draws the force gradient on the FE page for the selected load case, floor and wall,
        /// under GZT or GZG as chosen in radioGroupFeResult.
        /// </summary>
        private void InitBBForceGradient()
        {
            try
            {
                // SelectedIndex is -1 while a combo has no selection, for example when its items
                // were never added. The guard below relies on that value.
                var loadcase = comboBoxEditFeLoadcase.SelectedIndex;
                // This local floor hides the field of the same name, which is left untouched.
                var floor = comboBoxEditFeFloor.SelectedIndex;
                var wall = comboBoxEditFeWall.SelectedIndex;

                var comb = 0;
                // EditValue is cast to bool, so the radio group items must carry bool values: true
                // selects GZT (0) and false selects GZG (1). A null EditValue makes the cast
                // throw. The catch then swallows it and nothing is redrawn.
                if ((bool)radioGroupFeResult.EditValue)
                    comb = 0; //GZT
                else
                    comb = 1; //GZG

                // Returns while any combo has no selection (SelectedIndex -1), so InitWall only
                // ever receives valid indices.
                if (loadcase < 0 || floor < 0 || wall < 0) return;

                // wall and floor are zero-based combo indices. Index 0 is the entry shown as "1"
                // in both combos.
                forceGradientPaintControlBB.InitWall(wall, floor, loadcase, comb);
                // Refresh repaints the whole control right after InitWall has taken the new
                // selection, so the new gradient appears immediately.
                Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws the earthquake force gradient for the wall, floor and combination chosen on the
        /// earthquake page. The combination combo index is not a load case index. It is translated
        /// below according to building.srssComb and passed on with comb 2 or comb 3, depending on
        /// which block of the combo list was picked.
        /// </summary>
        private void InitEqForceGradient()
        {
            try
            {
                var loadcase = comboBoxEditEqForceGradientComb.SelectedIndex;
                // This local floor hides the field of the same name. The field keeps the floor
                // passed to the constructor.
                var floor = comboBoxEditEqFloor.SelectedIndex;
                var wall = comboBoxEditEqWall.SelectedIndex;

                // comb 2 applies to the first block of combo entries. The branches below switch to
                // 3 for the entries after that block.
                var comb = 2;

                // Returns without drawing while any of the three combos has no selection
                // (SelectedIndex -1). The guard sits before the srssComb mapping so that -1 is
                // never offset into a valid-looking index: -1 + 18 would give 17.
                if (loadcase < 0 || floor < 0 || wall < 0) return;

                // Offset added to the combo index in the first block: 18 for srssComb 0, 26 for 1
                // and 30 for 2. Any other srssComb value keeps 0, so the combo index is passed on
                // unchanged with comb 2.
                var effectCombFE = 0;

                if (building.srssComb == 0)
                    effectCombFE = 18;
                else if (building.srssComb == 1)
                    effectCombFE = 26;
                else if (building.srssComb == 2)
                    effectCombFE = 30;


                // Example: srssComb 1 with combo index 2 gives load case 28 under comb 2.
                var loadcaseRealIndex = loadcase + effectCombFE;

                // Each of the three branches tests a different srssComb value, so at most one
                // applies. With srssComb 0 the first block holds eight entries (0 to 7). Entries
                // from 8 on restart at 0 under comb 3, so index 8 becomes 0 and index 10 becomes
                // 2.
                if (building.srssComb == 0 && loadcase > 7)
                {
                    comb = 3;
                    loadcaseRealIndex = loadcase - 8;
                }

                // With srssComb 1 the first block holds four entries (0 to 3). Later entries map
                // to loadcase - 4 + 2 under comb 3, so index 4 becomes 2 and index 5 becomes 3.
                if (building.srssComb == 1 && loadcase > 3)
                {
                    comb = 3;
                    loadcaseRealIndex = loadcase - 4 + 2;
                }

                // With srssComb 2 the first block also holds four entries. Later entries map to
                // loadcase - 4 + 4, which equals the combo index itself, so index 4 stays 4 under
                // comb 3.
                if (building.srssComb == 2 && loadcase > 3)
                {
                    comb = 3;
                    loadcaseRealIndex = loadcase - 4 + 4;
                }

                // Traced cases: srssComb 0 with index 3 gives load case 21 under comb 2. srssComb
                // 2 with index 1 gives 31 under comb 2. srssComb 2 with index 5 gives 5 under comb
                // 3.
                forceGradientPaintControlEq.InitWall(wall, floor, loadcaseRealIndex, comb);
                // As on the FE page, the full control is repainted after the paint control has
                // been given its new wall, floor, load case and comb.
                Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initialisiert Ergebnisse der FE
        /// </summary>
        private void InitFePage()
        {
            // Reads building.floors, building.pm.preparedBuilding and the walls and floor fields,
            // so the constructor must have set them first. With a null building, the first loop
            // throws and every combo here stays empty.
            try
            {
                // Fills the FE load case combo with eight entries plus one per floor, named by
                // DIN4149_fe.GetLoadcaseName. With three floors the list holds 11 entries, indices
                // 0 to 10. Clearing first keeps a repeated call from appending duplicates.
                comboBoxEditFeLoadcase.Properties.Items.Clear();
                for (var i = 0; i < 8 + building.floors.Count; i++)
                    comboBoxEditFeLoadcase.Properties.Items.Add(DIN4149_fe.GetLoadcaseName(i, true, building));
                // Index 0 always exists at this point. Even with zero floors, the loop adds the
                // eight fixed entries.
                comboBoxEditFeLoadcase.SelectedIndex = 0;

                // Cleared before refilling, so the list holds exactly one entry per wall of
                // loadFloor.
                comboBoxEditFeWall.Properties.Items.Clear();

                // The field floor is -1 when no floor was given, and the wall list and floor
                // selection then fall back to floor 0. A floor index past the end of
                // preparedBuilding.floors makes the lookup below throw. The catch ends the method
                // there, leaving the floor combos unfilled.
                var loadFloor = 0;
                // Example: floor 2 gives loadFloor 2, and the combo lists the walls of the third
                // prepared floor. Floor -1 keeps loadFloor at 0.
                if (floor > -1) loadFloor = floor;

                if (building.pm.simpleWalls)
                {
                    // Walls are listed by 1-based number for display, while SelectedIndex stays
                    // zero-based: entry "1" is index 0.
                    for (var i = 0; i < building.pm.preparedBuilding.floors[loadFloor].nrwalls; i++)
                        comboBoxEditFeWall.Properties.Items.Add((i + 1).ToString());
                }
                else
                {
                    for (var i = 0; i < building.pm.preparedBuilding.floors[loadFloor].nrwalls; i++)
                        comboBoxEditFeWall.Properties.Items.Add((i + 1).ToString());
                }

                // walls[0] is used directly as a zero-based combo index, so it must be below the
                // wall count of loadFloor.
                if (walls.Count > 0)
                    comboBoxEditFeWall.SelectedIndex = walls[0];
                else if (building.floors[0].walls.Count > 0)
                    comboBoxEditFeWall.SelectedIndex = 0;

                // All three combos are cleared before the shared loop, so each ends with exactly
                // building.floors.Count entries and a repeated call adds no duplicates.
                comboBoxEditFeFloor.Properties.Items.Clear();
                comboBoxEditDimensioningSlabFloor.Properties.Items.Clear();
                comboBoxEditDimensioningWallFloor.Properties.Items.Clear();
                // The FE, slab-dimensioning and wall-dimensioning floor combos get the same
                // 1-based floor numbers, so one index means the same floor in all three.
                for (var i = 0; i < building.floors.Count; i++)
                {
                    // With three floors, each combo holds "1", "2" and "3" at indices 0, 1 and 2.
                    comboBoxEditFeFloor.Properties.Items.Add((i + 1).ToString());
                    comboBoxEditDimensioningSlabFloor.Properties.Items.Add((i + 1).ToString());
                    comboBoxEditDimensioningWallFloor.Properties.Items.Add((i + 1).ToString());
                }

                // Set only after the items exist. loadFloor is zero-based, matching the list built
                // above.
                comboBoxEditFeFloor.SelectedIndex = loadFloor;
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}

namespace ZALRINIX
{
    /// <summary>
    /// Control tree of the FE result control (no designer part came with it): the result tabs FE,
    /// earthquake, wind, summary, dimensioning and 3D with the pages, lists, charts and paint
    /// controls the code fills, the data sets behind the lists it fills, and its event handlers.
    /// </summary>
    public partial class FE_ResultControl
    {
        /// <summary>
        /// Creates every control first, then sets up data tables, list bindings, fixed combo items,
        /// tabs, layout and event handlers, in that order. AddTable must run before BindList, which
        /// copies the column names AddTable assigns. Handlers are attached last, so setting
        /// radioGroupFeResult.EditValue and adding combo items here raises none of them. The two
        /// dimensioning result type combos receive the same array, so index n means the same result
        /// type in both. The cell-style and filter columns are added to their lists without a
        /// FieldName here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataSetWallRes = new DataSet();
            this.dataTable1 = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.dataColumn6 = new DataColumn();
            this.dataColumn7 = new DataColumn();
            this.dataColumn8 = new DataColumn();
            this.dataColumn9 = new DataColumn();
            this.dataColumn10 = new DataColumn();
            this.dataColumn11 = new DataColumn();
            this.dataColumn12 = new DataColumn();
            this.dataColumn13 = new DataColumn();
            this.dataColumn14 = new DataColumn();
            this.dataColumn15 = new DataColumn();
            this.dataColumn16 = new DataColumn();
            this.dataColumn17 = new DataColumn();
            this.dataSetEigengewicht = new DataSet();
            this.dataTable2 = new DataTable();
            this.dataColumn18 = new DataColumn();
            this.dataColumn19 = new DataColumn();
            this.dataSetFreq = new DataSet();
            this.dataTable3 = new DataTable();
            this.dataColumn20 = new DataColumn();
            this.dataColumn21 = new DataColumn();
            this.dataColumn22 = new DataColumn();
            this.dataColumn23 = new DataColumn();
            this.dataColumn24 = new DataColumn();
            this.dataSetEqFailWall = new DataSet();
            this.dataTableEqFailWall = new DataTable();
            this.dataColumn25 = new DataColumn();
            this.dataColumn26 = new DataColumn();
            this.dataSetEqWallRes = new DataSet();
            this.dataTableEqWallRes = new DataTable();
            this.dataColumn27 = new DataColumn();
            this.dataColumn28 = new DataColumn();
            this.dataColumn29 = new DataColumn();
            this.dataColumn30 = new DataColumn();
            this.dataColumn34 = new DataColumn();
            this.dataColumn35 = new DataColumn();
            this.dataColumn36 = new DataColumn();
            this.dataColumn37 = new DataColumn();
            this.dataColumn38 = new DataColumn();
            this.dataColumn39 = new DataColumn();
            this.dataSetWindWallRes = new DataSet();
            this.dataTable4 = new DataTable();
            this.dataColumn31 = new DataColumn();
            this.dataColumn32 = new DataColumn();
            this.dataColumn33 = new DataColumn();
            this.dataColumn40 = new DataColumn();
            this.dataColumn41 = new DataColumn();
            this.dataColumn42 = new DataColumn();
            this.dataColumn43 = new DataColumn();
            this.dataColumn44 = new DataColumn();
            this.dataColumn45 = new DataColumn();
            this.dataColumn46 = new DataColumn();
            this.dataSetWindFailWall = new DataSet();
            this.dataTable5 = new DataTable();
            this.dataColumn47 = new DataColumn();
            this.dataColumn48 = new DataColumn();
            this.dataColumn49 = new DataColumn();
            this.dataColumn50 = new DataColumn();
            this.dataColumn51 = new DataColumn();
            this.dataColumn52 = new DataColumn();
            this.dataColumn53 = new DataColumn();
            this.dataColumn54 = new DataColumn();
            this.dataColumn55 = new DataColumn();
            this.dataColumn56 = new DataColumn();
            this.xtraTabPageDimensioning = new XtraTabPage();
            this.xtraTabControlDimensioningResults = new XtraTabControl();
            this.xtraTabPageDimensioningWallResults = new XtraTabPage();
            this.labelDimensioningWallDirection = new System.Windows.Forms.Label();
            this.comboBoxEditDimensioningWallDirection = new ComboBoxEdit();
            this.labelDimensioningWallWall = new System.Windows.Forms.Label();
            this.comboBoxEditDimensioningWallWall = new ComboBoxEdit();
            this.labelControlDimensioningWallLoadcase = new LabelControl();
            this.comboBoxEditDimensioningWallLoadcase = new ComboBoxEdit();
            this.labelControlDimensioningWallResultType = new LabelControl();
            this.comboBoxEditDimensioningWallResultType = new ComboBoxEdit();
            this.labelDimensioningWallFloor = new System.Windows.Forms.Label();
            this.comboBoxEditDimensioningWallFloor = new ComboBoxEdit();
            this.dimensioningPaintControlWall = new DimensioningPaintControl();
            this.xtraTabPageDimensioningSlabResults = new XtraTabPage();
            this.labelControlDimensioningSlabLoadcase = new LabelControl();
            this.comboBoxEditDimensioningSlabLoadcase = new ComboBoxEdit();
            this.labelControlDimensioningSlabResultType = new LabelControl();
            this.comboBoxEditDimensioningSlabResultType = new ComboBoxEdit();
            this.labelControlDimensioningSlabType = new LabelControl();
            this.comboBoxEditDimensioningSlabType = new ComboBoxEdit();
            this.labelDimensioningSlabDirection = new System.Windows.Forms.Label();
            this.labelDimensioningSlabFloor = new System.Windows.Forms.Label();
            this.comboBoxEditDimensioningSlabDirection = new ComboBoxEdit();
            this.comboBoxEditDimensioningSlabFloor = new ComboBoxEdit();
            this.dimensioningPaintControlSlab = new DimensioningPaintControl();
            this.xtraTabPageSummary = new XtraTabPage();
            this.labelControlSummary = new LabelControl();
            this.failedWallsPaintControlSummary = new FailedWallsPaintControl();
            this.comboBoxEditSummaryFloor = new ComboBoxEdit();
            this.labelControlSummaryFloor = new LabelControl();
            this.xtraTabPageWindResults = new XtraTabPage();
            this.xtraTabControlWindResults = new XtraTabControl();
            this.xtraTabPageWindFailWalls = new XtraTabPage();
            this.WindfailedWallsPaintControl = new FailedWallsPaintControl();
            this.treeListWindFailWall = new TreeList();
            this.treeListColumn4 = new TreeListColumn();
            this.treeListColumn5 = new TreeListColumn();
            this.xtraTabPageWindWallResults = new XtraTabPage();
            this.labelControlWindMaterialNote = new LabelControl();
            this.xtraTabPageWindWallResultsMiddle = new XtraTabPage();
            this.comboBoxEditWindWall = new ComboBoxEdit();
            this.labelControlWindWall = new LabelControl();
            this.comboBoxEditWindFloor = new ComboBoxEdit();
            this.labelControlWindFloor = new LabelControl();
            this.xtraTabPageEqResults = new XtraTabPage();
            this.labelControlsrssComb = new LabelControl();
            this.comboBoxEditsrssComb = new ComboBoxEdit();
            this.xtraTabControlEqResults = new XtraTabControl();
            this.xtraTabPageEqFailWalls = new XtraTabPage();
            this.EqfailedWallsPaintControl = new FailedWallsPaintControl();
            this.treeListEqFailWall = new TreeList();
            this.treeListColumn2 = new TreeListColumn();
            this.colColumn21 = new TreeListColumn();
            this.xtraTabPageEqWallResultBottom = new XtraTabPage();
            this.treeListEqWallRes = new TreeList();
            this.colColumn22 = new TreeListColumn();
            this.colColumn31 = new TreeListColumn();
            this.colColumn41 = new TreeListColumn();
            this.colColumn11 = new TreeListColumn();
            this.colColumn12 = new TreeListColumn();
            this.treeListColumn3 = new TreeListColumn();
            this.treeListColumnn1 = new TreeListColumn();
            this.treeListColumnn2 = new TreeListColumn();
            this.labelControlEqMaterialNote = new LabelControl();
            this.xtraTabPageEqForceGradient = new XtraTabPage();
            this.labelControlEqForceGradientComb = new LabelControl();
            this.comboBoxEditEqForceGradientComb = new ComboBoxEdit();
            this.forceGradientPaintControlEq = new ForceGradientPaintControl();
            this.comboBoxEditEqWall = new ComboBoxEdit();
            this.labelControlEqWall = new LabelControl();
            this.comboBoxEditEqFloor = new ComboBoxEdit();
            this.labelControlEqFloor = new LabelControl();
            this.xtraTabPageFeResults = new XtraTabPage();
            this.radioGroupFeResult = new RadioGroup();
            this.xtraTabControlFeResults = new XtraTabControl();
            this.xtraTabPageFeGraph = new XtraTabPage();
            this.groupControlTop = new GroupControl();
            this.labelControl57 = new LabelControl();
            this.labelControl56 = new LabelControl();
            this.labelControl55 = new LabelControl();
            this.textEditmomentumTop = new TextEdit();
            this.textEditshearForceTop = new TextEdit();
            this.textEditnormalForceTop = new TextEdit();
            this.chartControlMomentumTop = new ChartControl();
            this.chartControlShearforceTop = new ChartControl();
            this.labelControlMomentumTop = new LabelControl();
            this.labelControlShearForceTop = new LabelControl();
            this.labelControlNormalForceTop = new LabelControl();
            this.chartControlNormalForceTop = new ChartControl();
            this.groupControlBottom = new GroupControl();
            this.labelControl54 = new LabelControl();
            this.textEditmomentumBottom = new TextEdit();
            this.labelControl53 = new LabelControl();
            this.textEditshearForceBottom = new TextEdit();
            this.labelControl52 = new LabelControl();
            this.textEditnormalForceBottom = new TextEdit();
            this.chartControlMomentumBottom = new ChartControl();
            this.chartControlShearforceBottom = new ChartControl();
            this.labelControlMomentum = new LabelControl();
            this.labelControlShearForceBottom = new LabelControl();
            this.labelControlNormalForceBottom = new LabelControl();
            this.xtraTabPageBBForceGradient = new XtraTabPage();
            this.forceGradientPaintControlBB = new ForceGradientPaintControl();
            this.xtraTabPageFeFloorSum = new XtraTabPage();
            this.labelControlNote = new LabelControl();
            this.groupControlSumTop = new GroupControl();
            this.labelControlShearForceSumTop_y = new LabelControl();
            this.textEditShearForceSumTop_y = new TextEdit();
            this.labelControlNormalForceSumTop = new LabelControl();
            this.textEditNormalForceSumTop = new TextEdit();
            this.labelControlShearForceSumTop_x = new LabelControl();
            this.textEditShearForceSumTop_x = new TextEdit();
            this.groupControlSumBottom = new GroupControl();
            this.labelControlShearForceSumBottom_y = new LabelControl();
            this.textEditShearForceSumBottom_y = new TextEdit();
            this.labelControlNormalForceSumBottom = new LabelControl();
            this.textEditNormalForceSumBottom = new TextEdit();
            this.labelControlShearForceSumBottom_x = new LabelControl();
            this.textEditShearForceSumBottom_x = new TextEdit();
            this.comboBoxEditFeLoadcase = new ComboBoxEdit();
            this.labelControlWallFloor = new LabelControl();
            this.labelControlWallLoadcase = new LabelControl();
            this.comboBoxEditFeFloor = new ComboBoxEdit();
            this.comboBoxEditFeWall = new ComboBoxEdit();
            this.labelControlWall = new LabelControl();
            this.xtraTabControlResults = new XtraTabControl();
            this.treeListColumn7 = new TreeListColumn();
            this.treeListColumn6 = new TreeListColumn();
            this.chartControlNormalforceBottom = new ChartControl();
            this.treeListWindWallRes = new TreeList();
            this.treeListWindWallResMiddle = new TreeList();
            this.treeListColumn8 = new TreeListColumn();
            this.treeListColumn9 = new TreeListColumn();
            this.labelControlWindWallMiddleNote = new LabelControl();
            this.treeListColumn10 = new TreeListColumn();
            this.treeListColumn11 = new TreeListColumn();
            this.treeListColumn12 = new TreeListColumn();
            this.treeListColumn13 = new TreeListColumn();
            this.treeListColumn14 = new TreeListColumn();
            this.treeListColumnN1Wind = new TreeListColumn();
            this.treeListColumnN2Wind = new TreeListColumn();
            this.treeListColumn15 = new TreeListColumn();
            this.treeListColumn16 = new TreeListColumn();
            this.treeListColumnN3Wind = new TreeListColumn();
            this.treeListColumn18 = new TreeListColumn();
            this.xtraTabPageEdgeStrainWind = new XtraTabPage();
            this.treeListWindWallResEdgeStrain = new TreeList();
            this.treeListColumn17 = new TreeListColumn();
            this.labelControl2 = new LabelControl();
            this.dataColumn57 = new DataColumn();
            this.dataColumn58 = new DataColumn();
            this.dataColumn59 = new DataColumn();
            this.dataColumn60 = new DataColumn();
            this.dataColumn61 = new DataColumn();
            this.treeListColumn19 = new TreeListColumn();
            this.treeListColumn20 = new TreeListColumn();
            this.treeListColumnEdgeStrainNeeded = new TreeListColumn();
            this.treeListColumn23 = new TreeListColumn();
            this.treeListColumnEdgeStrainSuccess = new TreeListColumn();
            this.treeListColumn24 = new TreeListColumn();
            this.treeListColumn25 = new TreeListColumn();
            this.labelControlDirectionNote = new LabelControl();
            this.dataColumn62 = new DataColumn();
            this.dataColumn63 = new DataColumn();
            this.xtraTabPageEqWallResultsMiddle = new XtraTabPage();
            this.treeListEqWallResMiddle = new TreeList();
            this.treeListColumn22 = new TreeListColumn();
            this.treeListColumn26 = new TreeListColumn();
            this.treeListColumnN3Eq = new TreeListColumn();
            this.treeListColumn28 = new TreeListColumn();
            this.treeListColumn21 = new TreeListColumn();
            this.labelControlEqWallMiddleNote = new LabelControl();
            this.labelControlDimensioningWallNote = new LabelControl();
            this.xtraTabPageSupports = new XtraTabPage();
            this.treeListSupports = new TreeList();
            this.dataSetSupportRes = new DataSet();
            this.dataTable6 = new DataTable();
            this.colN = new TreeListColumn();
            this.treeListColumn27 = new TreeListColumn();
            this.dataColumn64 = new DataColumn();
            this.dataColumn65 = new DataColumn();
            this.dataColumn66 = new DataColumn();
            this.treeListColumn29 = new TreeListColumn();
            this.groupControlFloorSum = new GroupControl();
            this.labelControlFloorSum = new LabelControl();
            this.textEditFloorSum = new TextEdit();
            this.textEditFloorArea = new TextEdit();
            this.labelControlFloorArea = new LabelControl();
            this.xtraTabPageWindSupports = new XtraTabPage();
            this.treeListWindSupports = new TreeList();
            this.treeListColumn33 = new TreeListColumn();
            this.treeListColumn34 = new TreeListColumn();
            this.treeListColumn35 = new TreeListColumn();
            this.xtraTabPageEqSupports = new XtraTabPage();
            this.treeListEqSupports = new TreeList();
            this.treeListColumn30 = new TreeListColumn();
            this.treeListColumn31 = new TreeListColumn();
            this.treeListColumn32 = new TreeListColumn();
            this.dataSetSupportResWind = new DataSet();
            this.dataTable8 = new DataTable();
            this.dataColumn70 = new DataColumn();
            this.dataColumn71 = new DataColumn();
            this.dataColumn72 = new DataColumn();
            this.dataSetSupportResEq = new DataSet();
            this.dataTable7 = new DataTable();
            this.dataColumn67 = new DataColumn();
            this.dataColumn68 = new DataColumn();
            this.dataColumn69 = new DataColumn();
            this.dataColumn74 = new DataColumn();
            this.dataColumn73 = new DataColumn();
            this.treeListColumnCombWind = new TreeListColumn();
            this.treeListColumnCombEq = new TreeListColumn();
            this.dataColumn75 = new DataColumn();
            this.dataColumn76 = new DataColumn();
            this.xtraTabPage3Dresults = new XtraTabPage();
            this.xtraTabControl3DResults = new XtraTabControl();
            this.xtraTabPageVerform = new XtraTabPage();
            this.xtraTabPageEigenmodes = new XtraTabPage();
            this.xtraTabPageFeFrequencies = new XtraTabPage();
            this.textEditsumMassY = new TextEdit();
            this.textEditsumMassX = new TextEdit();
            this.labelControlsumMassY = new LabelControl();
            this.labelControlsumMassX = new LabelControl();
            this.textEditGesamtmasse = new TextEdit();
            this.labelControlGesamtmasse = new LabelControl();
            this.treeListEigenFreq = new TreeList();
            this.treeListColumn1 = new TreeListColumn();
            this.colColumn2 = new TreeListColumn();
            this.colColumn3 = new TreeListColumn();
            this.colColumn4 = new TreeListColumn();
            this.colColumn5 = new TreeListColumn();
            this.simpleButtonShowMesh = new SimpleButton();
            this.labelControlAuflagerSummeZ = new LabelControl();
            this.textEditAuflagerSummeZ = new TextEdit();
            this.textEditAuflagerSummeY = new TextEdit();
            this.labelControlAuflagerSummeY = new LabelControl();
            this.textEditAuflagerSummeX = new TextEdit();
            this.labelControlAuflagerSummeX = new LabelControl();
            this.eigenformViewer1 = new EigenformViewer();
            this.verformViewer1 = new VerformViewer();

            // data sets behind the lists (columns in the order the code writes them)
            AddTable(this.dataSetWallRes, this.dataTable1, this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4, this.dataColumn5, this.dataColumn6,
                this.dataColumn7, this.dataColumn8, this.dataColumn9, this.dataColumn10, this.dataColumn11, this.dataColumn12, this.dataColumn13, this.dataColumn14,
                this.dataColumn15, this.dataColumn16, this.dataColumn17);
            AddTable(this.dataSetEigengewicht, this.dataTable2, this.dataColumn18, this.dataColumn19);
            AddTable(this.dataSetFreq, this.dataTable3, this.dataColumn20, this.dataColumn21, this.dataColumn22, this.dataColumn23, this.dataColumn24);
            AddTable(this.dataSetEqFailWall, this.dataTableEqFailWall, this.dataColumn25, this.dataColumn26);
            AddTable(this.dataSetEqWallRes, this.dataTableEqWallRes, this.dataColumn27, this.dataColumn28, this.dataColumn29, this.dataColumn30, this.dataColumn34,
                this.dataColumn35, this.dataColumn36, this.dataColumn37, this.dataColumn38, this.dataColumn39);
            AddTable(this.dataSetWindWallRes, this.dataTable4, this.dataColumn31, this.dataColumn32, this.dataColumn33, this.dataColumn40, this.dataColumn41,
                this.dataColumn42, this.dataColumn43, this.dataColumn44, this.dataColumn45, this.dataColumn46);
            AddTable(this.dataSetWindFailWall, this.dataTable5, this.dataColumn47, this.dataColumn48, this.dataColumn49, this.dataColumn50, this.dataColumn51,
                this.dataColumn52, this.dataColumn53, this.dataColumn54, this.dataColumn55, this.dataColumn56);
            AddTable(this.dataSetSupportRes, this.dataTable6, this.dataColumn64, this.dataColumn65, this.dataColumn66);
            AddTable(this.dataSetSupportResWind, this.dataTable8, this.dataColumn70, this.dataColumn71, this.dataColumn72);
            AddTable(this.dataSetSupportResEq, this.dataTable7, this.dataColumn67, this.dataColumn68, this.dataColumn69, this.dataColumn74, this.dataColumn73);

            // the lists the code fills: eigenfrequencies, support forces, failing walls (earthquake)
            BindList(this.treeListEigenFreq, this.dataSetFreq, this.dataTable3, new TreeListColumn[] { this.treeListColumn1, this.colColumn2, this.colColumn3, this.colColumn4, this.colColumn5 },
                new string[] { "Nr.", "f [Hz]", "T [s]", "m x [%]", "m y [%]" });
            BindList(this.treeListSupports, this.dataSetSupportRes, this.dataTable6, new TreeListColumn[] { this.colN, this.treeListColumn27, this.treeListColumn29 },
                new string[] { "Stockwerk", "Stütze", "F [kN]" });
            BindList(this.treeListEqFailWall, this.dataSetEqFailWall, this.dataTableEqFailWall, new TreeListColumn[] { this.treeListColumn2, this.colColumn21 },
                new string[] { "Wand", Text_DIN4149_fe.CR_TableRowCaption_Versagende_Kombination });
            // the columns the cell-style handlers colour
            this.treeListWindWallResMiddle.Columns.Add(this.treeListColumnN3Wind);
            this.treeListEqWallResMiddle.Columns.Add(this.treeListColumnN3Eq);
            this.treeListWindWallResEdgeStrain.Columns.AddRange(new TreeListColumn[] { this.treeListColumnEdgeStrainNeeded, this.treeListColumnEdgeStrainSuccess });

            // fixed choices
            this.radioGroupFeResult.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(true, Text_DIN4149_fe.CR_WallForcePages_Label_StatischeLastfaelle));
            this.radioGroupFeResult.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(false, Text_DIN4149_fe.CR_WallForcePages_Label_ModaleErgebnisse));
            this.radioGroupFeResult.EditValue = true;
            // srssComb 0, 1, 2: the combinations of both directions, of x only, of y only
            this.comboBoxEditsrssComb.Properties.Items.AddRange(new object[] { Text_DIN4149_fe.MeshEvid_maxEqDesc_MaxLfErdbebenXY,
                Text_DIN4149_fe.MeshEvid_maxEqDesc_MaxLfErdbebenX, Text_DIN4149_fe.MeshEvid_maxEqDesc_MaxLfErdbebenY });
            // result types 0 to 3 as the handlers read them: total maximum, earthquake maxima, wind maximum, linear cases
            object[] resultTypes = { Text_DIN4149_fe.CR_DimensioningSlabPages_Label_Maximum, Text_DIN4149_fe.CR_DimensioningSlabPages_Label_MaximumLFErdbeben,
                Text_DIN4149_fe.CR_DimensioningSlabPages_Label_MaximumLFStVor, Text_DIN4149_fe.CR_WallForcePages_Label_StatischeLastfaelle };
            this.comboBoxEditDimensioningSlabResultType.Properties.Items.AddRange(resultTypes);
            this.comboBoxEditDimensioningWallResultType.Properties.Items.AddRange(resultTypes);
            this.comboBoxEditDimensioningSlabDirection.Properties.Items.AddRange(new object[] { "x", "y" });
            this.comboBoxEditDimensioningWallDirection.Properties.Items.AddRange(new object[] { "x", "y" });

            // tabs
            this.xtraTabControlResults.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage3Dresults, this.xtraTabPageFeResults, this.xtraTabPageEqResults,
                this.xtraTabPageWindResults, this.xtraTabPageSummary, this.xtraTabPageDimensioning });
            this.xtraTabControl3DResults.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPageEigenmodes, this.xtraTabPageVerform, this.xtraTabPageFeFrequencies });
            this.xtraTabControlFeResults.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPageFeGraph, this.xtraTabPageBBForceGradient, this.xtraTabPageFeFloorSum,
                this.xtraTabPageSupports });
            this.xtraTabControlEqResults.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPageEqFailWalls, this.xtraTabPageEqWallResultBottom,
                this.xtraTabPageEqWallResultsMiddle, this.xtraTabPageEqForceGradient, this.xtraTabPageEqSupports });
            this.xtraTabControlWindResults.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPageWindFailWalls, this.xtraTabPageWindWallResults,
                this.xtraTabPageWindWallResultsMiddle, this.xtraTabPageEdgeStrainWind, this.xtraTabPageWindSupports });
            this.xtraTabControlDimensioningResults.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPageDimensioningWallResults, this.xtraTabPageDimensioningSlabResults });
            this.xtraTabPage3Dresults.Text = "3D";
            this.xtraTabPageEigenmodes.Text = Text_DIN4149_fe.CR_TableRowCaption_Eigenform;
            this.xtraTabPageVerform.Text = "Verformung";
            this.xtraTabPageFeFrequencies.Text = ReportCaption.Eigenfrequencies;
            this.xtraTabPageFeResults.Text = "FE";
            this.xtraTabPageEqResults.Text = "Erdbeben";
            this.xtraTabPageWindResults.Text = "Wind";
            this.xtraTabPageSummary.Text = "Zusammenfassung";
            this.xtraTabPageDimensioning.Text = Text_DIN4149_fe.CR_DimensioningSlabPages_Label_Deckenbemessung;
            this.xtraTabPageFeGraph.Text = Text_DIN4149_fe.CR_WallForcePages_Label_StatischeLastfaelle;
            this.xtraTabPageBBForceGradient.Text = Text_DIN4149_fe.CR_GradientChartPages_Label_KraftverlaeufeLinear;
            this.xtraTabPageFeFloorSum.Text = ReportCaption.Stockwerksmassen;
            this.xtraTabPageSupports.Text = this.xtraTabPageEqSupports.Text = this.xtraTabPageWindSupports.Text = "Stützen";
            this.xtraTabPageEqFailWalls.Text = Text_DIN4149_fe.CR_EqFailResultPage_Label_VersagendeWaendeLastfallErdbeben;
            this.xtraTabPageEqWallResultBottom.Text = this.xtraTabPageWindWallResults.Text = "Wandfuß";
            this.xtraTabPageEqWallResultsMiddle.Text = this.xtraTabPageWindWallResultsMiddle.Text = "Wandmitte";
            this.xtraTabPageEqForceGradient.Text = Text_DIN4149_fe.CR_GradientChartPages_Label_KraftverlaeufeDynamisch;
            this.xtraTabPageWindFailWalls.Text = Text_DIN4149_fe.CR_WindFailResultPage_Label_VersagendeWaendeLastfallStaendigVoruebergehend;
            this.xtraTabPageEdgeStrainWind.Text = "Randdehnung";
            this.xtraTabPageDimensioningWallResults.Text = "Wände";
            this.xtraTabPageDimensioningSlabResults.Text = Text_DIN4149_fe.CR_DimensioningSlabPages_Label_Deckenbemessung;

            // pages: a row of choices on top, the list, chart or drawing below
            Place(this, this.xtraTabControlResults);
            Place(this.xtraTabPage3Dresults, this.xtraTabControl3DResults);
            Place(this.xtraTabPageEigenmodes, this.eigenformViewer1);
            Place(this.xtraTabPageVerform, this.verformViewer1);
            Place(this.xtraTabPageFeFrequencies, this.treeListEigenFreq, this.labelControlGesamtmasse, this.textEditGesamtmasse, this.labelControlsumMassX,
                this.textEditsumMassX, this.labelControlsumMassY, this.textEditsumMassY, this.simpleButtonShowMesh);
            Place(this.xtraTabPageFeResults, this.xtraTabControlFeResults, this.radioGroupFeResult, this.labelControlWallLoadcase, this.comboBoxEditFeLoadcase,
                this.labelControlWallFloor, this.comboBoxEditFeFloor, this.labelControlWall, this.comboBoxEditFeWall);
            Place(this.groupControlTop, null, this.labelControlNormalForceTop, this.textEditnormalForceTop, this.labelControl55, this.chartControlNormalForceTop,
                this.labelControlShearForceTop, this.textEditshearForceTop, this.labelControl56, this.chartControlShearforceTop, this.labelControlMomentumTop,
                this.textEditmomentumTop, this.labelControl57, this.chartControlMomentumTop);
            Place(this.groupControlBottom, null, this.labelControlNormalForceBottom, this.textEditnormalForceBottom, this.labelControl52, this.chartControlNormalforceBottom,
                this.labelControlShearForceBottom, this.textEditshearForceBottom, this.labelControl53, this.chartControlShearforceBottom, this.labelControlMomentum,
                this.textEditmomentumBottom, this.labelControl54, this.chartControlMomentumBottom);
            Place(this.xtraTabPageFeGraph, this.groupControlBottom, this.groupControlTop);
            Place(this.xtraTabPageBBForceGradient, this.forceGradientPaintControlBB);
            Place(this.groupControlSumTop, null, this.labelControlNormalForceSumTop, this.textEditNormalForceSumTop, this.labelControlShearForceSumTop_x,
                this.textEditShearForceSumTop_x, this.labelControlShearForceSumTop_y, this.textEditShearForceSumTop_y);
            Place(this.groupControlSumBottom, null, this.labelControlNormalForceSumBottom, this.textEditNormalForceSumBottom, this.labelControlShearForceSumBottom_x,
                this.textEditShearForceSumBottom_x, this.labelControlShearForceSumBottom_y, this.textEditShearForceSumBottom_y);
            Place(this.groupControlFloorSum, null, this.labelControlFloorSum, this.textEditFloorSum, this.labelControlFloorArea, this.textEditFloorArea);
            Place(this.xtraTabPageFeFloorSum, this.labelControlNote, this.groupControlSumTop, this.groupControlSumBottom, this.groupControlFloorSum);
            Place(this.xtraTabPageSupports, this.treeListSupports, this.labelControlAuflagerSummeX, this.textEditAuflagerSummeX, this.labelControlAuflagerSummeY,
                this.textEditAuflagerSummeY, this.labelControlAuflagerSummeZ, this.textEditAuflagerSummeZ);
            Place(this.xtraTabPageEqResults, this.xtraTabControlEqResults, this.labelControlsrssComb, this.comboBoxEditsrssComb, this.labelControlEqFloor,
                this.comboBoxEditEqFloor, this.labelControlEqWall, this.comboBoxEditEqWall);
            Place(this.xtraTabPageEqFailWalls, this.EqfailedWallsPaintControl, this.treeListEqFailWall);
            Place(this.xtraTabPageEqWallResultBottom, this.treeListEqWallRes, this.labelControlEqMaterialNote);
            Place(this.xtraTabPageEqWallResultsMiddle, this.treeListEqWallResMiddle, this.labelControlEqWallMiddleNote);
            Place(this.xtraTabPageEqForceGradient, this.forceGradientPaintControlEq, this.labelControlEqForceGradientComb, this.comboBoxEditEqForceGradientComb);
            Place(this.xtraTabPageEqSupports, this.treeListEqSupports);
            Place(this.xtraTabPageWindResults, this.xtraTabControlWindResults, this.labelControlWindFloor, this.comboBoxEditWindFloor, this.labelControlWindWall,
                this.comboBoxEditWindWall);
            Place(this.xtraTabPageWindFailWalls, this.WindfailedWallsPaintControl, this.treeListWindFailWall);
            Place(this.xtraTabPageWindWallResults, this.treeListWindWallRes, this.labelControlWindMaterialNote, this.labelControlDirectionNote);
            Place(this.xtraTabPageWindWallResultsMiddle, this.treeListWindWallResMiddle, this.labelControlWindWallMiddleNote);
            Place(this.xtraTabPageEdgeStrainWind, this.treeListWindWallResEdgeStrain, this.labelControl2);
            Place(this.xtraTabPageWindSupports, this.treeListWindSupports);
            Place(this.xtraTabPageSummary, this.failedWallsPaintControlSummary, this.labelControlSummaryFloor, this.comboBoxEditSummaryFloor, this.labelControlSummary);
            Place(this.xtraTabPageDimensioning, this.xtraTabControlDimensioningResults);
            Place(this.xtraTabPageDimensioningWallResults, this.dimensioningPaintControlWall, this.labelDimensioningWallFloor, this.comboBoxEditDimensioningWallFloor,
                this.labelDimensioningWallWall, this.comboBoxEditDimensioningWallWall, this.labelControlDimensioningWallResultType, this.comboBoxEditDimensioningWallResultType,
                this.labelControlDimensioningWallLoadcase, this.comboBoxEditDimensioningWallLoadcase, this.labelDimensioningWallDirection,
                this.comboBoxEditDimensioningWallDirection, this.labelControlDimensioningWallNote);
            Place(this.xtraTabPageDimensioningSlabResults, this.dimensioningPaintControlSlab, this.labelDimensioningSlabFloor, this.comboBoxEditDimensioningSlabFloor,
                this.labelControlDimensioningSlabType, this.comboBoxEditDimensioningSlabType, this.labelControlDimensioningSlabResultType,
                this.comboBoxEditDimensioningSlabResultType, this.labelControlDimensioningSlabLoadcase, this.comboBoxEditDimensioningSlabLoadcase,
                this.labelDimensioningSlabDirection, this.comboBoxEditDimensioningSlabDirection);

            // handlers
            this.comboBoxEditFeWall.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWall_SelectedIndexChanged);
            this.comboBoxEditFeFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWallFloor_SelectedIndexChanged);
            this.comboBoxEditFeLoadcase.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWallLoadcase_SelectedIndexChanged);
            this.radioGroupFeResult.SelectedIndexChanged += new System.EventHandler(this.radioGroupResult_SelectedIndexChanged);
            this.comboBoxEditSummaryFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSummaryFloor_SelectedIndexChanged);
            this.comboBoxEditDimensioningSlabFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDimensioningFloor_SelectedIndexChanged);
            this.comboBoxEditDimensioningSlabType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditdimensioningType_SelectedIndexChanged);
            this.comboBoxEditDimensioningSlabDirection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditdimensioningIndex_SelectedIndexChanged);
            this.comboBoxEditDimensioningSlabResultType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditResultType_SelectedIndexChanged);
            this.comboBoxEditDimensioningSlabLoadcase.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDimensioningLoadcase_SelectedIndexChanged);
            this.comboBoxEditDimensioningWallFloor.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDimensioningWallFloor_SelectedIndexChanged);
            this.comboBoxEditDimensioningWallWall.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDimensioningWallWall_SelectedIndexChanged);
            this.comboBoxEditDimensioningWallResultType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDimensioningWallResultType_SelectedIndexChanged);
            this.comboBoxEditDimensioningWallLoadcase.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDimensioningWallLoadcase_SelectedIndexChanged);
            this.comboBoxEditDimensioningWallDirection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDimensioningWallDirection_SelectedIndexChanged);
            this.treeListWindWallRes.FilterNode += new FilterNodeEventHandler(this.treeListWindWallRes_FilterNode);
            this.treeListWindWallResMiddle.FilterNode += new FilterNodeEventHandler(this.treeListWindWallResMiddle_FilterNode);
            this.treeListWindWallResMiddle.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.treeListWindWallResMiddle_NodeCellStyle);
            this.treeListWindWallResEdgeStrain.FilterNode += new FilterNodeEventHandler(this.treeListWindWallResEdgeStrain_FilterNode);
            this.treeListWindWallResEdgeStrain.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.treeListWindWallResEdgeStrain_NodeCellStyle);
            this.treeListEqWallResMiddle.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.treeList2_NodeCellStyle);
            this.simpleButtonShowMesh.Click += new System.EventHandler(this.simpleButtonShowMesh_Click);
            this.xtraTabControl3DResults.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl3DResults_SelectedPageChanged);
            this.xtraTabControlResults.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlResults_SelectedPageChanged);
            this.EnabledChanged += new System.EventHandler(this.FE_ResultControl_EnabledChanged);

            this.Name = "FE_ResultControl";
            this.Size = new Size(1433, 839);
        }

        /// <summary>
        /// Column i is named "Column" plus i + 1. Example: dataSetFreq gets Column1 to Column5 from
        /// dataColumn20 to dataColumn24. The table must not already belong to another DataSet,
        /// because DataSet.Tables.Add throws for such a table.
        /// </summary>
        private static void AddTable(DataSet set, DataTable table, params DataColumn[] columns)
        {
            for (int i = 0; i < columns.Length; i++)
                columns[i].ColumnName = "Column" + (i + 1);
            table.Columns.AddRange(columns);
            set.Tables.Add(table);
        }

        /// <summary>
        /// Binds list to the one table of set. Column i takes table column i's name and
        /// captions[i], so captions and the table must have at least columns.Length entries, or the
        /// index access throws. Example: treeListEqFailWall shows Column1 as "Wand" and Column2
        /// under the failing-combination caption.
        /// </summary>
        private static void BindList(TreeList list, DataSet set, DataTable table, TreeListColumn[] columns, string[] captions)
        {
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].FieldName = table.Columns[i].ColumnName;
                columns[i].Caption = captions[i];
                columns[i].Visible = true;
                // VisibleIndex follows array order, so the columns appear left to right in the
                // order they are passed.
                columns[i].VisibleIndex = i;
            }
            list.Columns.AddRange(columns);
            // DataSource is the whole set and DataMember selects the table inside it by TableName.
            // The table must therefore already be in set, which AddTable ensures.
            list.DataSource = set;
            list.DataMember = table.TableName;
        }

        /// <summary>
        /// Puts the choices in a row at the top of parent and lets body fill the rest.
        /// </summary>
        private static void Place(Control parent, Control body, params Control[] header)
        {
            // With no header controls, no row is created, and body, if given, fills parent alone.
            if (header.Length > 0)
            {
                FlowLayoutPanel row = new FlowLayoutPanel();
                // Without a body, the row fills the parent and keeps its size, which the group
                // boxes use. With a body, it docks at the top and grows to fit its controls.
                row.Dock = body == null ? DockStyle.Fill : DockStyle.Top;
                row.AutoSize = body != null;
                row.Controls.AddRange(header);
                // The row is added before the body, so it is further back in the z-order.
                parent.Controls.Add(row);
            }
            if (body != null)
            {
                body.Dock = DockStyle.Fill;
                parent.Controls.Add(body);
                // WinForms docks controls from the back of the z-order to the front. Bringing the
                // fill-docked body to the front makes it dock last, so it takes only the space
                // below the top row.
                body.BringToFront();
            }
        }
    }
}
