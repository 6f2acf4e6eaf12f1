namespace ZALRINIX
{
    partial class EQZoneDialog_2020
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EQZoneDialog_2020));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView1 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView2 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel3 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView3 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel4 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView4 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel5 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView5 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel6 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView6 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel7 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView7 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel8 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView8 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel9 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView9 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel10 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView10 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            this.positionGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.labelControlUndergroundInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCoordinates = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonEqInfo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonInputSapr = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonInputCoordinates = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonInteractiveSearch = new DevExpress.XtraEditors.SimpleButton();
            this.textEditStreet = new DevExpress.XtraEditors.TextEdit();
            this.labelControlStreet = new DevExpress.XtraEditors.LabelControl();
            this.textEditTown = new DevExpress.XtraEditors.TextEdit();
            this.labelControlTown = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonGetCoords = new DevExpress.XtraEditors.SimpleButton();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labeldampDingEn = new System.Windows.Forms.Label();
            this.viscousDamping = new DevExpress.XtraEditors.SpinEdit();
            this.signiLantatraLabel = new DevExpress.XtraEditors.LabelControl();
            this.checkExpandedPlateau = new DevExpress.XtraEditors.CheckEdit();
            this.tabControlEQData = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageNormSpectrum = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControlSpectMap = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageSpect = new DevExpress.XtraTab.XtraTabPage();
            this.chartNormSpectrum = new DevExpress.XtraCharts.ChartControl();
            this.xtraTabPageMap = new DevExpress.XtraTab.XtraTabPage();
            this.mapControlMain = new DevExpress.XtraMap.MapControl();
            this.imageLayer1 = new DevExpress.XtraMap.ImageLayer();
            this.openStreetMapDataProviderMain = new DevExpress.XtraMap.OpenStreetMapDataProvider();
            this.informationLayer1 = new DevExpress.XtraMap.InformationLayer();
            this.osmSearchDataProviderMain = new DevExpress.XtraMap.OsmSearchDataProvider();
            this.vectorItemsLayer1 = new DevExpress.XtraMap.VectorItemsLayer();
            this.mapItemStorageMain = new DevExpress.XtraMap.MapItemStorage();
            this.groupControlSpectParameter = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditSubSoil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditBedRock = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditSapR = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSapR = new DevExpress.XtraEditors.LabelControl();
            this.labelSigniFactor = new DevExpress.XtraEditors.LabelControl();
            this.labelFactor_q_y = new System.Windows.Forms.Label();
            this.spinFactor_q_y = new DevExpress.XtraEditors.SpinEdit();
            this.spinFactor_q_x = new DevExpress.XtraEditors.SpinEdit();
            this.labelFactor_q_x = new System.Windows.Forms.Label();
            this.tabPageCustomSpectrum = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlCustomPoints = new DevExpress.XtraEditors.GroupControl();
            this.treeListSpectrum = new DevExpress.XtraTreeList.TreeList();
            this.columnX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposDoubleEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.columnY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelSigniFactorCustomSpec = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTc = new DevExpress.XtraEditors.SpinEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.popupMenuNormSpect = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemCopyNormSpectX = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyNormSpectY = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupClearAll = new DevExpress.XtraBars.BarButtonItem();
            this.popupCopy = new DevExpress.XtraBars.BarButtonItem();
            this.popupPaste = new DevExpress.XtraBars.BarButtonItem();
            this.spect4149 = new DevExpress.XtraCharts.ChartControl();
            this.labelSigniLantatraCustomSpec = new DevExpress.XtraEditors.LabelControl();
            this.buttonAddPoint = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlTc = new DevExpress.XtraEditors.LabelControl();
            this.buttonDelPoint = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlCustSpect = new DevExpress.XtraEditors.GroupControl();
            this.chartSpectrum = new DevExpress.XtraCharts.ChartControl();
            this.tabPageDin4149 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlSpect4149 = new DevExpress.XtraEditors.GroupControl();
            this.groupControlSpectParameter4149 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditEqZone4149 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditSubSoil4149 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditBedRock4149 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelBedRock4149 = new System.Windows.Forms.Label();
            this.labelSubSoil4149 = new System.Windows.Forms.Label();
            this.labelEqZone4149 = new System.Windows.Forms.Label();
            this.spinEditQy4149 = new DevExpress.XtraEditors.SpinEdit();
            this.labelQy4149 = new System.Windows.Forms.Label();
            this.spinEditQx4149 = new DevExpress.XtraEditors.SpinEdit();
            this.labelQx4149 = new System.Windows.Forms.Label();
            this.checkEditExpandedPlateau4149 = new DevExpress.XtraEditors.CheckEdit();
            this.labelDamp4149 = new System.Windows.Forms.Label();
            this.spinEditDamp4149 = new DevExpress.XtraEditors.SpinEdit();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.groupSpecType = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditSpectType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.positionGroupBox)).BeginInit();
            this.positionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viscousDamping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExpandedPlateau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEQData)).BeginInit();
            this.tabControlEQData.SuspendLayout();
            this.tabPageNormSpectrum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSpectMap)).BeginInit();
            this.xtraTabControlSpectMap.SuspendLayout();
            this.xtraTabPageSpect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartNormSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView4)).BeginInit();
            this.xtraTabPageMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSpectParameter)).BeginInit();
            this.groupControlSpectParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubSoil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBedRock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSapR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFactor_q_y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFactor_q_x.Properties)).BeginInit();
            this.tabPageCustomSpectrum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCustomPoints)).BeginInit();
            this.groupControlCustomPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposDoubleEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNormSpect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spect4149)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCustSpect)).BeginInit();
            this.groupControlCustSpect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView10)).BeginInit();
            this.tabPageDin4149.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSpect4149)).BeginInit();
            this.groupControlSpect4149.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSpectParameter4149)).BeginInit();
            this.groupControlSpectParameter4149.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqZone4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubSoil4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBedRock4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditQy4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditQx4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExpandedPlateau4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDamp4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpecType)).BeginInit();
            this.groupSpecType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSpectType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // positionGroupBox
            // 
            resources.ApplyResources(this.positionGroupBox, "positionGroupBox");
            this.positionGroupBox.Controls.Add(this.labelControlUndergroundInfo);
            this.positionGroupBox.Controls.Add(this.labelControlCoordinates);
            this.positionGroupBox.Controls.Add(this.simpleButtonEqInfo);
            this.positionGroupBox.Controls.Add(this.simpleButtonInputSapr);
            this.positionGroupBox.Controls.Add(this.simpleButtonInputCoordinates);
            this.positionGroupBox.Controls.Add(this.simpleButtonInteractiveSearch);
            this.positionGroupBox.Controls.Add(this.textEditStreet);
            this.positionGroupBox.Controls.Add(this.labelControlStreet);
            this.positionGroupBox.Controls.Add(this.textEditTown);
            this.positionGroupBox.Controls.Add(this.labelControlTown);
            this.positionGroupBox.Controls.Add(this.simpleButtonGetCoords);
            this.positionGroupBox.Name = "positionGroupBox";
            // 
            // labelControlUndergroundInfo
            // 
            resources.ApplyResources(this.labelControlUndergroundInfo, "labelControlUndergroundInfo");
            this.labelControlUndergroundInfo.Name = "labelControlUndergroundInfo";
            // 
            // labelControlCoordinates
            // 
            resources.ApplyResources(this.labelControlCoordinates, "labelControlCoordinates");
            this.labelControlCoordinates.Name = "labelControlCoordinates";
            // 
            // simpleButtonEqInfo
            // 
            this.simpleButtonEqInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonEqInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonEqInfo.ImageOptions.Image")));
            this.simpleButtonEqInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonEqInfo, "simpleButtonEqInfo");
            this.simpleButtonEqInfo.Name = "simpleButtonEqInfo";
            this.simpleButtonEqInfo.Click += new System.EventHandler(this.simpleButtonEqInfo_Click);
            // 
            // simpleButtonInputSapr
            // 
            this.simpleButtonInputSapr.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInputSapr.ImageOptions.Image")));
            resources.ApplyResources(this.simpleButtonInputSapr, "simpleButtonInputSapr");
            this.simpleButtonInputSapr.Name = "simpleButtonInputSapr";
            this.simpleButtonInputSapr.Click += new System.EventHandler(this.simpleButtonInputSapr_Click);
            // 
            // simpleButtonInputCoordinates
            // 
            this.simpleButtonInputCoordinates.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInputCoordinates.ImageOptions.Image")));
            resources.ApplyResources(this.simpleButtonInputCoordinates, "simpleButtonInputCoordinates");
            this.simpleButtonInputCoordinates.Name = "simpleButtonInputCoordinates";
            this.simpleButtonInputCoordinates.Click += new System.EventHandler(this.simpleButtonInputCoordinates_Click);
            // 
            // simpleButtonInteractiveSearch
            // 
            this.simpleButtonInteractiveSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInteractiveSearch.ImageOptions.Image")));
            resources.ApplyResources(this.simpleButtonInteractiveSearch, "simpleButtonInteractiveSearch");
            this.simpleButtonInteractiveSearch.Name = "simpleButtonInteractiveSearch";
            this.simpleButtonInteractiveSearch.Click += new System.EventHandler(this.simpleButtonInteractiveSearch_Click);
            // 
            // textEditStreet
            // 
            resources.ApplyResources(this.textEditStreet, "textEditStreet");
            this.textEditStreet.Name = "textEditStreet";
            this.textEditStreet.Properties.ReadOnly = true;
            this.textEditStreet.EditValueChanged += new System.EventHandler(this.textEditStreet_EditValueChanged);
            // 
            // labelControlStreet
            // 
            resources.ApplyResources(this.labelControlStreet, "labelControlStreet");
            this.labelControlStreet.Name = "labelControlStreet";
            // 
            // textEditTown
            // 
            resources.ApplyResources(this.textEditTown, "textEditTown");
            this.textEditTown.Name = "textEditTown";
            this.textEditTown.Properties.ReadOnly = true;
            this.textEditTown.EditValueChanged += new System.EventHandler(this.textEditTown_EditValueChanged);
            // 
            // labelControlTown
            // 
            resources.ApplyResources(this.labelControlTown, "labelControlTown");
            this.labelControlTown.Name = "labelControlTown";
            // 
            // simpleButtonGetCoords
            // 
            this.simpleButtonGetCoords.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonGetCoords.ImageOptions.Image")));
            resources.ApplyResources(this.simpleButtonGetCoords, "simpleButtonGetCoords");
            this.simpleButtonGetCoords.Name = "simpleButtonGetCoords";
            this.simpleButtonGetCoords.Click += new System.EventHandler(this.simpleButtonGetCoords_Click);
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.Name = "ok";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Name = "cancel";
            // 
            // labeldampDingEn
            // 
            resources.ApplyResources(this.labeldampDingEn, "labeldampDingEn");
            this.labeldampDingEn.Name = "labeldampDingEn";
            // 
            // viscousDamping
            // 
            resources.ApplyResources(this.viscousDamping, "viscousDamping");
            this.viscousDamping.Name = "viscousDamping";
            this.viscousDamping.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.viscousDamping.Properties.DisplayFormat.FormatString = "p1";
            this.viscousDamping.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.viscousDamping.Properties.EditFormat.FormatString = "p1";
            this.viscousDamping.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.viscousDamping.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.viscousDamping.Properties.Mask.EditMask = resources.GetString("viscousDamping.Properties.Mask.EditMask");
            this.viscousDamping.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.viscousDamping.EditValueChanged += new System.EventHandler(this.viscousDamping_EditValueChanged);
            // 
            // signiLantatraLabel
            // 
            resources.ApplyResources(this.signiLantatraLabel, "signiLantatraLabel");
            this.signiLantatraLabel.Name = "signiLantatraLabel";
            // 
            // checkExpandedPlateau
            // 
            resources.ApplyResources(this.checkExpandedPlateau, "checkExpandedPlateau");
            this.checkExpandedPlateau.Name = "checkExpandedPlateau";
            this.checkExpandedPlateau.Properties.Caption = resources.GetString("checkExpandedPlateau.Properties.Caption");
            this.checkExpandedPlateau.CheckedChanged += new System.EventHandler(this.checkExpandedPlateau_CheckedChanged);
            // 
            // tabControlEQData
            // 
            resources.ApplyResources(this.tabControlEQData, "tabControlEQData");
            this.tabControlEQData.Name = "tabControlEQData";
            this.tabControlEQData.SelectedTabPage = this.tabPageNormSpectrum;
            this.tabControlEQData.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageNormSpectrum,
            this.tabPageCustomSpectrum,
            this.tabPageDin4149});
            this.tabControlEQData.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlEQData_SelectedPageChanged);
            this.tabControlEQData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControlEQData_KeyDown);
            // 
            // tabPageNormSpectrum
            // 
            this.tabPageNormSpectrum.Controls.Add(this.xtraTabControlSpectMap);
            this.tabPageNormSpectrum.Controls.Add(this.groupControlSpectParameter);
            this.tabPageNormSpectrum.Controls.Add(this.positionGroupBox);
            this.tabPageNormSpectrum.Name = "tabPageNormSpectrum";
            resources.ApplyResources(this.tabPageNormSpectrum, "tabPageNormSpectrum");
            // 
            // xtraTabControlSpectMap
            // 
            resources.ApplyResources(this.xtraTabControlSpectMap, "xtraTabControlSpectMap");
            this.xtraTabControlSpectMap.Name = "xtraTabControlSpectMap";
            this.xtraTabControlSpectMap.SelectedTabPage = this.xtraTabPageSpect;
            this.xtraTabControlSpectMap.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageSpect,
            this.xtraTabPageMap});
            // 
            // xtraTabPageSpect
            // 
            this.xtraTabPageSpect.Controls.Add(this.chartNormSpectrum);
            this.xtraTabPageSpect.Name = "xtraTabPageSpect";
            resources.ApplyResources(this.xtraTabPageSpect, "xtraTabPageSpect");
            // 
            // chartNormSpectrum
            // 
            this.chartNormSpectrum.AppearanceNameSerializable = "Light";
            this.chartNormSpectrum.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartNormSpectrum.CrosshairOptions.GroupHeaderPattern = "{A:f2}";
            xyDiagram1.AxisX.Title.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("resource.DXFont")));
            xyDiagram1.AxisX.Title.Text = resources.GetString("resource.Text");
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.GridLines.Visible = false;
            xyDiagram1.AxisY.Title.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("resource.DXFont1")));
            xyDiagram1.AxisY.Title.Text = resources.GetString("resource.Text1");
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BorderVisible = false;
            this.chartNormSpectrum.Diagram = xyDiagram1;
            resources.ApplyResources(this.chartNormSpectrum, "chartNormSpectrum");
            this.chartNormSpectrum.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartNormSpectrum.Legend.AlignmentHorizontal")));
            this.chartNormSpectrum.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chartNormSpectrum.Legend.AlignmentVertical")));
            this.chartNormSpectrum.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartNormSpectrum.Legend.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("chartNormSpectrum.Legend.DXFont")));
            this.chartNormSpectrum.Legend.EquallySpacedItems = false;
            this.chartNormSpectrum.Legend.Name = "Default Legend";
            this.chartNormSpectrum.Name = "chartNormSpectrum";
            this.barManager.SetPopupContextMenu(this.chartNormSpectrum, this.popupMenuNormSpect);
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel1.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            pointSeriesLabel1.TextPattern = "{V}";
            series1.Label = pointSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series1, "series1");
            series1.SeriesID = 0;
            scatterLineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.View = scatterLineSeriesView1;
            series1.Visible = false;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series2.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel2.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.Label = pointSeriesLabel2;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series2, "series2");
            series2.SeriesID = 1;
            scatterLineSeriesView2.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            scatterLineSeriesView2.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.View = scatterLineSeriesView2;
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series3.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel3.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series3.Label = pointSeriesLabel3;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series3, "series3");
            series3.SeriesID = 2;
            scatterLineSeriesView3.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            scatterLineSeriesView3.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series3.View = scatterLineSeriesView3;
            this.chartNormSpectrum.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2,
            series3};
            pointSeriesLabel4.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartNormSpectrum.SeriesTemplate.Label = pointSeriesLabel4;
            this.chartNormSpectrum.SeriesTemplate.View = scatterLineSeriesView4;
            this.chartNormSpectrum.SmallChartText.Text = resources.GetString("chartNormSpectrum.SmallChartText.Text");
            // 
            // xtraTabPageMap
            // 
            this.xtraTabPageMap.Controls.Add(this.mapControlMain);
            this.xtraTabPageMap.Name = "xtraTabPageMap";
            resources.ApplyResources(this.xtraTabPageMap, "xtraTabPageMap");
            // 
            // mapControlMain
            // 
            resources.ApplyResources(this.mapControlMain, "mapControlMain");
            this.mapControlMain.Layers.Add(this.imageLayer1);
            this.mapControlMain.Layers.Add(this.informationLayer1);
            this.mapControlMain.Layers.Add(this.vectorItemsLayer1);
            this.mapControlMain.Name = "mapControlMain";
            this.mapControlMain.NavigationPanelOptions.Height = 40;
            this.mapControlMain.NavigationPanelOptions.ShowMilesScale = false;
            this.mapControlMain.NavigationPanelOptions.ShowScrollButtons = false;
            this.mapControlMain.NavigationPanelOptions.ShowZoomTrackbar = false;
            this.mapControlMain.SearchPanelOptions.Visible = false;
            this.imageLayer1.DataProvider = this.openStreetMapDataProviderMain;
            this.openStreetMapDataProviderMain.TileUriTemplate = "http://maps.omniscale.net/v2/YOUR_API_KEY/style.default/{1}/{2}/{3}.png";
            this.informationLayer1.DataProvider = this.osmSearchDataProviderMain;
            this.vectorItemsLayer1.AllowEditItems = false;
            this.vectorItemsLayer1.Data = this.mapItemStorageMain;
            this.vectorItemsLayer1.EnableHighlighting = false;
            this.vectorItemsLayer1.EnableSelection = false;
            // 
            // groupControlSpectParameter
            // 
            resources.ApplyResources(this.groupControlSpectParameter, "groupControlSpectParameter");
            this.groupControlSpectParameter.Controls.Add(this.comboBoxEditSubSoil);
            this.groupControlSpectParameter.Controls.Add(this.comboBoxEditBedRock);
            this.groupControlSpectParameter.Controls.Add(this.label6);
            this.groupControlSpectParameter.Controls.Add(this.label7);
            this.groupControlSpectParameter.Controls.Add(this.simpleButton1);
            this.groupControlSpectParameter.Controls.Add(this.spinEditSapR);
            this.groupControlSpectParameter.Controls.Add(this.labelControlSapR);
            this.groupControlSpectParameter.Controls.Add(this.labelSigniFactor);
            this.groupControlSpectParameter.Controls.Add(this.checkExpandedPlateau);
            this.groupControlSpectParameter.Controls.Add(this.labelFactor_q_y);
            this.groupControlSpectParameter.Controls.Add(this.spinFactor_q_y);
            this.groupControlSpectParameter.Controls.Add(this.spinFactor_q_x);
            this.groupControlSpectParameter.Controls.Add(this.labeldampDingEn);
            this.groupControlSpectParameter.Controls.Add(this.viscousDamping);
            this.groupControlSpectParameter.Controls.Add(this.signiLantatraLabel);
            this.groupControlSpectParameter.Controls.Add(this.labelFactor_q_x);
            this.groupControlSpectParameter.Name = "groupControlSpectParameter";
            // 
            // comboBoxEditSubSoil
            // 
            resources.ApplyResources(this.comboBoxEditSubSoil, "comboBoxEditSubSoil");
            this.comboBoxEditSubSoil.Name = "comboBoxEditSubSoil";
            this.comboBoxEditSubSoil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditSubSoil.Properties.Buttons"))))});
            this.comboBoxEditSubSoil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditSubSoil.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSubSoil_SelectedIndexChanged);
            // 
            // comboBoxEditBedRock
            // 
            resources.ApplyResources(this.comboBoxEditBedRock, "comboBoxEditBedRock");
            this.comboBoxEditBedRock.Name = "comboBoxEditBedRock";
            this.comboBoxEditBedRock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditBedRock.Properties.Buttons"))))});
            this.comboBoxEditBedRock.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditBedRock.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBedRock_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.ImageOptions.Image")));
            this.simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // spinEditSapR
            // 
            resources.ApplyResources(this.spinEditSapR, "spinEditSapR");
            this.spinEditSapR.Name = "spinEditSapR";
            this.spinEditSapR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditSapR.Properties.Buttons"))))});
            this.spinEditSapR.Properties.DisplayFormat.FormatString = "f3";
            this.spinEditSapR.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSapR.Properties.EditFormat.FormatString = "f3";
            this.spinEditSapR.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSapR.Properties.ReadOnly = true;
            this.spinEditSapR.EditValueChanged += new System.EventHandler(this.spinEditSapR_EditValueChanged);
            // 
            // labelControlSapR
            // 
            resources.ApplyResources(this.labelControlSapR, "labelControlSapR");
            this.labelControlSapR.Name = "labelControlSapR";
            // 
            // labelSigniFactor
            // 
            resources.ApplyResources(this.labelSigniFactor, "labelSigniFactor");
            this.labelSigniFactor.Name = "labelSigniFactor";
            // 
            // labelFactor_q_y
            // 
            resources.ApplyResources(this.labelFactor_q_y, "labelFactor_q_y");
            this.labelFactor_q_y.Name = "labelFactor_q_y";
            // 
            // spinFactor_q_y
            // 
            resources.ApplyResources(this.spinFactor_q_y, "spinFactor_q_y");
            this.spinFactor_q_y.Name = "spinFactor_q_y";
            this.spinFactor_q_y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinFactor_q_y.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinFactor_q_y.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinFactor_q_y.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinFactor_q_y.EditValueChanged += new System.EventHandler(this.spinFactor_q_y_EditValueChanged);
            // 
            // spinFactor_q_x
            // 
            resources.ApplyResources(this.spinFactor_q_x, "spinFactor_q_x");
            this.spinFactor_q_x.Name = "spinFactor_q_x";
            this.spinFactor_q_x.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinFactor_q_x.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinFactor_q_x.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinFactor_q_x.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinFactor_q_x.EditValueChanged += new System.EventHandler(this.spinFactor_q_x_EditValueChanged);
            // 
            // labelFactor_q_x
            // 
            resources.ApplyResources(this.labelFactor_q_x, "labelFactor_q_x");
            this.labelFactor_q_x.Name = "labelFactor_q_x";
            // 
            // tabPageCustomSpectrum
            // 
            this.tabPageCustomSpectrum.Controls.Add(this.groupControlCustomPoints);
            this.tabPageCustomSpectrum.Controls.Add(this.groupControlCustSpect);
            this.tabPageCustomSpectrum.Name = "tabPageCustomSpectrum";
            resources.ApplyResources(this.tabPageCustomSpectrum, "tabPageCustomSpectrum");
            // 
            // groupControlCustomPoints
            // 
            resources.ApplyResources(this.groupControlCustomPoints, "groupControlCustomPoints");
            this.groupControlCustomPoints.Controls.Add(this.treeListSpectrum);
            this.groupControlCustomPoints.Controls.Add(this.labelSigniFactorCustomSpec);
            this.groupControlCustomPoints.Controls.Add(this.spinEditTc);
            this.groupControlCustomPoints.Controls.Add(this.labelSigniLantatraCustomSpec);
            this.groupControlCustomPoints.Controls.Add(this.buttonAddPoint);
            this.groupControlCustomPoints.Controls.Add(this.labelControlTc);
            this.groupControlCustomPoints.Controls.Add(this.buttonDelPoint);
            this.groupControlCustomPoints.Name = "groupControlCustomPoints";
            // 
            // treeListSpectrum
            // 
            this.treeListSpectrum.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnX,
            this.columnY});
            resources.ApplyResources(this.treeListSpectrum, "treeListSpectrum");
            this.treeListSpectrum.Name = "treeListSpectrum";
            this.treeListSpectrum.OptionsBehavior.AutoPopulateColumns = false;
            this.treeListSpectrum.OptionsMenu.EnableColumnMenu = false;
            this.treeListSpectrum.OptionsMenu.EnableFooterMenu = false;
            this.treeListSpectrum.OptionsNavigation.AutoMoveRowFocus = true;
            this.treeListSpectrum.OptionsNavigation.EnterMovesNextColumn = true;
            this.treeListSpectrum.OptionsView.ShowButtons = false;
            this.treeListSpectrum.OptionsView.ShowIndicator = false;
            this.treeListSpectrum.OptionsView.ShowRoot = false;
            this.treeListSpectrum.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposDoubleEdit});
            this.treeListSpectrum.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListSpectrum_CellValueChanged);
            // 
            // columnX
            // 
            resources.ApplyResources(this.columnX, "columnX");
            this.columnX.ColumnEdit = this.reposDoubleEdit;
            this.columnX.FieldName = "T [s]";
            this.columnX.Name = "columnX";
            this.columnX.OptionsColumn.AllowMove = false;
            this.columnX.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnX.OptionsColumn.AllowSort = false;
            // 
            // reposDoubleEdit
            // 
            resources.ApplyResources(this.reposDoubleEdit, "reposDoubleEdit");
            this.reposDoubleEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reposDoubleEdit.Buttons"))), resources.GetString("reposDoubleEdit.Buttons1"), ((int)(resources.GetObject("reposDoubleEdit.Buttons2"))), ((bool)(resources.GetObject("reposDoubleEdit.Buttons3"))), ((bool)(resources.GetObject("reposDoubleEdit.Buttons4"))), ((bool)(resources.GetObject("reposDoubleEdit.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("reposDoubleEdit.Buttons6"), resources.GetObject("reposDoubleEdit.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("reposDoubleEdit.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("reposDoubleEdit.Buttons9"))))});
            this.reposDoubleEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.reposDoubleEdit.Name = "reposDoubleEdit";
            // 
            // columnY
            // 
            resources.ApplyResources(this.columnY, "columnY");
            this.columnY.ColumnEdit = this.reposDoubleEdit;
            this.columnY.FieldName = "S_e(T) [m/s²]";
            this.columnY.Name = "columnY";
            this.columnY.OptionsColumn.AllowMove = false;
            this.columnY.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.columnY.OptionsColumn.AllowSort = false;
            // 
            // labelSigniFactorCustomSpec
            // 
            resources.ApplyResources(this.labelSigniFactorCustomSpec, "labelSigniFactorCustomSpec");
            this.labelSigniFactorCustomSpec.Name = "labelSigniFactorCustomSpec";
            // 
            // spinEditTc
            // 
            resources.ApplyResources(this.spinEditTc, "spinEditTc");
            this.spinEditTc.MenuManager = this.barManager;
            this.spinEditTc.Name = "spinEditTc";
            this.spinEditTc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditTc.Properties.Buttons"))))});
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.popupClearAll,
            this.popupCopy,
            this.popupPaste,
            this.barButtonItemCopyNormSpectX,
            this.barButtonItemCopyNormSpectY});
            this.barManager.MaxItemId = 5;
            this.barManager.ShowFullMenus = true;
            this.barManager.ShowFullMenusAfterDelay = false;
            // 
            // popupMenuNormSpect
            // 
            this.popupMenuNormSpect.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyNormSpectX),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyNormSpectY)});
            this.popupMenuNormSpect.Manager = this.barManager;
            this.popupMenuNormSpect.Name = "popupMenuNormSpect";
            // 
            // barButtonItemCopyNormSpectX
            // 
            resources.ApplyResources(this.barButtonItemCopyNormSpectX, "barButtonItemCopyNormSpectX");
            this.barButtonItemCopyNormSpectX.Id = 3;
            this.barButtonItemCopyNormSpectX.Name = "barButtonItemCopyNormSpectX";
            this.barButtonItemCopyNormSpectX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyNormSpect_ItemClick);
            // 
            // barButtonItemCopyNormSpectY
            // 
            resources.ApplyResources(this.barButtonItemCopyNormSpectY, "barButtonItemCopyNormSpectY");
            this.barButtonItemCopyNormSpectY.Id = 4;
            this.barButtonItemCopyNormSpectY.Name = "barButtonItemCopyNormSpectY";
            this.barButtonItemCopyNormSpectY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyNormSpectY_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager;
            // 
            // popupClearAll
            // 
            resources.ApplyResources(this.popupClearAll, "popupClearAll");
            this.popupClearAll.Id = 0;
            this.popupClearAll.Name = "popupClearAll";
            this.popupClearAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popupClearAll_ItemClick);
            // 
            // popupCopy
            // 
            resources.ApplyResources(this.popupCopy, "popupCopy");
            this.popupCopy.Id = 1;
            this.popupCopy.Name = "popupCopy";
            this.popupCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popupCopy_ItemClick);
            // 
            // popupPaste
            // 
            resources.ApplyResources(this.popupPaste, "popupPaste");
            this.popupPaste.Id = 2;
            this.popupPaste.Name = "popupPaste";
            this.popupPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popupPaste_ItemClick);
            // 
            // spect4149
            // 
            this.spect4149.AppearanceNameSerializable = "Light";
            this.spect4149.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.spect4149.CrosshairOptions.GroupHeaderPattern = "{A:f2}";
            xyDiagram2.AxisX.Title.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("resource.DXFont4")));
            xyDiagram2.AxisX.Title.Text = resources.GetString("resource.Text4");
            xyDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.GridLines.Visible = false;
            xyDiagram2.AxisY.Title.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("resource.DXFont5")));
            xyDiagram2.AxisY.Title.Text = resources.GetString("resource.Text5");
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.DefaultPane.BorderVisible = false;
            this.spect4149.Diagram = xyDiagram2;
            resources.ApplyResources(this.spect4149, "spect4149");
            this.spect4149.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("spect4149.Legend.AlignmentHorizontal")));
            this.spect4149.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("spect4149.Legend.AlignmentVertical")));
            this.spect4149.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.spect4149.Legend.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("spect4149.Legend.DXFont")));
            this.spect4149.Legend.EquallySpacedItems = false;
            this.spect4149.Name = "spect4149";
            this.barManager.SetPopupContextMenu(this.spect4149, this.popupMenuNormSpect);
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series5.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel5.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series5.Label = pointSeriesLabel5;
            series5.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series5, "series5");
            series5.SeriesID = 0;
            scatterLineSeriesView5.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series5.View = scatterLineSeriesView5;
            series5.Visible = false;
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series6.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel6.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series6.Label = pointSeriesLabel6;
            series6.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series6, "series6");
            series6.SeriesID = 1;
            scatterLineSeriesView6.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            scatterLineSeriesView6.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series6.View = scatterLineSeriesView6;
            series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series7.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel7.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series7.Label = pointSeriesLabel7;
            series7.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series7, "series7");
            series7.SeriesID = 2;
            scatterLineSeriesView7.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            scatterLineSeriesView7.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series7.View = scatterLineSeriesView7;
            this.spect4149.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series5,
            series6,
            series7};
            pointSeriesLabel8.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            this.spect4149.SeriesTemplate.Label = pointSeriesLabel8;
            this.spect4149.SeriesTemplate.View = scatterLineSeriesView8;
            this.spect4149.SmallChartText.Text = resources.GetString("spect4149.SmallChartText.Text");
            // 
            // labelSigniLantatraCustomSpec
            // 
            resources.ApplyResources(this.labelSigniLantatraCustomSpec, "labelSigniLantatraCustomSpec");
            this.labelSigniLantatraCustomSpec.Name = "labelSigniLantatraCustomSpec";
            // 
            // buttonAddPoint
            // 
            resources.ApplyResources(this.buttonAddPoint, "buttonAddPoint");
            this.buttonAddPoint.Name = "buttonAddPoint";
            this.buttonAddPoint.Click += new System.EventHandler(this.buttonAddPoint_Click);
            // 
            // labelControlTc
            // 
            resources.ApplyResources(this.labelControlTc, "labelControlTc");
            this.labelControlTc.Name = "labelControlTc";
            // 
            // buttonDelPoint
            // 
            resources.ApplyResources(this.buttonDelPoint, "buttonDelPoint");
            this.buttonDelPoint.Name = "buttonDelPoint";
            this.buttonDelPoint.Click += new System.EventHandler(this.buttonDelPoint_Click);
            // 
            // groupControlCustSpect
            // 
            resources.ApplyResources(this.groupControlCustSpect, "groupControlCustSpect");
            this.groupControlCustSpect.Controls.Add(this.chartSpectrum);
            this.groupControlCustSpect.Name = "groupControlCustSpect";
            // 
            // chartSpectrum
            // 
            this.chartSpectrum.AppearanceNameSerializable = "Light";
            this.chartSpectrum.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram3.AxisX.Title.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("resource.DXFont2")));
            xyDiagram3.AxisX.Title.Text = resources.GetString("resource.Text2");
            xyDiagram3.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram3.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram3.AxisY.GridLines.Visible = false;
            xyDiagram3.AxisY.Title.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("resource.DXFont3")));
            xyDiagram3.AxisY.Title.Text = resources.GetString("resource.Text3");
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.DefaultPane.BorderVisible = false;
            this.chartSpectrum.Diagram = xyDiagram3;
            resources.ApplyResources(this.chartSpectrum, "chartSpectrum");
            this.chartSpectrum.Legend.Name = "Default Legend";
            this.chartSpectrum.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartSpectrum.Name = "chartSpectrum";
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel9.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series4.Label = pointSeriesLabel9;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series4, "series4");
            series4.SeriesID = 0;
            scatterLineSeriesView9.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series4.View = scatterLineSeriesView9;
            this.chartSpectrum.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series4};
            pointSeriesLabel10.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartSpectrum.SeriesTemplate.Label = pointSeriesLabel10;
            this.chartSpectrum.SeriesTemplate.View = scatterLineSeriesView10;
            this.chartSpectrum.SmallChartText.Text = resources.GetString("chartSpectrum.SmallChartText.Text");
            resources.ApplyResources(chartTitle1, "chartTitle1");
            chartTitle1.TitleID = 0;
            chartTitle1.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartSpectrum.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // tabPageDin4149
            // 
            this.tabPageDin4149.Controls.Add(this.groupControlSpect4149);
            this.tabPageDin4149.Controls.Add(this.groupControlSpectParameter4149);
            this.tabPageDin4149.Name = "tabPageDin4149";
            resources.ApplyResources(this.tabPageDin4149, "tabPageDin4149");
            // 
            // groupControlSpect4149
            // 
            resources.ApplyResources(this.groupControlSpect4149, "groupControlSpect4149");
            this.groupControlSpect4149.Controls.Add(this.spect4149);
            this.groupControlSpect4149.Name = "groupControlSpect4149";
            // 
            // groupControlSpectParameter4149
            // 
            resources.ApplyResources(this.groupControlSpectParameter4149, "groupControlSpectParameter4149");
            this.groupControlSpectParameter4149.Controls.Add(this.comboBoxEditEqZone4149);
            this.groupControlSpectParameter4149.Controls.Add(this.comboBoxEditSubSoil4149);
            this.groupControlSpectParameter4149.Controls.Add(this.comboBoxEditBedRock4149);
            this.groupControlSpectParameter4149.Controls.Add(this.labelBedRock4149);
            this.groupControlSpectParameter4149.Controls.Add(this.labelSubSoil4149);
            this.groupControlSpectParameter4149.Controls.Add(this.labelEqZone4149);
            this.groupControlSpectParameter4149.Controls.Add(this.spinEditQy4149);
            this.groupControlSpectParameter4149.Controls.Add(this.labelQy4149);
            this.groupControlSpectParameter4149.Controls.Add(this.spinEditQx4149);
            this.groupControlSpectParameter4149.Controls.Add(this.labelQx4149);
            this.groupControlSpectParameter4149.Controls.Add(this.checkEditExpandedPlateau4149);
            this.groupControlSpectParameter4149.Controls.Add(this.labelDamp4149);
            this.groupControlSpectParameter4149.Controls.Add(this.spinEditDamp4149);
            this.groupControlSpectParameter4149.Name = "groupControlSpectParameter4149";
            this.groupControlSpectParameter4149.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControlSpectParameter4149_Paint);
            // 
            // comboBoxEditEqZone4149
            // 
            resources.ApplyResources(this.comboBoxEditEqZone4149, "comboBoxEditEqZone4149");
            this.comboBoxEditEqZone4149.Name = "comboBoxEditEqZone4149";
            this.comboBoxEditEqZone4149.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditEqZone4149.Properties.Buttons"))))});
            this.comboBoxEditEqZone4149.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditEqZone4149.Properties.Items"),
            resources.GetString("comboBoxEditEqZone4149.Properties.Items1"),
            resources.GetString("comboBoxEditEqZone4149.Properties.Items2"),
            resources.GetString("comboBoxEditEqZone4149.Properties.Items3")});
            this.comboBoxEditEqZone4149.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditEqZone4149.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEqZone4149_SelectedIndexChanged);
            // 
            // comboBoxEditSubSoil4149
            // 
            resources.ApplyResources(this.comboBoxEditSubSoil4149, "comboBoxEditSubSoil4149");
            this.comboBoxEditSubSoil4149.Name = "comboBoxEditSubSoil4149";
            this.comboBoxEditSubSoil4149.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditSubSoil4149.Properties.Buttons"))))});
            this.comboBoxEditSubSoil4149.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditSubSoil4149.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSubSoil4149_SelectedIndexChanged);
            // 
            // comboBoxEditBedRock4149
            // 
            resources.ApplyResources(this.comboBoxEditBedRock4149, "comboBoxEditBedRock4149");
            this.comboBoxEditBedRock4149.Name = "comboBoxEditBedRock4149";
            this.comboBoxEditBedRock4149.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditBedRock4149.Properties.Buttons"))))});
            this.comboBoxEditBedRock4149.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditBedRock4149.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBedRock4149_SelectedIndexChanged);
            // 
            // labelBedRock4149
            // 
            resources.ApplyResources(this.labelBedRock4149, "labelBedRock4149");
            this.labelBedRock4149.Name = "labelBedRock4149";
            // 
            // labelSubSoil4149
            // 
            resources.ApplyResources(this.labelSubSoil4149, "labelSubSoil4149");
            this.labelSubSoil4149.Name = "labelSubSoil4149";
            // 
            // labelEqZone4149
            // 
            resources.ApplyResources(this.labelEqZone4149, "labelEqZone4149");
            this.labelEqZone4149.Name = "labelEqZone4149";
            // 
            // spinEditQy4149
            // 
            resources.ApplyResources(this.spinEditQy4149, "spinEditQy4149");
            this.spinEditQy4149.Name = "spinEditQy4149";
            this.spinEditQy4149.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditQy4149.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditQy4149.EditValueChanged += new System.EventHandler(this.spinEditQy4149_EditValueChanged);
            // 
            // labelQy4149
            // 
            resources.ApplyResources(this.labelQy4149, "labelQy4149");
            this.labelQy4149.Name = "labelQy4149";
            // 
            // spinEditQx4149
            // 
            resources.ApplyResources(this.spinEditQx4149, "spinEditQx4149");
            this.spinEditQx4149.Name = "spinEditQx4149";
            this.spinEditQx4149.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditQx4149.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEditQx4149.EditValueChanged += new System.EventHandler(this.spinEditQx4149_EditValueChanged);
            // 
            // labelQx4149
            // 
            resources.ApplyResources(this.labelQx4149, "labelQx4149");
            this.labelQx4149.Name = "labelQx4149";
            // 
            // checkEditExpandedPlateau4149
            // 
            resources.ApplyResources(this.checkEditExpandedPlateau4149, "checkEditExpandedPlateau4149");
            this.checkEditExpandedPlateau4149.Name = "checkEditExpandedPlateau4149";
            this.checkEditExpandedPlateau4149.Properties.Caption = resources.GetString("checkEditExpandedPlateau4149.Properties.Caption");
            this.checkEditExpandedPlateau4149.CheckedChanged += new System.EventHandler(this.checkEditExpandedPlateau4149_CheckedChanged);
            // 
            // labelDamp4149
            // 
            resources.ApplyResources(this.labelDamp4149, "labelDamp4149");
            this.labelDamp4149.Name = "labelDamp4149";
            // 
            // spinEditDamp4149
            // 
            resources.ApplyResources(this.spinEditDamp4149, "spinEditDamp4149");
            this.spinEditDamp4149.Name = "spinEditDamp4149";
            this.spinEditDamp4149.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditDamp4149.Properties.DisplayFormat.FormatString = "p1";
            this.spinEditDamp4149.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditDamp4149.Properties.EditFormat.FormatString = "p1";
            this.spinEditDamp4149.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditDamp4149.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.spinEditDamp4149.Properties.MaskSettings.Set("mask", "p1");
            this.spinEditDamp4149.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditDamp4149.EditValueChanged += new System.EventHandler(this.spinEditDamp4149_EditValueChanged);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popupClearAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupClearAll)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // groupSpecType
            // 
            resources.ApplyResources(this.groupSpecType, "groupSpecType");
            this.groupSpecType.Controls.Add(this.comboBoxEditSpectType);
            this.groupSpecType.Name = "groupSpecType";
            // 
            // comboBoxEditSpectType
            // 
            resources.ApplyResources(this.comboBoxEditSpectType, "comboBoxEditSpectType");
            this.comboBoxEditSpectType.MenuManager = this.barManager;
            this.comboBoxEditSpectType.Name = "comboBoxEditSpectType";
            this.comboBoxEditSpectType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditSpectType.Properties.Buttons"))))});
            this.comboBoxEditSpectType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditSpectType.Properties.Items"),
            resources.GetString("comboBoxEditSpectType.Properties.Items1"),
            resources.GetString("comboBoxEditSpectType.Properties.Items2")});
            this.comboBoxEditSpectType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditSpectType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSpectType_SelectedIndexChanged);
            // 
            // EQZoneDialog_2020
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupSpecType);
            this.Controls.Add(this.tabControlEQData);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EQZoneDialog_2020.IconOptions.Icon")));
            this.MinimizeBox = false;
            this.Name = "EQZoneDialog_2020";
            this.Load += new System.EventHandler(this.EQZoneDialog_2020_Load);
            this.Shown += new System.EventHandler(this.EQZoneDialog_2020_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.positionGroupBox)).EndInit();
            this.positionGroupBox.ResumeLayout(false);
            this.positionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viscousDamping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExpandedPlateau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEQData)).EndInit();
            this.tabControlEQData.ResumeLayout(false);
            this.tabPageNormSpectrum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSpectMap)).EndInit();
            this.xtraTabControlSpectMap.ResumeLayout(false);
            this.xtraTabPageSpect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartNormSpectrum)).EndInit();
            this.xtraTabPageMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mapControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSpectParameter)).EndInit();
            this.groupControlSpectParameter.ResumeLayout(false);
            this.groupControlSpectParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubSoil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBedRock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSapR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFactor_q_y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFactor_q_x.Properties)).EndInit();
            this.tabPageCustomSpectrum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCustomPoints)).EndInit();
            this.groupControlCustomPoints.ResumeLayout(false);
            this.groupControlCustomPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSpectrum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposDoubleEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNormSpect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spect4149)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCustSpect)).EndInit();
            this.groupControlCustSpect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum)).EndInit();
            this.tabPageDin4149.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSpect4149)).EndInit();
            this.groupControlSpect4149.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSpectParameter4149)).EndInit();
            this.groupControlSpectParameter4149.ResumeLayout(false);
            this.groupControlSpectParameter4149.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqZone4149.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubSoil4149.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBedRock4149.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditQy4149.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditQx4149.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExpandedPlateau4149.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDamp4149.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpecType)).EndInit();
            this.groupSpecType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSpectType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl positionGroupBox;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private System.Windows.Forms.Label labeldampDingEn;
        private DevExpress.XtraEditors.SpinEdit viscousDamping;
        private DevExpress.XtraEditors.LabelControl signiLantatraLabel;
        private DevExpress.XtraEditors.CheckEdit checkExpandedPlateau;
        private DevExpress.XtraTab.XtraTabControl tabControlEQData;
        private DevExpress.XtraTab.XtraTabPage tabPageNormSpectrum;
        private DevExpress.XtraTab.XtraTabPage tabPageCustomSpectrum;
        private DevExpress.XtraEditors.SimpleButton buttonDelPoint;
        private DevExpress.XtraEditors.SimpleButton buttonAddPoint;
        private DevExpress.XtraTreeList.TreeList treeListSpectrum;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnX;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit reposDoubleEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnY;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem popupClearAll;
        private DevExpress.XtraBars.BarButtonItem popupCopy;
        private DevExpress.XtraBars.BarButtonItem popupPaste;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraCharts.ChartControl chartNormSpectrum;
        private DevExpress.XtraEditors.GroupControl groupSpecType;
        private DevExpress.XtraEditors.SpinEdit spinFactor_q_y;
        private System.Windows.Forms.Label labelFactor_q_y;
        private DevExpress.XtraEditors.SpinEdit spinFactor_q_x;
        private System.Windows.Forms.Label labelFactor_q_x;
        private DevExpress.XtraEditors.LabelControl labelSigniFactor;
        private DevExpress.XtraEditors.LabelControl labelSigniFactorCustomSpec;
        private DevExpress.XtraEditors.LabelControl labelSigniLantatraCustomSpec;
        private DevExpress.XtraEditors.SpinEdit spinEditTc;
        private DevExpress.XtraEditors.LabelControl labelControlTc;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetCoords;
        private DevExpress.XtraEditors.GroupControl groupControlSpectParameter;
        private DevExpress.XtraEditors.TextEdit textEditStreet;
        private DevExpress.XtraEditors.LabelControl labelControlStreet;
        private DevExpress.XtraEditors.TextEdit textEditTown;
        private DevExpress.XtraEditors.LabelControl labelControlTown;
        private DevExpress.XtraEditors.SpinEdit spinEditSapR;
        private DevExpress.XtraEditors.LabelControl labelControlSapR;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSpectMap;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSpect;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMap;
        private DevExpress.XtraMap.MapControl mapControlMain;
        private DevExpress.XtraMap.ImageLayer imageLayer1;
        private DevExpress.XtraMap.OpenStreetMapDataProvider openStreetMapDataProviderMain;
        private DevExpress.XtraMap.InformationLayer informationLayer1;
        private DevExpress.XtraMap.OsmSearchDataProvider osmSearchDataProviderMain;
        private DevExpress.XtraMap.VectorItemsLayer vectorItemsLayer1;
        private DevExpress.XtraMap.MapItemStorage mapItemStorageMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInputCoordinates;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInteractiveSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInputSapr;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyNormSpectX;
        private DevExpress.XtraBars.PopupMenu popupMenuNormSpect;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyNormSpectY;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonEqInfo;
        protected DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSubSoil;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBedRock;
        private DevExpress.XtraEditors.LabelControl labelControlUndergroundInfo;
        private DevExpress.XtraEditors.LabelControl labelControlCoordinates;
        private DevExpress.XtraTab.XtraTabPage tabPageDin4149;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSpectType;
        private DevExpress.XtraEditors.SpinEdit spinEditQy4149;
        private System.Windows.Forms.Label labelQy4149;
        private DevExpress.XtraEditors.SpinEdit spinEditQx4149;
        private System.Windows.Forms.Label labelQx4149;
        private DevExpress.XtraCharts.ChartControl spect4149;
        private System.Windows.Forms.Label labelEqZone4149;
        private DevExpress.XtraEditors.CheckEdit checkEditExpandedPlateau4149;
        private DevExpress.XtraEditors.SpinEdit spinEditDamp4149;
        private System.Windows.Forms.Label labelDamp4149;
        private DevExpress.XtraEditors.GroupControl groupControlSpectParameter4149;
        private DevExpress.XtraEditors.GroupControl groupControlSpect4149;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSubSoil4149;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBedRock4149;
        private System.Windows.Forms.Label labelBedRock4149;
        private System.Windows.Forms.Label labelSubSoil4149;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqZone4149;
        private DevExpress.XtraEditors.GroupControl groupControlCustomPoints;
        private DevExpress.XtraEditors.GroupControl groupControlCustSpect;
        private DevExpress.XtraCharts.ChartControl chartSpectrum;
    }
}
