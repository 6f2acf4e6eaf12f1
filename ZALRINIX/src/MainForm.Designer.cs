namespace ZALRINIX
{
    partial class MainForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mainMenu = new DevExpress.XtraBars.Bar();
            this.menuDatei = new DevExpress.XtraBars.BarSubItem();
            this.menuDateiItemBeenden = new DevExpress.XtraBars.BarButtonItem();
            this.menuZoom = new DevExpress.XtraBars.BarSubItem();
            this.menuZoomItemZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.menuZoomItemZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.menuCalc = new DevExpress.XtraBars.BarSubItem();
            this.singleFloorPlanCheck = new DevExpress.XtraBars.BarCheckItem();
            this.menuDateiItemEinstellungen = new DevExpress.XtraBars.BarButtonItem();
            this.menuDateiItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.menuDateiItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.menuDateiItemSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.menuDateiItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.menuHelp = new DevExpress.XtraBars.BarSubItem();
            this.menuHelpItemAbout = new DevExpress.XtraBars.BarButtonItem();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.splitContainerControlVert = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControlHorz1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControlHorz2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.buildingTree = new DevExpress.XtraTreeList.TreeList();
            this.buildingProps = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.buildingValues = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposBuilding = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.reposEQZone = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.reposFloorHeight = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelDraw = new DevExpress.XtraEditors.PanelControl();
            this.tabFloor = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageWalls = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageSlabs = new DevExpress.XtraTab.XtraTabPage();
            this.addHole = new DevExpress.XtraEditors.SimpleButton();
            this.slabData = new DevExpress.XtraTreeList.TreeList();
            this.slabPolygonsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slabPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.slabPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposPointEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.reposNoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.floorTree = new DevExpress.XtraTreeList.TreeList();
            this.floorName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.floorHeight = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.menuZoomItemBestFit = new DevExpress.XtraBars.BarButtonItem();
            this.reposNrOfFloors = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.menuView = new DevExpress.XtraBars.BarSubItem();
            this.menuViewItemWallListVisible = new DevExpress.XtraBars.BarCheckItem();
            this.menuViewItemZoomBarVisible = new DevExpress.XtraBars.BarCheckItem();
            this.menuHelpItemHelp = new DevExpress.XtraBars.BarButtonItem();
            this.reposNormDependent = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btElemsIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.comboBoxNorm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBuildingTree = new DevExpress.XtraEditors.GroupControl();
            this.normBoxGroup = new DevExpress.XtraEditors.GroupControl();
            this.wallTree = new DevExpress.XtraTreeList.TreeList();
            this.wallColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wallPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wallPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposWallsPointEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.reposWallsNoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.toolbarMain = new DevExpress.XtraBars.Bar();
            this.mouseDrawActivator = new DevExpress.XtraBars.BarButtonItem();
            this.mouseGrid = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mouseGridActivator = new DevExpress.XtraBars.BarButtonItem();
            this.snapAngle = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.angleLengthEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabPageSupports = new DevExpress.XtraTab.XtraTabPage();
            this.supportData = new DevExpress.XtraTreeList.TreeList();
            this.supportColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.supportPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.supportPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.deleteSupport = new DevExpress.XtraEditors.SimpleButton();
            this.reposSupportPointEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.menuViewItemSupportListVisible = new DevExpress.XtraBars.BarCheckItem();
            this.reposWind = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.contextMenuStripPanelDraw = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mouseMarkActivator = new DevExpress.XtraBars.BarButtonItem();
            this.mouseMoveActivator = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.barButtonItemUndo = new DevExpress.XtraBars.BarButtonItem();
            this.reposGridParams = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.menuDebug = new DevExpress.XtraBars.BarSubItem();
            this.menuDebugItemBatch = new DevExpress.XtraBars.BarButtonItem();
            this.menuCalcItemGlobals = new DevExpress.XtraBars.BarButtonItem();
            this.menuDebugItemNormDebug = new DevExpress.XtraBars.BarButtonItem();
            this.xtraTabControlWallProperties = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageWallProperties = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageExtendedWallProperties = new DevExpress.XtraTab.XtraTabPage();
            this.allFloorsWallCheck = new DevExpress.XtraEditors.CheckEdit();
            this.newWallGroup = new DevExpress.XtraEditors.GroupControl();
            this.point2Group = new DevExpress.XtraEditors.PanelControl();
            this.newWallX2 = new DevExpress.XtraEditors.TextEdit();
            this.newWallY2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.nWLY2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.nWLX2 = new DevExpress.XtraEditors.LabelControl();
            this.point1Group = new DevExpress.XtraEditors.PanelControl();
            this.nWLX1 = new DevExpress.XtraEditors.LabelControl();
            this.newWallX1 = new DevExpress.XtraEditors.TextEdit();
            this.newWallY1 = new DevExpress.XtraEditors.TextEdit();
            this.nWLY1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.newWall = new DevExpress.XtraEditors.SimpleButton();
            this.refPointWallsGroup = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.refPointWallsRadioAuto = new ZALRINIX.ToggleButton();
            this.refPointWallsRadioFix = new ZALRINIX.ToggleButton();
            this.rPWLX = new DevExpress.XtraEditors.LabelControl();
            this.rPWLY = new DevExpress.XtraEditors.LabelControl();
            this.refPointWallsY = new DevExpress.XtraEditors.TextEdit();
            this.refPointWallsX = new DevExpress.XtraEditors.TextEdit();
            this.relCoordsWalls = new ZALRINIX.ToggleButton();
            this.deleteWall = new DevExpress.XtraEditors.SimpleButton();
            this.masonryGroup = new DevExpress.XtraEditors.GroupControl();
            this.roofLoadDistrPanel = new DevExpress.XtraEditors.PanelControl();
            this.roofLoadDistrRadioManual = new DevExpress.XtraEditors.CheckEdit();
            this.roofLoadDistrRadioAuto = new DevExpress.XtraEditors.CheckEdit();
            this.treeListDistrRoofLoad = new DevExpress.XtraTreeList.TreeList();
            this.columnRoofLoadPercent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposRoofLoadDistr = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.columnRoofLoadLinear = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.roofLoadDistrCheckPercent = new DevExpress.XtraEditors.CheckEdit();
            this.roofLoadDistrCheckLinear = new DevExpress.XtraEditors.CheckEdit();
            this.editMaterials = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxMaterial = new DevExpress.XtraEditors.ListBoxControl();
            this.label20 = new System.Windows.Forms.Label();
            this.xtraTabControlSupportProperties = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageSupportProperties = new DevExpress.XtraTab.XtraTabPage();
            this.supportPropsGroup = new DevExpress.XtraEditors.GroupControl();
            this.editMaterialsSup = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxSupMaterial = new DevExpress.XtraEditors.ListBoxControl();
            this.label1 = new System.Windows.Forms.Label();
            this.allFloorsSupportCheck = new DevExpress.XtraEditors.CheckEdit();
            this.newSupportGroup = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.nSuLX = new DevExpress.XtraEditors.LabelControl();
            this.newSupportY = new DevExpress.XtraEditors.TextEdit();
            this.nSuLY = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.newSupportX = new DevExpress.XtraEditors.TextEdit();
            this.addSupport = new DevExpress.XtraEditors.SimpleButton();
            this.relCoordsSupport = new ZALRINIX.ToggleButton();
            this.refPointSupportGroup = new DevExpress.XtraEditors.GroupControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.refPointSupportRadioAuto = new ZALRINIX.ToggleButton();
            this.refPointSupportRadioFix = new ZALRINIX.ToggleButton();
            this.rPSuLX = new DevExpress.XtraEditors.LabelControl();
            this.rPSuLY = new DevExpress.XtraEditors.LabelControl();
            this.refPointSupportY = new DevExpress.XtraEditors.TextEdit();
            this.refPointSupportX = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageExtendedSupportProperties = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControlSlabProperties = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageSlabProperties = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.slabMaterialPanel = new DevExpress.XtraEditors.PanelControl();
            this.editMaterialsSlab = new DevExpress.XtraEditors.SimpleButton();
            this.allFloorsSlabMaterialCheck = new DevExpress.XtraEditors.CheckEdit();
            this.listBoxSlabMaterial = new DevExpress.XtraEditors.ListBoxControl();
            this.label3 = new System.Windows.Forms.Label();
            this.roofMaterialGroup = new DevExpress.XtraEditors.GroupControl();
            this.editMaterialsRoof = new DevExpress.XtraEditors.SimpleButton();
            this.floorInfo = new DevExpress.XtraEditors.SimpleButton();
            this.label5 = new System.Windows.Forms.Label();
            this.listBoxRoofMaterial = new DevExpress.XtraEditors.ListBoxControl();
            this.allFloorsSlabCheck = new DevExpress.XtraEditors.CheckEdit();
            this.newPointSlabGroup = new DevExpress.XtraEditors.GroupControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.nPSLX = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.newPointSlabX = new DevExpress.XtraEditors.TextEdit();
            this.newPointSlabY = new DevExpress.XtraEditors.TextEdit();
            this.nPSLY = new DevExpress.XtraEditors.LabelControl();
            this.addPoint = new DevExpress.XtraEditors.SimpleButton();
            this.refPointSlabGroup = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.refPointSlabRadioAuto = new ZALRINIX.ToggleButton();
            this.refPointSlabRadioFix = new ZALRINIX.ToggleButton();
            this.rPSLX = new DevExpress.XtraEditors.LabelControl();
            this.rPSLY = new DevExpress.XtraEditors.LabelControl();
            this.refPointSlabY = new DevExpress.XtraEditors.TextEdit();
            this.refPointSlabX = new DevExpress.XtraEditors.TextEdit();
            this.relCoordsSlab = new ZALRINIX.ToggleButton();
            this.bracedSlab = new DevExpress.XtraEditors.CheckEdit();
            this.deleteElement = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageExtendedSlabProperties = new DevExpress.XtraTab.XtraTabPage();
            this.barButtonItemLicense = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRedo = new DevExpress.XtraBars.BarButtonItem();
            this.menuViewItem3D_ = new DevExpress.XtraBars.BarButtonItem();
            this.menuHelpItemLicenceProducts = new DevExpress.XtraBars.BarButtonItem();
            this.menuCalcItemShowResults = new DevExpress.XtraBars.BarButtonItem();
            this.toolStripMenuItemShowResults = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpItemCheckUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.menuCalcItemStart = new DevExpress.XtraBars.BarButtonItem();
            this.menuViewItemPanelBackgroundVisible = new DevExpress.XtraBars.BarCheckItem();
            this.reposCalcParams = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.checkIsSupporting = new DevExpress.XtraEditors.CheckEdit();
            this.toolStripMenuItemAdditionalData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCalcItemImport = new DevExpress.XtraBars.BarButtonItem();
            this.menuCalcItemExport = new DevExpress.XtraBars.BarButtonItem();
            this.menuCalcItemOptimize = new DevExpress.XtraBars.BarButtonItem();
            this.tabPageJoists = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControlJoistProperties = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageJoistProperties = new DevExpress.XtraTab.XtraTabPage();
            this.allFloorsJoistCheck = new DevExpress.XtraEditors.CheckEdit();
            this.newJoistGroup = new DevExpress.XtraEditors.GroupControl();
            this.joistPoint2Group = new DevExpress.XtraEditors.PanelControl();
            this.newJoistX2 = new DevExpress.XtraEditors.TextEdit();
            this.newJoistY2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.nJLY2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.nJLX2 = new DevExpress.XtraEditors.LabelControl();
            this.joistPoint1Group = new DevExpress.XtraEditors.PanelControl();
            this.nJLX1 = new DevExpress.XtraEditors.LabelControl();
            this.newJoistX1 = new DevExpress.XtraEditors.TextEdit();
            this.newJoistY1 = new DevExpress.XtraEditors.TextEdit();
            this.nJLY1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.newJoist = new DevExpress.XtraEditors.SimpleButton();
            this.refPointJoistsGroup = new DevExpress.XtraEditors.GroupControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.refPointJoistsRadioAuto = new ZALRINIX.ToggleButton();
            this.refPointJoistsRadioFix = new ZALRINIX.ToggleButton();
            this.rPJLX = new DevExpress.XtraEditors.LabelControl();
            this.rPJLY = new DevExpress.XtraEditors.LabelControl();
            this.refPointJoistsY = new DevExpress.XtraEditors.TextEdit();
            this.refPointJoistsX = new DevExpress.XtraEditors.TextEdit();
            this.relCoordsJoists = new ZALRINIX.ToggleButton();
            this.deleteJoist = new DevExpress.XtraEditors.SimpleButton();
            this.joistMatGroup = new DevExpress.XtraEditors.GroupControl();
            this.editJoistMaterials = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxJoistMaterial = new DevExpress.XtraEditors.ListBoxControl();
            this.label6 = new System.Windows.Forms.Label();
            this.xtraTabPageExtendedJoistProperties = new DevExpress.XtraTab.XtraTabPage();
            this.joistTree = new DevExpress.XtraTreeList.TreeList();
            this.joistColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.joistPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.joistPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.menuViewItemJoistListVisible = new DevExpress.XtraBars.BarCheckItem();
            this.radioGroupJoist = new DevExpress.XtraEditors.RadioGroup();
            this.menuDebugItemCADImport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonImportDXF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDXF_Options = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckDXF_Visible = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckDXF_CatchEnd = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckDXF_CatchCenter = new DevExpress.XtraBars.BarCheckItem();
            this.barEditDXF_Radius = new DevExpress.XtraBars.BarEditItem();
            this.reposItemSpinEditDXF_Radius = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.menuCalcItemInfo = new DevExpress.XtraBars.BarButtonItem();
            this.mergeHole = new DevExpress.XtraEditors.SimpleButton();
            this.alertControlMain = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.imageCollectionBars = new DevExpress.Utils.ImageCollection(this.components);
            this.menuViewItemDrawingOptions = new DevExpress.XtraBars.BarCheckItem();
            this.bestFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.auswahlmodusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verschiebemodusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeichenmodusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpLicenseInfos = new DevExpress.XtraBars.BarButtonItem();
            this.MenuDebugItemSafImport = new DevExpress.XtraBars.BarButtonItem();
            this.xtraTabPagePartitionWalls = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControlPartitionWallProperties = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPagePartitionWallProperties = new DevExpress.XtraTab.XtraTabPage();
            this.allFloorsPartitionWallCheck = new DevExpress.XtraEditors.CheckEdit();
            this.newPartitionWallGroup = new DevExpress.XtraEditors.GroupControl();
            this.partitionPoint2Group = new DevExpress.XtraEditors.PanelControl();
            this.newPartitionWallX2 = new DevExpress.XtraEditors.TextEdit();
            this.newPartitionWallY2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.nPartWLY2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.nPartWLX2 = new DevExpress.XtraEditors.LabelControl();
            this.partitionPoint1Group = new DevExpress.XtraEditors.PanelControl();
            this.nPartWLX1 = new DevExpress.XtraEditors.LabelControl();
            this.newPartitionWallX1 = new DevExpress.XtraEditors.TextEdit();
            this.newPartitionWallY1 = new DevExpress.XtraEditors.TextEdit();
            this.nPartWLY1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.newPartitionWall = new DevExpress.XtraEditors.SimpleButton();
            this.refPointPartitionWallsGroup = new DevExpress.XtraEditors.GroupControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.refPointPartitionWallsRadioAuto = new ZALRINIX.ToggleButton();
            this.refPointPartitionWallsRadioFix = new ZALRINIX.ToggleButton();
            this.rPPartWLX = new DevExpress.XtraEditors.LabelControl();
            this.rPPartWLY = new DevExpress.XtraEditors.LabelControl();
            this.refPointPartitionWallsY = new DevExpress.XtraEditors.TextEdit();
            this.refPointPartitionWallsX = new DevExpress.XtraEditors.TextEdit();
            this.relCoordsPartitionWalls = new ZALRINIX.ToggleButton();
            this.deletePartitionWall = new DevExpress.XtraEditors.SimpleButton();
            this.masonryGroupPartition = new DevExpress.XtraEditors.GroupControl();
            this.editPartitionMaterials = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxPartitionMaterial = new DevExpress.XtraEditors.ListBoxControl();
            this.label7 = new System.Windows.Forms.Label();
            this.xtraTabPageExtendedPartitionWallProperties = new DevExpress.XtraTab.XtraTabPage();
            this.partitionWallTree = new DevExpress.XtraTreeList.TreeList();
            this.partitionWallColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.partitionWallPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.partitionWallPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barButtonItemDebugOptions = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlVert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlHorz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlHorz2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buildingTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposBuilding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposEQZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposFloorHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDraw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposPointEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposNoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposNrOfFloors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposNormDependent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBuildingTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normBoxGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wallTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposWallsPointEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposWallsNoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposSupportPointEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposGridParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWallProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newWallGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.point2Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.point1Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointWallsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDistrRoofLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposRoofLoadDistr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSupportProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportPropsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSupMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newSupportGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointSupportGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSlabProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabMaterialPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSlabMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roofMaterialGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxRoofMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPointSlabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointSlabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposCalcParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlJoistProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newJoistGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.joistPoint2Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.joistPoint1Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointJoistsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.joistMatGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxJoistMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.joistTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposItemSpinEditDXF_Radius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlPartitionWallProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPartitionWallGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partitionPoint2Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partitionPoint1Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointPartitionWallsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryGroupPartition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPartitionMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partitionWallTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            this.splitContainerControlVert.Panel1.SuspendLayout();
            this.splitContainerControlVert.Panel2.SuspendLayout();
            this.splitContainerControlHorz1.Panel1.SuspendLayout();
            this.splitContainerControlHorz1.Panel2.SuspendLayout();
            this.splitContainerControlHorz2.Panel1.SuspendLayout();
            this.splitContainerControlHorz2.Panel2.SuspendLayout();
            this.contextMenuStripPanelDraw.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {this.mainMenu, this.toolbarMain});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {this.menuDatei, this.menuDateiItemBeenden, this.menuZoom, this.menuZoomItemZoomIn, this.menuZoomItemZoomOut, this.menuCalc, this.singleFloorPlanCheck, this.menuDateiItemEinstellungen, this.menuDateiItemOpen, this.menuDateiItemSave, this.menuDateiItemSaveAs, this.menuDateiItemNew, this.menuHelp, this.menuHelpItemAbout, this.menuZoomItemBestFit, this.menuView, this.menuViewItemWallListVisible, this.menuViewItemZoomBarVisible, this.menuHelpItemHelp, this.mouseDrawActivator, this.mouseGrid, this.mouseGridActivator, this.snapAngle, this.angleLengthEdit, this.menuViewItemSupportListVisible, this.mouseMarkActivator, this.mouseMoveActivator, this.barButtonItemUndo, this.menuDebug, this.menuDebugItemBatch, this.menuCalcItemGlobals, this.menuDebugItemNormDebug, this.barButtonItemLicense, this.barButtonItemRedo, this.menuViewItem3D_, this.menuHelpItemLicenceProducts, this.menuCalcItemShowResults, this.menuHelpItemCheckUpdates, this.menuCalcItemStart, this.menuViewItemPanelBackgroundVisible, this.menuCalcItemImport, this.menuCalcItemExport, this.menuCalcItemOptimize, this.menuViewItemJoistListVisible, this.menuDebugItemCADImport, this.barButtonImportDXF, this.barButtonDXF_Options, this.barCheckDXF_Visible, this.barCheckDXF_CatchEnd, this.barCheckDXF_CatchCenter, this.barEditDXF_Radius, this.menuCalcItemInfo, this.menuViewItemDrawingOptions, this.menuHelpLicenseInfos, this.MenuDebugItemSafImport, this.barButtonItemDebugOptions});
            this.barManager.MainMenu = this.mainMenu;
            this.barManager.MaxItemId = 56;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.repositoryItemTextEdit1, this.repositoryItemTextEdit2, this.repositoryItemTextEdit3, this.reposItemSpinEditDXF_Radius});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager;
            // 
            // mainMenu
            // 
            this.mainMenu.BarName = "Main menu";
            this.mainMenu.DockCol = 0;
            this.mainMenu.DockRow = 0;
            this.mainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuDatei), new DevExpress.XtraBars.LinkPersistInfo(this.menuView), new DevExpress.XtraBars.LinkPersistInfo(this.menuCalc), new DevExpress.XtraBars.LinkPersistInfo(this.menuDebug), new DevExpress.XtraBars.LinkPersistInfo(this.menuHelp)});
            this.mainMenu.OptionsBar.UseWholeRow = true;
            this.mainMenu.Text = "Main menu";
            // 
            // menuDatei
            // 
            this.menuDatei.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemNew), new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemOpen), new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemSave), new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemSaveAs), new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemEinstellungen, true), new DevExpress.XtraBars.LinkPersistInfo(this.menuDateiItemBeenden, true)});
            this.menuDatei.Caption = "Datei";
            this.menuDatei.Id = 0;
            this.menuDatei.Name = "menuDatei";
            // 
            // menuDateiItemBeenden
            // 
            this.menuDateiItemBeenden.Caption = "Beenden";
            this.menuDateiItemBeenden.Id = 1;
            this.menuDateiItemBeenden.Name = "menuDateiItemBeenden";
            this.menuDateiItemBeenden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemBeenden_ItemClick);
            // 
            // menuZoom
            // 
            this.menuZoom.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemZoomIn), new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemZoomOut), new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemBestFit)});
            this.menuZoom.Caption = "Zoom";
            this.menuZoom.Id = 2;
            this.menuZoom.Name = "menuZoom";
            // 
            // menuZoomItemZoomIn
            // 
            this.menuZoomItemZoomIn.Caption = "Zoom in";
            this.menuZoomItemZoomIn.Id = 3;
            this.menuZoomItemZoomIn.Name = "menuZoomItemZoomIn";
            this.menuZoomItemZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuZoomItemZoomIn_ItemClick);
            // 
            // menuZoomItemZoomOut
            // 
            this.menuZoomItemZoomOut.Caption = "Zoom out";
            this.menuZoomItemZoomOut.Id = 4;
            this.menuZoomItemZoomOut.Name = "menuZoomItemZoomOut";
            this.menuZoomItemZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuZoomItemZoomOut_ItemClick);
            // 
            // menuCalc
            // 
            this.menuCalc.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.singleFloorPlanCheck), new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemGlobals), new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemStart, true), new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemShowResults), new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemImport, true), new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemExport), new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemOptimize), new DevExpress.XtraBars.LinkPersistInfo(this.menuCalcItemInfo, true)});
            this.menuCalc.Caption = "Berechnung";
            this.menuCalc.Id = 5;
            this.menuCalc.Name = "menuCalc";
            // 
            // singleFloorPlanCheck
            // 
            this.singleFloorPlanCheck.Caption = "Single floor plan";
            this.singleFloorPlanCheck.Id = 6;
            this.singleFloorPlanCheck.Name = "singleFloorPlanCheck";
            this.singleFloorPlanCheck.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.singleFloorPlanCheck_CheckedChanged);
            // 
            // menuDateiItemEinstellungen
            // 
            this.menuDateiItemEinstellungen.Caption = "Einstellungen";
            this.menuDateiItemEinstellungen.Id = 7;
            this.menuDateiItemEinstellungen.Name = "menuDateiItemEinstellungen";
            this.menuDateiItemEinstellungen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemEinstellungen_ItemClick);
            // 
            // menuDateiItemOpen
            // 
            this.menuDateiItemOpen.Caption = "Öffnen";
            this.menuDateiItemOpen.Id = 8;
            this.menuDateiItemOpen.Name = "menuDateiItemOpen";
            this.menuDateiItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemOpen_ItemClick);
            // 
            // menuDateiItemSave
            // 
            this.menuDateiItemSave.Caption = "Speichern";
            this.menuDateiItemSave.Id = 9;
            this.menuDateiItemSave.Name = "menuDateiItemSave";
            this.menuDateiItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemSave_ItemClick);
            // 
            // menuDateiItemSaveAs
            // 
            this.menuDateiItemSaveAs.Caption = "Speichern unter";
            this.menuDateiItemSaveAs.Id = 10;
            this.menuDateiItemSaveAs.Name = "menuDateiItemSaveAs";
            this.menuDateiItemSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemSaveAs_ItemClick);
            // 
            // menuDateiItemNew
            // 
            this.menuDateiItemNew.Caption = "Neu";
            this.menuDateiItemNew.Id = 11;
            this.menuDateiItemNew.Name = "menuDateiItemNew";
            this.menuDateiItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDateiItemNew_ItemClick);
            // 
            // menuHelp
            // 
            this.menuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpItemHelp), new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpLicenseInfos, true), new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpItemLicenceProducts), new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpItemCheckUpdates), new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpItemAbout, true)});
            this.menuHelp.Caption = "Hilfe";
            this.menuHelp.Id = 12;
            this.menuHelp.Name = "menuHelp";
            // 
            // menuHelpItemAbout
            // 
            this.menuHelpItemAbout.Caption = "About";
            this.menuHelpItemAbout.Id = 13;
            this.menuHelpItemAbout.Name = "menuHelpItemAbout";
            this.menuHelpItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHelpItemAbout_ItemClick);
            // 
            // splitContainerControlVert
            // 
            this.splitContainerControlVert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlVert.Size = new System.Drawing.Size(1260, 840);
            this.splitContainerControlVert.SplitterDistance = 430;
            this.splitContainerControlVert.Name = "splitContainerControlVert";
            // 
            // splitContainerControlHorz1
            // 
            this.splitContainerControlHorz1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlHorz1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerControlHorz1.Size = new System.Drawing.Size(430, 840);
            this.splitContainerControlHorz1.SplitterDistance = 230;
            this.splitContainerControlHorz1.Name = "splitContainerControlHorz1";
            // 
            // splitContainerControlHorz2
            // 
            this.splitContainerControlHorz2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlHorz2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerControlHorz2.Size = new System.Drawing.Size(430, 606);
            this.splitContainerControlHorz2.SplitterDistance = 140;
            this.splitContainerControlHorz2.Name = "splitContainerControlHorz2";
            // 
            // buildingTree
            // 
            this.buildingTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.btElemsIndex, this.buildingProps, this.buildingValues});
            this.buildingTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.reposBuilding, this.reposEQZone, this.reposNrOfFloors, this.reposNormDependent, this.reposWind, this.reposGridParams, this.reposCalcParams});
            this.buildingTree.OptionsBehavior.AutoPopulateColumns = false;
            this.buildingTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildingTree.OptionsView.ShowIndicator = false;
            this.buildingTree.Name = "buildingTree";
            this.buildingTree.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.buildingTree_CustomNodeCellEdit);
            // 
            // buildingProps
            // 
            this.buildingProps.Caption = "Property";
            this.buildingProps.FieldName = "Property";
            this.buildingProps.Name = "buildingProps";
            this.buildingProps.Visible = true;
            this.buildingProps.Width = 200;
            this.buildingProps.OptionsColumn.AllowEdit = false;
            // 
            // buildingValues
            // 
            this.buildingValues.Caption = "Value";
            this.buildingValues.FieldName = "Value";
            this.buildingValues.Name = "buildingValues";
            this.buildingValues.Visible = true;
            this.buildingValues.Width = 150;
            // 
            // reposBuilding
            // 
            this.reposBuilding.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposBuilding.Name = "reposBuilding";
            this.reposBuilding.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.reposBuilding.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposBuilding_ButtonClick);
            // 
            // reposEQZone
            // 
            this.reposEQZone.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposEQZone.Name = "reposEQZone";
            this.reposEQZone.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.reposEQZone.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposBuilding_ButtonClick);
            // 
            // reposFloorHeight
            // 
            this.reposFloorHeight.Name = "reposFloorHeight";
            this.reposFloorHeight.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.reposFloorHeight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            // 
            // panelDraw
            // 
            this.panelDraw.Controls.Add(this.labelControl15);
            this.panelDraw.Controls.Add(this.textEdit1);
            this.panelDraw.Controls.Add(this.labelControl16);
            this.panelDraw.Controls.Add(this.textEdit2);
            this.panelDraw.Controls.Add(this.labelControl17);
            this.panelDraw.Controls.Add(this.labelControl18);
            this.panelDraw.Controls.Add(this.labelControl19);
            this.panelDraw.Controls.Add(this.labelControl20);
            this.panelDraw.Controls.Add(this.textEdit3);
            this.panelDraw.Controls.Add(this.labelControl21);
            this.panelDraw.Controls.Add(this.labelControl22);
            this.panelDraw.Controls.Add(this.textEdit4);
            this.panelDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDraw.BackColor = System.Drawing.SystemColors.Control;
            this.panelDraw.ContextMenuStrip = null;
            this.panelDraw.TabStop = true;
            this.panelDraw.Padding = new System.Windows.Forms.Padding(0);
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
            this.panelDraw.Resize += new System.EventHandler(this.panelDraw_Resize);
            this.panelDraw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseClick);
            this.panelDraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseDown);
            this.panelDraw.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseDoubleClick);
            this.panelDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseMove);
            this.panelDraw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseUp);
            // 
            // tabFloor
            // 
            this.tabFloor.Controls.Add(this.tabPageWalls);
            this.tabFloor.Controls.Add(this.tabPageJoists);
            this.tabFloor.Controls.Add(this.tabPageSupports);
            this.tabFloor.Controls.Add(this.tabPageSlabs);
            this.tabFloor.Controls.Add(this.xtraTabPagePartitionWalls);
            this.tabFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFloor.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {this.tabPageWalls, this.tabPageJoists, this.tabPageSupports, this.tabPageSlabs, this.xtraTabPagePartitionWalls});
            this.tabFloor.Name = "tabFloor";
            this.tabFloor.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabFloor_SelectedPageChanged);
            // 
            // tabPageWalls
            // 
            this.tabPageWalls.Controls.Add(this.xtraTabControlWallProperties);
            this.tabPageWalls.Controls.Add(this.wallTree);
            this.tabPageWalls.Tag = "Walls";
            this.tabPageWalls.Text = Properties.Text_MINEA_Main.MF_TabPageHeader_Wandscheiben;
            this.tabPageWalls.Name = "tabPageWalls";
            // 
            // tabPageSlabs
            // 
            this.tabPageSlabs.Controls.Add(this.xtraTabControlSlabProperties);
            this.tabPageSlabs.Controls.Add(this.slabData);
            this.tabPageSlabs.Tag = "Slabs";
            this.tabPageSlabs.Text = Properties.Text_MINEA_Main.MF_TabPageHeader_Decke;
            this.tabPageSlabs.Name = "tabPageSlabs";
            // 
            // addHole
            // 
            this.addHole.Location = new System.Drawing.Point(130, 260);
            this.addHole.Size = new System.Drawing.Size(120, 24);
            this.addHole.Text = "Add hole";
            this.addHole.Name = "addHole";
            this.addHole.Click += new System.EventHandler(this.addHole_Click);
            // 
            // slabData
            // 
            this.slabData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.slabPolygonsColumn, this.slabPointX, this.slabPointY});
            this.slabData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.reposPointEdit, this.reposNoEdit});
            this.slabData.OptionsBehavior.AutoPopulateColumns = false;
            this.slabData.Dock = System.Windows.Forms.DockStyle.Top;
            this.slabData.Height = 170;
            this.slabData.Name = "slabData";
            this.slabData.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.slabData_NodeCellStyle);
            this.slabData.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.slabData_CustomNodeCellEdit);
            this.slabData.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.slabData_FocusedNodeChanged);
            this.slabData.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.slabData_CellValueChanged);
            // 
            // slabPolygonsColumn
            // 
            this.slabPolygonsColumn.Caption = "Polygon";
            this.slabPolygonsColumn.FieldName = "Polygon";
            this.slabPolygonsColumn.Name = "slabPolygonsColumn";
            this.slabPolygonsColumn.Visible = true;
            this.slabPolygonsColumn.Width = 150;
            // 
            // slabPointX
            // 
            this.slabPointX.Caption = "X";
            this.slabPointX.FieldName = "X";
            this.slabPointX.Name = "slabPointX";
            this.slabPointX.Visible = true;
            this.slabPointX.Width = 90;
            // 
            // slabPointY
            // 
            this.slabPointY.Caption = "Y";
            this.slabPointY.FieldName = "Y";
            this.slabPointY.Name = "slabPointY";
            this.slabPointY.Visible = true;
            this.slabPointY.Width = 90;
            // 
            // reposPointEdit
            // 
            this.reposPointEdit.Name = "reposPointEdit";
            this.reposPointEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.reposPointEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            // 
            // reposNoEdit
            // 
            this.reposNoEdit.ReadOnly = true;
            this.reposNoEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposNoEdit.Name = "reposNoEdit";
            // 
            // floorTree
            // 
            this.floorTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.floorName, this.floorHeight});
            this.floorTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.reposFloorHeight});
            this.floorTree.OptionsBehavior.AutoPopulateColumns = false;
            this.floorTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.floorTree.Name = "floorTree";
            this.floorTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.floorTree_FocusedNodeChanged);
            this.floorTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.floorTree_CellValueChanged);
            // 
            // floorName
            // 
            this.floorName.Caption = "Floor";
            this.floorName.FieldName = "Floor";
            this.floorName.Name = "floorName";
            this.floorName.Visible = true;
            this.floorName.Width = 120;
            this.floorName.OptionsColumn.AllowEdit = false;
            // 
            // floorHeight
            // 
            this.floorHeight.Caption = "Height";
            this.floorHeight.FieldName = "Height";
            this.floorHeight.Name = "floorHeight";
            this.floorHeight.Visible = true;
            this.floorHeight.Width = 120;
            this.floorHeight.ColumnEdit = this.reposFloorHeight;
            // 
            // menuZoomItemBestFit
            // 
            this.menuZoomItemBestFit.Caption = "Best fit";
            this.menuZoomItemBestFit.Id = 14;
            this.menuZoomItemBestFit.Name = "menuZoomItemBestFit";
            this.menuZoomItemBestFit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuZoomItemBestFit_ItemClick);
            // 
            // reposNrOfFloors
            // 
            this.reposNrOfFloors.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposNrOfFloors.Name = "reposNrOfFloors";
            this.reposNrOfFloors.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.reposNrOfFloors.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposBuilding_ButtonClick);
            // 
            // menuView
            // 
            this.menuView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemWallListVisible), new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemJoistListVisible), new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemSupportListVisible), new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemPanelBackgroundVisible), new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemDrawingOptions), new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItemZoomBarVisible), new DevExpress.XtraBars.LinkPersistInfo(this.menuZoom, true), new DevExpress.XtraBars.LinkPersistInfo(this.menuViewItem3D_, true)});
            this.menuView.Caption = "Ansicht";
            this.menuView.Id = 15;
            this.menuView.Name = "menuView";
            // 
            // menuViewItemWallListVisible
            // 
            this.menuViewItemWallListVisible.Caption = "Wall list";
            this.menuViewItemWallListVisible.Id = 16;
            this.menuViewItemWallListVisible.Name = "menuViewItemWallListVisible";
            this.menuViewItemWallListVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemWallListVisible_CheckedChanged);
            // 
            // menuViewItemZoomBarVisible
            // 
            this.menuViewItemZoomBarVisible.Caption = "Zoom bar";
            this.menuViewItemZoomBarVisible.Id = 17;
            this.menuViewItemZoomBarVisible.Name = "menuViewItemZoomBarVisible";
            this.menuViewItemZoomBarVisible.Checked = true;
            this.menuViewItemZoomBarVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemZoomBarVisible_CheckedChanged);
            // 
            // menuHelpItemHelp
            // 
            this.menuHelpItemHelp.Caption = "Help";
            this.menuHelpItemHelp.Id = 18;
            this.menuHelpItemHelp.Name = "menuHelpItemHelp";
            this.menuHelpItemHelp.Enabled = false;
            // 
            // reposNormDependent
            // 
            this.reposNormDependent.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposNormDependent.Name = "reposNormDependent";
            this.reposNormDependent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.reposNormDependent.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposBuilding_ButtonClick);
            // 
            // btElemsIndex
            // 
            this.btElemsIndex.Caption = "Index";
            this.btElemsIndex.FieldName = "Index";
            this.btElemsIndex.Name = "btElemsIndex";
            this.btElemsIndex.Visible = true;
            this.btElemsIndex.Width = 30;
            this.btElemsIndex.Visible = false;
            // 
            // comboBoxNorm
            // 
            this.comboBoxNorm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxNorm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxNorm.Name = "comboBoxNorm";
            this.comboBoxNorm.SelectedIndexChanged += new System.EventHandler(this.comboBoxNorm_SelectedIndexChanged);
            // 
            // groupBuildingTree
            // 
            this.groupBuildingTree.Controls.Add(this.buildingTree);
            this.groupBuildingTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBuildingTree.Text = Properties.Text_MINEA_Main.MF_BuildingTreeEntry_Gebaeude;
            this.groupBuildingTree.Name = "groupBuildingTree";
            // 
            // normBoxGroup
            // 
            this.normBoxGroup.Controls.Add(this.comboBoxNorm);
            this.normBoxGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.normBoxGroup.Height = 50;
            this.normBoxGroup.Text = "Norm";
            this.normBoxGroup.Name = "normBoxGroup";
            // 
            // wallTree
            // 
            this.wallTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.wallColumn, this.wallPointX, this.wallPointY});
            this.wallTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.reposWallsPointEdit, this.reposWallsNoEdit});
            this.wallTree.OptionsBehavior.AutoPopulateColumns = false;
            this.wallTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.wallTree.Height = 170;
            this.wallTree.Name = "wallTree";
            this.wallTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.wallTree_NodeCellStyle);
            this.wallTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.wallTree_CellValueChanged);
            this.wallTree.SelectionChanged += new System.EventHandler(this.wallTree_SelectionChanged);
            this.wallTree.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.wallTree_BeforeFocusNode);
            this.wallTree.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.wallTree_CustomNodeCellEdit);
            this.wallTree.Validating += new System.ComponentModel.CancelEventHandler(this.wallTree_Validating);
            // 
            // wallColumn
            // 
            this.wallColumn.Caption = "Wall";
            this.wallColumn.FieldName = "Wall";
            this.wallColumn.Name = "wallColumn";
            this.wallColumn.Visible = true;
            this.wallColumn.Width = 150;
            // 
            // wallPointX
            // 
            this.wallPointX.Caption = "X";
            this.wallPointX.FieldName = "X";
            this.wallPointX.Name = "wallPointX";
            this.wallPointX.Visible = true;
            this.wallPointX.Width = 90;
            // 
            // wallPointY
            // 
            this.wallPointY.Caption = "Y";
            this.wallPointY.FieldName = "Y";
            this.wallPointY.Name = "wallPointY";
            this.wallPointY.Visible = true;
            this.wallPointY.Width = 90;
            // 
            // reposWallsPointEdit
            // 
            this.reposWallsPointEdit.Name = "reposWallsPointEdit";
            this.reposWallsPointEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.reposWallsPointEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            // 
            // reposWallsNoEdit
            // 
            this.reposWallsNoEdit.ReadOnly = true;
            this.reposWallsNoEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposWallsNoEdit.Name = "reposWallsNoEdit";
            // 
            // toolbarMain
            // 
            this.toolbarMain.BarName = "Tools";
            this.toolbarMain.DockCol = 0;
            this.toolbarMain.DockRow = 1;
            this.toolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolbarMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUndo), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRedo), new DevExpress.XtraBars.LinkPersistInfo(this.mouseMarkActivator, true), new DevExpress.XtraBars.LinkPersistInfo(this.mouseDrawActivator), new DevExpress.XtraBars.LinkPersistInfo(this.mouseMoveActivator), new DevExpress.XtraBars.LinkPersistInfo(this.mouseGridActivator, true), new DevExpress.XtraBars.LinkPersistInfo(this.mouseGrid), new DevExpress.XtraBars.LinkPersistInfo(this.snapAngle), new DevExpress.XtraBars.LinkPersistInfo(this.angleLengthEdit), new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemZoomIn, true), new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemZoomOut), new DevExpress.XtraBars.LinkPersistInfo(this.menuZoomItemBestFit), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonImportDXF, true), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDXF_Options), new DevExpress.XtraBars.LinkPersistInfo(this.barCheckDXF_Visible), new DevExpress.XtraBars.LinkPersistInfo(this.barCheckDXF_CatchEnd), new DevExpress.XtraBars.LinkPersistInfo(this.barCheckDXF_CatchCenter), new DevExpress.XtraBars.LinkPersistInfo(this.barEditDXF_Radius), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLicense, true)});
            this.toolbarMain.Text = "Tools";
            // 
            // mouseDrawActivator
            // 
            this.mouseDrawActivator.Caption = "Draw";
            this.mouseDrawActivator.Id = 19;
            this.mouseDrawActivator.Name = "mouseDrawActivator";
            this.mouseDrawActivator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mouseDrawActivator.GroupIndex = 1;
            this.mouseDrawActivator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseDrawActivator_ItemClick);
            // 
            // mouseGrid
            // 
            this.mouseGrid.Caption = "Grid";
            this.mouseGrid.Id = 20;
            this.mouseGrid.Name = "mouseGrid";
            this.mouseGrid.Edit = this.repositoryItemTextEdit1;
            this.mouseGrid.Width = 60;
            this.mouseGrid.EditValueChanged += new System.EventHandler(this.mouseGrid_EditValueChanged);
            // 
            // mouseGridActivator
            // 
            this.mouseGridActivator.Caption = "Grid";
            this.mouseGridActivator.Id = 21;
            this.mouseGridActivator.Name = "mouseGridActivator";
            this.mouseGridActivator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mouseGridActivator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseGridActivator_ItemClick);
            // 
            // snapAngle
            // 
            this.snapAngle.Caption = "Snap angle";
            this.snapAngle.Id = 22;
            this.snapAngle.Name = "snapAngle";
            this.snapAngle.Edit = this.repositoryItemTextEdit2;
            this.snapAngle.Width = 50;
            this.snapAngle.EditValueChanged += new System.EventHandler(this.snapAngle_EditValueChanged);
            // 
            // angleLengthEdit
            // 
            this.angleLengthEdit.Caption = "Angle length";
            this.angleLengthEdit.Id = 23;
            this.angleLengthEdit.Name = "angleLengthEdit";
            this.angleLengthEdit.Edit = this.repositoryItemTextEdit3;
            this.angleLengthEdit.Width = 60;
            this.angleLengthEdit.EditValueChanged += new System.EventHandler(this.angleLengthEdit_EditValueChanged);
            // 
            // tabPageSupports
            // 
            this.tabPageSupports.Controls.Add(this.xtraTabControlSupportProperties);
            this.tabPageSupports.Controls.Add(this.supportData);
            this.tabPageSupports.Tag = "Supports";
            this.tabPageSupports.Text = "Supports";
            this.tabPageSupports.Name = "tabPageSupports";
            // 
            // supportData
            // 
            this.supportData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.supportColumn, this.supportPointX, this.supportPointY});
            this.supportData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.reposSupportPointEdit});
            this.supportData.OptionsBehavior.AutoPopulateColumns = false;
            this.supportData.Dock = System.Windows.Forms.DockStyle.Top;
            this.supportData.Height = 170;
            this.supportData.Name = "supportData";
            this.supportData.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.supportData_NodeCellStyle);
            this.supportData.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.supportData_CellValueChanged);
            this.supportData.SelectionChanged += new System.EventHandler(this.supportData_SelectionChanged);
            this.supportData.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.supportData_BeforeFocusNode);
            this.supportData.Validating += new System.ComponentModel.CancelEventHandler(this.supportData_Validating);
            // 
            // supportColumn
            // 
            this.supportColumn.Caption = "Support";
            this.supportColumn.FieldName = "Support";
            this.supportColumn.Name = "supportColumn";
            this.supportColumn.Visible = true;
            this.supportColumn.Width = 150;
            // 
            // supportPointX
            // 
            this.supportPointX.Caption = "X";
            this.supportPointX.FieldName = "X";
            this.supportPointX.Name = "supportPointX";
            this.supportPointX.Visible = true;
            this.supportPointX.Width = 90;
            this.supportPointX.ColumnEdit = this.reposSupportPointEdit;
            // 
            // supportPointY
            // 
            this.supportPointY.Caption = "Y";
            this.supportPointY.FieldName = "Y";
            this.supportPointY.Name = "supportPointY";
            this.supportPointY.Visible = true;
            this.supportPointY.Width = 90;
            this.supportPointY.ColumnEdit = this.reposSupportPointEdit;
            // 
            // deleteSupport
            // 
            this.deleteSupport.Location = new System.Drawing.Point(4, 260);
            this.deleteSupport.Size = new System.Drawing.Size(160, 24);
            this.deleteSupport.Text = Properties.Text_MINEA_Main.MF_ButtonText_Stuetze_loeschen;
            this.deleteSupport.Enabled = false;
            this.deleteSupport.Name = "deleteSupport";
            this.deleteSupport.Click += new System.EventHandler(this.deleteSupport_Click);
            // 
            // reposSupportPointEdit
            // 
            this.reposSupportPointEdit.Name = "reposSupportPointEdit";
            this.reposSupportPointEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.reposSupportPointEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            // 
            // menuViewItemSupportListVisible
            // 
            this.menuViewItemSupportListVisible.Caption = "Support list";
            this.menuViewItemSupportListVisible.Id = 24;
            this.menuViewItemSupportListVisible.Name = "menuViewItemSupportListVisible";
            this.menuViewItemSupportListVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemSupportListVisible_CheckedChanged);
            // 
            // reposWind
            // 
            this.reposWind.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposWind.Name = "reposWind";
            this.reposWind.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.reposWind.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposBuilding_ButtonClick);
            // 
            // contextMenuStripPanelDraw
            // 
            this.contextMenuStripPanelDraw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripMenuItemDesc, this.toolStripSeparator1, this.toolStripMenuItemDel, this.toolStripMenuItemEdit, this.toolStripMenuItemAdditionalData, this.toolStripMenuItemShowResults, this.toolStripSeparator2, this.bestFitToolStripMenuItem, this.auswahlmodusToolStripMenuItem, this.verschiebemodusToolStripMenuItem, this.zeichenmodusToolStripMenuItem});
            this.contextMenuStripPanelDraw.Name = "contextMenuStripPanelDraw";
            // 
            // toolStripMenuItemDel
            // 
            this.toolStripMenuItemDel.Text = "Delete";
            this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
            this.toolStripMenuItemDel.Click += new System.EventHandler(this.toolStripMenuItemDel_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Text = "Material";
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            // 
            // toolStripMenuItemDesc
            // 
            this.toolStripMenuItemDesc.Text = "Description";
            this.toolStripMenuItemDesc.Enabled = false;
            this.toolStripMenuItemDesc.Name = "toolStripMenuItemDesc";
            // 
            // mouseMarkActivator
            // 
            this.mouseMarkActivator.Caption = "Mark";
            this.mouseMarkActivator.Id = 25;
            this.mouseMarkActivator.Name = "mouseMarkActivator";
            this.mouseMarkActivator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mouseMarkActivator.GroupIndex = 1;
            this.mouseMarkActivator.Down = true;
            this.mouseMarkActivator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseMarkActivator_ItemClick);
            // 
            // mouseMoveActivator
            // 
            this.mouseMoveActivator.Caption = "Move";
            this.mouseMoveActivator.Id = 26;
            this.mouseMoveActivator.Name = "mouseMoveActivator";
            this.mouseMoveActivator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.mouseMoveActivator.GroupIndex = 1;
            this.mouseMoveActivator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mouseMoveActivator_ItemClick);
            // 
            // labelControl15
            // 
            this.labelControl15.Visible = false;
            this.labelControl15.Name = "labelControl15";
            // 
            // textEdit1
            // 
            this.textEdit1.Visible = false;
            this.textEdit1.Name = "textEdit1";
            // 
            // textEdit2
            // 
            this.textEdit2.Visible = false;
            this.textEdit2.Name = "textEdit2";
            // 
            // labelControl16
            // 
            this.labelControl16.Visible = false;
            this.labelControl16.Name = "labelControl16";
            // 
            // labelControl17
            // 
            this.labelControl17.Visible = false;
            this.labelControl17.Name = "labelControl17";
            // 
            // labelControl18
            // 
            this.labelControl18.Visible = false;
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl19
            // 
            this.labelControl19.Visible = false;
            this.labelControl19.Name = "labelControl19";
            // 
            // labelControl20
            // 
            this.labelControl20.Visible = false;
            this.labelControl20.Name = "labelControl20";
            // 
            // textEdit3
            // 
            this.textEdit3.Visible = false;
            this.textEdit3.Name = "textEdit3";
            // 
            // labelControl21
            // 
            this.labelControl21.Visible = false;
            this.labelControl21.Name = "labelControl21";
            // 
            // labelControl22
            // 
            this.labelControl22.Visible = false;
            this.labelControl22.Name = "labelControl22";
            // 
            // textEdit4
            // 
            this.textEdit4.Visible = false;
            this.textEdit4.Name = "textEdit4";
            // 
            // barButtonItemUndo
            // 
            this.barButtonItemUndo.Caption = "Undo";
            this.barButtonItemUndo.Id = 27;
            this.barButtonItemUndo.Name = "barButtonItemUndo";
            this.barButtonItemUndo.Enabled = false;
            this.barButtonItemUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUndo_ItemClick);
            // 
            // reposGridParams
            // 
            this.reposGridParams.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposGridParams.Name = "reposGridParams";
            this.reposGridParams.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.reposGridParams.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposBuilding_ButtonClick);
            // 
            // menuDebug
            // 
            this.menuDebug.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {new DevExpress.XtraBars.LinkPersistInfo(this.menuDebugItemBatch), new DevExpress.XtraBars.LinkPersistInfo(this.menuDebugItemNormDebug), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDebugOptions), new DevExpress.XtraBars.LinkPersistInfo(this.menuDebugItemCADImport, true), new DevExpress.XtraBars.LinkPersistInfo(this.MenuDebugItemSafImport)});
            this.menuDebug.Caption = "Debug";
            this.menuDebug.Id = 28;
            this.menuDebug.Name = "menuDebug";
            // 
            // menuDebugItemBatch
            // 
            this.menuDebugItemBatch.Caption = "Batch";
            this.menuDebugItemBatch.Id = 29;
            this.menuDebugItemBatch.Name = "menuDebugItemBatch";
            this.menuDebugItemBatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDebugItemBatch_ItemClick);
            // 
            // menuCalcItemGlobals
            // 
            this.menuCalcItemGlobals.Caption = "Globals";
            this.menuCalcItemGlobals.Id = 30;
            this.menuCalcItemGlobals.Name = "menuCalcItemGlobals";
            this.menuCalcItemGlobals.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemGlobals_ItemClick);
            // 
            // menuDebugItemNormDebug
            // 
            this.menuDebugItemNormDebug.Caption = "Norm debug";
            this.menuDebugItemNormDebug.Id = 31;
            this.menuDebugItemNormDebug.Name = "menuDebugItemNormDebug";
            this.menuDebugItemNormDebug.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuDebugItemNormDebugMode_ItemClick);
            // 
            // xtraTabControlWallProperties
            // 
            this.xtraTabControlWallProperties.Controls.Add(this.xtraTabPageWallProperties);
            this.xtraTabControlWallProperties.Controls.Add(this.xtraTabPageExtendedWallProperties);
            this.xtraTabControlWallProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlWallProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {this.xtraTabPageWallProperties, this.xtraTabPageExtendedWallProperties});
            this.xtraTabControlWallProperties.Name = "xtraTabControlWallProperties";
            // 
            // xtraTabPageWallProperties
            // 
            this.xtraTabPageWallProperties.Controls.Add(this.allFloorsWallCheck);
            this.xtraTabPageWallProperties.Controls.Add(this.newWallGroup);
            this.xtraTabPageWallProperties.Controls.Add(this.relCoordsWalls);
            this.xtraTabPageWallProperties.Controls.Add(this.refPointWallsGroup);
            this.xtraTabPageWallProperties.Controls.Add(this.deleteWall);
            this.xtraTabPageWallProperties.Controls.Add(this.masonryGroup);
            this.xtraTabPageWallProperties.Controls.Add(this.checkIsSupporting);
            this.xtraTabPageWallProperties.Controls.Add(this.roofLoadDistrPanel);
            this.xtraTabPageWallProperties.Text = "Properties";
            this.xtraTabPageWallProperties.AutoScroll = true;
            this.xtraTabPageWallProperties.Name = "xtraTabPageWallProperties";
            // 
            // xtraTabPageExtendedWallProperties
            // 
            this.xtraTabPageExtendedWallProperties.Text = "Extended properties";
            this.xtraTabPageExtendedWallProperties.Name = "xtraTabPageExtendedWallProperties";
            // 
            // allFloorsWallCheck
            // 
            this.allFloorsWallCheck.Location = new System.Drawing.Point(4, 4);
            this.allFloorsWallCheck.Size = new System.Drawing.Size(180, 20);
            this.allFloorsWallCheck.Text = "All floors";
            this.allFloorsWallCheck.Name = "allFloorsWallCheck";
            // 
            // newWallGroup
            // 
            this.newWallGroup.Controls.Add(this.point1Group);
            this.newWallGroup.Controls.Add(this.point2Group);
            this.newWallGroup.Controls.Add(this.newWall);
            this.newWallGroup.Location = new System.Drawing.Point(4, 28);
            this.newWallGroup.Size = new System.Drawing.Size(390, 112);
            this.newWallGroup.Text = "New";
            this.newWallGroup.Name = "newWallGroup";
            // 
            // point2Group
            // 
            this.point2Group.Controls.Add(this.nWLX2);
            this.point2Group.Controls.Add(this.newWallX2);
            this.point2Group.Controls.Add(this.labelControl9);
            this.point2Group.Controls.Add(this.nWLY2);
            this.point2Group.Controls.Add(this.newWallY2);
            this.point2Group.Controls.Add(this.labelControl10);
            this.point2Group.Location = new System.Drawing.Point(190, 24);
            this.point2Group.Size = new System.Drawing.Size(180, 52);
            this.point2Group.Name = "point2Group";
            // 
            // newWallX2
            // 
            this.newWallX2.Location = new System.Drawing.Point(40, 3);
            this.newWallX2.Size = new System.Drawing.Size(70, 20);
            this.newWallX2.Name = "newWallX2";
            this.newWallX2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newWallX2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newWallX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newWallX2.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // newWallY2
            // 
            this.newWallY2.Location = new System.Drawing.Point(40, 26);
            this.newWallY2.Size = new System.Drawing.Size(70, 20);
            this.newWallY2.Name = "newWallY2";
            this.newWallY2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newWallY2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newWallY2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newWallY2.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(114, 6);
            this.labelControl9.Text = "cm";
            this.labelControl9.AutoSize = true;
            this.labelControl9.Name = "labelControl9";
            // 
            // nWLY2
            // 
            this.nWLY2.Location = new System.Drawing.Point(4, 29);
            this.nWLY2.Text = "Y2:";
            this.nWLY2.AutoSize = true;
            this.nWLY2.Name = "nWLY2";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(114, 29);
            this.labelControl10.Text = "cm";
            this.labelControl10.AutoSize = true;
            this.labelControl10.Name = "labelControl10";
            // 
            // nWLX2
            // 
            this.nWLX2.Location = new System.Drawing.Point(4, 6);
            this.nWLX2.Text = "X2:";
            this.nWLX2.AutoSize = true;
            this.nWLX2.Name = "nWLX2";
            // 
            // point1Group
            // 
            this.point1Group.Controls.Add(this.nWLX1);
            this.point1Group.Controls.Add(this.newWallX1);
            this.point1Group.Controls.Add(this.labelControl7);
            this.point1Group.Controls.Add(this.nWLY1);
            this.point1Group.Controls.Add(this.newWallY1);
            this.point1Group.Controls.Add(this.labelControl8);
            this.point1Group.Location = new System.Drawing.Point(4, 24);
            this.point1Group.Size = new System.Drawing.Size(180, 52);
            this.point1Group.Name = "point1Group";
            // 
            // nWLX1
            // 
            this.nWLX1.Location = new System.Drawing.Point(4, 6);
            this.nWLX1.Text = "X1:";
            this.nWLX1.AutoSize = true;
            this.nWLX1.Name = "nWLX1";
            // 
            // newWallX1
            // 
            this.newWallX1.Location = new System.Drawing.Point(40, 3);
            this.newWallX1.Size = new System.Drawing.Size(70, 20);
            this.newWallX1.Name = "newWallX1";
            this.newWallX1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newWallX1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newWallX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newWallX1.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // newWallY1
            // 
            this.newWallY1.Location = new System.Drawing.Point(40, 26);
            this.newWallY1.Size = new System.Drawing.Size(70, 20);
            this.newWallY1.Name = "newWallY1";
            this.newWallY1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newWallY1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newWallY1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newWallY1.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // nWLY1
            // 
            this.nWLY1.Location = new System.Drawing.Point(4, 29);
            this.nWLY1.Text = "Y1:";
            this.nWLY1.AutoSize = true;
            this.nWLY1.Name = "nWLY1";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(114, 29);
            this.labelControl8.Text = "cm";
            this.labelControl8.AutoSize = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(114, 6);
            this.labelControl7.Text = "cm";
            this.labelControl7.AutoSize = true;
            this.labelControl7.Name = "labelControl7";
            // 
            // newWall
            // 
            this.newWall.Location = new System.Drawing.Point(4, 82);
            this.newWall.Size = new System.Drawing.Size(120, 24);
            this.newWall.Text = "New";
            this.newWall.Name = "newWall";
            this.newWall.Click += new System.EventHandler(this.newWall_Click);
            // 
            // refPointWallsGroup
            // 
            this.refPointWallsGroup.Controls.Add(this.refPointWallsRadioAuto);
            this.refPointWallsGroup.Controls.Add(this.refPointWallsRadioFix);
            this.refPointWallsGroup.Controls.Add(this.rPWLX);
            this.refPointWallsGroup.Controls.Add(this.refPointWallsX);
            this.refPointWallsGroup.Controls.Add(this.labelControl5);
            this.refPointWallsGroup.Controls.Add(this.rPWLY);
            this.refPointWallsGroup.Controls.Add(this.refPointWallsY);
            this.refPointWallsGroup.Controls.Add(this.labelControl6);
            this.refPointWallsGroup.Location = new System.Drawing.Point(4, 174);
            this.refPointWallsGroup.Size = new System.Drawing.Size(390, 80);
            this.refPointWallsGroup.Text = "Ref point";
            this.refPointWallsGroup.Enabled = false;
            this.refPointWallsGroup.Name = "refPointWallsGroup";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(238, 29);
            this.labelControl5.Text = "cm";
            this.labelControl5.AutoSize = true;
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(238, 53);
            this.labelControl6.Text = "cm";
            this.labelControl6.AutoSize = true;
            this.labelControl6.Name = "labelControl6";
            // 
            // refPointWallsRadioAuto
            // 
            this.refPointWallsRadioAuto.Location = new System.Drawing.Point(6, 26);
            this.refPointWallsRadioAuto.Size = new System.Drawing.Size(60, 22);
            this.refPointWallsRadioAuto.Text = "Auto";
            this.refPointWallsRadioAuto.GroupIndex = 1;
            this.refPointWallsRadioAuto.Down = true;
            this.refPointWallsRadioAuto.Name = "refPointWallsRadioAuto";
            // 
            // refPointWallsRadioFix
            // 
            this.refPointWallsRadioFix.Location = new System.Drawing.Point(70, 26);
            this.refPointWallsRadioFix.Size = new System.Drawing.Size(60, 22);
            this.refPointWallsRadioFix.Text = "Fix";
            this.refPointWallsRadioFix.GroupIndex = 1;
            this.refPointWallsRadioFix.Name = "refPointWallsRadioFix";
            // 
            // rPWLX
            // 
            this.rPWLX.Location = new System.Drawing.Point(140, 29);
            this.rPWLX.Text = "X:";
            this.rPWLX.AutoSize = true;
            this.rPWLX.Name = "rPWLX";
            // 
            // rPWLY
            // 
            this.rPWLY.Location = new System.Drawing.Point(140, 53);
            this.rPWLY.Text = "Y:";
            this.rPWLY.AutoSize = true;
            this.rPWLY.Name = "rPWLY";
            // 
            // refPointWallsY
            // 
            this.refPointWallsY.Location = new System.Drawing.Point(164, 50);
            this.refPointWallsY.Size = new System.Drawing.Size(70, 20);
            this.refPointWallsY.EditValue = 0D;
            this.refPointWallsY.Name = "refPointWallsY";
            this.refPointWallsY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointWallsY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointWallsY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointWallsY.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointWallsY.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // refPointWallsX
            // 
            this.refPointWallsX.Location = new System.Drawing.Point(164, 26);
            this.refPointWallsX.Size = new System.Drawing.Size(70, 20);
            this.refPointWallsX.EditValue = 0D;
            this.refPointWallsX.Name = "refPointWallsX";
            this.refPointWallsX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointWallsX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointWallsX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointWallsX.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointWallsX.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // relCoordsWalls
            // 
            this.relCoordsWalls.Location = new System.Drawing.Point(4, 146);
            this.relCoordsWalls.Size = new System.Drawing.Size(160, 24);
            this.relCoordsWalls.Text = "Relative coordinates";
            this.relCoordsWalls.Name = "relCoordsWalls";
            this.relCoordsWalls.Click += new System.EventHandler(this.relCoordsWalls_Click);
            // 
            // deleteWall
            // 
            this.deleteWall.Location = new System.Drawing.Point(4, 260);
            this.deleteWall.Size = new System.Drawing.Size(160, 24);
            this.deleteWall.Text = Properties.Text_MINEA_Main.MF_ButtonText_Wandscheibe_loeschen;
            this.deleteWall.Enabled = false;
            this.deleteWall.Name = "deleteWall";
            this.deleteWall.Click += new System.EventHandler(this.deleteWall_Click);
            // 
            // masonryGroup
            // 
            this.masonryGroup.Controls.Add(this.label20);
            this.masonryGroup.Controls.Add(this.listBoxMaterial);
            this.masonryGroup.Controls.Add(this.editMaterials);
            this.masonryGroup.Location = new System.Drawing.Point(4, 290);
            this.masonryGroup.Size = new System.Drawing.Size(390, 150);
            this.masonryGroup.Text = "Material";
            this.masonryGroup.Name = "masonryGroup";
            // 
            // roofLoadDistrPanel
            // 
            this.roofLoadDistrPanel.Controls.Add(this.label2);
            this.roofLoadDistrPanel.Controls.Add(this.roofLoadDistrRadioAuto);
            this.roofLoadDistrPanel.Controls.Add(this.roofLoadDistrRadioManual);
            this.roofLoadDistrPanel.Controls.Add(this.roofLoadDistrCheckPercent);
            this.roofLoadDistrPanel.Controls.Add(this.roofLoadDistrCheckLinear);
            this.roofLoadDistrPanel.Controls.Add(this.treeListDistrRoofLoad);
            this.roofLoadDistrPanel.Location = new System.Drawing.Point(4, 446);
            this.roofLoadDistrPanel.Size = new System.Drawing.Size(390, 170);
            this.roofLoadDistrPanel.Name = "roofLoadDistrPanel";
            // 
            // roofLoadDistrRadioManual
            // 
            this.roofLoadDistrRadioManual.Location = new System.Drawing.Point(100, 24);
            this.roofLoadDistrRadioManual.Size = new System.Drawing.Size(90, 20);
            this.roofLoadDistrRadioManual.Text = "Manual";
            this.roofLoadDistrRadioManual.Name = "roofLoadDistrRadioManual";
            // 
            // roofLoadDistrRadioAuto
            // 
            this.roofLoadDistrRadioAuto.Location = new System.Drawing.Point(4, 24);
            this.roofLoadDistrRadioAuto.Size = new System.Drawing.Size(90, 20);
            this.roofLoadDistrRadioAuto.Text = "Auto";
            this.roofLoadDistrRadioAuto.Name = "roofLoadDistrRadioAuto";
            // 
            // treeListDistrRoofLoad
            // 
            this.treeListDistrRoofLoad.Location = new System.Drawing.Point(4, 48);
            this.treeListDistrRoofLoad.Size = new System.Drawing.Size(380, 116);
            this.treeListDistrRoofLoad.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.columnRoofLoadPercent, this.columnRoofLoadLinear});
            this.treeListDistrRoofLoad.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.reposRoofLoadDistr});
            this.treeListDistrRoofLoad.Name = "treeListDistrRoofLoad";
            // 
            // columnRoofLoadPercent
            // 
            this.columnRoofLoadPercent.Caption = "Percent";
            this.columnRoofLoadPercent.FieldName = "Percent";
            this.columnRoofLoadPercent.Name = "columnRoofLoadPercent";
            this.columnRoofLoadPercent.Visible = true;
            this.columnRoofLoadPercent.Width = 120;
            this.columnRoofLoadPercent.ColumnEdit = this.reposRoofLoadDistr;
            // 
            // columnRoofLoadLinear
            // 
            this.columnRoofLoadLinear.Caption = "Linear";
            this.columnRoofLoadLinear.FieldName = "Linear";
            this.columnRoofLoadLinear.Name = "columnRoofLoadLinear";
            this.columnRoofLoadLinear.Visible = true;
            this.columnRoofLoadLinear.Width = 120;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 4);
            this.label2.Text = "Roof load distribution";
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            // 
            // roofLoadDistrCheckPercent
            // 
            this.roofLoadDistrCheckPercent.Location = new System.Drawing.Point(200, 24);
            this.roofLoadDistrCheckPercent.Size = new System.Drawing.Size(90, 20);
            this.roofLoadDistrCheckPercent.Text = "Percent";
            this.roofLoadDistrCheckPercent.Name = "roofLoadDistrCheckPercent";
            // 
            // roofLoadDistrCheckLinear
            // 
            this.roofLoadDistrCheckLinear.Location = new System.Drawing.Point(290, 24);
            this.roofLoadDistrCheckLinear.Size = new System.Drawing.Size(90, 20);
            this.roofLoadDistrCheckLinear.Text = "Linear";
            this.roofLoadDistrCheckLinear.Name = "roofLoadDistrCheckLinear";
            // 
            // editMaterials
            // 
            this.editMaterials.Location = new System.Drawing.Point(282, 44);
            this.editMaterials.Size = new System.Drawing.Size(100, 24);
            this.editMaterials.Text = "Edit materials";
            this.editMaterials.Name = "editMaterials";
            this.editMaterials.Click += new System.EventHandler(this.editMaterials_Click);
            // 
            // listBoxMaterial
            // 
            this.listBoxMaterial.Location = new System.Drawing.Point(6, 44);
            this.listBoxMaterial.Size = new System.Drawing.Size(270, 100);
            this.listBoxMaterial.Name = "listBoxMaterial";
            this.listBoxMaterial.SelectedIndexChanged += new System.EventHandler(this.listBoxMaterial_SelectedIndexChanged);
            this.listBoxMaterial.DoubleClick += new System.EventHandler(this.editMaterials_Click);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 26);
            this.label20.Text = "Material";
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            // 
            // xtraTabControlSupportProperties
            // 
            this.xtraTabControlSupportProperties.Controls.Add(this.xtraTabPageSupportProperties);
            this.xtraTabControlSupportProperties.Controls.Add(this.xtraTabPageExtendedSupportProperties);
            this.xtraTabControlSupportProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlSupportProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {this.xtraTabPageSupportProperties, this.xtraTabPageExtendedSupportProperties});
            this.xtraTabControlSupportProperties.Name = "xtraTabControlSupportProperties";
            // 
            // xtraTabPageSupportProperties
            // 
            this.xtraTabPageSupportProperties.Controls.Add(this.allFloorsSupportCheck);
            this.xtraTabPageSupportProperties.Controls.Add(this.newSupportGroup);
            this.xtraTabPageSupportProperties.Controls.Add(this.relCoordsSupport);
            this.xtraTabPageSupportProperties.Controls.Add(this.refPointSupportGroup);
            this.xtraTabPageSupportProperties.Controls.Add(this.deleteSupport);
            this.xtraTabPageSupportProperties.Controls.Add(this.supportPropsGroup);
            this.xtraTabPageSupportProperties.Text = "Properties";
            this.xtraTabPageSupportProperties.AutoScroll = true;
            this.xtraTabPageSupportProperties.Name = "xtraTabPageSupportProperties";
            // 
            // supportPropsGroup
            // 
            this.supportPropsGroup.Controls.Add(this.label1);
            this.supportPropsGroup.Controls.Add(this.listBoxSupMaterial);
            this.supportPropsGroup.Controls.Add(this.editMaterialsSup);
            this.supportPropsGroup.Location = new System.Drawing.Point(4, 290);
            this.supportPropsGroup.Size = new System.Drawing.Size(390, 150);
            this.supportPropsGroup.Text = "Material";
            this.supportPropsGroup.Name = "supportPropsGroup";
            // 
            // editMaterialsSup
            // 
            this.editMaterialsSup.Location = new System.Drawing.Point(282, 44);
            this.editMaterialsSup.Size = new System.Drawing.Size(100, 24);
            this.editMaterialsSup.Text = "Edit materials";
            this.editMaterialsSup.Name = "editMaterialsSup";
            this.editMaterialsSup.Click += new System.EventHandler(this.editMaterialsSup_Click);
            // 
            // listBoxSupMaterial
            // 
            this.listBoxSupMaterial.Location = new System.Drawing.Point(6, 44);
            this.listBoxSupMaterial.Size = new System.Drawing.Size(270, 100);
            this.listBoxSupMaterial.Name = "listBoxSupMaterial";
            this.listBoxSupMaterial.SelectedIndexChanged += new System.EventHandler(this.listBoxSupMaterial_SelectedIndexChanged);
            this.listBoxSupMaterial.DoubleClick += new System.EventHandler(this.listBoxSupMaterial_DoubleClick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Text = "Material";
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            // 
            // allFloorsSupportCheck
            // 
            this.allFloorsSupportCheck.Location = new System.Drawing.Point(4, 4);
            this.allFloorsSupportCheck.Size = new System.Drawing.Size(180, 20);
            this.allFloorsSupportCheck.Text = "All floors";
            this.allFloorsSupportCheck.Name = "allFloorsSupportCheck";
            // 
            // newSupportGroup
            // 
            this.newSupportGroup.Controls.Add(this.panelControl1);
            this.newSupportGroup.Controls.Add(this.addSupport);
            this.newSupportGroup.Location = new System.Drawing.Point(4, 28);
            this.newSupportGroup.Size = new System.Drawing.Size(390, 112);
            this.newSupportGroup.Text = "New support";
            this.newSupportGroup.Name = "newSupportGroup";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.nSuLX);
            this.panelControl1.Controls.Add(this.newSupportX);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.nSuLY);
            this.panelControl1.Controls.Add(this.newSupportY);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Location = new System.Drawing.Point(4, 24);
            this.panelControl1.Size = new System.Drawing.Size(180, 52);
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(114, 6);
            this.labelControl12.Text = "cm";
            this.labelControl12.AutoSize = true;
            this.labelControl12.Name = "labelControl12";
            // 
            // nSuLX
            // 
            this.nSuLX.Location = new System.Drawing.Point(4, 6);
            this.nSuLX.Text = "X:";
            this.nSuLX.AutoSize = true;
            this.nSuLX.Name = "nSuLX";
            // 
            // newSupportY
            // 
            this.newSupportY.Location = new System.Drawing.Point(40, 26);
            this.newSupportY.Size = new System.Drawing.Size(70, 20);
            this.newSupportY.Name = "newSupportY";
            this.newSupportY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newSupportY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newSupportY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newSupportY.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // nSuLY
            // 
            this.nSuLY.Location = new System.Drawing.Point(4, 29);
            this.nSuLY.Text = "Y:";
            this.nSuLY.AutoSize = true;
            this.nSuLY.Name = "nSuLY";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(114, 29);
            this.labelControl14.Text = "cm";
            this.labelControl14.AutoSize = true;
            this.labelControl14.Name = "labelControl14";
            // 
            // newSupportX
            // 
            this.newSupportX.Location = new System.Drawing.Point(40, 3);
            this.newSupportX.Size = new System.Drawing.Size(70, 20);
            this.newSupportX.Name = "newSupportX";
            this.newSupportX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newSupportX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newSupportX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newSupportX.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // addSupport
            // 
            this.addSupport.Location = new System.Drawing.Point(4, 82);
            this.addSupport.Size = new System.Drawing.Size(120, 24);
            this.addSupport.Text = "Add support";
            this.addSupport.Name = "addSupport";
            this.addSupport.Click += new System.EventHandler(this.addSupport_Click);
            // 
            // relCoordsSupport
            // 
            this.relCoordsSupport.Location = new System.Drawing.Point(4, 146);
            this.relCoordsSupport.Size = new System.Drawing.Size(160, 24);
            this.relCoordsSupport.Text = "Relative coordinates";
            this.relCoordsSupport.Name = "relCoordsSupport";
            this.relCoordsSupport.Click += new System.EventHandler(this.relCoordsSupport_Click);
            // 
            // refPointSupportGroup
            // 
            this.refPointSupportGroup.Controls.Add(this.refPointSupportRadioAuto);
            this.refPointSupportGroup.Controls.Add(this.refPointSupportRadioFix);
            this.refPointSupportGroup.Controls.Add(this.rPSuLX);
            this.refPointSupportGroup.Controls.Add(this.refPointSupportX);
            this.refPointSupportGroup.Controls.Add(this.labelControl11);
            this.refPointSupportGroup.Controls.Add(this.rPSuLY);
            this.refPointSupportGroup.Controls.Add(this.refPointSupportY);
            this.refPointSupportGroup.Controls.Add(this.labelControl13);
            this.refPointSupportGroup.Location = new System.Drawing.Point(4, 174);
            this.refPointSupportGroup.Size = new System.Drawing.Size(390, 80);
            this.refPointSupportGroup.Text = "Ref point";
            this.refPointSupportGroup.Enabled = false;
            this.refPointSupportGroup.Name = "refPointSupportGroup";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(238, 29);
            this.labelControl11.Text = "cm";
            this.labelControl11.AutoSize = true;
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(238, 53);
            this.labelControl13.Text = "cm";
            this.labelControl13.AutoSize = true;
            this.labelControl13.Name = "labelControl13";
            // 
            // refPointSupportRadioAuto
            // 
            this.refPointSupportRadioAuto.Location = new System.Drawing.Point(6, 26);
            this.refPointSupportRadioAuto.Size = new System.Drawing.Size(60, 22);
            this.refPointSupportRadioAuto.Text = "Auto";
            this.refPointSupportRadioAuto.GroupIndex = 1;
            this.refPointSupportRadioAuto.Down = true;
            this.refPointSupportRadioAuto.Name = "refPointSupportRadioAuto";
            // 
            // refPointSupportRadioFix
            // 
            this.refPointSupportRadioFix.Location = new System.Drawing.Point(70, 26);
            this.refPointSupportRadioFix.Size = new System.Drawing.Size(60, 22);
            this.refPointSupportRadioFix.Text = "Fix";
            this.refPointSupportRadioFix.GroupIndex = 1;
            this.refPointSupportRadioFix.Name = "refPointSupportRadioFix";
            // 
            // rPSuLX
            // 
            this.rPSuLX.Location = new System.Drawing.Point(140, 29);
            this.rPSuLX.Text = "X:";
            this.rPSuLX.AutoSize = true;
            this.rPSuLX.Name = "rPSuLX";
            // 
            // rPSuLY
            // 
            this.rPSuLY.Location = new System.Drawing.Point(140, 53);
            this.rPSuLY.Text = "Y:";
            this.rPSuLY.AutoSize = true;
            this.rPSuLY.Name = "rPSuLY";
            // 
            // refPointSupportY
            // 
            this.refPointSupportY.Location = new System.Drawing.Point(164, 50);
            this.refPointSupportY.Size = new System.Drawing.Size(70, 20);
            this.refPointSupportY.EditValue = 0D;
            this.refPointSupportY.Name = "refPointSupportY";
            this.refPointSupportY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointSupportY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointSupportY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointSupportY.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointSupportY.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // refPointSupportX
            // 
            this.refPointSupportX.Location = new System.Drawing.Point(164, 26);
            this.refPointSupportX.Size = new System.Drawing.Size(70, 20);
            this.refPointSupportX.EditValue = 0D;
            this.refPointSupportX.Name = "refPointSupportX";
            this.refPointSupportX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointSupportX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointSupportX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointSupportX.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointSupportX.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // xtraTabPageExtendedSupportProperties
            // 
            this.xtraTabPageExtendedSupportProperties.Text = "Extended properties";
            this.xtraTabPageExtendedSupportProperties.Name = "xtraTabPageExtendedSupportProperties";
            // 
            // xtraTabControlSlabProperties
            // 
            this.xtraTabControlSlabProperties.Controls.Add(this.xtraTabPageSlabProperties);
            this.xtraTabControlSlabProperties.Controls.Add(this.xtraTabPageExtendedSlabProperties);
            this.xtraTabControlSlabProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlSlabProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {this.xtraTabPageSlabProperties, this.xtraTabPageExtendedSlabProperties});
            this.xtraTabControlSlabProperties.Name = "xtraTabControlSlabProperties";
            // 
            // xtraTabPageSlabProperties
            // 
            this.xtraTabPageSlabProperties.Controls.Add(this.allFloorsSlabCheck);
            this.xtraTabPageSlabProperties.Controls.Add(this.bracedSlab);
            this.xtraTabPageSlabProperties.Controls.Add(this.newPointSlabGroup);
            this.xtraTabPageSlabProperties.Controls.Add(this.relCoordsSlab);
            this.xtraTabPageSlabProperties.Controls.Add(this.refPointSlabGroup);
            this.xtraTabPageSlabProperties.Controls.Add(this.deleteElement);
            this.xtraTabPageSlabProperties.Controls.Add(this.addHole);
            this.xtraTabPageSlabProperties.Controls.Add(this.mergeHole);
            this.xtraTabPageSlabProperties.Controls.Add(this.groupControl1);
            this.xtraTabPageSlabProperties.Controls.Add(this.roofMaterialGroup);
            this.xtraTabPageSlabProperties.Controls.Add(this.floorInfo);
            this.xtraTabPageSlabProperties.Text = "Properties";
            this.xtraTabPageSlabProperties.AutoScroll = true;
            this.xtraTabPageSlabProperties.Name = "xtraTabPageSlabProperties";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.slabMaterialPanel);
            this.groupControl1.Location = new System.Drawing.Point(4, 290);
            this.groupControl1.Size = new System.Drawing.Size(390, 150);
            this.groupControl1.Text = "Slab material";
            this.groupControl1.Name = "groupControl1";
            // 
            // slabMaterialPanel
            // 
            this.slabMaterialPanel.Controls.Add(this.label3);
            this.slabMaterialPanel.Controls.Add(this.listBoxSlabMaterial);
            this.slabMaterialPanel.Controls.Add(this.editMaterialsSlab);
            this.slabMaterialPanel.Controls.Add(this.allFloorsSlabMaterialCheck);
            this.slabMaterialPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slabMaterialPanel.Name = "slabMaterialPanel";
            // 
            // editMaterialsSlab
            // 
            this.editMaterialsSlab.Location = new System.Drawing.Point(280, 22);
            this.editMaterialsSlab.Size = new System.Drawing.Size(100, 24);
            this.editMaterialsSlab.Text = "Edit materials";
            this.editMaterialsSlab.Name = "editMaterialsSlab";
            this.editMaterialsSlab.Click += new System.EventHandler(this.editMaterialsSlab_Click);
            // 
            // allFloorsSlabMaterialCheck
            // 
            this.allFloorsSlabMaterialCheck.Location = new System.Drawing.Point(280, 52);
            this.allFloorsSlabMaterialCheck.Size = new System.Drawing.Size(100, 20);
            this.allFloorsSlabMaterialCheck.Text = "All floors";
            this.allFloorsSlabMaterialCheck.Name = "allFloorsSlabMaterialCheck";
            // 
            // listBoxSlabMaterial
            // 
            this.listBoxSlabMaterial.Location = new System.Drawing.Point(4, 22);
            this.listBoxSlabMaterial.Size = new System.Drawing.Size(270, 96);
            this.listBoxSlabMaterial.Name = "listBoxSlabMaterial";
            this.listBoxSlabMaterial.SelectedIndexChanged += new System.EventHandler(this.listBoxSlabMaterial_SelectedIndexChanged);
            this.listBoxSlabMaterial.DoubleClick += new System.EventHandler(this.editMaterialsSlab_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Text = "Material";
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            // 
            // roofMaterialGroup
            // 
            this.roofMaterialGroup.Controls.Add(this.label5);
            this.roofMaterialGroup.Controls.Add(this.listBoxRoofMaterial);
            this.roofMaterialGroup.Controls.Add(this.editMaterialsRoof);
            this.roofMaterialGroup.Location = new System.Drawing.Point(4, 444);
            this.roofMaterialGroup.Size = new System.Drawing.Size(390, 150);
            this.roofMaterialGroup.Text = "Roof material";
            this.roofMaterialGroup.Name = "roofMaterialGroup";
            // 
            // editMaterialsRoof
            // 
            this.editMaterialsRoof.Location = new System.Drawing.Point(282, 44);
            this.editMaterialsRoof.Size = new System.Drawing.Size(100, 24);
            this.editMaterialsRoof.Text = "Edit materials";
            this.editMaterialsRoof.Name = "editMaterialsRoof";
            this.editMaterialsRoof.Click += new System.EventHandler(this.editMaterialsRoof_Click);
            // 
            // floorInfo
            // 
            this.floorInfo.Location = new System.Drawing.Point(4, 600);
            this.floorInfo.Size = new System.Drawing.Size(120, 24);
            this.floorInfo.Text = "Floor info";
            this.floorInfo.Name = "floorInfo";
            this.floorInfo.Click += new System.EventHandler(this.floorInfo_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 26);
            this.label5.Text = "Material";
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            // 
            // listBoxRoofMaterial
            // 
            this.listBoxRoofMaterial.Location = new System.Drawing.Point(6, 44);
            this.listBoxRoofMaterial.Size = new System.Drawing.Size(270, 100);
            this.listBoxRoofMaterial.Name = "listBoxRoofMaterial";
            this.listBoxRoofMaterial.SelectedIndexChanged += new System.EventHandler(this.listBoxRoofMaterial_SelectedIndexChanged);
            this.listBoxRoofMaterial.DoubleClick += new System.EventHandler(this.editMaterialsRoof_Click);
            // 
            // allFloorsSlabCheck
            // 
            this.allFloorsSlabCheck.Location = new System.Drawing.Point(4, 4);
            this.allFloorsSlabCheck.Size = new System.Drawing.Size(180, 20);
            this.allFloorsSlabCheck.Text = "All floors";
            this.allFloorsSlabCheck.Name = "allFloorsSlabCheck";
            // 
            // newPointSlabGroup
            // 
            this.newPointSlabGroup.Controls.Add(this.panelControl2);
            this.newPointSlabGroup.Controls.Add(this.addPoint);
            this.newPointSlabGroup.Location = new System.Drawing.Point(4, 28);
            this.newPointSlabGroup.Size = new System.Drawing.Size(390, 112);
            this.newPointSlabGroup.Text = "New point";
            this.newPointSlabGroup.Name = "newPointSlabGroup";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.nPSLX);
            this.panelControl2.Controls.Add(this.newPointSlabX);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.nPSLY);
            this.panelControl2.Controls.Add(this.newPointSlabY);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Location = new System.Drawing.Point(4, 24);
            this.panelControl2.Size = new System.Drawing.Size(180, 52);
            this.panelControl2.Name = "panelControl2";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(114, 29);
            this.labelControl4.Text = "cm";
            this.labelControl4.AutoSize = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // nPSLX
            // 
            this.nPSLX.Location = new System.Drawing.Point(4, 6);
            this.nPSLX.Text = "X:";
            this.nPSLX.AutoSize = true;
            this.nPSLX.Name = "nPSLX";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(114, 6);
            this.labelControl3.Text = "cm";
            this.labelControl3.AutoSize = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // newPointSlabX
            // 
            this.newPointSlabX.Location = new System.Drawing.Point(40, 3);
            this.newPointSlabX.Size = new System.Drawing.Size(70, 20);
            this.newPointSlabX.Name = "newPointSlabX";
            this.newPointSlabX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newPointSlabX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newPointSlabX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newPointSlabX.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // newPointSlabY
            // 
            this.newPointSlabY.Location = new System.Drawing.Point(40, 26);
            this.newPointSlabY.Size = new System.Drawing.Size(70, 20);
            this.newPointSlabY.Name = "newPointSlabY";
            this.newPointSlabY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newPointSlabY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newPointSlabY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newPointSlabY.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // nPSLY
            // 
            this.nPSLY.Location = new System.Drawing.Point(4, 29);
            this.nPSLY.Text = "Y:";
            this.nPSLY.AutoSize = true;
            this.nPSLY.Name = "nPSLY";
            // 
            // addPoint
            // 
            this.addPoint.Location = new System.Drawing.Point(4, 82);
            this.addPoint.Size = new System.Drawing.Size(120, 24);
            this.addPoint.Text = "Add point";
            this.addPoint.Name = "addPoint";
            this.addPoint.Click += new System.EventHandler(this.addPoint_Click);
            // 
            // refPointSlabGroup
            // 
            this.refPointSlabGroup.Controls.Add(this.refPointSlabRadioAuto);
            this.refPointSlabGroup.Controls.Add(this.refPointSlabRadioFix);
            this.refPointSlabGroup.Controls.Add(this.rPSLX);
            this.refPointSlabGroup.Controls.Add(this.refPointSlabX);
            this.refPointSlabGroup.Controls.Add(this.labelControl1);
            this.refPointSlabGroup.Controls.Add(this.rPSLY);
            this.refPointSlabGroup.Controls.Add(this.refPointSlabY);
            this.refPointSlabGroup.Controls.Add(this.labelControl2);
            this.refPointSlabGroup.Location = new System.Drawing.Point(4, 174);
            this.refPointSlabGroup.Size = new System.Drawing.Size(390, 80);
            this.refPointSlabGroup.Text = "Ref point";
            this.refPointSlabGroup.Enabled = false;
            this.refPointSlabGroup.Name = "refPointSlabGroup";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(238, 53);
            this.labelControl2.Text = "cm";
            this.labelControl2.AutoSize = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(238, 29);
            this.labelControl1.Text = "cm";
            this.labelControl1.AutoSize = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // refPointSlabRadioAuto
            // 
            this.refPointSlabRadioAuto.Location = new System.Drawing.Point(6, 26);
            this.refPointSlabRadioAuto.Size = new System.Drawing.Size(60, 22);
            this.refPointSlabRadioAuto.Text = "Auto";
            this.refPointSlabRadioAuto.GroupIndex = 1;
            this.refPointSlabRadioAuto.Down = true;
            this.refPointSlabRadioAuto.Name = "refPointSlabRadioAuto";
            // 
            // refPointSlabRadioFix
            // 
            this.refPointSlabRadioFix.Location = new System.Drawing.Point(70, 26);
            this.refPointSlabRadioFix.Size = new System.Drawing.Size(60, 22);
            this.refPointSlabRadioFix.Text = "Fix";
            this.refPointSlabRadioFix.GroupIndex = 1;
            this.refPointSlabRadioFix.Name = "refPointSlabRadioFix";
            // 
            // rPSLX
            // 
            this.rPSLX.Location = new System.Drawing.Point(140, 29);
            this.rPSLX.Text = "X:";
            this.rPSLX.AutoSize = true;
            this.rPSLX.Name = "rPSLX";
            // 
            // rPSLY
            // 
            this.rPSLY.Location = new System.Drawing.Point(140, 53);
            this.rPSLY.Text = "Y:";
            this.rPSLY.AutoSize = true;
            this.rPSLY.Name = "rPSLY";
            // 
            // refPointSlabY
            // 
            this.refPointSlabY.Location = new System.Drawing.Point(164, 50);
            this.refPointSlabY.Size = new System.Drawing.Size(70, 20);
            this.refPointSlabY.EditValue = 0D;
            this.refPointSlabY.Name = "refPointSlabY";
            this.refPointSlabY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointSlabY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointSlabY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointSlabY.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointSlabY.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // refPointSlabX
            // 
            this.refPointSlabX.Location = new System.Drawing.Point(164, 26);
            this.refPointSlabX.Size = new System.Drawing.Size(70, 20);
            this.refPointSlabX.EditValue = 0D;
            this.refPointSlabX.Name = "refPointSlabX";
            this.refPointSlabX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointSlabX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointSlabX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointSlabX.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointSlabX.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // relCoordsSlab
            // 
            this.relCoordsSlab.Location = new System.Drawing.Point(4, 146);
            this.relCoordsSlab.Size = new System.Drawing.Size(160, 24);
            this.relCoordsSlab.Text = "Relative coordinates";
            this.relCoordsSlab.Name = "relCoordsSlab";
            this.relCoordsSlab.Click += new System.EventHandler(this.relCoordsSlab_Click);
            // 
            // bracedSlab
            // 
            this.bracedSlab.Location = new System.Drawing.Point(190, 4);
            this.bracedSlab.Size = new System.Drawing.Size(180, 20);
            this.bracedSlab.Text = "Braced slab";
            this.bracedSlab.Name = "bracedSlab";
            this.bracedSlab.CheckedChanged += new System.EventHandler(this.bracedSlab_CheckedChanged);
            // 
            // deleteElement
            // 
            this.deleteElement.Location = new System.Drawing.Point(4, 260);
            this.deleteElement.Size = new System.Drawing.Size(120, 24);
            this.deleteElement.Text = "Delete element";
            this.deleteElement.Name = "deleteElement";
            this.deleteElement.Click += new System.EventHandler(this.deleteElement_Click);
            // 
            // xtraTabPageExtendedSlabProperties
            // 
            this.xtraTabPageExtendedSlabProperties.Text = "Extended properties";
            this.xtraTabPageExtendedSlabProperties.Name = "xtraTabPageExtendedSlabProperties";
            // 
            // barButtonItemLicense
            // 
            this.barButtonItemLicense.Caption = "License";
            this.barButtonItemLicense.Id = 32;
            this.barButtonItemLicense.Name = "barButtonItemLicense";
            this.barButtonItemLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLicense_ItemClick);
            // 
            // barButtonItemRedo
            // 
            this.barButtonItemRedo.Caption = "Redo";
            this.barButtonItemRedo.Id = 33;
            this.barButtonItemRedo.Name = "barButtonItemRedo";
            this.barButtonItemRedo.Enabled = false;
            this.barButtonItemRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRedo_ItemClick);
            // 
            // menuViewItem3D_
            // 
            this.menuViewItem3D_.Caption = "3D";
            this.menuViewItem3D_.Id = 34;
            this.menuViewItem3D_.Name = "menuViewItem3D_";
            this.menuViewItem3D_.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItem3D__ItemClick);
            // 
            // menuHelpItemLicenceProducts
            // 
            this.menuHelpItemLicenceProducts.Caption = "Licence products";
            this.menuHelpItemLicenceProducts.Id = 35;
            this.menuHelpItemLicenceProducts.Name = "menuHelpItemLicenceProducts";
            this.menuHelpItemLicenceProducts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHelpItemLicenceProducts_ItemClick);
            // 
            // menuCalcItemShowResults
            // 
            this.menuCalcItemShowResults.Caption = "Show results";
            this.menuCalcItemShowResults.Id = 36;
            this.menuCalcItemShowResults.Name = "menuCalcItemShowResults";
            this.menuCalcItemShowResults.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemShowResults_ItemClick);
            // 
            // toolStripMenuItemShowResults
            // 
            this.toolStripMenuItemShowResults.Text = "Show results";
            this.toolStripMenuItemShowResults.Name = "toolStripMenuItemShowResults";
            this.toolStripMenuItemShowResults.Click += new System.EventHandler(this.toolStripMenuItemShowResults_Click);
            // 
            // menuHelpItemCheckUpdates
            // 
            this.menuHelpItemCheckUpdates.Caption = "Check updates";
            this.menuHelpItemCheckUpdates.Id = 37;
            this.menuHelpItemCheckUpdates.Name = "menuHelpItemCheckUpdates";
            this.menuHelpItemCheckUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHelpItemCheckUpdates_ItemClick);
            // 
            // menuCalcItemStart
            // 
            this.menuCalcItemStart.Caption = "Start";
            this.menuCalcItemStart.Id = 38;
            this.menuCalcItemStart.Name = "menuCalcItemStart";
            this.menuCalcItemStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemStart_ItemClick);
            // 
            // menuViewItemPanelBackgroundVisible
            // 
            this.menuViewItemPanelBackgroundVisible.Caption = "Panel background";
            this.menuViewItemPanelBackgroundVisible.Id = 39;
            this.menuViewItemPanelBackgroundVisible.Name = "menuViewItemPanelBackgroundVisible";
            this.menuViewItemPanelBackgroundVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemPanelBackgroundVisible_CheckedChanged);
            // 
            // reposCalcParams
            // 
            this.reposCalcParams.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposCalcParams.Name = "reposCalcParams";
            this.reposCalcParams.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.reposCalcParams.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposBuilding_ButtonClick);
            // 
            // checkIsSupporting
            // 
            this.checkIsSupporting.Location = new System.Drawing.Point(190, 4);
            this.checkIsSupporting.Size = new System.Drawing.Size(180, 20);
            this.checkIsSupporting.Text = "Is supporting";
            this.checkIsSupporting.Name = "checkIsSupporting";
            this.checkIsSupporting.CheckStateChanged += new System.EventHandler(this.checkIsSupporting_CheckStateChanged);
            this.checkIsSupporting.Properties.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.checkIsSupporting_EditValueChanging);
            // 
            // toolStripMenuItemAdditionalData
            // 
            this.toolStripMenuItemAdditionalData.Text = "Additional data";
            this.toolStripMenuItemAdditionalData.Name = "toolStripMenuItemAdditionalData";
            this.toolStripMenuItemAdditionalData.Click += new System.EventHandler(this.toolStripMenuItemAdditionalData_Click);
            // 
            // menuCalcItemImport
            // 
            this.menuCalcItemImport.Caption = "Import";
            this.menuCalcItemImport.Id = 40;
            this.menuCalcItemImport.Name = "menuCalcItemImport";
            this.menuCalcItemImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemImport_ItemClick);
            // 
            // menuCalcItemExport
            // 
            this.menuCalcItemExport.Caption = "Export";
            this.menuCalcItemExport.Id = 41;
            this.menuCalcItemExport.Name = "menuCalcItemExport";
            this.menuCalcItemExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemExport_ItemClick);
            // 
            // menuCalcItemOptimize
            // 
            this.menuCalcItemOptimize.Caption = "Optimize";
            this.menuCalcItemOptimize.Id = 42;
            this.menuCalcItemOptimize.Name = "menuCalcItemOptimize";
            this.menuCalcItemOptimize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemOptimize_ItemClick);
            // 
            // tabPageJoists
            // 
            this.tabPageJoists.Controls.Add(this.xtraTabControlJoistProperties);
            this.tabPageJoists.Controls.Add(this.joistTree);
            this.tabPageJoists.Tag = "Joists";
            this.tabPageJoists.Text = "Joists";
            this.tabPageJoists.Name = "tabPageJoists";
            // 
            // xtraTabControlJoistProperties
            // 
            this.xtraTabControlJoistProperties.Controls.Add(this.xtraTabPageJoistProperties);
            this.xtraTabControlJoistProperties.Controls.Add(this.xtraTabPageExtendedJoistProperties);
            this.xtraTabControlJoistProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlJoistProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {this.xtraTabPageJoistProperties, this.xtraTabPageExtendedJoistProperties});
            this.xtraTabControlJoistProperties.Name = "xtraTabControlJoistProperties";
            // 
            // xtraTabPageJoistProperties
            // 
            this.xtraTabPageJoistProperties.Controls.Add(this.allFloorsJoistCheck);
            this.xtraTabPageJoistProperties.Controls.Add(this.newJoistGroup);
            this.xtraTabPageJoistProperties.Controls.Add(this.relCoordsJoists);
            this.xtraTabPageJoistProperties.Controls.Add(this.refPointJoistsGroup);
            this.xtraTabPageJoistProperties.Controls.Add(this.deleteJoist);
            this.xtraTabPageJoistProperties.Controls.Add(this.joistMatGroup);
            this.xtraTabPageJoistProperties.Controls.Add(this.radioGroupJoist);
            this.xtraTabPageJoistProperties.Text = "Properties";
            this.xtraTabPageJoistProperties.AutoScroll = true;
            this.xtraTabPageJoistProperties.Name = "xtraTabPageJoistProperties";
            // 
            // allFloorsJoistCheck
            // 
            this.allFloorsJoistCheck.Location = new System.Drawing.Point(4, 4);
            this.allFloorsJoistCheck.Size = new System.Drawing.Size(180, 20);
            this.allFloorsJoistCheck.Text = "All floors";
            this.allFloorsJoistCheck.Name = "allFloorsJoistCheck";
            // 
            // newJoistGroup
            // 
            this.newJoistGroup.Controls.Add(this.joistPoint1Group);
            this.newJoistGroup.Controls.Add(this.joistPoint2Group);
            this.newJoistGroup.Controls.Add(this.newJoist);
            this.newJoistGroup.Location = new System.Drawing.Point(4, 28);
            this.newJoistGroup.Size = new System.Drawing.Size(390, 112);
            this.newJoistGroup.Text = "New";
            this.newJoistGroup.Name = "newJoistGroup";
            // 
            // joistPoint2Group
            // 
            this.joistPoint2Group.Controls.Add(this.nJLX2);
            this.joistPoint2Group.Controls.Add(this.newJoistX2);
            this.joistPoint2Group.Controls.Add(this.labelControl23);
            this.joistPoint2Group.Controls.Add(this.nJLY2);
            this.joistPoint2Group.Controls.Add(this.newJoistY2);
            this.joistPoint2Group.Controls.Add(this.labelControl25);
            this.joistPoint2Group.Location = new System.Drawing.Point(190, 24);
            this.joistPoint2Group.Size = new System.Drawing.Size(180, 52);
            this.joistPoint2Group.Name = "joistPoint2Group";
            // 
            // newJoistX2
            // 
            this.newJoistX2.Location = new System.Drawing.Point(40, 3);
            this.newJoistX2.Size = new System.Drawing.Size(70, 20);
            this.newJoistX2.Name = "newJoistX2";
            this.newJoistX2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newJoistX2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newJoistX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newJoistX2.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // newJoistY2
            // 
            this.newJoistY2.Location = new System.Drawing.Point(40, 26);
            this.newJoistY2.Size = new System.Drawing.Size(70, 20);
            this.newJoistY2.Name = "newJoistY2";
            this.newJoistY2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newJoistY2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newJoistY2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newJoistY2.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(114, 6);
            this.labelControl23.Text = "cm";
            this.labelControl23.AutoSize = true;
            this.labelControl23.Name = "labelControl23";
            // 
            // nJLY2
            // 
            this.nJLY2.Location = new System.Drawing.Point(4, 29);
            this.nJLY2.Text = "Y2:";
            this.nJLY2.AutoSize = true;
            this.nJLY2.Name = "nJLY2";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(114, 29);
            this.labelControl25.Text = "cm";
            this.labelControl25.AutoSize = true;
            this.labelControl25.Name = "labelControl25";
            // 
            // nJLX2
            // 
            this.nJLX2.Location = new System.Drawing.Point(4, 6);
            this.nJLX2.Text = "X2:";
            this.nJLX2.AutoSize = true;
            this.nJLX2.Name = "nJLX2";
            // 
            // joistPoint1Group
            // 
            this.joistPoint1Group.Controls.Add(this.nJLX1);
            this.joistPoint1Group.Controls.Add(this.newJoistX1);
            this.joistPoint1Group.Controls.Add(this.labelControl29);
            this.joistPoint1Group.Controls.Add(this.nJLY1);
            this.joistPoint1Group.Controls.Add(this.newJoistY1);
            this.joistPoint1Group.Controls.Add(this.labelControl30);
            this.joistPoint1Group.Location = new System.Drawing.Point(4, 24);
            this.joistPoint1Group.Size = new System.Drawing.Size(180, 52);
            this.joistPoint1Group.Name = "joistPoint1Group";
            // 
            // nJLX1
            // 
            this.nJLX1.Location = new System.Drawing.Point(4, 6);
            this.nJLX1.Text = "X1:";
            this.nJLX1.AutoSize = true;
            this.nJLX1.Name = "nJLX1";
            // 
            // newJoistX1
            // 
            this.newJoistX1.Location = new System.Drawing.Point(40, 3);
            this.newJoistX1.Size = new System.Drawing.Size(70, 20);
            this.newJoistX1.Name = "newJoistX1";
            this.newJoistX1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newJoistX1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newJoistX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newJoistX1.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // newJoistY1
            // 
            this.newJoistY1.Location = new System.Drawing.Point(40, 26);
            this.newJoistY1.Size = new System.Drawing.Size(70, 20);
            this.newJoistY1.Name = "newJoistY1";
            this.newJoistY1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newJoistY1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newJoistY1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newJoistY1.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // nJLY1
            // 
            this.nJLY1.Location = new System.Drawing.Point(4, 29);
            this.nJLY1.Text = "Y1:";
            this.nJLY1.AutoSize = true;
            this.nJLY1.Name = "nJLY1";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(114, 6);
            this.labelControl29.Text = "cm";
            this.labelControl29.AutoSize = true;
            this.labelControl29.Name = "labelControl29";
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(114, 29);
            this.labelControl30.Text = "cm";
            this.labelControl30.AutoSize = true;
            this.labelControl30.Name = "labelControl30";
            // 
            // newJoist
            // 
            this.newJoist.Location = new System.Drawing.Point(4, 82);
            this.newJoist.Size = new System.Drawing.Size(120, 24);
            this.newJoist.Text = "New";
            this.newJoist.Name = "newJoist";
            this.newJoist.Click += new System.EventHandler(this.newJoist_Click);
            // 
            // refPointJoistsGroup
            // 
            this.refPointJoistsGroup.Controls.Add(this.refPointJoistsRadioAuto);
            this.refPointJoistsGroup.Controls.Add(this.refPointJoistsRadioFix);
            this.refPointJoistsGroup.Controls.Add(this.rPJLX);
            this.refPointJoistsGroup.Controls.Add(this.refPointJoistsX);
            this.refPointJoistsGroup.Controls.Add(this.labelControl31);
            this.refPointJoistsGroup.Controls.Add(this.rPJLY);
            this.refPointJoistsGroup.Controls.Add(this.refPointJoistsY);
            this.refPointJoistsGroup.Controls.Add(this.labelControl32);
            this.refPointJoistsGroup.Location = new System.Drawing.Point(4, 174);
            this.refPointJoistsGroup.Size = new System.Drawing.Size(390, 80);
            this.refPointJoistsGroup.Text = "Ref point";
            this.refPointJoistsGroup.Enabled = false;
            this.refPointJoistsGroup.Name = "refPointJoistsGroup";
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(238, 29);
            this.labelControl31.Text = "cm";
            this.labelControl31.AutoSize = true;
            this.labelControl31.Name = "labelControl31";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(238, 53);
            this.labelControl32.Text = "cm";
            this.labelControl32.AutoSize = true;
            this.labelControl32.Name = "labelControl32";
            // 
            // refPointJoistsRadioAuto
            // 
            this.refPointJoistsRadioAuto.Location = new System.Drawing.Point(6, 26);
            this.refPointJoistsRadioAuto.Size = new System.Drawing.Size(60, 22);
            this.refPointJoistsRadioAuto.Text = "Auto";
            this.refPointJoistsRadioAuto.GroupIndex = 1;
            this.refPointJoistsRadioAuto.Down = true;
            this.refPointJoistsRadioAuto.Name = "refPointJoistsRadioAuto";
            // 
            // refPointJoistsRadioFix
            // 
            this.refPointJoistsRadioFix.Location = new System.Drawing.Point(70, 26);
            this.refPointJoistsRadioFix.Size = new System.Drawing.Size(60, 22);
            this.refPointJoistsRadioFix.Text = "Fix";
            this.refPointJoistsRadioFix.GroupIndex = 1;
            this.refPointJoistsRadioFix.Name = "refPointJoistsRadioFix";
            // 
            // rPJLX
            // 
            this.rPJLX.Location = new System.Drawing.Point(140, 29);
            this.rPJLX.Text = "X:";
            this.rPJLX.AutoSize = true;
            this.rPJLX.Name = "rPJLX";
            // 
            // rPJLY
            // 
            this.rPJLY.Location = new System.Drawing.Point(140, 53);
            this.rPJLY.Text = "Y:";
            this.rPJLY.AutoSize = true;
            this.rPJLY.Name = "rPJLY";
            // 
            // refPointJoistsY
            // 
            this.refPointJoistsY.Location = new System.Drawing.Point(164, 50);
            this.refPointJoistsY.Size = new System.Drawing.Size(70, 20);
            this.refPointJoistsY.EditValue = 0D;
            this.refPointJoistsY.Name = "refPointJoistsY";
            this.refPointJoistsY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointJoistsY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointJoistsY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointJoistsY.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointJoistsY.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // refPointJoistsX
            // 
            this.refPointJoistsX.Location = new System.Drawing.Point(164, 26);
            this.refPointJoistsX.Size = new System.Drawing.Size(70, 20);
            this.refPointJoistsX.EditValue = 0D;
            this.refPointJoistsX.Name = "refPointJoistsX";
            this.refPointJoistsX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointJoistsX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointJoistsX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointJoistsX.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointJoistsX.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // relCoordsJoists
            // 
            this.relCoordsJoists.Location = new System.Drawing.Point(4, 146);
            this.relCoordsJoists.Size = new System.Drawing.Size(160, 24);
            this.relCoordsJoists.Text = "Relative coordinates";
            this.relCoordsJoists.Name = "relCoordsJoists";
            this.relCoordsJoists.Click += new System.EventHandler(this.relCoordsJoist_Click);
            // 
            // deleteJoist
            // 
            this.deleteJoist.Location = new System.Drawing.Point(4, 260);
            this.deleteJoist.Size = new System.Drawing.Size(160, 24);
            this.deleteJoist.Text = Properties.Text_MINEA_Main.MF_ButtonText_Unterzug_loeschen;
            this.deleteJoist.Enabled = false;
            this.deleteJoist.Name = "deleteJoist";
            this.deleteJoist.Click += new System.EventHandler(this.deleteJoist_Click);
            // 
            // joistMatGroup
            // 
            this.joistMatGroup.Controls.Add(this.label6);
            this.joistMatGroup.Controls.Add(this.listBoxJoistMaterial);
            this.joistMatGroup.Controls.Add(this.editJoistMaterials);
            this.joistMatGroup.Location = new System.Drawing.Point(4, 290);
            this.joistMatGroup.Size = new System.Drawing.Size(390, 150);
            this.joistMatGroup.Text = "Material";
            this.joistMatGroup.Name = "joistMatGroup";
            // 
            // editJoistMaterials
            // 
            this.editJoistMaterials.Location = new System.Drawing.Point(282, 44);
            this.editJoistMaterials.Size = new System.Drawing.Size(100, 24);
            this.editJoistMaterials.Text = "Edit materials";
            this.editJoistMaterials.Name = "editJoistMaterials";
            this.editJoistMaterials.Click += new System.EventHandler(this.editJoistMaterials_Click);
            // 
            // listBoxJoistMaterial
            // 
            this.listBoxJoistMaterial.Location = new System.Drawing.Point(6, 44);
            this.listBoxJoistMaterial.Size = new System.Drawing.Size(270, 100);
            this.listBoxJoistMaterial.Name = "listBoxJoistMaterial";
            this.listBoxJoistMaterial.SelectedIndexChanged += new System.EventHandler(this.listBoxJoistMaterial_SelectedIndexChanged);
            this.listBoxJoistMaterial.DoubleClick += new System.EventHandler(this.listBoxJoistMaterial_DoubleClick);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 26);
            this.label6.Text = "Material";
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            // 
            // xtraTabPageExtendedJoistProperties
            // 
            this.xtraTabPageExtendedJoistProperties.Text = "Extended properties";
            this.xtraTabPageExtendedJoistProperties.Name = "xtraTabPageExtendedJoistProperties";
            // 
            // joistTree
            // 
            this.joistTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.joistColumn, this.joistPointX, this.joistPointY});
            this.joistTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.repositoryItemTextEdit4, this.repositoryItemButtonEdit1});
            this.joistTree.OptionsBehavior.AutoPopulateColumns = false;
            this.joistTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.joistTree.Height = 170;
            this.joistTree.Name = "joistTree";
            this.joistTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.joistTree_NodeCellStyle);
            this.joistTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.joistTree_CellValueChanged);
            this.joistTree.SelectionChanged += new System.EventHandler(this.joistTree_SelectionChanged);
            this.joistTree.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.joistTree_BeforeFocusNode);
            this.joistTree.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.joistTree_CustomNodeCellEdit);
            this.joistTree.Validating += new System.ComponentModel.CancelEventHandler(this.joistTree_Validating);
            // 
            // joistColumn
            // 
            this.joistColumn.Caption = "Joist";
            this.joistColumn.FieldName = "Joist";
            this.joistColumn.Name = "joistColumn";
            this.joistColumn.Visible = true;
            this.joistColumn.Width = 150;
            // 
            // joistPointX
            // 
            this.joistPointX.Caption = "X";
            this.joistPointX.FieldName = "X";
            this.joistPointX.Name = "joistPointX";
            this.joistPointX.Visible = true;
            this.joistPointX.Width = 90;
            // 
            // joistPointY
            // 
            this.joistPointY.Caption = "Y";
            this.joistPointY.FieldName = "Y";
            this.joistPointY.Name = "joistPointY";
            this.joistPointY.Visible = true;
            this.joistPointY.Width = 90;
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            this.repositoryItemTextEdit4.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.repositoryItemTextEdit4.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.ReadOnly = true;
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // menuViewItemJoistListVisible
            // 
            this.menuViewItemJoistListVisible.Caption = "Joist list";
            this.menuViewItemJoistListVisible.Id = 43;
            this.menuViewItemJoistListVisible.Name = "menuViewItemJoistListVisible";
            this.menuViewItemJoistListVisible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemJoistListVisible_CheckedChanged);
            // 
            // radioGroupJoist
            // 
            this.radioGroupJoist.Location = new System.Drawing.Point(190, 0);
            this.radioGroupJoist.Size = new System.Drawing.Size(200, 28);
            this.radioGroupJoist.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Joist"), new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Screed")});
            this.radioGroupJoist.Properties.Columns = 2;
            this.radioGroupJoist.Name = "radioGroupJoist";
            this.radioGroupJoist.EditValueChanged += new System.EventHandler(this.radioGroupJoist_EditValueChanged);
            // 
            // menuDebugItemCADImport
            // 
            this.menuDebugItemCADImport.Caption = "CAD import";
            this.menuDebugItemCADImport.Id = 44;
            this.menuDebugItemCADImport.Name = "menuDebugItemCADImport";
            this.menuDebugItemCADImport.Enabled = false;
            // 
            // barButtonImportDXF
            // 
            this.barButtonImportDXF.Caption = "Import DXF";
            this.barButtonImportDXF.Id = 45;
            this.barButtonImportDXF.Name = "barButtonImportDXF";
            this.barButtonImportDXF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonImportDXF_ItemClick);
            // 
            // barButtonDXF_Options
            // 
            this.barButtonDXF_Options.Caption = "DXF options";
            this.barButtonDXF_Options.Id = 46;
            this.barButtonDXF_Options.Name = "barButtonDXF_Options";
            this.barButtonDXF_Options.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDXF_Options_ItemClick);
            // 
            // barCheckDXF_Visible
            // 
            this.barCheckDXF_Visible.Caption = "DXF visible";
            this.barCheckDXF_Visible.Id = 47;
            this.barCheckDXF_Visible.Name = "barCheckDXF_Visible";
            this.barCheckDXF_Visible.Checked = true;
            this.barCheckDXF_Visible.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckDXF_Visible_CheckedChanged);
            // 
            // barCheckDXF_CatchEnd
            // 
            this.barCheckDXF_CatchEnd.Caption = "Catch end";
            this.barCheckDXF_CatchEnd.Id = 48;
            this.barCheckDXF_CatchEnd.Name = "barCheckDXF_CatchEnd";
            // 
            // barCheckDXF_CatchCenter
            // 
            this.barCheckDXF_CatchCenter.Caption = "Catch center";
            this.barCheckDXF_CatchCenter.Id = 49;
            this.barCheckDXF_CatchCenter.Name = "barCheckDXF_CatchCenter";
            // 
            // barEditDXF_Radius
            // 
            this.barEditDXF_Radius.Caption = "Radius";
            this.barEditDXF_Radius.Id = 50;
            this.barEditDXF_Radius.Name = "barEditDXF_Radius";
            this.barEditDXF_Radius.Edit = this.reposItemSpinEditDXF_Radius;
            this.barEditDXF_Radius.Width = 60;
            this.barEditDXF_Radius.EditValue = 10D;
            // 
            // reposItemSpinEditDXF_Radius
            // 
            this.reposItemSpinEditDXF_Radius.MinValue = 0;
            this.reposItemSpinEditDXF_Radius.MaxValue = 1000;
            this.reposItemSpinEditDXF_Radius.Name = "reposItemSpinEditDXF_Radius";
            // 
            // menuCalcItemInfo
            // 
            this.menuCalcItemInfo.Caption = "Info";
            this.menuCalcItemInfo.Id = 51;
            this.menuCalcItemInfo.Name = "menuCalcItemInfo";
            this.menuCalcItemInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuCalcItemInfo_ItemClick);
            // 
            // mergeHole
            // 
            this.mergeHole.Location = new System.Drawing.Point(256, 260);
            this.mergeHole.Size = new System.Drawing.Size(120, 24);
            this.mergeHole.Text = "Merge hole";
            this.mergeHole.Name = "mergeHole";
            this.mergeHole.Click += new System.EventHandler(this.mergeHole_Click);
            // 
            // menuViewItemDrawingOptions
            // 
            this.menuViewItemDrawingOptions.Caption = "Drawing options";
            this.menuViewItemDrawingOptions.Id = 52;
            this.menuViewItemDrawingOptions.Name = "menuViewItemDrawingOptions";
            this.menuViewItemDrawingOptions.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.menuViewItemDrawingOptions_CheckedChanged);
            // 
            // bestFitToolStripMenuItem
            // 
            this.bestFitToolStripMenuItem.Text = "Best fit";
            this.bestFitToolStripMenuItem.Name = "bestFitToolStripMenuItem";
            this.bestFitToolStripMenuItem.Click += new System.EventHandler(this.bestFitToolStripMenuItem_Click);
            // 
            // auswahlmodusToolStripMenuItem
            // 
            this.auswahlmodusToolStripMenuItem.Text = "Auswahlmodus";
            this.auswahlmodusToolStripMenuItem.Name = "auswahlmodusToolStripMenuItem";
            this.auswahlmodusToolStripMenuItem.Click += new System.EventHandler(this.auswahlmodusToolStripMenuItem_Click);
            // 
            // verschiebemodusToolStripMenuItem
            // 
            this.verschiebemodusToolStripMenuItem.Text = "Verschiebemodus";
            this.verschiebemodusToolStripMenuItem.Name = "verschiebemodusToolStripMenuItem";
            this.verschiebemodusToolStripMenuItem.Click += new System.EventHandler(this.verschiebemodusToolStripMenuItem_Click);
            // 
            // zeichenmodusToolStripMenuItem
            // 
            this.zeichenmodusToolStripMenuItem.Text = "Zeichenmodus";
            this.zeichenmodusToolStripMenuItem.Name = "zeichenmodusToolStripMenuItem";
            this.zeichenmodusToolStripMenuItem.Click += new System.EventHandler(this.zeichenmodusToolStripMenuItem_Click);
            // 
            // menuHelpLicenseInfos
            // 
            this.menuHelpLicenseInfos.Caption = "License infos";
            this.menuHelpLicenseInfos.Id = 53;
            this.menuHelpLicenseInfos.Name = "menuHelpLicenseInfos";
            this.menuHelpLicenseInfos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHelpLicenseInfos_ItemClick);
            // 
            // MenuDebugItemSafImport
            // 
            this.MenuDebugItemSafImport.Caption = "SAF import";
            this.MenuDebugItemSafImport.Id = 54;
            this.MenuDebugItemSafImport.Name = "MenuDebugItemSafImport";
            this.MenuDebugItemSafImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuDebugItemSafImport_ItemClick);
            // 
            // xtraTabPagePartitionWalls
            // 
            this.xtraTabPagePartitionWalls.Controls.Add(this.xtraTabControlPartitionWallProperties);
            this.xtraTabPagePartitionWalls.Controls.Add(this.partitionWallTree);
            this.xtraTabPagePartitionWalls.Tag = "PartitionWalls";
            this.xtraTabPagePartitionWalls.Text = "Partition walls";
            this.xtraTabPagePartitionWalls.PageVisible = false;
            this.xtraTabPagePartitionWalls.Name = "xtraTabPagePartitionWalls";
            // 
            // xtraTabControlPartitionWallProperties
            // 
            this.xtraTabControlPartitionWallProperties.Controls.Add(this.xtraTabPagePartitionWallProperties);
            this.xtraTabControlPartitionWallProperties.Controls.Add(this.xtraTabPageExtendedPartitionWallProperties);
            this.xtraTabControlPartitionWallProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlPartitionWallProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {this.xtraTabPagePartitionWallProperties, this.xtraTabPageExtendedPartitionWallProperties});
            this.xtraTabControlPartitionWallProperties.Name = "xtraTabControlPartitionWallProperties";
            // 
            // xtraTabPagePartitionWallProperties
            // 
            this.xtraTabPagePartitionWallProperties.Controls.Add(this.allFloorsPartitionWallCheck);
            this.xtraTabPagePartitionWallProperties.Controls.Add(this.newPartitionWallGroup);
            this.xtraTabPagePartitionWallProperties.Controls.Add(this.relCoordsPartitionWalls);
            this.xtraTabPagePartitionWallProperties.Controls.Add(this.refPointPartitionWallsGroup);
            this.xtraTabPagePartitionWallProperties.Controls.Add(this.deletePartitionWall);
            this.xtraTabPagePartitionWallProperties.Controls.Add(this.masonryGroupPartition);
            this.xtraTabPagePartitionWallProperties.Text = "Properties";
            this.xtraTabPagePartitionWallProperties.AutoScroll = true;
            this.xtraTabPagePartitionWallProperties.Name = "xtraTabPagePartitionWallProperties";
            // 
            // allFloorsPartitionWallCheck
            // 
            this.allFloorsPartitionWallCheck.Location = new System.Drawing.Point(4, 4);
            this.allFloorsPartitionWallCheck.Size = new System.Drawing.Size(180, 20);
            this.allFloorsPartitionWallCheck.Text = "All floors";
            this.allFloorsPartitionWallCheck.Name = "allFloorsPartitionWallCheck";
            // 
            // newPartitionWallGroup
            // 
            this.newPartitionWallGroup.Controls.Add(this.partitionPoint1Group);
            this.newPartitionWallGroup.Controls.Add(this.partitionPoint2Group);
            this.newPartitionWallGroup.Controls.Add(this.newPartitionWall);
            this.newPartitionWallGroup.Location = new System.Drawing.Point(4, 28);
            this.newPartitionWallGroup.Size = new System.Drawing.Size(390, 112);
            this.newPartitionWallGroup.Text = "New";
            this.newPartitionWallGroup.Name = "newPartitionWallGroup";
            // 
            // partitionPoint2Group
            // 
            this.partitionPoint2Group.Controls.Add(this.nPartWLX2);
            this.partitionPoint2Group.Controls.Add(this.newPartitionWallX2);
            this.partitionPoint2Group.Controls.Add(this.labelControl24);
            this.partitionPoint2Group.Controls.Add(this.nPartWLY2);
            this.partitionPoint2Group.Controls.Add(this.newPartitionWallY2);
            this.partitionPoint2Group.Controls.Add(this.labelControl27);
            this.partitionPoint2Group.Location = new System.Drawing.Point(190, 24);
            this.partitionPoint2Group.Size = new System.Drawing.Size(180, 52);
            this.partitionPoint2Group.Name = "partitionPoint2Group";
            // 
            // newPartitionWallX2
            // 
            this.newPartitionWallX2.Location = new System.Drawing.Point(40, 3);
            this.newPartitionWallX2.Size = new System.Drawing.Size(70, 20);
            this.newPartitionWallX2.Name = "newPartitionWallX2";
            this.newPartitionWallX2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newPartitionWallX2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newPartitionWallX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newPartitionWallX2.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // newPartitionWallY2
            // 
            this.newPartitionWallY2.Location = new System.Drawing.Point(40, 26);
            this.newPartitionWallY2.Size = new System.Drawing.Size(70, 20);
            this.newPartitionWallY2.Name = "newPartitionWallY2";
            this.newPartitionWallY2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newPartitionWallY2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newPartitionWallY2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newPartitionWallY2.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(114, 6);
            this.labelControl24.Text = "cm";
            this.labelControl24.AutoSize = true;
            this.labelControl24.Name = "labelControl24";
            // 
            // nPartWLY2
            // 
            this.nPartWLY2.Location = new System.Drawing.Point(4, 29);
            this.nPartWLY2.Text = "Y2:";
            this.nPartWLY2.AutoSize = true;
            this.nPartWLY2.Name = "nPartWLY2";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(114, 29);
            this.labelControl27.Text = "cm";
            this.labelControl27.AutoSize = true;
            this.labelControl27.Name = "labelControl27";
            // 
            // nPartWLX2
            // 
            this.nPartWLX2.Location = new System.Drawing.Point(4, 6);
            this.nPartWLX2.Text = "X2:";
            this.nPartWLX2.AutoSize = true;
            this.nPartWLX2.Name = "nPartWLX2";
            // 
            // partitionPoint1Group
            // 
            this.partitionPoint1Group.Controls.Add(this.nPartWLX1);
            this.partitionPoint1Group.Controls.Add(this.newPartitionWallX1);
            this.partitionPoint1Group.Controls.Add(this.labelControl35);
            this.partitionPoint1Group.Controls.Add(this.nPartWLY1);
            this.partitionPoint1Group.Controls.Add(this.newPartitionWallY1);
            this.partitionPoint1Group.Controls.Add(this.labelControl36);
            this.partitionPoint1Group.Location = new System.Drawing.Point(4, 24);
            this.partitionPoint1Group.Size = new System.Drawing.Size(180, 52);
            this.partitionPoint1Group.Name = "partitionPoint1Group";
            // 
            // nPartWLX1
            // 
            this.nPartWLX1.Location = new System.Drawing.Point(4, 6);
            this.nPartWLX1.Text = "X1:";
            this.nPartWLX1.AutoSize = true;
            this.nPartWLX1.Name = "nPartWLX1";
            // 
            // newPartitionWallX1
            // 
            this.newPartitionWallX1.Location = new System.Drawing.Point(40, 3);
            this.newPartitionWallX1.Size = new System.Drawing.Size(70, 20);
            this.newPartitionWallX1.Name = "newPartitionWallX1";
            this.newPartitionWallX1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newPartitionWallX1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newPartitionWallX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newPartitionWallX1.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // newPartitionWallY1
            // 
            this.newPartitionWallY1.Location = new System.Drawing.Point(40, 26);
            this.newPartitionWallY1.Size = new System.Drawing.Size(70, 20);
            this.newPartitionWallY1.Name = "newPartitionWallY1";
            this.newPartitionWallY1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.newPartitionWallY1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.newPartitionWallY1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.newPartitionWallY1.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            // 
            // nPartWLY1
            // 
            this.nPartWLY1.Location = new System.Drawing.Point(4, 29);
            this.nPartWLY1.Text = "Y1:";
            this.nPartWLY1.AutoSize = true;
            this.nPartWLY1.Name = "nPartWLY1";
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(114, 6);
            this.labelControl35.Text = "cm";
            this.labelControl35.AutoSize = true;
            this.labelControl35.Name = "labelControl35";
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(114, 29);
            this.labelControl36.Text = "cm";
            this.labelControl36.AutoSize = true;
            this.labelControl36.Name = "labelControl36";
            // 
            // newPartitionWall
            // 
            this.newPartitionWall.Location = new System.Drawing.Point(4, 82);
            this.newPartitionWall.Size = new System.Drawing.Size(120, 24);
            this.newPartitionWall.Text = "New";
            this.newPartitionWall.Name = "newPartitionWall";
            this.newPartitionWall.Click += new System.EventHandler(this.newPartitionWall_Click);
            // 
            // refPointPartitionWallsGroup
            // 
            this.refPointPartitionWallsGroup.Controls.Add(this.refPointPartitionWallsRadioAuto);
            this.refPointPartitionWallsGroup.Controls.Add(this.refPointPartitionWallsRadioFix);
            this.refPointPartitionWallsGroup.Controls.Add(this.rPPartWLX);
            this.refPointPartitionWallsGroup.Controls.Add(this.refPointPartitionWallsX);
            this.refPointPartitionWallsGroup.Controls.Add(this.labelControl37);
            this.refPointPartitionWallsGroup.Controls.Add(this.rPPartWLY);
            this.refPointPartitionWallsGroup.Controls.Add(this.refPointPartitionWallsY);
            this.refPointPartitionWallsGroup.Controls.Add(this.labelControl38);
            this.refPointPartitionWallsGroup.Location = new System.Drawing.Point(4, 174);
            this.refPointPartitionWallsGroup.Size = new System.Drawing.Size(390, 80);
            this.refPointPartitionWallsGroup.Text = "Ref point";
            this.refPointPartitionWallsGroup.Enabled = false;
            this.refPointPartitionWallsGroup.Name = "refPointPartitionWallsGroup";
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(238, 29);
            this.labelControl37.Text = "cm";
            this.labelControl37.AutoSize = true;
            this.labelControl37.Name = "labelControl37";
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(238, 53);
            this.labelControl38.Text = "cm";
            this.labelControl38.AutoSize = true;
            this.labelControl38.Name = "labelControl38";
            // 
            // refPointPartitionWallsRadioAuto
            // 
            this.refPointPartitionWallsRadioAuto.Location = new System.Drawing.Point(6, 26);
            this.refPointPartitionWallsRadioAuto.Size = new System.Drawing.Size(60, 22);
            this.refPointPartitionWallsRadioAuto.Text = "Auto";
            this.refPointPartitionWallsRadioAuto.GroupIndex = 1;
            this.refPointPartitionWallsRadioAuto.Down = true;
            this.refPointPartitionWallsRadioAuto.Name = "refPointPartitionWallsRadioAuto";
            // 
            // refPointPartitionWallsRadioFix
            // 
            this.refPointPartitionWallsRadioFix.Location = new System.Drawing.Point(70, 26);
            this.refPointPartitionWallsRadioFix.Size = new System.Drawing.Size(60, 22);
            this.refPointPartitionWallsRadioFix.Text = "Fix";
            this.refPointPartitionWallsRadioFix.GroupIndex = 1;
            this.refPointPartitionWallsRadioFix.Name = "refPointPartitionWallsRadioFix";
            // 
            // rPPartWLX
            // 
            this.rPPartWLX.Location = new System.Drawing.Point(140, 29);
            this.rPPartWLX.Text = "X:";
            this.rPPartWLX.AutoSize = true;
            this.rPPartWLX.Name = "rPPartWLX";
            // 
            // rPPartWLY
            // 
            this.rPPartWLY.Location = new System.Drawing.Point(140, 53);
            this.rPPartWLY.Text = "Y:";
            this.rPPartWLY.AutoSize = true;
            this.rPPartWLY.Name = "rPPartWLY";
            // 
            // refPointPartitionWallsY
            // 
            this.refPointPartitionWallsY.Location = new System.Drawing.Point(164, 50);
            this.refPointPartitionWallsY.Size = new System.Drawing.Size(70, 20);
            this.refPointPartitionWallsY.EditValue = 0D;
            this.refPointPartitionWallsY.Name = "refPointPartitionWallsY";
            this.refPointPartitionWallsY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointPartitionWallsY.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointPartitionWallsY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointPartitionWallsY.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointPartitionWallsY.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // refPointPartitionWallsX
            // 
            this.refPointPartitionWallsX.Location = new System.Drawing.Point(164, 26);
            this.refPointPartitionWallsX.Size = new System.Drawing.Size(70, 20);
            this.refPointPartitionWallsX.EditValue = 0D;
            this.refPointPartitionWallsX.Name = "refPointPartitionWallsX";
            this.refPointPartitionWallsX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            this.refPointPartitionWallsX.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.refPointPartitionWallsX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.refPointPartitionWallsX.Validating += new System.ComponentModel.CancelEventHandler(this.validateEditors_Validating);
            this.refPointPartitionWallsX.EditValueChanged += new System.EventHandler(this.refPointChanged);
            // 
            // relCoordsPartitionWalls
            // 
            this.relCoordsPartitionWalls.Location = new System.Drawing.Point(4, 146);
            this.relCoordsPartitionWalls.Size = new System.Drawing.Size(160, 24);
            this.relCoordsPartitionWalls.Text = "Relative coordinates";
            this.relCoordsPartitionWalls.Name = "relCoordsPartitionWalls";
            this.relCoordsPartitionWalls.Click += new System.EventHandler(this.relCoordsPartitionWalls_Click);
            // 
            // deletePartitionWall
            // 
            this.deletePartitionWall.Location = new System.Drawing.Point(4, 260);
            this.deletePartitionWall.Size = new System.Drawing.Size(160, 24);
            this.deletePartitionWall.Text = "Delete partition wall";
            this.deletePartitionWall.Enabled = false;
            this.deletePartitionWall.Name = "deletePartitionWall";
            this.deletePartitionWall.Click += new System.EventHandler(this.deletePartitionWall_Click);
            // 
            // masonryGroupPartition
            // 
            this.masonryGroupPartition.Controls.Add(this.label7);
            this.masonryGroupPartition.Controls.Add(this.listBoxPartitionMaterial);
            this.masonryGroupPartition.Controls.Add(this.editPartitionMaterials);
            this.masonryGroupPartition.Location = new System.Drawing.Point(4, 290);
            this.masonryGroupPartition.Size = new System.Drawing.Size(390, 150);
            this.masonryGroupPartition.Text = "Material";
            this.masonryGroupPartition.Name = "masonryGroupPartition";
            // 
            // editPartitionMaterials
            // 
            this.editPartitionMaterials.Location = new System.Drawing.Point(282, 44);
            this.editPartitionMaterials.Size = new System.Drawing.Size(100, 24);
            this.editPartitionMaterials.Text = "Edit materials";
            this.editPartitionMaterials.Name = "editPartitionMaterials";
            this.editPartitionMaterials.Click += new System.EventHandler(this.editPartitionMaterials_Click);
            // 
            // listBoxPartitionMaterial
            // 
            this.listBoxPartitionMaterial.Location = new System.Drawing.Point(6, 44);
            this.listBoxPartitionMaterial.Size = new System.Drawing.Size(270, 100);
            this.listBoxPartitionMaterial.Name = "listBoxPartitionMaterial";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 26);
            this.label7.Text = "Material";
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            // 
            // xtraTabPageExtendedPartitionWallProperties
            // 
            this.xtraTabPageExtendedPartitionWallProperties.Text = "Extended properties";
            this.xtraTabPageExtendedPartitionWallProperties.Name = "xtraTabPageExtendedPartitionWallProperties";
            // 
            // partitionWallTree
            // 
            this.partitionWallTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {this.partitionWallColumn, this.partitionWallPointX, this.partitionWallPointY});
            this.partitionWallTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.repositoryItemTextEdit5, this.repositoryItemButtonEdit2});
            this.partitionWallTree.OptionsBehavior.AutoPopulateColumns = false;
            this.partitionWallTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.partitionWallTree.Height = 170;
            this.partitionWallTree.Name = "partitionWallTree";
            this.partitionWallTree.SelectionChanged += new System.EventHandler(this.partitionWallTree_SelectionChanged);
            this.partitionWallTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.partitionWallTree_CellValueChanged);
            // 
            // partitionWallColumn
            // 
            this.partitionWallColumn.Caption = "Partition wall";
            this.partitionWallColumn.FieldName = "PartitionWall";
            this.partitionWallColumn.Name = "partitionWallColumn";
            this.partitionWallColumn.Visible = true;
            this.partitionWallColumn.Width = 150;
            // 
            // partitionWallPointX
            // 
            this.partitionWallPointX.Caption = "X";
            this.partitionWallPointX.FieldName = "X";
            this.partitionWallPointX.Name = "partitionWallPointX";
            this.partitionWallPointX.Visible = true;
            this.partitionWallPointX.Width = 90;
            // 
            // partitionWallPointY
            // 
            this.partitionWallPointY.Caption = "Y";
            this.partitionWallPointY.FieldName = "Y";
            this.partitionWallPointY.Name = "partitionWallPointY";
            this.partitionWallPointY.Visible = true;
            this.partitionWallPointY.Width = 90;
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            this.repositoryItemTextEdit5.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.repositoryItemTextEdit5.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.validateEditors_EditValueChanging);
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.ReadOnly = true;
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // barButtonItemDebugOptions
            // 
            this.barButtonItemDebugOptions.Caption = "Debug options";
            this.barButtonItemDebugOptions.Id = 55;
            this.barButtonItemDebugOptions.Name = "barButtonItemDebugOptions";
            this.barButtonItemDebugOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDebugOptions_ItemClick);
            this.splitContainerControlVert.Panel1.Controls.Add(this.splitContainerControlHorz1);
            this.splitContainerControlVert.Panel2.Controls.Add(this.panelDraw);
            this.splitContainerControlHorz1.Panel1.Controls.Add(this.groupBuildingTree);
            this.splitContainerControlHorz1.Panel1.Controls.Add(this.normBoxGroup);
            this.splitContainerControlHorz1.Panel2.Controls.Add(this.splitContainerControlHorz2);
            this.splitContainerControlHorz2.Panel1.Controls.Add(this.floorTree);
            this.splitContainerControlHorz2.Panel2.Controls.Add(this.tabFloor);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 820);
            this.Controls.Add(this.splitContainerControlVert);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MINEA";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partitionWallTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPartitionMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryGroupPartition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointPartitionWallsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partitionPoint1Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partitionPoint2Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPartitionWallGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlPartitionWallProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposItemSpinEditDXF_Radius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.joistTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxJoistMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.joistMatGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointJoistsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.joistPoint1Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.joistPoint2Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newJoistGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlJoistProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposCalcParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointSlabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPointSlabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxRoofMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roofMaterialGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSlabMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabMaterialPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSlabProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointSupportGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newSupportGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxSupMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportPropsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSupportProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposRoofLoadDistr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDistrRoofLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roofLoadDistrPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refPointWallsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.point1Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.point2Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newWallGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlWallProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposGridParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposSupportPointEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supportData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposWallsNoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposWallsPointEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wallTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normBoxGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBuildingTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposNormDependent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposNrOfFloors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposNoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposPointEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelDraw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposFloorHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposEQZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposBuilding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buildingTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlHorz2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlHorz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlVert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.splitContainerControlVert.Panel1.ResumeLayout(false);
            this.splitContainerControlVert.Panel2.ResumeLayout(false);
            this.splitContainerControlHorz1.Panel1.ResumeLayout(false);
            this.splitContainerControlHorz1.Panel2.ResumeLayout(false);
            this.splitContainerControlHorz2.Panel1.ResumeLayout(false);
            this.splitContainerControlHorz2.Panel2.ResumeLayout(false);
            this.contextMenuStripPanelDraw.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
