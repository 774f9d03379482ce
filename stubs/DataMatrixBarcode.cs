// Stand-in, not the maker's control: the Data Matrix server control that the
// streaming page declares. ZXing.Net encodes the symbol; BarcodeImageControl
// draws it.
namespace IDAutomation.DataMatrixServerControl
{
	using System.Collections.Generic;
	using BarcodeControlStubs;
	using ZXing;
	using ZXing.Common;
	using ZXing.Datamatrix;
	using ZXing.Datamatrix.Encoder;

	public class DataMatrixBarcode : BarcodeImageControl
	{
		public enum RotationAngles { Zero_Degrees, Ninety_Degrees, One_Hundred_Eighty_Degrees, Two_Hundred_Seventy_Degrees }

		public enum EncodingModes { NumericMode, ASCIIMode, ASCIIModeWithExtendedCharacters, BASE256Mode, GenerateOptimum }

		public enum PreferredFormats
		{
			Default, TenByTen, TwelveByTwelve, FourteenByFourteen, SixteenBySixteen, EightteenByEightteen, TwentyByTwenty,
			TwentySixByTwentySix, ThirtyTwoByThirtyTwo, THTYSIXBYTHTYSIX, FortyByForty, FortyEightByFortyEight, FiftyTwoByFiftyTwo,
			SixtyFourBySixtyFour, SeventyTwoBySeventyTwo, EightyEightByEightyEight, OneHundredByOneHundred,
			OneHundredTwelveByOneHundredTwelve, OneHundredTwentyFourByOneHundredTwentyFour, OneHundredFortyByOneHundredForty,
			OneSixtyByOneSixty, OneEightyByOneEighty, TwoHundredTenByTwoHundredTen, TwoHundredFortyFourByTwoHundredFortyFour,
			TwoSixetyBytwoSixty, SIXTEENBYFORTYTWO, TWELEVEBYSIXTYFOUR, FOURTEENBYEIGHTYSIX, SIXTEENBYONEFOURTYTWO,
			TWENTYSIXBYSEVENTYEIGHT, THIRTYTWOBYONEHUNDREDTWENTYFOUR
		}

		// The ECC 200 sizes the formats stand for, in their order: 24 square, then 6 rectangular (rows x columns).
		private static readonly int[] SquareSizes = { 10, 12, 14, 16, 18, 20, 22, 24, 26, 32, 36, 40, 44, 48, 52, 64, 72, 80, 88, 96, 104, 120, 132, 144 };
		private static readonly int[,] RectangularSizes = { { 8, 18 }, { 8, 32 }, { 12, 26 }, { 12, 36 }, { 16, 36 }, { 16, 48 } };

		public RotationAngles RotationAngle { get; set; } = RotationAngles.Zero_Degrees;
		public EncodingModes EncodingMode { get; set; } = EncodingModes.GenerateOptimum;
		public PreferredFormats PreferredFormat { get; set; } = PreferredFormats.Default;

		protected override int QuarterTurns
		{
			get { return (int) this.RotationAngle; }
		}

		protected override BitMatrix EncodeSymbol(string data)
		{
			Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
			if (this.EncodingMode == EncodingModes.BASE256Mode)
			{
				hints[EncodeHintType.DATA_MATRIX_DEFAULT_ENCODATION] = Encodation.BASE256;
			}
			else if (this.EncodingMode != EncodingModes.GenerateOptimum)
			{
				hints[EncodeHintType.DATA_MATRIX_DEFAULT_ENCODATION] = Encodation.ASCII;
			}
			int format = (int) this.PreferredFormat;
			if (format > 0 && format <= SquareSizes.Length)
			{
				int size = SquareSizes[format - 1];
				hints[EncodeHintType.DATA_MATRIX_SHAPE] = SymbolShapeHint.FORCE_SQUARE;
				hints[EncodeHintType.MIN_SIZE] = new Dimension(size, size);
			}
			else if (format > SquareSizes.Length)
			{
				int index = format - SquareSizes.Length - 1;
				hints[EncodeHintType.DATA_MATRIX_SHAPE] = SymbolShapeHint.FORCE_RECTANGLE;
				hints[EncodeHintType.MIN_SIZE] = new Dimension(RectangularSizes[index, 1], RectangularSizes[index, 0]);
			}
			return new DataMatrixWriter().encode(data, BarcodeFormat.DATA_MATRIX, 0, 0, hints);
		}
	}
}
