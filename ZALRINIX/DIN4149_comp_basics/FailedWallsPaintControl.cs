/*
 * Draws one floor of a building plan in a panel, marking masonry walls that failed their evidence
 * checks and concrete walls, or alternatively the wall load areas, and shows a wall-name hint
 * under the mouse. InitControlVals stores the building and options, then InitPaintParams fits the
 * floor into the panel and CalcFailedWalls sorts wall indices into the lists that panelDraw_Paint
 * passes to Basics.drawFloor. Setting CurFloor or calling CalcFailedEqWalls repeats the framing
 * and classification for another floor, then invalidates the panel. The paint and mouse-move
 * handlers build the same transform from rotateImage, paintOffset, zoom and scale, so the hint's
 * hit test lines up with the drawing. The radio group value selects the wall plan (0) or the load
 * areas (1).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public class FailedWallsPaintControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until InitControlVals runs; while it is null, the paint and mouse-move
        /// handlers do nothing.
        /// </summary>
        private Building _b;
        private Options _options;
        private int _elemSize;
        /// <summary>
        /// Filled only when load areas are shown, or through the LoadAreaBorders setter; otherwise
        /// it stays null.
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<Point>>> loadAreaBorders;
        /// <summary>
        /// Each list holds positions in the current floor's walls list, so the lists are cleared
        /// and rebuilt whenever the floor changes.
        /// </summary>
        private List<int> failedWallIds = new List<int>(), failedEQWallIds = new List<int>(), failedWindWallIds = new List<int>(), concreteWallIds = new List<int>(), nonSupWallIds = new List<int>();
        private bool rotateImage = false;
        /// <summary>
        /// The plan is drawn with the factor zoom * scale: InitPaintParams divides the fitted
        /// factor by the fixed 0.5, so zoom ends up twice the pixels per plan unit.
        /// </summary>
        private float scale = 0.5f, zoom = 1;
        /// <summary>
        /// Only X is ever set to a non-zero value; it centres the plan horizontally within the
        /// panel.
        /// </summary>
        private PointF paintOffset;
        private bool _showLoadAreas;
        private int _curFloor;
        private bool _showMouseOver = true;

        #region designercode

        private PanelControl panelDraw;
        private RadioGroup radioGroupPictureType;
        private LabelControl legendCrash;
        private LabelControl legendConcrete;
        private ToolTipController toolTipController;
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FailedWallsPaintControl));
            this.panelDraw = new DevExpress.XtraEditors.PanelControl();
            this.radioGroupPictureType = new DevExpress.XtraEditors.RadioGroup();
            this.legendCrash = new DevExpress.XtraEditors.LabelControl();
            this.legendConcrete = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelDraw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupPictureType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDraw
            // 
            this.panelDraw.Appearance.BackColor = System.Drawing.Color.White;
            this.panelDraw.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelDraw, "panelDraw");
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.MouseLeave += new System.EventHandler(this.panelDraw_MouseLeave);
            this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
            this.panelDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseMove);
            // 
            // radioGroupPictureType
            // 
            resources.ApplyResources(this.radioGroupPictureType, "radioGroupPictureType");
            this.radioGroupPictureType.Name = "radioGroupPictureType";
            this.radioGroupPictureType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.radioGroupPictureType.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupPictureType.Properties.Columns = 2;
            this.radioGroupPictureType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupPictureType.Properties.Items"), resources.GetString("radioGroupPictureType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupPictureType.Properties.Items2"), resources.GetString("radioGroupPictureType.Properties.Items3"))});
            this.radioGroupPictureType.EditValueChanged += new System.EventHandler(this.radioGroupPictureType_EditValueChanged);
            // 
            // legendCrash
            // 
            this.legendCrash.Appearance.BackColor = System.Drawing.Color.Red;
            this.legendCrash.Appearance.ForeColor = System.Drawing.Color.White;
            this.legendCrash.Appearance.Options.UseBackColor = true;
            this.legendCrash.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.legendCrash, "legendCrash");
            this.legendCrash.Name = "legendCrash";
            // 
            // legendConcrete
            // 
            this.legendConcrete.Appearance.BackColor = System.Drawing.Color.Black;
            this.legendConcrete.Appearance.ForeColor = System.Drawing.Color.White;
            this.legendConcrete.Appearance.Options.UseBackColor = true;
            this.legendConcrete.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.legendConcrete, "legendConcrete");
            this.legendConcrete.Name = "legendConcrete";
            // 
            // FailedWallsPaintControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDraw);
            this.Controls.Add(this.radioGroupPictureType);
            this.Controls.Add(this.legendCrash);
            this.Controls.Add(this.legendConcrete);
            this.Name = "FailedWallsPaintControl";
            ((System.ComponentModel.ISupportInitialize)(this.panelDraw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupPictureType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Leaves _b null, so the control paints nothing until InitControlVals is called.
        /// </summary>
        public FailedWallsPaintControl() {
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Contructor for FailedWallsPaintControl. Uses given building, options, element size, and load area flag
        /// </summary>
        public FailedWallsPaintControl(Building b, Options options, int elemSize, bool showLoadAreas) {
            InitializeComponent();
            Global.SetScale(this);
            // Must run after InitializeComponent, because it reads the panel size and removes a
            // radio group item.
            InitControlVals(b, options, elemSize, showLoadAreas);
        }

        /// <summary>
        /// Always resets to floor 0. Framing must come before classification, and the legend
        /// colours and visibility are set from the freshly built lists.
        /// </summary>
        public void InitControlVals(Building b, Options options, int elemSize, bool showLoadAreas) {
            _b = b;
            _options = options;
            _elemSize = elemSize;
            _showLoadAreas = showLoadAreas;

            _curFloor = 0;

            InitPaintParams();
            CalcFailedWalls(_b, _options);

            if (_showLoadAreas) {
                loadAreaBorders = Basics.CalcWallLoadAreas(_b, Basics.UserPath + "\\din_na\\massdata", _elemSize);
            }
            else {
                // deactivate clearance area visualisation
                this.radioGroupPictureType.Properties.Items.RemoveAt(1);
            }

            Color crashColor = Color.FromArgb(255, 0, 0);
            Color failedWallColor = Color.FromArgb(213, 70, 202);
            Color failedWallColor2 = Color.FromArgb(186, 139, 44);
            bool crashColorBool = false;
            bool failedWallColorBool = false;
            foreach (Basics.MaterialCounter item in Basics.usedMaterialTypes) {
                Color materialColor = Basics.GetMaterialColor(options.wallColors, item.materialType);
                crashColorBool = crashColor == materialColor;
                failedWallColorBool = failedWallColor == materialColor;
            }
            // If crashColorBool is false the legend is plain red; otherwise it uses
            // failedWallColor, or failedWallColor2 if failedWallColor also matched a material
            // colour.
            this.legendCrash.BackColor = crashColorBool ? (failedWallColorBool ? failedWallColor2 : failedWallColor) : crashColor;

            // Legends for empty categories are hidden so they describe only what the plan actually
            // shows.
            if (failedWallIds.Count == 0)
                this.legendCrash.Visible = false;
            if (concreteWallIds.Count == 0)
                this.legendConcrete.Visible = false;
        }

        public int FailedWallsCount {
            get { return failedWallIds.Count; }
        }

        /// <summary>
        /// CalcFailedEqWalls does not touch the earthquake and wind lists, so this count and
        /// FailedWindWallsCount still describe the last CalcFailedWalls run.
        /// </summary>
        public int FailedEQWallsCount {
            get { return failedEQWallIds.Count; }
        }

        public int FailedWindWallsCount {
            get { return failedWindWallIds.Count; }
        }

        /// <summary>
        /// Setting the floor reframes the drawing and rebuilds the wall lists before repainting,
        /// because the wall ids are indices into that floor's list.
        /// </summary>
        /// <summary>
        /// Whether moving the mouse over a wall of the plan shows the wall's name as a hint.
        /// </summary>
        public bool ShowMouseOver {
            get { return _showMouseOver; }
            set { _showMouseOver = value; }
        }

        public int CurFloor {
            set {
                _curFloor = value;
                InitPaintParams();
                CalcFailedWalls(_b, _options);
                this.legendCrash.Visible = failedWallIds.Count > 0;
                this.legendConcrete.Visible = concreteWallIds.Count > 0;
                this.panelDraw.Invalidate();
            }
        }

        /// <summary>
        /// Calculates the parameter of the paint method
        /// </summary>
        private void InitPaintParams() {
            // If both extents are zero or negative, nothing is recomputed, and rotateImage, zoom
            // and paintOffset keep their earlier values (initially false, 1 and the origin).
            if ((_b.floors[_curFloor].maxX > 0) || (_b.floors[_curFloor].maxY > 0)) {
                // The plan is rotated when it is deeper than wide, so the longer side runs along
                // the panel width; for example, maxX 800 and maxY 1200 gives rotateImage = true.
                if (_b.floors[_curFloor].maxX < _b.floors[_curFloor].maxY) {
                    rotateImage = true;
                }
                else {
                    rotateImage = false;
                }


                // Reserves a 50 px border; the paint transform also shifts the plan 30 px in from
                // the edge.
                SizeF size = SizeF.Subtract(panelDraw.Size, new SizeF(50, 50));

                float zoom1 = 0f;
                float zoom2 = 0f;
                if (!rotateImage) {
                    zoom1 = size.Width / (float)_b.floors[_curFloor].maxX;
                    zoom2 = size.Height / (float)_b.floors[_curFloor].maxY;
                }
                else {
                    zoom1 = size.Width / (float)_b.floors[_curFloor].maxY;
                    zoom2 = size.Height / (float)_b.floors[_curFloor].maxX;
                }

                // The smaller ratio makes the whole plan fit. Example: a 650x450 panel gives a
                // size of 600x400; with maxX 1200 and maxY 400, zoom1 = 0.5 and zoom2 = 1, so zoom
                // = 0.5 / 0.5 = 1 and the drawing factor is 0.5. A zero extent makes its ratio
                // infinite, so Math.Min picks the other ratio.
                float newZoom = Math.Min(zoom1, zoom2) / scale;
                zoom = newZoom;
                if (!rotateImage) {
                    // Centres the scaled width: with size width 600, maxX 800 and a factor of 0.5,
                    // the offset is ceil(300 - 200) = 100 px.
                    paintOffset = new PointF((float)Math.Ceiling(((size.Width / 2) - (zoom * scale * (float)_b.floors[_curFloor].maxX) / 2)), 0.0f);
                }
                else {
                    paintOffset = new PointF((float)Math.Ceiling(((size.Width / 2) - (zoom * scale * (float)_b.floors[_curFloor].maxY) / 2)), 0.0f);
                }
            }
        }

        /// <summary>
        /// Find all walls which did not pass the evidence calculation and saves them in seperate list
        /// </summary>
        /// <param name="building">Building</param>
        /// <param name="opts">Eq-options</param>
        private void CalcFailedWalls(Building building, Options opts) {
            int floor = _curFloor;
            failedWallIds.Clear();
            failedEQWallIds.Clear();
            failedWindWallIds.Clear();
            concreteWallIds.Clear();
            nonSupWallIds.Clear();
            foreach (Wall w in building.floors[floor].walls) {
                // i is the wall's position in the floor list as returned by IndexOf, which is the
                // id the drawing routines use.
                int i = building.floors[floor].walls.IndexOf(w);
                // Non-supporting walls of any material go to nonSupWallIds; supporting walls that
                // are neither common masonry nor arbitrary concrete go into no list.
                if (w.IsSupporting) {
                    if (w.Material is MaterialCommonMasonry) {
                        // The cast throws InvalidCastException if a masonry wall's CalcVals is of
                        // another type.
                        DINCompSpecifics_Wall calcVals = (DINCompSpecifics_Wall)w.CalcVals;
                        bool allEqEvidencesProvided = false;
                        bool crash = false;
                        bool windCrash = false;
                        foreach (EvidenceStatus item in calcVals.wallEvidences) {
                            // Evidences that are not accomplished are ignored entirely.
                            if (item.accomplished) {
                                // Becomes true as soon as any accomplished evidence, wind or not,
                                // is not provided. Example: a non-wind evidence that is not
                                // provided plus a provided "…Wind" evidence puts i into
                                // failedWallIds and failedEQWallIds, but not into
                                // failedWindWallIds.
                                allEqEvidencesProvided |= !item.provided;
                                if (item.evidenceId.EndsWith("Wind")) {
                                    windCrash |= !item.provided;
                                }
                                else {
                                    crash |= !item.provided;
                                }
                            }
                        }
                        if (allEqEvidencesProvided) {
                            failedWallIds.Add(i);
                        }
                        if (crash) {
                            failedEQWallIds.Add(i);
                        }
                        if (windCrash) {
                            failedWindWallIds.Add(i);
                        }
                    }
                    else if (w.Material is MaterialWallConcreteArbitrary) {
                        concreteWallIds.Add(i);
                    }
                }
                else {
                    nonSupWallIds.Add(i);
                }
            }
        }

        /// <summary>
        /// Marks as failed the masonry walls whose positions appear in failedWalls. The
        /// IsSupporting flag is not checked, and nonSupWallIds is cleared but not refilled. This
        /// also switches _curFloor and reframes the plan.
        /// </summary>
        public void CalcFailedEqWalls(BuildingDINcomp_base building, int floor, List<int> failedWalls) {
            try {
                _curFloor = floor;
                InitPaintParams();
                failedWallIds.Clear();
                concreteWallIds.Clear();
                nonSupWallIds.Clear();
                foreach (Wall w in building.floors[floor].walls) {
                    int i = building.floors[floor].walls.IndexOf(w);
                    if (w.Material is MaterialCommonMasonry) {
                        bool r = false;
                        if (failedWalls.Contains(i)) {
                            r = true;
                        }
                        if (r) {
                            failedWallIds.Add(i);
                        }
                    }
                    else if (w.Material is MaterialWallConcreteArbitrary) {
                        concreteWallIds.Add(i);
                    }
                }
                this.legendCrash.Visible = failedWallIds.Count > 0;
                this.legendConcrete.Visible = concreteWallIds.Count > 0;
                this.panelDraw.Invalidate();
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Legends are shown only in the wall-plan view, because they describe the wall colours of
        /// drawFloor.
        /// </summary>
        private void radioGroupPictureType_EditValueChanged(object sender, EventArgs e) {
            switch (Convert.ToInt32(this.radioGroupPictureType.EditValue)) {
                case 0:
                    this.legendCrash.Visible = failedWallIds.Count > 0;
                    this.legendConcrete.Visible = concreteWallIds.Count > 0;
                    break;
                case 1:
                    this.legendCrash.Visible = false;
                    this.legendConcrete.Visible = false;
                    break;
            }
            this.panelDraw.Invalidate();
        }

        private void panelDraw_Paint(object sender, PaintEventArgs e) {
            if (_b != null) {


                Graphics g = e.Graphics;
                Matrix Trans = null;
                GraphicsState state = null;
                // Matrix.Translate and Matrix.Rotate prepend, so the steps apply to a point in
                // reverse order. Without rotation, plan (x, y) maps to pixel (x + offset + 30,
                // height - 30 - y): y points up and the origin sits 30 px in from the bottom-left
                // corner.
                Trans = new Matrix(1, 0, 0, -1, 0, 0);
                if (!rotateImage) {
                    Trans.Translate(0, -1 * this.panelDraw.Size.Height);
                    Trans.Translate(30, 30);
                }
                else {
                    // With rotation, plan (x, y) ends up at pixel (y + offset + 30, x + 30): plan
                    // y runs across the panel and plan x runs downward from the top margin.
                    Trans.Translate(30, -30);
                }
                Trans.Translate(paintOffset.X, paintOffset.Y);
                if (rotateImage) {
                    Trans.Rotate(-90f);
                }
                g.Transform = Trans;

                // The state is saved so that the 15 px shift used for the coordinate symbol can be
                // undone before the plan is drawn.
                state = g.Save();

                Matrix scalingMatrix = Trans.Clone();
                scalingMatrix.Translate(-15, -15);
                g.Transform = scalingMatrix;
                Basics.drawCoords(g);

                g.Restore(state);

                state = g.Save();
                Trans = g.Transform.Clone();
                // Scale is prepended last, so it acts on plan coordinates first, converting them
                // to pixels before placement.
                Trans.Scale(zoom * scale, zoom * scale);
                g.Transform = Trans;

                switch (Convert.ToInt32(this.radioGroupPictureType.EditValue)) {
                    case 0:
                        Basics.drawFloor(g, _options.wallColors, _b, nonSupWallIds, new List<int>(), failedWallIds, concreteWallIds, new List<int>(), new List<int>(), _curFloor, false);
                        dynamic calcVals = _b.floors[_curFloor].CalcVals; // DINCompSpecifics_Floor or, in the DIN EN modules, DIN_EN_CompSpecifics_Floor
                        Pen bluePen = new Pen(System.Drawing.Color.Blue);
                        Pen redPen = new Pen(System.Drawing.Color.Red);
                        Font legendFont = new Font("Arial", 11f);
                        // The centre values are multiplied by 100 before being used as plan
                        // coordinates. A NaN stiffness centre is moved to -500, left of and below
                        // the plan origin.
                        float stiffX = (float)calcVals.StiffnessMidpointX * 100;
                        float stiffY = (float)calcVals.StiffnessMidpointY * 100;
                        if (float.IsNaN(stiffX)) {
                            stiffX = -500;
                        }
                        if (float.IsNaN(stiffY)) {
                            stiffY = -500;
                        }
                        float massX = (float)calcVals.CentroidX * 100;
                        float massY = (float)calcVals.CentroidY * 100;
                        g.Restore(state);
                        state = g.Save();
                        // Translates to the marker in plan units, then cancels the scale, so each
                        // cross is a fixed 8x8 px whatever the zoom.
                        Trans = g.Transform.Clone();
                        Trans.Scale(zoom * scale, zoom * scale);
                        Trans.Translate(stiffX, stiffY);
                        Trans.Scale(1 / (zoom * scale), 1 / (zoom * scale));
                        g.Transform = Trans;
                        g.DrawLine(bluePen, -4f, -4f, 4f, 4f);
                        g.DrawLine(bluePen, -4f, 4f, 4f, -4f);
                        // The matrix flips Y once more so the text is upright, and shifts it left
                        // by half the font height. "S" ends 4 px above its cross; "M" starts at 11
                        // minus the font height, which puts it below its cross when the font is
                        // taller than 11 px.
                        Matrix textOffset = new Matrix(1, 0, 0, -1, legendFont.Height / -2f, 4 + legendFont.Height);
                        Matrix newMatrix = g.Transform.Clone();
                        newMatrix.Multiply(textOffset);
                        g.Transform = newMatrix;
                        g.DrawString("S", legendFont, Brushes.Blue, 0, 0, System.Drawing.StringFormat.GenericTypographic);
                        g.Restore(state);
                        Trans = g.Transform.Clone();
                        Trans.Scale(zoom * scale, zoom * scale);
                        Trans.Translate(massX, massY);
                        Trans.Scale(1 / (zoom * scale), 1 / (zoom * scale));
                        g.Transform = Trans;
                        g.DrawLine(redPen, -4f, -4f, 4f, 4f);
                        g.DrawLine(redPen, -4f, 4f, 4f, -4f);
                        newMatrix = g.Transform.Clone();
                        textOffset = new Matrix(1, 0, 0, -1, legendFont.Height / -2f, 11 - legendFont.Height);
                        newMatrix.Multiply(textOffset);
                        g.Transform = newMatrix;
                        g.DrawString("M", legendFont, Brushes.Red, 0, 0, System.Drawing.StringFormat.GenericTypographic);
                        legendFont.Dispose();
                        bluePen.Dispose();
                        redPen.Dispose();
                        break;
                    case 1:
                        // The load-area branch draws only when the borders were computed in
                        // InitControlVals.
                        if (_showLoadAreas) {
                            Basics.drawLoadAreas(g, _b, loadAreaBorders, _elemSize);
                        }
                        break;
                    default:
                        break;
                }
            }


        }

        private void panelDraw_MouseMove(object sender, MouseEventArgs e) {
            if (_b != null && _showMouseOver) {
                switch (Convert.ToInt32(this.radioGroupPictureType.EditValue)) {
                    case 0:
                        // Rebuilds the paint transform step for step, including the zoom scale,
                        // then inverts it to turn the mouse pixel into plan coordinates. Any
                        // change to panelDraw_Paint must be mirrored here, or hints will point at
                        // the wrong wall.
                        Matrix Trans = new Matrix(1, 0, 0, -1, 0, 0);
                        if (!rotateImage) {
                            Trans.Translate(0, -1 * this.panelDraw.Size.Height);
                            Trans.Translate(30, 30);
                        }
                        else {
                            Trans.Translate(30, -30);
                        }
                        Trans.Translate(paintOffset.X, paintOffset.Y);
                        if (rotateImage) {
                            Trans.Rotate(-90f);
                        }

                        Trans.Scale(zoom * scale, zoom * scale);
                        Trans.Invert();
                        PointF[] mycoordinate = new PointF[1];
                        mycoordinate[0] = new PointF(e.X, e.Y);
                        Trans.TransformPoints(mycoordinate);

                        Wall vw = null;
                        foreach (Wall w in _b.floors[_curFloor].walls) {
                            // Each wall is hit-tested as its centre line widened by a pen of
                            // Width/10 plan units; the first wall in list order that contains the
                            // point wins.
                            Pen p = new Pen(Color.Black, w.Width / 10f);
                            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                            gp.AddLine((float)w.X1, (float)w.Y1, (float)w.X2, (float)w.Y2);
                            gp.Widen(p);
                            p.Dispose();
                            if (gp.IsVisible(mycoordinate[0])) {
                                vw = w;
                                gp.Dispose();
                                break;
                            }
                            gp.Dispose();
                        }

                        if (vw != null) {
                            ToolTipControllerShowEventArgs args = this.toolTipController.CreateShowArgs();
                            args.Rounded = false;
                            args.ShowBeak = false;
                            args.ToolTip = "Wand " + vw.NameText;
                            args.Show = true;
                            args.AutoHide = false;
                            args.ToolTipLocation = ToolTipLocation.RightBottom;
                            this.toolTipController.ShowHint(args);
                        }
                        else {
                            // Hides the hint when the pointer is not over any wall, so no stale
                            // name stays on screen.
                            this.toolTipController.HideHint();
                        }
                        break;
                    default:
                        // In the load-area view no wall hints are shown.
                        this.toolTipController.HideHint();
                        break;
                }
            }
        }

        private void panelDraw_MouseLeave(object sender, EventArgs e) {
            this.toolTipController.HideHint();
        }

        /// <summary>
        /// A borders list assigned here is drawn only if the control was initialised with
        /// showLoadAreas set to true.
        /// </summary>
        public List<List<List<Point>>> LoadAreaBorders {
            get { return loadAreaBorders; }
            set { loadAreaBorders = value; }
        }
    }
}
