/*
 * A 3D viewer that extends Base3DViewer_v2 with a selection of result type, eigenform and force
 * type. It also holds a color scale built from a hue sweep. Each selection setter stores its
 * value, calls the overridable LoadVerformData and then redraws the deformed slabs, walls,
 * supports and joists. ScaleMin and ScaleMax choose the stored extreme that matches forceType.
 * GetCPI and SetCPI take a snapshot of the view state and restore it through the cpi field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using Drawing3DGL;

namespace ZALRINIX
{
    /// <summary>
    /// Control Usuario para la vizualización de las deformadas en las estructura.
    /// </summary>
    public partial class BaseVerformControl_2 : Base3DViewer_v2
    {
        #region Fields
        
        /// <summary>
        /// Hue range in degrees. The constructor builds one color stop for each whole degree from
        /// startAngle through endAngle, which gives 271 stops.
        /// </summary>
        protected const Int32 startAngle = 0;
        protected const Int32 endAngle = 270;
        protected Int32 resultType;
        protected Int32 eigenform;
        protected Int32 forceType;
        protected Double factMax;
        protected Double VminX;
        protected Double VminY;
        protected Double VminZ;
        protected Double VmaxX;
        protected Double VmaxY;
        protected Double VmaxZ;
        protected Double VminSum;
        protected Double VmaxSum;
        /// <summary>
        /// GetCPI refills this from the live view state, and SetCPI replaces it.
        /// </summary>
        protected VerformCameraPositionInfo cpi = new VerformCameraPositionInfo();
        /// <summary>
        /// Created with a count of endAngle, but the constructor then replaces Colors and Positions
        /// with arrays of endAngle + 1 entries.
        /// </summary>
        protected System.Drawing.Drawing2D.ColorBlend cb = new System.Drawing.Drawing2D.ColorBlend(endAngle);
        /// <summary>
        /// Set only by the ForceType setter: true for force types 3 to 5 and false otherwise.
        /// </summary>
        protected bool rotation;

        #endregion

        #region Constructors

        public BaseVerformControl_2()
        {
            InitializeComponent();
            #region Init cb
            try
            {
                cb.Colors = new System.Drawing.Color[endAngle + 1];
                cb.Positions = new float[endAngle + 1];
                for (Int32 angle = startAngle; angle <= endAngle; angle++)
                {
                    cb.Colors[angle] = Angle2Color(angle);
                    // With startAngle 0 this reduces to angle / 270, which spreads the stops
                    // evenly from 0 to 1; for example, angle 135 gives 0.5.
                    cb.Positions[angle] = (float)((angle - startAngle) / (endAngle * 1.0) - startAngle * 1.0);
                }
            }
            catch (Exception e) { }
            #endregion
        }
        #endregion

        #region Functions

        /// <summary>
        /// Converts a hue in degrees to RGB with saturation 1 and value 0.8. hi is the 60-degree
        /// sector and f is the fraction within that sector. For angle 270: hi is 4, f is 0.5, p is
        /// 0, t is 0.4, so the color is (102, 0, 204). Angle 0 gives (204, 0, 0).
        /// </summary>
        protected System.Drawing.Color Angle2Color(Int32 angle)
        {
            Double saturation = 1.0;
            Double value = 0.8;
            Int32 hi = angle / 60;
            Double f = (angle / 60.0) - hi;
            Double p = value * (1 - saturation);
            Double q = value * (1 - saturation * f);
            Double t = value * (1 - saturation * (1 - f));
            Double r = 0, g = 0, b = 0;
            switch (hi)
            {
                case 0:
                case 6:
                    r = value;
                    g = t;
                    b = p;
                    break;
                case 1:
                    r = q;
                    g = value;
                    b = p;
                    break;
                case 2:
                    r = p;
                    g = value;
                    b = t;
                    break;
                case 3:
                    r = p;
                    g = q;
                    b = value;
                    break;
                case 4:
                    r = t;
                    g = p;
                    b = value;
                    break;
                case 5:
                    r = value;
                    g = p;
                    b = q;
                    break;
            }
            return System.Drawing.Color.FromArgb((Int32)(r * 255), (Int32)(g * 255), (Int32)(b * 255));
        }

        public virtual VerformCameraPositionInfo GetCPI()
        {
            try
            {
                cpi.deformed = showDeformed;
                cpi.formed = showFormed;
                cpi.resultType = resultType;
                cpi.eigenform = eigenform;
                cpi.forceType = forceType;
                cpi.showSlab = showSlabs;
                cpi.showSupport = showSupports;
                cpi.showWall = showWalls;
                cpi.scaleExtern = scaleView;
                cpi.camera = CameraSettings;
            }
            catch (Exception e) { }
            return cpi;
        }

        /// <summary>
        /// Only the camera settings are applied to the view. The other fields are stored in cpi,
        /// but GetCPI overwrites them from the live state before it returns them.
        /// </summary>
        public virtual void SetCPI(VerformCameraPositionInfo cpi)
        {
            try
            {
                this.cpi = cpi;
                CameraSettings = cpi.camera;
            }
            catch (Exception e) { }
        }
        #endregion

        #region Properties

        public virtual System.Drawing.Drawing2D.ColorBlend ScaleColor
        {
            get { return cb; }
        }

        /// <summary>
        /// ResultType, Eigenform and ForceType all use the same order: store the value, reload
        /// through LoadVerformData, then redraw the four deformed draw functions, so each redraw
        /// sees the newly loaded data.
        /// </summary>
        public virtual Int32 ResultType
        {
            get { return resultType; }
            set
            {
                try
                {
                    resultType = value;
                    LoadVerformData();
                    UpdateFunction(DrawSlabsDeformed);
                    UpdateFunction(DrawWallsDeformed);
                    UpdateFunction(DrawSupportsDeformed);
                    UpdateFunction(DrawJoistsDeformed);
                }
                catch (Exception e) { }
            }
        }

        public virtual Int32 Eigenform
        {
            get { return eigenform; }
            set
            {
                try
                {
                    eigenform = value;
                    LoadVerformData();
                    UpdateFunction(DrawSlabsDeformed);
                    UpdateFunction(DrawWallsDeformed);
                    UpdateFunction(DrawSupportsDeformed);
                    UpdateFunction(DrawJoistsDeformed);
                }
                catch (Exception e) { }
            }
        }

        public virtual Int32 ForceType
        {
            get { return forceType; }
            set
            {
                try
                {
                    forceType = value;
                    rotation = false;
                    // Force types 3, 4 and 5 are the second set of X, Y and Z choices in ScaleMin
                    // and ScaleMax, and only these set rotation.
                    if (forceType >= 3 && forceType <= 5) rotation = true;
                    LoadVerformData();
                    UpdateFunction(DrawSlabsDeformed);
                    UpdateFunction(DrawWallsDeformed);
                    UpdateFunction(DrawSupportsDeformed);
                    UpdateFunction(DrawJoistsDeformed);
                }
                catch (Exception e) { }
            }
        }
        /// <summary>
        /// Factor de escala que se aplica a los desplazamientos
        /// </summary>
        public virtual Double FactMax
        {
            get { return factMax; }
            set { factMax = value; }
        }

        /// <summary>
        /// Empty in this class. Each selection setter calls it before redrawing, so an override
        /// sees the new resultType, eigenform or forceType.
        /// </summary>
        protected virtual void LoadVerformData()
        {

        }

        /// <summary>
        /// Force types 0 and 3 read X, 1 and 4 read Y, 2 and 5 read Z, and 6 reads the sum; any
        /// other value gives 0. The result is multiplied by 1000, so a VminX of 0.0025 returns 2.5.
        /// </summary>
        public virtual Double ScaleMin
        {
            get
            {
                Double res = 0;
                if (forceType == 0 || forceType == 3) res = VminX;
                else if (forceType == 1 || forceType == 4) res = VminY;
                else if (forceType == 2 || forceType == 5) res = VminZ;
                else if (forceType == 6) res = VminSum;

                res *= 1000;
                return res;
            }
        }

        /// <summary>
        /// Mirrors ScaleMin, using the maxima with the same forceType mapping and the same factor
        /// of 1000.
        /// </summary>
        public virtual Double ScaleMax
        {
            get
            {
                Double res = 0;
                if (forceType == 0 || forceType == 3) res = VmaxX;
                else if (forceType == 1 || forceType == 4) res = VmaxY;
                else if (forceType == 2 || forceType == 5) res = VmaxZ;
                else if (forceType == 6) res = VmaxSum;

                res *= 1000;
                return res;
            }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Draws only when both building and gm are set. Slabs get green at slabAlpha and fully
        /// opaque blue.
        /// </summary>
        protected override void DrawSlabsDeformed(DrawObject drawObject)
        {
            try
            {
                if (building!=null && gm != null)
                    DrawSlabElementsDeformed(gm, drawObject, Color.FromArgb((int)slabAlpha, Color.Green), Color.FromArgb(255, Color.Blue));
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Same as the slab case, but for walls, using wallAlpha for the green.
        /// </summary>
        protected override void DrawWallsDeformed(DrawObject drawObject)
        {
            try
            {
                if (building!=null && gm != null)
                    DrawWallElementsDeformed(gm, drawObject, Color.FromArgb((int)wallAlpha, Color.Green), Color.FromArgb(255, Color.Blue));
            }
            catch (Exception e) { }
        }
        #endregion
    }
}
