namespace ZALRINIX
{
    partial class EQZoneDialog_Reduced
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EQZoneDialog_Reduced));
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
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel5 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView5 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel6 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView6 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.boundaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.boundaryDataSet = new ZALRINIX.boundaryDataSet();
            this.townshipBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.townshipDataSet = new ZALRINIX.townshipDataSet();
            this.districtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.districtDataSet = new ZALRINIX.districtDataSet();
            this.stateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stateDataSet = new ZALRINIX.stateDataSet();
            this.bedrockBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bedrockDataSet = new ZALRINIX.bedrockDataSet();
            this.eqZoneBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.eqZoneDataSet = new ZALRINIX.eqZoneDataSet();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.stateTableAdapter = new ZALRINIX.stateDataSetTableAdapters.EQZoneTableAdapter();
            this.districtTableAdapter = new ZALRINIX.districtDataSetTableAdapters.EQZoneTableAdapter();
            this.townshipTableAdapter = new ZALRINIX.townshipDataSetTableAdapters.EQZoneTableAdapter();
            this.boundaryTableAdapter = new ZALRINIX.boundaryDataSetTableAdapters.EQZoneTableAdapter();
            this.eqZoneTableAdapter = new ZALRINIX.eqZoneDataSetTableAdapters.EQZoneTableAdapter();
            this.bedrockTableAdapter = new ZALRINIX.bedrockDataSetTableAdapters.EQZoneTableAdapter();
            this.tabControlEQData = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageNormSpectrum = new DevExpress.XtraTab.XtraTabPage();
            this.chartNormSpectrum = new DevExpress.XtraCharts.ChartControl();
            this.tabPageCustomSpectrum = new DevExpress.XtraTab.XtraTabPage();
            this.labelSigniFactorCustomSpec = new DevExpress.XtraEditors.LabelControl();
            this.labelSigniLantatraCustomSpec = new DevExpress.XtraEditors.LabelControl();
            this.buttonDelPoint = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddPoint = new DevExpress.XtraEditors.SimpleButton();
            this.chartSpectrum = new DevExpress.XtraCharts.ChartControl();
            this.treeListSpectrum = new DevExpress.XtraTreeList.TreeList();
            this.columnX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposDoubleEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.columnY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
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
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.radioGroupSpecType = new DevExpress.XtraEditors.RadioGroup();
            this.groupSpecType = new DevExpress.XtraEditors.GroupControl();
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
            this.labelSigniFactor = new DevExpress.XtraEditors.LabelControl();
            this.signiLantatraLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEQData)).BeginInit();
            this.tabControlEQData.SuspendLayout();
            this.tabPageNormSpectrum.SuspendLayout();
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
            this.tabPageCustomSpectrum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSpectrum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposDoubleEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNormSpect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSpecType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpecType)).BeginInit();
            this.groupSpecType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSpectParameter4149)).BeginInit();
            this.groupControlSpectParameter4149.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEqZone4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSubSoil4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBedRock4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditQy4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditQx4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExpandedPlateau4149.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDamp4149.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // boundaryBindingSource
            // 
            this.boundaryBindingSource.DataMember = "EQZone";
            this.boundaryBindingSource.DataSource = this.boundaryDataSet;
            // 
            // boundaryDataSet
            // 
            this.boundaryDataSet.DataSetName = "boundaryDataSet";
            this.boundaryDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // townshipBindingSource
            // 
            this.townshipBindingSource.DataMember = "EQZone";
            this.townshipBindingSource.DataSource = this.townshipDataSet;
            // 
            // townshipDataSet
            // 
            this.townshipDataSet.DataSetName = "townshipDataSet";
            this.townshipDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // districtBindingSource
            // 
            this.districtBindingSource.DataMember = "EQZone";
            this.districtBindingSource.DataSource = this.districtDataSet;
            // 
            // districtDataSet
            // 
            this.districtDataSet.DataSetName = "districtDataSet";
            this.districtDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // stateBindingSource
            // 
            this.stateBindingSource.DataMember = "EQZone";
            this.stateBindingSource.DataSource = this.stateDataSet;
            // 
            // stateDataSet
            // 
            this.stateDataSet.DataSetName = "stateDataSet";
            this.stateDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bedrockBindingSource
            // 
            this.bedrockBindingSource.DataMember = "EQZone";
            this.bedrockBindingSource.DataSource = this.bedrockDataSet;
            // 
            // bedrockDataSet
            // 
            this.bedrockDataSet.DataSetName = "bedrockDataSet";
            this.bedrockDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // eqZoneBindingSource
            // 
            this.eqZoneBindingSource.DataMember = "EQZone";
            this.eqZoneBindingSource.DataSource = this.eqZoneDataSet;
            // 
            // eqZoneDataSet
            // 
            this.eqZoneDataSet.DataSetName = "eqZoneDataSet";
            this.eqZoneDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            // table adapters
            // 
            this.stateTableAdapter.ClearBeforeFill = true;
            this.districtTableAdapter.ClearBeforeFill = true;
            this.townshipTableAdapter.ClearBeforeFill = true;
            this.boundaryTableAdapter.ClearBeforeFill = true;
            this.eqZoneTableAdapter.ClearBeforeFill = true;
            this.bedrockTableAdapter.ClearBeforeFill = true;
            // 
            // tabControlEQData
            // 
            resources.ApplyResources(this.tabControlEQData, "tabControlEQData");
            this.tabControlEQData.Name = "tabControlEQData";
            this.tabControlEQData.SelectedTabPage = this.tabPageNormSpectrum;
            this.tabControlEQData.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageNormSpectrum,
            this.tabPageCustomSpectrum});
            this.tabControlEQData.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlEQData_SelectedPageChanged);
            // 
            // tabPageNormSpectrum
            // 
            this.tabPageNormSpectrum.Controls.Add(this.groupControlSpectParameter4149);
            this.tabPageNormSpectrum.Controls.Add(this.chartNormSpectrum);
            this.tabPageNormSpectrum.Name = "tabPageNormSpectrum";
            resources.ApplyResources(this.tabPageNormSpectrum, "tabPageNormSpectrum");
            // 
            // chartNormSpectrum
            // 
            resources.ApplyResources(this.chartNormSpectrum, "chartNormSpectrum");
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
            this.chartNormSpectrum.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartNormSpectrum.Legend.AlignmentHorizontal")));
            this.chartNormSpectrum.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chartNormSpectrum.Legend.AlignmentVertical")));
            this.chartNormSpectrum.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartNormSpectrum.Legend.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("chartNormSpectrum.Legend.DXFont")));
            this.chartNormSpectrum.Legend.EquallySpacedItems = false;
            this.chartNormSpectrum.Name = "chartNormSpectrum";
            this.barManager.SetPopupContextMenu(this.chartNormSpectrum, this.popupMenuNormSpect);
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel1.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.Label = pointSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series1, "series9");
            scatterLineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.View = scatterLineSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series2.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel2.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.Label = pointSeriesLabel2;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series2, "series11");
            scatterLineSeriesView2.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            scatterLineSeriesView2.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.View = scatterLineSeriesView2;
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series3.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel3.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series3.Label = pointSeriesLabel3;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series3, "series13");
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
            // tabPageCustomSpectrum
            // 
            this.tabPageCustomSpectrum.Controls.Add(this.labelSigniFactorCustomSpec);
            this.tabPageCustomSpectrum.Controls.Add(this.labelSigniLantatraCustomSpec);
            this.tabPageCustomSpectrum.Controls.Add(this.buttonDelPoint);
            this.tabPageCustomSpectrum.Controls.Add(this.buttonAddPoint);
            this.tabPageCustomSpectrum.Controls.Add(this.chartSpectrum);
            this.tabPageCustomSpectrum.Controls.Add(this.treeListSpectrum);
            this.tabPageCustomSpectrum.Name = "tabPageCustomSpectrum";
            resources.ApplyResources(this.tabPageCustomSpectrum, "tabPageCustomSpectrum");
            // 
            // labelSigniFactorCustomSpec
            // 
            resources.ApplyResources(this.labelSigniFactorCustomSpec, "labelSigniFactorCustomSpec");
            this.labelSigniFactorCustomSpec.Name = "labelSigniFactorCustomSpec";
            // 
            // labelSigniLantatraCustomSpec
            // 
            resources.ApplyResources(this.labelSigniLantatraCustomSpec, "labelSigniLantatraCustomSpec");
            this.labelSigniLantatraCustomSpec.Name = "labelSigniLantatraCustomSpec";
            // 
            // buttonDelPoint
            // 
            resources.ApplyResources(this.buttonDelPoint, "buttonDelPoint");
            this.buttonDelPoint.Name = "buttonDelPoint";
            this.buttonDelPoint.Click += new System.EventHandler(this.buttonDelPoint_Click);
            // 
            // buttonAddPoint
            // 
            resources.ApplyResources(this.buttonAddPoint, "buttonAddPoint");
            this.buttonAddPoint.Name = "buttonAddPoint";
            this.buttonAddPoint.Click += new System.EventHandler(this.buttonAddPoint_Click);
            // 
            // chartSpectrum
            // 
            resources.ApplyResources(this.chartSpectrum, "chartSpectrum");
            this.chartSpectrum.AppearanceNameSerializable = "Light";
            this.chartSpectrum.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.AxisX.Title.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("resource.DXFont2")));
            xyDiagram2.AxisX.Title.Text = resources.GetString("resource.Text2");
            xyDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram2.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram2.AxisY.GridLines.Visible = false;
            xyDiagram2.AxisY.Title.DXFont = ((DevExpress.Drawing.DXFont)(resources.GetObject("resource.DXFont3")));
            xyDiagram2.AxisY.Title.Text = resources.GetString("resource.Text3");
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.DefaultPane.BorderVisible = false;
            this.chartSpectrum.Diagram = xyDiagram2;
            this.chartSpectrum.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartSpectrum.Name = "chartSpectrum";
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel5.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series4.Label = pointSeriesLabel5;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series4, "series8");
            scatterLineSeriesView5.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series4.View = scatterLineSeriesView5;
            this.chartSpectrum.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series4};
            pointSeriesLabel6.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartSpectrum.SeriesTemplate.Label = pointSeriesLabel6;
            this.chartSpectrum.SeriesTemplate.View = scatterLineSeriesView6;
            this.chartSpectrum.SmallChartText.Text = resources.GetString("chartSpectrum.SmallChartText.Text");
            resources.ApplyResources(chartTitle1, "chartTitle8");
            this.chartSpectrum.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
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
            this.columnX.FieldName = "T[s]";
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
            // radioGroupSpecType
            // 
            resources.ApplyResources(this.radioGroupSpecType, "radioGroupSpecType");
            this.radioGroupSpecType.MenuManager = this.barManager;
            this.radioGroupSpecType.Name = "radioGroupSpecType";
            this.radioGroupSpecType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSpecType.Properties.Items"), resources.GetString("radioGroupSpecType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSpecType.Properties.Items2"), resources.GetString("radioGroupSpecType.Properties.Items3"))});
            this.radioGroupSpecType.EditValueChanged += new System.EventHandler(this.radioGroupSpecType_EditValueChanged);
            // 
            // groupSpecType
            // 
            this.groupSpecType.Controls.Add(this.radioGroupSpecType);
            resources.ApplyResources(this.groupSpecType, "groupSpecType");
            this.groupSpecType.Name = "groupSpecType";
            // 
            // groupControlSpectParameter4149
            // 
            resources.ApplyResources(this.groupControlSpectParameter4149, "groupControlSpectParameter4149");
            this.groupControlSpectParameter4149.Controls.Add(this.labelSigniFactor);
            this.groupControlSpectParameter4149.Controls.Add(this.signiLantatraLabel);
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
            // labelSigniFactor
            // 
            resources.ApplyResources(this.labelSigniFactor, "labelSigniFactor");
            this.labelSigniFactor.Name = "labelSigniFactor";
            // 
            // signiLantatraLabel
            // 
            resources.ApplyResources(this.signiLantatraLabel, "signiLantatraLabel");
            this.signiLantatraLabel.Name = "signiLantatraLabel";
            // 
            // EQZoneDialog_Reduced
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
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EQZoneDialog_Reduced.IconOptions.Icon")));
            this.MinimizeBox = false;
            this.Name = "EQZoneDialog_Reduced";
            ((System.ComponentModel.ISupportInitialize)(this.boundaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEQData)).EndInit();
            this.tabControlEQData.ResumeLayout(false);
            this.tabPageNormSpectrum.ResumeLayout(false);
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
            this.tabPageCustomSpectrum.ResumeLayout(false);
            this.tabPageCustomSpectrum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSpectrum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposDoubleEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNormSpect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSpecType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpecType)).EndInit();
            this.groupSpecType.ResumeLayout(false);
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZALRINIX.stateDataSet stateDataSet;
        private System.Windows.Forms.BindingSource stateBindingSource;
        private ZALRINIX.stateDataSetTableAdapters.EQZoneTableAdapter stateTableAdapter;
        private ZALRINIX.districtDataSet districtDataSet;
        private System.Windows.Forms.BindingSource districtBindingSource;
        private ZALRINIX.districtDataSetTableAdapters.EQZoneTableAdapter districtTableAdapter;
        private ZALRINIX.townshipDataSet townshipDataSet;
        private System.Windows.Forms.BindingSource townshipBindingSource;
        private ZALRINIX.townshipDataSetTableAdapters.EQZoneTableAdapter townshipTableAdapter;
        private ZALRINIX.boundaryDataSet boundaryDataSet;
        private System.Windows.Forms.BindingSource boundaryBindingSource;
        private ZALRINIX.boundaryDataSetTableAdapters.EQZoneTableAdapter boundaryTableAdapter;
        private ZALRINIX.eqZoneDataSet eqZoneDataSet;
        private System.Windows.Forms.BindingSource eqZoneBindingSource;
        private ZALRINIX.eqZoneDataSetTableAdapters.EQZoneTableAdapter eqZoneTableAdapter;
        private ZALRINIX.bedrockDataSet bedrockDataSet;
        private System.Windows.Forms.BindingSource bedrockBindingSource;
        private ZALRINIX.bedrockDataSetTableAdapters.EQZoneTableAdapter bedrockTableAdapter;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private DevExpress.XtraTab.XtraTabControl tabControlEQData;
        private DevExpress.XtraTab.XtraTabPage tabPageNormSpectrum;
        private DevExpress.XtraTab.XtraTabPage tabPageCustomSpectrum;
        private DevExpress.XtraEditors.SimpleButton buttonDelPoint;
        private DevExpress.XtraEditors.SimpleButton buttonAddPoint;
        private DevExpress.XtraCharts.ChartControl chartSpectrum;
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
        private DevExpress.XtraEditors.RadioGroup radioGroupSpecType;
        private DevExpress.XtraEditors.GroupControl groupSpecType;
        private DevExpress.XtraEditors.LabelControl labelSigniFactorCustomSpec;
        private DevExpress.XtraEditors.LabelControl labelSigniLantatraCustomSpec;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyNormSpectX;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyNormSpectY;
        private DevExpress.XtraBars.PopupMenu popupMenuNormSpect;
        private DevExpress.XtraEditors.GroupControl groupControlSpectParameter4149;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqZone4149;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSubSoil4149;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBedRock4149;
        private System.Windows.Forms.Label labelBedRock4149;
        private System.Windows.Forms.Label labelSubSoil4149;
        private System.Windows.Forms.Label labelEqZone4149;
        private DevExpress.XtraEditors.SpinEdit spinEditQy4149;
        private System.Windows.Forms.Label labelQy4149;
        private DevExpress.XtraEditors.SpinEdit spinEditQx4149;
        private System.Windows.Forms.Label labelQx4149;
        private DevExpress.XtraEditors.CheckEdit checkEditExpandedPlateau4149;
        private System.Windows.Forms.Label labelDamp4149;
        private DevExpress.XtraEditors.SpinEdit spinEditDamp4149;
        private DevExpress.XtraEditors.LabelControl labelSigniFactor;
        private DevExpress.XtraEditors.LabelControl signiLantatraLabel;
    }
}
