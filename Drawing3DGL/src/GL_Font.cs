/*
 * Turns a TrueType face loaded through SharpFont into one texture atlas and draws strings with it
 * in immediate-mode OpenGL. The constructor fixes the character set and calls CreateFontBitmap,
 * which loads the face, measures the glyphs, paints them into a GDI+ bitmap, premultiplies its
 * alpha, records a GL_Glyph per glyph index and only then sets initialized. GL_Init must run
 * afterwards, with a GL context current, to upload that bitmap as the texture BmpID that the draw
 * methods bind. A font that failed to build stays uninitialized, so width queries return
 * placeholders and drawing does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using SharpFont;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Image = System.Drawing.Image;

namespace Drawing3DGL
{
    public class GL_Font
    {
        private static readonly string WIN_FONTS_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Fonts) + "\\";
        private static readonly string FONTS_PATH = @".\Fonts\";
        private static readonly string BACKUP_FONT = "Arial";

        private string fontName;
        private Library library;
        public Face face;
        public int BmpID;
        public Bitmap Bmp;
        private bool initialized = false;
        private int fontSize;
        private const float UNITS_PER_PIXEL = 64.0f;
        /// <summary>
        /// Line height and descender in pixels at the configured size, taken from the face's scaled
        /// metrics; height is the unit behind the normalized getters and the drawing scale.
        /// </summary>
        private float height, descender;
        public int bitmapDimX, bitmapDimY;
        const char UNKNOWN_CHARACTER = '?';

        /// <summary>
        /// Code points baked into the atlas, without duplicates; drawing replaces any other
        /// character with UNKNOWN_CHARACTER.
        /// </summary>
        private List<int> characters;

        /// <summary>
        /// Descender as a fraction of one line height; FreeType reports a descender below the
        /// baseline as a negative value, so the result is then negative too.
        /// </summary>
        internal float getNormalizedDescender()
        {
            return descender / height;
        }

        internal float getNormalizedHeight()
        {
            return 1f;
        }

        /// <summary>
        /// Width in line heights, the same units the draw methods produce; e.g. 60 px of text at a
        /// 20 px line height gives 3.
        /// </summary>
        internal float getNormalizedWidth(string text)
        {
            try
            {
                return getWidthInPixel(text) / height;
            }
            catch
            {

                return 0;
            }
        }

        /// <summary>
        /// Sums each glyph's horizontal advance plus the kerning to the following character, so the
        /// last character counts its full advance rather than its ink width. Unlike drawing, every
        /// character is looked up in the face directly, including ones outside the atlas set. A
        /// null text lands in the catch and yields 0.
        /// </summary>
        internal float getWidthInPixel(string text)
        {
            try
            {
                if (!initialized)
                {
                    return .5f;
                }
                Fixed26Dot6 width = 0;
                for (int i = 0; i < text.Length; i++)
                {
                    UInt32 glyph_index = face.GetCharIndex((UInt32)text[i]);
                    face.LoadGlyph(glyph_index, LoadFlags.Default, LoadTarget.Normal);
                    width += face.Glyph.Advance.X;
                    if (i < text.Length - 1)
                    {
                        UInt32 nextGlyph_index = face.GetCharIndex((UInt32)text[i + 1]);
                        width += face.GetKerning(glyph_index, nextGlyph_index, KerningMode.Default).X;
                    }
                }
                return width.ToSingle();
            }
            catch
            {
                return 0;
            }
        }

        internal float getHeightInPixel(string text)
        {
            return height;
        }

        /// <summary>
        /// Atlas entries keyed by FreeType glyph index, not by character; characters missing from
        /// the face share index 0, so the last such one painted owns that entry.
        /// </summary>
        internal Dictionary<UInt32, GL_Glyph> glyphs = new Dictionary<uint, GL_Glyph>();
        public GL_Font(string fontName, int fontSize, List<char> additionalCharacters = null)
        {
            try
            {
            this.fontName = fontName;
            this.fontSize = fontSize;
            library = new Library();
        
            List<int> ascii = Enumerable.Range(0, 128).ToList(); //first 128 are ascii
            List<int> germanSpecials = new List<int>() {0xE4, 0xC4, //ä,Ä
                                                        0xF6, 0xD6, //ö,Ö
                                                        0xFC, 0xDC, //ü,Ü
                                                        0xDF, //ß
                                                        0xB2, 0xB3, //superscripts
                                                        };


            if (additionalCharacters == null)
            {
                    characters = ascii.Union(germanSpecials).ToList();
            }
            else
            {
                    characters = ascii.Union(germanSpecials).Union(additionalCharacters.Select(c => (int)c)).ToList();
            }
            // Builds the atlas in memory only; no GL call happens here, so construction needs no
            // GL context.
            CreateFontBitmap();
            }
            catch
            {

                // A failure leaves the font uninitialized, which the upload, draw and width
                // methods check first.
                return;
            }
        }

        /// <summary>
        /// Needs a current GL context. Each call generates a new texture name into BmpID, and the
        /// draw methods bind whatever BmpID then holds.
        /// </summary>
        internal void GL_Init()
        {
            try
            {
                if (!initialized)
                {
                    return;
                }
                BmpID = OpenTK.Graphics.OpenGL.GL.GenTexture();
                OpenTK.Graphics.OpenGL.GL.BindTexture(TextureTarget.Texture2D, BmpID);
                OpenTK.Graphics.OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)All.Linear);
                OpenTK.Graphics.OpenGL.GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)All.Linear);
                // The bitmap is read as 32bpp ARGB, whose bytes lie in B, G, R, A order in memory,
                // which is why the upload declares Bgra.
                BitmapData data = Bmp.LockBits(new System.Drawing.Rectangle(0, 0, Bmp.Width, Bmp.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                OpenTK.Graphics.OpenGL.GL.TexImage2D(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, 0,
                OpenTK.Graphics.OpenGL.PixelInternalFormat.Rgba, Bmp.Width, Bmp.Height, 0,
                OpenTK.Graphics.OpenGL.PixelFormat.Bgra, OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, data.Scan0);
                Bmp.UnlockBits(data);
                OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, 0);
            }
            catch
            {

                return;
            }
        }

        /// <summary>
        /// Loads the face, paints every character of the set into a grid on Bmp and fills glyphs,
        /// overwriting rather than clearing entries from an earlier build; initialized becomes true
        /// only if all of this, including the alpha pass, completes.
        /// </summary>
        unsafe private void CreateFontBitmap()
        {
            try
            {
            // Lookup order: the Fonts folder under the working directory, then Arial in the system
            // font folder, then the fixed Linux path; with none present the method returns without
            // a face.
            string fontFile = FONTS_PATH+fontName+".ttf";
            string backupFile = WIN_FONTS_PATH +BACKUP_FONT + ".ttf";
            if (!File.Exists(backupFile)) backupFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"; // no Windows font folder (Linux): Debian's fonts-dejavu-core
            if (File.Exists(fontFile))
            {
                try
                {
                    face = new Face(library, fontFile);
                }
                catch (Exception)
                {

                    return;
                }
            }
            else if(File.Exists(backupFile))
            {
                try
                {
                    face = new Face(library, backupFile);
                    }
                catch (Exception)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // Character height fontSize in points at 96 dpi; zero width and zero horizontal
            // resolution make FreeType reuse the height values, so fontSize 12 gives a 16 px em.
            face.SetCharSize(new Fixed26Dot6(), new Fixed26Dot6(fontSize), 0, 96);
            height = (float)face.Size.Metrics.Height;
            descender = (float)face.Size.Metrics.Descender;
            // Widest glyph box over the whole set; every grid cell is this wide plus a 1 px gap.
            Fixed26Dot6 width = (Fixed26Dot6)0.0f;
            for (int i = 0; i < characters.Count; i++)
            {
                UInt32 glyph_index = face.GetCharIndex((UInt32)characters[i]);
                face.LoadGlyph(glyph_index, LoadFlags.Default, LoadTarget.Normal);
                if (width < face.Glyph.Metrics.Width)
                {
                    width = face.Glyph.Metrics.Width;
                }
            }


            float sqrtChars = (float)Math.Sqrt(characters.Count);

            // Near-square grid: the 137 default characters give a root of about 11.7, so 12 per
            // row.
            int itemsInOneRow = (int)Math.Ceiling(sqrtChars);
            // Both sides are rounded up to powers of two; with height 20 and widest glyph 15, Y is
            // NextPowerOfTwo(20 * 13 + 1 = 261) = 512 and X is NextPowerOfTwo(16 * 12 + 1 = 193) =
            // 256.
            bitmapDimY = OpenTK.MathHelper.NextPowerOfTwo((int)(height * (itemsInOneRow + 1) + 1));
            bitmapDimX = OpenTK.MathHelper.NextPowerOfTwo((width.ToInt32() + 1) * itemsInOneRow + 1);
            Bmp = new Bitmap(bitmapDimX, bitmapDimY);



            using (Graphics g = Graphics.FromImage(Bmp))
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighSpeed;
                g.CompositingMode = CompositingMode.SourceOver;
                // Starting fully transparent gives every texel outside a glyph alpha 0.
                g.Clear(Color.Transparent);
                int x = 0;
                int y = 0;
                for (int i = 0; i < characters.Count; i++)
                {
                    UInt32 glyph_index = face.GetCharIndex((UInt32)characters[i]);
                    face.LoadGlyph(glyph_index, LoadFlags.Default, LoadTarget.Normal);
                    face.Glyph.RenderGlyph(RenderMode.Normal);

                    Rectangle bmpLocation = Rectangle.Empty;
                    // Glyphs with zero width and height get no image and keep Rectangle.Empty,
                    // which GL_Glyph.hasBitmap reads as nothing to draw.
                    if (face.Glyph.Metrics.Width != 0 || face.Glyph.Metrics.Height != 0)
                    {
                        using (Bitmap bitmap = face.Glyph.Bitmap.ToGdipBitmap())
                        {
                            g.DrawImageUnscaled(bitmap, x, y);
                            bmpLocation = new Rectangle(x, y, bitmap.Width, bitmap.Height);
                        }
                    }
                    GL_Glyph glyph = new GL_Glyph(face.Glyph, bmpLocation);
                    glyphs[glyph_index] = glyph;

                    // x returns to 0 and y moves one line height down whenever i is a multiple of
                    // itemsInOneRow; otherwise x moves one cell right.
                    if (i % itemsInOneRow == 0)
                    {
                        x = 0;
                        y += (int)height;
                    }
                    else
                    {
                        x += width.ToInt32() + 1;
                    }
                }

            }
            BitmapData data = null;
            try
            {
                // Locked in the bitmap's own format; new Bitmap(w, h) creates 32bpp ARGB, which
                // the 4-byte pixel loop relies on.
                data = Bmp.LockBits(new Rectangle(0, 0, Bmp.Width, Bmp.Height), ImageLockMode.ReadOnly,
                    Bmp.PixelFormat);
                const int pixelSize = 4;
                for (int y = 0; y < Bmp.Height; y++)
                {
                    // Stride is the real row length in bytes and can exceed Width * 4, so each row
                    // starts at Scan0 + y * Stride.
                    byte* row = (byte*)data.Scan0 + (y * data.Stride);
                    for (int x = 0; x < Bmp.Width; x++)
                    {
                        // Each colour channel is multiplied in place by alpha / 255 and alpha is
                        // kept; e.g. blue 200 at alpha 128 becomes 100.
                        byte blue = row[x * pixelSize + 0];
                        byte green = row[x * pixelSize + 1];
                        byte red = row[x * pixelSize + 2];
                        byte alpha = row[x * pixelSize + 3];
                        //premul
                        row[x * pixelSize + 0] = (byte)(blue * alpha / 255.0f);
                        row[x * pixelSize + 1] = (byte)(green * alpha / 255.0f);
                        row[x * pixelSize + 2] = (byte)(red * alpha / 255.0f);
                    }
                }

                initialized = true;

            }
            catch (Exception)
            {
                //just return...
            }
            finally
            {
                if (data != null)
                {
                    Bmp.UnlockBits(data);
                }
            }
        }
        catch
        {

            return;
        }
        }

        /// <summary>
        /// Draws text with the pen starting at the origin and one line height as one unit; it binds
        /// BmpID, so GL_Init must have uploaded the atlas.
        /// </summary>
        internal void GL_DrawString(string text)
        {
            try
            {
            if (!initialized)
            {
                return;
            }
                Fixed26Dot6 x = (Fixed26Dot6)(0);
                Fixed26Dot6 y = (Fixed26Dot6)(0);


                OpenTK.Graphics.OpenGL.GL.BindTexture(TextureTarget.Texture2D, BmpID);
                OpenTK.Graphics.OpenGL.GL.PushMatrix();

                // Scale is applied before Translate, so the shift by -descender is in pixel units;
                // with a negative descender the text moves up so its lowest descent rests on y =
                // 0.
                float normFactor = 1f / height;
                OpenTK.Graphics.OpenGL.GL.Scale(normFactor, normFactor, normFactor);
                OpenTK.Graphics.OpenGL.GL.Translate(0, -descender, 0);

                OpenTK.Graphics.OpenGL.GL.Begin(PrimitiveType.Quads);
                
                // This try/finally makes End and PopMatrix run even when a glyph lookup throws,
                // keeping Begin/End and the matrix stack balanced before the outer catch swallows
                // the error.
                try
                {
                for (int i = 0; i < text.Length; i++)
                {
                    UInt32 glyph_index;
                    if (characters.Contains(text[i]))
                    {
                        glyph_index = face.GetCharIndex((UInt32)text[i]);
                    }
                    else
                    {
                        glyph_index = face.GetCharIndex((UInt32)UNKNOWN_CHARACTER);
                    }
                    face.LoadGlyph(glyph_index, LoadFlags.Default, LoadTarget.Normal);
                    face.Glyph.RenderGlyph(RenderMode.Normal);
                    GL_Glyph g = glyphs[glyph_index];

                    if (g.hasBitmap)
                    {

                        Fixed26Dot6 xn = x + g.BearingX;
                        // yn is the glyph's bottom edge: pen y plus top bearing minus glyph
                        // height, e.g. bearing 14 and height 18 put it 4 px below the pen line.
                        Fixed26Dot6 yn = y + g.BearingY - g.Height;

                        // Corners go bottom-left, bottom-right, top-right, top-left. Atlas rows
                        // run top-down, so the bottom corners take row bmpLocation.Y + Height and
                        // the top ones row bmpLocation.Y, which the mixed corner properties
                        // supply; dividing by the atlas size maps them into 0..1.
                        OpenTK.Graphics.OpenGL.GL.TexCoord2((float)g.BotLeftLocationInBitmap.X / (float)(bitmapDimX), (float)(g.TopRightLocationInBitmap.Y) / (float)(bitmapDimY)); OpenTK.Graphics.OpenGL.GL.Vertex3((double)(xn), (double)(yn), 0.0);
                        OpenTK.Graphics.OpenGL.GL.TexCoord2((float)(g.BotRightLocationInBitmap.X) / (float)(bitmapDimX), (float)(g.TopLeftLocationInBitmap.Y) / (float)(bitmapDimY)); OpenTK.Graphics.OpenGL.GL.Vertex3((double)((xn + (Fixed26Dot6)g.bmpWidth)), (double)(yn), 0.0);
                        OpenTK.Graphics.OpenGL.GL.TexCoord2((float)(g.TopRightLocationInBitmap.X) / (float)(bitmapDimX), (float)(g.BotLeftLocationInBitmap.Y) / (float)(bitmapDimY)); OpenTK.Graphics.OpenGL.GL.Vertex3((double)((xn + (Fixed26Dot6)g.bmpWidth)), (double)((yn + (Fixed26Dot6)g.bmpHeight)), 0.0);
                        OpenTK.Graphics.OpenGL.GL.TexCoord2((float)(g.TopLeftLocationInBitmap.X) / (float)(bitmapDimX), (float)(g.BotRightLocationInBitmap.Y) / (float)(bitmapDimY)); OpenTK.Graphics.OpenGL.GL.Vertex3((double)(xn), (double)((yn + (Fixed26Dot6)g.bmpHeight)), 0.0);
                    }

                    // The pen moves by the cached advance, which includes no kerning; kerning uses
                    // the next character's own glyph index, even when that character will be drawn
                    // as UNKNOWN_CHARACTER.
                    x += g.AdvanceX;
                    y += g.AdvanceY;

                    if (i < text.Length - 1)
                    {
                        UInt32 nextGlyph_index = face.GetCharIndex((UInt32)text[i + 1]);
                        x += face.GetKerning(glyph_index, nextGlyph_index, KerningMode.Default).X;
                    }
                }

                }
                finally
                {
                OpenTK.Graphics.OpenGL.GL.End();
                OpenTK.Graphics.OpenGL.GL.PopMatrix();
                }
            }
            catch
            {

                return;
            }
        }

        /// <summary>
        /// Same drawing as GL_DrawString, but the pen starts at minus half the measured width and
        /// minus half the line height in pixels, so the string sits horizontally centred on the
        /// origin; e.g. 60 px wide text starts at x = -30.
        /// </summary>
        internal void GL_DrawStringCentered(string text)
        {
            try
            {
            if (!initialized)
            {
                return;
            }
                Fixed26Dot6 x = (Fixed26Dot6)(getWidthInPixel(text)*-0.5f);
                Fixed26Dot6 y = (Fixed26Dot6)( getHeightInPixel(text)*-0.5f);


                OpenTK.Graphics.OpenGL.GL.BindTexture(TextureTarget.Texture2D, BmpID);
                OpenTK.Graphics.OpenGL.GL.PushMatrix();

                float normFactor = 1f / height;
                OpenTK.Graphics.OpenGL.GL.Scale(normFactor, normFactor, normFactor);
                OpenTK.Graphics.OpenGL.GL.Translate(0, -descender, 0);

                OpenTK.Graphics.OpenGL.GL.Begin(PrimitiveType.Quads);

                try
                {
                for (int i = 0; i < text.Length; i++)
                {
                    UInt32 glyph_index;
                    if (characters.Contains(text[i]))
                    {
                        glyph_index = face.GetCharIndex((UInt32)text[i]);
                    }
                    else
                    {
                        glyph_index = face.GetCharIndex((UInt32)UNKNOWN_CHARACTER);
                    }
                    face.LoadGlyph(glyph_index, LoadFlags.Default, LoadTarget.Normal);
                    face.Glyph.RenderGlyph(RenderMode.Normal);
                    GL_Glyph g = glyphs[glyph_index];

                    if (g.hasBitmap)
                    {

                        Fixed26Dot6 xn = x + g.BearingX;
                        Fixed26Dot6 yn = y + g.BearingY - g.Height;

                        OpenTK.Graphics.OpenGL.GL.TexCoord2((float)g.BotLeftLocationInBitmap.X / (float)(bitmapDimX), (float)(g.TopRightLocationInBitmap.Y) / (float)(bitmapDimY)); OpenTK.Graphics.OpenGL.GL.Vertex3((double)(xn), (double)(yn), 0.0);
                        OpenTK.Graphics.OpenGL.GL.TexCoord2((float)(g.BotRightLocationInBitmap.X) / (float)(bitmapDimX), (float)(g.TopLeftLocationInBitmap.Y) / (float)(bitmapDimY)); OpenTK.Graphics.OpenGL.GL.Vertex3((double)((xn + (Fixed26Dot6)g.bmpWidth)), (double)(yn), 0.0);
                        OpenTK.Graphics.OpenGL.GL.TexCoord2((float)(g.TopRightLocationInBitmap.X) / (float)(bitmapDimX), (float)(g.BotLeftLocationInBitmap.Y) / (float)(bitmapDimY)); OpenTK.Graphics.OpenGL.GL.Vertex3((double)((xn + (Fixed26Dot6)g.bmpWidth)), (double)((yn + (Fixed26Dot6)g.bmpHeight)), 0.0);
                        OpenTK.Graphics.OpenGL.GL.TexCoord2((float)(g.TopLeftLocationInBitmap.X) / (float)(bitmapDimX), (float)(g.BotRightLocationInBitmap.Y) / (float)(bitmapDimY)); OpenTK.Graphics.OpenGL.GL.Vertex3((double)(xn), (double)((yn + (Fixed26Dot6)g.bmpHeight)), 0.0);
                    }

                    x += g.AdvanceX;
                    y += g.AdvanceY;

                    if (i < text.Length - 1)
                    {
                        UInt32 nextGlyph_index = face.GetCharIndex((UInt32)text[i + 1]);
                        x += face.GetKerning(glyph_index, nextGlyph_index, KerningMode.Default).X;
                    }
                }

                }
                finally
                {
                OpenTK.Graphics.OpenGL.GL.End();
                OpenTK.Graphics.OpenGL.GL.PopMatrix();
                }
            }
            catch
            {

                return;
            }
        }

        /// <summary>
        /// Extends the character set and rebuilds and re-uploads the atlas, so a GL context must be
        /// current; null, or a list already fully present, returns early.
        /// </summary>
        internal void GL_AddCharacters(List<char> additionalCharacters)
        {
            try
            {
            if (additionalCharacters == null)
            {
                return;
            }
            // Intersect yields distinct values, so duplicates in the list make the counts differ
            // and trigger a rebuild even when nothing is new.
            if(characters.Intersect(additionalCharacters.Select(c => (int)c)).Count() == additionalCharacters.Count())
            {
                return;
            }
            characters = characters.Union(additionalCharacters.Select(c => (int)c)).ToList();
            // The bitmap and the glyphs table are rebuilt with the new characters, and the atlas
            // is then re-uploaded.
            CreateFontBitmap();
            GL_Init();
            }
            catch
            {
                return;
            }

        }
    }
}
