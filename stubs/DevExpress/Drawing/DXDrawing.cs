// Stand-in for the DevExpress library: DevExpress.Drawing (DXFont, DXMargins, DXImageFormat, DXPaperKind).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;

namespace DevExpress.Drawing
{
    /// <summary>A font description; converts to and from System.Drawing.Font.</summary>
    [Serializable, TypeConverter(typeof(DXFontConverter))]
    public class DXFont
    {
        public DXFont(string name, float size) : this(name, size, FontStyle.Regular) { }
        public DXFont(string name, float size, FontStyle style) { Name = name; Size = size; Style = style; }
        public string Name { get; }
        /// <summary>Size in points.</summary>
        public float Size { get; }
        public FontStyle Style { get; }
        public bool Bold => (Style & FontStyle.Bold) != 0;
        public bool Italic => (Style & FontStyle.Italic) != 0;
        public bool Underline => (Style & FontStyle.Underline) != 0;

        public static implicit operator DXFont(Font f) => f == null ? null : new DXFont(f.Name, f.SizeInPoints, f.Style);
        public static implicit operator Font(DXFont f) => f == null ? null : new Font(f.Name, f.Size, f.Style, GraphicsUnit.Point);
        public override string ToString() => Name + ", " + Size.ToString(CultureInfo.InvariantCulture) + "pt" + (Style != FontStyle.Regular ? ", style=" + Style : "");
    }

    /// <summary>Reads a DXFont from its string form ("Arial, 9.75pt, style=Bold"), e.g. from a .resx.</summary>
    public class DXFontConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string s ? (DXFont)(Font)new FontConverter().ConvertFromInvariantString(s) : base.ConvertFrom(context, culture, value);
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is DXFont f ? f.ToString() : base.ConvertTo(context, culture, value, destinationType);
    }

    /// <summary>Page margins in report units (left, right, top, bottom).</summary>
    public class DXMargins
    {
        public DXMargins() { }
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }

    /// <summary>An image file format; converts to and from System.Drawing.Imaging.ImageFormat.</summary>
    public class DXImageFormat
    {
        public DXImageFormat(ImageFormat format) { ImageFormat = format; }
        public ImageFormat ImageFormat { get; }
        public static DXImageFormat Png => new DXImageFormat(ImageFormat.Png);
        public static DXImageFormat Jpeg => new DXImageFormat(ImageFormat.Jpeg);
        public static DXImageFormat Bmp => new DXImageFormat(ImageFormat.Bmp);
        public static explicit operator DXImageFormat(ImageFormat f) => new DXImageFormat(f);
        public static implicit operator ImageFormat(DXImageFormat f) => f?.ImageFormat;
    }
}

namespace DevExpress.Drawing.Printing
{
    /// <summary>
    /// Only five paper kinds are defined here, numbered as in System.Drawing.Printing.PaperKind,
    /// unlike the DevExpress enum, which lists many more sizes.
    /// </summary>
    public enum DXPaperKind { Custom = 0, Letter = 1, A3 = 8, A4 = 9, A5 = 11 }
}
