// Stand-in for Android.Graphics of Mono.Android: bitmaps know their size, paints their settings; a canvas draws nothing but keeps the texts drawn on it.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content.Res;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color(int argb) { this.argb = argb; }
		public Color(byte r, byte g, byte b, byte a = 255) { argb = (a << 24) | (r << 16) | (g << 8) | b; }

		public byte A { get { return (byte) (argb >> 24); } }
		public byte R { get { return (byte) (argb >> 16); } }
		public byte G { get { return (byte) (argb >> 8); } }
		public byte B { get { return (byte) argb; } }

		public static Color Rgb(int red, int green, int blue) { return new Color((byte) red, (byte) green, (byte) blue); }

		public static Color White { get { return Rgb(255, 255, 255); } }
		public static Color Black { get { return Rgb(0, 0, 0); } }
		public static Color Transparent { get { return new Color(0); } }
		public static Color DarkGray { get { return Rgb(0x44, 0x44, 0x44); } }
		public static Color DarkBlue { get { return Rgb(0, 0, 0x8b); } }

		public static implicit operator int(Color color) { return color.argb; }
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap(int width, int height) { Width = width; Height = height; }

		public int Width { get; }
		public int Height { get; }

		/// <summary>
		/// The copy has only the source size in this stub; the config and mutability are ignored,
		/// while Android copies the pixels into the requested config.
		/// </summary>
		public Bitmap Copy(Config config, bool isMutable) { return new Bitmap(Width, Height); }

		// A stand-in bitmap holds no pixels, so there is nothing to free.
		public void Recycle() { }

		public static Bitmap CreateBitmap(int width, int height, Config config) { return new Bitmap(width, height); }

		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			if (src == null)
				throw new ArgumentNullException(nameof(src));
			return new Bitmap(dstWidth, dstHeight);
		}

		public sealed class Config : Java.Lang.Object
		{
			public static Config Argb8888 { get; } = new Config();
		}
	}

	public class BitmapFactory : Java.Lang.Object
	{
		// Drawables are blank placeholders of one size.
		public static Bitmap DecodeResource(Resources res, int id) { return new Bitmap(48, 48); }

		// Reads the size from a PNG, GIF or JPEG header; a file that is missing or not an image gives null (and size -1).
		public static Task<Bitmap> DecodeFileAsync(string pathName, Options opts)
		{
			return Task.Run(() =>
			{
				int w = -1, h = -1;
				try
				{
					var b = File.ReadAllBytes(pathName);
					if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P')
					{
						w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
						h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
					}
					else if (b.Length > 10 && b[0] == 'G' && b[1] == 'I')
					{
						w = b[6] | (b[7] << 8);
						h = b[8] | (b[9] << 8);
					}
					else if (b.Length > 4 && b[0] == 0xff && b[1] == 0xd8)
					{
						for (int i = 2; i + 9 < b.Length; i += 2 + ((b[i + 2] << 8) | b[i + 3]))
						{
							if (b[i] != 0xff)
								break;
							if (b[i + 1] >= 0xc0 && b[i + 1] <= 0xc3)
							{
								h = (b[i + 5] << 8) | b[i + 6];
								w = (b[i + 7] << 8) | b[i + 8];
								break;
							}
						}
					}
				}
				catch (IOException) { }
				catch (UnauthorizedAccessException) { }
				if (opts != null)
				{
					opts.OutWidth = w;
					opts.OutHeight = h;
				}
				if (w < 0 || opts?.InJustDecodeBounds == true)
					return null;
				// Android rounds the sample size down to a power of two, while this stub divides
				// by the value as given, so 3 on a 300-pixel width gives 100 here against 150 on
				// Android.
				int sample = Math.Max(1, opts?.InSampleSize ?? 1);
				return new Bitmap(w / sample, h / sample);
			});
		}

		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas(Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }

		public virtual int Width { get; }
		public virtual int Height { get; }

		// Not Android: the texts drawn on it and where, in the order drawn.
		public System.Collections.Generic.List<(string Text, float X, float Y)> Texts { get; } = new System.Collections.Generic.List<(string Text, float X, float Y)>();

		public virtual void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint) { }
		public virtual void DrawCircle(float cx, float cy, float radius, Paint paint) { }
		public virtual void DrawColor(Color color, PorterDuff.Mode mode) { }
		public virtual void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
		public virtual void DrawLines(float[] pts, Paint paint) { }
		public virtual void DrawPaint(Paint paint) { }
		public virtual void DrawPath(Path path, Paint paint) { }
		public virtual void DrawRect(Rect r, Paint paint) { }
		public virtual void DrawRect(RectF rect, Paint paint) { }
		public virtual void DrawText(string text, float x, float y, Paint paint) { Texts.Add((text, x, y)); }
	}

	public class Paint : Java.Lang.Object
	{
		public bool AntiAlias { get; set; }
		public Color Color { get; set; }
		public Align TextAlign { get; set; }
		public Join StrokeJoin { get; set; }
		public float StrokeWidth { get; set; }
		public float TextSize { get; set; } = 12;

		// Text is measured as half the text size per character.
		public virtual float MeasureText(string text) { return (text ?? "").Length * TextSize / 2; }

		public virtual void GetTextBounds(string text, int start, int end, Rect bounds)
		{
			// The bounds come from the text size alone in this stub, not from glyphs as in
			// Android: "abc" at size 12 gives (0, -12, 18, 0).
			bounds.Set(0, (int) -TextSize, (int) ((end - start) * TextSize / 2), 0);
		}

		public virtual Typeface SetTypeface(Typeface typeface) { return typeface; }
		/// <summary>
		/// The style is ignored in this stub, while Android sets whether the paint fills or
		/// strokes.
		/// </summary>
		public virtual void SetStyle(Style style) { }

		public sealed class Align : Java.Lang.Object
		{
			public static Align Center { get; } = new Align();
		}

		public sealed class Join : Java.Lang.Object
		{
			public static Join Round { get; } = new Join();
		}

		public sealed class Style : Java.Lang.Object
		{
			public static Style Stroke { get; } = new Style();
		}
	}

	public class Path : Java.Lang.Object
	{
		public virtual void MoveTo(float x, float y) { }
		public virtual void LineTo(float x, float y) { }
	}

	public class Point : Java.Lang.Object
	{
		public Point() { }
		public Point(int x, int y) { X = x; Y = y; }
		public int X { get; set; }
		public int Y { get; set; }
	}

	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Object
		{
			public static Mode Dst { get; } = new Mode();
		}
	}

	public sealed class Rect : Java.Lang.Object
	{
		public Rect() { }
		public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }

		public int Width() { return Right - Left; }
		public int Height() { return Bottom - Top; }
		public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public class RectF : Java.Lang.Object, Android.OS.IParcelable
	{
		public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }

		public virtual bool Contains(float x, float y) { return Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom; }
	}

	public class Typeface : Java.Lang.Object
	{
		public static Typeface DefaultBold { get; } = new Typeface();
	}
}
