using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// Background layer of a floor read from a plain text DXF file: the LINE and LWPOLYLINE
    /// entities of the ENTITIES section, in the drawing's unit.
    /// </summary>
    public class DXFBackLayer : BackgroundLayer
    {
        string fileName;
        /// <summary>start and end point of each line, in drawing coordinates</summary>
        List<PointF[]> lines = new List<PointF[]>();
        RectangleF bounds = RectangleF.Empty;

        public DXFBackLayer(string fileName)
        {
            this.fileName = fileName;
        }

        public DXFBackLayer(DXFBackLayer orig) : base(orig)
        {
            fileName = orig.fileName;
            lines = orig.lines;     // never changed after Init, so copies share it
            bounds = orig.bounds;
        }

        public override RectangleF Bounds
        {
            get { return bounds; }
        }

        /// <summary>
        /// reads the file; false if it can't be read or holds no line
        /// </summary>
        public override bool Init(int floorNr, Floor floor)
        {
            base.Init(floorNr, floor);
            try
            {
                string[] t = File.ReadAllLines(fileName);
                List<PointF[]> read = new List<PointF[]>();
                List<PointF> pts = new List<PointF>();
                string section = "", entity = "";
                bool closed = false;
                // group code and value, line by line
                for (int i = 0; i + 1 < t.Length; i += 2)
                {
                    int code = int.Parse(t[i], CultureInfo.InvariantCulture);
                    string val = t[i + 1].Trim();
                    if (code == 0)
                    {
                        // the entity before ends: a LINE has 2 points, a polyline n (closed: back to the first)
                        if (entity == "LINE" || entity == "LWPOLYLINE")
                            for (int k = 1; k < pts.Count + (closed ? 1 : 0); k++)
                                read.Add(new PointF[] { pts[k - 1], pts[k % pts.Count] });
                        entity = section == "ENTITIES" || val == "SECTION" ? val : "";
                        pts.Clear();
                        closed = false;
                    }
                    else if (code == 2 && entity == "SECTION")
                        section = val;
                    else if (entity != "LINE" && entity != "LWPOLYLINE")
                        continue;
                    else if (code == 10 || code == 11)
                        pts.Add(new PointF(float.Parse(val, CultureInfo.InvariantCulture), 0f));
                    else if (code == 20 || code == 21)
                        pts[pts.Count - 1] = new PointF(pts[pts.Count - 1].X, float.Parse(val, CultureInfo.InvariantCulture));
                    else if (code == 70)
                        closed = (int.Parse(val, CultureInfo.InvariantCulture) & 1) == 1;
                }
                if (read.Count == 0)
                    return false;
                float x1 = float.MaxValue, y1 = float.MaxValue, x2 = float.MinValue, y2 = float.MinValue;
                foreach (PointF[] l in read)
                    foreach (PointF p in l)
                    {
                        x1 = Math.Min(x1, p.X);
                        y1 = Math.Min(y1, p.Y);
                        x2 = Math.Max(x2, p.X);
                        y2 = Math.Max(y2, p.Y);
                    }
                lines = read;
                bounds = RectangleF.FromLTRB(x1, y1, x2, y2);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// drawing to panel: the same transform as MainForm.givePanelDrawMatrix, the paint offset
        /// holding the border
        /// </summary>
        Matrix panelMatrix()
        {
            Matrix m = new Matrix(1f, 0f, 0f, -1f, 0f, 0f);
            m.Translate(0f, -panelDraw_Size.Height);
            m.Scale(panelDraw_zoom, panelDraw_zoom);
            m.Translate(panelDraw_PaintOffset.X, panelDraw_PaintOffset.Y);
            return m;
        }

        public override void PaintLayer(Graphics g)
        {
            using (Matrix m = panelMatrix())
            using (Pen pen = new Pen(Color.Gray, 0f))
            {
                g.Transform = m;
                foreach (PointF[] l in lines)
                    g.DrawLine(pen, l[0], l[1]);
                g.ResetTransform();
            }
        }

        public override DialogResult ShowLayerOptions()
        {
            return XtraMessageBox.Show(string.Format(Text_MINEA_Main.DXFBackLayerOptions_InfoTxt_Format, fileName, lines.Count), Path.GetFileName(fileName), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// the nearest line end and/or centre whose place on the panel lies within radius (pixels)
        /// of mousePos; nearPoint is given in drawing coordinates
        /// </summary>
        public override bool CatchPoint(PointF mousePos, double radius, CatchType catchType, ref PointF nearPoint)
        {
            bool found = false;
            using (Matrix m = panelMatrix())
                foreach (PointF[] l in lines)
                {
                    List<PointF> c = new List<PointF>();
                    if ((catchType & CatchType.lineEnd) != 0)
                        c.AddRange(l);
                    if ((catchType & CatchType.lineCenter) != 0)
                        c.Add(new PointF((l[0].X + l[1].X) / 2f, (l[0].Y + l[1].Y) / 2f));
                    foreach (PointF p in c)
                    {
                        PointF[] s = { p };
                        m.TransformPoints(s);
                        double d = Math.Sqrt((s[0].X - mousePos.X) * (s[0].X - mousePos.X) + (s[0].Y - mousePos.Y) * (s[0].Y - mousePos.Y));
                        if (d <= radius)
                        {
                            radius = d;
                            nearPoint = p;
                            found = true;
                        }
                    }
                }
            return found;
        }
    }
}
