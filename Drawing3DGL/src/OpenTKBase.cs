/*
 * Hosts an OpenGL 3D scene inside a Windows Forms control built on OpenTK's GLControl. The scene
 * has a camera, a grid, a world axis, a small view-axis inset, a help overlay, and a list of draw
 * objects that subclasses fill. Public properties store their values in backing fields and pass
 * them on to the scene objects once those exist. The Load handler sets up GL state, builds the
 * objects, applies the stored settings and hooks Application.Idle. The idle loop then advances
 * rotation and animation by measured frame time and renders continuously, while mouse and key
 * handlers move the Camera directly. Most methods catch and discard every exception, so failures
 * are silent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using OpenTK.Graphics;
using Boolean = System.Boolean;

namespace Drawing3DGL
{
    /// <summary>
    /// Subclasses extend the scene through LoadCustomData, animate and BeforePaint, and can
    /// override the protected virtual input handlers. Rendering needs Load to have run, because
    /// Grid, Axis, ViewAxis and ControlsOverlay are only created there.
    /// </summary>
    public class OpenTKBase : OpenTK.GLControl
    {
        // flags
        private Boolean isActiveGLContext = false;
        /// <summary>
        /// Backing field kept apart from Camera.ZFar because the Camera object is replaced several
        /// times (Lock2d, Load, CameraSettings); ApplyStoredCameraSettings copies this value into
        /// each new camera.
        /// </summary>
        private float _zFar;
        private bool _lock2d;

        /// <summary>
        /// Like _zFar, this is reapplied to each new Camera by ApplyStoredCameraSettings.
        /// </summary>
        private float _fov;

        /// <summary>
        /// Stored so Load can hand it to GL.ClearColor, since GL calls are not possible before the
        /// context is loaded.
        /// </summary>
        private Color _clearColor;

        /// <summary>
        /// Reapplied to every new Camera together with _zFar and _fov.
        /// </summary>
        private float _zoomSpeed;

        /// <summary>
        /// Grid values are kept here because the Grid object is only built in Load, from these
        /// three fields.
        /// </summary>
        private bool _showGrid;
        private float _gridDist;
        private int _gridCount;

        /// <summary>
        /// Only AxisVisibility.Always keeps the axis visible all the time; with OnlyWhenRotating
        /// the mouse handlers show it during a left or middle drag.
        /// </summary>
        private AxisVisibility _showAxis;
        private float _axisLength;

        private bool _showViewAxis;
        /// <summary>
        /// X is the width and Y the height of the view-axis inset in pixels; the CameraSettings
        /// getter falls back on this field while ViewAxis is still null.
        /// </summary>
        private Point _viewAxisSizeInPixel;
        private Point _viewAxisPosition;
        private float _viewAxisLineWidth;
        private float _viewAxisTextSize;
        /// <summary>
        /// Read only in the Load handler, so subclasses must set it before the control loads.
        /// </summary>
        protected bool ZalrinixHack = false;

        /// <summary>
        /// Accumulates elapsed frame milliseconds; when it passes 1000, the count and fpsCounter
        /// are reset, so fpsCounter holds the frames since the last one-second mark.
        /// </summary>
        private double accTime = 0;
        private int fpsCounter = 0;
        /// <summary>
        /// Position in milliseconds inside one animation run; together with reversing it drives the
        /// value passed to animate.
        /// </summary>
        private double animationTime = 0;
        private bool reversing = false;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hides the inherited DesignMode with a process-name test, and calls
        /// Process.GetCurrentProcess on every read. Inside a process named "devenv" it returns
        /// true, which makes Load, the wheel handler, Paint, Resize and several setters skip their
        /// GL work.
        /// </summary>
        public Boolean DesignMode
        {
            get
            {
                return (Process.GetCurrentProcess().ProcessName == "devenv");
            }
        }

        #region private Properties
        /// <summary>
        /// Measures the time between idle frames; it is stopped, read, reset and restarted once per
        /// frame.
        /// </summary>
        Stopwatch fpsTimer {get; set;}
        protected System.Object ObjectLock { get; set; }
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool OpenGL_isLoaded { get; set; }
        /// <summary>
        /// Font library shared by the ViewAxis and the help overlay, both of which receive it in
        /// Load.
        /// </summary>
        protected GL_FontLibrary FontLib { get; set; }
        /// <summary>
        /// Filled by LoadCustomData. Objects are drawn in list order, except the simple
        /// transparency pass, which walks the list backwards.
        /// </summary>
        protected List<DrawObject> DrawList { get; set; }
        
        #endregion

        #region public Properties

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsActiveGLContext
        {
            get { return isActiveGLContext; }
            set 
            {
                // Restarting the stopwatch on activation makes the first idle frame measure only
                // the time since activation, so rotation and animation do not jump by the whole
                // inactive period.
                if (value)
                {
                    if (fpsTimer != null)
                    {
                        fpsTimer.Reset();
                        fpsTimer.Start();                        
                    }
                    else
                        if (fpsTimer != null)
                            fpsTimer.Stop();
                }
                    
                this.isActiveGLContext = value;
            }
        }

        // Rotation...

        [Category("Rotation"), DefaultValue(false)]
        public bool Rotate {get; set;}
        /// <summary>
        /// Rotation rate in degrees per second, applied in the idle loop while Rotate is true.
        /// </summary>
        [Category("Rotation"), DefaultValue(10f)]
        public float AngularSpeedOfRotationInDegrees {get;set;}
        /// <summary>
        /// Holds Rotate while a mouse button is down: MouseDown saves it and stops auto-rotation,
        /// and MouseUp restores it.
        /// </summary>
        private bool OldRotationState { get; set; }


        // Animation
        [Category("Animation"), DefaultValue(false)]
        public bool Animate {get; set;}
        /// <summary>
        /// Length of one animation run; animate receives animationTime divided by this value, so
        /// 250 ms of 1000 gives 0.25.
        /// </summary>
        [Category("Animation"), DefaultValue(1000.0)]
        public double TimeForFullAnimationInMS { get; set; }
        /// <summary>
        /// When true the animation runs forward then backward between 0 and 1; when false it jumps
        /// back to the start after each run.
        /// </summary>
        [Category("Animation"), DefaultValue(true)]
        public bool ReverseAnimationWhenDone { get; set; }

        // Camera
        protected Camera Camera { get; set; }
        /// <summary>
        /// Used by the parameterless FitToScreen and ResetCameraToIso. AddBoundingBox replaces it
        /// with a new box instead of growing it.
        /// </summary>
        public BoundingBox BoundingBox { get; set; }
        [Category("Camera"), DefaultValue(150.0f)]
        public float ZFar
        {
            get
            {
                return _zFar;
            }
            set
            {
                // A zero far plane is rejected by throwing. Any other value is stored and, if a
                // Camera exists, pushed into it. GL_SetupViewport returns at once before Load.
                if (value == 0)
                    throw new ArgumentNullException();
                else
                    _zFar = value;

                if (Camera != null)
                {
                    this.Camera.ZFar = value;
                    GL_SetupViewport();
                }
            }
        }

        [Category("Camera"), DefaultValue(false)]
        public bool Lock2d
        {
            get
            {
                return _lock2d;
            }
            set
            {
                _lock2d = value;
                
                if (Camera != null)
                {
                    // Switching mode builds a fresh Camera, so the current view position is lost.
                    // Before Load the stored ZFar, FoV and zoom speed are not copied in, but Load
                    // builds another camera and applies them there.
                    if (value == true)
                        Camera = new Camera((float)Width, (float)Height, 0, 300, 0, AxisSystem.OpenGL);
                    else
                        Camera = new Camera((float)Width, (float)Height, AxisSystem.OpenGL);
                    if (OpenGL_isLoaded)
                        ApplyStoredCameraSettings();
                    GL_SetupViewport();
                }
            }
        }
        /// <summary>
        /// Has no access modifier, so it is private despite its designer attributes; it is set in
        /// the constructor and reapplied to new cameras by ApplyStoredCameraSettings.
        /// </summary>
        [Category("Camera"), DefaultValue((float)Math.PI / 4.0f)]
        float FoV
        {
            get
            {
                return _fov;
            }
            set
            {
                _fov = value;
                if (Camera != null)
                    this.Camera.FoV = value;
            }
        }

        /// <summary>
        /// Point on the camera's base plane under the cursor at MouseDown. It is the anchor for
        /// middle-button panning and 2D rotation, and MouseUp resets it to zero.
        /// </summary>
        Vector3 OldCameraPosition { get; set; }
        Vector3 OldSelectedObjectPosition { get; set; }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CameraSettings CameraSettings
        {
            get
            {
                // The snapshot holds a separate Camera built from the current one. While ViewAxis
                // is still null, the view-axis values come from the backing fields.
                return new CameraSettings
                {
                    ShowGrid = ShowGrid,
                    GridDist = GridDist,
                    GridCount = GridCount,
                    ShowAxis = ShowAxis,
                    AxisLength = AxisLength,
                    WireFrame = Wireframe,
                    Transparency = Transparency,
                    Lock2D = Lock2d,
                    ObjectSelectionViaMouse = ObjectSelectionViaMouse,
                    BeamRotationInRadians = BeamRotationRadians,
                    Camera = new Camera(this.Camera),

                    ShowViewAxis = ShowViewAxis,
                    vaWidth = ViewAxis != null ? ViewAxis.WidthInPixel : _viewAxisSizeInPixel.X,
                    vaHeight = ViewAxis != null ? ViewAxis.HeightInPixel : _viewAxisSizeInPixel.Y,
                    vaViewPortPos = ViewAxis != null ? ViewAxis.ViewportPosition : _viewAxisPosition,
                    vaLineWidth = ViewAxis != null ? ViewAxis.LineWidth : _viewAxisLineWidth,
                    vaTextWidth = ViewAxis != null ? ViewAxis.TextSize : _viewAxisTextSize,
                };
            }
            set
            {
                ShowGrid = value.ShowGrid;
                GridDist = value.GridDist;
                GridCount = value.GridCount;

                ShowAxis = value.ShowAxis;
                AxisLength = value.AxisLength;

                Wireframe = value.WireFrame;
                Transparency = value.Transparency;
                // This runs the Lock2d setter, which builds its own Camera; the assignment below
                // then replaces that camera with the stored one, so the stored camera wins.
                Lock2d = value.Lock2D;
                ObjectSelectionViaMouse = value.ObjectSelectionViaMouse;
                BeamRotationRadians = value.BeamRotationInRadians;
                if (!DesignMode)
                {
                    this.Camera = new Camera(value.Camera);
                    // ViewAxis keeps its own Camera reference, so it must be pointed at the new
                    // camera or it would keep showing the old orientation.
                    if (ViewAxis != null)
                        ViewAxis.Camera = Camera;
                    if (OpenGL_isLoaded)
                    {
                        // Once GL is loaded, the restored camera is fitted to this control's
                        // current size and the view-axis display list is rebuilt for it.
                        Camera.GL_Resize(this.Width, this.Height);
                        ViewAxis.GL_UpdateDisplayList();
                    }
                }
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool IsSoftwareRendered { get; set; }
        [Category("Drawmode"), DefaultValue(AxisSystem.OpenGL)]
        public AxisSystem AxisSystem { get; set; }
        [Category("Drawmode"), DefaultValue(false)]
        public Boolean SimpleTransparency { get; set; }
        [Category("Drawmode"), DefaultValue(false)]
        public bool Wireframe { get; set; }
        [Category("Drawmode"), DefaultValue(true)]
        public bool Transparency { get; set; }
        [Category("Drawmode"), DefaultValue(typeof(Color), "Red")]
        public Color ClearColor
        {
            get
            {
                return _clearColor;
            }
            set
            {
                _clearColor = value;
                // GL.ClearColor needs a current context, so before Load only the field changes;
                // Load applies the stored color itself.
                if (!DesignMode && OpenGL_isLoaded)
                {
                    GL.ClearColor(_clearColor);
                }
            }
        }
        
        [Category("Drawmode"), DefaultValue(0.0f)]
        public static float BeamRotationRadians { get; set; }

        [Category("Drawmode"), DefaultValue(0.0f)]
        public float BeamRotationDegrees
        {
            get
            {
                return MathHelper.RadiansToDegrees(BeamRotationRadians);
            }
            set
            {
                // In the designer, writes through the degree property are ignored, but the radian
                // property can still be set directly.
                if (!DesignMode)
                {
                    BeamRotationRadians = MathHelper.DegreesToRadians(value);
                }
            }
        }

        /// <summary>
        /// Toggled by startResize and endResize.
        /// </summary>
        Boolean IsResizing { get; set; }
        /// <summary>
        /// Set true on MouseEnter and MouseDown and false on MouseLeave and MouseUp; MouseMove only
        /// pans or rotates while it is true.
        /// </summary>
        protected bool InPanel { get; set; }
        /// <summary>
        /// Current cursor position; compared with OldMouseState to get the pixel change behind
        /// left-button rotation.
        /// </summary>
        protected Point MouseState { get; set;}
        protected Point OldMouseState { get; set; }

        [Category("Controls"), DefaultValue(1.1f)]
        public float ZoomSpeed
        {
            get
            {
                return _zoomSpeed;
            }
            set
            {
                _zoomSpeed = value;

                // Forwarded at once when a Camera exists, and also reapplied to every new Camera
                // by ApplyStoredCameraSettings.
                if (Camera != null)
                {
                    Camera.ZoomSpeed = value;
                }
            }
        }
        [Category("Controls"), DefaultValue(10.0f)]
        public float RotationSpeed { get; set; }
        [Category("Controls"), DefaultValue(10)]
        public int MovementSpeed { get; set; }
        [Category("Controls"), DefaultValue(false)]
        bool ObjectSelectionViaMouse { get; set; }

        protected Grid Grid { get; set; }
        [Category("Grid"), DefaultValue(true)]
        public bool ShowGrid
        {
            get
            {
                return _showGrid;
            }
            set
            {
                _showGrid = value;
                // Grid is null until Load, which then builds the Grid from _showGrid.
                if (Grid != null)
                    Grid.Visible = value;
            }
        }

        [Category("Grid"), DefaultValue(2.0f)]
        public float GridDist
        {
            get
            {
                return _gridDist;
            }
            set
            {
                _gridDist = value;
                if (Grid != null)
                    Grid.GridDist = value;
            }
        }
        
        [Category("Grid"), DefaultValue(100)]
        public int GridCount
        {
            get
            {
                return _gridCount;
            }
            set
            {
                _gridCount = value;
                if (Grid != null)
                    Grid.GridCount = value;
            }
        }

        protected Axis Axis { get; set; }
        [Category("Axis"), DefaultValue(AxisVisibility.OnlyWhenRotating)]
        public AxisVisibility ShowAxis
        {
            get
            {
                return _showAxis;
            }
            set
            {
                _showAxis = value;
                if (Axis != null)
                {
                    // Any value other than Always hides the axis here; with OnlyWhenRotating the
                    // mouse handlers switch it on only while dragging.
                    if (value == AxisVisibility.Always)
                        Axis.Visible = true;
                    else
                        Axis.Visible = false;
                }
            }
        }

        [Category("Axis"), DefaultValue(100.0f)]
        public float AxisLength
        {
            get
            {
                return _axisLength;
            }
            set
            {
                _axisLength = value;
                if (Axis != null)
                    Axis.AxisLength = value;
            }
        }


        /// <summary>
        /// Orientation inset drawn after the depth buffer is cleared, so scene geometry never hides
        /// it.
        /// </summary>
        protected ViewAxis ViewAxis { get; set; }
        [Category("ViewAxis"), DefaultValue(true)]
        public bool ShowViewAxis
        {
            get
            {
                return _showViewAxis;
            }
            set
            {
                _showViewAxis = value;
                if (ViewAxis != null)
                    ViewAxis.Visible = value;
            }
        }
        [Category("ViewAxis"), DefaultValue(typeof(Point), "50, 50")]
        public Point ViewAxisSizeInPixel
        {
            get
            {
                return _viewAxisSizeInPixel;
            }
            set
            {
                _viewAxisSizeInPixel = value;
                if (ViewAxis != null)
                {
                    // The Point's X becomes the inset width and Y its height.
                    ViewAxis.WidthInPixel = value.X;
                    ViewAxis.HeightInPixel = value.Y;
                }
            }
        }

        [Category("ViewAxis"), DefaultValue(typeof(Point), "10, 10")]
        public Point ViewAxisPosition
        {
            get
            {
                return _viewAxisPosition;
            }
            set
            {
                _viewAxisPosition = value;
                if (ViewAxis != null)
                    ViewAxis.ViewportPosition = value;
            }
        }
        [Category("ViewAxis"), DefaultValue(0.2f)]
        public float ViewAxisLineWidth
        {
            get
            {
                return _viewAxisLineWidth;
            }
            set
            {
                _viewAxisLineWidth = value;
                if (ViewAxis != null)
                    ViewAxis.LineWidth = value;
            }
        }
        [Category("ViewAxis"), DefaultValue(0.16f)]
        public float ViewAxisTextSize
        {
            get
            {
                return _viewAxisTextSize;
            }
            set
            {
                _viewAxisTextSize = value;
                if (ViewAxis != null)
                    ViewAxis.TextSize = value;
            }
        }

        /// <summary>
        /// Help overlay created in Load and toggled with F1; its size follows the control in the
        /// Resize handler.
        /// </summary>
        protected OverlayObject ControlsOverlay { get; set; }

        #endregion
        #region init

        /// <summary>
        /// Requests no multisampling by passing zero samples.
        /// </summary>
        public OpenTKBase() : this(0) { }

        /// <summary>
        /// The GraphicsMode asks for 32-bit color, a 24-bit depth buffer, no stencil and MSAA
        /// antialiasing samples.
        /// </summary>
        public OpenTKBase(int MSAA) : base (new GraphicsMode(32, 24, 0, MSAA))
        {
            // Each assignment below goes through its property setter. Camera already exists, so
            // camera setters forward at once, while Grid, Axis and ViewAxis are still null and
            // only their backing fields are filled. If anything throws, the catch leaves the
            // remaining defaults unset.
            try
            {
                InitializeComponent();
                fpsTimer = new Stopwatch();
                ObjectLock = new System.Object();
                FontLib = new GL_FontLibrary();
                DrawList = new List<DrawObject>();
                OpenGL_isLoaded = false;
                IsSoftwareRendered = false;
                AxisSystem = AxisSystem.OpenGL;

                FontLib = new GL_FontLibrary();
                DrawList = new List<DrawObject>();

                isActiveGLContext = false;
                Rotate = false;
                AngularSpeedOfRotationInDegrees = 10;
                OldRotationState = false;

                Animate = false;
                TimeForFullAnimationInMS = 1000.0;
                ReverseAnimationWhenDone = true;

                // Created before ZFar, FoV and ZoomSpeed are set, so those setters have a camera
                // to forward to.
                Camera = new Camera();
                ZFar = 150;
                Lock2d = false;
                FoV = (float)Math.PI / 4.0f;
                OldCameraPosition = Vector3.Zero;
                OldSelectedObjectPosition = Vector3.Zero;
                BoundingBox = new BoundingBox();

                AxisSystem = AxisSystem.OpenGL;
                Wireframe = false;
                Transparency = true;
                ClearColor = Color.Red;
                BeamRotationRadians = 0;

                ZoomSpeed = 1.1f;
                RotationSpeed = 10.0f;
                MovementSpeed = 10;
                ObjectSelectionViaMouse = false;

                ShowGrid = true;
                GridDist = 2;
                GridCount = 100;
                ShowAxis = AxisVisibility.OnlyWhenRotating;
                AxisLength = 100;

                ShowViewAxis = true;
                ViewAxisSizeInPixel = new Point(50, 50);
                ViewAxisPosition = new Point(10, 10);
                ViewAxisLineWidth = 0.2f;
                ViewAxisTextSize = 0.16f;

                // register all needed callbacks
                MouseWheel += new MouseEventHandler(OpenTKBase_MouseWheel);
                PreviewKeyDown += new PreviewKeyDownEventHandler(OpenTKBase_PreviewKeyDown);

                MouseEnter += new EventHandler(OpenTKBase_MouseEnter);
                MouseLeave += new EventHandler(OpenTKBase_MouseLeave);
                MouseMove += new MouseEventHandler(OpenTKBase_MouseMove);
                MouseUp += new MouseEventHandler(OpenTKBase_MouseUp);
                MouseDown += new MouseEventHandler(OpenTKBase_MouseDown);
                
                Resize += new EventHandler(OpenTKBase_Resize);
                Paint += new PaintEventHandler(OpenTKBase_Paint);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Control Events

        #region Mouse-Events 
        /// <summary>
        /// Starts a drag: auto-rotation is paused, and the base-plane point under the cursor is
        /// stored as the anchor for panning and 2D rotation.
        /// </summary>
        protected virtual void OpenTKBase_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                OldRotationState = Rotate;
                Rotate = false;
                InPanel = true;

                // Left rotates and middle pans, so only these buttons show the hand cursor and,
                // with OnlyWhenRotating, the world axis.
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
                {
                    Cursor = Cursors.Hand;
                    if (ShowAxis == AxisVisibility.OnlyWhenRotating)
                    {
                        if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
                        {
                            Axis.Visible = true;
                        }
                    }
                }

                // The anchor is taken for every button; it stays fixed for the whole drag because
                // MouseMove never updates it.
                OldCameraPosition = Camera.GetPointOnBasePlane(e.Location);
                OldSelectedObjectPosition = OldCameraPosition;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ends a drag by restoring the saved rotation state and hiding the temporary axis.
        /// </summary>
        protected virtual void OpenTKBase_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Rotate = OldRotationState;
                InPanel = false;
                Cursor = Cursors.Default;
                if (ShowAxis == AxisVisibility.OnlyWhenRotating)
                {
                    if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Middle)
                    {
                        Axis.Visible = false;
                    }
                }
                // Resetting the anchors means a later MouseMove with no preceding MouseDown pans
                // from the origin, not from an old drag point.
                OldCameraPosition = Vector3.Zero;
                OldSelectedObjectPosition = Vector3.Zero;
            }
            catch (Exception)
            {
            }
        }


        protected virtual void OpenTKBase_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                MouseState = e.Location;

                // Mitten-Klick
                if (InPanel && e.Button == MouseButtons.Middle && MouseState != OldMouseState)
                {
                    // In 3D the view shifts so the anchor point follows the cursor. In 2D the
                    // cursor is projected onto the base plane and the look-at point moves from the
                    // anchor to that point in global coordinates.
                    if (!Lock2d)
                    {
                        Camera.TranslateParallelToScreen(OldCameraPosition, e.Location);
                    }
                    else
                    {
                        Vector3 v = Camera.GetPointOnBasePlane(e.Location);
                        Camera.TranslateLookAt(OldCameraPosition, v, Coordinates.Global);
                    }
                }

                // Links-Klick
                if (InPanel && e.Button == MouseButtons.Left && MouseState != OldMouseState)
                {
                    // In 3D the rotation uses the raw pixel change since the last event: moving
                    // from (100, 50) to (105, 48) passes (5, -2). In 2D it rotates around the
                    // origin from the anchor to the current base-plane point.
                    if (!Lock2d)
                    {
                        int diffX = MouseState.X - OldMouseState.X;
                        int diffY = MouseState.Y - OldMouseState.Y;
                        Camera.RotateLookAtAroundOrigin(diffX, diffY);
                    }
                    else 
                    {
                        Vector3 end = Camera.GetPointOnBasePlane(e.Location);
                        Camera.RotateLookAtAroundOrigin(OldCameraPosition, end);
                    }
                }

                // Updated on every move, even without a button held, so the first delta of a new
                // drag is measured from the latest position and not from an old one.
                OldMouseState = MouseState;
            }
            catch (Exception)
            {
            }
        }

        protected virtual void OpenTKBase_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                InPanel = false;
            }
            catch (Exception)
            {
            }
        }

        protected virtual void OpenTKBase_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                InPanel = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Zooms toward the cursor point. Only the sign of Delta is used, so one notch or several
        /// notches in one event both give a single step of +1 or -1. A zero delta does nothing.
        /// </summary>
        protected virtual void OpenTKBase_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (!DesignMode && OpenGL_isLoaded)
                {
                    if (e.Delta == 0)
                        return;

                    float zoomMultiplier = e.Delta > 0 ? 1 : -1;
                    Camera.ZoomToPoint(zoomMultiplier, e.Location);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        #region Key-Events

        protected virtual void OpenTKBase_PreviewKeyDown (object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Prevent Cursor-Keys from being treated as ordinary input keys.
                e.IsInputKey = true;

                // Before Load ControlsOverlay is null; the resulting exception is swallowed, and
                // the rest of the handler is skipped for that key press.
                if (e.KeyCode == Keys.F1)
                    ControlsOverlay.Visible = !ControlsOverlay.Visible;

                // Forward
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.W)
                {
                    // Modifiers are compared with ==, so any other combination such as Ctrl+Shift
                    // falls through to the plain pan branch. Ctrl zooms toward the control's
                    // centre only in 3D mode; in 2D mode Ctrl+Up does nothing.
                    if (e.Modifiers == Keys.Control)
                    {
                        if (!Lock2d)
                        {
                            Camera.ZoomToPoint(-1, new Point(Width / 2, Height / 2));
                        }
                    }
                    else if (e.Modifiers == Keys.Shift)
                    {
                        Camera.RotateLookAtAroundOrigin(0, -RotationSpeed);
                    }
                    else
                    {
                        // Negative y pans up, mirroring the positive step used for Down.
                        Camera.TranslateParallelToScreen(0, -MovementSpeed);
                    }
                }

                // Backward
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.S)
                {
                    if (e.Modifiers == Keys.Control)
                    {
                        if (!Lock2d)
                        {
                            Camera.ZoomToPoint(1, new Point(Width / 2, Height / 2));
                        }
                    }
                    else if (e.Modifiers == Keys.Shift)
                    {
                        Camera.RotateLookAtAroundOrigin(0, RotationSpeed);
                    }
                    else
                    {
                        Camera.TranslateParallelToScreen(0, MovementSpeed);
                    }
                }
                // Left
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.A)
                {
                    // Left and Right have no Ctrl branch, so Ctrl+Left pans like a plain Left.
                    if (e.Modifiers == Keys.Shift)
                    {
                        Camera.RotateLookAtAroundOrigin(-RotationSpeed, 0);
                    }
                    else
                    {
                        Camera.TranslateParallelToScreen(-MovementSpeed, 0);
                    }
                }

                // Right
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.D)
                {
                    if (e.Modifiers == Keys.Shift)
                    {
                        Camera.RotateLookAtAroundOrigin(RotationSpeed, 0);
                    }
                    else
                    {
                        Camera.TranslateParallelToScreen(MovementSpeed, 0);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Runs once when the control loads. OpenGL_isLoaded is set first so that setters called
        /// later in this method, such as Lock2d, do their GL-side work. The order is: GL state,
        /// version check, camera, scene objects, custom data, timer, viewport, clear color and
        /// finally the idle hook.
        /// </summary>
        protected virtual void OpenTKBase_Load(object sender, EventArgs e)
        {
            try
            {
                if (!DesignMode)
                {
                    OpenGL_isLoaded = true;

                    Context.SwapInterval = 1; // enable vsync

                    // General OpenGl settings
                    GL.Enable(EnableCap.Blend);
                    // Source factor One with destination OneMinusSrcAlpha is the blend for colors
                    // already multiplied by their alpha.
                    GL.BlendFunc(BlendingFactorSrc.One, BlendingFactorDest.OneMinusSrcAlpha);

                    // General DrawSettings
                    GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);

                    // General OpenGl settings
                    GL.Enable(EnableCap.DepthTest);
                    // Lequal lets a surface pass again at the same depth, which the later
                    // multi-pass drawing depends on.
                    GL.DepthFunc(DepthFunction.Lequal);

                    GL.Disable(EnableCap.CullFace);

                    // Clockwise winding is declared front-facing for any face-culling settings
                    // used later.
                    GL.FrontFace(FrontFaceDirection.Cw);

                    // Enabling polygon offset for filled polygons
                    GL.Enable(EnableCap.PolygonOffsetFill);
                    
                    // Pushes filled polygons slightly back in depth so lines drawn at the same
                    // place, such as grid lines, are not hidden by them.
                    GL.PolygonOffset(1f, 1f);
                    int majorVersion = GL.GetInteger(GetPName.MajorVersion);
                    int minorVersion = GL.GetInteger(GetPName.MinorVersion);
                    // Versions 1.0 and 1.1 count as software rendering: 1.1 gives true, while 1.2
                    // or 2.0 give false.
                    if (majorVersion < 1 || (majorVersion == 1 && minorVersion <= 1))
                    {
                        // We considered software rendered mode
                        IsSoftwareRendered = true;
                    }
                    // The starting camera position depends on the axis system; either way a fresh
                    // Camera replaces the constructor's one.
                    if (AxisSystem == AxisSystem.RHS_Z_UP)
                        Camera = new Camera((float)Width, (float)Height, 0, -20, 10, this.AxisSystem);
                    else
                        Camera = new Camera((float)Width, (float)Height,0 , 10, 20, this.AxisSystem);
                    // The new camera starts with its own defaults, so the stored ZFar, FoV and
                    // zoom speed are copied in.
                    ApplyStoredCameraSettings();
                    // Assigning true again reruns the setter, which now that GL is loaded swaps in
                    // a 2D camera and reapplies the stored settings.
                    if (Lock2d)
                        Lock2d = true;

                    // Grid and Axis are built from the backing fields that the property setters
                    // filled before Load.
                    Grid = new Grid(GridCount, GridDist, ShowGrid, AxisSystem);
                    Grid.GL_UpdateDisplayList();

                    Boolean ShowAxis2 = (ShowAxis == AxisVisibility.Always) ? true : false;
                    Axis = new Axis(AxisLength, ShowAxis2, Lock2d);
                    Axis.GL_UpdateDisplayList();

                    // ViewAxis shares the current Camera; any later camera replacement must point
                    // ViewAxis at the new one, as ApplyStoredCameraSettings and the CameraSettings
                    // setter do.
                    ViewAxis = new ViewAxis(Camera, FontLib, ViewAxisSizeInPixel.X, ViewAxisSizeInPixel.Y, ShowViewAxis, Lock2d, ViewAxisLineWidth, ViewAxisPosition, ViewAxisTextSize, false);
                    // The flag is copied once at creation. Changing ZalrinixHack later does not
                    // reach this ViewAxis.
                    ViewAxis.ZalrinixHack = this.ZalrinixHack;
                    ViewAxis.GL_UpdateDisplayList();

                    // The overlay starts at the control's current size; the Resize handler keeps
                    // it up to date afterwards.
                    ControlsOverlay = new OverlayObject(FontLib, (float)Width, (float)Height, "Drawing3DGL.Resources.OpenTKBase");
                    ControlsOverlay.GL_UpdateDisplayList();

                    // Load custem stuff
                    LoadData();

                    // Starting the timer here makes the first idle frame measure from the end of
                    // setup.
                    fpsTimer.Start();

                    GL_SetupViewport();

                    GL.ClearColor(ClearColor);

                    // The idle loop only draws frames once IsActiveGLContext is true.
                    Application.Idle += new EventHandler(Application_Idle);
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Rebuilds the custom scene: the list is cleared, the subclass fills it, and each object
        /// builds its display list. An exception from one object stops the objects after it from
        /// being built.
        /// </summary>
        protected virtual void LoadData()
        {
            try
            {
                DrawList.Clear();
                LoadCustomData();

                for (int i = 0; i < DrawList.Count; i++)
                {
                    DrawList[i].GL_UpdateDisplayList();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Override point for adding DrawObjects to DrawList; the base version adds nothing, so
        /// only grid, axes and overlays are drawn.
        /// </summary>
        protected virtual void LoadCustomData()
        {
        }

        /// <summary>
        /// Renders frames back to back while the message queue is empty (GLControl.IsIdle), so a
        /// frame is drawn whenever there is no input to process. The loop stops when the control is
        /// disposed, IsActiveGLContext becomes false or a message arrives.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            try
            {
                while (!IsDisposed && IsActiveGLContext && this.IsIdle)
                {
                    fpsTimer.Stop();
                    // The stopwatch is read and restarted every frame, so elapsedMs is the time of
                    // the previous frame.
                    double elapsedMs = fpsTimer.Elapsed.TotalMilliseconds;
                    fpsTimer.Reset();
                    fpsTimer.Start();

                    accTime += elapsedMs;
                    fpsCounter++;
                    // Both counters restart after each accumulated second; the leftover
                    // milliseconds above 1000 carry over.
                    if (accTime > 1000)
                    {
                        accTime -= 1000;
                        fpsCounter = 0;
                    }

                    if (Rotate)
                    {
                        // Turns degrees per second into radians for this frame: a 16 ms frame at
                        // 10°/s gives 0.016 × 0.017453 × 10 ≈ 0.00279 rad, about 0.16°.
                        float roatateAmount = (float)elapsedMs / 1000 * 2 * (float)Math.PI / 360 * AngularSpeedOfRotationInDegrees;
                        if (this.AxisSystem == AxisSystem.RHS_Z_UP)
                            Camera.RotateLookAtAroundOrigin(Vector3.UnitZ, roatateAmount, Coordinates.Global);
                        else
                            Camera.RotateLookAtAroundOrigin(Vector3.UnitY, roatateAmount, Coordinates.Global);
                    }

                    if (Animate)
                    {
                        // Ping-pong mode: time runs up to TimeForFullAnimationInMS, then back down
                        // to zero, so animate always gets a value from 0 to 1.
                        if (ReverseAnimationWhenDone)
                        {
                            if (!reversing)
                            {
                                animationTime += elapsedMs;
                                if (animationTime > TimeForFullAnimationInMS)
                                {
                                    // Subtracting the overshoot clamps the value to the end
                                    // exactly: with a 1000 ms run, 1010 becomes 1000 before the
                                    // direction flips.
                                    animationTime -= animationTime - TimeForFullAnimationInMS;
                                    reversing = true;
                                }
                            }
                            else
                            {
                                animationTime -= elapsedMs;
                                if (animationTime < 0)
                                {
                                    // An undershoot is mirrored: -5 becomes 5, and counting goes
                                    // forward again.
                                    animationTime = -animationTime;
                                    reversing = false;
                                }
                            }
                            animate(animationTime / TimeForFullAnimationInMS);
                        }
                        else
                        {
                            animationTime += elapsedMs;
                            if (animationTime > TimeForFullAnimationInMS)
                            {
                                // Loop mode wraps around: with a 1000 ms run, 1010 becomes 10, so
                                // animate receives 0.01.
                                animationTime -= TimeForFullAnimationInMS;
                            }
                            animate(animationTime / TimeForFullAnimationInMS);
                        }
                    }

                    // The subclass hook runs before each idle-driven frame, but not before frames
                    // drawn by Paint.
                    BeforePaint();
                    GL_Render();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Receives the animation position as a fraction of TimeForFullAnimationInMS.
        /// </summary>
        protected virtual void animate(double delta)
        {

        }
        public void startResize()
        {
            this.IsResizing = true;
        }

        public void endResize()
        {
            this.IsResizing = false;
        }

        /// <summary>
        /// Keeps the camera projection and overlay size in step with the control size.
        /// </summary>
        private void OpenTKBase_Resize(object sender, EventArgs e)
        {
            try
            {
                if (!DesignMode && OpenGL_isLoaded)
                {
                    // A height of zero is raised to 1 so the camera never receives a zero height.
                    if (ClientSize.Height == 0)
                        ClientSize = new System.Drawing.Size(ClientSize.Width, 1);

                    GL_SetupViewport();

                    ControlsOverlay.windowWidth = ClientSize.Width;
                    ControlsOverlay.windowHeight = ClientSize.Height;
                }
            }
            catch (Exception)
            {
            }
        }

        protected virtual void BeforePaint()
        {
        }

        /// <summary>
        /// Draws one frame on a window repaint, which covers the times the idle loop is not
        /// running.
        /// </summary>
        protected virtual void OpenTKBase_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (!DesignMode && OpenGL_isLoaded)
                {
                    GL_Render();
                }
            }
            catch (Exception)
            {
            }
        }


        #endregion

        #region openGL drawing base

        /// <summary>
        /// Draws one frame. Grid and axis come first, then DrawList in one of three modes
        /// (wireframe, transparent or plain opaque), then the depth buffer is cleared and the view
        /// axis and overlay are drawn on top.
        /// </summary>
        private void GL_Render()
        {
            // The rendering & Lighting

            MakeCurrent();

            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            // Set the Camera-Position
            Camera.LoadViewMatrix();

            // Drawn before the polygon mode can change, so grid and axis always appear in filled
            // mode, even in wireframe.
            Grid.GL_DrawFullOpaque();
            Axis.GL_DrawFullOpaque();

            if (Wireframe)
            {
                // Every part, transparent ones included, is drawn as outlines; fill mode is
                // restored afterwards for the overlays and the next frame.
                GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Line);
                foreach (DrawObject DO in DrawList)
                {
                    DO.GL_DrawFullOpaque();
                }
                GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);
            }
            else if (Transparency)
            {
                // First draw alle opaque parts
                // They will write to the depth buffer such that transparent parts are drawn only in front of opaque Parts.
                foreach (DrawObject DO in DrawList)
                {
                    DO.GL_DrawOpaqueParts();
                }

                if (SimpleTransparency)
                {
                    // Walks the list backwards with a single call per object; ordering within an
                    // object is left to the object.
                    for (int i = DrawList.Count - 1; i >= 0; i--)
                    {
                        DrawList[i].GL_DrawTransparentPartsSimple();
                    }
                }
                else
                {
                    // The first time we draw all transparent parts without writing to the framebuffer (no colors are written using GL.colorMask).
                    // We only write to the depth buffer.
                    // Then we draw the transparent parts again with writing to the framebuffer
                    // while writing to the depth buffer is disabled. We also cull front faces.

                    GL.PushAttrib(AttribMask.EnableBit | AttribMask.DepthBufferBit | AttribMask.PolygonBit);

                    GL.ColorMask(false, false, false, false); // No drawing of colors
                    GL.DepthFunc(DepthFunction.Less);
                    // Pass 1 stores transparent depths with a larger offset than pass 3 uses. In
                    // pass 3 the same surface therefore lies slightly nearer than its stored depth
                    // and passes Lequal, while in pass 2 it still has this offset, sits at equal
                    // depth and fails Greater.
                    GL.PolygonOffset(1, 2);
                    
                    foreach (DrawObject DO in DrawList)
                    {
                        DO.GL_DrawTransparentParts();
                    }

                    GL.ColorMask(true, true, true, true);
                    GL.DepthMask(false);
                    // Pass 2 writes color only for transparent fragments lying behind the depth
                    // left by pass 1, without changing the depth buffer.
                    GL.DepthFunc(DepthFunction.Greater);
                    GL.CullFace(CullFaceMode.Front);
                    foreach (DrawObject DO in DrawList)
                    {
                        DO.GL_DrawTransparentParts();
                    }
                    // Pass 3 writes depth again and draws the transparent fragments at or in front
                    // of the stored depth, which places the nearest layer over what pass 2 drew.
                    GL.DepthMask(true);
                    GL.DepthFunc(DepthFunction.Lequal);
                    GL.PolygonOffset(0.5f, 1f);
                    foreach (DrawObject DO in DrawList)
                    {
                        DO.GL_DrawTransparentParts();
                    }
                    GL.PopAttrib();
                }
            }
            else
            {
                foreach (DrawObject DO in DrawList)
                {
                    DO.GL_DrawFullOpaque();
                }
            }
            
            // The Ortho-Viewport
            //--------------------

            // Clean the Depthbuffer to avoid using it when drawing the ViewVector but keep the colors
            GL.Clear(ClearBufferMask.DepthBufferBit);

            // ShowViewAxis is checked here as well as through ViewAxis.Visible.
            if (ShowViewAxis)
            {
                ViewAxis.GL_DrawFullOpaque();
            }

            if (ControlsOverlay != null)
            {
                ControlsOverlay.GL_DrawFullOpaque();
            }

            // Flushes pending commands, then swaps buffers so the finished back buffer becomes
            // visible.
            GL.Flush();
            SwapBuffers();
        }

        /// <summary>
        /// Every new Camera starts with its own defaults, so the stored values are copied in.
        /// ViewAxis is pointed at the new camera because it keeps its own reference.
        /// </summary>
        private void ApplyStoredCameraSettings()
        {
            Camera.ZFar = _zFar;
            Camera.FoV = _fov;
            Camera.ZoomSpeed = _zoomSpeed;
            if (ViewAxis != null)
                ViewAxis.Camera = Camera;
        }

        /// <summary>
        /// Does nothing before Load. It passes the control's full Width and Height, not ClientSize,
        /// to the camera.
        /// </summary>
        protected virtual void GL_SetupViewport()
        {
            try
            {
                if (!OpenGL_isLoaded)
                    return;

                Camera.GL_Resize(this.Width, this.Height);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Control life cycle

        /// <summary>
        /// IsActiveGLContext is cleared first so the idle loop ends. GL-side objects exist only
        /// after Load, so they are disposed only when OpenGL_isLoaded is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                IsActiveGLContext = false;

                if (OpenGL_isLoaded)
                {
                    // Dispose the OpenGL resources
                    Grid.Dispose();
                    Axis.Dispose();
                    foreach (DrawObject DO in DrawList)
                    {
                        DO.Dispose();
                    }

                    ViewAxis.Dispose();
                    ControlsOverlay.Dispose();
                }

                // Dispose the managed resources
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                // Call cleanup of base class
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Takes a position with z pointing up and converts it to the camera's y-up frame: (x, y,
        /// z) becomes (x, z, -y), so (1, 2, 3) gives (1, 3, -2).
        /// </summary>
        private void SetCameraPosition(double x, double y, double z)
        {
            try
            {
                Vector3 v = new Vector3((float)x, (float)z, (float)(-y));
                Camera.Position = v;
                if (!DesignMode && OpenGL_isLoaded)
                    GL_SetupViewport();
            }
            catch (Exception)
            {
            }
        }

        public void ResetCameraToDefaultPosition()
        {
            Camera.ResetToDefaultPosition();
        }

        private void SetCurrentCameraPositionAsDefault()
        {
            Camera.SetCurrentPositionAsDefault();
        }

        /// <summary>
        /// Writes the current Camera with BinaryFormatter, creating or overwriting the file; any
        /// error is swallowed.
        /// </summary>
        private void SaveCameraToBinaryFile(string filepath)
        {
            try
            {
                using (Stream stream = File.Open(filepath, FileMode.Create))
                {
                    BinaryFormatter bin = new BinaryFormatter();
                    bin.Serialize(stream, Camera);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the Camera object with the one read from the file; the stored ZFar, FoV and
        /// zoom speed are not reapplied here.
        /// </summary>
        private void LoadCameraFromBinaryFile(string filepath)
        {
            try
            {
                using (Stream stream = File.Open(filepath, FileMode.Open))
                {
                    BinaryFormatter bin = new BinaryFormatter();
                    Camera = (Camera)bin.Deserialize(stream);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fits the view to the current BoundingBox, which is whatever the last AddBoundingBox call
        /// built.
        /// </summary>
        public void FitToScreen()
        {
            Camera.FitToScreen(BoundingBox);
        }

        public void FitToScreen(Vector3 boundingBoxMin, Vector3 BoundingBoxMax)
        {
            FitToScreen(boundingBoxMin.X, BoundingBoxMax.X, boundingBoxMin.Y, BoundingBoxMax.Y, boundingBoxMin.Z, BoundingBoxMax.Z);
        }

        public void FitToScreen(float x_min, float x_max, float y_min, float y_max, float z_min, float z_max)
        {

            // The box is cleared and then rebuilt by AddBoundingBox, which assigns a new
            // BoundingBox either way.
            BoundingBox.Clear();
            AddBoundingBox(x_min, x_max, y_min, y_max, z_min, z_max);
            Camera.FitToScreen(BoundingBox);
        }

        public void ResetCameraToIso()
        {
            Camera.ResetToIso(BoundingBox);
        }

        public void ResetCameraToIso(Vector3 boundingBoxMin, Vector3 boundingBoxMax)
        {
            ResetCameraToIso(boundingBoxMin.X, boundingBoxMax.X, boundingBoxMin.Y, boundingBoxMax.Y, boundingBoxMin.Z, boundingBoxMax.Z);
        }

        public void ResetCameraToIso(float x_min, float x_max, float y_min, float y_max, float z_min, float z_max)
        {
            BoundingBox.Clear();
            AddBoundingBox(x_min, x_max, y_min, y_max, z_min, z_max);
            Camera.ResetToIso(BoundingBox);
        }

        /// <summary>
        /// Replaces the bounding box; it does not grow the existing one.
        /// </summary>
        public void SetBoundingBox(Vector3 minCorner, Vector3 maxCorner)
        {
            AddBoundingBox(minCorner.X, maxCorner.X, minCorner.Y, maxCorner.Y, minCorner.Z, maxCorner.Z);
        }

        /// <summary>
        /// Builds a fresh box from the eight corners of the given ranges, dropping any earlier box.
        /// With x varying slowest and z fastest, index 0 is (x_min, y_min, z_min), index 1 is
        /// (x_min, y_min, z_max) and index 7 is (x_max, y_max, z_max). The center is the midpoint
        /// of each range: x from -2 to 4 gives 1.
        /// </summary>
        public void AddBoundingBox(float x_min, float x_max, float y_min, float y_max, float z_min, float z_max)
        {
            BoundingBox = new BoundingBox();
            Vector3[] vertices = new Vector3[8];

            int i = 0;

            foreach (float x in new float[] { x_min, x_max})
            {
                foreach (float y in new float[] { y_min, y_max })
                {
                    foreach(float z in new float[] { z_min, z_max})
                    {
                        vertices[i++] = new Vector3(x, y, z);
                    }
                }
            }

            BoundingBox.AddVerticesLocalCoords(vertices);
            BoundingBox.Center = new Vector3((x_max + x_min) * 0.5f,
                                            (y_max + y_min) * 0.5f,
                                            (z_max + z_min) * 0.5f);
        }

        /// <summary>
        /// Copies the last finished frame into a 24-bit bitmap. Without a current context, or after
        /// any error, it returns a blank bitmap of the client size.
        /// </summary>
        public virtual Bitmap Screenshot()
        {
            try
            {
                MakeCurrent();
                // Reads the front buffer, which holds the frame shown after the last SwapBuffers.
                GL.ReadBuffer(ReadBufferMode.Front);
                if (OpenTK.Graphics.GraphicsContext.CurrentContext == null)
                    return new Bitmap(ClientSize.Width, ClientSize.Height);

                Bitmap bmp = new Bitmap(ClientSize.Width, ClientSize.Height);
                System.Drawing.Imaging.BitmapData data =
                            bmp.LockBits(ClientRectangle, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                // BGR byte order matches how 24bpp GDI+ bitmaps store each pixel in memory.
                GL.ReadPixels(0, 0, ClientSize.Width, ClientSize.Height, PixelFormat.Bgr,
                    PixelType.UnsignedByte, data.Scan0);
                bmp.UnlockBits(data);

                // Rotating 180° and then mirroring along X amounts to a vertical flip, needed
                // because GL returns rows starting at the bottom of the image.
                bmp.RotateFlip(RotateFlipType.Rotate180FlipX);

                return bmp;
            }
            catch (Exception)
            {
                return new Bitmap(ClientSize.Width, ClientSize.Height);
            }
        }

        /// <summary>
        /// Places the camera using fixed 130° view angles, so both computed angles are 90 − 65 =
        /// 25°. For width 10, depth 4 and height 2: the first distance is 10 / tan 25° + 2 ≈ 23.45,
        /// the second is 2 / tan 25° ≈ 4.29, and the camera ends up at (0, 4.29, -23.45).
        /// </summary>
        protected virtual void BestFit(double width, double depth, double height)
        {
            try
            {
                double sichtwinkelx = 130;
                double sichtwinkely = 130;
                double winkelx = 90 - sichtwinkelx / 2.0;
                double winkely = 90 - sichtwinkely / 2.0;
                double distVorne = width / Math.Tan(winkelx * Math.PI / 180) + depth / 2.0;
                double distHoch = (height) / Math.Tan(winkely * Math.PI / 180);

                SetCameraPosition(0, distVorne, distHoch);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds every display list after scene data changes; does nothing before Load.
        /// </summary>
        public void UpdateAllDrawFunctions()
        {
            try
            {
                if (!OpenGL_isLoaded)
                    return;

                Grid.GL_UpdateDisplayList();
                Axis.GL_UpdateDisplayList();

                foreach (DrawObject DO in DrawList)
                {
                    DO.GL_UpdateDisplayList();
                }

                ViewAxis.GL_UpdateDisplayList();
                ControlsOverlay.GL_UpdateDisplayList();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds only the objects whose DrawFunction equals the given one. DrawList, ViewAxis
        /// and ControlsOverlay are checked, but Grid and Axis are not.
        /// </summary>
        protected void UpdateFunction(draw_function function)
        {
            try
            {
                for (int i = 0; i < DrawList.Count; i++)
                {
                    if (DrawList[i].DrawFunction == function)
                    {
                        DrawList[i].GL_UpdateDisplayList();
                    }
                }
                if (ViewAxis != null)
                {
                    if (ViewAxis.DrawFunction == function)
                    {
                        ViewAxis.GL_UpdateDisplayList();
                    }
                }
                if (ControlsOverlay != null)
                {
                    if(ControlsOverlay.DrawFunction == function)
                    {
                        ControlsOverlay.GL_UpdateDisplayList();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changes visibility only for DrawList objects whose DrawFunction equals the given one.
        /// </summary>
        protected void SetVisible(draw_function function, bool visible)
        {
            try
            {
                for (int i = 0; i < DrawList.Count; i++)
                {
                    if (DrawList[i].DrawFunction == function)
                    {
                        DrawList[i].Visible = visible;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed from builds
        /// without DEBUG. It switches the UI culture and rebuilds the overlay so it is redrawn
        /// under the new culture.
        /// </summary>
        [Conditional("DEBUG")]
        public void debug_SetCulture(string cultureString)
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureString);
                ControlsOverlay.GL_UpdateDisplayList();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Drains the GL error queue and prints each error; the optional label is printed after
        /// them only when at least one error was found. Calls are removed from builds without
        /// DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        public static void PrintGLErrors(string after = null)
        {
            ErrorCode error;
            bool error_flagged = false;
            while ((error = GL.GetError()) != ErrorCode.NoError)
            {
                Console.WriteLine(String.Format("\tOpenGl error: {0}", error));
                error_flagged = true;
            }
            if (after != null && error_flagged)
            {
                Console.WriteLine(after);
            }

        }
        #endregion

        /// <summary>
        /// Designer setup: sets size, colors and scaling, and hooks the Load and Paint handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OpenTKBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Name = "OpenTKBase";
            this.Size = new System.Drawing.Size(313, 229);
            this.Load += new System.EventHandler(this.OpenTKBase_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OpenTKBase_Paint);
            this.ResumeLayout(false);
        }
    }
}
