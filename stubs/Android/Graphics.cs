// Stand-in of the Android host (Mono.Android), which can't be had here: only what the app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a = 255)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color White => new Color(255, 255, 255);
        public static Color Black => new Color(0, 0, 0);
        public static Color Green => new Color(0, 128, 0);
        public static Color Red => new Color(255, 0, 0);
        public static Color WhiteSmoke => new Color(245, 245, 245);
        public static Color DarkGray => new Color(169, 169, 169);

        /// <summary>Reads "#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            // Android's parseColor also takes colour names such as "red" and throws on lengths
            // other than 7 or 9. This stub reads any hex digits instead, and a string not 7
            // characters long takes its alpha from the top byte, so "#FFF" gives alpha 0.
            var argb = uint.Parse(colorString.TrimStart('#'), NumberStyles.HexNumber);
            if (colorString.Length == 7)
                argb |= 0xFF000000;
            return new Color((int)(argb >> 16) & 0xFF, (int)(argb >> 8) & 0xFF, (int)argb & 0xFF, (int)(argb >> 24));
        }

        public int ToArgb() => A << 24 | R << 16 | G << 8 | B;

        public override string ToString() => $"#{ToArgb():X8}";
    }

    public class Paint
    {
        public enum Align
        {
            Left,
            Center,
            Right
        }

        public Color Color { get; set; } = Color.Black;
        public Align TextAlign { get; set; } = Align.Left;
        public float TextSize { get; set; } = 12;
        public float StrokeWidth { get; set; }

        /// <summary>The stand-in's glyphs are 0.6 of the text size wide and 0.7 of it high.</summary>
        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            bounds.Left = 0;
            bounds.Top = -(int)(TextSize * 0.7f);
            bounds.Right = (int)(TextSize * 0.6f * (end - start));
            bounds.Bottom = 0;
        }
    }

    public class Rect
    {
        public Rect() { }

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

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
    }

    public class RectF
    {
        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; }
        public float Top { get; }
        public float Right { get; }
        public float Bottom { get; }
    }

    /// <summary>An image: the name of its resource and its size; no pixels.</summary>
    public class Bitmap
    {
        internal Bitmap(string name, int width, int height)
        {
            Name = name;
            Width = width;
            Height = height;
        }

        public string Name { get; }
        public int Width { get; }
        public int Height { get; }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
            => new Bitmap(src.Name, dstWidth, dstHeight);
    }

    public static class BitmapFactory
    {
        /// <summary>The drawable's PNG file gives the size: big-endian in its IHDR chunk.</summary>
        public static Bitmap DecodeResource(Resources res, int id)
        {
            var header = new byte[24];
            // A missing file throws FileNotFoundException here. A file that is not a PNG still
            // gives whatever its bytes 16 to 23 read as, where Android's decodeResource gives
            // null.
            using (var png = File.OpenRead(res.GetFile(id, ".png")))
                png.Read(header, 0, header.Length);
            int Read(int offset) => header[offset] << 24 | header[offset + 1] << 16 | header[offset + 2] << 8 | header[offset + 3];
            return new Bitmap(res.GetResourceEntryName(id), Read(16), Read(20));
        }
    }

    /// <summary>
    /// Records what is drawn, a line each, so that the screen can be printed.
    /// </summary>
    public class Canvas
    {
        public Canvas(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
        public List<string> Drawn { get; } = new List<string>();

        static string F(float value) => value.ToString("0.#", CultureInfo.InvariantCulture);

        public void DrawText(string text, float x, float y, Paint paint)
            => Drawn.Add($"text \"{text}\" at ({F(x)}, {F(y)}) size {F(paint.TextSize)} {paint.TextAlign} {paint.Color}");

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
            => Drawn.Add($"bitmap {bitmap.Name} {bitmap.Width}x{bitmap.Height} at ({F(left)}, {F(top)})");

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
            => Drawn.Add($"line ({F(startX)}, {F(startY)}) to ({F(stopX)}, {F(stopY)}) width {F(paint.StrokeWidth)} {paint.Color}");

        public void DrawRect(Rect rect, Paint paint)
            => Drawn.Add($"rect ({rect.Left}, {rect.Top}) to ({rect.Right}, {rect.Bottom}) {paint.Color}");

        /// <summary>
        /// rx and ry are not recorded, so the printed screen shows no corner radii, while Android
        /// rounds the corners.
        /// </summary>
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint)
            => Drawn.Add($"round rect ({F(rect.Left)}, {F(rect.Top)}) to ({F(rect.Right)}, {F(rect.Bottom)}) {paint.Color}");
    }
}
