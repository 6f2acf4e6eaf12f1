// Stand-in for the OpenTK.GLControl library: a UserControl that makes an OpenTK 2.0 graphics
// context for its own window (Windows, or X11 under Mono). Where no context can be made, the
// control stays blank and raises no Load or Paint event.
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        private readonly GraphicsMode mode;
        private IGraphicsContext context;
        private IWindowInfo windowInfo;
        private bool vsync;

        // X11 (Mono): the display of Mono's WinForms driver and the visual chosen for the context.
        private static readonly bool x11 = Environment.OSVersion.Platform == PlatformID.Unix;
        private Type xplatui;
        private IntPtr display, rootWindow, visualInfo;
        private int screen;
        private bool idleTurn, renderLoop;
        private Timer frameTimer;

        public GLControl(GraphicsMode mode)
        {
            this.mode = mode;
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        public IGraphicsContext Context { get { return context; } }

        public bool VSync
        {
            get { return vsync; }
            set
            {
                vsync = value;
                if (context != null)
                    context.SwapInterval = value ? 1 : 0;
            }
        }

        /// <summary>True while no window message waits for this thread.</summary>
        public bool IsIdle
        {
            // Under X11 this getter reports idle on only every second call and leaves a 16 ms
            // timer running that repaints the control. OpenTK's X11 control answers from XPending
            // alone. On Windows both use PeekMessage.
            get
            {
                if (!x11)
                {
                    NativeMessage msg;
                    return !PeekMessage(out msg, IntPtr.Zero, 0, 0, 0);
                }
                // Mono keeps its own message queue (paints, timers, invokes) beside the X
                // connection: one frame per idle turn; a 16 ms timer brings the next turn.
                if (frameTimer == null)
                {
                    frameTimer = new Timer { Interval = 16 };
                    frameTimer.Tick += delegate { if (renderLoop) Invalidate(); renderLoop = false; };
                    frameTimer.Start();
                }
                renderLoop = true;
                idleTurn = !idleTurn;
                return idleTurn && display != IntPtr.Zero && XPending(display) == 0;
            }
        }

        public void MakeCurrent()
        {
            if (context != null)
                context.MakeCurrent(windowInfo);
        }

        public void SwapBuffers()
        {
            if (context != null)
                context.SwapBuffers();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!x11)
                    cp.ClassStyle |= 0x20; // CS_OWNDC
                return cp;
            }
        }

        protected override void CreateHandle()
        {
            if (!x11)
            {
                base.CreateHandle();
                return;
            }
            // Under X11 the window must be made with the visual of the context: a first context
            // picks it, and Mono's driver makes the control's window with it.
            IntPtr oldVisual = IntPtr.Zero, oldColormap = IntPtr.Zero;
            try
            {
                xplatui = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
                display = (IntPtr)XField("DisplayHandle").GetValue(null);
                rootWindow = (IntPtr)XField("RootWindow").GetValue(null);
                screen = (int)XField("ScreenNo").GetValue(null);
                XVisualInfo info = new XVisualInfo { VisualID = XVisualIDFromVisual(XDefaultVisual(display, screen)) };
                int n;
                IntPtr defaultInfo = XGetVisualInfo(display, (IntPtr)1 /* VisualIDMask */, ref info, out n);
                context = new GraphicsContext(mode, Utilities.CreateX11WindowInfo(display, screen, IntPtr.Zero, rootWindow, defaultInfo));
                info.VisualID = context.GraphicsMode.Index.Value;
                visualInfo = XGetVisualInfo(display, (IntPtr)1, ref info, out n);
                info = (XVisualInfo)Marshal.PtrToStructure(visualInfo, typeof(XVisualInfo));
                if (info.Depth != XDefaultDepth(display, screen))
                    throw new NotSupportedException("GL visual depth differs from the screen's");
                oldVisual = (IntPtr)XField("CustomVisual").GetValue(null);
                oldColormap = (IntPtr)XField("CustomColormap").GetValue(null);
                XField("CustomVisual").SetValue(null, info.Visual);
                XField("CustomColormap").SetValue(null, XCreateColormap(display, rootWindow, info.Visual, 0));
            }
            catch (Exception)
            {
                // A failed visual or context set-up is swallowed here and in OnHandleCreated, and
                // the control is left without a context. OpenTK's GLControl lets the context
                // exception escape from handle creation instead.
                DropContext();
            }
            try
            {
                base.CreateHandle();
            }
            finally
            {
                if (context != null)
                {
                    XField("CustomVisual").SetValue(null, oldVisual);
                    XField("CustomColormap").SetValue(null, oldColormap);
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                if (x11)
                {
                    if (context != null)
                        windowInfo = Utilities.CreateX11WindowInfo(display, screen, Handle, rootWindow, visualInfo);
                }
                else
                {
                    windowInfo = Utilities.CreateWindowsWindowInfo(Handle);
                    context = new GraphicsContext(mode, windowInfo);
                }
                if (context != null)
                {
                    context.MakeCurrent(windowInfo);
                    context.LoadAll();
                    context.SwapInterval = vsync ? 1 : 0;
                }
            }
            catch (Exception)
            {
                DropContext();
            }
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (frameTimer != null)
                frameTimer.Dispose();
            frameTimer = null;
            DropContext();
            base.OnHandleDestroyed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without a context the GL set-up of the Load handlers is left out.
            if (context != null)
                base.OnLoad(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (context == null)
            {
                e.Graphics.Clear(BackColor);
                return;
            }
            base.OnPaint(e);
        }

        private void DropContext()
        {
            try
            {
                if (context != null)
                    context.Dispose();
                if (windowInfo != null)
                    windowInfo.Dispose();
            }
            catch (Exception)
            {
            }
            context = null;
            windowInfo = null;
        }

        private FieldInfo XField(string name)
        {
            return xplatui.GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        }

        #region native

        [StructLayout(LayoutKind.Sequential)]
        private struct NativeMessage
        {
            public IntPtr hWnd; public uint msg; public IntPtr wParam, lParam; public uint time; public Point p;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct XVisualInfo
        {
            public IntPtr Visual, VisualID;
            public int Screen, Depth, Class;
            public IntPtr RedMask, GreenMask, BlueMask;
            public int ColormapSize, BitsPerRgb;
        }

        [DllImport("user32.dll")]
        private static extern bool PeekMessage(out NativeMessage msg, IntPtr hWnd, uint filterMin, uint filterMax, uint remove);

        [DllImport("libX11.so.6")]
        private static extern int XPending(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultVisual(IntPtr display, int screen);

        [DllImport("libX11.so.6")]
        private static extern int XDefaultDepth(IntPtr display, int screen);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XVisualIDFromVisual(IntPtr visual);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XGetVisualInfo(IntPtr display, IntPtr mask, ref XVisualInfo template, out int count);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XCreateColormap(IntPtr display, IntPtr window, IntPtr visual, int alloc);

        #endregion
    }
}
