/*
 * Holds the main form's working state and runs batch calculations over building files. The fields
 * keep the loaded building and norm module, file flags, background image settings, input dialogs,
 * drawing options, zoom and mouse editing state, and the designer controls. The batch menu handler
 * sets batchMode and opens a modal BatchDialog, and clears the flag when the dialog closes. The
 * public batchLoad, batchCalc and batchSave methods all work on the shared building and norm
 * fields. batchLoad fills the building, batchCalc checks it, runs the calculation and writes a PDF
 * report, and batchSave writes the norm's text results; each turns any exception into a failure
 * result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

namespace ZALRINIX
{
    /// <summary>
    /// Main form
    /// </summary>
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        //!Norm module
        private Norm norm;

        //!Building data structures
        private Building building;
        /// <summary>
        /// Starts at zero when the form is created, so before any floor is chosen the first floor
        /// index is the current one.
        /// </summary>
        private int curFloor = 0;

        //!File handling
        private string dataFile;
        private int dataFileVersion;
        /// <summary>
        /// Starts false by default.
        /// </summary>
        private bool needSave;
        /// <summary>
        /// Starts false by default and is not set anywhere in this file.
        /// </summary>
        private bool fileLoadMode;

        //! Background image
        public System.Drawing.Bitmap panelBackground;
        /// <summary>
        /// Offsets and size of the background bitmap all start at zero, so until they are set the
        /// background has no offset and a zero size.
        /// </summary>
        public int bgOffsetX = 0, bgOffsetY = 0, bgHeight = 0, bgWidth = 0;
        /// <summary>
        /// Rotation of the background starts at zero, meaning no rotation is applied by default.
        /// </summary>
        public double bgAngle = 0;
        /// <summary>
        /// Starts false, so by default the background is not marked as transparent.
        /// </summary>
        public bool bgTransparent = false;

        //!Background images
        private List<BackgroundLayer> backLayer;

        //!Subdialogs for data input
        private WallDialog wallDlg;
        /// <summary>
        /// Like the other input dialogs below, this field is only declared here and is not created
        /// in this file, so it stays null until code elsewhere assigns it.
        /// </summary>
        private JoistDialog joistDlg;
        private SupportDialog supDlg;
        private BackgroundDialog bgDlg;
        /// <summary>
        /// The drawing options form is held in a field, unlike a local dialog.
        /// </summary>
        private DrawingOptionsForm dof;

        //! flag is set to indicate information of standardMaterials was modified
        private bool standardMaterialsChanged;

        //! optimization options
        private bool optionDrawFloor = false;
        /// <summary>
        /// Unlike optionDrawFloor, which starts false, the point and axis drawing flags below all
        /// start true, so they are on by default.
        /// </summary>
        private bool optionDrawWallPoint = true;
        private bool optionDrawOpeningPoint = true;
        private bool optionDrawEdgePolyPoint = true;
        private bool optionDrawWallAxis = true;

        /// <summary>
        /// The joist flags follow the same default as the wall flags: points and axes are drawn
        /// unless turned off.
        /// </summary>
        private bool optionDrawJoistPoint = true;
        private bool optionDrawJoistAxis = true;

        //!Misc
        bool batchMode = false;

        /// <summary>
        /// Zoom and scroll bookkeeping fields all start at the origin and the move and draw flags
        /// below all start false, so a new form starts with no zoom, move or selection in progress.
        /// </summary>
        private Point mouseZoomPosition = new Point(0, 0);
        private Point oldSize = new Point(0, 0);
        private bool mouseZoom = false;
        private Point oldScrollPosition = new Point(0, 0);
        private PointF oldBuildingCoords = new PointF(0, 0);
        /// <summary>
        /// Starts false, like the drawing flags that follow.
        /// </summary>
        private bool copyPastePolygonSlab = false;
        private bool drawPointMoveLine = false;
        private bool drawSelectionMove = false;
        private bool drawBuildingMove = false;

        /// <summary>
        /// The zoom limits span a ratio of 2000 / 0.02 = 100000; since 1.5 to the 28th power is
        /// about 85000 and to the 29th about 128000, that range is about 28 steps of zoomFactor
        /// wide.
        /// </summary>
        private const float minZoom = 0.02f;
        private const float maxZoom = 2000.00f;
        /// <summary>
        /// Declared as const, so the value is fixed when the code is built and cannot be changed at
        /// run time.
        /// </summary>
        private const float zoomFactor = 1.5f;

        //!Mouse editing
        bool addingWall = false;
        bool addingJoist = false;
        /// <summary>
        /// The editing points and the selection rectangle corners all start at the origin.
        /// </summary>
        private PointF lastPointCm = new PointF(0, 0);
        private PointF point1 = new PointF(0, 0);
        private PointF point2 = new PointF(0, 0);
        private bool drawSelectRectangle = false;
        private PointF selRectStartPoint = new PointF(0, 0);
        private PointF selRectEndPoint = new PointF(0, 0);
        /// <summary>
        /// Starts false, so the building is not being moved when the form opens.
        /// </summary>
        private bool moveBuilding = false;
        private PointF lastPosition = new PointF(0, 0);
        /// <summary>
        /// Declared static, so this flag is shared by every MainForm instance, unlike the wall,
        /// joist and general internal update flags next to it, which belong to one form each.
        /// </summary>
        static bool internalFloorTreeUpdate = false;
        bool internalWallTreeUpdate = false;
        bool internalUpdate = false;
        double snapAngleLength = 0.000100456;

        /// <summary>
        /// Starts false by default.
        /// </summary>
        bool skipUndo = false;

        bool internalTreeListRoofDistrUpdate = false;
        /// <summary>
        /// Starts false; it is the only field in this group with a leading underscore.
        /// </summary>
        private bool _allowIsSupportingGrayed = false;
        bool internalJoistTreeUpdate = false;

        //!Designer controls
        private System.ComponentModel.IContainer components;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar mainMenu;
        private DevExpress.XtraBars.BarSubItem menuDatei;
        private DevExpress.XtraBars.BarButtonItem menuDateiItemBeenden;
        private DevExpress.XtraBars.BarSubItem menuZoom;
        private DevExpress.XtraBars.BarButtonItem menuZoomItemZoomIn;
        private DevExpress.XtraBars.BarButtonItem menuZoomItemZoomOut;
        private DevExpress.XtraBars.BarSubItem menuCalc;
        /// <summary>
        /// batchCalc reads this check item's Checked state to choose between the single-floor-plan
        /// and the multi-floor-plan plausibility check of the building.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem singleFloorPlanCheck;
        private DevExpress.XtraBars.BarButtonItem menuDateiItemEinstellungen;
        private DevExpress.XtraBars.BarButtonItem menuDateiItemOpen;
        private DevExpress.XtraBars.BarButtonItem menuDateiItemSave;
        private DevExpress.XtraBars.BarButtonItem menuDateiItemSaveAs;
        private DevExpress.XtraBars.BarButtonItem menuDateiItemNew;
        private DevExpress.XtraBars.BarSubItem menuHelp;
        private DevExpress.XtraBars.BarButtonItem menuHelpItemAbout;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlVert;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlHorz1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlHorz2;
        private DevExpress.XtraTreeList.TreeList buildingTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn buildingProps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn buildingValues;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposBuilding;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposEQZone;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposFloorHeight;
        private DevExpress.XtraEditors.PanelControl panelDraw;
        private DevExpress.XtraTab.XtraTabControl tabFloor;
        private DevExpress.XtraTab.XtraTabPage tabPageWalls;
        private DevExpress.XtraTab.XtraTabPage tabPageSlabs;
        private DevExpress.XtraEditors.SimpleButton addHole;
        private DevExpress.XtraTreeList.TreeList slabData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slabPolygonsColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slabPointX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn slabPointY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposPointEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposNoEdit;
        private DevExpress.XtraTreeList.TreeList floorTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn floorName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn floorHeight;
        private DevExpress.XtraBars.BarButtonItem menuZoomItemBestFit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposNrOfFloors;
        private DevExpress.XtraBars.BarSubItem menuView;
        private DevExpress.XtraBars.BarCheckItem menuViewItemWallListVisible;
        private DevExpress.XtraBars.BarCheckItem menuViewItemZoomBarVisible;
        private DevExpress.XtraBars.BarButtonItem menuHelpItemHelp;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposNormDependent;
        private DevExpress.XtraTreeList.Columns.TreeListColumn btElemsIndex;
        /// <summary>
        /// Declared as a DevExpress ComboBoxEdit.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxNorm;
        private DevExpress.XtraEditors.GroupControl groupBuildingTree;
        private DevExpress.XtraEditors.GroupControl normBoxGroup;
        private DevExpress.XtraTreeList.TreeList wallTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn wallColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn wallPointX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn wallPointY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposWallsPointEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposWallsNoEdit;
        private DevExpress.XtraBars.Bar toolbarMain;
        private DevExpress.XtraBars.BarButtonItem mouseDrawActivator;
        private DevExpress.XtraBars.BarEditItem mouseGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem mouseGridActivator;
        private DevExpress.XtraBars.BarEditItem snapAngle;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarEditItem angleLengthEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraTab.XtraTabPage tabPageSupports;
        private DevExpress.XtraTreeList.TreeList supportData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn supportColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn supportPointX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn supportPointY;
        private DevExpress.XtraEditors.SimpleButton deleteSupport;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposSupportPointEdit;
        private DevExpress.XtraBars.BarCheckItem menuViewItemSupportListVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposWind;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPanelDraw;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDesc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DevExpress.XtraBars.BarButtonItem mouseMarkActivator;
        private DevExpress.XtraBars.BarButtonItem mouseMoveActivator;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUndo;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposGridParams;
        private DevExpress.XtraBars.BarSubItem menuDebug;
        private DevExpress.XtraBars.BarButtonItem menuDebugItemBatch;
        private DevExpress.XtraBars.BarButtonItem menuCalcItemGlobals;
        private DevExpress.XtraBars.BarButtonItem menuDebugItemNormDebug;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlWallProperties;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWallProperties;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageExtendedWallProperties;
        private DevExpress.XtraEditors.CheckEdit allFloorsWallCheck;
        private DevExpress.XtraEditors.GroupControl newWallGroup;
        private DevExpress.XtraEditors.PanelControl point2Group;
        private DevExpress.XtraEditors.TextEdit newWallX2;
        private DevExpress.XtraEditors.TextEdit newWallY2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl nWLY2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl nWLX2;
        private DevExpress.XtraEditors.PanelControl point1Group;
        private DevExpress.XtraEditors.LabelControl nWLX1;
        private DevExpress.XtraEditors.TextEdit newWallX1;
        private DevExpress.XtraEditors.TextEdit newWallY1;
        private DevExpress.XtraEditors.LabelControl nWLY1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton newWall;
        private DevExpress.XtraEditors.GroupControl refPointWallsGroup;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// The reference point and relative coordinate switches use the ToggleButton type rather
        /// than a DevExpress check or radio editor.
        /// </summary>
        private ToggleButton refPointWallsRadioAuto;
        private ToggleButton refPointWallsRadioFix;
        private DevExpress.XtraEditors.LabelControl rPWLX;
        private DevExpress.XtraEditors.LabelControl rPWLY;
        private DevExpress.XtraEditors.TextEdit refPointWallsY;
        private DevExpress.XtraEditors.TextEdit refPointWallsX;
        private ToggleButton relCoordsWalls;
        private DevExpress.XtraEditors.SimpleButton deleteWall;
        private DevExpress.XtraEditors.GroupControl masonryGroup;
        private DevExpress.XtraEditors.PanelControl roofLoadDistrPanel;
        private DevExpress.XtraEditors.CheckEdit roofLoadDistrRadioManual;
        private DevExpress.XtraEditors.CheckEdit roofLoadDistrRadioAuto;
        private DevExpress.XtraTreeList.TreeList treeListDistrRoofLoad;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnRoofLoadPercent;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit reposRoofLoadDistr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnRoofLoadLinear;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.CheckEdit roofLoadDistrCheckPercent;
        private DevExpress.XtraEditors.CheckEdit roofLoadDistrCheckLinear;
        private DevExpress.XtraEditors.SimpleButton editMaterials;
        private DevExpress.XtraEditors.ListBoxControl listBoxMaterial;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSupportProperties;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSupportProperties;
        private DevExpress.XtraEditors.GroupControl supportPropsGroup;
        private DevExpress.XtraEditors.SimpleButton editMaterialsSup;
        private DevExpress.XtraEditors.ListBoxControl listBoxSupMaterial;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CheckEdit allFloorsSupportCheck;
        private DevExpress.XtraEditors.GroupControl newSupportGroup;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl nSuLX;
        private DevExpress.XtraEditors.TextEdit newSupportY;
        private DevExpress.XtraEditors.LabelControl nSuLY;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit newSupportX;
        private DevExpress.XtraEditors.SimpleButton addSupport;
        private ToggleButton relCoordsSupport;
        private DevExpress.XtraEditors.GroupControl refPointSupportGroup;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private ToggleButton refPointSupportRadioAuto;
        private ToggleButton refPointSupportRadioFix;
        private DevExpress.XtraEditors.LabelControl rPSuLX;
        private DevExpress.XtraEditors.LabelControl rPSuLY;
        private DevExpress.XtraEditors.TextEdit refPointSupportY;
        private DevExpress.XtraEditors.TextEdit refPointSupportX;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageExtendedSupportProperties;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSlabProperties;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSlabProperties;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.PanelControl slabMaterialPanel;
        private DevExpress.XtraEditors.SimpleButton editMaterialsSlab;
        private DevExpress.XtraEditors.CheckEdit allFloorsSlabMaterialCheck;
        private DevExpress.XtraEditors.ListBoxControl listBoxSlabMaterial;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.GroupControl roofMaterialGroup;
        private DevExpress.XtraEditors.SimpleButton editMaterialsRoof;
        private DevExpress.XtraEditors.SimpleButton floorInfo;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.ListBoxControl listBoxRoofMaterial;
        private DevExpress.XtraEditors.CheckEdit allFloorsSlabCheck;
        private DevExpress.XtraEditors.GroupControl newPointSlabGroup;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl nPSLX;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit newPointSlabX;
        private DevExpress.XtraEditors.TextEdit newPointSlabY;
        private DevExpress.XtraEditors.LabelControl nPSLY;
        private DevExpress.XtraEditors.SimpleButton addPoint;
        private DevExpress.XtraEditors.GroupControl refPointSlabGroup;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ToggleButton refPointSlabRadioAuto;
        private ToggleButton refPointSlabRadioFix;
        private DevExpress.XtraEditors.LabelControl rPSLX;
        private DevExpress.XtraEditors.LabelControl rPSLY;
        private DevExpress.XtraEditors.TextEdit refPointSlabY;
        private DevExpress.XtraEditors.TextEdit refPointSlabX;
        private ToggleButton relCoordsSlab;
        private DevExpress.XtraEditors.CheckEdit bracedSlab;
        private DevExpress.XtraEditors.SimpleButton deleteElement;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageExtendedSlabProperties;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLicense;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRedo;
        private DevExpress.XtraBars.BarButtonItem menuViewItem3D_;
        private DevExpress.XtraBars.BarButtonItem menuHelpItemLicenceProducts;
        private DevExpress.XtraBars.BarButtonItem menuCalcItemShowResults;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowResults;
        private DevExpress.XtraBars.BarButtonItem menuHelpItemCheckUpdates;
        private DevExpress.XtraBars.BarButtonItem menuCalcItemStart;
        private DevExpress.XtraBars.BarCheckItem menuViewItemPanelBackgroundVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposCalcParams;
        private DevExpress.XtraEditors.CheckEdit checkIsSupporting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdditionalData;
        private DevExpress.XtraBars.BarButtonItem menuCalcItemImport;
        private DevExpress.XtraBars.BarButtonItem menuCalcItemExport;
        private DevExpress.XtraBars.BarButtonItem menuCalcItemOptimize;
        private DevExpress.XtraTab.XtraTabPage tabPageJoists;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlJoistProperties;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageJoistProperties;
        private DevExpress.XtraEditors.CheckEdit allFloorsJoistCheck;
        private DevExpress.XtraEditors.GroupControl newJoistGroup;
        private DevExpress.XtraEditors.PanelControl joistPoint2Group;
        private DevExpress.XtraEditors.TextEdit newJoistX2;
        private DevExpress.XtraEditors.TextEdit newJoistY2;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl nJLY2;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl nJLX2;
        private DevExpress.XtraEditors.PanelControl joistPoint1Group;
        private DevExpress.XtraEditors.LabelControl nJLX1;
        private DevExpress.XtraEditors.TextEdit newJoistX1;
        private DevExpress.XtraEditors.TextEdit newJoistY1;
        private DevExpress.XtraEditors.LabelControl nJLY1;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.SimpleButton newJoist;
        private DevExpress.XtraEditors.GroupControl refPointJoistsGroup;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private ToggleButton refPointJoistsRadioAuto;
        private ToggleButton refPointJoistsRadioFix;
        private DevExpress.XtraEditors.LabelControl rPJLX;
        private DevExpress.XtraEditors.LabelControl rPJLY;
        private DevExpress.XtraEditors.TextEdit refPointJoistsY;
        private DevExpress.XtraEditors.TextEdit refPointJoistsX;
        private ToggleButton relCoordsJoists;
        private DevExpress.XtraEditors.SimpleButton deleteJoist;
        private DevExpress.XtraEditors.GroupControl joistMatGroup;
        private DevExpress.XtraEditors.SimpleButton editJoistMaterials;
        private DevExpress.XtraEditors.ListBoxControl listBoxJoistMaterial;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageExtendedJoistProperties;
        private DevExpress.XtraTreeList.TreeList joistTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn joistColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn joistPointX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn joistPointY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarCheckItem menuViewItemJoistListVisible;
        private DevExpress.XtraEditors.RadioGroup radioGroupJoist;
        private DevExpress.XtraBars.BarButtonItem menuDebugItemCADImport;
        private DevExpress.XtraBars.BarButtonItem barButtonImportDXF;
        private DevExpress.XtraBars.BarButtonItem barButtonDXF_Options;
        private DevExpress.XtraBars.BarCheckItem barCheckDXF_Visible;
        private DevExpress.XtraBars.BarCheckItem barCheckDXF_CatchEnd;
        private DevExpress.XtraBars.BarCheckItem barCheckDXF_CatchCenter;
        private DevExpress.XtraBars.BarEditItem barEditDXF_Radius;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit reposItemSpinEditDXF_Radius;
        private DevExpress.XtraBars.BarButtonItem menuCalcItemInfo;
        private DevExpress.XtraEditors.SimpleButton mergeHole;
        private DevExpress.XtraBars.Alerter.AlertControl alertControlMain;
        private DevExpress.Utils.ImageCollection imageCollectionBars;
        private DevExpress.XtraBars.BarCheckItem menuViewItemDrawingOptions;
        private System.Windows.Forms.ToolStripMenuItem bestFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem auswahlmodusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verschiebemodusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zeichenmodusToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem menuHelpLicenseInfos;
        private DevExpress.XtraBars.BarButtonItem MenuDebugItemSafImport;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePartitionWalls;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlPartitionWallProperties;
        private DevExpress.XtraTab.XtraTabPage xtraTabPagePartitionWallProperties;
        private DevExpress.XtraEditors.CheckEdit allFloorsPartitionWallCheck;
        private DevExpress.XtraEditors.GroupControl newPartitionWallGroup;
        private DevExpress.XtraEditors.PanelControl partitionPoint2Group;
        private DevExpress.XtraEditors.TextEdit newPartitionWallX2;
        private DevExpress.XtraEditors.TextEdit newPartitionWallY2;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl nPartWLY2;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl nPartWLX2;
        private DevExpress.XtraEditors.PanelControl partitionPoint1Group;
        private DevExpress.XtraEditors.LabelControl nPartWLX1;
        private DevExpress.XtraEditors.TextEdit newPartitionWallX1;
        private DevExpress.XtraEditors.TextEdit newPartitionWallY1;
        private DevExpress.XtraEditors.LabelControl nPartWLY1;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.SimpleButton newPartitionWall;
        private DevExpress.XtraEditors.GroupControl refPointPartitionWallsGroup;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private ToggleButton refPointPartitionWallsRadioAuto;
        private ToggleButton refPointPartitionWallsRadioFix;
        private DevExpress.XtraEditors.LabelControl rPPartWLX;
        private DevExpress.XtraEditors.LabelControl rPPartWLY;
        private DevExpress.XtraEditors.TextEdit refPointPartitionWallsY;
        private DevExpress.XtraEditors.TextEdit refPointPartitionWallsX;
        private ToggleButton relCoordsPartitionWalls;
        private DevExpress.XtraEditors.SimpleButton deletePartitionWall;
        private DevExpress.XtraEditors.GroupControl masonryGroupPartition;
        private DevExpress.XtraEditors.SimpleButton editPartitionMaterials;
        private DevExpress.XtraEditors.ListBoxControl listBoxPartitionMaterial;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageExtendedPartitionWallProperties;
        private DevExpress.XtraTreeList.TreeList partitionWallTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn partitionWallColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn partitionWallPointX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn partitionWallPointY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDebugOptions;

        //!Batch processing
        private void menuDebugItemBatch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The try/finally makes sure batchMode is reset to false even if creating or showing
            // the dialog throws, and the empty catch stops any such exception from leaving the
            // menu handler, so a failing batch run ends silently.
            try
            {
                // The flag is set before the dialog is built, so it is already true during the
                // BatchDialog constructor as well as while the dialog is open.
                batchMode = true;
                // The form passes itself to the dialog, which gives the dialog access to this
                // form's public members, such as the batch methods below.
                BatchDialog dialog = new BatchDialog(this);
                // ShowDialog is modal and blocks until the dialog closes, so batchMode stays true
                // for the whole time the dialog is shown.
                dialog.ShowDialog();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs in every case, after a normal close or after an exception, so no other code
                // sees batchMode left on after the batch dialog.
                batchMode = false;
            }
        }

        /// <summary>
        /// Loads one building file and reports whether it worked; msg is passed by reference and
        /// receives any message loadBuilding writes, so the caller can show it after the call.
        /// </summary>
        public bool batchLoad(string filename, ref string msg)
        {
            try
            {
                // success starts true and is passed by reference, so the result is true unless
                // loadBuilding sets it to false; a loadBuilding that returns without changing it
                // counts as a success.
                bool success = true;
                // The second argument is passed as true here.
                loadBuilding(filename, true, ref success, ref msg);
                return success;
            }
            catch (Exception)
            {
                // Any exception from loading becomes a plain false; msg keeps whatever text
                // loadBuilding had written into it before the exception.
                return false;
            }
        }

        /// <summary>
        /// Builds a file name prefix from today's date as year, month and day joined by underscores
        /// with a trailing hyphen, or no prefix at all when disableDate is true.
        /// </summary>
        private static string batchDatePrefix(bool disableDate)
        {
            if (disableDate)
                return "";
            // DateTime.Now is local time, so the prefix follows the machine's local date.
            DateTime now = DateTime.Now;
            // Month and day are padded to two digits with the "00" format, so the third month's
            // fifth day becomes "_03_05-"; the padding keeps names with the same year length in
            // date order when sorted as text.
            return now.Year.ToString() + "_" + now.Month.ToString("00") + "_" + now.Day.ToString("00") + "-";
        }

        /// <summary>
        /// Checks the current building, runs the norm calculation and writes a PDF report, and
        /// returns one of the six BatchCalcState values used below; each early exit skips the
        /// report.
        /// </summary>
        public BatchCalcState batchCalc(string outdir, string filename, bool disableDate)
        {
            try
            {
                // When the norm's module is not activated, the method stops here with NotPossible
                // before any check or calculation.
                if (!Global.moduleActivated(norm.Description))
                    return BatchCalcState.NotPossible;

                // plausibilityMsg is filled by reference by the chosen check, but its text is not
                // used by this method.
                string plausibilityMsg = "";
                // The floor plan check item picks the check: when checked, the single-floor-plan
                // rules are applied, otherwise the multi-floor-plan rules.
                Building.PlausibilityState state = singleFloorPlanCheck.Checked
                    ? building.SingleFPMode_isPlausible(ref plausibilityMsg)
                    : building.MultiFPMode_isPlausible(ref plausibilityMsg);

                // Only a passed check or a minor flaw lets the calculation go on; NoCalc becomes
                // NotNeeded, and any other state, including ones added to the enum later, becomes
                // NotPossible.
                switch (state)
                {
                    case Building.PlausibilityState.CheckPassed:
                    case Building.PlausibilityState.MinorFlaw:
                        break;
                    case Building.PlausibilityState.NoCalc:
                        return BatchCalcState.NotNeeded;
                    default:
                        return BatchCalcState.NotPossible;
                }

                // The norm writes its switches first, and the batch calculation runs only after
                // that call has returned.
                norm.writeSwitches();
                // When doBatchCalc returns false, the method returns Failed and no report file is
                // made.
                if (!norm.doBatchCalc(building, options))
                    return BatchCalcState.Failed;

                // The same date prefix helper is used here as in batchSave, so with disableDate
                // the PDF and the text file get names without a date.
                string prefix = batchDatePrefix(disableDate);
                // The format has three placeholders, so the name is the output folder, the prefix
                // and the input file name without its extension; for example outdir "out", no
                // prefix and filename "house.zal" give "out\house.pdf".
                string pdfFile = string.Format("{0}\\{1}{2}.pdf", outdir, prefix, Path.GetFileNameWithoutExtension(filename), norm.Description);

                // Tries to load the report style from "default.RepStyle" in the application's
                // startup folder into the shared reportStyle; when Load returns false, a new
                // default style definition is used instead, so a report is still made without that
                // file.
                if (!reportGeneration.ReportStyleDefinition.Load(Application.StartupPath + "\\default.RepStyle", ref reportGeneration.ReportDinA4.reportStyle))
                    reportGeneration.ReportDinA4.reportStyle = new reportGeneration.ReportStyleDefinition();

                // The report is written to the PDF path built above, using the same building and
                // options that were just calculated.
                norm.generateCustomReportBatch(building, options, pdfFile);
                return BatchCalcState.Ok;
            }
            catch (Exception ex)
            {
                // An exception whose message text equals the default message of
                // NotImplementedException is reported as NotImplemented; the match is on the text
                // only, so a NotImplementedException with a different message falls through to
                // Exception.
                if (ex.Message == "The method or operation is not implemented.")
                    return BatchCalcState.NotImplemented;
                // Every other exception, from any step above, becomes the Exception state.
                return BatchCalcState.Exception;
            }
        }

        /// <summary>
        /// Writes the norm's text results for the current building to a text file and returns true,
        /// or returns false if any step throws.
        /// </summary>
        public bool batchSave(string outdir, string filename, bool disableDate)
        {
            try
            {
                string prefix = batchDatePrefix(disableDate);
                // The name joins the output folder, the optional date prefix, the input file name
                // without its extension, " -- " and the norm description; for example outdir
                // "out", no prefix, filename "house.zal" and description "N" give "out\house --
                // N.txt".
                string textFile = outdir + "\\" + prefix + Path.GetFileNameWithoutExtension(filename) + " -- " + norm.Description + ".txt";
                // results starts empty and is passed by reference, so getTextResults fills it; if
                // it adds nothing, an empty file is written.
                string results = "";
                norm.getTextResults(building, ref results);
                // File.WriteAllText creates the file or overwrites an existing one with the same
                // name, so running twice on the same day with the same prefix replaces the earlier
                // results.
                File.WriteAllText(textFile, results);
                return true;
            }
            catch (Exception)
            {
                // Exceptions from building the results or writing the file, such as a missing
                // output folder, all become false, with no message passed back to the caller.
                return false;
            }
        }
    }
}
