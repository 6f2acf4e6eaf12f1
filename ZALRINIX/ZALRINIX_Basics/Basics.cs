/*
 * Provides shared static state and helpers for the building model. It keeps counters of the
 * masonry and material types in use and derives colours from them, draws one floor's walls,
 * joists, supports, slab outline and labels with GDI+, traces wall load-area outlines from point
 * files, lists the material classes, and reads and writes the licensed masonry collection as XML.
 * The counter lists tie these parts together: updateUsedTypes and updateUsedJoistTypes add and
 * remove entries, and a type's position in those lists picks its colour in GetMaterialColor and
 * GetJoistMaterialColor, which drawFloor calls for every wall and joist. CalcWallLoadAreas turns
 * grid point files into closed outlines that drawLoadAreas fills. All members are static, and the
 * static constructor fills the material type list on first use of the class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
    public class Basics
    {
        #region Datenstrukturen

        /// <summary>
        /// Counts how often one masonry type is registered. Equality looks only at masonryType, so
        /// List.IndexOf finds the stored entry for a type from a new probe object whatever its
        /// count.
        /// </summary>
        public class MasonryCounter : IEquatable<MasonryCounter>
        {
            public int    masonryType;
            public int    count;
            
            /// <summary>
            /// A new counter starts at 1 because it stands for the first use of its type;
            /// updateUsedTypes appends it only when no entry for that type exists yet.
            /// </summary>
            public MasonryCounter(int mtype)
            {
                this.masonryType = mtype;
                this.count = 1;
            }

            /// <summary>
            /// count is ignored here so that a freshly built probe with count 1 matches the stored
            /// entry; the colour lookups and updateUsedTypes depend on this to find positions.
            /// </summary>
            public bool Equals(MasonryCounter other)
            {
                return (this.masonryType == other.masonryType);
            }
        }

        /// <summary>
        /// Same pattern as MasonryCounter, keyed on materialType; instances are kept in two
        /// separate lists, one for wall materials and one for joist materials.
        /// </summary>
        public class MaterialCounter : IEquatable<MaterialCounter>
        {
            public int  materialType;
            public int  count;

            public MaterialCounter(int matType)
            {
                this.materialType = matType;
                this.count = 1;
            }

            public bool Equals(MaterialCounter other)
            {
                return (this.materialType == other.materialType);
            }
        }

        #endregion // Datenstrukturen

        #region Globale Variablen

        /// <summary>
        /// Per-user folder under the roaming application data folder; the separator is a literal
        /// backslash, so the path is in Windows form.
        /// </summary>
        public static readonly string  UserPath             = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\MINEA";
        public static readonly string  licencedMasonryDB_File = "Produkte.xml";

        /// <summary>
        /// Static field initializers run in textual order, so extendedBuildingData is created
        /// before the next line reads its materialData; placed below that line it would still be
        /// null and type initialisation would throw.
        /// </summary>
        public static ExtendedBuildingData    extendedBuildingData = new ExtendedBuildingData();
        /// <summary>
        /// Taken from extendedBuildingData.materialData once, when the type is initialised; the
        /// GiveNext...Id methods use it when their std flag is false.
        /// </summary>
        public static MaterialCollections     matLists = extendedBuildingData.materialData;
        /// <summary>
        /// A second collection, chosen by the GiveNext...Id methods when std is true.
        /// </summary>
        public static MaterialCollections     matListsStd = new MaterialCollections();

        #endregion // Globale Variablen

        /// <summary>
        /// Runs after all static field initializers, so _availableMats is first set to null by its
        /// initializer and then filled by InitAvailableMats.
        /// </summary>
        static Basics()
        {
            InitAvailableMats();
        }

        #region Routinen

        /// <summary>
        /// Eight steps on the tracing grid used by searchNextPoint: up increases y, right increases
        /// x, down and left decrease them, and the diagonals combine two of these.
        /// </summary>
        private enum SearchDir
        {
            up,
            upright,
            right,
            downright,
            down,
            downleft,
            left,
            upleft
        };
        /// <summary>
        /// Low-nibble bits ask to add and high-nibble bits ask to remove. addDelMas (0x11) masks
        /// both masonry bits and addDelMat (0x22) both material bits; addBoth is 0x01|0x02 and
        /// delBoth 0x10|0x20.
        /// </summary>
        [Flags]
        public enum UpdateUsedTypesMode
        {
            addMas  = 0x01,
            addMat  = 0x02,
            addDelMas = 0x11,
            addDelMat = 0x22,
            addBoth = 0x03,
            delMas  = 0x10,
            delMat  = 0x20,
            delBoth = 0x30
        };

        /// <summary>
        /// Length of the colour cycle: the lookups take a position modulo this value, so every
        /// colors array passed in needs at least this many entries.
        /// </summary>
        public const int   NumberOfColors    = 10;
        /// <summary>
        /// Ten default colours, one for each slot of the cycle.
        /// </summary>
        public static readonly Color[]  StandardWallColors = { Color.FromArgb(0, 192, 0),     Color.FromArgb(0, 0, 255),   Color.FromArgb(0, 192, 255), Color.FromArgb(0, 192, 192), Color.FromArgb(192, 192, 0),
                                                      Color.FromArgb(0, 128, 255),   Color.FromArgb(0, 0, 192),   Color.FromArgb(0, 128, 0), Color.FromArgb(0, 0, 128),   Color.FromArgb(0, 128, 128)};

        /// <summary>
        /// Brown at alpha 30 of 255 draws every element of a floor shown with extraFloor faintly
        /// and in a single colour.
        /// </summary>
        private static Color    xtraFloorColor = Color.Brown;
        private static int      xtraFloorTransp = 30;

        /// <summary>
        /// Registry of masonry types in use, with reference counts, maintained by updateUsedTypes.
        /// </summary>
        public static List<MasonryCounter>    usedMasonryTypes  = new List<MasonryCounter>();
        /// <summary>
        /// Order matters: an entry's position is its colour slot, so removing an entry shifts the
        /// colour of every entry after it.
        /// </summary>
        public static List<MaterialCounter>   usedMaterialTypes = new List<MaterialCounter>();
        /// <summary>
        /// Kept apart from usedMaterialTypes so joist colours are numbered among joist materials
        /// only.
        /// </summary>
        public static List<MaterialCounter>   usedJoistMaterialTypes = new List<MaterialCounter>();

        /// <summary>
        /// Finds the material's position in usedMaterialTypes and reads the packed ARGB int at that
        /// position modulo 10 from colors. Position 12 uses colors[2]. A type that is not
        /// registered gets dark gray.
        /// </summary>
        public static Color GetMaterialColor(int[] colors, int mtype)
        {
            MaterialCounter mc = new MaterialCounter(mtype);
            int    index = usedMaterialTypes.IndexOf(mc);
            if (-1 == index)
                return Color.DarkGray;

            return Color.FromArgb(colors[index % Basics.NumberOfColors]);
        }

        /// <summary>
        /// Same lookup against usedJoistMaterialTypes, so one type can sit in different slots for
        /// walls and joists.
        /// </summary>
        public static Color GetJoistMaterialColor(int[] colors, int mtype)
        {
            MaterialCounter mc = new MaterialCounter(mtype);
            int    index = usedJoistMaterialTypes.IndexOf(mc);
            if (-1 == index)
                return Color.DarkGray;

            return Color.FromArgb(colors[index % Basics.NumberOfColors]);
        }

        /// <summary>
        /// Uses the type number itself as the slot rather than a registry position: type 13 reads
        /// colors[3], and any negative type gives dark gray.
        /// </summary>
        public static Color GetSupportMaterialColor(int[] colors, int mtype)
        {
            if (0 > mtype)
                return Color.DarkGray;

            return Color.FromArgb(colors[mtype % Basics.NumberOfColors]);
        }

        /// <summary>
        /// Builds a colour from the base-5 digits of colNr. The lowest digit lowers blue, the next
        /// red and the third green, each by 64 per step from maxVal, clamped at 0. mod spreads a
        /// few colours over the 125 digit combinations: up to 12 colours step by 8, up to 25 by 4,
        /// up to 50 by 2, and more by 1.
        /// </summary>
        public static Color CalcColor(int colorNr, int maxColors, bool darkPreferred)
        {
            int    mod = 1;
            if (maxColors <= 50)
            { if (maxColors <= 25)
              { if (maxColors <= 12)
                  mod = 8;
                else
                  mod = 4;
              }
              else
                  mod = 2;
            }
            int    maxVal = 255;
            if (darkPreferred)
                maxVal = 192;
            // Example: colorNr 2 with maxColors 10 gives mod 8 and colNr 17, digits 2, 3, 0, so
            // blue 255-128=127, red 255-192=63 and green 255; with darkPreferred (maxVal 192) that
            // is blue 64, red 0, green 192. With the +1, colour 0 gets colNr 1 and is not pure
            // white.
            int    colNr = mod * colorNr + 1;
            int    blue  = Math.Max(maxVal - colNr % 5 * 64, 0);
            int    red   = Math.Max(maxVal - (( colNr / 5 ) % 5) * 64, 0);
            int    green = Math.Max(maxVal - (( colNr / 25 ) % 5) * 64, 0);
            return  Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Draws a small axis cross at the current origin: 35-unit arrows along +x and +y with
        /// heads 7 units long, then the letters x and y. Any exception is caught and ignored, so a
        /// failure can leave the cross partly drawn without notice.
        /// </summary>
        public static void drawCoords(Graphics g)
        {
            try
            { Font    xyFont = new Font("Arial", 11F);
              g.DrawLine(Pens.Black, 0F, 0F, 35F, 0F);
              g.DrawLine(Pens.Black, 35F, 0F, 28F, -3F);
              g.DrawLine(Pens.Black, 35F, 0F, 28F, 3F);

              g.DrawLine(Pens.Black, 0F, 0F, 0F, 35F);
              g.DrawLine(Pens.Black, 0F, 35F, -3F, 28F);
              g.DrawLine(Pens.Black, 0F, 35F, 3F, 28F);
              // Saved so the two label transforms below can replace g.Transform and Restore can
              // bring back the caller's transform and state.
              GraphicsState   state = g.Save();
              // The -1 flips y for the letters only, so text is not mirrored under a caller
              // transform whose y points up; the offsets put x just past the x arrow tip and y
              // beyond the y arrow tip.
              Matrix    matrixTW_X = new Matrix(1F, 0F, 0F, -1F, 38F, xyFont.Height/2F);
              Matrix    matrixTW_Y = new Matrix(1F, 0F, 0F, -1F, -4F, 36F + xyFont.Height);
              Matrix    matrix_orig = g.Transform.Clone();
              Matrix    matrix = matrix_orig.Clone();
              // Matrix.Multiply prepends by default, so the label matrix acts in the caller's
              // coordinates before the caller's own transform is applied.
              matrix.Multiply(matrixTW_X);
              g.Transform = matrix;
              g.DrawString("x", xyFont, Brushes.Black, 0F, 0F, StringFormat.GenericTypographic);
              matrix = matrix_orig.Clone();
              matrix.Multiply(matrixTW_Y);
              g.Transform = matrix;
              g.DrawString("y", xyFont, Brushes.Black, 0F, 0F, StringFormat.GenericTypographic);
              g.Restore(state);
              xyFont.Dispose();
            }
            catch (Exception) { }
        }
        
        /// <summary>
        /// The shorter overloads fill every omitted selection and highlight list with an empty
        /// list, use floor 0 when no floor is given, and pass extraFloor as false unless they take
        /// it.
        /// </summary>
        public static void drawFloor(Graphics g, int[] colors, Building building)
        {
          drawFloor(g, colors, building, 0);
        }

        public static void drawFloor(Graphics g, int[] colors, Building building, int floorNr)
        {
          drawFloor(g, colors, building, new List<int>(), new List<int>(), floorNr);
        }

        /// <summary>
        /// Besides the full overload, this is the only one that can set extraFloor, which draws the
        /// floor faintly and without labels.
        /// </summary>
        public static void drawFloor(Graphics g, int[] colors, Building building, int floorNr, bool extraFloor)
        {
          drawFloor(g, colors, building, new List<int>(), new List<int>(), new List<int>(), new List<int>(), new List<int>(), new List<int>(), floorNr, extraFloor);
        }
         
        public static void drawFloor(Graphics g, int[] colors, Building building, List<int> selectedWallIds, List<int> selectedSupportIds, int floorNr)
        {
            drawFloor(g, colors, building, selectedWallIds, selectedSupportIds, new List<int>(), new List<int>(), new List<int>(), new List<int>(), floorNr, false);
        }

        public static void drawFloor(Graphics g, int[] colors, Building building, List<int> selectedWallIds, List<int> selectedSupportIds, List<int> selectedJoistIds, int floorNr)
        {
            drawFloor(g, colors, building, selectedWallIds, selectedSupportIds, new List<int>(), new List<int>(), selectedJoistIds, new List<int>(), floorNr, false);
        }

        /// <summary>
        /// Passes markedWallIds and concreteWallIds into the marked and concrete slots of the full
        /// overload; all selection lists stay empty.
        /// </summary>
        public static void drawFloor(Graphics g, int[] colors, Building building, List<int> markedWallIds, int floorNr, List<int> concreteWallIds)
        {
            drawFloor(g, colors, building, new List<int>(), new List<int>(), markedWallIds, concreteWallIds, new List<int>(), new List<int>(), floorNr, false);
        }
        
        /// <summary>
        /// Draws one floor in this order: walls, joists, supports, slab outline and openings, then
        /// labels, so later items paint over earlier ones. The id lists hold positions of elements
        /// in the floor's lists and are tested with IndexOf. Wall and joist colours come from the
        /// registry lookups, so types missing from the registries appear dark gray. Pens, brushes
        /// and the font are disposed here; the Graphics belongs to the caller.
        /// </summary>
        public static void drawFloor(Graphics g, int[] colors, Building building, List<int> selectedWallIds, List<int> selectedSupportIds, List<int> markedWallIds, List<int> concreteWallIds, List<int> selectedJoistIds,
                                     List<int> markedJoistIds, int floorNr, bool extraFloor)
        {
            // Half-transparent white, filled behind each label before its text is drawn.
            SolidBrush   sb = new SolidBrush(Color.FromArgb(128, Color.White));
            Font         font = new Font("Times New Roman", 20f);
            SizeF        siz = SizeF.Empty;
            PointF       orig = PointF.Empty;
            string       name = string.Empty;
            GraphicsState    gstat = null;
            Matrix       matrix_TW,
                         matrix_orig = g.Transform.Clone(),
                         matrix = null;

            Color        markedColor = Color.FromArgb(255, 0, 0);            // Farbe von markierten Wandbereichen
            Color        concreteColor = Color.FromArgb(213, 70, 202);
            Color        masjoistColor = Color.FromArgb(186, 139, 44);
            
            bool         isMarked = false,
                         isConcrete = false;
            Color        cc;

            foreach (MaterialCounter m in Basics.usedMaterialTypes)
            { Color     c = Basics.GetMaterialColor(colors, m.materialType);
              isMarked = (markedColor == c);
              isConcrete = (concreteColor == c);
            }
            // cc is the colour for marked walls and joists: red markedColor, or concreteColor when
            // the flags left by the loop above show a material colour equal to red.
            cc = isMarked ? (isConcrete ? masjoistColor : concreteColor) : markedColor;
                
            // Wände zeichnen
            foreach (Wall w in building.floors[floorNr].walls)
            {
                // Pen width is one tenth of the wall's Width.
                Color    bgcol = Basics.GetMaterialColor(colors, w.MaterialType);
                Pen      pen = new Pen(Color.Empty);
                pen.Width = w.Width / 10F;
                if (Color.Empty != bgcol)
                { pen.Color = bgcol;
                  // Overrides apply in order and the last match wins: marked uses cc, concrete
                  // black, selected the material colour at alpha 64, and extraFloor the faint
                  // brown over all others. A wall that is both marked and selected shows as
                  // selected.
                  if (markedWallIds.Contains(building.floors[floorNr].walls.IndexOf(w)))
                      pen.Color = cc;
                  if (concreteWallIds.Contains(building.floors[floorNr].walls.IndexOf(w)))
                      pen.Color = Color.Black;
                  if (selectedWallIds.Contains(building.floors[floorNr].walls.IndexOf(w)))
                        pen.Color = Color.FromArgb(64, bgcol);
                  if (extraFloor)
                      pen.Color = Color.FromArgb(xtraFloorTransp, xtraFloorColor);
                  // The straight line from (X1,Y1) to (X2,Y2) is drawn in every case; when
                  // extraPoints exist, start to first point, last point to end and each pair of
                  // neighbouring extra points are drawn as well, with the same pen.
                  g.DrawLine(pen, (float)w.X1, (float)w.Y1, (float)w.X2, (float)w.Y2);
                  if (w.extraPoints.Count > 0)
                  { var    pointStart = new PointF((float)w.X1, (float)w.Y1);
                    var    pointEnd = new PointF((float)w.X2, (float)w.Y2);
                    var    pointFirst = new PointF((float)w.extraPoints[0].X, (float)w.extraPoints[0].Y);
                    var    pointLast = new PointF((float)w.extraPoints[w.extraPoints.Count - 1].X, (float)w.extraPoints[w.extraPoints.Count - 1].Y);
                    g.DrawLine(pen, pointStart, pointFirst);
                    g.DrawLine(pen, pointLast, pointEnd);
                    for (int pNr = 0; pNr < w.extraPoints.Count-1; pNr++)
                    { var pStart = new PointF((float)w.extraPoints[pNr].X, (float)w.extraPoints[pNr].Y);
                      var pEnd   = new PointF((float)w.extraPoints[pNr+1].X, (float)w.extraPoints[pNr+1].Y);
                      g.DrawLine(pen, pStart, pEnd);
                    }
                  }
                }
                pen.Dispose();
            }
            
            // Decken zeichnen
            foreach (Joist j in building.floors[floorNr].joists)
            {
                Color    bgcol = Basics.GetJoistMaterialColor(colors, j.MaterialType);
                Pen      pen = new Pen(Color.Empty);
                // As for walls, width is one tenth of Width; the colour overrides follow the same
                // order, without the concrete case.
                pen.Width = j.Width / 10F;
                if (Color.Empty != bgcol)
                { Color   col = bgcol;
                  if (markedJoistIds.Contains(building.floors[floorNr].joists.IndexOf(j)))
                      col = cc;
                  if (selectedJoistIds.Contains(building.floors[floorNr].joists.IndexOf(j)))
                      col = Color.FromArgb(64, bgcol);
                  if (extraFloor)
                      col = Color.FromArgb(xtraFloorTransp, xtraFloorColor);

                  // The hatch direction separates screed joists (downward diagonal) from the
                  // others (upward diagonal), with black lines over the chosen colour.
                  if (!j.IsScreed)
                      pen.Brush = new HatchBrush(HatchStyle.WideUpwardDiagonal, Color.Black, col);
                  else
                      pen.Brush = new HatchBrush(HatchStyle.WideDownwardDiagonal, Color.Black, col);
                  g.DrawLine(pen, (float)j.X1, (float)j.Y1, (float)j.X2, (float)j.Y2);
                }
                pen.Dispose();
            }
            
            // Stützen zeichnen
            foreach (Support s in building.floors[floorNr].supports)
            {
                // Supports take their colour slot directly from the type number, not from a
                // registry.
                Color    bgcol = Basics.GetSupportMaterialColor(colors, s.MaterialType);
                SolidBrush   br = new SolidBrush(bgcol);
                if (Color.Empty != bgcol)
                { if (selectedSupportIds.Contains(building.floors[floorNr].supports.IndexOf(s)))
                      br.Color = Color.FromArgb(64, bgcol);
                  if (extraFloor)
                      br.Color = Color.FromArgb(xtraFloorTransp, xtraFloorColor);
                  // Drawn as a square centred on (X,Y) whose side is the square root of Area
                  // divided by 10; Area 40000 gives a side of 20.
                  float    size = 0F;
                  size = (float)Math.Sqrt(s.Area) / 10F;
                  g.FillRectangle(br, (float)s.X-(size/2F) , (float)s.Y-(size/2F), size, size);
                }
                br.Dispose();
            }
            
            
            //  Raumfläche
            Pen      pe = new Pen(Color.Black);
            pe.DashPattern = new float[] {6, 3};
            if (extraFloor)
            {
                pe.Color = Color.FromArgb(xtraFloorTransp, xtraFloorColor);
                pe.Width = 5F;
                pe.DashStyle = DashStyle.Solid;
            }

            // Needs at least two points. The array is one longer so that the first point can be
            // repeated at the end and DrawLines closes the outline.
            if (1 < building.floors[floorNr].slab.edgePolygon.Count)
            { PointF[]  pf = new PointF[building.floors[floorNr].slab.edgePolygon.Count + 1];
              building.floors[floorNr].slab.edgePolygon.CopyTo(pf);
              pf[pf.Length - 1] = building.floors[floorNr].slab.edgePolygon[0];
              g.DrawLines(pe, pf);
            }
            // Openings use a shorter dash of 2 on and 1 off and are closed the same way as the
            // slab outline.
            pe.DashPattern = new float[] { 2, 1 };
            foreach (List<PointF> lt in building.floors[floorNr].slab.openings)
            { if (1 < lt.Count)
              { PointF[]  pf = new PointF[lt.Count + 1];
                lt.CopyTo(pf);
                pf[pf.Length - 1] = lt[0];
                g.DrawLines(pe, pf);
              }
            }
            pe.Dispose();
            
            
            // Namensschrift
            if (!extraFloor)
            {
                // Wände
                foreach (Wall s in building.floors[floorNr].walls)
                { gstat = g.Save();
                  name = s.NameText;
                  siz = g.MeasureString(name, font);
                  // Centres the label on the wall's midpoint: the x offset subtracts half the
                  // measured width, and because the matrix flips y, adding half the height makes
                  // the text box run from half a height above the midpoint to half below.
                  matrix_TW = new Matrix(1F, 0F, 0F, -1F, (float)(s.X1 + (s.X2-s.X1) / 2.0) - siz.Width / 2.0F, (float)(s.Y1 + (s.Y2-s.Y1) / 2.0) + siz.Height / 2.0F);
                  matrix = matrix_orig.Clone();
                  matrix.Multiply(matrix_TW);
                  g.Transform = matrix;
                  // The background box is drawn in the flipped local system at its origin, sized
                  // to the measured text, so it lies exactly under the string.
                  g.FillRectangle(sb, orig.X, orig.Y, siz.Width, siz.Height);
                  g.DrawString(name, font, Brushes.Black, orig);
                  // Restore brings back the caller's transform after each label.
                  g.Restore(gstat);
                }
                // Decken
                foreach (Joist j in building.floors[floorNr].joists)
                { gstat = g.Save();
                  name = j.NameText;
                  siz = g.MeasureString(name, font);
                  matrix_TW = new Matrix(1F, 0F, 0F, -1F, (float)(j.X1 + (j.X2-j.X1) / 2.0) - siz.Width / 2.0F, (float)(j.Y1 + (j.Y2-j.Y1) / 2.0) + siz.Height / 2.0F);
                  matrix = matrix_orig.Clone();
                  matrix.Multiply(matrix_TW);
                  g.Transform = matrix;
                  g.FillRectangle(sb, orig.X, orig.Y, siz.Width, siz.Height);
                  g.DrawString(name, font, Brushes.Black, orig);
                  g.Restore(gstat);
                }
                // Stützen
                foreach (Support s in building.floors[floorNr].supports)
                { gstat = g.Save();
                  name = s.NameText;
                  siz = g.MeasureString(name, font);
                  // Support labels are not centred: the text box starts at the support's centre
                  // and extends to the right and towards smaller y.
                  matrix_TW = new Matrix(1F, 0F, 0F, -1F, (float)(s.X), (float)(s.Y));
                  matrix = matrix_orig.Clone();
                  matrix.Multiply(matrix_TW);
                  g.Transform = matrix;
                  g.FillRectangle(sb, orig.X, orig.Y, siz.Width, siz.Height);
                  g.DrawString(name, font, Brushes.Black, orig);
                  g.Restore(gstat); 
                }
            }
            font.Dispose();
            sb.Dispose();
        }


        // Suche nächsten Punkt auf dem Rand des Objekts
        private static void searchNextPoint(Boolean[,] cloud, int sizeX, int sizeY, ref int x, ref int y, ref SearchDir dir)
        {
            // Moves (x, y) along the border of the set cells of cloud, clockwise when y points up:
            // up along left sides, right along tops, down along right sides, left along bottoms,
            // with the diagonals for steps between rows and columns. Each call follows one
            // straight or diagonal run as far as it goes, leaves (x, y) on its last set cell and
            // sets dir for the next call. Indexes stay within 0..sizeX-1 and 0..sizeY-1. A call
            // may leave (x, y) unchanged and only turn dir.
            bool    isFirst = true;
            switch (dir)
            {
                // Going up: at column 0 there is no left neighbour, so the walk continues while
                // cells are set; elsewhere it also stops where the cell to the left is set,
                // meaning the border bends outward. The loop steps one cell past the run, so y is
                // moved back by one; if the first cell above is not set, y ends where it started.
                case (SearchDir.up):    if (0 == x)
                                            { while (++y < sizeY && (cloud[x, y])) ;
                                              y = y - 1;
                                              // At the top row the border can only continue to the
                                              // right; otherwise up-left is taken when that cell
                                              // is set, else up-right.
                                              if ((y + 1) < sizeY)
                                                  dir = SearchDir.upright;
                                              else
                                                  dir = SearchDir.right;
                                            }
                                            else
                                            { while (++y < sizeY && (!cloud[x - 1, y]) && (cloud[x, y])) ;
                                              y = y - 1;
                                              if ((y+1 < sizeY) && (cloud[x-1, y+1]))
                                                 dir = SearchDir.upleft;
                                              else
                                                 dir = SearchDir.upright;
                                            }
                                            break;
                // Going right along a top side, the cell above must stay empty; this is the up
                // case rotated, with the top row and right column as limits.
                case (SearchDir.right): if ((sizeY-1) == y)
                                            { while (++x < sizeX && (cloud[x, y])) ;
                                              x = x - 1;
                                              if ((x + 1) < sizeX)
                                                  dir = SearchDir.downright;
                                              else
                                                  dir = SearchDir.down;
                                            }
                                            else
                                            { while (++x < sizeX && (!cloud[x, y+1]) && (cloud[x, y])) ;
                                              x = x - 1;
                                              if ((x + 1 < sizeX) && (cloud[x+1, y+1]))
                                                 dir = SearchDir.upright;
                                              else
                                                 dir = SearchDir.downright;
                                            }
                                            break;
                // Going down along a right side, the cell to the right must stay empty; at the
                // bottom row the turn is to the left.
                case (SearchDir.down):  if ((sizeX-1) == x)
                                            { while (--y > -1 && (cloud[x, y])) ;
                                              y = y + 1;
                                              if ((y-1 > -1))
                                                  dir = SearchDir.downleft;
                                              else
                                                  dir = SearchDir.left;
                                            }
                                            else
                                            { while (--y > -1 && (!cloud[x+1, y]) && (cloud[x, y])) ;
                                              y = y + 1;
                                              if ((y-1 > -1) && (cloud[x+1, y-1]))
                                                 dir = SearchDir.downright;
                                              else
                                                 dir = SearchDir.downleft;
                                            }
                                            break;
                // Going left along a bottom side, the cell below must stay empty; at the left
                // column the turn is upward.
                case (SearchDir.left):  if (0 == y)
                                            { while (--x > -1 && (cloud[x, y])) ;
                                              x = x + 1;
                                              if ((x-1 > -1))
                                                  dir = SearchDir.upleft;
                                              else
                                                  dir = SearchDir.up;
                                            }
                                            else
                                            { while (--x > -1 && (!cloud[x, y-1]) && (cloud[x, y])) ;
                                              x = x + 1;
                                              if ((x-1 > -1) && (cloud[x-1, y-1]))
                                                 dir = SearchDir.downleft;
                                              else
                                                 dir = SearchDir.upleft;
                                            }
                                            break;
                // Up-right steps while the cell straight above is empty and the diagonal cell is
                // set; from the second step on, the up-left cell must also be empty. isFirst lets
                // the first step leave a cell whose up-left neighbour is set. The next direction
                // prefers up-left, then up, then right, and the grid edges force right or down.
                case (SearchDir.upright): while ((x + 1 < sizeX) && (y + 1 < sizeY) && (isFirst || (x <= 0) || (!cloud[x-1, y+1])) && (!cloud[x, y+1]) && (cloud[x+1, y+1]))
                                          { x = x + 1;
                                            y = y + 1;
                                            isFirst = false;
                                          }
                                          if ((y+1 < sizeY))
                                          { if ((x+1 < sizeX))
                                            { if ((x > 0) && (cloud[x-1, y+1]))
                                                  dir = SearchDir.upleft;
                                              else if ((cloud[x, y+1]))
                                                  dir = SearchDir.up;
                                              else
                                                  dir = SearchDir.right;
                                            }
                                            else
                                            { if ((cloud[x, y+1]))
                                                  dir = SearchDir.up;
                                              else
                                                  dir = SearchDir.down;
                                            }
                                          }
                                          else
                                          { if ((x+1 < sizeX))
                                                dir = SearchDir.right;
                                            else
                                                dir = SearchDir.down;
                                          }
                                          break;
                // Down-right steps while the cell to the right is empty and the cell below-right
                // is set; from the second step on, the up-right cell must be empty. The next
                // direction prefers up-right, then right, then down; at the right column it is
                // down, or left in the bottom corner.
                case (SearchDir.downright): while ((x + 1 < sizeX) && (y - 1 > -1) && (isFirst || (y >= sizeY-1) || (!cloud[x+1, y+1])) && (!cloud[x+1, y]) && (cloud[x+1, y-1]))
                                          { x = x + 1;
                                            y = y - 1;
                                            isFirst = false;
                                          }
                                          if ((x + 1 >= sizeX))
                                          { if ((y - 1 < 0))
                                                dir = SearchDir.left;
                                            else
                                                dir = SearchDir.down;
                                          }
                                          else
                                          { if ((y - 1 < 0))
                                            { if ((cloud[x + 1, y]))
                                                  dir = SearchDir.right;
                                              else
                                                  dir = SearchDir.left;
                                            }
                                            else
                                            { if ((y < sizeY-1) && cloud[x + 1, y + 1])
                                                  dir = SearchDir.upright;
                                              else if ((cloud[x + 1, y]))
                                                  dir = SearchDir.right;
                                              else
                                                  dir = SearchDir.down;
                                            }
                                          }
                                          break;
                // Down-left steps while the cell below is empty and the cell below-left is set;
                // from the second step on, the down-right cell must be empty. The next direction
                // prefers down-right, then down, then left; at the bottom row it is left, or up in
                // the corner, and at the left column down or up.
                case (SearchDir.downleft): while ((x - 1 > -1) && (y - 1 > -1) && (isFirst || (x >= sizeX-1) || (!cloud[x+1, y-1])) && (!cloud[x, y-1]) && (cloud[x-1, y-1]))
                                          { x = x - 1;
                                            y = y - 1;
                                            isFirst = false;
                                          }
                                          if ((y - 1 < 0))
                                          { if ((x - 1 < 0))
                                                dir = SearchDir.up;
                                            else
                                                dir = SearchDir.left;
                                          }
                                          else
                                          { if ((x - 1 < 0))
                                            { if ((cloud[x, y - 1]))
                                                  dir = SearchDir.down;
                                              else
                                                  dir = SearchDir.up;
                                            }
                                            else
                                            { if ((x < sizeX-1) && cloud[x + 1, y - 1])
                                                  dir = SearchDir.downright;
                                              else if ((cloud[x, y - 1]))
                                                  dir = SearchDir.down;
                                              else
                                                  dir = SearchDir.left;
                                            }
                                          }
                                          break;
                // Up-left steps while the cell to the left is empty and the cell above-left is
                // set; from the second step on, the down-left cell must be empty. The next
                // direction prefers down-left, then left, then up; at the left column it is up, or
                // right in the top corner, and at the top row left or right.
                case (SearchDir.upleft): while ((x - 1 > -1) && (y + 1 < sizeY) && (isFirst || (y <= 0) || (!cloud[x-1, y-1])) && (!cloud[x-1, y]) && (cloud[x-1, y+1]))
                                         { x = x - 1;
                                           y = y + 1;
                                           isFirst = false;
                                         }
                                         if ((x - 1 < 0))
                                         { if ((y + 1 >= sizeY))
                                               dir = SearchDir.right;
                                           else
                                               dir = SearchDir.up;
                                         }
                                         else
                                         { if ((y + 1 >= sizeY))
                                           { if ((cloud[x - 1, y]))
                                                 dir = SearchDir.left;
                                             else
                                                 dir = SearchDir.right;
                                           }
                                           else
                                           { if ((y > 0) && cloud[x - 1, y - 1])
                                                 dir = SearchDir.downleft;
                                             else if ((cloud[x - 1, y]))
                                                 dir = SearchDir.left;
                                             else
                                                 dir = SearchDir.up;
                                           }
                                         }
                                         break;
            }
        }

        /// <summary>
        /// Reads every file matching "masswall 1*.txt" in searchDir as a list of points and
        /// returns, per file, the closed border outlines of those points on a grid with cells
        /// elementSize wide. Files are handled in the order Directory.GetFiles returns them. A file
        /// with fewer than two points yields an empty outline list, so result positions follow file
        /// positions. Any exception, such as a missing folder or a malformed line, shows an error
        /// box and yields an empty result. The building only sets the initial list capacity.
        /// </summary>
        public static List< List< List<Point> > > CalcWallLoadAreas(Building b, string searchDir, int elementSize)
        {
        try
        {
            List<List<Point>>    points = new List<List<Point>>(b.floors[0].walls.Count);
            string[]     filesPoints = Directory.GetFiles(searchDir, "masswall 1*.txt");
            foreach (string file in filesPoints)
            {
                if (File.Exists(file))
                {
                    List<Point>    ptList = new List<Point>(); 
                    using (StreamReader sr = new StreamReader(file))
                    {
                        string    line;
                        while ( null != (line = sr.ReadLine()) )
                        {
                            // A null separator splits on whitespace; the first two fields are read
                            // as integer X and Y, and any further fields are ignored.
                            string[]    co = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                            ptList.Add(new Point(Convert.ToInt32(co[0]), Convert.ToInt32(co[1])));
                        }
                    }
                    points.Add(ptList);
                }
            }
            List< List< List<Point> > >     loadAreaBorders = new List< List< List<Point> > >(points.Count);
            int    es = elementSize;
            foreach (List<Point> pp in points)
            {
                if (pp.Count <= 1)
                {
                    loadAreaBorders.Add(new List< List<Point> >());
                    continue;
                }
                // After the loop, reqWidth holds the smallest X and reqHeight the largest X; the
                // region variables hold the smallest and largest Y.
                int    reqWidth = int.MaxValue, reqHeight = 0;
                int    regionMinNoMore_Y = int.MaxValue, regionMaxNoMore_Y = 0;       // min und max von y, für die noch alle Punkte abgefragt werden
                
                foreach(Point pt in pp)
                {    reqWidth = Math.Min(reqWidth, pt.X);
                     reqHeight = Math.Max(reqHeight, pt.X);
                     regionMinNoMore_Y = Math.Min(regionMinNoMore_Y, pt.Y);
                     regionMaxNoMore_Y = Math.Max(regionMaxNoMore_Y, pt.Y);
                }
                int    maxX = -1,
                       minY = int.MaxValue,
                       maxY = -1;
                // Grid size in cells: X from 100 to 400 with elementSize 50 gives (400-100)/50+1 =
                // 7 columns. Integer division puts each point in the cell that holds it, so points
                // closer together than elementSize can share a cell.
                int    sizeX = (reqHeight - reqWidth) / es + 1,
                       sizeY = (regionMaxNoMore_Y - regionMinNoMore_Y) / es + 1;
                bool[,]    pointArr = new bool[sizeX,sizeY];
                foreach(Point pt in pp)
                {   pointArr[(pt.X-reqWidth) / es, (pt.Y - regionMinNoMore_Y) / es] = true;
                }
                List< List <Point> >    widenPoints = new List< List <Point> >();
                // Tracing starts in column 0, at the row of the file's first point.
                int    xx = 0, yy = (pp[0].Y - regionMinNoMore_Y) / es;
                {
                    Point            start = new Point(xx, yy);
                    Stack<Point>     startStack = new Stack<Point>();
                    startStack.Push(new Point(start.X, start.Y));
                    Stack<SearchDir> dirStack = new Stack<SearchDir>();
                    int              x1 = 0, y1 = 0;
                    x1 = start.X;
                    y1 = start.Y;
                    SearchDir        dir = SearchDir.up;
                    // Picks the starting direction from the neighbours: up if the cell above is
                    // set, else up-right if that cell is set, else down at the right edge,
                    // down-right when the cell to the right is empty, otherwise right.
                    if ((y1 + 1 < sizeY) && (pointArr[x1, y1+1]))
                        dir = SearchDir.up;
                    else if ((y1 + 1 < sizeY) && (x1 + 1 < sizeX) && (pointArr[x1 + 1, y1 + 1]))
                        dir = SearchDir.upright;
                    else if (x1 + 1 >= sizeX)
                        dir = SearchDir.down;
                    else if (!pointArr[x1 + 1, y1])
                        dir = SearchDir.downright;
                    else
                        dir = SearchDir.right;
                    dirStack.Push(dir);
                    // Each pass either traces one outline from a pending start or, when none is
                    // pending, searches the grid beyond the traced bounding box and queues new
                    // starts there. startStack and dirStack are always pushed and popped together,
                    // so their entries stay paired. The loop ends once traced cells reach the
                    // right column, the bottom and top rows, and no start is pending.
                    do
                    {
                        if (0 < startStack.Count)
                        {
                            start = startStack.Pop();
                            dir = dirStack.Pop();
                            x1 = start.X; 
                            y1 = start.Y;
                            // xList collects outline cells in visiting order; maxX, minY and maxY
                            // grow with every visited cell so the search branch knows which parts
                            // of the grid are still untraced.
                            List<Point>      xList = new List<Point>(), xList2 = new List<Point>();
                            xList.Add(start);
                            maxX = Math.Max(maxX, start.X);
                            minY = Math.Min(minY, start.Y);
                            maxY = Math.Max(maxY, start.Y);
                            do
                            {
                                searchNextPoint(pointArr, sizeX, sizeY, ref x1, ref y1, ref dir);
                                xList.Add(new Point(x1, y1));
                                maxX = Math.Max(maxX, x1);
                                minY = Math.Min(minY, y1);
                                maxY = Math.Max(maxY, y1);
                                // A trace that has not left the start during its first two calls
                                // is not taken as closed; after that, the outline is complete as
                                // soon as the tracer is back on the start cell.
                                if (3 <= xList.Count)
                                { if ((3 == xList.Count) && (xList[0] == xList[1]) && (xList[1] == xList[2]))
                                      continue;
                                  if (xList[xList.Count - 1] == start)
                                  { // fertige Fläche in die Liste einfügen
                                      xList2 = new List<Point>();
                                      // Cells are converted back to input coordinates as minimum
                                      // plus index times elementSize, and repeated consecutive
                                      // cells from calls that only turned are dropped. Cell (2,1)
                                      // with minimum X 100, minimum Y 0 and size 50 becomes (200,
                                      // 50).
                                      xList2.Add(new Point(reqWidth + xList[0].X * es, regionMinNoMore_Y + xList[0].Y * es));
                                      for (int arrNr = 1; arrNr < xList.Count; arrNr++)
                                      { if (xList[arrNr] == xList[arrNr - 1])
                                            continue;
                                        xList2.Add(new Point(reqWidth + xList[arrNr].X * es, regionMinNoMore_Y + xList[arrNr].Y * es));
                                      }
                                      widenPoints.Add(xList2);
                                      break;
                                  }
                                }
                            } while (true);
                        }
                        else
                        { // es wird nach weiteren noch zu suchenden Seiten gesucht
                          // rechts von max
                          if (maxY < sizeY-1)
                          { y1 = maxY + 1;
                            // Scans the rows above the highest traced row, bottom row first and
                            // each row from the left, for the first set cell.
                            for (; y1 < sizeY; y1++)
                            { x1 = 0;
                              for (; x1 < sizeX && !(pointArr[x1, y1]); x1++) ;
                              if ((x1 < sizeX) && pointArr[x1, y1])
                                  break;
                            }
                            if ((x1 < sizeX) && (y1 < sizeY) && !pointArr[x1, y1])
                                throw new ApplicationException(Properties.Text_MINEA_Basics.ExceptionMsg_PointsInLoadAreas);
                            // Steps from the found cell with searchNextPoint, starting up-left,
                            // until the tracer moves or dir returns to up-left; that cell and
                            // direction become a new start unless the cell is already pending.
                            int     st_x1 = x1, st_y1 = y1;
                            dir = SearchDir.upleft;
                            do
                            { searchNextPoint(pointArr, sizeX, sizeY, ref x1, ref y1, ref dir);
                            } while ((x1 == st_x1) && (y1 == st_y1) && (SearchDir.upleft != dir));
                            if (!startStack.Contains(new Point(x1, y1)))
                            { startStack.Push(new Point(x1, y1));
                              dirStack.Push(dir);
                            }
                          }
                          if (maxX < sizeX-1)
                          { // oberhalb von max
                            // Scans the columns right of the rightmost traced column, each from
                            // the top down; the seed direction here is up-right.
                            x1 = maxX+1;
                            for (; x1 < sizeX; x1++)
                            { y1 = sizeY-1;
                              for (; y1 > -1 && !(pointArr[x1, y1]); y1--) ;
                              if ((y1 > -1) && pointArr[x1, y1])
                                  break;
                            }
                            if ((x1 < sizeX) && (y1 > -1) && !pointArr[x1, y1])
                                throw new ApplicationException(Properties.Text_MINEA_Basics.ExceptionMsg_PointsInLoadAreas);
                            int      st_x1 = x1, st_y1 = y1;
                            dir = SearchDir.upright;
                            do
                            { searchNextPoint(pointArr, sizeX, sizeY, ref x1, ref y1, ref dir);
                            } while ((x1 == st_x1) && (y1 == st_y1) && (SearchDir.upright != dir));
                            if (!startStack.Contains(new Point(x1, y1)))
                            { startStack.Push(new Point(x1, y1));
                              dirStack.Push(dir); 
                            }
                          }
                          if (0 < minY)
                          { // links von min
                            // Scans the rows below the lowest traced row, downward and each from
                            // the right; the seed direction here is down-right.
                            y1 = minY-1;
                            for (; y1 > -1; y1--)
                            { x1 = sizeX-1;
                              for (; x1 > -1 && !(pointArr[x1, y1]); x1--) ;
                              if ((x1 > -1) && pointArr[x1, y1])
                                  break;
                            }
                            if ((x1 > -1) && (y1 > -1) && !pointArr[x1, y1])
                                throw new ApplicationException(Properties.Text_MINEA_Basics.ExceptionMsg_PointsInLoadAreas);
                            int      st_x1 = x1, st_y1 = y1;
                            dir = SearchDir.downright;
                            do
                            { searchNextPoint(pointArr, sizeX, sizeY, ref x1, ref y1, ref dir);
                            } while ((x1 == st_x1) && (y1 == st_y1) && (SearchDir.downright != dir));
                            if (!startStack.Contains(new Point(x1, y1)))
                            { startStack.Push(new Point(x1, y1));
                              dirStack.Push(dir);
                            }
                          }
                        } // suche nach der nächsten Seite
                    } while ((maxX != sizeX-1) || (0 != minY) || (maxY != sizeY-1) || (0 != startStack.Count));
                    // Removes a later outline that contains the first point of an earlier one,
                    // since both follow the same border; ppi is stepped back after RemoveAt so the
                    // outline that moves into its place is still checked.
                    for (int pps = 0; pps < widenPoints.Count; pps++)
                    {   for (int ppi = pps + 1; ppi < widenPoints.Count; ppi++)
                        {   for (int xxi = 0; xxi < widenPoints[ppi].Count; xxi++)
                            { if (widenPoints[pps][0] == widenPoints[ppi][xxi])
                              { widenPoints.RemoveAt(ppi);
                                --ppi;
                                break;
                              }
                            }
                        }
                    }
                    loadAreaBorders.Add(widenPoints);
                }
            }
            return loadAreaBorders;
        } catch(Exception ex)
          { XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            // The error path returns an empty list, so callers get no outlines for any file.
            return new List< List< List<Point> > >();
          }
        }

        /// <summary>
        /// Fills each file's outlines in its own colour from CalcColor, then draws walls and
        /// supports of floor 0 over them with translucent hatching. loadAreaBorders is laid out as
        /// CalcWallLoadAreas returns it, and elementSize sets how far outlines are widened.
        /// </summary>
        public static void drawLoadAreas(Graphics g, Building b, List< List< List<Point> > > loadAreaBorders, int elementSize)
        {
            HatchBrush   hb;
            Pen     p;
            for (int lbi = 0; lbi < loadAreaBorders.Count; lbi++)
            { Brush b1 = new SolidBrush(Basics.CalcColor(lbi, loadAreaBorders.Count, false));
              // All outlines of one file go into one path as separate closed figures; outlines
              // with a single point are left out.
              GraphicsPath  gp = new GraphicsPath();
              foreach (List<Point> ps in loadAreaBorders[lbi])
              { if (ps.Count > 1)
                { gp.StartFigure();
                  gp.AddLines(ps.ToArray());
                  gp.CloseFigure();
                }
              }
              // The region is taken before widening, so it keeps the enclosed area; widening with
              // a pen of about half a cell (elementSize / 2.05, about 24.4 for 50) turns the path
              // into a band around each outline, which is filled as well, so the colour also
              // covers the outline cells.
              Pen     p1 = new Pen(Color.Empty, (float)elementSize/(float)2.05);
              Region  r = new Region(gp);
              // Widen is skipped for a path with fewer than two points.
              if (1 < gp.PointCount)
                  gp.Widen(p1);
              p1.Dispose();
              Pen    p2 = new Pen(Color.Black);
              // The band is outlined in black, then the region and the band are filled in the same
              // colour.
              g.DrawPath(p2, gp);
              g.FillRegion(b1, r);
              g.FillPath(b1, gp);
              p2.Dispose();
              b1.Dispose();
              gp.Dispose();
              r.Dispose();
            }

            // Hatching at alpha 192 lets the load area colours show through walls and supports.
            hb = new HatchBrush(HatchStyle.HorizontalBrick, Color.FromArgb(192, Color.LightGray), Color.FromArgb(192, Color.DarkGray));
            p = new Pen(hb);
            // Only floor 0 is drawn, the same floor whose wall count sizes the list in
            // CalcWallLoadAreas.
            foreach (Wall w in b.floors[0].walls)
            { p.Width = w.Width / 10F;
              g.DrawLine(p, (float)w.X1, (float)w.Y1, (float)w.X2, (float)w.Y2);
            }
            hb.Dispose();

            hb = new HatchBrush(HatchStyle.DiagonalCross, Color.FromArgb(192, Color.LightGray), Color.FromArgb(192, Color.DarkGray));
            // Supports are squares with side sqrt(Area)/10, as in drawFloor.
            foreach (Support s in b.floors[0].supports)
            { float    size = 0F;
              size = (float)Math.Sqrt(s.Area) / 10F;
              g.FillRectangle(hb, (float)s.X-(size/2F) , (float)s.Y-(size/2F), size, size);
            }
            p.Dispose();
            hb.Dispose();
        }

        /// <summary>
        /// Adds or removes one use of a masonry type and of a material type in their registries, as
        /// mode asks. For each kind, nothing changes when both its add and delete bits are set; add
        /// increments the count or appends a new entry with count 1; delete decrements, removes the
        /// entry when its count is 1, and does nothing for an unregistered type. addBoth (0x03)
        /// masked with addDelMas gives 0x01, so masonry is added, and masked with delMas gives 0,
        /// so nothing is removed.
        /// </summary>
        public static void updateUsedTypes(UpdateUsedTypesMode mode, int masType, int matType)
        {
            MasonryCounter mac = new MasonryCounter(masType);
            // Both positions are looked up before any change; only one of add or delete can run
            // for each kind, so these positions are still valid when they are used.
            int            maIndex = usedMasonryTypes.IndexOf(mac);
            MaterialCounter mc = new MaterialCounter(matType);
            int             matIndex = usedMaterialTypes.IndexOf(mc);

            if (UpdateUsedTypesMode.addDelMas != (mode & UpdateUsedTypesMode.addDelMas))
            {
                if (UpdateUsedTypesMode.addMas == (mode & UpdateUsedTypesMode.addMas))
                { if (-1 == maIndex)
                      usedMasonryTypes.Add(mac);
                  else
                      usedMasonryTypes[maIndex].count++;
                }
                if ((UpdateUsedTypesMode.delMas == (mode & UpdateUsedTypesMode.delMas)) && (-1 != maIndex))
                { if (1 < usedMasonryTypes[maIndex].count)
                      usedMasonryTypes[maIndex].count--;
                  else
                      usedMasonryTypes.RemoveAt(maIndex);
                }
            }

            if (UpdateUsedTypesMode.addDelMat != (mode & UpdateUsedTypesMode.addDelMat))
            {
                if (UpdateUsedTypesMode.addMat == (mode & UpdateUsedTypesMode.addMat))
                { if (-1 == matIndex)
                      usedMaterialTypes.Add(mc);
                  else
                      usedMaterialTypes[matIndex].count++;
                }
                if ((UpdateUsedTypesMode.delMat == (mode & UpdateUsedTypesMode.delMat)) && (-1 != matIndex))
                { if (1 < usedMaterialTypes[matIndex].count)
                      usedMaterialTypes[matIndex].count--;
                  else
                      usedMaterialTypes.RemoveAt(matIndex);
                }
            }
        }

        /// <summary>
        /// Same rules as updateUsedTypes, applied to the joist material registry only.
        /// </summary>
        public static void updateUsedJoistTypes(UpdateUsedTypesMode mode, int matType)
        {
            MaterialCounter mc = new MaterialCounter(matType);
            int             matIndex = usedJoistMaterialTypes.IndexOf(mc);

            if (UpdateUsedTypesMode.addDelMat != (mode & UpdateUsedTypesMode.addDelMat))
            {
                if (UpdateUsedTypesMode.addMat == (mode & UpdateUsedTypesMode.addMat))
                { if (-1 == matIndex)
                      usedJoistMaterialTypes.Add(mc);
                  else
                      usedJoistMaterialTypes[matIndex].count++;
                }
                if ((UpdateUsedTypesMode.delMat == (mode & UpdateUsedTypesMode.delMat)) && (-1 != matIndex))
                { if (1 < usedJoistMaterialTypes[matIndex].count)
                      usedJoistMaterialTypes[matIndex].count--;
                  else
                      usedJoistMaterialTypes.RemoveAt(matIndex);
                }
            }
        }

        public static int MaterialCollectionVersion { get { return 13; } }

        /// <summary>
        /// Filled by the static constructor; AvailableMats returns this same array object, so a
        /// change to one of its elements is seen by every caller.
        /// </summary>
        private static Type[]   _availableMats = null;
        public static Type[]    AvailableMats { get { return _availableMats; } }

        /// <summary>
        /// Builds the array once, in the grouped order written below; the existing comments mark
        /// the groups and the final compatibility entry.
        /// </summary>
        private static void InitAvailableMats()
        {
            _availableMats = new Type[]
            { typeof(MaterialCSM_SE),                                   // verlangt nach CSM-DLL, nicht umbenennen, da evtl. andere Methodenaufrufe notwendig
                        
              typeof(MaterialWall),                                     // nur abgenommene Mauerwerksprodukte
              typeof(MaterialCommonMasonry),
              typeof(MaterialSimpleMasonry),
              typeof(MaterialSimpleMasonry_DIN_EN),
              typeof(MaterialCommonMasonryEC6),
              typeof(MaterialCommonMasonryDIN1053_13),
              typeof(MaterialCommonMasonryDIN1053_1),
              typeof(MaterialDIN1053_1),
              typeof(MaterialDIN1053_100),  
              typeof(MaterialCSM_Approx),                               // verlangt nach CSM-DLL, nicht umbenennen, da andere Methodenaufrufe ggf notwendig
              typeof(MaterialCSM_ReinforcedMasonryApprox),              // verlangt nach CSM-DLL, nicht umbenennen, da andere Methodenaufrufe ggf notwendig
              typeof(MaterialLicencedMasonry),
              typeof(MaterialLicencedMasonry1053_1),
              typeof(MaterialWallConcreteArbitrary),
              typeof(MaterialWallConcrete),

              typeof(MaterialJoist),                                    // nur abgenommene Deckenbaustoffe
              typeof(MaterialJoistArbitrary),  
              typeof(MaterialJoistConcrete),
              typeof(MaterialJoistConcreteDIN_EN_NA_DE),
              typeof(MaterialJoistConcreteDIN_EN_NA_DE_Simple),
              typeof(MaterialJoistConcreteArbitrary_Simple),

              typeof(MaterialSupport),                                  // nur abgenommene Stützen
              typeof(MaterialSupport_limited),
              typeof(MaterialSupportCommonMasonry),
              typeof(MaterialSupportDIN1053_100),
              typeof(MaterialSupportDIN1053_1),
              typeof(MaterialSupportLicencedMasonry),
              typeof(MaterialSupportLicencedMasonry1053_1),
              typeof(MaterialSupportStealArbitrary),
              typeof(MaterialSupportSteal),
              typeof(MaterialSupportConcreteArbitrary),
              typeof(MaterialSupportConcrete),

              typeof(MaterialSlab),                                     // nur abgenommene Deckenbaustoffe
              typeof(MaterialSlab_intermediate),
              typeof(MaterialSlabConcreteArbitrary),
              typeof(MaterialSlabConcrete),

              typeof(MaterialSlab_roof),                                // nur abgenommene Dachbaustoffe
              typeof(MaterialRoofConcreteArbitrary),
              typeof(MaterialRoofConcrete),

              typeof(MaterialEduMasonry),                               // MINEA Education Materialsammlung
              typeof(MaterialWallEduConcrete),
              typeof(MaterialSupportEduConcrete),
              typeof(MaterialSlabEduConcrete),
              typeof(MaterialRoofEduConcrete),

              typeof(MaterialCommonMasonryDIN_EN),
              typeof(MaterialDIN_EN_1996_NA_DE),
              typeof(MaterialDIN_EN_1996_NA_DE_v2),
              typeof(MaterialCSM_ConcreteApprox),
              typeof(MaterialWallConcreteDIN_EN_NA_DE),
              typeof(MaterialSupportConcreteDIN_EN_NA_DE),
              typeof(MaterialSlabConcreteDIN_EN_NA_DE),
              typeof(MaterialRoofConcreteDIN_EN_NA_DE),
              typeof(MaterialDIN_EN_1996_NA_DE_Approx_NEW),
              typeof(MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW),
              typeof(MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW),
              typeof(MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA),
              typeof(MaterialCommonMasonryDIN_EN_CSM),
              typeof(MaterialLicencedMasonryDIN_EN),
              typeof(MaterialCommonMasonryDIN_EN_CSM_ext),
              typeof(MaterialSupportRigid),
              typeof(MaterialSupportConcreteDIN_EN_NA_DERigid),

              typeof(MaterialLicencedMasonryDIN_EN_CSM),
              // von hier für Kompatibilität zu alten Listen
              typeof(MaterialDIN_EN_1996_NA_DE_v2_CSM)
            };
        }

        /// <summary>
        /// Next wall material id: the last entry's Id plus one, or 1 for an empty list; std chooses
        /// matListsStd over matLists. The last entry decides, not the largest Id, so the result is
        /// unused only while the list is in ascending Id order. Ids 1, 2, 7 give 8.
        /// </summary>
        public static int GiveNextMatId(bool std)
        {
            var maxMat = (std ? matListsStd : matLists).materials.Count;
            return maxMat > 0 ? (std ? matListsStd : matLists).materials[maxMat-1].Id +1: 1;
        }

        /// <summary>
        /// Same rule for the support material list.
        /// </summary>
        public static int GiveNextMatSupId(bool std)
        {
            var maxMat = (std ? matListsStd : matLists).materialsSupport.Count;
            return maxMat > 0 ? (std ? matListsStd : matLists).materialsSupport[maxMat - 1].Id +1: 1;
        }

        /// <summary>
        /// Same rule for the slab material list.
        /// </summary>
        public static int GiveNextMatSlabId(bool std)
        {
            var maxMat = (std ? matListsStd : matLists).materialsSlab.Count;
            return maxMat > 0 ? (std ? matListsStd : matLists).materialsSlab[maxMat - 1].Id +1: 1;
        }

        /// <summary>
        /// Same rule for the roof material list.
        /// </summary>
        public static int GiveNextMatRoofId(bool std)
        {
            var maxMat = (std ? matListsStd : matLists).materialsRoof.Count;
            return maxMat > 0 ? (std ? matListsStd : matLists).materialsRoof[maxMat - 1].Id +1 : 1;
        }
        #endregion // Routinen

        #region Datei-Handling

        #region Lizensierte Mauerwerksprodukte

        /// <summary>
        /// Serialises the whole collection as XML into filename, replacing any existing content.
        /// Returns true on success; on any exception, closes the writer if it was opened and
        /// returns false.
        /// </summary>
        public static bool WriteLicMasFile(LicencedMasonryCollection data, string filename)
        {
            TextWriter    writer = null;
            try
            { writer = new StreamWriter(filename, false);
              XmlSerializer    serializer = new XmlSerializer(typeof(LicencedMasonryCollection));
              serializer.Serialize(writer, data);
              writer.Close();
              return true;
            } catch (System.Exception)
              { if (writer != null)
                    writer.Close();
                return false;
              }
        }

        /// <summary>
        /// If filename exists, replaces data with the deserialised collection; if it does not,
        /// writes the current data to create the file and returns that result. A null result or any
        /// exception returns false and leaves data unchanged.
        /// </summary>
        public static bool ReadLicMasFile(ref LicencedMasonryCollection data, string filename)
        {
            FileStream    reader = null;
            try
            { if (File.Exists(filename))
              { reader = new FileStream(filename, FileMode.Open, FileAccess.Read);
                XmlSerializer    serializer = new XmlSerializer(typeof(LicencedMasonryCollection));
                LicencedMasonryCollection    umd = (LicencedMasonryCollection)serializer.Deserialize(reader);
                reader.Close();
                // The caller's data is replaced only after a non-null collection has been read
                // completely.
                if (null == umd)
                    return false;
                data = umd;
                return true;
              }
              else
                  return WriteLicMasFile(data, filename);
            } catch (Exception)
              { if (null != reader)
                    reader.Close();
                return false;
              }
        }

        #endregion // Lizensierte Mauerwerksprodukte

        #endregion // Datei-Handling
    }
}
