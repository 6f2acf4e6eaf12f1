/*
 * Sets up a DevExpress user control that displays results held in a CSM object, through tab pages,
 * charts, tree lists and option controls. The constructor that takes arguments stores the
 * Building, Norm, CSM and numeric settings. It fills six angle combo boxes from the first list in
 * csm.massPointList and six reference-point combo boxes from the first entry of each list, then
 * selects the first item in the first pair. Global.use_CSM_N2 and Global.IsDebug decide which tab
 * pages and tree-list columns are visible. Any exception during this setup is caught and
 * discarded.
 */
#region USING directives
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts;
#endregion
namespace ZALRINIX
{
    public partial class CSM_ResultControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region DESIGN Variablen
        /// <summary>
        /// Control fields are null until InitializeComponent assigns them, which is why both
        /// constructors call it before any control is used.
        /// </summary>
        public DevExpress.XtraTab.XtraTabPage xtraTabPageLoadArea;
        public DevExpress.XtraEditors.CheckEdit checkWallDamp;
        public DevExpress.XtraEditors.ListBoxControl listWalls;
        public DevExpress.XtraEditors.CheckEdit checkWallCurves;
        public DevExpress.XtraEditors.CheckEdit checkBuildingCurve;
        public DevExpress.XtraEditors.CheckEdit checkEditBuildingDamping;
        public DevExpress.XtraEditors.CheckEdit checkEditBilinear;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnRefPoint;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnAngle;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnPerfPointX;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnPerfPointY;
        public DevExpress.XtraEditors.LabelControl labelControlPpInfo;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnRefPointX;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnRefPointY;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnMove;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnPerfPoint_x_n2;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnPerfPoint_y_n2;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnd_eg_n2;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripSaveImage;
        public System.Windows.Forms.ToolStripMenuItem alsBildSpeichernToolStripMenuItem;
        public DevExpress.XtraCharts.ChartControl chartCtrlCurves;
        public DevExpress.XtraTab.XtraTabControl xtraTabControlResults;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSummaryName;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSummaryDeg;
        public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSummarySuccess;
        public DevExpress.XtraTab.XtraTabPage xtraTabPagePushoverCurve;
        public DevExpress.XtraEditors.PanelControl panelGraphs;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageRotMove;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageDirection;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageDebugBalance;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageDebugWall;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageSaSd;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageEigenform;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageResult;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageResult_n2;
        public DevExpress.XtraTab.XtraTabPage xtraTabPageSummary;
        public DevExpress.XtraEditors.PanelControl panelCurves;
        /// <summary>
        /// The six numbered pairs of angle and reference-point combo boxes are filled with the same
        /// item lists in the constructor, so a given index means the same angle or the same list on
        /// every tab.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqAngle;
        public DevExpress.XtraEditors.LabelControl labelControlEqAngle;
        public DevExpress.XtraEditors.LabelControl labelControlDirectionMini;
        public DevExpress.XtraEditors.PictureEdit pictureEditDirectionMini;
        public DevExpress.XtraEditors.LabelControl labelControlDirectionMini2;
        public DevExpress.XtraEditors.PictureEdit pictureEditDirectionMini2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRefPoint;
        public DevExpress.XtraEditors.LabelControl labelControlRefPoint;
        public DevExpress.XtraEditors.MemoEdit memoEditDebugBalance;
        public DevExpress.XtraEditors.MemoEdit memoEditDebugWall;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRefPoint2;
        public DevExpress.XtraEditors.LabelControl labelControlRefPoint2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqAngle2;
        public DevExpress.XtraEditors.LabelControl labelControlEqAngle2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRefPoint3;
        public DevExpress.XtraEditors.LabelControl labelControlRefPoint3;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqAngle3;
        public DevExpress.XtraEditors.LabelControl labelControlEqAngle3;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRefPoint4;
        public DevExpress.XtraEditors.LabelControl labelControlRefPoint4;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqAngle4;
        public DevExpress.XtraEditors.LabelControl labelControlEqAngle4;
        public DevExpress.XtraEditors.CheckEdit checkEditFreq;
        public DevExpress.XtraEditors.CheckEdit checkEditM1eff;
        public DevExpress.XtraEditors.CheckEdit checkEditSa;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRefPoint5;
        public DevExpress.XtraEditors.LabelControl labelControlRefPoint5;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqAngle5;
        public DevExpress.XtraEditors.LabelControl labelControlEqAngle5;
        public DevExpress.XtraCharts.ChartControl chartControlMove;
        public DevExpress.XtraEditors.PictureEdit pictureEditDirection;
        public DevExpress.XtraCharts.ChartControl chartControlSaSd;
        public DevExpress.XtraCharts.ChartControl chartControlEigenform;
        public DevExpress.XtraEditors.LabelControl labelControlDirectionMini3;
        public DevExpress.XtraEditors.PictureEdit pictureEditDirectionMini3;
        public DevExpress.XtraEditors.LabelControl labelControlDirectionMini4;
        public DevExpress.XtraEditors.PictureEdit pictureEditDirectionMini4;
        public DevExpress.XtraEditors.LabelControl labelControlDirectionMini5;
        public DevExpress.XtraEditors.PictureEdit pictureEditDirectionMini5;
        /// <summary>
        /// Unlike most controls here, this behavior manager is private, so only this class can
        /// reach it.
        /// </summary>
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        public DevExpress.XtraEditors.CheckEdit checkEditDampSpectrum;
        public DevExpress.XtraEditors.CheckEdit checkEditElasticSpectrum;
        public DevExpress.XtraTreeList.TreeList treeListResult;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSummaryAngle;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSummaryRefX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSummaryRefY;
        public DevExpress.XtraCharts.ChartControl chartControlN2;
        public DevExpress.XtraEditors.LabelControl labelControlDirectionMini6;
        public DevExpress.XtraEditors.PictureEdit pictureEditDirectionMini6;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRefPoint6;
        public DevExpress.XtraEditors.LabelControl labelControlRefPoint6;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEqAngle6;
        public DevExpress.XtraEditors.LabelControl labelControlEqAngle6;
        /// <summary>
        /// The five _n2 check boxes, and the three _n2 columns, belong to the N2 result view whose
        /// visibility the constructor switches.
        /// </summary>
        public DevExpress.XtraEditors.CheckEdit checkEditinelasticSpec_n2;
        public DevExpress.XtraEditors.CheckEdit checkEditspec_n2;
        public DevExpress.XtraEditors.CheckEdit checkEditm1_n2;
        public DevExpress.XtraEditors.CheckEdit checkEditgamma_n2;
        public DevExpress.XtraEditors.CheckEdit checkEditsa_n2;
        public DevExpress.XtraTreeList.TreeList treeListSummary;
        public DevExpress.XtraEditors.CheckEdit checkEditDamping;
        public DevExpress.XtraEditors.CheckEdit checkEditGamma1;
        private IContainer components;

