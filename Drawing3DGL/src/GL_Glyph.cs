/*
 * Holds one glyph's metrics copied from a SharpFont glyph slot and where its image sits in the
 * font atlas, with corner helpers for texture coordinates.
 */
using SharpFont;
using OpenTK;
using System.Drawing;

namespace Drawing3DGL
{
    public class GL_Glyph
    {
        public Fixed26Dot6 Width;
        public Fixed26Dot6 Height;
        public Fixed26Dot6 AdvanceX;
        public Fixed26Dot6 AdvanceY;
        public Fixed26Dot6 BearingX;
        public Fixed26Dot6 BearingY;
        public int bmpWidth, bmpHeight;

        public Rectangle bmpLocation;

        public bool hasBitmap
        {
            get
            {
                // GL_Font passes Rectangle.Empty for glyphs with zero width and height; such
                // glyphs are skipped when drawing but still advance the pen.
                return bmpLocation != Rectangle.Empty;
            }
        }

        /// <summary>
        /// Y here is the rectangle's top row in the top-down bitmap, so the "Bot" corners hold the
        /// upper image row and the "Top" corners the lower one.
        /// </summary>
        public OpenTK.Vector2 BotLeftLocationInBitmap
        {
            get
            {
                return new Vector2(bmpLocation.X, bmpLocation.Y);
            }
        }

        public OpenTK.Vector2 BotRightLocationInBitmap
        {
            get
            {
                return new Vector2(bmpLocation.X + bmpLocation.Width, bmpLocation.Y);
            }
        }

        public OpenTK.Vector2 TopRightLocationInBitmap
        {
            get
            {
                return new Vector2(bmpLocation.X + bmpLocation.Width, bmpLocation.Y + bmpLocation.Height);
            }
        }

        public OpenTK.Vector2 TopLeftLocationInBitmap
        {
            get
            {
                return new Vector2(bmpLocation.X, bmpLocation.Y + bmpLocation.Height);
            }
        }
        public GL_Glyph(GlyphSlot glyph, Rectangle bmpLocation)
        {
            try
            { 
            BearingX = glyph.Metrics.HorizontalBearingX;
            BearingY = glyph.Metrics.HorizontalBearingY;

            AdvanceX = glyph.Advance.X;
            AdvanceY = glyph.Advance.Y;

            // Size in whole pixels of the bitmap last rendered into the slot, so the slot must be
            // rendered before this constructor runs; the other fields are 26.6 metrics.
            bmpWidth = glyph.Bitmap.Width;
            bmpHeight = glyph.Bitmap.Rows;

            Height = glyph.Metrics.Height;
            Width = glyph.Metrics.Width;

            this.bmpLocation = bmpLocation;

            }
            catch
            {
                // A failing read leaves the remaining fields at their defaults.
                return;
            }
    }
        
    }
}
