namespace ZALRINIX
{
    partial class CustomReport_EC8AppB_Evidence
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DevExpress.XtraReports.UI.XRLabel perfPointCaption;
        public DevExpress.XtraReports.UI.XRPanel perfPointPanel;
        public DevExpress.XtraReports.UI.XRLabel spectralDisplacement;
        public DevExpress.XtraReports.UI.XRLabel spectralAcceleration;
        public DevExpress.XtraReports.UI.XRLabel period;
        public DevExpress.XtraReports.UI.XRLabel periodIndicator;
        public DevExpress.XtraReports.UI.XRLabel spectralAccelerationIndicator;
        public DevExpress.XtraReports.UI.XRLabel spectralDisplacementIndicator;
        private DevExpress.XtraReports.UI.XRChart xrChartPerfPoint;
        public DevExpress.XtraReports.UI.XRLabel ulsResult;
        public DevExpress.XtraReports.UI.XRLabel displacement1FloorIndicator;
        public DevExpress.XtraReports.UI.XRLabel displacement1Floor;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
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
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_EC8AppB_Evidence));
            this.perfPointPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.displacement1FloorIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.displacement1Floor = new DevExpress.XtraReports.UI.XRLabel();
            this.spectralDisplacement = new DevExpress.XtraReports.UI.XRLabel();
            this.spectralAcceleration = new DevExpress.XtraReports.UI.XRLabel();
            this.period = new DevExpress.XtraReports.UI.XRLabel();
            this.periodIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.spectralAccelerationIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.spectralDisplacementIndicator = new DevExpress.XtraReports.UI.XRLabel();
            this.perfPointCaption = new DevExpress.XtraReports.UI.XRLabel();
            this.xrChartPerfPoint = new DevExpress.XtraReports.UI.XRChart();
            this.ulsResult = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.xrChartPerfPoint)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ulsResult,
            this.xrChartPerfPoint,
            this.perfPointCaption,
            this.perfPointPanel});
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // perfPointPanel
            // 
            this.perfPointPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.displacement1FloorIndicator,
            this.displacement1Floor,
            this.spectralDisplacement,
            this.spectralAcceleration,
            this.period,
            this.periodIndicator,
            this.spectralAccelerationIndicator,
            this.spectralDisplacementIndicator});
            resources.ApplyResources(this.perfPointPanel, "perfPointPanel");
            this.perfPointPanel.Name = "perfPointPanel";
            this.perfPointPanel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // displacement1FloorIndicator
            // 
            this.displacement1FloorIndicator.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.displacement1FloorIndicator, "displacement1FloorIndicator");
            this.displacement1FloorIndicator.Multiline = true;
            this.displacement1FloorIndicator.Name = "displacement1FloorIndicator";
            this.displacement1FloorIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.displacement1FloorIndicator.StylePriority.UseBorders = false;
            this.displacement1FloorIndicator.WordWrap = false;
            // 
            // displacement1Floor
            // 
            this.displacement1Floor.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.displacement1Floor, "displacement1Floor");
            this.displacement1Floor.Multiline = true;
            this.displacement1Floor.Name = "displacement1Floor";
            this.displacement1Floor.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.displacement1Floor.StylePriority.UseBorders = false;
            this.displacement1Floor.WordWrap = false;
            // 
            // spectralDisplacement
            // 
            this.spectralDisplacement.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.spectralDisplacement, "spectralDisplacement");
            this.spectralDisplacement.Multiline = true;
            this.spectralDisplacement.Name = "spectralDisplacement";
            this.spectralDisplacement.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.spectralDisplacement.WordWrap = false;
            // 
            // spectralAcceleration
            // 
            this.spectralAcceleration.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.spectralAcceleration, "spectralAcceleration");
            this.spectralAcceleration.Multiline = true;
            this.spectralAcceleration.Name = "spectralAcceleration";
            this.spectralAcceleration.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.spectralAcceleration.StylePriority.UseBorders = false;
            this.spectralAcceleration.WordWrap = false;
            // 
            // period
            // 
            this.period.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.period, "period");
            this.period.Multiline = true;
            this.period.Name = "period";
            this.period.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.period.StylePriority.UseBorders = false;
            this.period.WordWrap = false;
            // 
            // periodIndicator
            // 
            this.periodIndicator.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.periodIndicator, "periodIndicator");
            this.periodIndicator.Multiline = true;
            this.periodIndicator.Name = "periodIndicator";
            this.periodIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.periodIndicator.StylePriority.UseBorders = false;
            this.periodIndicator.WordWrap = false;
            // 
            // spectralAccelerationIndicator
            // 
            this.spectralAccelerationIndicator.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.spectralAccelerationIndicator, "spectralAccelerationIndicator");
            this.spectralAccelerationIndicator.Multiline = true;
            this.spectralAccelerationIndicator.Name = "spectralAccelerationIndicator";
            this.spectralAccelerationIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.spectralAccelerationIndicator.StylePriority.UseBorders = false;
            this.spectralAccelerationIndicator.WordWrap = false;
            // 
            // spectralDisplacementIndicator
            // 
            this.spectralDisplacementIndicator.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.spectralDisplacementIndicator, "spectralDisplacementIndicator");
            this.spectralDisplacementIndicator.Multiline = true;
            this.spectralDisplacementIndicator.Name = "spectralDisplacementIndicator";
            this.spectralDisplacementIndicator.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.spectralDisplacementIndicator.WordWrap = false;
            // 
            // perfPointCaption
            // 
            resources.ApplyResources(this.perfPointCaption, "perfPointCaption");
            this.perfPointCaption.KeepTogether = true;
            this.perfPointCaption.Multiline = true;
            this.perfPointCaption.Name = "perfPointCaption";
            this.perfPointCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            // 
            // xrChartPerfPoint
            // 
            this.xrChartPerfPoint.AppearanceNameSerializable = "Light";
            resources.ApplyResources(this.xrChartPerfPoint, "xrChartPerfPoint");
            this.xrChartPerfPoint.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            xyDiagram1.AxisX.Label.TextPattern = "{A:G}";
            xyDiagram1.AxisX.Title.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisX.WholeRange.SideMarginsValue = 0D;
            xyDiagram1.AxisY.GridLines.Visible = false;
            xyDiagram1.AxisY.Label.TextPattern = "{V:F1}";
            xyDiagram1.AxisY.MinorCount = 4;
            xyDiagram1.AxisY.Title.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.xrChartPerfPoint.Diagram = xyDiagram1;
            this.xrChartPerfPoint.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("xrChartPerfPoint.Legend.AlignmentHorizontal")));
            this.xrChartPerfPoint.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("xrChartPerfPoint.Legend.AlignmentVertical")));
            this.xrChartPerfPoint.Legend.Border.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.xrChartPerfPoint.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.xrChartPerfPoint.Legend.EquallySpacedItems = false;
            this.xrChartPerfPoint.Legend.Font = ((System.Drawing.Font)(resources.GetObject("xrChartPerfPoint.Legend.Font")));
            this.xrChartPerfPoint.Legend.MarkerSize = new System.Drawing.Size(20, 10);
            this.xrChartPerfPoint.Legend.Padding.Bottom = 0;
            this.xrChartPerfPoint.Legend.Padding.Top = 0;
            this.xrChartPerfPoint.Legend.VerticalIndent = 0;
            this.xrChartPerfPoint.Name = "xrChartPerfPoint";
            this.xrChartPerfPoint.PaletteName = "Default";
            // 
            // series1
            // 
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel1.Border.Color = System.Drawing.Color.Black;
            pointSeriesLabel1.LineColor = System.Drawing.Color.Black;
            pointSeriesLabel1.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            pointSeriesLabel1.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
            pointSeriesLabel1.TextColor = System.Drawing.Color.Black;
            pointSeriesLabel1.TextPattern = "{V:F10}";
            series1.Label = pointSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.LegendTextPattern = "{V:F2}";
            resources.ApplyResources(series1, "series1");
            scatterLineSeriesView1.Color = System.Drawing.Color.Blue;
            scatterLineSeriesView1.LineStyle.Thickness = 1;
            scatterLineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.View = scatterLineSeriesView1;
            // 
            // series2
            // 
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel2.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            pointSeriesLabel2.TextPattern = "{V:F2}";
            series2.Label = pointSeriesLabel2;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(series2, "series2");
            scatterLineSeriesView2.Color = System.Drawing.Color.Green;
            scatterLineSeriesView2.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            scatterLineSeriesView2.LineStyle.Thickness = 3;
            scatterLineSeriesView2.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.View = scatterLineSeriesView2;
            // 
            // series3
            // 
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            pointSeriesLabel3.Border.Color = System.Drawing.Color.Black;
            pointSeriesLabel3.LineColor = System.Drawing.Color.Black;
            pointSeriesLabel3.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            pointSeriesLabel3.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
            pointSeriesLabel3.TextColor = System.Drawing.Color.Black;
            pointSeriesLabel3.TextPattern = "{V:F10}";
            series3.Label = pointSeriesLabel3;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series3.LegendTextPattern = "{V:F2}";
            resources.ApplyResources(series3, "series3");
            scatterLineSeriesView3.Color = System.Drawing.Color.Green;
            scatterLineSeriesView3.LineStyle.Thickness = 3;
            scatterLineSeriesView3.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series3.View = scatterLineSeriesView3;
            // 
            // xrChartPerfPoint
            // 
            this.xrChartPerfPoint.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3};
            pointSeriesLabel4.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
            this.xrChartPerfPoint.SeriesTemplate.Label = pointSeriesLabel4;
            this.xrChartPerfPoint.SeriesTemplate.View = scatterLineSeriesView4;
            this.xrChartPerfPoint.StylePriority.UseBorders = false;
            resources.ApplyResources(chartTitle1, "chartTitle1");
            this.xrChartPerfPoint.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle1});
            // 
            // ulsResult
            // 
            resources.ApplyResources(this.ulsResult, "ulsResult");
            this.ulsResult.Multiline = true;
            this.ulsResult.Name = "ulsResult";
            this.ulsResult.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            // 
            // CustomReport_EC8AppB_Evidence
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "15.2";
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
            ((System.ComponentModel.ISupportInitialize)(this.xrChartPerfPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
