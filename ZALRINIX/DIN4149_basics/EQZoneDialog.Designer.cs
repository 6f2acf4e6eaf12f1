namespace ZALRINIX
{
    partial class EQZoneDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EQZoneDialog));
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
            this.positionGroupBox = new DevExpress.XtraEditors.GroupControl();
            this.boundary = new DevExpress.XtraEditors.LookUpEdit();
            this.boundaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.boundaryDataSet = new boundaryDataSet();
            this.township = new DevExpress.XtraEditors.LookUpEdit();
            this.townshipBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.townshipDataSet = new townshipDataSet();
            this.district = new DevExpress.XtraEditors.LookUpEdit();
            this.districtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.districtDataSet = new districtDataSet();
            this.state = new DevExpress.XtraEditors.LookUpEdit();
            this.stateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stateDataSet = new stateDataSet();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.bedrock = new DevExpress.XtraEditors.LookUpEdit();
            this.bedrockBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bedrockDataSet = new bedrockDataSet();
            this.eqZone = new DevExpress.XtraEditors.LookUpEdit();
            this.eqZoneBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.eqZoneDataSet = new eqZoneDataSet();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.label7 = new System.Windows.Forms.Label();
            this.subSoil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.delPlace = new DevExpress.XtraEditors.SimpleButton();
            this.label8 = new System.Windows.Forms.Label();
            this.viscousDamping = new DevExpress.XtraEditors.SpinEdit();
            this.eq23text = new System.Windows.Forms.Label();
            this.signiLantatraLabel = new DevExpress.XtraEditors.LabelControl();
            this.stateTableAdapter = new ZALRINIX.stateDataSetTableAdapters.EQZoneTableAdapter();
            this.districtTableAdapter = new ZALRINIX.districtDataSetTableAdapters.EQZoneTableAdapter();
            this.townshipTableAdapter = new ZALRINIX.townshipDataSetTableAdapters.EQZoneTableAdapter();
            this.boundaryTableAdapter = new ZALRINIX.boundaryDataSetTableAdapters.EQZoneTableAdapter();
            this.eqZoneTableAdapter = new ZALRINIX.eqZoneDataSetTableAdapters.EQZoneTableAdapter();
            this.bedrockTableAdapter = new ZALRINIX.bedrockDataSetTableAdapters.EQZoneTableAdapter();
            this.eq0text = new System.Windows.Forms.Label();
            this.eqNullText = new System.Windows.Forms.Label();
            this.checkExpandedPlateau = new DevExpress.XtraEditors.CheckEdit();
            this.tabControlEQData = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageNormSpectrum = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlEduNote = new DevExpress.XtraEditors.LabelControl();
            this.labelSigniFactor = new DevExpress.XtraEditors.LabelControl();
            this.spinFactor_q_y = new DevExpress.XtraEditors.SpinEdit();
            this.labelFactor_q_y = new System.Windows.Forms.Label();
            this.spinFactor_q_x = new DevExpress.XtraEditors.SpinEdit();
            this.labelFactor_q_x = new System.Windows.Forms.Label();
            this.buttonPlaceInfo = new DevExpress.XtraEditors.SimpleButton();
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
            this.popupMenuNormSpect = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemCopyNormSpectX = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyNormSpectY = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.positionGroupBox)).BeginInit();
            this.positionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.township.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.district.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subSoil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viscousDamping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExpandedPlateau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEQData)).BeginInit();
            this.tabControlEQData.SuspendLayout();
            this.tabPageNormSpectrum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinFactor_q_y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFactor_q_x.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSpecType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpecType)).BeginInit();
            this.groupSpecType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNormSpect)).BeginInit();
            this.SuspendLayout();
            // 
            // positionGroupBox
            // 
            this.positionGroupBox.Controls.Add(this.boundary);
            this.positionGroupBox.Controls.Add(this.township);
            this.positionGroupBox.Controls.Add(this.district);
            this.positionGroupBox.Controls.Add(this.state);
            this.positionGroupBox.Controls.Add(this.label4);
            this.positionGroupBox.Controls.Add(this.label3);
            this.positionGroupBox.Controls.Add(this.label2);
            this.positionGroupBox.Controls.Add(this.label1);
            resources.ApplyResources(this.positionGroupBox, "positionGroupBox");
            this.positionGroupBox.Name = "positionGroupBox";
            // 
            // boundary
            // 
            resources.ApplyResources(this.boundary, "boundary");
            this.boundary.Name = "boundary";
            this.boundary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("boundary.Properties.Buttons"))))});
            this.boundary.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("boundary.Properties.Columns"), resources.GetString("boundary.Properties.Columns1"), ((int)(resources.GetObject("boundary.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("boundary.Properties.Columns3"))), resources.GetString("boundary.Properties.Columns4"), ((bool)(resources.GetObject("boundary.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("boundary.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("boundary.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("boundary.Properties.Columns8"))))});
            this.boundary.Properties.DataSource = this.boundaryBindingSource;
            this.boundary.Properties.DisplayMember = "Gemarkung_Name";
            this.boundary.Properties.DropDownRows = 8;
            this.boundary.Properties.NullText = resources.GetString("boundary.Properties.NullText");
            this.boundary.Properties.ValueMember = "Gemarkung_Name";
            this.boundary.EditValueChanged += new System.EventHandler(this.boundary_EditValueChanged);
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
            // township
            // 
            resources.ApplyResources(this.township, "township");
            this.township.Name = "township";
            this.township.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("township.Properties.Buttons"))))});
            this.township.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("township.Properties.Columns"), resources.GetString("township.Properties.Columns1"), ((int)(resources.GetObject("township.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("township.Properties.Columns3"))), resources.GetString("township.Properties.Columns4"), ((bool)(resources.GetObject("township.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("township.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("township.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("township.Properties.Columns8"))))});
            this.township.Properties.DataSource = this.townshipBindingSource;
            this.township.Properties.DisplayMember = "Gemeinde_Name";
            this.township.Properties.DropDownRows = 8;
            this.township.Properties.NullText = resources.GetString("township.Properties.NullText");
            this.township.Properties.ValueMember = "Gemeinde_Name";
            this.township.EditValueChanged += new System.EventHandler(this.township_EditValueChanged);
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
            // district
            // 
            resources.ApplyResources(this.district, "district");
            this.district.Name = "district";
            this.district.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("district.Properties.Buttons"))))});
            this.district.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("district.Properties.Columns"), resources.GetString("district.Properties.Columns1"), ((int)(resources.GetObject("district.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("district.Properties.Columns3"))), resources.GetString("district.Properties.Columns4"), ((bool)(resources.GetObject("district.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("district.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("district.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("district.Properties.Columns8"))))});
            this.district.Properties.DataSource = this.districtBindingSource;
            this.district.Properties.DisplayMember = "Kreis_Name";
            this.district.Properties.DropDownRows = 8;
            this.district.Properties.NullText = resources.GetString("district.Properties.NullText");
            this.district.Properties.ValueMember = "Kreis_Name";
            this.district.EditValueChanged += new System.EventHandler(this.district_EditValueChanged);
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
            // state
            // 
            resources.ApplyResources(this.state, "state");
            this.state.Name = "state";
            this.state.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("state.Properties.Buttons"))))});
            this.state.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("state.Properties.Columns"), resources.GetString("state.Properties.Columns1"), ((int)(resources.GetObject("state.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("state.Properties.Columns3"))), resources.GetString("state.Properties.Columns4"), ((bool)(resources.GetObject("state.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("state.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("state.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("state.Properties.Columns8"))))});
            this.state.Properties.DataSource = this.stateBindingSource;
            this.state.Properties.DisplayMember = "Land";
            this.state.Properties.DropDownRows = 8;
            this.state.Properties.NullText = resources.GetString("state.Properties.NullText");
            this.state.Properties.ValueMember = "Land";
            this.state.EditValueChanged += new System.EventHandler(this.state_EditValueChanged);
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // bedrock
            // 
            resources.ApplyResources(this.bedrock, "bedrock");
            this.bedrock.Name = "bedrock";
            this.bedrock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("bedrock.Properties.Buttons"))))});
            this.bedrock.Properties.DataSource = this.bedrockBindingSource;
            this.bedrock.Properties.DisplayMember = "GUK";
            this.bedrock.Properties.DropDownRows = 5;
            this.bedrock.Properties.NullText = resources.GetString("bedrock.Properties.NullText");
            this.bedrock.Properties.ShowHeader = false;
            this.bedrock.Properties.ValueMember = "GUK";
            this.bedrock.EditValueChanged += new System.EventHandler(this.bedrock_EditValueChanged);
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
            // eqZone
            // 
            resources.ApplyResources(this.eqZone, "eqZone");
            this.eqZone.Name = "eqZone";
            this.eqZone.Properties.Appearance.Options.UseTextOptions = true;
            this.eqZone.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.eqZone.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.eqZone.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.eqZone.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.eqZone.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.eqZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("eqZone.Properties.Buttons"))))});
            this.eqZone.Properties.DataSource = this.eqZoneBindingSource;
            this.eqZone.Properties.DisplayMember = "EZON";
            this.eqZone.Properties.NullText = resources.GetString("eqZone.Properties.NullText");
            this.eqZone.Properties.ShowHeader = false;
            this.eqZone.Properties.ValueMember = "EZON";
            this.eqZone.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.eqZone_ListChanged);
            this.eqZone.EditValueChanged += new System.EventHandler(this.eqZone_EditValueChanged);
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
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // subSoil
            // 
            resources.ApplyResources(this.subSoil, "subSoil");
            this.subSoil.Name = "subSoil";
            this.subSoil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("subSoil.Properties.Buttons"))))});
            this.subSoil.Properties.DropDownRows = 5;
            this.subSoil.Properties.Sorted = true;
            this.subSoil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.subSoil.EditValueChanged += new System.EventHandler(this.subSoil_EditValueChanged);
            // 
            // delPlace
            // 
            this.delPlace.Appearance.Options.UseTextOptions = true;
            this.delPlace.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.delPlace, "delPlace");
            this.delPlace.Name = "delPlace";
            this.delPlace.Click += new System.EventHandler(this.delPlace_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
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
            // eq23text
            // 
            resources.ApplyResources(this.eq23text, "eq23text");
            this.eq23text.Name = "eq23text";
            // 
            // signiLantatraLabel
            // 
            resources.ApplyResources(this.signiLantatraLabel, "signiLantatraLabel");
            this.signiLantatraLabel.Name = "signiLantatraLabel";
            // 
            // stateTableAdapter
            // 
            this.stateTableAdapter.ClearBeforeFill = true;
            // 
            // districtTableAdapter
            // 
            this.districtTableAdapter.ClearBeforeFill = true;
            // 
            // townshipTableAdapter
            // 
            this.townshipTableAdapter.ClearBeforeFill = true;
            // 
            // boundaryTableAdapter
            // 
            this.boundaryTableAdapter.ClearBeforeFill = true;
            // 
            // eqZoneTableAdapter
            // 
            this.eqZoneTableAdapter.ClearBeforeFill = true;
            // 
            // bedrockTableAdapter
            // 
            this.bedrockTableAdapter.ClearBeforeFill = true;
            // 
            // eq0text
            // 
            resources.ApplyResources(this.eq0text, "eq0text");
            this.eq0text.Name = "eq0text";
            // 
            // eqNullText
            // 
            resources.ApplyResources(this.eqNullText, "eqNullText");
            this.eqNullText.Name = "eqNullText";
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
            this.tabPageCustomSpectrum});
            this.tabControlEQData.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlEQData_SelectedPageChanged);
            // 
            // tabPageNormSpectrum
            // 
            this.tabPageNormSpectrum.Controls.Add(this.labelControlEduNote);
            this.tabPageNormSpectrum.Controls.Add(this.labelSigniFactor);
            this.tabPageNormSpectrum.Controls.Add(this.spinFactor_q_y);
            this.tabPageNormSpectrum.Controls.Add(this.labelFactor_q_y);
            this.tabPageNormSpectrum.Controls.Add(this.spinFactor_q_x);
            this.tabPageNormSpectrum.Controls.Add(this.labelFactor_q_x);
            this.tabPageNormSpectrum.Controls.Add(this.buttonPlaceInfo);
            this.tabPageNormSpectrum.Controls.Add(this.chartNormSpectrum);
            this.tabPageNormSpectrum.Controls.Add(this.positionGroupBox);
            this.tabPageNormSpectrum.Controls.Add(this.label5);
            this.tabPageNormSpectrum.Controls.Add(this.label6);
            this.tabPageNormSpectrum.Controls.Add(this.checkExpandedPlateau);
            this.tabPageNormSpectrum.Controls.Add(this.bedrock);
            this.tabPageNormSpectrum.Controls.Add(this.eqNullText);
            this.tabPageNormSpectrum.Controls.Add(this.eqZone);
            this.tabPageNormSpectrum.Controls.Add(this.eq0text);
            this.tabPageNormSpectrum.Controls.Add(this.label7);
            this.tabPageNormSpectrum.Controls.Add(this.signiLantatraLabel);
            this.tabPageNormSpectrum.Controls.Add(this.subSoil);
            this.tabPageNormSpectrum.Controls.Add(this.eq23text);
            this.tabPageNormSpectrum.Controls.Add(this.delPlace);
            this.tabPageNormSpectrum.Controls.Add(this.viscousDamping);
            this.tabPageNormSpectrum.Controls.Add(this.label8);
            this.tabPageNormSpectrum.Name = "tabPageNormSpectrum";
            resources.ApplyResources(this.tabPageNormSpectrum, "tabPageNormSpectrum");
            // 
            // labelControlEduNote
            // 
            this.labelControlEduNote.Appearance.Options.UseTextOptions = true;
            this.labelControlEduNote.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControlEduNote, "labelControlEduNote");
            this.labelControlEduNote.Name = "labelControlEduNote";
            // 
            // labelSigniFactor
            // 
            resources.ApplyResources(this.labelSigniFactor, "labelSigniFactor");
            this.labelSigniFactor.Name = "labelSigniFactor";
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
            this.spinFactor_q_y.EditValueChanged += new System.EventHandler(this.spinFactor_q_x_EditValueChanged);
            // 
            // labelFactor_q_y
            // 
            resources.ApplyResources(this.labelFactor_q_y, "labelFactor_q_y");
            this.labelFactor_q_y.Name = "labelFactor_q_y";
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
            this.spinFactor_q_x.EditValueChanged += new System.EventHandler(this.spinFactor_q_x_EditValueChanged);
            // 
            // labelFactor_q_x
            // 
            resources.ApplyResources(this.labelFactor_q_x, "labelFactor_q_x");
            this.labelFactor_q_x.Name = "labelFactor_q_x";
            // 
            // buttonPlaceInfo
            // 
            this.buttonPlaceInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.buttonPlaceInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlaceInfo.ImageOptions.Image")));
            this.buttonPlaceInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.buttonPlaceInfo, "buttonPlaceInfo");
            this.buttonPlaceInfo.Name = "buttonPlaceInfo";
            this.buttonPlaceInfo.Click += new System.EventHandler(this.buttonPlaceInfo_Click);
            // 
            // chartNormSpectrum
            // 
            resources.ApplyResources(this.chartNormSpectrum, "chartNormSpectrum");
            this.chartNormSpectrum.AppearanceNameSerializable = "Light";
            this.chartNormSpectrum.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartNormSpectrum.CrosshairOptions.GroupHeaderPattern = "{A:f2}";
            xyDiagram1.AxisX.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            xyDiagram1.AxisX.Title.Text = resources.GetString("resource.Text");
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.GridLines.Visible = false;
            xyDiagram1.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            xyDiagram1.AxisY.Title.Text = resources.GetString("resource.Text1");
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BorderVisible = false;
            this.chartNormSpectrum.Diagram = xyDiagram1;
            this.chartNormSpectrum.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chartNormSpectrum.Legend.AlignmentHorizontal")));
            this.chartNormSpectrum.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("chartNormSpectrum.Legend.AlignmentVertical")));
            this.chartNormSpectrum.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartNormSpectrum.Legend.EquallySpacedItems = false;
            this.chartNormSpectrum.Legend.Font = ((System.Drawing.Font)(resources.GetObject("chartNormSpectrum.Legend.Font")));
            this.chartNormSpectrum.Name = "chartNormSpectrum";
            this.barManager.SetPopupContextMenu(this.chartNormSpectrum, this.popupMenuNormSpect);
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel1.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.Label = pointSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series1, "series1");
            scatterLineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.View = scatterLineSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series2.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel2.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.Label = pointSeriesLabel2;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series2, "series2");
            scatterLineSeriesView2.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            scatterLineSeriesView2.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.View = scatterLineSeriesView2;
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series3.CrosshairLabelPattern = "{V:f2}";
            pointSeriesLabel3.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series3.Label = pointSeriesLabel3;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series3, "series3");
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
            xyDiagram2.AxisX.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font2")));
            xyDiagram2.AxisX.Title.Text = resources.GetString("resource.Text2");
            xyDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram2.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram2.AxisY.GridLines.Visible = false;
            xyDiagram2.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font3")));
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
            resources.ApplyResources(series4, "series4");
            scatterLineSeriesView5.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series4.View = scatterLineSeriesView5;
            this.chartSpectrum.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series4};
            pointSeriesLabel6.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartSpectrum.SeriesTemplate.Label = pointSeriesLabel6;
            this.chartSpectrum.SeriesTemplate.View = scatterLineSeriesView6;
            this.chartSpectrum.SmallChartText.Text = resources.GetString("chartSpectrum.SmallChartText.Text");
            resources.ApplyResources(chartTitle1, "chartTitle1");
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
            // EQZoneDialog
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
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EQZoneDialog.IconOptions.Icon")));
            this.MinimizeBox = false;
            this.Name = "EQZoneDialog";
            ((System.ComponentModel.ISupportInitialize)(this.positionGroupBox)).EndInit();
            this.positionGroupBox.ResumeLayout(false);
            this.positionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.boundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundaryDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.township.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.townshipDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.district.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.districtDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bedrockDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqZoneDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subSoil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viscousDamping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExpandedPlateau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEQData)).EndInit();
            this.tabControlEQData.ResumeLayout(false);
            this.tabPageNormSpectrum.ResumeLayout(false);
            this.tabPageNormSpectrum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinFactor_q_y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFactor_q_x.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSpecType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSpecType)).EndInit();
            this.groupSpecType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuNormSpect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl positionGroupBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private stateDataSet stateDataSet;
        private System.Windows.Forms.BindingSource stateBindingSource;
        private ZALRINIX.stateDataSetTableAdapters.EQZoneTableAdapter stateTableAdapter;
        private districtDataSet districtDataSet;
        private System.Windows.Forms.BindingSource districtBindingSource;
        private ZALRINIX.districtDataSetTableAdapters.EQZoneTableAdapter districtTableAdapter;
        private townshipDataSet townshipDataSet;
        private System.Windows.Forms.BindingSource townshipBindingSource;
        private ZALRINIX.townshipDataSetTableAdapters.EQZoneTableAdapter townshipTableAdapter;
        private boundaryDataSet boundaryDataSet;
        private System.Windows.Forms.BindingSource boundaryBindingSource;
        private ZALRINIX.boundaryDataSetTableAdapters.EQZoneTableAdapter boundaryTableAdapter;
        private eqZoneDataSet eqZoneDataSet;
        private System.Windows.Forms.BindingSource eqZoneBindingSource;
        private ZALRINIX.eqZoneDataSetTableAdapters.EQZoneTableAdapter eqZoneTableAdapter;
        private System.Windows.Forms.Label label6;
        private bedrockDataSet bedrockDataSet;
        private System.Windows.Forms.BindingSource bedrockBindingSource;
        private ZALRINIX.bedrockDataSetTableAdapters.EQZoneTableAdapter bedrockTableAdapter;
        private DevExpress.XtraEditors.LookUpEdit state;
        private DevExpress.XtraEditors.LookUpEdit boundary;
        private DevExpress.XtraEditors.LookUpEdit township;
        private DevExpress.XtraEditors.LookUpEdit district;
        private DevExpress.XtraEditors.LookUpEdit bedrock;
        private DevExpress.XtraEditors.LookUpEdit eqZone;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.ComboBoxEdit subSoil;
        private DevExpress.XtraEditors.SimpleButton delPlace;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.SpinEdit viscousDamping;
        private System.Windows.Forms.Label eq23text;
        private DevExpress.XtraEditors.LabelControl signiLantatraLabel;
        private System.Windows.Forms.Label eq0text;
        private System.Windows.Forms.Label eqNullText;
        private DevExpress.XtraEditors.CheckEdit checkExpandedPlateau;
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
        private DevExpress.XtraEditors.SimpleButton buttonPlaceInfo;
        private DevExpress.XtraEditors.RadioGroup radioGroupSpecType;
        private DevExpress.XtraEditors.GroupControl groupSpecType;
        private DevExpress.XtraEditors.SpinEdit spinFactor_q_y;
        private System.Windows.Forms.Label labelFactor_q_y;
        private DevExpress.XtraEditors.SpinEdit spinFactor_q_x;
        private System.Windows.Forms.Label labelFactor_q_x;
        private DevExpress.XtraEditors.LabelControl labelSigniFactor;
        private DevExpress.XtraEditors.LabelControl labelSigniFactorCustomSpec;
        private DevExpress.XtraEditors.LabelControl labelSigniLantatraCustomSpec;
        private DevExpress.XtraEditors.LabelControl labelControlEduNote;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyNormSpectX;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyNormSpectY;
        private DevExpress.XtraBars.PopupMenu popupMenuNormSpect;
    }
}
