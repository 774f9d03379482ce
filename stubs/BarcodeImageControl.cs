// Stand-in, not the maker's code: what the Data Matrix and QR Code server
// controls draw alike. A subclass encodes its symbol (with ZXing.Net) into a
// BitMatrix; this class draws it with System.Drawing.
namespace BarcodeControlStubs
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using System.Text.RegularExpressions;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using ZXing.Common;

	public abstract class BarcodeImageControl : WebControl
	{
		public string DataToEncode { get; set; } = "123456789";
		public string XDimensionCM { get; set; } = "0.06";
		public string XDimensionMILS { get; set; } = "";
		public string LeftMarginCM { get; set; } = "0.2";
		public string TopMarginCM { get; set; } = "0.2";
		public int ImageResolution { get; set; } = 96;
		public bool ApplyTilde { get; set; } = false;
		public string CaptionAbove { get; set; } = "";
		public string CaptionBelow { get; set; } = "";
		public Font CaptionFontAbove { get; set; } = new Font("Arial", 10);
		public Font CaptionFontBelow { get; set; } = new Font("Arial", 10);
		public Color CaptionTopColor { get; set; } = Color.Black;
		public Color CaptionBottomColor { get; set; } = Color.Black;
		public StringAlignment CaptionTopAlignment { get; set; } = StringAlignment.Center;
		public StringAlignment CaptionBottomAlignment { get; set; } = StringAlignment.Center;
		public bool OneBitPerPixelImage { get; set; } = false;

		// The symbol's modules, one bit each, no quiet zone.
		protected abstract BitMatrix EncodeSymbol(string data);

		// Quarter turns clockwise.
		protected abstract int QuarterTurns { get; }

		// The image is streamed by the page; the control writes no markup.
		protected override void Render(HtmlTextWriter writer)
		{
		}

		public Bitmap GetBitmapImageForBinaryStream()
		{
			int dpi = this.ImageResolution > 0 ? this.ImageResolution : 96;
			string data = this.DataToEncode ?? "";
			if (this.ApplyTilde)
			{
				data = Regex.Replace(data, "~d([0-9]{3})", m => ((char) int.Parse(m.Groups[1].Value)).ToString());
			}
			BitMatrix matrix = data.Length > 0 ? this.EncodeSymbol(data) : new BitMatrix(1, 1);
			double mils = Number(this.XDimensionMILS, 0);
			double moduleInches = mils > 0 ? mils / 1000 : Number(this.XDimensionCM, 0.06) / 2.54;
			int module = Math.Max(1, (int) Math.Round(moduleInches * dpi));
			int leftMargin = (int) Math.Round(Number(this.LeftMarginCM, 0) / 2.54 * dpi);
			int topMargin = (int) Math.Round(Number(this.TopMarginCM, 0) / 2.54 * dpi);

			Size above, below;
			using (Bitmap probe = new Bitmap(1, 1))
			{
				probe.SetResolution(dpi, dpi);
				using (Graphics g = Graphics.FromImage(probe))
				{
					above = Measure(g, this.CaptionAbove, this.CaptionFontAbove);
					below = Measure(g, this.CaptionBelow, this.CaptionFontBelow);
				}
			}
			// The top margin also keeps each caption clear of the symbol.
			int gapAbove = above.Height > 0 ? topMargin : 0;
			int gapBelow = below.Height > 0 ? topMargin : 0;
			int symbolWidth = matrix.Width * module;
			int symbolHeight = matrix.Height * module;
			int innerWidth = Math.Max(symbolWidth, Math.Max(above.Width, below.Width));
			Bitmap image = new Bitmap(innerWidth + 2 * leftMargin, above.Height + gapAbove + symbolHeight + gapBelow + below.Height + 2 * topMargin);
			image.SetResolution(dpi, dpi);
			using (Graphics g = Graphics.FromImage(image))
			using (Brush bars = new SolidBrush(this.ForeColor.IsEmpty ? Color.Black : this.ForeColor))
			{
				g.Clear(this.BackColor.IsEmpty ? Color.White : this.BackColor);
				DrawCaption(g, this.CaptionAbove, this.CaptionFontAbove, this.CaptionTopColor, this.CaptionTopAlignment, new Rectangle(leftMargin, topMargin, innerWidth, above.Height));
				int left = leftMargin + (innerWidth - symbolWidth) / 2;
				int top = topMargin + above.Height + gapAbove;
				for (int y = 0; y < matrix.Height; y++)
				{
					for (int x = 0; x < matrix.Width; x++)
					{
						if (matrix[x, y])
						{
							g.FillRectangle(bars, left + x * module, top + y * module, module, module);
						}
					}
				}
				DrawCaption(g, this.CaptionBelow, this.CaptionFontBelow, this.CaptionBottomColor, this.CaptionBottomAlignment, new Rectangle(leftMargin, top + symbolHeight + gapBelow, innerWidth, below.Height));
			}
			image.RotateFlip(new RotateFlipType[] { RotateFlipType.RotateNoneFlipNone, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate270FlipNone }[this.QuarterTurns]);
			if (!this.OneBitPerPixelImage)
			{
				return image;
			}
			using (image)
			{
				return OneBit(image);
			}
		}

		private static double Number(string text, double fallback)
		{
			double value;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
		}

		private static Size Measure(Graphics g, string caption, Font font)
		{
			return string.IsNullOrEmpty(caption) ? Size.Empty : Size.Ceiling(g.MeasureString(caption, font));
		}

		private static void DrawCaption(Graphics g, string caption, Font font, Color color, StringAlignment alignment, Rectangle area)
		{
			if (string.IsNullOrEmpty(caption))
			{
				return;
			}
			using (Brush brush = new SolidBrush(color))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = alignment;
				g.DrawString(caption, font, brush, area, format);
			}
		}

		// Dark pixels (by luminance) become black, the rest white.
		private static Bitmap OneBit(Bitmap source)
		{
			Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format1bppIndexed);
			result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
			BitmapData bits = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
			byte[] row = new byte[bits.Stride];
			for (int y = 0; y < result.Height; y++)
			{
				Array.Clear(row, 0, row.Length);
				for (int x = 0; x < result.Width; x++)
				{
					Color c = source.GetPixel(x, y);
					if (0.299 * c.R + 0.587 * c.G + 0.114 * c.B >= 128)
					{
						row[x >> 3] |= (byte) (0x80 >> (x & 7));
					}
				}
				Marshal.Copy(row, 0, new IntPtr(bits.Scan0.ToInt64() + (long) y * bits.Stride), row.Length);
			}
			result.UnlockBits(bits);
			return result;
		}
	}
}
