// Stand-in for the DevExpress library: the chart model of DevExpress.XtraCharts (series, points, views, labels, diagram, axes, legend, titles).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Qualitative, Numerical, DateTime, Auto }
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum LegendAlignmentVertical { TopOutside, Top, Center, Bottom, BottomOutside }
    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }
    public enum ViewType { Line, ScatterLine }
    public enum ResolveOverlappingMode { None, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }
    public enum TextOrientation { Horizontal, TopToBottom, BottomToTop }
    public enum NumericFormat { General, Scientific, Percent, Currency, FixedPoint, Number }
    public enum PointLabelPosition { Center, Outside }
    public enum AxisAlignment { Near, Zero, Far }

    /// <summary>A part of a chart; designers call BeginInit/EndInit on it.</summary>
    public abstract class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ChangeCollection<T> : Collection<T>
    {
        internal Action Changed;
        public void AddRange(T[] items) { foreach (T i in items) Add(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    /// <summary>One point: a numerical argument (x) and its values (y is Values[0]).</summary>
    public class SeriesPoint
    {
        public SeriesPoint(double argument, params double[] values) { NumericalArgument = argument; Values = values ?? new double[0]; }
        public double NumericalArgument { get; set; }
        public double[] Values { get; set; }
    }

    public class SeriesPointCollection : ChangeCollection<SeriesPoint> { }

    public class LineStyle
    {
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
        public int Thickness { get; set; } = 2;
    }

    public class MarkerOptions { public bool Visible { get; set; } }

    public abstract class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; } = Color.Empty;
        public virtual void Assign(SeriesViewBase view) { if (view != null) Color = view.Color; }
    }

    /// <summary>A line through the points in argument order; ScatterLineSeriesView keeps the point order.</summary>
    public class LineSeriesView : SeriesViewBase
    {
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
        public LineStyle LineStyle { get; } = new LineStyle();
        public MarkerOptions LineMarkerOptions { get; } = new MarkerOptions();
        public AxisX AxisX { get; set; }
        public AxisYBase AxisY { get; set; }
        /// <summary>The name of the (secondary) y axis the series uses; empty for the primary one.</summary>
        public string AxisYName { get; set; } = "";
        internal bool ShowMarkers => MarkerVisibility == DefaultBoolean.True || (MarkerVisibility == DefaultBoolean.Default && LineMarkerOptions.Visible);

        public override void Assign(SeriesViewBase view)
        {
            base.Assign(view);
            if (!(view is LineSeriesView l)) return;
            MarkerVisibility = l.MarkerVisibility;
            LineStyle.DashStyle = l.LineStyle.DashStyle; LineStyle.Thickness = l.LineStyle.Thickness;
            LineMarkerOptions.Visible = l.LineMarkerOptions.Visible;
            AxisX = l.AxisX; AxisY = l.AxisY; AxisYName = l.AxisYName;
        }
    }

    public class ScatterLineSeriesView : LineSeriesView { }

    public class RectangleBorder
    {
        public Color Color { get; set; } = Color.Empty;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class SeriesLabelBase : ChartElement
    {
        public bool Visible { get; set; } = true;
        public string TextPattern { get; set; } = "";
        public RectangleBorder Border { get; } = new RectangleBorder();
        public Color LineColor { get; set; } = Color.Empty;
        public DefaultBoolean LineVisibility { get; set; } = DefaultBoolean.Default;
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public TextOrientation TextOrientation { get; set; }
        public int Angle { get; set; } = 45;
        public PointLabelPosition Position { get; set; } = PointLabelPosition.Outside;
    }

    public class PointSeriesLabel : SeriesLabelBase { }

    /// <summary>The settings a series shares with the chart's series template.</summary>
    public class SeriesBase : ChartElement
    {
        SeriesViewBase view = new ScatterLineSeriesView();
        SeriesLabelBase label = new PointSeriesLabel();
        internal Action Changed;
        public SeriesViewBase View { get => view; set { view = value; Changed?.Invoke(); } }
        public SeriesLabelBase Label { get => label; set { label = value ?? new PointSeriesLabel(); Changed?.Invoke(); } }
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public string CrosshairLabelPattern { get; set; } = "";
        public string LegendTextPattern { get; set; } = "";
        public bool ShowInLegend { get; set; } = true;
    }

    public class Series : SeriesBase
    {
        bool visible = true;
        string legendText = "";
        public Series() { Points.Changed = () => Changed?.Invoke(); }
        public Series(string name, ViewType viewType) : this()
        {
            Name = name;
            View = viewType == ViewType.Line ? new LineSeriesView() : new ScatterLineSeriesView();
        }
        public string Name { get; set; } = "";
        public int SeriesID { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
        public string LegendText { get => legendText; set { legendText = value; Changed?.Invoke(); } }
        public override string ToString() { return Name; }
    }

    public class SeriesCollection : ChangeCollection<Series>
    {
        public Series this[string name] { get { foreach (Series s in this) if (s.Name == name) return s; return null; } }
        protected override void InsertItem(int index, Series item) { item.Changed = () => Changed?.Invoke(); base.InsertItem(index, item); }
    }

    public class ChartTitle : ChartElement
    {
        public string Text { get; set; } = "";
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
        public Font Font { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public bool Visible { get => Visibility != DefaultBoolean.False; set => Visibility = value ? DefaultBoolean.True : DefaultBoolean.False; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.True;
        public int TitleID { get; set; }
    }

    public class ChartTitleCollection : ChangeCollection<ChartTitle> { }

    public class Legend : ChartElement
    {
        public string Name { get; set; } = "";
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public LegendDirection Direction { get; set; } = LegendDirection.TopToBottom;
        public bool EquallySpacedItems { get; set; } = true;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public Font Font { get; set; }
        public DXFont DXFont { get => Font; set => Font = value; }
        public RectangleBorder Border { get; } = new RectangleBorder();
        public int VerticalIndent { get; set; } = 2;
        public Size MarkerSize { get; set; } = new Size(20, 16);
        public RectangleIndents Padding { get; } = new RectangleIndents();
    }

    public class RectangleIndents
    {
        public int Left { get; set; } = 5;
        public int Right { get; set; } = 5;
        public int Top { get; set; } = 5;
        public int Bottom { get; set; } = 5;
    }

    public class AxisTitle
    {
        public string Text { get; set; } = "";
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public Font Font { get; set; }
        public DXFont DXFont { get => Font; set => Font = value; }
        public Color TextColor { get; set; } = Color.Empty;
    }

    /// <summary>An axis range (WholeRange, VisualRange or the older Range): fixed when Auto is false, else fitted to the data.</summary>
    public class AxisRangeBase
    {
        object min, max;
        internal AxisBase Axis;
        public bool Auto { get; set; } = true;
        public object MinValue { get => Auto && Axis != null ? (object)Axis.DataRange(true).Key : min; set { min = value; Auto = false; } }
        public object MaxValue { get => Auto && Axis != null ? (object)Axis.DataRange(true).Value : max; set { max = value; Auto = false; } }
        public string MinValueSerializable { get => Convert.ToString(min, System.Globalization.CultureInfo.InvariantCulture); set { if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d)) min = d; } }
        public string MaxValueSerializable { get => Convert.ToString(max, System.Globalization.CultureInfo.InvariantCulture); set { if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d)) max = d; } }
        public bool AutoSideMargins { get; set; } = true;
        public bool SideMarginsEnabled { get => AutoSideMargins; set => AutoSideMargins = value; }
        public double StartSideMargin { get; set; }
        public double EndSideMargin { get; set; }
        public double SideMarginsValue { set { StartSideMargin = EndSideMargin = value; AutoSideMargins = false; } }
        public void SetMinMaxValues(object minValue, object maxValue) { min = minValue; max = maxValue; Auto = false; }
        public void SetInternalMinMaxValues(double minValue, double maxValue) { SetMinMaxValues(minValue, maxValue); }
        internal bool Fixed(out double lo, out double hi)
        {
            lo = hi = 0;
            if (Auto) return false;
            bool hasLo = min != null, hasHi = max != null;
            if (hasLo) lo = Convert.ToDouble(min);
            if (hasHi) hi = Convert.ToDouble(max);
            KeyValuePair<double, double> d = Axis != null && (!hasLo || !hasHi) ? Axis.DataRange(true) : new KeyValuePair<double, double>(lo, hi);
            if (!hasLo) lo = d.Key;
            if (!hasHi) hi = d.Value;
            return true;
        }
    }

    public class WholeRange : AxisRangeBase { }
    public class VisualRange : AxisRangeBase { }
    public class AxisRange : AxisRangeBase { }

    public class GridLines { public bool Visible { get; set; } }
    public class ScaleGridOptions { public bool AutoGrid { get; set; } = true; }
    public class AxisLabel { public string TextPattern { get; set; } = ""; }
    public class NumericOptions { public NumericFormat Format { get; set; } public int Precision { get; set; } = 2; }

    public abstract class AxisBase : ChartElement
    {
        internal XYDiagram Diagram;
        protected AxisBase()
        {
            WholeRange.Axis = VisualRange.Axis = Range.Axis = this;
        }
        public string Name { get; set; } = "";
        public AxisTitle Title { get; } = new AxisTitle();
        public WholeRange WholeRange { get; } = new WholeRange();
        public VisualRange VisualRange { get; } = new VisualRange();
        public AxisRange Range { get; } = new AxisRange();
        public GridLines GridLines { get; } = new GridLines();
        public int MinorCount { get; set; } = 2;
        public AxisAlignment Alignment { get; set; }
        public ScaleGridOptions DateTimeScaleOptions { get; } = new ScaleGridOptions();
        public ScaleGridOptions NumericScaleOptions { get; } = new ScaleGridOptions();
        public AxisLabel Label { get; } = new AxisLabel();
        public Color Color { get; set; } = Color.Empty;
        public NumericOptions NumericOptions { get; } = new NumericOptions();
        public string VisibleInPanesSerializable { get; set; } = "";
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public bool Visible { get => Visibility != DefaultBoolean.False; set => Visibility = value ? DefaultBoolean.True : DefaultBoolean.False; }
        internal abstract bool IsX { get; }

        /// <summary>The smallest and largest value of the series on this axis (x: arguments, y: values).</summary>
        internal KeyValuePair<double, double> DataRange(bool withZero)
        {
            double lo = double.MaxValue, hi = double.MinValue;
            if (Diagram?.Series != null)
                foreach (Series s in Diagram.Series)
                {
                    if (!s.Visible || (!IsX && Diagram.AxisOf(s) != this)) continue;
                    foreach (SeriesPoint p in s.Points)
                    {
                        double v = IsX ? p.NumericalArgument : (p.Values.Length > 0 ? p.Values[0] : double.NaN);
                        if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                        lo = Math.Min(lo, v); hi = Math.Max(hi, v);
                    }
                }
            if (lo > hi) { lo = 0; hi = 1; }
            if (!IsX && withZero) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
            return new KeyValuePair<double, double>(lo, hi);
        }

        /// <summary>The range drawn: a fixed range if one is set, else the data range with the side margins.</summary>
        internal void Limits(out double lo, out double hi)
        {
            if (!VisualRange.Fixed(out lo, out hi) && !WholeRange.Fixed(out lo, out hi) && !Range.Fixed(out lo, out hi))
            {
                KeyValuePair<double, double> d = DataRange(true);
                lo = d.Key; hi = d.Value;
                AxisRangeBase m = WholeRange.AutoSideMargins && Range.AutoSideMargins ? null : (!WholeRange.AutoSideMargins ? (AxisRangeBase)WholeRange : Range);
                double span = hi - lo;
                if (m == null) { if (!IsX) { if (hi > 0) hi += span * 0.05; if (lo < 0) lo -= span * 0.05; } else { lo -= span * 0.05; hi += span * 0.05; } }
                else { lo -= m.StartSideMargin; hi += m.EndSideMargin; }
            }
            if (hi - lo < 1e-12) hi = lo + 1;
        }
    }

    public class AxisX : AxisBase { internal override bool IsX => true; }
    public abstract class AxisYBase : AxisBase { internal override bool IsX => false; }
    public class AxisY : AxisYBase { public AxisY() { GridLines.Visible = true; } }
    public class SecondaryAxisY : AxisYBase
    {
        public int AxisID { get; set; }
    }

    public class SecondaryAxisYCollection : ChangeCollection<SecondaryAxisY>
    {
        internal XYDiagram Owner;
        protected override void InsertItem(int index, SecondaryAxisY item) { item.Diagram = Owner; base.InsertItem(index, item); }
    }

    public abstract class Diagram : ChartElement
    {
        /// <summary>The series of the chart showing this diagram (set by the chart); auto ranges read their points.</summary>
        internal SeriesCollection Series;
    }

    public class XYDiagramPane { public bool BorderVisible { get; set; } = true; }

    public class XYDiagram : Diagram
    {
        public XYDiagram()
        {
            AxisX.Diagram = this; AxisY.Diagram = this;
            SecondaryAxesY.Owner = this;
        }
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }

        /// <summary>The y axis a series is drawn against: its view's AxisY, or the secondary axis its AxisYName names.</summary>
        internal AxisYBase AxisOf(Series s)
        {
            if (s.View is LineSeriesView v)
            {
                if (v.AxisY != null) return v.AxisY;
                if (!string.IsNullOrEmpty(v.AxisYName))
                    foreach (SecondaryAxisY a in SecondaryAxesY) if (a.Name == v.AxisYName) return a;
            }
            return AxisY;
        }
    }

    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        public CustomDrawSeriesPointEventArgs(Series series, SeriesPoint point, string labelText) { Series = series; SeriesPoint = point; LabelText = labelText; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public string LabelText { get; set; }
    }
    public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);
}

namespace DevExpress.XtraCharts.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Designer { internal static class NamespaceMarker { } }
