// Stand-in for the SharpFont library: Library, Face, GlyphSlot, FTBitmap and Fixed26Dot6 as the
// program calls them, handing on to the native FreeType library. FreeType's FT_Long/FT_Pos are
// C longs, read here as IntPtr (right where long and pointers have one size, as on Linux).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SharpFont
{
    /// <summary>
    /// Each of these enums defines only its zero value, so LoadGlyph, RenderGlyph and GetKerning
    /// can ask FreeType only for its defaults. SharpFont's enums list FreeType's other load,
    /// target, render and kerning options.
    /// </summary>
    [Flags]
    public enum LoadFlags { Default = 0 }

    public enum LoadTarget { Normal = 0 }

    public enum RenderMode { Normal = 0 }

    public enum KerningMode { Default = 0 }

    /// <summary>A 26.6 fixed point number, FreeType's unit for pixel metrics.</summary>
    public struct Fixed26Dot6
    {
        private readonly int value;

        public Fixed26Dot6(int value) { this.value = value << 6; }
        private Fixed26Dot6(int raw, bool isRaw) { value = raw; }

        internal static Fixed26Dot6 FromRawValue(int raw) { return new Fixed26Dot6(raw, true); }
        internal int Value { get { return value; } }

        public int ToInt32() { return value >> 6; }
        public float ToSingle() { return value / 64f; }

        public static implicit operator Fixed26Dot6(int v) { return new Fixed26Dot6(v); }
        public static explicit operator Fixed26Dot6(float v) { return FromRawValue((int)(v * 64f)); }
        public static explicit operator float(Fixed26Dot6 f) { return f.ToSingle(); }
        public static explicit operator double(Fixed26Dot6 f) { return f.value / 64.0; }

        public static Fixed26Dot6 operator +(Fixed26Dot6 a, Fixed26Dot6 b) { return FromRawValue(a.value + b.value); }
        public static Fixed26Dot6 operator -(Fixed26Dot6 a, Fixed26Dot6 b) { return FromRawValue(a.value - b.value); }
        public static Fixed26Dot6 operator *(Fixed26Dot6 a, Fixed26Dot6 b) { return FromRawValue((int)(((long)a.value * b.value) >> 6)); }
        public static bool operator <(Fixed26Dot6 a, Fixed26Dot6 b) { return a.value < b.value; }
        public static bool operator >(Fixed26Dot6 a, Fixed26Dot6 b) { return a.value > b.value; }
        public static bool operator ==(Fixed26Dot6 a, Fixed26Dot6 b) { return a.value == b.value; }
        public static bool operator !=(Fixed26Dot6 a, Fixed26Dot6 b) { return a.value != b.value; }
        public override bool Equals(object obj) { return obj is Fixed26Dot6 && ((Fixed26Dot6)obj).value == value; }
        public override int GetHashCode() { return value; }

        internal static Fixed26Dot6 FromPos(IntPtr pos) { return FromRawValue((int)pos.ToInt64()); }
    }

    public struct FTVector26Dot6
    {
        public Fixed26Dot6 X, Y;
        internal FTVector26Dot6(IntPtr x, IntPtr y) { X = Fixed26Dot6.FromPos(x); Y = Fixed26Dot6.FromPos(y); }
    }

    internal static class FT
    {
        const string Lib = "freetype6";

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] internal static extern int FT_Init_FreeType(out IntPtr library);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] internal static extern int FT_Done_FreeType(IntPtr library);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] internal static extern int FT_New_Face(IntPtr library, string path, IntPtr faceIndex, out IntPtr face);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] internal static extern int FT_Set_Char_Size(IntPtr face, IntPtr width, IntPtr height, uint hres, uint vres);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] internal static extern uint FT_Get_Char_Index(IntPtr face, UIntPtr charcode);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] internal static extern int FT_Load_Glyph(IntPtr face, uint glyphIndex, int loadFlags);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] internal static extern int FT_Render_Glyph(IntPtr slot, RenderMode mode);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] internal static extern int FT_Get_Kerning(IntPtr face, uint left, uint right, uint mode, out VectorRec kerning);

        /// <summary>
        /// Every non-zero FreeType error becomes an InvalidOperationException that carries only the
        /// number. SharpFont throws its own FreeTypeException, which holds the error code.
        /// </summary>
        internal static void Check(int error)
        {
            if (error != 0)
                throw new InvalidOperationException("FreeType error " + error);
        }

        // The leading parts of FreeType's public records, as far as they are read here.
        [StructLayout(LayoutKind.Sequential)]
        internal struct VectorRec { public IntPtr x, y; }

        [StructLayout(LayoutKind.Sequential)]
        internal struct FaceRec
        {
            public IntPtr num_faces, face_index, face_flags, style_flags, num_glyphs, family_name, style_name;
            public int num_fixed_sizes; public IntPtr available_sizes;
            public int num_charmaps; public IntPtr charmaps;
            public IntPtr generic_data, generic_finalizer;
            public IntPtr bbox_xMin, bbox_yMin, bbox_xMax, bbox_yMax;
            public ushort units_per_EM;
            public short ascender, descender, height, max_advance_width, max_advance_height, underline_position, underline_thickness;
            public IntPtr glyph, size, charmap;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct SizeRec
        {
            public IntPtr face, generic_data, generic_finalizer;
            public ushort x_ppem, y_ppem;
            public IntPtr x_scale, y_scale, ascender, descender, height, max_advance;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct BitmapRec
        {
            public uint rows, width; public int pitch; public IntPtr buffer;
            public ushort num_grays; public byte pixel_mode, palette_mode; public IntPtr palette;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct GlyphSlotRec
        {
            public IntPtr library, face, next; public uint glyph_index;
            public IntPtr generic_data, generic_finalizer;
            public IntPtr width, height, horiBearingX, horiBearingY, horiAdvance, vertBearingX, vertBearingY, vertAdvance;
            public IntPtr linearHoriAdvance, linearVertAdvance;
            public VectorRec advance;
            public uint format;
            public BitmapRec bitmap;
        }
    }

    public sealed class Library : IDisposable
    {
        internal IntPtr Reference;

        public Library() { FT.Check(FT.FT_Init_FreeType(out Reference)); }

        public void Dispose()
        {
            if (Reference != IntPtr.Zero)
                FT.FT_Done_FreeType(Reference);
            Reference = IntPtr.Zero;
        }
    }

    public class SizeMetrics
    {
        public Fixed26Dot6 Height, Descender;
    }

    public class FTSize
    {
        public SizeMetrics Metrics;
    }

    public class GlyphMetrics
    {
        public Fixed26Dot6 Width, Height, HorizontalBearingX, HorizontalBearingY;
    }

    /// <summary>
    /// This face has no Dispose and never calls FT_Done_Face, unlike SharpFont's disposable Face.
    /// Its native memory is released only when the Library is disposed, because FT_Done_FreeType
    /// frees every face the library still holds.
    /// </summary>
    public class Face
    {
        private readonly IntPtr reference;
        private readonly Library library;   // kept alive as long as the face

        public Face(Library library, string path)
        {
            this.library = library;
            FT.Check(FT.FT_New_Face(library.Reference, path, IntPtr.Zero, out reference));
        }

        private FT.FaceRec Rec { get { return (FT.FaceRec)Marshal.PtrToStructure(reference, typeof(FT.FaceRec)); } }

        public GlyphSlot Glyph { get { return new GlyphSlot(Rec.glyph); } }

        public FTSize Size
        {
            get
            {
                FT.SizeRec s = (FT.SizeRec)Marshal.PtrToStructure(Rec.size, typeof(FT.SizeRec));
                return new FTSize { Metrics = new SizeMetrics { Height = Fixed26Dot6.FromPos(s.height), Descender = Fixed26Dot6.FromPos(s.descender) } };
            }
        }

        public void SetCharSize(Fixed26Dot6 width, Fixed26Dot6 height, uint horizontalResolution, uint verticalResolution)
        {
            FT.Check(FT.FT_Set_Char_Size(reference, (IntPtr)width.Value, (IntPtr)height.Value, horizontalResolution, verticalResolution));
        }

        public uint GetCharIndex(uint charCode) { return FT.FT_Get_Char_Index(reference, (UIntPtr)charCode); }

        public void LoadGlyph(uint glyphIndex, LoadFlags flags, LoadTarget target)
        {
            FT.Check(FT.FT_Load_Glyph(reference, glyphIndex, (int)flags | (int)target));
        }

        public FTVector26Dot6 GetKerning(uint leftGlyph, uint rightGlyph, KerningMode mode)
        {
            FT.VectorRec v;
            FT.Check(FT.FT_Get_Kerning(reference, leftGlyph, rightGlyph, (uint)mode, out v));
            return new FTVector26Dot6(v.x, v.y);
        }
    }

    public class GlyphSlot
    {
        private readonly IntPtr reference;

        internal GlyphSlot(IntPtr reference) { this.reference = reference; }

        private FT.GlyphSlotRec Rec { get { return (FT.GlyphSlotRec)Marshal.PtrToStructure(reference, typeof(FT.GlyphSlotRec)); } }

        public FTVector26Dot6 Advance { get { FT.GlyphSlotRec r = Rec; return new FTVector26Dot6(r.advance.x, r.advance.y); } }

        public GlyphMetrics Metrics
        {
            get
            {
                FT.GlyphSlotRec r = Rec;
                return new GlyphMetrics
                {
                    Width = Fixed26Dot6.FromPos(r.width),
                    Height = Fixed26Dot6.FromPos(r.height),
                    HorizontalBearingX = Fixed26Dot6.FromPos(r.horiBearingX),
                    HorizontalBearingY = Fixed26Dot6.FromPos(r.horiBearingY)
                };
            }
        }

        public FTBitmap Bitmap { get { return new FTBitmap(Rec.bitmap); } }

        public void RenderGlyph(RenderMode mode) { FT.Check(FT.FT_Render_Glyph(reference, mode)); }
    }

    public class FTBitmap
    {
        private readonly FT.BitmapRec rec;

        internal FTBitmap(FT.BitmapRec rec) { this.rec = rec; }

        public int Width { get { return (int)rec.width; } }
        public int Rows { get { return (int)rec.rows; } }

        /// <summary>The rendered 8-bit coverage as a black 32-bit ARGB bitmap whose alpha is the coverage.</summary>
        public Bitmap ToGdipBitmap()
        {
            // Each row is read as one coverage byte per pixel, whatever the bitmap's pixel mode.
            // SharpFont's ToGdipBitmap chooses the conversion by pixel mode and throws for modes
            // it does not support.
            Bitmap bmp = new Bitmap(Width, Rows, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, Width, Rows), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                byte[] src = new byte[Width];
                int[] line = new int[Width];
                for (int y = 0; y < Rows; y++)
                {
                    Marshal.Copy(rec.buffer + y * rec.pitch, src, 0, Width);
                    for (int x = 0; x < Width; x++)
                        line[x] = src[x] << 24;
                    Marshal.Copy(line, 0, data.Scan0 + y * data.Stride, Width);
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return bmp;
        }
    }
}
