/*
 * A dialog that shows a bitmap as 8-bit grayscale (24bpp input) or as an unchanged copy (other
 * formats), flipped vertically. It lets the user zoom and scroll it and calibrate a coordinate
 * system by clicking. curState moves from waitForCoordSys through onlyOrigin and onlyXCoord to
 * coordsDone. Each step is driven by panelDraw_MouseClick, and panelDraw_Paint draws the guide
 * lines for the current step. Mouse positions go to image pixels through the inverse of
 * givePanelDrawMatrix, then to centimetres through the inverse of giveCoordSysMatrix. Callers read
 * the result from ScaleX, ScaleY and CoordAngle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class ScaleFactorForm : DevExpress.XtraEditors.XtraForm
    {
        #region generated code
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSetCoords;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoomIn;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoomOut;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetZoom;
        private DevExpress.Utils.ToolTipController toolTipController;
        DevExpress.XtraEditors.LabelControl labelControlStatus;
        /// <summary>
        /// Hosts the image; its Paint, MouseClick, MouseMove and MouseLeave handlers do all drawing
        /// and point picking, and updatePaintParams sets its AutoScrollMinSize.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelDraw;

        /// <summary>
        /// When checked, scaleY is copied from scaleX, so one measured x-axis length completes
        /// calibration.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditAxisLock;
        /// <summary>
        /// Closes the form with DialogResult.OK through its designer setting.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        #endregion

        #region public-Methoden
        /// <summary>
        /// Centimetres per image pixel, 1 until calibrated; e.g. a 50-pixel axis entered as 10 mm
        /// gives 1 cm / 50 = 0.02.
        /// </summary>
        public float ScaleX { get { return scaleX; } }
        public float ScaleY { get { return scaleY; } }
        /// <summary>
        /// X-axis angle in radians as set in panelDraw_MouseClick, 0 until calibrated.
        /// </summary>
        public float CoordAngle { get { return coordAngle; } }

        /// <summary>
        /// Grayscale copy of source made pixel by pixel; the new bitmap uses the default Bitmap
        /// pixel format.
        /// </summary>
        public Bitmap ConvertToGrayscale(Bitmap source)
        {
            Bitmap bitmap = new Bitmap(source.Width, source.Height); //create new image

            //Fixing the Width and Height
            for (int Height = 0; Height < bitmap.Height; Height++)
            {
                for (int Width = 0; Width < bitmap.Width; Width++)
                {
                    // Weights 0.30, 0.59, 0.11; e.g. (200,100,50) gives 60+59+5.5 = 124.5,
                    // truncated to 124 and written as an opaque gray.
                    System.Drawing.Color pixel = source.GetPixel(Width, Height); // Getting Pixel Color
                    // Getting Avg Of RGB i.e. Shade Of Gray
                    int avg = (int)((pixel.R * 0.30) + (pixel.G * 0.59) + (pixel.B * 0.11));
                    //Assigning Avg To RGB
                    bitmap.SetPixel(Width, Height, System.Drawing.Color.FromArgb(avg, avg, avg)); // Setting Pixel Avg Color
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Same weights as ConvertToGrayscale, but applied in one DrawImage call through a
        /// ColorMatrix instead of per-pixel calls.
        /// </summary>
        public Bitmap ToGray(Bitmap source)
        {
            //create Bitmap
            Bitmap bitmap = new Bitmap(source.Width, source.Height);
            //here you draw your image into Source bitmap with Graphics and Rectangle and ImageAttributes
            Graphics g = Graphics.FromImage(bitmap);

            //this is main array what does magic
            ColorMatrix colorMatrix = new ColorMatrix(
                new float[][]
                {
             new float[] {.30f, .30f, .30f, 0, 0},
             new float[] {.59f, .59f, .59f, 0, 0},
             new float[] {.11f, .11f, .11f, 0, 0},
             new float[] {0, 0, 0, 1, 0, 0},
             new float[] {0, 0, 0, 0, 1, 0},
             new float[] {0, 0, 0, 0, 0, 1}
                });
            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            // Each output R, G and B becomes 0.30R+0.59G+0.11B of the source, and the fourth row
            // passes alpha through.
            attributes.SetColorMatrix(colorMatrix);

            // Source and destination rectangles are equal and in pixels, so only the colour matrix
            // changes the image.
            g.DrawImage(
                source,
                new Rectangle(0, 0, source.Width, source.Height),
                0, 0, source.Width, source.Height,
                GraphicsUnit.Pixel, attributes);
            //dispose the Graphics object 
            g.Dispose();

            return bitmap;
        } // ToGray()




        #endregion

        #region private-Methoden
        /// <summary>
        /// Calibration steps: noCoordSys ignores clicks; waitForCoordSys awaits the origin;
        /// onlyOrigin awaits the x-axis end; onlyXCoord awaits the y length; coordsDone enables the
        /// centimetre tooltip.
        /// </summary>
        private enum drawingState
        {
            noCoordSys = 0,
            waitForCoordSys = 1,
            onlyOrigin = 2,
            onlyXCoord = 3,
            coordsDone = 4,
        }
        /// <summary>
        /// Converts a 24bpp RGB image to an 8bpp indexed grayscale image by reading and writing raw
        /// memory through locked bitmap data.
        /// </summary>
        private unsafe Bitmap convert2Grey(Bitmap source) {
            // Any other pixel format is returned as an unconverted copy.
            if (source.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb) {
                return new Bitmap((System.Drawing.Bitmap)source);
            }

            // The palette is filled and then assigned back to bw, so each stored byte is used as a
            // gray index.
            Bitmap bw = new Bitmap(source.Width, source.Height, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            System.Drawing.Imaging.ColorPalette pal = bw.Palette;

            // create 8-bit gray palette
            for (int i = 0; i < 256; i++) {
                // Index i maps to gray (i,i,i), so a pixel byte equals its brightness.
                pal.Entries[i] = Color.FromArgb(255, i, i, i);
            }

            bw.Palette = pal;

            // create a while rectangle to look for in the source image
            Rectangle _rect = new Rectangle(0, 0, source.Width, source.Height);

            // lock source bitmap in memory
            System.Drawing.Imaging.BitmapData sd = source.LockBits(_rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, source.PixelFormat);

            // lock destination bitmap in memory
            System.Drawing.Imaging.BitmapData bd = bw.LockBits(_rect, System.Drawing.Imaging.ImageLockMode.WriteOnly, bw.PixelFormat);

            // get pointer to first source byte
            byte* pSource = (byte*)sd.Scan0.ToPointer();

            // get pointer to first dest byte
            byte* pDest = (byte*)bd.Scan0.ToPointer();

            // walk rows from top to bottom
            for (int row = 0; row < bw.Height; row++) {
                // walk columns from left to right
                for (int col = 0; col < bw.Width; col++) {
                    // get pointer to active byte: add current row
                    // plus 3 * current column for RGB components
                    byte* pActive = (pSource + (row * sd.Stride) + (3 * col));

                    // get pointer to destination byte
                    byte* pTarget = (pDest + (row * bd.Stride) + (col));

                    // get current active RGB component values
                    byte Blue = pActive[0];
                    // 24bpp pixels are stored blue, green, red, so byte 0 is blue; rows are
                    // addressed through Stride because a row can be padded past 3 × width bytes.
                    byte Green = pActive[1];
                    // Luma weights 0.299/0.587/0.114: (R,G,B)=(200,100,50) gives 59.8+58.7+5.7 =
                    // 124.2, stored as index 124.
                    byte Red = pActive[2];

                    // calculate 8-bit color and deposit it in the proper pixel
                    *pTarget = (byte)(0.299 * Red + 0.587 * Green + 0.114 * Blue);
                }
            }
            // unlock bitmap memory areas
            source.UnlockBits(sd);
            // Both locks are released before the bitmap is returned and used for drawing.
            bw.UnlockBits(bd);

            return bw;
        }
        #endregion

        #region private Attributes
        /// <summary>
        /// Grayscale, flipped image being calibrated; it stays null if the constructor failed, and
        /// each paint and zoom path checks it.
        /// </summary>
        private Bitmap rawDataImage = null;
        /// <summary>
        /// Image-to-screen magnification; 1 draws one image pixel per screen pixel.
        /// </summary>
        private float zoom = 1f;
        /// <summary>
        /// Pixel lengths of the clicked x-axis segment and of the y distance perpendicular to it,
        /// measured in image pixels.
        /// </summary>
        private float unitLengthX;
        private float unitLengthY;
        private float scaleX = 1f;
        private float scaleY = 1f;
        private float coordAngle = 0f;
        /// <summary>
        /// Zoom limits are checked before each step, so zoom can end one step past them; e.g. 1500
        /// × 1.5 = 2250.
        /// </summary>
        private const float minZoom = 0.02f;
        private const float maxZoom = 2000f;
        private const float zoomFactor = 1.5f;
        private const float stdPenWidth = 1.8f;
        /// <summary>
        /// Units offered by FactorDlg; the factor 0.1 turns an entry in mm into cm, the unit shown
        /// in the tooltip.
        /// </summary>
        private string[] lengthUnits = { "mm", "cm"};
        private float[] lengthFactors = { 0.1f, 1.0f };
        /// <summary>
        /// Starts at noCoordSys (value 0), so clicks do nothing until the set-coordinates button is
        /// pressed.
        /// </summary>
        private drawingState curState;
        /// <summary>
        /// Origin and lastPoint are image-pixel coordinates from BacktrackMouse, so they stay valid
        /// when zoom or scrolling change.
        /// </summary>
        private Point origin = new Point();
        private Point lastPoint = new Point();
        /// <summary>
        /// actualPaintOffset centres the zoomed image and may be negative; paintOffset is the same
        /// value clamped to 0 and is used for drawing.
        /// </summary>
        private Point paintOffset = new Point();
        private Point actualPaintOffset = new Point();
        /// <summary>
        /// Recomputes centring and scroll extent after zoom or size changes; e.g. an 800x600 panel
        /// with a 400x300 image at zoom 1 gives offset (200,150) and AutoScrollMinSize (600,450).
        /// </summary>
        private void updatePaintParams()
        {
            if (null != rawDataImage)
            {
                /* Update parameters. */
                actualPaintOffset.X = (int)(panelDraw.Width / 2 - zoom * rawDataImage.Width / 2);
                actualPaintOffset.Y = (int)(panelDraw.Height / 2 - zoom * rawDataImage.Height / 2);
                paintOffset.X = Math.Max(0, actualPaintOffset.X);
                paintOffset.Y = Math.Max(0, actualPaintOffset.Y);

                /* Update AutoScroll attributes. */
                Size oldAutoScroll = panelDraw.AutoScrollMinSize;
                // AutoScrollPosition is reported as negative when scrolled, so it is negated to
                // work with positive distances.
                Point curScrollPos = panelDraw.AutoScrollPosition;
                curScrollPos.X *= -1;
                curScrollPos.Y *= -1;
                // At zoom 4 the same image gives actualPaintOffset (-400,-300), paintOffset (0,0)
                // and a minimum size of (1600,1200).
                panelDraw.AutoScrollMinSize = new Size((int)(rawDataImage.Width * zoom + Math.Abs(paintOffset.X)), (int)(rawDataImage.Height * zoom + Math.Abs(paintOffset.Y)));
                Size newAutoScroll = panelDraw.AutoScrollMinSize;

                // If the content was already scrollable, the relative scroll position is kept;
                // e.g. old width 1600, panel 800, position 400 is halfway, so a new width 2400
                // scrolls to 0.5 × 1600 = 800.
                if ((oldAutoScroll.Width > panelDraw.Width) || (oldAutoScroll.Height > panelDraw.Height))
                {
                    if (actualPaintOffset.X < 0)
                    {
                        curScrollPos.X = (int)(curScrollPos.X / (double)(oldAutoScroll.Width - panelDraw.Width) * (newAutoScroll.Width - panelDraw.Width));
                    }
                    if (actualPaintOffset.Y < 0)
                    {
                        curScrollPos.Y = (int)(curScrollPos.Y / (double)(oldAutoScroll.Height - panelDraw.Height) * (newAutoScroll.Height - panelDraw.Height));
                    }
                }
                else
                {
                    // Otherwise the view starts centred in the new scroll range.
                    curScrollPos.X = (newAutoScroll.Width - panelDraw.Width) / 2;
                    curScrollPos.Y = (newAutoScroll.Height - panelDraw.Height) / 2;
                }

                panelDraw.AutoScrollPosition = curScrollPos;
            } // if
            else
            {
                actualPaintOffset.X = 0;
                actualPaintOffset.Y = 0;
                paintOffset.X = 0;
                paintOffset.Y = 0;
                panelDraw.AutoScrollMinSize = new Size(0, 0);
            }
        }
        /// <summary>
        /// Fits the whole image into panelDraw using the smaller of the two panel/image ratios;
        /// e.g. an 800x600 panel and a 1600x600 image give ratios 0.5 and 1.0, so zoom 0.5.
        /// </summary>
        private void BestFit()
        {
            try
            {
                if (null != rawDataImage)
                {
                    /* Vertical.*/
                    float ratioVert = (float)panelDraw.Width / (float)rawDataImage.Width;
                    float ratioHor = (float)panelDraw.Height / (float)rawDataImage.Height;
                    float newZoomLevel = Math.Min(ratioHor, ratioVert);
                    /* Zoom if not too big. */
                    if (newZoomLevel / zoomFactor < maxZoom && newZoomLevel * zoomFactor > minZoom)
                    {
                        zoom = newZoomLevel;

                        updatePaintParams();
                        panelDraw.Invalidate();
                    } // if
                } // if
            }
            catch (Exception)
            {
            } // catch
        } // BestFit()
        #endregion

        #region private-Methoden
        /// <summary>
        /// Matrix calls prepend, so a point is scaled first and then shifted; e.g. zoom 2,
        /// paintOffset (100,0) and scroll (-50,0) map image pixel (10,10) to panel (70,20).
        /// </summary>
        private Matrix givePanelDrawMatrix(bool zoomed)
        {
            Matrix ret = new Matrix();

            ret.Translate(paintOffset.X, paintOffset.Y); //scrollposition
            ret.Translate(panelDraw.AutoScrollPosition.X, panelDraw.AutoScrollPosition.Y);
            if (zoomed)
            {
                ret.Scale(zoom, zoom);
            }

            return ret;
        }

        /// <summary>
        /// Draws the image and the guide lines for curState in image-pixel coordinates; any
        /// exception abandons the frame silently.
        /// </summary>
        private void panelDraw_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (null != rawDataImage)
                {
                    // Skips drawing and shows a text message when the zoomed size exceeds half of
                    // Int32.MaxValue.
                    if (zoom * rawDataImage.Width <= Int32.MaxValue / 2 && zoom * rawDataImage.Height <= Int32.MaxValue / 2)
                    {

                        /* Let the zoom be honored. */
                        Matrix panelDrawMatrix = givePanelDrawMatrix(true);

                        e.Graphics.Transform = panelDrawMatrix;
                        e.Graphics.DrawImageUnscaled(rawDataImage, 0, 0);

                        /* Draw current state. */
                        Pen pen = new Pen(Color.DodgerBlue);
                        System.Drawing.Drawing2D.GraphicsState curTransform = null;
                        // The transform is cloned so the origin shift and rotation applied in the
                        // switch leave panelDrawMatrix unchanged.
                        Matrix tmpMat = panelDrawMatrix.Clone();

                        switch (curState)
                        {
                            case drawingState.waitForCoordSys:
                                // Crosshair across the whole image at the pointer while the origin
                                // is being chosen.
                                e.Graphics.DrawLine(pen, 0, lastPoint.Y, rawDataImage.Width, lastPoint.Y);
                                e.Graphics.DrawLine(pen, lastPoint.X, 0, lastPoint.X, rawDataImage.Height);
                                break;

                            case drawingState.onlyOrigin:
                                // Rubber-band line from the origin to the pointer while the x-axis
                                // end is being chosen.
                                e.Graphics.DrawLine(pen, origin, lastPoint);
                                break;

                            case drawingState.onlyXCoord:
                                // Distance of the pointer from the x axis, |dx·sin θ + dy·cos θ|;
                                // with θ = 0 it is just |dy|.
                                float projLength = (float)Math.Abs((lastPoint.X - origin.X) * Math.Sin(coordAngle) + (lastPoint.Y - origin.Y) * Math.Cos(coordAngle));

                                curTransform = e.Graphics.Save();
                                tmpMat.Translate(origin.X, origin.Y);
                                // Radians to degrees with the sign flipped, matching the rotation
                                // in giveCoordSysMatrix.
                                tmpMat.Rotate((float)(coordAngle / Math.PI * -180));
                                e.Graphics.Transform = tmpMat;
                                e.Graphics.DrawLine(pen, -1f * rawDataImage.Width / 2f, 0f, rawDataImage.Width / 2f, 0f);
                                // The projected distance is drawn along the rotated negative y
                                // direction, so the preview stays on one side whichever side the
                                // pointer is on.
                                e.Graphics.DrawLine(pen, 0, 0, 0, -1 * projLength);
                                e.Graphics.Restore(curTransform);
                                break;

                            case drawingState.coordsDone:
                                curTransform = e.Graphics.Save();
                                tmpMat.Translate(origin.X, origin.Y);
                                tmpMat.Rotate((float)(coordAngle / Math.PI * -180));
                                e.Graphics.Transform = tmpMat;
                                // Both finished axes are drawn through the origin, each as long as
                                // the image's matching dimension.
                                e.Graphics.DrawLine(pen, -1f * rawDataImage.Width / 2f, 0f, rawDataImage.Width / 2f, 0f);
                                e.Graphics.DrawLine(pen, 0f, -1f * rawDataImage.Height / 2f, 0f, rawDataImage.Height / 2f);
                                e.Graphics.Restore(curTransform);
                                break;
                        }

                        pen.Dispose();
                    }
                    else
                    {
                        Font zoomTooBig = new Font("Times New Roman", 18);
                        e.Graphics.DrawString(Properties.Text_MINEA_Main.ScaleFactorForm_DrawMsg_Zoom_zu_gross, zoomTooBig, Brushes.Black, 10, 10);
                        zoomTooBig.Dispose();
                    } // else
                } // if
            } // try
            catch
            {
            } // catch
        }

        /// <summary>
        /// Maps a panel mouse position to integer image pixels by inverting the panel matrix; in
        /// the earlier example panel (70,20) returns to (10,10).
        /// </summary>
        private Point BacktrackMouse(MouseEventArgs e)
        {
            Matrix panelDrawMatrix = givePanelDrawMatrix(true);
            panelDrawMatrix.Invert();
            Point[] pointPtr = new Point[] { new Point(e.X, e.Y) };
            panelDrawMatrix.TransformPoints(pointPtr);
            return pointPtr[0];
        } // BacktrackMouse()

        /// <summary>
        /// Opposite of BacktrackMouse: maps image pixels to panel pixels.
        /// </summary>
        private Point CoordsToPanel(System.Drawing.Point p)
        {
            Matrix panelDrawMatrix = givePanelDrawMatrix(true);
            Point[] pointPtr = new Point[] { new Point(p.X, p.Y) };
            panelDrawMatrix.TransformPoints(pointPtr);
            return pointPtr[0];
        } // CoordsToPanel()

        /// <summary>
        /// Builds the centimetre-to-image-pixel transform; like all Matrix calls here the
        /// operations are prepended, so scale applies first, then rotation, then the shift to the
        /// origin.
        /// </summary>
        private Matrix giveCoordSysMatrix()
        {
            /* Transform coords using homogenous transformation matrices, combined in one. */
            Matrix M = new Matrix();

            M.Translate(origin.X, origin.Y);
            M.Rotate((float)(coordAngle / Math.PI * -180));
            // Dividing by the centimetres-per-pixel scale turns centimetres into pixels, and the
            // negative y factor makes y point up on the screen.
            M.Scale(1 / scaleX, -1 / scaleY); // mirroring on y-axis

            return M;
        } // giveCoordSysMatrix()

        /// <summary>
        /// Image pixels to centimetres; e.g. origin (100,200), angle 0 and both scales 0.05 map
        /// pixel (140,180) to (2, 1).
        /// </summary>
        private PointF posToCoordSys(Point p)
        {
            Matrix M = giveCoordSysMatrix();
            M.Invert();
            PointF[] pointPtr = new PointF[] { new PointF(p.X, p.Y) };
            M.TransformPoints(pointPtr);
            return pointPtr[0];
        } // posToCoordSys()

        /// <summary>
        /// Centimetres to image pixels, rounded to the nearest pixel.
        /// </summary>
        private Point coordSysToPos(PointF p)
        {
            Matrix M = giveCoordSysMatrix();
            PointF[] pointPtr = new PointF[] { new PointF(p.X, p.Y) };
            M.TransformPoints(pointPtr);
            return Point.Round(pointPtr[0]);
        } // coordSysToPos()
        #endregion


        /// <summary>
        /// InitializeComponent must run first because BestFit and updatePaintParams use panelDraw;
        /// a conversion failure is swallowed and leaves rawDataImage null.
        /// </summary>
        public ScaleFactorForm(Bitmap bmp)
        {
            #region generated code            
            InitializeComponent();
            Global.SetScale(this);
            #endregion

            try
            {
                rawDataImage = convert2Grey(bmp);
                // Rotating 180° and then mirroring in X amounts to a vertical flip.
                rawDataImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                BestFit();
            } // try
            catch (Exception)
            {
            } // catch
        } // ScaleFactorForm()

        /// <summary>
        /// Re-fits the image only once resizing ends, not at each intermediate size.
        /// </summary>
        private void ScaleFactorForm_ResizeEnd(object sender, EventArgs e)
        {
            BestFit();
        }

        #region private-Methoden
        /// <summary>
        /// Restarts calibration from the origin step; earlier scales stay until overwritten.
        /// </summary>
        private void simpleButtonSetCoords_Click(object sender, EventArgs e)
        {
            curState = drawingState.waitForCoordSys;
            labelControlStatus.Text = Properties.Text_MINEA_Main.ScaleFactorForm_Status_Ursprung_waehlen;
        } // simpleButtonSetCoords_Click

        private void simpleButtonZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // At most one step is applied per click, and the view is recentred and redrawn.
                if (zoom < maxZoom)
                {
                    zoom *= zoomFactor;
                } // if

                updatePaintParams();
                panelDraw.Invalidate();
            } // try
            catch (Exception)
            {
            } // catch
        } // simpleButtonZoomIn_Click

        private void simpleButtonZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as zoom-in, dividing by zoomFactor down to the lower limit.
                if (zoom > minZoom)
                {
                    zoom /= zoomFactor;
                } // if

                updatePaintParams();
                panelDraw.Invalidate();
            } // try
            catch (Exception)
            {
            } // catch
        } // simpleButtonZoomOut_Click

        private void simpleButtonResetZoom_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns to one screen pixel per image pixel; the view is recentred because
                // updatePaintParams runs.
                zoom = 1;

                updatePaintParams();
                panelDraw.Invalidate();
            } // try
            catch (Exception)
            {
            } // catch
        } // simpleButtonResetZoom_Click

        /// <summary>
        /// Ticking the box while the y length is awaited finishes calibration with equal scales;
        /// unticking changes nothing.
        /// </summary>
        private void checkEditAxisLock_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditAxisLock.Checked && drawingState.onlyXCoord == curState)
            {
                scaleY = scaleX;

                curState = drawingState.coordsDone;
                labelControlStatus.Text = Properties.Text_MINEA_Main.ScaleFactorForm_Status_Faktor_festgelegt;
            }
        }

        /// <summary>
        /// Advances calibration one step per click; cancelling the dialog or giving a zero length
        /// or factor returns early and keeps curState, so the user can click again.
        /// </summary>
        private void panelDraw_MouseClick(object sender, MouseEventArgs e)
        {
            FactorDlg curDlg = null;

            try
            {
                Point mousePos = BacktrackMouse(e);
                PointF coordVal = posToCoordSys(mousePos);
                coordVal.X = (float)Math.Round(coordVal.X, 3);
                coordVal.Y = (float)Math.Round(coordVal.Y, 3);

                float tmpScaleFactor = 1;

                switch (curState)
                {
                    case drawingState.waitForCoordSys:
                        /* Origin. */
                        origin = mousePos;
                        curState = drawingState.onlyOrigin;
                        labelControlStatus.Text = Properties.Text_MINEA_Main.ScaleFactorForm_Status_Laenge_x_Achse;
                        break;

                    case drawingState.onlyOrigin:
                        bool sss = (System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control;
                        if (sss)
                        {
                            // Ctrl held: the x-axis keeps the y position of the origin
                            mousePos = new Point(mousePos.X, origin.Y);
                        }

                        // Euclidean pixel length of the x segment; e.g. origin (0,0) and click
                        // (30,40) give 50.
                        unitLengthX = (float)Math.Sqrt(Math.Pow(mousePos.X - origin.X, 2) + Math.Pow(mousePos.Y - origin.Y, 2));
                        if (0 == unitLengthX)
                        {
                            return;
                        }
                        tmpScaleFactor = 1.0F;

                        curDlg = new FactorDlg(lengthUnits);

                        labelControlStatus.Text = Properties.Text_MINEA_Main.ScaleFactorForm_Status_Welche_Laenge;
                        // The dialog asks for the real length of the clicked segment; on cancel it
                        // is disposed and the step is abandoned.
                        if (DialogResult.OK == curDlg.ShowDialog())
                        {
                            tmpScaleFactor = curDlg.Factor;
                            // Any unit other than mm is used as entered, i.e. in cm.
                            if ("mm" == curDlg.Unit)
                            {
                                tmpScaleFactor *= lengthFactors[0];
                            }
                        } // if
                        else
                        {
                            curDlg.Dispose();
                            return;
                        } // else

                        curDlg.Dispose();
                        if (0 == tmpScaleFactor)
                        {
                            return;
                        }
                        // Centimetres per pixel; e.g. 10 mm → 1 cm over 50 pixels gives 0.02.
                        scaleX = tmpScaleFactor / unitLengthX;
                        // acos gives 0..π; it is negated when the click lies below the origin on
                        // screen, e.g. (30,40) gives acos(0.6) = 0.927, then -0.927.
                        coordAngle = (float)Math.Acos((mousePos.X - origin.X) / unitLengthX);
                        if (mousePos.Y - origin.Y > 0)
                        {
                            coordAngle *= -1.0F;
                        }

                        // With axis lock checked, scaleY takes scaleX and the y step is skipped.
                        if (checkEditAxisLock.Checked)
                        {
                            curState = drawingState.coordsDone;
                            scaleY = scaleX;
                            labelControlStatus.Text = Properties.Text_MINEA_Main.ScaleFactorForm_Status_Faktor_festgelegt;
                        }
                        else
                        {
                            curState = drawingState.onlyXCoord;
                            labelControlStatus.Text = Properties.Text_MINEA_Main.ScaleFactorForm_Status_Laenge_y_Achse;
                        }
                        break;

                    case drawingState.onlyXCoord:
                        tmpScaleFactor = 1.0f;

                        // Same perpendicular distance as the onlyXCoord preview; e.g. θ = 0 and a
                        // click 80 pixels above the origin gives 80.
                        unitLengthY = (float)Math.Abs((mousePos.X - origin.X) * Math.Sin(coordAngle) + (mousePos.Y - origin.Y) * Math.Cos(coordAngle));
                        if (0 == unitLengthY)
                        {
                            return;
                        }

                        curDlg = new FactorDlg(lengthUnits);

                        labelControlStatus.Text = Properties.Text_MINEA_Main.ScaleFactorForm_Status_Welche_Laenge;
                        if (DialogResult.OK == curDlg.ShowDialog())
                        {
                            tmpScaleFactor = curDlg.Factor;
                            if ("mm" == curDlg.Unit)
                            {
                                tmpScaleFactor *= lengthFactors[0];
                            }
                        } // if
                        else
                        {
                            curDlg.Dispose();
                            return;
                        } // else

                        curDlg.Dispose();
                        if (0 == tmpScaleFactor)
                        {
                            return;
                        }

                        // Y scale in centimetres per pixel, independent of scaleX.
                        scaleY = tmpScaleFactor / unitLengthY;

                        curState = drawingState.coordsDone;
                        panelDraw.Invalidate();
                        labelControlStatus.Text = Properties.Text_MINEA_Main.ScaleFactorForm_Status_Faktor_festgelegt;
                        break;

                    // Clicks are ignored until the set-coordinates button moves curState on.
                    case drawingState.noCoordSys:
                        break;
                } // switch
            } // try
            catch
            {
                // An exception ends the click silently after disposing the dialog if one was
                // created.
                if (null != curDlg)
                {
                    curDlg.Dispose();
                } // if
            } // catch
        } // panelDraw_MouseClick

        /// <summary>
        /// Tracks the pointer in image pixels for the paint previews and, once calibrated, shows
        /// its position in centimetres.
        /// </summary>
        private void panelDraw_MouseMove(object sender, MouseEventArgs e)
        {
            /* Update state. */
            lastPoint = BacktrackMouse(e);

            if (drawingState.onlyOrigin == curState)
            {
                bool sss = (System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control;

                if (sss)
                {
                    // same as on mouse click positioning of x-Axis if y is wished be kept static
                    lastPoint = new Point(lastPoint.X, origin.Y);
                }

            }

            // Redraws on every move so the crosshair, rubber band and projection follow the
            // pointer.
            panelDraw.Invalidate();

            /* Show tooltip if all is done. */
            if (drawingState.coordsDone == curState)
            {
                // The tooltip shows both coordinates in cm with three decimals, e.g. "2.000 cm;
                // 1.000 cm".
                System.Drawing.PointF tmpPnt = posToCoordSys(lastPoint);
                DevExpress.Utils.ToolTipControllerShowEventArgs showArgs = toolTipController.CreateShowArgs();
                showArgs.Rounded = false;
                showArgs.ShowBeak = false;
                showArgs.ToolTip = String.Format("{0:f3} cm; {1:f3} cm", tmpPnt.X, tmpPnt.Y);
                showArgs.Show = true;
                showArgs.AutoHide = true;
                showArgs.ToolTipLocation = DevExpress.Utils.ToolTipLocation.RightCenter;

                toolTipController.ShowHint(showArgs);
            }
        } // panelDraw_MouseMove

        /// <summary>
        /// Hides the coordinate tooltip as soon as the pointer leaves the panel.
        /// </summary>
        private void panelDraw_MouseLeave(object sender, EventArgs e)
        {
            /* Hide tooltip. */
            toolTipController.HideHint();
        } // panelDraw_MouseLeave

        #endregion

        #region generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleFactorForm));
            this.simpleButtonSetCoords = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonZoomIn = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonZoomOut = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonResetZoom = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.panelDraw = new DevExpress.XtraEditors.PanelControl();
            this.checkEditAxisLock = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelDraw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAxisLock.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonSetCoords
            // 
            resources.ApplyResources(this.simpleButtonSetCoords, "simpleButtonSetCoords");
            this.simpleButtonSetCoords.Name = "simpleButtonSetCoords";
            this.simpleButtonSetCoords.Click += new System.EventHandler(this.simpleButtonSetCoords_Click);
            // 
            // simpleButtonZoomIn
            // 
            resources.ApplyResources(this.simpleButtonZoomIn, "simpleButtonZoomIn");
            this.simpleButtonZoomIn.Name = "simpleButtonZoomIn";
            this.simpleButtonZoomIn.Click += new System.EventHandler(this.simpleButtonZoomIn_Click);
            // 
            // simpleButtonZoomOut
            // 
            resources.ApplyResources(this.simpleButtonZoomOut, "simpleButtonZoomOut");
            this.simpleButtonZoomOut.Name = "simpleButtonZoomOut";
            this.simpleButtonZoomOut.Click += new System.EventHandler(this.simpleButtonZoomOut_Click);
            // 
            // simpleButtonResetZoom
            // 
            resources.ApplyResources(this.simpleButtonResetZoom, "simpleButtonResetZoom");
            this.simpleButtonResetZoom.Name = "simpleButtonResetZoom";
            this.simpleButtonResetZoom.Click += new System.EventHandler(this.simpleButtonResetZoom_Click);
            // 
            // labelControlStatus
            // 
            resources.ApplyResources(this.labelControlStatus, "labelControlStatus");
            this.labelControlStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlStatus.Appearance.Font")));
            this.labelControlStatus.Name = "labelControlStatus";
            // 
            // panelDraw
            // 
            resources.ApplyResources(this.panelDraw, "panelDraw");
            this.panelDraw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
            this.panelDraw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseClick);
            this.panelDraw.MouseLeave += new System.EventHandler(this.panelDraw_MouseLeave);
            this.panelDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDraw_MouseMove);
            // 
            // checkEditAxisLock
            // 
            resources.ApplyResources(this.checkEditAxisLock, "checkEditAxisLock");
            this.checkEditAxisLock.Name = "checkEditAxisLock";
            this.checkEditAxisLock.Properties.Caption = resources.GetString("checkEditAxisLock.Properties.Caption");
            this.checkEditAxisLock.CheckedChanged += new System.EventHandler(this.checkEditAxisLock_CheckedChanged);
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Name = "simpleButtonOK";
            // 
            // ScaleFactorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.checkEditAxisLock);
            this.Controls.Add(this.panelDraw);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.simpleButtonResetZoom);
            this.Controls.Add(this.simpleButtonZoomOut);
            this.Controls.Add(this.simpleButtonZoomIn);
            this.Controls.Add(this.simpleButtonSetCoords);
            this.DoubleBuffered = true;
            this.Name = "ScaleFactorForm";
            this.ResizeEnd += new System.EventHandler(this.ScaleFactorForm_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.panelDraw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAxisLock.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
