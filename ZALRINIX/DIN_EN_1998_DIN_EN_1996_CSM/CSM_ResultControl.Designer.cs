namespace ZALRINIX
{
    partial class CSM_ResultControl
    {

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSM_ResultControl));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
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
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY2 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel5 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView5 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel6 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView6 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel7 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView7 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel8 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint(0D, 0D);
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint(2D, 1D);
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint(2.4D, 2D);
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel9 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY3 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY4 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY5 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY6 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel10 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView8 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel11 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView9 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel12 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView10 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel13 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView11 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel14 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView12 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel15 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView13 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series13 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel16 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView14 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series14 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel17 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView15 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series15 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel18 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView16 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series16 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel19 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView17 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series17 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel20 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView18 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series18 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel21 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView19 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel26 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView24 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram4 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series23 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel27 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView25 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series24 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel28 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView26 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series25 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel29 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView27 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series26 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel30 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView28 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.Series series27 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel31 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView29 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel32 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView30 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram5 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY9 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY10 = new DevExpress.XtraCharts.SecondaryAxisY();
            xtraTabControlResults = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPageResult = new DevExpress.XtraTab.XtraTabPage();
            treeListResult = new DevExpress.XtraTreeList.TreeList();
            treeListColumnRefPoint = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnAngle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnPerfPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnPerfPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnRefPointX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnRefPointY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnMove = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnPerfPoint_x_n2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnPerfPoint_y_n2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnd_eg_n2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            labelControlPpInfo = new DevExpress.XtraEditors.LabelControl();
            xtraTabPageSummary = new DevExpress.XtraTab.XtraTabPage();
            treeListSummary = new DevExpress.XtraTreeList.TreeList();
            treeListColumnSummaryName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnSummaryAngle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnSummaryRefX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnSummaryRefY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnSummaryDeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnSummarySuccess = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            xtraTabPageDirection = new DevExpress.XtraTab.XtraTabPage();
            pictureEditDirection = new DevExpress.XtraEditors.PictureEdit();
            labelControlEqAngle3 = new DevExpress.XtraEditors.LabelControl();
            labelControlDirectionMini3 = new DevExpress.XtraEditors.LabelControl();
            pictureEditDirectionMini3 = new DevExpress.XtraEditors.PictureEdit();
            comboBoxEditRefPoint3 = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditEqAngle3 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlRefPoint3 = new DevExpress.XtraEditors.LabelControl();
            xtraTabPageLoadArea = new DevExpress.XtraTab.XtraTabPage();
            panelGraphs = new DevExpress.XtraEditors.PanelControl();
            xtraTabPagePushoverCurve = new DevExpress.XtraTab.XtraTabPage();
            comboBoxEditRefPoint = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlRefPoint = new DevExpress.XtraEditors.LabelControl();
            labelControlDirectionMini = new DevExpress.XtraEditors.LabelControl();
            pictureEditDirectionMini = new DevExpress.XtraEditors.PictureEdit();
            comboBoxEditEqAngle = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlEqAngle = new DevExpress.XtraEditors.LabelControl();
            panelCurves = new DevExpress.XtraEditors.PanelControl();
            checkEditBilinear = new DevExpress.XtraEditors.CheckEdit();
            checkEditBuildingDamping = new DevExpress.XtraEditors.CheckEdit();
            checkWallDamp = new DevExpress.XtraEditors.CheckEdit();
            listWalls = new DevExpress.XtraEditors.ListBoxControl();
            checkWallCurves = new DevExpress.XtraEditors.CheckEdit();
            checkBuildingCurve = new DevExpress.XtraEditors.CheckEdit();
            chartCtrlCurves = new DevExpress.XtraCharts.ChartControl();
            contextMenuStripSaveImage = new System.Windows.Forms.ContextMenuStrip(components);
            alsBildSpeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            xtraTabPageRotMove = new DevExpress.XtraTab.XtraTabPage();
            comboBoxEditRefPoint2 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlRefPoint2 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditEqAngle2 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlEqAngle2 = new DevExpress.XtraEditors.LabelControl();
            labelControlDirectionMini2 = new DevExpress.XtraEditors.LabelControl();
            pictureEditDirectionMini2 = new DevExpress.XtraEditors.PictureEdit();
            chartControlMove = new DevExpress.XtraCharts.ChartControl();
            xtraTabPageEigenform = new DevExpress.XtraTab.XtraTabPage();
            labelControlDirectionMini5 = new DevExpress.XtraEditors.LabelControl();
            pictureEditDirectionMini5 = new DevExpress.XtraEditors.PictureEdit();
            chartControlEigenform = new DevExpress.XtraCharts.ChartControl();
            comboBoxEditRefPoint5 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlRefPoint5 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditEqAngle5 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlEqAngle5 = new DevExpress.XtraEditors.LabelControl();
            xtraTabPageSaSd = new DevExpress.XtraTab.XtraTabPage();
            checkEditDamping = new DevExpress.XtraEditors.CheckEdit();
            checkEditDampSpectrum = new DevExpress.XtraEditors.CheckEdit();
            checkEditElasticSpectrum = new DevExpress.XtraEditors.CheckEdit();
            labelControlDirectionMini4 = new DevExpress.XtraEditors.LabelControl();
            pictureEditDirectionMini4 = new DevExpress.XtraEditors.PictureEdit();
            checkEditFreq = new DevExpress.XtraEditors.CheckEdit();
            checkEditM1eff = new DevExpress.XtraEditors.CheckEdit();
            checkEditGamma1 = new DevExpress.XtraEditors.CheckEdit();
            checkEditSa = new DevExpress.XtraEditors.CheckEdit();
            chartControlSaSd = new DevExpress.XtraCharts.ChartControl();
            comboBoxEditRefPoint4 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlRefPoint4 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditEqAngle4 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlEqAngle4 = new DevExpress.XtraEditors.LabelControl();
            xtraTabPageResult_n2 = new DevExpress.XtraTab.XtraTabPage();
            checkEditinelasticSpec_n2 = new DevExpress.XtraEditors.CheckEdit();
            checkEditspec_n2 = new DevExpress.XtraEditors.CheckEdit();
            checkEditm1_n2 = new DevExpress.XtraEditors.CheckEdit();
            checkEditgamma_n2 = new DevExpress.XtraEditors.CheckEdit();
            checkEditsa_n2 = new DevExpress.XtraEditors.CheckEdit();
            labelControlDirectionMini6 = new DevExpress.XtraEditors.LabelControl();
            pictureEditDirectionMini6 = new DevExpress.XtraEditors.PictureEdit();
            comboBoxEditRefPoint6 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlRefPoint6 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditEqAngle6 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlEqAngle6 = new DevExpress.XtraEditors.LabelControl();
            chartControlN2 = new DevExpress.XtraCharts.ChartControl();
            xtraTabPageDebugBalance = new DevExpress.XtraTab.XtraTabPage();
            memoEditDebugBalance = new DevExpress.XtraEditors.MemoEdit();
            xtraTabPageDebugWall = new DevExpress.XtraTab.XtraTabPage();
            memoEditDebugWall = new DevExpress.XtraEditors.MemoEdit();
            behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlResults)).BeginInit();
            xtraTabControlResults.SuspendLayout();
            xtraTabPageResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(treeListResult)).BeginInit();
            xtraTabPageSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(treeListSummary)).BeginInit();
            xtraTabPageDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle3.Properties)).BeginInit();
            xtraTabPageLoadArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelGraphs)).BeginInit();
            xtraTabPagePushoverCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelCurves)).BeginInit();
            panelCurves.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEditBilinear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditBuildingDamping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkWallDamp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(listWalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkWallCurves.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkBuildingCurve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartCtrlCurves)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).BeginInit();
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
            contextMenuStripSaveImage.SuspendLayout();
            xtraTabPageRotMove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartControlMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView7)).BeginInit();
            xtraTabPageEigenform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartControlEigenform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle5.Properties)).BeginInit();
            xtraTabPageSaSd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEditDamping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditDampSpectrum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditElasticSpectrum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditFreq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditM1eff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditGamma1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditSa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartControlSaSd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle4.Properties)).BeginInit();
            xtraTabPageResult_n2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEditinelasticSpec_n2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditspec_n2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditm1_n2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditgamma_n2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditsa_n2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartControlN2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView30)).BeginInit();
            xtraTabPageDebugBalance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memoEditDebugBalance.Properties)).BeginInit();
            xtraTabPageDebugWall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memoEditDebugWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(behaviorManager1)).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControlResults
            // 
            resources.ApplyResources(xtraTabControlResults, "xtraTabControlResults");
            xtraTabControlResults.Name = "xtraTabControlResults";
            xtraTabControlResults.SelectedTabPage = xtraTabPageResult;
            xtraTabControlResults.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageSummary, xtraTabPageResult, xtraTabPageDirection, xtraTabPageLoadArea, xtraTabPagePushoverCurve, xtraTabPageRotMove, xtraTabPageEigenform, xtraTabPageSaSd, xtraTabPageResult_n2, xtraTabPageDebugBalance, xtraTabPageDebugWall });
            // 
            // xtraTabPageResult
            // 
            xtraTabPageResult.Controls.Add(treeListResult);
            xtraTabPageResult.Controls.Add(labelControlPpInfo);
            xtraTabPageResult.Name = "xtraTabPageResult";
            resources.ApplyResources(xtraTabPageResult, "xtraTabPageResult");
            // 
            // treeListResult
            // 
            resources.ApplyResources(treeListResult, "treeListResult");
            treeListResult.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumnRefPoint, treeListColumnAngle, treeListColumnPerfPointX, treeListColumnPerfPointY, treeListColumnRefPointX, treeListColumnRefPointY, treeListColumnMove, treeListColumnPerfPoint_x_n2, treeListColumnPerfPoint_y_n2, treeListColumnd_eg_n2 });
            treeListResult.Cursor = System.Windows.Forms.Cursors.Default;
            treeListResult.Name = "treeListResult";
            treeListResult.OptionsBehavior.Editable = false;
            treeListResult.OptionsView.ShowIndicator = false;
            treeListResult.OptionsView.ShowRoot = false;
            // 
            // treeListColumnRefPoint
            // 
            resources.ApplyResources(treeListColumnRefPoint, "treeListColumnRefPoint");
            treeListColumnRefPoint.FieldName = "RefPoint";
            treeListColumnRefPoint.Name = "treeListColumnRefPoint";
            treeListColumnRefPoint.OptionsColumn.AllowMove = false;
            treeListColumnRefPoint.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnAngle
            // 
            resources.ApplyResources(treeListColumnAngle, "treeListColumnAngle");
            treeListColumnAngle.FieldName = "Angle";
            treeListColumnAngle.Name = "treeListColumnAngle";
            treeListColumnAngle.OptionsColumn.AllowMove = false;
            treeListColumnAngle.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnPerfPointX
            // 
            resources.ApplyResources(treeListColumnPerfPointX, "treeListColumnPerfPointX");
            treeListColumnPerfPointX.FieldName = "Pp_x";
            treeListColumnPerfPointX.Name = "treeListColumnPerfPointX";
            treeListColumnPerfPointX.OptionsColumn.AllowMove = false;
            treeListColumnPerfPointX.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnPerfPointY
            // 
            resources.ApplyResources(treeListColumnPerfPointY, "treeListColumnPerfPointY");
            treeListColumnPerfPointY.FieldName = "Pp_y";
            treeListColumnPerfPointY.Name = "treeListColumnPerfPointY";
            treeListColumnPerfPointY.OptionsColumn.AllowMove = false;
            treeListColumnPerfPointY.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnRefPointX
            // 
            resources.ApplyResources(treeListColumnRefPointX, "treeListColumnRefPointX");
            treeListColumnRefPointX.FieldName = "RefPoint_x";
            treeListColumnRefPointX.Format.FormatString = "f2";
            treeListColumnRefPointX.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumnRefPointX.Name = "treeListColumnRefPointX";
            treeListColumnRefPointX.OptionsColumn.AllowMove = false;
            treeListColumnRefPointX.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnRefPointY
            // 
            resources.ApplyResources(treeListColumnRefPointY, "treeListColumnRefPointY");
            treeListColumnRefPointY.FieldName = "RefPoint_y";
            treeListColumnRefPointY.Format.FormatString = "f2";
            treeListColumnRefPointY.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            treeListColumnRefPointY.Name = "treeListColumnRefPointY";
            treeListColumnRefPointY.OptionsColumn.AllowMove = false;
            treeListColumnRefPointY.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnMove
            // 
            resources.ApplyResources(treeListColumnMove, "treeListColumnMove");
            treeListColumnMove.FieldName = "d_EG";
            treeListColumnMove.Name = "treeListColumnMove";
            // 
            // treeListColumnPerfPoint_x_n2
            // 
            resources.ApplyResources(treeListColumnPerfPoint_x_n2, "treeListColumnPerfPoint_x_n2");
            treeListColumnPerfPoint_x_n2.FieldName = "Pp_x_n2";
            treeListColumnPerfPoint_x_n2.Name = "treeListColumnPerfPoint_x_n2";
            treeListColumnPerfPoint_x_n2.OptionsColumn.AllowMove = false;
            treeListColumnPerfPoint_x_n2.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnPerfPoint_y_n2
            // 
            resources.ApplyResources(treeListColumnPerfPoint_y_n2, "treeListColumnPerfPoint_y_n2");
            treeListColumnPerfPoint_y_n2.FieldName = "Pp_y_n2";
            treeListColumnPerfPoint_y_n2.Name = "treeListColumnPerfPoint_y_n2";
            treeListColumnPerfPoint_y_n2.OptionsColumn.AllowMove = false;
            treeListColumnPerfPoint_y_n2.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnd_eg_n2
            // 
            resources.ApplyResources(treeListColumnd_eg_n2, "treeListColumnd_eg_n2");
            treeListColumnd_eg_n2.FieldName = "d_EG_n2";
            treeListColumnd_eg_n2.Name = "treeListColumnd_eg_n2";
            treeListColumnd_eg_n2.OptionsColumn.AllowMove = false;
            treeListColumnd_eg_n2.OptionsColumn.AllowSort = false;
            // 
            // labelControlPpInfo
            // 
            resources.ApplyResources(labelControlPpInfo, "labelControlPpInfo");
            labelControlPpInfo.Name = "labelControlPpInfo";
            // 
            // xtraTabPageSummary
            // 
            xtraTabPageSummary.Controls.Add(treeListSummary);
            xtraTabPageSummary.Name = "xtraTabPageSummary";
            resources.ApplyResources(xtraTabPageSummary, "xtraTabPageSummary");
            // 
            // treeListSummary
            // 
            treeListSummary.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumnSummaryName, treeListColumnSummaryAngle, treeListColumnSummaryRefX, treeListColumnSummaryRefY, treeListColumnSummaryDeg, treeListColumnSummarySuccess });
            treeListSummary.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(treeListSummary, "treeListSummary");
            treeListSummary.Name = "treeListSummary";
            treeListSummary.OptionsBehavior.Editable = false;
            treeListSummary.OptionsView.ShowIndicator = false;
            treeListSummary.OptionsView.ShowRoot = false;
            treeListSummary.CustomDrawNodeCell += treeListSummary_CustomDrawNodeCell;
            // 
            // treeListColumnSummaryName
            // 
            resources.ApplyResources(treeListColumnSummaryName, "treeListColumnSummaryName");
            treeListColumnSummaryName.FieldName = "Name";
            treeListColumnSummaryName.Name = "treeListColumnSummaryName";
            treeListColumnSummaryName.OptionsColumn.AllowMove = false;
            treeListColumnSummaryName.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnSummaryAngle
            // 
            resources.ApplyResources(treeListColumnSummaryAngle, "treeListColumnSummaryAngle");
            treeListColumnSummaryAngle.FieldName = "Angle";
            treeListColumnSummaryAngle.Name = "treeListColumnSummaryAngle";
            treeListColumnSummaryAngle.OptionsColumn.AllowMove = false;
            treeListColumnSummaryAngle.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnSummaryRefX
            // 
            resources.ApplyResources(treeListColumnSummaryRefX, "treeListColumnSummaryRefX");
            treeListColumnSummaryRefX.FieldName = "Ref_x";
            treeListColumnSummaryRefX.Name = "treeListColumnSummaryRefX";
            treeListColumnSummaryRefX.OptionsColumn.AllowMove = false;
            treeListColumnSummaryRefX.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnSummaryRefY
            // 
            resources.ApplyResources(treeListColumnSummaryRefY, "treeListColumnSummaryRefY");
            treeListColumnSummaryRefY.FieldName = "Ref_y";
            treeListColumnSummaryRefY.Name = "treeListColumnSummaryRefY";
            treeListColumnSummaryRefY.OptionsColumn.AllowMove = false;
            treeListColumnSummaryRefY.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnSummaryDeg
            // 
            resources.ApplyResources(treeListColumnSummaryDeg, "treeListColumnSummaryDeg");
            treeListColumnSummaryDeg.FieldName = "DeG";
            treeListColumnSummaryDeg.Name = "treeListColumnSummaryDeg";
            treeListColumnSummaryDeg.OptionsColumn.AllowMove = false;
            treeListColumnSummaryDeg.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnSummarySuccess
            // 
            resources.ApplyResources(treeListColumnSummarySuccess, "treeListColumnSummarySuccess");
            treeListColumnSummarySuccess.FieldName = "Success";
            treeListColumnSummarySuccess.Name = "treeListColumnSummarySuccess";
            treeListColumnSummarySuccess.OptionsColumn.AllowMove = false;
            treeListColumnSummarySuccess.OptionsColumn.AllowSort = false;
            // 
            // xtraTabPageDirection
            // 
            xtraTabPageDirection.Controls.Add(pictureEditDirection);
            xtraTabPageDirection.Controls.Add(labelControlEqAngle3);
            xtraTabPageDirection.Controls.Add(labelControlDirectionMini3);
            xtraTabPageDirection.Controls.Add(pictureEditDirectionMini3);
            xtraTabPageDirection.Controls.Add(comboBoxEditRefPoint3);
            xtraTabPageDirection.Controls.Add(comboBoxEditEqAngle3);
            xtraTabPageDirection.Controls.Add(labelControlRefPoint3);
            xtraTabPageDirection.Name = "xtraTabPageDirection";
            resources.ApplyResources(xtraTabPageDirection, "xtraTabPageDirection");
            // 
            // pictureEditDirection
            // 
            resources.ApplyResources(pictureEditDirection, "pictureEditDirection");
            pictureEditDirection.Name = "pictureEditDirection";
            pictureEditDirection.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // labelControlEqAngle3
            // 
            resources.ApplyResources(labelControlEqAngle3, "labelControlEqAngle3");
            labelControlEqAngle3.Name = "labelControlEqAngle3";
            // 
            // labelControlDirectionMini3
            // 
            resources.ApplyResources(labelControlDirectionMini3, "labelControlDirectionMini3");
            labelControlDirectionMini3.Name = "labelControlDirectionMini3";
            // 
            // pictureEditDirectionMini3
            // 
            resources.ApplyResources(pictureEditDirectionMini3, "pictureEditDirectionMini3");
            pictureEditDirectionMini3.Name = "pictureEditDirectionMini3";
            pictureEditDirectionMini3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditDirectionMini3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // comboBoxEditRefPoint3
            // 
            resources.ApplyResources(comboBoxEditRefPoint3, "comboBoxEditRefPoint3");
            comboBoxEditRefPoint3.Name = "comboBoxEditRefPoint3";
            comboBoxEditRefPoint3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditRefPoint3.Properties.Buttons")) });
            comboBoxEditRefPoint3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditRefPoint3.SelectedIndexChanged += comboBoxEditRefPoint3_SelectedIndexChanged;
            // 
            // comboBoxEditEqAngle3
            // 
            resources.ApplyResources(comboBoxEditEqAngle3, "comboBoxEditEqAngle3");
            comboBoxEditEqAngle3.Name = "comboBoxEditEqAngle3";
            comboBoxEditEqAngle3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditEqAngle3.Properties.Buttons")) });
            comboBoxEditEqAngle3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditEqAngle3.SelectedIndexChanged += comboBoxEditEqAngle3_SelectedIndexChanged;
            // 
            // labelControlRefPoint3
            // 
            resources.ApplyResources(labelControlRefPoint3, "labelControlRefPoint3");
            labelControlRefPoint3.Name = "labelControlRefPoint3";
            // 
            // xtraTabPageLoadArea
            // 
            xtraTabPageLoadArea.Controls.Add(panelGraphs);
            xtraTabPageLoadArea.Name = "xtraTabPageLoadArea";
            resources.ApplyResources(xtraTabPageLoadArea, "xtraTabPageLoadArea");
            // 
            // panelGraphs
            // 
            panelGraphs.Appearance.BackColor = System.Drawing.Color.White;
            panelGraphs.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(panelGraphs, "panelGraphs");
            panelGraphs.Name = "panelGraphs";
            panelGraphs.Paint += panelGraphs_Paint;
            panelGraphs.Resize += panelGraphs_Resize;
            // 
            // xtraTabPagePushoverCurve
            // 
            xtraTabPagePushoverCurve.Controls.Add(comboBoxEditRefPoint);
            xtraTabPagePushoverCurve.Controls.Add(labelControlRefPoint);
            xtraTabPagePushoverCurve.Controls.Add(labelControlDirectionMini);
            xtraTabPagePushoverCurve.Controls.Add(pictureEditDirectionMini);
            xtraTabPagePushoverCurve.Controls.Add(comboBoxEditEqAngle);
            xtraTabPagePushoverCurve.Controls.Add(labelControlEqAngle);
            xtraTabPagePushoverCurve.Controls.Add(panelCurves);
            xtraTabPagePushoverCurve.Controls.Add(chartCtrlCurves);
            xtraTabPagePushoverCurve.Name = "xtraTabPagePushoverCurve";
            resources.ApplyResources(xtraTabPagePushoverCurve, "xtraTabPagePushoverCurve");
            // 
            // comboBoxEditRefPoint
            // 
            resources.ApplyResources(comboBoxEditRefPoint, "comboBoxEditRefPoint");
            comboBoxEditRefPoint.Name = "comboBoxEditRefPoint";
            comboBoxEditRefPoint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditRefPoint.Properties.Buttons")) });
            comboBoxEditRefPoint.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditRefPoint.SelectedIndexChanged += comboBoxEditRefPoint_SelectedIndexChanged;
            // 
            // labelControlRefPoint
            // 
            resources.ApplyResources(labelControlRefPoint, "labelControlRefPoint");
            labelControlRefPoint.Name = "labelControlRefPoint";
            // 
            // labelControlDirectionMini
            // 
            resources.ApplyResources(labelControlDirectionMini, "labelControlDirectionMini");
            labelControlDirectionMini.Name = "labelControlDirectionMini";
            // 
            // pictureEditDirectionMini
            // 
            resources.ApplyResources(pictureEditDirectionMini, "pictureEditDirectionMini");
            pictureEditDirectionMini.Name = "pictureEditDirectionMini";
            pictureEditDirectionMini.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditDirectionMini.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // comboBoxEditEqAngle
            // 
            resources.ApplyResources(comboBoxEditEqAngle, "comboBoxEditEqAngle");
            comboBoxEditEqAngle.Name = "comboBoxEditEqAngle";
            comboBoxEditEqAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditEqAngle.Properties.Buttons")) });
            comboBoxEditEqAngle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditEqAngle.SelectedIndexChanged += comboBoxEditEqAngle_SelectedIndexChanged;
            // 
            // labelControlEqAngle
            // 
            resources.ApplyResources(labelControlEqAngle, "labelControlEqAngle");
            labelControlEqAngle.Name = "labelControlEqAngle";
            // 
            // panelCurves
            // 
            resources.ApplyResources(panelCurves, "panelCurves");
            panelCurves.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelCurves.Appearance.Options.UseBackColor = true;
            panelCurves.Controls.Add(checkEditBilinear);
            panelCurves.Controls.Add(checkEditBuildingDamping);
            panelCurves.Controls.Add(checkWallDamp);
            panelCurves.Controls.Add(listWalls);
            panelCurves.Controls.Add(checkWallCurves);
            panelCurves.Controls.Add(checkBuildingCurve);
            panelCurves.Name = "panelCurves";
            // 
            // checkEditBilinear
            // 
            resources.ApplyResources(checkEditBilinear, "checkEditBilinear");
            checkEditBilinear.Name = "checkEditBilinear";
            checkEditBilinear.Properties.Caption = resources.GetString("checkEditBilinear.Properties.Caption");
            checkEditBilinear.CheckedChanged += checkEditBilinear_CheckedChanged;
            // 
            // checkEditBuildingDamping
            // 
            resources.ApplyResources(checkEditBuildingDamping, "checkEditBuildingDamping");
            checkEditBuildingDamping.Name = "checkEditBuildingDamping";
            checkEditBuildingDamping.Properties.Caption = resources.GetString("checkEditBuildingDamping.Properties.Caption");
            checkEditBuildingDamping.CheckedChanged += checkEditBuildingDamping_CheckedChanged;
            // 
            // checkWallDamp
            // 
            resources.ApplyResources(checkWallDamp, "checkWallDamp");
            checkWallDamp.Name = "checkWallDamp";
            checkWallDamp.Properties.Caption = resources.GetString("checkWallDamp.Properties.Caption");
            checkWallDamp.CheckedChanged += checkWallDamp_CheckedChanged;
            // 
            // listWalls
            // 
            resources.ApplyResources(listWalls, "listWalls");
            listWalls.Name = "listWalls";
            listWalls.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            listWalls.SelectedIndexChanged += listWalls_SelectedIndexChanged;
            // 
            // checkWallCurves
            // 
            resources.ApplyResources(checkWallCurves, "checkWallCurves");
            checkWallCurves.Name = "checkWallCurves";
            checkWallCurves.Properties.Caption = resources.GetString("checkWallCurves.Properties.Caption");
            checkWallCurves.CheckedChanged += checkWallCurves_CheckedChanged;
            // 
            // checkBuildingCurve
            // 
            resources.ApplyResources(checkBuildingCurve, "checkBuildingCurve");
            checkBuildingCurve.Name = "checkBuildingCurve";
            checkBuildingCurve.Properties.Caption = resources.GetString("checkBuildingCurve.Properties.Caption");
            checkBuildingCurve.CheckedChanged += checkBuildingCurve_CheckedChanged;
            // 
            // chartCtrlCurves
            // 
            resources.ApplyResources(chartCtrlCurves, "chartCtrlCurves");
            chartCtrlCurves.AppearanceNameSerializable = "Light";
            chartCtrlCurves.ContextMenuStrip = contextMenuStripSaveImage;
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram1.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram1.AxisY.GridLines.Visible = false;
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.EnableAxisYScrolling = true;
            xyDiagram1.EnableAxisYZooming = true;
            xyDiagram1.Margins.Bottom = 0;
            xyDiagram1.Margins.Left = 0;
            xyDiagram1.Margins.Right = 0;
            secondaryAxisY1.AxisID = 0;
            secondaryAxisY1.Name = "Secondary AxisY 1";
            secondaryAxisY1.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY1.VisibleInPanesSerializable = "-1";
            xyDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] { secondaryAxisY1 });
            chartCtrlCurves.Diagram = xyDiagram1;
            chartCtrlCurves.Legend.AlignmentHorizontal = (DevExpress.XtraCharts.LegendAlignmentHorizontal)resources.GetObject("chartCtrlCurves.Legend.AlignmentHorizontal");
            chartCtrlCurves.Legend.AlignmentVertical = (DevExpress.XtraCharts.LegendAlignmentVertical)resources.GetObject("chartCtrlCurves.Legend.AlignmentVertical");
            chartCtrlCurves.Legend.Border.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            chartCtrlCurves.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chartCtrlCurves.Legend.Name = "Default Legend";
            chartCtrlCurves.Name = "chartCtrlCurves";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel1.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series1.Label = pointSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series1, "series1");
            series1.SeriesID = 0;
            scatterLineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.View = scatterLineSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel2.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series2.Label = pointSeriesLabel2;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series2, "series2");
            series2.SeriesID = 1;
            scatterLineSeriesView2.AxisYName = "Secondary AxisY 1";
            scatterLineSeriesView2.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            scatterLineSeriesView2.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.View = scatterLineSeriesView2;
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel3.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series3.Label = pointSeriesLabel3;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series3, "series3");
            series3.SeriesID = 2;
            scatterLineSeriesView3.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series3.View = scatterLineSeriesView3;
            chartCtrlCurves.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2, series3 };
            pointSeriesLabel4.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            chartCtrlCurves.SeriesTemplate.Label = pointSeriesLabel4;
            chartCtrlCurves.SeriesTemplate.View = scatterLineSeriesView4;
            // 
            // contextMenuStripSaveImage
            // 
            contextMenuStripSaveImage.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStripSaveImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { alsBildSpeichernToolStripMenuItem });
            contextMenuStripSaveImage.Name = "contextMenuStripSaveImage";
            resources.ApplyResources(contextMenuStripSaveImage, "contextMenuStripSaveImage");
            // 
            // alsBildSpeichernToolStripMenuItem
            // 
            alsBildSpeichernToolStripMenuItem.Name = "alsBildSpeichernToolStripMenuItem";
            resources.ApplyResources(alsBildSpeichernToolStripMenuItem, "alsBildSpeichernToolStripMenuItem");
            alsBildSpeichernToolStripMenuItem.Click += alsBildSpeichernToolStripMenuItem_Click;
            // 
            // xtraTabPageRotMove
            // 
            xtraTabPageRotMove.Controls.Add(comboBoxEditRefPoint2);
            xtraTabPageRotMove.Controls.Add(labelControlRefPoint2);
            xtraTabPageRotMove.Controls.Add(comboBoxEditEqAngle2);
            xtraTabPageRotMove.Controls.Add(labelControlEqAngle2);
            xtraTabPageRotMove.Controls.Add(labelControlDirectionMini2);
            xtraTabPageRotMove.Controls.Add(pictureEditDirectionMini2);
            xtraTabPageRotMove.Controls.Add(chartControlMove);
            xtraTabPageRotMove.Name = "xtraTabPageRotMove";
            resources.ApplyResources(xtraTabPageRotMove, "xtraTabPageRotMove");
            // 
            // comboBoxEditRefPoint2
            // 
            resources.ApplyResources(comboBoxEditRefPoint2, "comboBoxEditRefPoint2");
            comboBoxEditRefPoint2.Name = "comboBoxEditRefPoint2";
            comboBoxEditRefPoint2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditRefPoint2.Properties.Buttons")) });
            comboBoxEditRefPoint2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditRefPoint2.SelectedIndexChanged += comboBoxEditRefPoint2_SelectedIndexChanged;
            // 
            // labelControlRefPoint2
            // 
            resources.ApplyResources(labelControlRefPoint2, "labelControlRefPoint2");
            labelControlRefPoint2.Name = "labelControlRefPoint2";
            // 
            // comboBoxEditEqAngle2
            // 
            resources.ApplyResources(comboBoxEditEqAngle2, "comboBoxEditEqAngle2");
            comboBoxEditEqAngle2.Name = "comboBoxEditEqAngle2";
            comboBoxEditEqAngle2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditEqAngle2.Properties.Buttons")) });
            comboBoxEditEqAngle2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditEqAngle2.SelectedIndexChanged += comboBoxEditEqAngle2_SelectedIndexChanged;
            // 
            // labelControlEqAngle2
            // 
            resources.ApplyResources(labelControlEqAngle2, "labelControlEqAngle2");
            labelControlEqAngle2.Name = "labelControlEqAngle2";
            // 
            // labelControlDirectionMini2
            // 
            resources.ApplyResources(labelControlDirectionMini2, "labelControlDirectionMini2");
            labelControlDirectionMini2.Name = "labelControlDirectionMini2";
            // 
            // pictureEditDirectionMini2
            // 
            resources.ApplyResources(pictureEditDirectionMini2, "pictureEditDirectionMini2");
            pictureEditDirectionMini2.Name = "pictureEditDirectionMini2";
            pictureEditDirectionMini2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditDirectionMini2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // chartControlMove
            // 
            resources.ApplyResources(chartControlMove, "chartControlMove");
            chartControlMove.AppearanceNameSerializable = "Light";
            chartControlMove.ContextMenuStrip = contextMenuStripSaveImage;
            xyDiagram3.AxisX.Title.Text = resources.GetString("resource.Text");
            xyDiagram3.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram3.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram3.AxisY.Alignment = (DevExpress.XtraCharts.AxisAlignment)resources.GetObject("resource.Alignment");
            xyDiagram3.AxisY.GridLines.Visible = false;
            xyDiagram3.AxisY.Title.Text = resources.GetString("resource.Text1");
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram3.AxisY.WholeRange.EndSideMargin = 0D;
            xyDiagram3.AxisY.WholeRange.StartSideMargin = 0D;
            xyDiagram3.EnableAxisXScrolling = true;
            xyDiagram3.EnableAxisXZooming = true;
            xyDiagram3.EnableAxisYScrolling = true;
            xyDiagram3.EnableAxisYZooming = true;
            resources.ApplyResources(secondaryAxisY4, "secondaryAxisY2");
            secondaryAxisY4.AxisID = 0;
            secondaryAxisY4.Name = "Secondary AxisY 1";
            secondaryAxisY4.Title.Text = resources.GetString("resource.Text2");
            secondaryAxisY4.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY4.VisibleInPanesSerializable = "-1";
            secondaryAxisY4.VisualRange.Auto = false;
            secondaryAxisY4.VisualRange.MaxValueSerializable = "5";
            secondaryAxisY4.VisualRange.MinValueSerializable = "1";
            secondaryAxisY4.WholeRange.AutoSideMargins = false;
            secondaryAxisY4.WholeRange.EndSideMargin = 0D;
            secondaryAxisY4.WholeRange.StartSideMargin = 0D;
            xyDiagram3.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] { secondaryAxisY4 });
            chartControlMove.Diagram = xyDiagram3;
            chartControlMove.Legend.AlignmentHorizontal = (DevExpress.XtraCharts.LegendAlignmentHorizontal)resources.GetObject("chartControlMove.Legend.AlignmentHorizontal");
            chartControlMove.Legend.AlignmentVertical = (DevExpress.XtraCharts.LegendAlignmentVertical)resources.GetObject("chartControlMove.Legend.AlignmentVertical");
            chartControlMove.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chartControlMove.Legend.Name = "Default Legend";
            chartControlMove.Name = "chartControlMove";
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel5.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series4.Label = pointSeriesLabel5;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series4, "series4");
            series4.SeriesID = 0;
            scatterLineSeriesView5.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series4.View = scatterLineSeriesView5;
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel6.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series5.Label = pointSeriesLabel6;
            series5.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series5, "series5");
            series5.SeriesID = 1;
            scatterLineSeriesView6.AxisYName = "Secondary AxisY 1";
            scatterLineSeriesView6.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series5.View = scatterLineSeriesView6;
            chartControlMove.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series4, series5 };
            pointSeriesLabel7.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            chartControlMove.SeriesTemplate.Label = pointSeriesLabel7;
            chartControlMove.SeriesTemplate.View = scatterLineSeriesView7;
            // 
            // xtraTabPageEigenform
            // 
            xtraTabPageEigenform.Controls.Add(labelControlDirectionMini5);
            xtraTabPageEigenform.Controls.Add(pictureEditDirectionMini5);
            xtraTabPageEigenform.Controls.Add(chartControlEigenform);
            xtraTabPageEigenform.Controls.Add(comboBoxEditRefPoint5);
            xtraTabPageEigenform.Controls.Add(labelControlRefPoint5);
            xtraTabPageEigenform.Controls.Add(comboBoxEditEqAngle5);
            xtraTabPageEigenform.Controls.Add(labelControlEqAngle5);
            xtraTabPageEigenform.Name = "xtraTabPageEigenform";
            resources.ApplyResources(xtraTabPageEigenform, "xtraTabPageEigenform");
            // 
            // labelControlDirectionMini5
            // 
            resources.ApplyResources(labelControlDirectionMini5, "labelControlDirectionMini5");
            labelControlDirectionMini5.Name = "labelControlDirectionMini5";
            // 
            // pictureEditDirectionMini5
            // 
            resources.ApplyResources(pictureEditDirectionMini5, "pictureEditDirectionMini5");
            pictureEditDirectionMini5.Name = "pictureEditDirectionMini5";
            pictureEditDirectionMini5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditDirectionMini5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // chartControlEigenform
            // 
            resources.ApplyResources(chartControlEigenform, "chartControlEigenform");
            chartControlEigenform.AppearanceNameSerializable = "Light";
            chartControlEigenform.ContextMenuStrip = contextMenuStripSaveImage;
            xyDiagram4.AxisX.Title.Text = resources.GetString("resource.Text3");
            xyDiagram4.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram4.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram4.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram4.AxisY.DateTimeScaleOptions.AutoGrid = false;
            xyDiagram4.AxisY.GridLines.Visible = false;
            xyDiagram4.AxisY.NumericScaleOptions.AutoGrid = false;
            xyDiagram4.AxisY.Title.Text = resources.GetString("resource.Text4");
            xyDiagram4.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.VisualRange.Auto = false;
            xyDiagram4.AxisY.VisualRange.MaxValueSerializable = "2";
            xyDiagram4.AxisY.VisualRange.MinValueSerializable = "0";
            xyDiagram4.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram4.AxisY.WholeRange.EndSideMargin = 0D;
            xyDiagram4.AxisY.WholeRange.StartSideMargin = 0D;
            xyDiagram4.EnableAxisXScrolling = true;
            xyDiagram4.EnableAxisXZooming = true;
            xyDiagram4.EnableAxisYScrolling = true;
            xyDiagram4.EnableAxisYZooming = true;
            chartControlEigenform.Diagram = xyDiagram4;
            chartControlEigenform.Legend.AlignmentHorizontal = (DevExpress.XtraCharts.LegendAlignmentHorizontal)resources.GetObject("chartControlEigenform.Legend.AlignmentHorizontal");
            chartControlEigenform.Legend.AlignmentVertical = (DevExpress.XtraCharts.LegendAlignmentVertical)resources.GetObject("chartControlEigenform.Legend.AlignmentVertical");
            chartControlEigenform.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chartControlEigenform.Legend.Name = "Default Legend";
            chartControlEigenform.Name = "chartControlEigenform";
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel8.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series6.Label = pointSeriesLabel8;
            series6.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series6, "series6");
            series6.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] { seriesPoint1, seriesPoint2, seriesPoint3 });
            series6.SeriesID = 0;
            series6.ShowInLegend = false;
            series6.View = lineSeriesView1;
            chartControlEigenform.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series6 };
            pointSeriesLabel9.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            chartControlEigenform.SeriesTemplate.Label = pointSeriesLabel9;
            chartControlEigenform.SeriesTemplate.View = lineSeriesView2;
            // 
            // comboBoxEditRefPoint5
            // 
            resources.ApplyResources(comboBoxEditRefPoint5, "comboBoxEditRefPoint5");
            comboBoxEditRefPoint5.Name = "comboBoxEditRefPoint5";
            comboBoxEditRefPoint5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditRefPoint5.Properties.Buttons")) });
            comboBoxEditRefPoint5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditRefPoint5.SelectedIndexChanged += comboBoxEditRefPoint5_SelectedIndexChanged;
            // 
            // labelControlRefPoint5
            // 
            resources.ApplyResources(labelControlRefPoint5, "labelControlRefPoint5");
            labelControlRefPoint5.Name = "labelControlRefPoint5";
            // 
            // comboBoxEditEqAngle5
            // 
            resources.ApplyResources(comboBoxEditEqAngle5, "comboBoxEditEqAngle5");
            comboBoxEditEqAngle5.Name = "comboBoxEditEqAngle5";
            comboBoxEditEqAngle5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditEqAngle5.Properties.Buttons")) });
            comboBoxEditEqAngle5.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditEqAngle5.SelectedIndexChanged += comboBoxEditEqAngle5_SelectedIndexChanged;
            // 
            // labelControlEqAngle5
            // 
            resources.ApplyResources(labelControlEqAngle5, "labelControlEqAngle5");
            labelControlEqAngle5.Name = "labelControlEqAngle5";
            // 
            // xtraTabPageSaSd
            // 
            xtraTabPageSaSd.Controls.Add(checkEditDamping);
            xtraTabPageSaSd.Controls.Add(checkEditDampSpectrum);
            xtraTabPageSaSd.Controls.Add(checkEditElasticSpectrum);
            xtraTabPageSaSd.Controls.Add(labelControlDirectionMini4);
            xtraTabPageSaSd.Controls.Add(pictureEditDirectionMini4);
            xtraTabPageSaSd.Controls.Add(checkEditFreq);
            xtraTabPageSaSd.Controls.Add(checkEditM1eff);
            xtraTabPageSaSd.Controls.Add(checkEditGamma1);
            xtraTabPageSaSd.Controls.Add(checkEditSa);
            xtraTabPageSaSd.Controls.Add(chartControlSaSd);
            xtraTabPageSaSd.Controls.Add(comboBoxEditRefPoint4);
            xtraTabPageSaSd.Controls.Add(labelControlRefPoint4);
            xtraTabPageSaSd.Controls.Add(comboBoxEditEqAngle4);
            xtraTabPageSaSd.Controls.Add(labelControlEqAngle4);
            xtraTabPageSaSd.Name = "xtraTabPageSaSd";
            resources.ApplyResources(xtraTabPageSaSd, "xtraTabPageSaSd");
            // 
            // checkEditDamping
            // 
            resources.ApplyResources(checkEditDamping, "checkEditDamping");
            checkEditDamping.Name = "checkEditDamping";
            checkEditDamping.Properties.Caption = resources.GetString("checkEditDamping.Properties.Caption");
            checkEditDamping.CheckedChanged += checkEditDamping_CheckedChanged;
            // 
            // checkEditDampSpectrum
            // 
            resources.ApplyResources(checkEditDampSpectrum, "checkEditDampSpectrum");
            checkEditDampSpectrum.Name = "checkEditDampSpectrum";
            checkEditDampSpectrum.Properties.Caption = resources.GetString("checkEditDampSpectrum.Properties.Caption");
            checkEditDampSpectrum.CheckedChanged += checkEditDampSpectrum_CheckedChanged;
            // 
            // checkEditElasticSpectrum
            // 
            resources.ApplyResources(checkEditElasticSpectrum, "checkEditElasticSpectrum");
            checkEditElasticSpectrum.Name = "checkEditElasticSpectrum";
            checkEditElasticSpectrum.Properties.Caption = resources.GetString("checkEditElasticSpectrum.Properties.Caption");
            checkEditElasticSpectrum.CheckedChanged += checkEditElasticSpectrum_CheckedChanged;
            // 
            // labelControlDirectionMini4
            // 
            resources.ApplyResources(labelControlDirectionMini4, "labelControlDirectionMini4");
            labelControlDirectionMini4.Name = "labelControlDirectionMini4";
            // 
            // pictureEditDirectionMini4
            // 
            resources.ApplyResources(pictureEditDirectionMini4, "pictureEditDirectionMini4");
            pictureEditDirectionMini4.Name = "pictureEditDirectionMini4";
            pictureEditDirectionMini4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditDirectionMini4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // checkEditFreq
            // 
            resources.ApplyResources(checkEditFreq, "checkEditFreq");
            checkEditFreq.Name = "checkEditFreq";
            checkEditFreq.Properties.Caption = resources.GetString("checkEditFreq.Properties.Caption");
            checkEditFreq.CheckedChanged += checkEditFreq_CheckedChanged;
            // 
            // checkEditM1eff
            // 
            resources.ApplyResources(checkEditM1eff, "checkEditM1eff");
            checkEditM1eff.Name = "checkEditM1eff";
            checkEditM1eff.Properties.Caption = resources.GetString("checkEditM1eff.Properties.Caption");
            checkEditM1eff.CheckedChanged += checkEditM1eff_CheckedChanged;
            // 
            // checkEditGamma1
            // 
            resources.ApplyResources(checkEditGamma1, "checkEditGamma1");
            checkEditGamma1.Name = "checkEditGamma1";
            checkEditGamma1.Properties.Caption = resources.GetString("checkEditGamma1.Properties.Caption");
            checkEditGamma1.CheckedChanged += checkEditGamma1_CheckedChanged;
            // 
            // checkEditSa
            // 
            resources.ApplyResources(checkEditSa, "checkEditSa");
            checkEditSa.Name = "checkEditSa";
            checkEditSa.Properties.Caption = resources.GetString("checkEditSa.Properties.Caption");
            checkEditSa.CheckedChanged += checkEditSa_CheckedChanged;
            // 
            // chartControlSaSd
            // 
            resources.ApplyResources(chartControlSaSd, "chartControlSaSd");
            chartControlSaSd.AppearanceNameSerializable = "Light";
            chartControlSaSd.ContextMenuStrip = contextMenuStripSaveImage;
            xyDiagram2.AxisX.Title.Text = resources.GetString("resource.Text5");
            xyDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram2.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram2.AxisY.GridLines.Visible = false;
            xyDiagram2.AxisY.Title.Text = resources.GetString("resource.Text6");
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            xyDiagram2.EnableAxisYScrolling = true;
            xyDiagram2.EnableAxisYZooming = true;
            xyDiagram2.Margins.Bottom = 0;
            xyDiagram2.Margins.Left = 0;
            xyDiagram2.Margins.Right = 0;
            secondaryAxisY2.AxisID = 0;
            secondaryAxisY2.Name = "Secondary AxisY 1";
            secondaryAxisY2.Title.Text = resources.GetString("resource.Text7");
            secondaryAxisY2.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY2.VisibleInPanesSerializable = "-1";
            secondaryAxisY3.AxisID = 1;
            secondaryAxisY3.Name = "Sekundäre AchseY 1";
            secondaryAxisY3.Title.Text = resources.GetString("resource.Text8");
            secondaryAxisY3.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY3.VisibleInPanesSerializable = "-1";
            secondaryAxisY5.AxisID = 2;
            secondaryAxisY5.Name = "Sekundäre AchseY 2";
            secondaryAxisY5.Title.Text = resources.GetString("resource.Text9");
            secondaryAxisY5.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY5.VisibleInPanesSerializable = "-1";
            secondaryAxisY6.AxisID = 3;
            secondaryAxisY6.Name = "Sekundäre AchseY 3";
            secondaryAxisY6.Title.Text = resources.GetString("resource.Text10");
            secondaryAxisY6.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY6.VisibleInPanesSerializable = "-1";
            xyDiagram2.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] { secondaryAxisY2, secondaryAxisY3, secondaryAxisY5, secondaryAxisY6 });
            chartControlSaSd.Diagram = xyDiagram2;
            chartControlSaSd.Legend.AlignmentHorizontal = (DevExpress.XtraCharts.LegendAlignmentHorizontal)resources.GetObject("chartControlSaSd.Legend.AlignmentHorizontal");
            chartControlSaSd.Legend.AlignmentVertical = (DevExpress.XtraCharts.LegendAlignmentVertical)resources.GetObject("chartControlSaSd.Legend.AlignmentVertical");
            chartControlSaSd.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chartControlSaSd.Legend.Name = "Default Legend";
            chartControlSaSd.Name = "chartControlSaSd";
            series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel10.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series7.Label = pointSeriesLabel10;
            series7.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series7, "series7");
            series7.SeriesID = 0;
            scatterLineSeriesView8.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series7.View = scatterLineSeriesView8;
            series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel11.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series8.Label = pointSeriesLabel11;
            series8.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series8, "series8");
            series8.SeriesID = 1;
            scatterLineSeriesView9.AxisYName = "Secondary AxisY 1";
            scatterLineSeriesView9.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series8.View = scatterLineSeriesView9;
            series9.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel12.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series9.Label = pointSeriesLabel12;
            series9.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series9, "series9");
            series9.SeriesID = 2;
            scatterLineSeriesView10.AxisYName = "Sekundäre AchseY 1";
            scatterLineSeriesView10.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series9.View = scatterLineSeriesView10;
            series10.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel13.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series10.Label = pointSeriesLabel13;
            series10.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series10, "series10");
            series10.SeriesID = 3;
            scatterLineSeriesView11.AxisYName = "Sekundäre AchseY 2";
            scatterLineSeriesView11.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series10.View = scatterLineSeriesView11;
            series11.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel14.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series11.Label = pointSeriesLabel14;
            series11.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series11, "series11");
            series11.SeriesID = 4;
            scatterLineSeriesView12.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series11.View = scatterLineSeriesView12;
            series12.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel15.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series12.Label = pointSeriesLabel15;
            series12.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series12, "series12");
            series12.SeriesID = 5;
            scatterLineSeriesView13.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series12.View = scatterLineSeriesView13;
            series13.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel16.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series13.Label = pointSeriesLabel16;
            series13.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series13, "series13");
            series13.SeriesID = 6;
            scatterLineSeriesView14.AxisYName = "Sekundäre AchseY 3";
            scatterLineSeriesView14.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series13.View = scatterLineSeriesView14;
            series14.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel17.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series14.Label = pointSeriesLabel17;
            series14.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series14, "series14");
            series14.SeriesID = 7;
            series14.ShowInLegend = false;
            scatterLineSeriesView15.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            scatterLineSeriesView15.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series14.View = scatterLineSeriesView15;
            series15.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel18.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series15.Label = pointSeriesLabel18;
            series15.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series15, "series15");
            series15.SeriesID = 8;
            series15.ShowInLegend = false;
            scatterLineSeriesView16.AxisYName = "Secondary AxisY 1";
            scatterLineSeriesView16.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            scatterLineSeriesView16.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series15.View = scatterLineSeriesView16;
            series16.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel19.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series16.Label = pointSeriesLabel19;
            series16.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series16, "series16");
            series16.SeriesID = 9;
            series16.ShowInLegend = false;
            scatterLineSeriesView17.AxisYName = "Sekundäre AchseY 1";
            scatterLineSeriesView17.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            scatterLineSeriesView17.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series16.View = scatterLineSeriesView17;
            series17.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel20.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series17.Label = pointSeriesLabel20;
            series17.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series17, "series17");
            series17.SeriesID = 10;
            series17.ShowInLegend = false;
            scatterLineSeriesView18.AxisYName = "Sekundäre AchseY 2";
            scatterLineSeriesView18.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            scatterLineSeriesView18.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series17.View = scatterLineSeriesView18;
            series18.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel21.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series18.Label = pointSeriesLabel21;
            series18.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series18, "series18");
            series18.SeriesID = 11;
            series18.ShowInLegend = false;
            scatterLineSeriesView19.AxisYName = "Sekundäre AchseY 3";
            scatterLineSeriesView19.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            scatterLineSeriesView19.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series18.View = scatterLineSeriesView19;
            chartControlSaSd.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series7, series8, series9, series10, series11, series12, series13, series14, series15, series16, series17, series18 };
            pointSeriesLabel26.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            chartControlSaSd.SeriesTemplate.Label = pointSeriesLabel26;
            chartControlSaSd.SeriesTemplate.View = scatterLineSeriesView24;
            // 
            // comboBoxEditRefPoint4
            // 
            resources.ApplyResources(comboBoxEditRefPoint4, "comboBoxEditRefPoint4");
            comboBoxEditRefPoint4.Name = "comboBoxEditRefPoint4";
            comboBoxEditRefPoint4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditRefPoint4.Properties.Buttons")) });
            comboBoxEditRefPoint4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditRefPoint4.SelectedIndexChanged += comboBoxEditRefPoint4_SelectedIndexChanged;
            // 
            // labelControlRefPoint4
            // 
            resources.ApplyResources(labelControlRefPoint4, "labelControlRefPoint4");
            labelControlRefPoint4.Name = "labelControlRefPoint4";
            // 
            // comboBoxEditEqAngle4
            // 
            resources.ApplyResources(comboBoxEditEqAngle4, "comboBoxEditEqAngle4");
            comboBoxEditEqAngle4.Name = "comboBoxEditEqAngle4";
            comboBoxEditEqAngle4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditEqAngle4.Properties.Buttons")) });
            comboBoxEditEqAngle4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditEqAngle4.SelectedIndexChanged += comboBoxEditEqAngle4_SelectedIndexChanged;
            // 
            // labelControlEqAngle4
            // 
            resources.ApplyResources(labelControlEqAngle4, "labelControlEqAngle4");
            labelControlEqAngle4.Name = "labelControlEqAngle4";
            // 
            // xtraTabPageResult_n2
            // 
            xtraTabPageResult_n2.Controls.Add(checkEditinelasticSpec_n2);
            xtraTabPageResult_n2.Controls.Add(checkEditspec_n2);
            xtraTabPageResult_n2.Controls.Add(checkEditm1_n2);
            xtraTabPageResult_n2.Controls.Add(checkEditgamma_n2);
            xtraTabPageResult_n2.Controls.Add(checkEditsa_n2);
            xtraTabPageResult_n2.Controls.Add(labelControlDirectionMini6);
            xtraTabPageResult_n2.Controls.Add(pictureEditDirectionMini6);
            xtraTabPageResult_n2.Controls.Add(comboBoxEditRefPoint6);
            xtraTabPageResult_n2.Controls.Add(labelControlRefPoint6);
            xtraTabPageResult_n2.Controls.Add(comboBoxEditEqAngle6);
            xtraTabPageResult_n2.Controls.Add(labelControlEqAngle6);
            xtraTabPageResult_n2.Controls.Add(chartControlN2);
            xtraTabPageResult_n2.Name = "xtraTabPageResult_n2";
            resources.ApplyResources(xtraTabPageResult_n2, "xtraTabPageResult_n2");
            // 
            // checkEditinelasticSpec_n2
            // 
            resources.ApplyResources(checkEditinelasticSpec_n2, "checkEditinelasticSpec_n2");
            checkEditinelasticSpec_n2.Name = "checkEditinelasticSpec_n2";
            checkEditinelasticSpec_n2.Properties.Caption = resources.GetString("checkEditinelasticSpec_n2.Properties.Caption");
            checkEditinelasticSpec_n2.CheckedChanged += checkEditinelasticSpec_n2_CheckedChanged;
            // 
            // checkEditspec_n2
            // 
            resources.ApplyResources(checkEditspec_n2, "checkEditspec_n2");
            checkEditspec_n2.Name = "checkEditspec_n2";
            checkEditspec_n2.Properties.Caption = resources.GetString("checkEditspec_n2.Properties.Caption");
            checkEditspec_n2.CheckedChanged += checkEditspec_n2_CheckedChanged;
            // 
            // checkEditm1_n2
            // 
            resources.ApplyResources(checkEditm1_n2, "checkEditm1_n2");
            checkEditm1_n2.Name = "checkEditm1_n2";
            checkEditm1_n2.Properties.Caption = resources.GetString("checkEditm1_n2.Properties.Caption");
            checkEditm1_n2.CheckedChanged += checkEditm1_n2_CheckedChanged;
            // 
            // checkEditgamma_n2
            // 
            resources.ApplyResources(checkEditgamma_n2, "checkEditgamma_n2");
            checkEditgamma_n2.Name = "checkEditgamma_n2";
            checkEditgamma_n2.Properties.Caption = resources.GetString("checkEditgamma_n2.Properties.Caption");
            checkEditgamma_n2.CheckedChanged += checkEditgamma_n2_CheckedChanged;
            // 
            // checkEditsa_n2
            // 
            resources.ApplyResources(checkEditsa_n2, "checkEditsa_n2");
            checkEditsa_n2.Name = "checkEditsa_n2";
            checkEditsa_n2.Properties.Caption = resources.GetString("checkEditsa_n2.Properties.Caption");
            checkEditsa_n2.CheckedChanged += checkEditsa_n2_CheckedChanged;
            // 
            // labelControlDirectionMini6
            // 
            resources.ApplyResources(labelControlDirectionMini6, "labelControlDirectionMini6");
            labelControlDirectionMini6.Name = "labelControlDirectionMini6";
            // 
            // pictureEditDirectionMini6
            // 
            resources.ApplyResources(pictureEditDirectionMini6, "pictureEditDirectionMini6");
            pictureEditDirectionMini6.Name = "pictureEditDirectionMini6";
            pictureEditDirectionMini6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditDirectionMini6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // comboBoxEditRefPoint6
            // 
            resources.ApplyResources(comboBoxEditRefPoint6, "comboBoxEditRefPoint6");
            comboBoxEditRefPoint6.Name = "comboBoxEditRefPoint6";
            comboBoxEditRefPoint6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditRefPoint6.Properties.Buttons")) });
            comboBoxEditRefPoint6.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditRefPoint6.SelectedIndexChanged += comboBoxEditRefPoint6_SelectedIndexChanged;
            // 
            // labelControlRefPoint6
            // 
            resources.ApplyResources(labelControlRefPoint6, "labelControlRefPoint6");
            labelControlRefPoint6.Name = "labelControlRefPoint6";
            // 
            // comboBoxEditEqAngle6
            // 
            resources.ApplyResources(comboBoxEditEqAngle6, "comboBoxEditEqAngle6");
            comboBoxEditEqAngle6.Name = "comboBoxEditEqAngle6";
            comboBoxEditEqAngle6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEditEqAngle6.Properties.Buttons")) });
            comboBoxEditEqAngle6.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditEqAngle6.SelectedIndexChanged += comboBoxEditEqAngle6_SelectedIndexChanged;
            // 
            // labelControlEqAngle6
            // 
            resources.ApplyResources(labelControlEqAngle6, "labelControlEqAngle6");
            labelControlEqAngle6.Name = "labelControlEqAngle6";
            // 
            // chartControlN2
            // 
            resources.ApplyResources(chartControlN2, "chartControlN2");
            chartControlN2.AppearanceNameSerializable = "Light";
            chartControlN2.ContextMenuStrip = contextMenuStripSaveImage;
            xyDiagram5.AxisX.Title.Text = resources.GetString("resource.Text11");
            xyDiagram5.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram5.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram5.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram5.AxisX.WholeRange.EndSideMargin = 0D;
            xyDiagram5.AxisX.WholeRange.StartSideMargin = 0D;
            xyDiagram5.AxisY.GridLines.Visible = false;
            xyDiagram5.AxisY.Title.Text = resources.GetString("resource.Text12");
            xyDiagram5.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram5.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram5.EnableAxisXScrolling = true;
            xyDiagram5.EnableAxisXZooming = true;
            xyDiagram5.EnableAxisYScrolling = true;
            xyDiagram5.EnableAxisYZooming = true;
            xyDiagram5.Margins.Bottom = 0;
            xyDiagram5.Margins.Left = 0;
            xyDiagram5.Margins.Right = 0;
            secondaryAxisY9.AxisID = 0;
            secondaryAxisY9.Name = "Secondary AxisY 1";
            secondaryAxisY9.Title.Text = resources.GetString("resource.Text13");
            secondaryAxisY9.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY9.VisibleInPanesSerializable = "-1";
            secondaryAxisY10.AxisID = 1;
            secondaryAxisY10.Name = "Sekundäre AchseY 1";
            secondaryAxisY10.Title.Text = resources.GetString("resource.Text14");
            secondaryAxisY10.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY10.VisibleInPanesSerializable = "-1";
            xyDiagram5.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] { secondaryAxisY9, secondaryAxisY10 });
            chartControlN2.Diagram = xyDiagram5;
            chartControlN2.Legend.AlignmentHorizontal = (DevExpress.XtraCharts.LegendAlignmentHorizontal)resources.GetObject("chartControlN2.Legend.AlignmentHorizontal");
            chartControlN2.Legend.AlignmentVertical = (DevExpress.XtraCharts.LegendAlignmentVertical)resources.GetObject("chartControlN2.Legend.AlignmentVertical");
            chartControlN2.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            chartControlN2.Legend.Name = "Default Legend";
            chartControlN2.Name = "chartControlN2";
            series23.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel27.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series23.Label = pointSeriesLabel27;
            series23.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series23, "series19");
            series23.SeriesID = 0;
            scatterLineSeriesView25.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series23.View = scatterLineSeriesView25;
            series24.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel28.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series24.Label = pointSeriesLabel28;
            series24.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series24, "series20");
            series24.SeriesID = 1;
            scatterLineSeriesView26.AxisYName = "Secondary AxisY 1";
            scatterLineSeriesView26.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series24.View = scatterLineSeriesView26;
            series25.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel29.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series25.Label = pointSeriesLabel29;
            series25.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series25, "series21");
            series25.SeriesID = 2;
            scatterLineSeriesView27.AxisYName = "Sekundäre AchseY 1";
            scatterLineSeriesView27.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series25.View = scatterLineSeriesView27;
            series26.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel30.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series26.Label = pointSeriesLabel30;
            series26.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series26, "series22");
            series26.SeriesID = 3;
            scatterLineSeriesView28.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series26.View = scatterLineSeriesView28;
            series27.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel31.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            series27.Label = pointSeriesLabel31;
            series27.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series27, "series23");
            series27.SeriesID = 4;
            scatterLineSeriesView29.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series27.View = scatterLineSeriesView29;
            chartControlN2.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series23, series24, series25, series26, series27 };
            pointSeriesLabel32.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            chartControlN2.SeriesTemplate.Label = pointSeriesLabel32;
            chartControlN2.SeriesTemplate.View = scatterLineSeriesView30;
            // 
            // xtraTabPageDebugBalance
            // 
            xtraTabPageDebugBalance.Controls.Add(memoEditDebugBalance);
            xtraTabPageDebugBalance.Name = "xtraTabPageDebugBalance";
            resources.ApplyResources(xtraTabPageDebugBalance, "xtraTabPageDebugBalance");
            // 
            // memoEditDebugBalance
            // 
            resources.ApplyResources(memoEditDebugBalance, "memoEditDebugBalance");
            memoEditDebugBalance.Name = "memoEditDebugBalance";
            // 
            // xtraTabPageDebugWall
            // 
            xtraTabPageDebugWall.Controls.Add(memoEditDebugWall);
            xtraTabPageDebugWall.Name = "xtraTabPageDebugWall";
            resources.ApplyResources(xtraTabPageDebugWall, "xtraTabPageDebugWall");
            // 
            // memoEditDebugWall
            // 
            resources.ApplyResources(memoEditDebugWall, "memoEditDebugWall");
            memoEditDebugWall.Name = "memoEditDebugWall";
            // 
            // CSM_ResultControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(xtraTabControlResults);
            Name = "CSM_ResultControl";
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlResults)).EndInit();
            xtraTabControlResults.ResumeLayout(false);
            xtraTabPageResult.ResumeLayout(false);
            xtraTabPageResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(treeListResult)).EndInit();
            xtraTabPageSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(treeListSummary)).EndInit();
            xtraTabPageDirection.ResumeLayout(false);
            xtraTabPageDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle3.Properties)).EndInit();
            xtraTabPageLoadArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelGraphs)).EndInit();
            xtraTabPagePushoverCurve.ResumeLayout(false);
            xtraTabPagePushoverCurve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelCurves)).EndInit();
            panelCurves.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkEditBilinear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditBuildingDamping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkWallDamp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(listWalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkWallCurves.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkBuildingCurve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(chartCtrlCurves)).EndInit();
            contextMenuStripSaveImage.ResumeLayout(false);
            xtraTabPageRotMove.ResumeLayout(false);
            xtraTabPageRotMove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chartControlMove)).EndInit();
            xtraTabPageEigenform.ResumeLayout(false);
            xtraTabPageEigenform.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chartControlEigenform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle5.Properties)).EndInit();
            xtraTabPageSaSd.ResumeLayout(false);
            xtraTabPageSaSd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEditDamping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditDampSpectrum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditElasticSpectrum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditFreq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditM1eff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditGamma1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditSa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chartControlSaSd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle4.Properties)).EndInit();
            xtraTabPageResult_n2.ResumeLayout(false);
            xtraTabPageResult_n2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEditinelasticSpec_n2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditspec_n2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditm1_n2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditgamma_n2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditsa_n2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditDirectionMini6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditRefPoint6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditEqAngle6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chartControlN2)).EndInit();
            xtraTabPageDebugBalance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(memoEditDebugBalance.Properties)).EndInit();
            xtraTabPageDebugWall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(memoEditDebugWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(behaviorManager1)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
