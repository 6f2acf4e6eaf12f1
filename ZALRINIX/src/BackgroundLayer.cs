using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Base for a layer drawn behind one floor. Subclasses supply the drawing, the extent and the
    /// snapping; this class only holds floor, visibility, view settings and back colour.
    /// </summary>
    public abstract class BackgroundLayer
    {
        ///<summary>
        /// Choose what points should be catched close by
        ///</summary>
        [Flags]
        public enum CatchType
        {
            ///<summary> catch nothing</summary>
            none = 0,
            ///<summary> catch end points of walls or specific points of objects</summary>
            lineEnd = 0x01,
            ///<summary> catch center lines of walls or the center points of objects</summary>
            lineCenter = 0x02,
            ///<summary> catch everything</summary>
            all = Int32.MaxValue
        }
        /// <summary>
        /// -1 marks a layer that has not been bound to a floor through Init or the copy
        /// constructor.
        /// </summary>
        protected int _floorNr = -1;
        protected Floor _floor = null;
        protected bool _visible = false;
        protected float panelDraw_zoom;
        protected float panelDraw_scale;
        protected PointF panelDraw_PaintOffset;
        protected Size panelDraw_Size;
        protected Point panelDraw_autoScrollPos;
        protected Color backColor = SystemColors.Control;
        public abstract RectangleF Bounds { get; }


        public BackgroundLayer()
        {
        }


        /// <summary>
        /// copy all properties from another background layer
        /// </summary>
        /// <param name="orig">the original layer that should be copied</param>
        public BackgroundLayer(BackgroundLayer orig)
        {
            // A null source gives a blank layer: no floor (-1), hidden, control colour. Zoom,
            // scale, offset, size and scroll stay at their defaults.
            if (orig != null)
            {
                // copy all properties
                _floorNr = orig._floorNr;           // floor defines the control point indices and is necessary for paint
                // The floor reference is shared with the source layer, so both copies point at the
                // same Floor object.
                _floor = orig._floor;
                _visible = orig._visible;
                panelDraw_autoScrollPos = orig.panelDraw_autoScrollPos;
                panelDraw_PaintOffset = orig.panelDraw_PaintOffset;
                panelDraw_scale = orig.panelDraw_scale;
                panelDraw_Size = orig.panelDraw_Size;
                panelDraw_zoom = orig.panelDraw_zoom;
                backColor = orig.backColor;
            }
            else
            {
                // Repeats the field initialisers so the null case matches a layer built with the
                // parameterless constructor.
                backColor = SystemColors.Control;
                _floorNr = -1;
                _floor = null;
                _visible = false;
            }

        }

        /// <summary>
        /// initial properties of the new background layer
        /// </summary>
        /// <param name="floorNr">index of the floor</param>
        /// <param name="floor">floor object, the background layer belongs to</param>
        /// <returns>true if initiaization was successful</returns>
        public virtual bool Init(int floorNr, Floor floor)
        {
            // The base version accepts any index and floor, including null, and always reports
            // success; overrides can refuse by returning false.
            _floorNr = floorNr;
            _floor = floor;
            return true;
        }
        /// <summary>
        /// paints the background layer into a Graphics object
        /// </summary>
        /// <param name="g">the Graphics object for paint</param>
        public abstract void PaintLayer(Graphics g);
        /// <summary>
        /// show an options dialog to set special properties
        /// </summary>
        /// <returns>OK or Abort</returns>
        public virtual DialogResult ShowLayerOptions()
        {
            // None means no options dialog exists for this layer type, as opposed to the OK or
            // Abort of a shown dialog.
            return DialogResult.None;
        }
        /// <summary>
        /// sets the paint options: zoom and lower left window corner, Size of the panelDraw
        /// </summary>
        /// <param name="zoom"></param>
        /// <param name="paintOffset"></param>
        /// <param name="panelDrawSize"></param>
        public virtual void SetPaintOptions(float zoom, PointF paintOffset, Size panelDrawSize)
        {
            // Scale and scroll position are not set here; scroll comes through
            // PanelDraw_autoScrollPos, so callers set both before painting.
            panelDraw_zoom = zoom;
            panelDraw_PaintOffset = paintOffset;
            panelDraw_Size = panelDrawSize;
        }

        public virtual int FloorNr
        {
            get { return _floorNr; }
            set { _floorNr = value; }
        }


        public virtual bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Write-only; the scroll position is only read by subclasses through the protected field.
        /// </summary>
        public virtual Point PanelDraw_autoScrollPos
        {
            set { panelDraw_autoScrollPos = value; }
        }

        /// <summary>
        /// this should be the color where the picture has no opacity
        /// </summary>
        public virtual Color BackColor
        {
            // Write-only as well; subclasses read backColor directly.
            set { backColor = value; }
        }

        /// <summary>
        /// tests if a point is inside the catch point radius, if so, catches the closest point
        /// </summary>
        /// <param name="mousePos">The mouse position in the area of the form panelDraw, can be used for catching</param>
        /// <param name="radius">Distance from the mouse position to search an end point inside this area</param>
        /// <param name="catchType">Flag to decide what points should be catched, some layers only can catch one
        /// point type</param>
        /// <param name="nearPoint">ref: catched point, if a point is inside a circle at mousePos, may be PointF.Empty</param>
        /// <returns>true, if a very near end point has been found</returns>
        public abstract bool CatchPoint(PointF mousePos, double radius, CatchType catchType, ref PointF nearPoint);
    }

}
