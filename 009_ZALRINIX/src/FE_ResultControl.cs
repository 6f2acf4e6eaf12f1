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

namespace ZALRINIX
{
    public partial class FE_ResultControl : BaseResultControl
    {
        #region Fields

        private List<int> walls;
        private List<int> supports;
        private bool isWall;
        private BuildingDINfe building;
        private bool debugMode;
        private Options options;
        private DIN4149_fe norm;
        private bool verformShown;
        private bool eigeformShown;
        private IContainer components;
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
        private DataSet dataSetFreq;
        private DataTable dataTable3;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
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
        private ComboBoxEdit comboBoxEditEqForceGradientComb;
        private ForceGradientPaintControl forceGradientPaintControlEq;
        private ComboBoxEdit comboBoxEditEqWall;
        private LabelControl labelControlEqWall;
        private ComboBoxEdit comboBoxEditEqFloor;
        private LabelControl labelControlEqFloor;
        private XtraTabPage xtraTabPageFeResults;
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

                forceGradientPaintControlBB.Init(building, building.me, building.pm);
                forceGradientPaintControlEq.Init(building, building.me, building.pm);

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
                comboBoxEditDimensioningSlabDirection.SelectedIndex = 0;
                comboBoxEditDimensioningSlabResultType.SelectedIndex = 0;
                comboBoxEditDimensioningSlabLoadcase.SelectedIndex = 0;

                comboBoxEditDimensioningWallFloor.SelectedIndex = 0;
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

                forceGradientPaintControlBB.InitWall(wall, floor, loadcase, comb);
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

                forceGradientPaintControlEq.InitWall(wall, floor, loadcaseRealIndex, comb);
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
            try
            {
                // Fills the FE load case combo with eight entries plus one per floor, named by
                // DIN4149_fe.GetLoadcaseName. With three floors the list holds 11 entries, indices
                // 0 to 10. Clearing first keeps a repeated call from appending duplicates.
                comboBoxEditFeLoadcase.Properties.Items.Clear();
                for (var i = 0; i < 8 + building.floors.Count; i++)
                    comboBoxEditFeLoadcase.Properties.Items.Add(DIN4149_fe.GetLoadcaseName(i, true, building));
                comboBoxEditFeLoadcase.SelectedIndex = 0;

                comboBoxEditFeWall.Properties.Items.Clear();

                // The field floor is -1 when no floor was given, and the wall list and floor
                // selection then fall back to floor 0. A floor index past the end of
                // preparedBuilding.floors makes the lookup below throw. The catch ends the method
                // there, leaving the floor combos unfilled.
                var loadFloor = 0;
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

                comboBoxEditFeFloor.Properties.Items.Clear();
                comboBoxEditDimensioningSlabFloor.Properties.Items.Clear();
                comboBoxEditDimensioningWallFloor.Properties.Items.Clear();
                // The FE, slab-dimensioning and wall-dimensioning floor combos get the same
                // 1-based floor numbers, so one index means the same floor in all three.
                for (var i = 0; i < building.floors.Count; i++)
                {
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
