// Stands in for Mono.Android's Android.Graphics types. Images are 8-bit grey pixels; the "JPEG" the
// stand-in writes is a binary PGM (P5) file, which its own BitmapFactory reads back.
using System;
using System.IO;
using System.Text;

namespace Android.Graphics
{
    public class Rect : Java.Lang.Object
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Width() => Right - Left;

        public int Height() => Bottom - Top;
    }

    public enum ImageFormatType
    {
        Nv21 = 17,
        Yuv420888 = 35
    }

    public class YuvImage : Java.Lang.Object
    {
        private readonly byte[] _data;
        private readonly int _width;

        public YuvImage(byte[] yuv, ImageFormatType format, int width, int height, int[] strides)
        {
            _data = yuv;
            _width = width;
        }

        /// <summary>Writes the grey (Y) pixels inside the rectangle.</summary>
        public bool CompressToJpeg(Rect rectangle, int quality, Stream stream)
        {
            var pixels = new byte[rectangle.Width() * rectangle.Height()];
            for (int y = 0; y < rectangle.Height(); y++)
            {
                Array.Copy(_data, (rectangle.Top + y) * _width + rectangle.Left, pixels, y * rectangle.Width(), rectangle.Width());
            }
            new Bitmap(rectangle.Width(), rectangle.Height(), pixels).Write(stream);
            return true;
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        private readonly byte[] _pixels;

        internal Bitmap(int width, int height, byte[] pixels)
        {
            Width = width;
            Height = height;
            _pixels = pixels;
        }

        public int Width { get; }

        public int Height { get; }

        /// <summary>Only whole turns of 90 degrees are applied.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // The x, y, width, height and filter arguments are ignored, so the whole source is
            // kept uncropped. Android's CreateBitmap takes only that region.
            var turns = ((int)Math.Round(m.Degrees / 90) % 4 + 4) % 4;
            var bitmap = source;
            for (int t = 0; t < turns; t++)
            {
                var rotated = new byte[bitmap._pixels.Length];
                for (int row = 0; row < bitmap.Height; row++)
                {
                    for (int col = 0; col < bitmap.Width; col++)
                    {
                        rotated[col * bitmap.Height + (bitmap.Height - 1 - row)] = bitmap._pixels[row * bitmap.Width + col];
                    }
                }
                bitmap = new Bitmap(bitmap.Height, bitmap.Width, rotated);
            }
            return bitmap;
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            Write(stream);
            return true;
        }

        /// <summary>
        /// This does nothing here. On Android, a recycled bitmap frees its pixels, and later
        /// drawing or reading it throws.
        /// </summary>
        public void Recycle()
        {
        }

        internal void Write(Stream stream)
        {
            var header = Encoding.ASCII.GetBytes("P5\n" + Width + " " + Height + "\n255\n");
            stream.Write(header, 0, header.Length);
            stream.Write(_pixels, 0, _pixels.Length);
        }

        internal static Bitmap Read(byte[] data)
        {
            int pos = 0;
            string Token()
            {
                while (char.IsWhiteSpace((char)data[pos]))
                {
                    pos++;
                }
                int start = pos;
                while (!char.IsWhiteSpace((char)data[pos]))
                {
                    pos++;
                }
                return Encoding.ASCII.GetString(data, start, pos - start);
            }
            if (Token() != "P5")
            {
                return null;
            }
            int width = int.Parse(Token());
            int height = int.Parse(Token());
            Token();
            pos++;
            var pixels = new byte[width * height];
            Array.Copy(data, pos, pixels, 0, pixels.Length);
            return new Bitmap(width, height, pixels);
        }

        public enum CompressFormat
        {
            Jpeg = 0
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return Bitmap.Read(bytes);
        }
    }

    public class Matrix : Java.Lang.Object
    {
        internal float Degrees { get; private set; }

        public bool PostRotate(float degrees)
        {
            Degrees += degrees;
            return true;
        }
    }
}