        #endregion
        /// <summary>
        /// Building, norm and csm are set only by the constructor that takes arguments and stay
        /// null when the parameterless constructor is used.
        /// </summary>
        protected Building building;
        protected Norm norm;
        protected CSM csm;
        /// <summary>
        /// Element size and viscous damping are copied from the constructor arguments; the
        /// parameterless constructor leaves them at 0.
        /// </summary>
        private int elemSize;
        private double viscousDamping;
        /// <summary>
        /// The wall indices, load-area borders and paint offset are not assigned in the code here,
        /// so they keep their defaults (null and an empty PointF) until set elsewhere.
        /// </summary>
        private List<int> supportingWallIndices;
        private List<List<List<Point>>> loadAreaBorders;
        private PointF paintOffset;
        /// <summary>
        /// Starting drawing factors: scale 0.5 and zoom 1, meaning no extra magnification.
        /// </summary>
        private float scale = 0.5f;
        private float zoom = 1f;
        /// <summary>
        /// Constant line width of 2 for graph lines.
        /// </summary>
        private const int graphLineWidth = 2;
        /// <summary>
        /// The selected result stays null until it is assigned elsewhere; the constructor does not
        /// set it.
        /// </summary>
        protected CSM.CSMResult result;

        /// <summary>
        /// Builds only the designer layout and applies Global scaling, with no data loaded and no
        /// combo boxes filled or selected.
        /// </summary>
        public CSM_ResultControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Stores the arguments first, then builds the controls and scales them, then fills and
        /// configures them from csm.
        /// </summary>
        public CSM_ResultControl(Building b, Norm norm, CSM csm, int elemSize, double viscousDamping)
        {
            this.building = b;
            this.norm = norm;
            this.csm = csm;
            this.elemSize = elemSize;
            this.viscousDamping = viscousDamping;
            InitializeComponent();
            // SetScale runs after InitializeComponent, so the child controls it receives through
            // this already exist.
            Global.SetScale(this);

            // Any exception stops the remaining setup and is discarded. For example, if csm is
            // null or massPointList is empty, massPointList[0] throws: the combo boxes may be
            // cleared or only partly filled, and the N2 and debug tab visibility stays at whatever
            // InitializeComponent set.
            try
            {
                // Clearing first means the loops below produce the only items, with no duplicates
                // of designer entries.
                this.comboBoxEditEqAngle.Properties.Items.Clear();
                this.comboBoxEditEqAngle2.Properties.Items.Clear();
                this.comboBoxEditEqAngle3.Properties.Items.Clear();
                this.comboBoxEditEqAngle4.Properties.Items.Clear();
                this.comboBoxEditEqAngle5.Properties.Items.Clear();
                this.comboBoxEditEqAngle6.Properties.Items.Clear();
                // Angles come only from the first inner list, so combo index i corresponds to
                // massPointList[0][i]. Each angle gets two decimals plus a degree sign, e.g. 22.5
                // becomes "22.50°" ("22,50°" under a culture with a decimal comma, because
                // ToString uses the current culture).
                foreach (var mp in csm.massPointList[0])
                {
                    this.comboBoxEditEqAngle.Properties.Items.Add(mp.angle.ToString("f2") + "°");
                    this.comboBoxEditEqAngle2.Properties.Items.Add(mp.angle.ToString("f2") + "°");
                    this.comboBoxEditEqAngle3.Properties.Items.Add(mp.angle.ToString("f2") + "°");
                    this.comboBoxEditEqAngle4.Properties.Items.Add(mp.angle.ToString("f2") + "°");
                    this.comboBoxEditEqAngle5.Properties.Items.Add(mp.angle.ToString("f2") + "°");
                    this.comboBoxEditEqAngle6.Properties.Items.Add(mp.angle.ToString("f2") + "°");
                }

                this.comboBoxEditRefPoint.Properties.Items.Clear();
                this.comboBoxEditRefPoint2.Properties.Items.Clear();
                this.comboBoxEditRefPoint3.Properties.Items.Clear();
                this.comboBoxEditRefPoint4.Properties.Items.Clear();
                this.comboBoxEditRefPoint5.Properties.Items.Clear();
                this.comboBoxEditRefPoint6.Properties.Items.Clear();
                // Adds one entry per inner list, labelled with the desc of its first element, so
                // reference-point index j corresponds to massPointList[j]. An empty inner list
                // makes l[0] throw, which the catch below absorbs and which ends the setup at that
                // point.
                foreach (List<CSM.CSMResult> l in csm.massPointList)
                {
                    this.comboBoxEditRefPoint.Properties.Items.Add(l[0].desc);
                    this.comboBoxEditRefPoint2.Properties.Items.Add(l[0].desc);
                    this.comboBoxEditRefPoint3.Properties.Items.Add(l[0].desc);
                    this.comboBoxEditRefPoint4.Properties.Items.Add(l[0].desc);
                    this.comboBoxEditRefPoint5.Properties.Items.Add(l[0].desc);
                    this.comboBoxEditRefPoint6.Properties.Items.Add(l[0].desc);
                }

                // Only the first angle and first reference-point combo boxes get a default
                // selection; the numbered copies 2 to 6 are filled but left unselected. The Count
                // checks stop SelectedIndex = 0 from being set on an empty list, which happens
                // when massPointList[0] has no elements.
                if (this.comboBoxEditEqAngle.Properties.Items.Count > 0)
                {
                    this.comboBoxEditEqAngle.SelectedIndex = 0;
                }
                if (this.comboBoxEditRefPoint.Properties.Items.Count > 0)
                {
                    this.comboBoxEditRefPoint.SelectedIndex = 0;
                }

                // The N2 tab page and its three tree-list columns (d_eg, performance point x and
                // y) are shown or hidden together, so the table never offers N2 columns without
                // the N2 tab, or the other way round.
                if (Global.use_CSM_N2)
                {
                    xtraTabPageResult_n2.PageVisible = true;
                    treeListColumnd_eg_n2.Visible = true;
                    treeListColumnPerfPoint_x_n2.Visible = true;
                    treeListColumnPerfPoint_y_n2.Visible = true;
                }
                else
                {
                    xtraTabPageResult_n2.PageVisible = false;
                    treeListColumnd_eg_n2.Visible = false;
                    treeListColumnPerfPoint_x_n2.Visible = false;
                    treeListColumnPerfPoint_y_n2.Visible = false;
                }
                // Both debug memo tabs appear only when Global.IsDebug is set; otherwise they are
                // hidden explicitly, whatever the designer default.
                if (Global.IsDebug)
                {
                    xtraTabPageDebugBalance.PageVisible = true;
                    xtraTabPageDebugWall.PageVisible = true;
                }
                else
                {
                    xtraTabPageDebugBalance.PageVisible = false;
                    xtraTabPageDebugWall.PageVisible = false;
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
