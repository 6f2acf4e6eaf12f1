/*
 * Caches one GL_Font per size of a fixed font name and uploads their atlases as GL textures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using SharpFont;

namespace Drawing3DGL
{
    public class GL_FontLibrary
    {

        string fontName = "LiberationSans-Regular";
        Dictionary<String, GL_Font> fonts = new Dictionary<string, GL_Font>();
        public GL_Font GL_GetFontRef(int fontSize, List<char> additionalCharacters = null)
        {
            try
            {
                // Key is name plus size, e.g. "LiberationSans-Regular12"; a cached font gets the
                // extra characters merged, which may rebuild its atlas.
                String key = fontName + fontSize;
                if (fonts.Keys.Contains(key))
                {
                    fonts[key].GL_AddCharacters(additionalCharacters);
                    return fonts[key];
                }

                GL_Font font = new GL_Font(fontName, fontSize, additionalCharacters);
                fonts[key] = font;
                // Uploading right after creation needs a current GL context.
                font.GL_Init();
                return font;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Uploads every cached atlas again, each into a new texture name.
        /// </summary>
        public void GL_Init()
        {
            try
            {
                foreach (GL_Font f in  fonts.Values)
                {
                    f.GL_Init();
                }
            }
            catch
            {
                return;
            }
        }
    }
}
