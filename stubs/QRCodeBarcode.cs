// Stand-in, not the maker's control: the QR Code server control that the
// streaming page declares. ZXing.Net encodes the symbol at the error correction
// level and version asked for; BarcodeImageControl draws it. ZXing.Net offers
// no way to force the numeric (N) or alphanumeric (A) mode: it picks the mode
// from the data itself, so EncodingMode is kept but changes nothing.
namespace IDAutomation.QRCodeServerControl
{
	using System.Collections.Generic;
	using BarcodeControlStubs;
	using ZXing;
	using ZXing.Common;
	using ZXing.QrCode;
	using ZXing.QrCode.Internal;

	public class QRCodeBarcode : BarcodeImageControl
	{
		public enum RotationAngles { NoRotation, Rotate90, Rotate180, Rotate270 }

		public enum EncodingModes { N, A, AUTO }

		public enum ErrorCorrectionLevels { L, M, Q, H }

		// AUTO, then the 40 versions: the number after the underscore is the module count.
		public enum Versions
		{
			AUTO, V1_21, V2_25, V3_29, V4_33, V5_37, V6_41, V7_45, V8_49, V9_53, V10_57, V11_61, V12_65, V13_69,
			V14_73, V15_77, V16_81, V17_85, V18_89, V19_93, V20_97, V21_101, V22_105, V23_109, V24_113, V25_117,
			V26_121, V27_125, V28_129, V29_133, V30_137, V31_141, V32_145, V33_149, V34_153, V35_157, V36_161,
			V37_165, V38_169, V39_173, V40_177
		}

		public RotationAngles RotationAngle { get; set; } = RotationAngles.NoRotation;
		public EncodingModes EncodingMode { get; set; } = EncodingModes.AUTO;
		public ErrorCorrectionLevels ErrorCorrection { get; set; } = ErrorCorrectionLevels.M;
		public Versions Version { get; set; } = Versions.AUTO;

		protected override int QuarterTurns
		{
			get { return (int) this.RotationAngle; }
		}

		protected override BitMatrix EncodeSymbol(string data)
		{
			ErrorCorrectionLevel[] levels = { ErrorCorrectionLevel.L, ErrorCorrectionLevel.M, ErrorCorrectionLevel.Q, ErrorCorrectionLevel.H };
			Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
			hints[EncodeHintType.ERROR_CORRECTION] = levels[(int) this.ErrorCorrection];
			hints[EncodeHintType.MARGIN] = 0;
			if (this.Version != Versions.AUTO)
			{
				hints[EncodeHintType.QR_VERSION] = (int) this.Version;
			}
			return new QRCodeWriter().encode(data, BarcodeFormat.QR_CODE, 0, 0, hints);
		}
	}
}
