// Stand-in of Mono.Android's Android.Graphics over SkiaSharp: bitmaps are real images (decoded from and
// compressed to JPEG/PNG files), and a canvas really draws paths, bitmaps, text, lines and rectangles on them.
using System;
using System.IO;
using Android.Content.Res;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb)
        {
            A = (byte)(argb >> 24);
            R = (byte)(argb >> 16);
            G = (byte)(argb >> 8);
            B = (byte)argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte A { get; private set; }
        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }

        public int ToArgb()
        {
            return (A << 24) | (R << 16) | (G << 8) | B;
        }

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color((byte)red, (byte)green, (byte)blue, (byte)alpha);
        }

        public static Color Rgb(int red, int green, int blue)
        {
            return Argb(255, red, green, blue);
        }

        public static Color Transparent { get { return new Color(0, 0, 0, 0); } }
        public static Color Black { get { return Rgb(0, 0, 0); } }
        public static Color White { get { return Rgb(255, 255, 255); } }
        public static Color Gray { get { return Rgb(128, 128, 128); } }
        public static Color LightGray { get { return Rgb(211, 211, 211); } }
        public static Color Red { get { return Rgb(255, 0, 0); } }
        public static Color Green { get { return Rgb(0, 128, 0); } }
        public static Color Orange { get { return Rgb(255, 165, 0); } }

        internal SKColor ToSk()
        {
            return new SKColor(R, G, B, A);
        }

        public override string ToString()
        {
            return "#" + ToArgb().ToString("X8");
        }
    }

    public class Point : Java.Lang.Object
    {
        public Point()
        {
        }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width()
        {
            return Right - Left;
        }

        public int Height()
        {
            return Bottom - Top;
        }

        internal SKRect ToSk()
        {
            return new SKRect(Left, Top, Right, Bottom);
        }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        internal SKRect ToSk()
        {
            return new SKRect(Left, Top, Right, Bottom);
        }
    }

    public class Matrix : Java.Lang.Object
    {
        internal SKMatrix Sk = SKMatrix.Identity;

        public bool PostRotate(float degrees)
        {
            Sk = Sk.PostConcat(SKMatrix.CreateRotationDegrees(degrees));
            return true;
        }
    }

    public class Path : Java.Lang.Object
    {
        internal readonly SKPath Sk = new SKPath();

        public void MoveTo(float x, float y)
        {
            Sk.MoveTo(x, y);
        }

        public void LineTo(float x, float y)
        {
            Sk.LineTo(x, y);
        }

        public void QuadTo(float x1, float y1, float x2, float y2)
        {
            Sk.QuadTo(x1, y1, x2, y2);
        }

        public void Reset()
        {
            Sk.Reset();
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3
    }

    public class Typeface : Java.Lang.Object
    {
        internal SKTypeface Sk;

        Typeface(SKTypeface sk)
        {
            Sk = sk;
        }

        public static readonly Typeface Default = new Typeface(SKTypeface.Default);
        public static readonly Typeface DefaultBold = new Typeface(SKTypeface.FromFamilyName(null, SKFontStyle.Bold) ?? SKTypeface.Default);

        /// <summary>
        /// A font from the app's assets; a missing one fails, as on Android.
        /// </summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            // A file missing from the assets fails here in Open with
            // Java.IO.FileNotFoundException, not with the RuntimeException below. Android raises
            // its "Font asset not found" RuntimeException in both cases. Here that
            // RuntimeException comes only when Skia cannot read an existing file as a font.
            using (var stream = mgr.Open(path))
            {
                var sk = SKTypeface.FromStream(stream);
                if (sk == null)
                {
                    throw new Java.Lang.RuntimeException("Font asset not found " + path);
                }
                return new Typeface(sk);
            }
        }
    }

    public class Paint : Java.Lang.Object
    {
        internal readonly SKPaint Sk = new SKPaint { Color = SKColors.Black };
        internal readonly SKFont Font = new SKFont { Size = 12 };

        public bool AntiAlias
        {
            get { return Sk.IsAntialias; }
            set { Sk.IsAntialias = value; }
        }

        public Color Color
        {
            get { return new Color(Sk.Color.Red, Sk.Color.Green, Sk.Color.Blue, Sk.Color.Alpha); }
            set { Sk.Color = value.ToSk(); }
        }

        public float StrokeWidth
        {
            get { return Sk.StrokeWidth; }
            set { Sk.StrokeWidth = value; }
        }

        Join join = Join.Miter;

        public Join StrokeJoin
        {
            get { return join; }
            set
            {
                join = value;
                Sk.StrokeJoin = value.Sk;
            }
        }

        public float TextSize
        {
            get { return Font.Size; }
            set { Font.Size = value; }
        }

        public void SetStyle(Style style)
        {
            Sk.Style = style.Sk;
        }

        public Typeface SetTypeface(Typeface typeface)
        {
            Font.Typeface = typeface == null ? null : typeface.Sk;
            return typeface;
        }

        /// <summary>
        /// The width of the text at the paint's size.
        /// </summary>
        public float MeasureText(string text)
        {
            return Font.MeasureText(text, Sk);
        }

        /// <summary>
        /// The advance of each character of the text, into widths (as many as fit); returns the count.
        /// </summary>
        public int GetTextWidths(string text, float[] widths)
        {
            // Widths are counted per glyph, not per UTF-16 char. A widths array shorter than that
            // count is filled only as far as it goes, and the full count is still returned.
            // Android throws ArrayIndexOutOfBoundsException when widths is shorter than the text.
            var glyphs = Font.GetGlyphs(text);
            var advances = Font.GetGlyphWidths(glyphs, Sk);
            int n = Math.Min(advances.Length, widths.Length);
            Array.Copy(advances, widths, n);
            return advances.Length;
        }

        public sealed class Style : Java.Lang.Object
        {
            internal readonly SKPaintStyle Sk;

            Style(SKPaintStyle sk)
            {
                Sk = sk;
            }

            public static readonly Style Fill = new Style(SKPaintStyle.Fill);
            public static readonly Style Stroke = new Style(SKPaintStyle.Stroke);
        }

        public sealed class Join : Java.Lang.Object
        {
            internal readonly SKStrokeJoin Sk;

            Join(SKStrokeJoin sk)
            {
                Sk = sk;
            }

            public static readonly Join Miter = new Join(SKStrokeJoin.Miter);
            public static readonly Join Round = new Join(SKStrokeJoin.Round);
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal SKBitmap Sk;

        internal Bitmap(SKBitmap sk)
        {
            Sk = sk;
        }

        public int Width { get { return Sk.Width; } }
        public int Height { get { return Sk.Height; } }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            var sk = new SKBitmap(new SKImageInfo(width, height, config.Color, config.Alpha));
            sk.Erase(SKColors.Transparent);
            return new Bitmap(sk);
        }

        /// <summary>
        /// The part (x, y, width, height) of the source, transformed by the matrix (e.g. rotated).
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // No bounds are checked here. Android throws IllegalArgumentException when x + width
            // or y + height passes the source's size, or when width or height is not positive. A
            // new bitmap is also always made, where Android may return the source itself for the
            // whole image with no transform.
            var matrix = m == null ? SKMatrix.Identity : m.Sk;
            var bounds = matrix.MapRect(new SKRect(0, 0, width, height));
            int w = Math.Max(1, (int)Math.Round(bounds.Width));
            int h = Math.Max(1, (int)Math.Round(bounds.Height));
            var result = new SKBitmap(new SKImageInfo(w, h, source.Sk.ColorType, source.Sk.AlphaType));
            using (var canvas = new SKCanvas(result))
            using (var image = SKImage.FromBitmap(source.Sk))
            {
                canvas.Clear(SKColors.Transparent);
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.Concat(matrix);
                canvas.DrawImage(image, new SKRect(x, y, x + width, y + height), new SKRect(0, 0, width, height), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest));
            }
            return new Bitmap(result);
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var sk = src.Sk.Resize(new SKImageInfo(dstWidth, dstHeight, src.Sk.ColorType, src.Sk.AlphaType), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest));
            return new Bitmap(sk);
        }

        public Bitmap Copy(Config config, bool isMutable)
        {
            // isMutable is ignored, and any copy can be drawn on through Canvas. On Android, a
            // Canvas on an immutable bitmap throws IllegalStateException.
            var sk = new SKBitmap(new SKImageInfo(Width, Height, config.Color, config.Alpha));
            using (var canvas = new SKCanvas(sk))
            {
                canvas.Clear(SKColors.Transparent);
                canvas.DrawBitmap(Sk, 0, 0);
            }
            return new Bitmap(sk);
        }

        /// <summary>
        /// Writes the image to the stream as JPEG or PNG at the quality given.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var image = SKImage.FromBitmap(Sk))
            using (var data = image.Encode(format.Sk, quality))
            {
                if (data == null)
                {
                    return false;
                }
                data.SaveTo(stream);
                stream.Flush();
                return true;
            }
        }

        public void Recycle()
        {
            if (Sk != null)
            {
                Sk.Dispose();
                Sk = null;
            }
        }

        public override void Dispose()
        {
            Recycle();
        }

        public sealed class Config : Java.Lang.Object
        {
            internal readonly SKColorType Color;
            internal readonly SKAlphaType Alpha;

            Config(SKColorType color, SKAlphaType alpha)
            {
                Color = color;
                Alpha = alpha;
            }

            public static readonly Config Argb8888 = new Config(SKColorType.Rgba8888, SKAlphaType.Premul);
            public static readonly Config Rgb565 = new Config(SKColorType.Rgb565, SKAlphaType.Opaque);
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            internal readonly SKEncodedImageFormat Sk;

            CompressFormat(SKEncodedImageFormat sk)
            {
                Sk = sk;
            }

            public static readonly CompressFormat Jpeg = new CompressFormat(SKEncodedImageFormat.Jpeg);
            public static readonly CompressFormat Png = new CompressFormat(SKEncodedImageFormat.Png);
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeFile(string pathName)
        {
            return DecodeFile(pathName, null);
        }

        /// <summary>
        /// Decodes an image file; null when it cannot (missing or not an image), as on Android.
        /// With InJustDecodeBounds only the size is read; InSampleSize shrinks by that factor.
        /// </summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (pathName == null || !File.Exists(pathName))
            {
                return null;
            }
            return Decode(File.ReadAllBytes(pathName), opts);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return Decode(bytes, null);
        }

        /// <summary>
        /// A drawable of the app decoded from its file (Resources/drawable*/name.png|jpg); null without one.
        /// </summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            // The file is decoded at its own pixel size. Android scales a drawable resource by the
            // ratio of its folder's density to the screen's density.
            var file = DeviceStandIn.Layouts.DrawableFile(id);
            return file == null ? null : DecodeFile(file);
        }

        static Bitmap Decode(byte[] bytes, Options opts)
        {
            using (var codec = SKCodec.Create(new MemoryStream(bytes)))
            {
                if (codec == null)
                {
                    return null;
                }
                if (opts != null)
                {
                    opts.OutWidth = codec.Info.Width;
                    opts.OutHeight = codec.Info.Height;
                    if (opts.InJustDecodeBounds)
                    {
                        return null;
                    }
                }
                var sk = SKBitmap.Decode(codec);
                if (sk == null)
                {
                    return null;
                }
                // Any factor is used as given: 3 divides each side by 3, so a width of 1000
                // becomes 333. Android's decoder rounds InSampleSize down to a power of two, so 3
                // acts as 2 there.
                int sample = opts == null ? 1 : Math.Max(1, opts.InSampleSize);
                if (sample > 1)
                {
                    var small = sk.Resize(new SKImageInfo(Math.Max(1, sk.Width / sample), Math.Max(1, sk.Height / sample), sk.ColorType, sk.AlphaType), new SKSamplingOptions(SKFilterMode.Linear));
                    sk.Dispose();
                    sk = small;
                }
                if (opts != null)
                {
                    opts.OutWidth = sk.Width;
                    opts.OutHeight = sk.Height;
                }
                return new Bitmap(sk);
            }
        }
    }

    /// <summary>
    /// Draws on a bitmap.
    /// </summary>
    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas sk;

        public Canvas(Bitmap bitmap)
        {
            sk = new SKCanvas(bitmap.Sk);
        }

        public Rect ClipBounds
        {
            get
            {
                var r = sk.DeviceClipBounds;
                return new Rect(r.Left, r.Top, r.Right, r.Bottom);
            }
        }

        public void DrawPath(Path path, Paint paint)
        {
            sk.DrawPath(path.Sk, paint.Sk);
            sk.Flush();
        }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
            sk.DrawLine(startX, startY, stopX, stopY, paint.Sk);
            sk.Flush();
        }

        public void DrawRect(RectF rect, Paint paint)
        {
            sk.DrawRect(rect.ToSk(), paint.Sk);
            sk.Flush();
        }

        public void DrawText(string text, float x, float y, Paint paint)
        {
            sk.DrawText(text, x, y, SKTextAlign.Left, paint.Font, paint.Sk);
            sk.Flush();
        }

        public void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint)
        {
            using (var image = SKImage.FromBitmap(bitmap.Sk))
            {
                sk.DrawImage(image, src == null ? new SKRect(0, 0, bitmap.Width, bitmap.Height) : src.ToSk(), dst.ToSk(), new SKSamplingOptions(SKFilterMode.Linear), paint == null ? null : paint.Sk);
            }
            sk.Flush();
        }
    }
}
