/*
 * Turns one HTTP request into a QR code image written straight to the response body. Page_Load
 * reads named values from Request.Params and copies each one that is present onto the
 * QRCodeBarcode1 control, then asks the control for a bitmap and encodes it as JPEG, one-bit BMP
 * or GIF. All configuration must finish before the bitmap is requested, because the image is
 * generated from the control's state at that moment. Many settings accept a long and a short
 * parameter name; they are checked one after the other, so when both are sent the one tested later
 * wins. OnInit attaches Page_Load to the page's Load event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.HtmlControls; 
using IDAutomation.QRCodeServerControl;
using System.Drawing.Imaging;
using System.IO; 
namespace QRCodeStreamCS{ 
	public class IDAutomationStreamingQRCode : System.Web.UI.Page 
	{ 
		/// <summary>
		/// Every setting below is written onto this instance, and it produces the image. It is not
		/// assigned in this class, so it must be set before Page_Load runs or the first property
		/// write throws.
		/// </summary>
		protected IDAutomation.QRCodeServerControl.QRCodeBarcode QRCodeBarcode1; 
    
		/// <summary>
		/// Parameters that are absent or empty leave the control's existing value untouched. Only a
		/// few of them (IR, V, ECL, MODE, PT, Rotate/O) are checked or converted in this method.
		/// The rest are passed on as raw strings or become fonts and colors directly.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{

			// Request.Params merges the query string, form fields, cookies and server variables,
			// and Get returns null for a missing key, hence both tests. Example:
			// ?Barcode=ABC&D=XYZ encodes XYZ, because D is assigned after Barcode.
			if (""!=Request.Params.Get("Barcode") && null!=Request.Params.Get("Barcode"))
			{
				this.QRCodeBarcode1.DataToEncode = Request.Params.Get("Barcode");
			}
			if (""!=Request.Params.Get("D") && null!=Request.Params.Get("D"))
			{
				this.QRCodeBarcode1.DataToEncode = Request.Params.Get("D"); 
			}
			// The X and M values reach the control as unparsed strings. Any validation of
			// centimetre or mil widths is left to the control.
			if (""!=Request.Params.Get("X") && null!=Request.Params.Get("X"))
			{
				this.QRCodeBarcode1.XDimensionCM = Request.Params.Get("X");  
			}
			if (""!=Request.Params.Get("M") && null!=Request.Params.Get("M"))
			{
				this.QRCodeBarcode1.XDimensionMILS = Request.Params.Get("M"); 
			}
			// Left_Margin and LM both set LeftMarginCM, and LM wins when both are present.
			// Top_Margin and TM below follow the same pattern.
			if (""!=Request.Params.Get("Left_Margin") && null!=Request.Params.Get("Left_Margin"))
			{
				this.QRCodeBarcode1.LeftMarginCM = Request.Params.Get("Left_Margin"); 
			}
			if (""!=Request.Params.Get("LM") && null!=Request.Params.Get("LM"))
			{
				this.QRCodeBarcode1.LeftMarginCM = Request.Params.Get("LM"); 
			}
			if (""!=Request.Params.Get("Top_Margin") && null!=Request.Params.Get("Top_Margin"))
			{
				this.QRCodeBarcode1.TopMarginCM = Request.Params.Get("Top_Margin"); 
			}
			if (""!=Request.Params.Get("TM") && null!=Request.Params.Get("TM"))
			{
				this.QRCodeBarcode1.TopMarginCM = Request.Params.Get("TM"); 
			}
			 
			// The match is exact and case-sensitive. Only "L", "H" and "Q" are recognised, so "M",
			// "m", "l" or any other text all select level M.
			if (""!=Request.Params.Get("ECL") && null!=Request.Params.Get("ECL"))
			{
				string ecl;
				ecl = Request.Params.Get("ECL");
            
				switch(ecl)
				{
					case "L":
						this.QRCodeBarcode1.ErrorCorrection = IDAutomation.QRCodeServerControl.QRCodeBarcode.ErrorCorrectionLevels.L; 
						break;
					case "H":
						this.QRCodeBarcode1.ErrorCorrection = IDAutomation.QRCodeServerControl.QRCodeBarcode.ErrorCorrectionLevels.H; 
						break;
					case "Q":
						this.QRCodeBarcode1.ErrorCorrection = IDAutomation.QRCodeServerControl.QRCodeBarcode.ErrorCorrectionLevels.Q; 
						break;
					default:
						this.QRCodeBarcode1.ErrorCorrection = IDAutomation.QRCodeServerControl.QRCodeBarcode.ErrorCorrectionLevels.M; 
						break;
				}
			}

			// Only an exact "N" or "A" is recognised. Every other value, including lowercase
			// letters, selects AUTO.
			if (""!=Request.Params.Get("MODE") && null!=Request.Params.Get("MODE"))
			{
				string mode;
				mode = Request.Params.Get("MODE");
            
				switch(mode)
				{
					case "N":
						this.QRCodeBarcode1.EncodingMode = IDAutomation.QRCodeServerControl.QRCodeBarcode.EncodingModes.N; 
						break;
					case "A":
						this.QRCodeBarcode1.EncodingMode = IDAutomation.QRCodeServerControl.QRCodeBarcode.EncodingModes.A; 
						break;
					default:
						this.QRCodeBarcode1.EncodingMode = IDAutomation.QRCodeServerControl.QRCodeBarcode.EncodingModes.AUTO; 
						break;
				}
			}

			// TryParse leaves V at 0 when the text is not an integer, so "abc" lands in the
			// default branch and picks AUTO, as does any number outside 1 to 40. The second number
			// in each enum name is the symbol's side length in modules (17 + 4 × version). For
			// example, V=7 gives 17 + 28 = 45, so V7_45.
			if (""!=Request.Params.Get("V") && null!=Request.Params.Get("V"))
			{
			int V;
			int.TryParse(Request.Params.Get("V"), out V); 
			switch(V)
			{
				case 1:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V1_21; 
					break;
				case 2:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V2_25; 
					break;
				case 3:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V3_29; 
					break;
				case 4:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V4_33; 
					break;
				case 5:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V5_37; 
					break;
				case 6:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V6_41; 
					break;
				case 7:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V7_45; 
					break;
				case 8:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V8_49; 
					break;
				case 9:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V9_53; 
					break;
				case 10:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V10_57; 
					break;
				case 11:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V11_61; 
					break;
				case 12:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V12_65; 
					break;
				case 13:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V13_69; 
					break;
				case 14:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V14_73; 
					break;
				case 15:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V15_77; 
					break;
				case 16:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V16_81; 
					break;
				case 17:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V17_85; 
					break;
				case 18:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V18_89; 
					break;
				case 19:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V19_93; 
					break;
				case 20:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V20_97; 
					break;
				case 21:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V21_101; 
					break;
				case 22:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V22_105; 
					break;
				case 23:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V23_109; 
					break;
				case 24:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V24_113; 
					break;
				case 25:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V25_117; 
					break;
				case 26:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V26_121; 
					break;
				case 27:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V27_125; 
					break;
				case 28:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V28_129; 
					break;
				case 29:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V29_133; 
					break;
				case 30:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V30_137; 
					break;
				case 31:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V31_141; 
					break;
				case 32:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V32_145; 
					break;
				case 33:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V33_149; 
					break;
				case 34:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V34_153; 
					break;
				case 35:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V35_157; 
					break;
				case 36:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V36_161; 
					break;
				case 37:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V37_165; 
					break;
				case 38:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V38_169; 
					break;
				case 39:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V39_173; 
					break;
				case 40:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.V40_177; 
					break;
				default:
					this.QRCodeBarcode1.Version = QRCodeBarcode.Versions.AUTO; 
					break;
			}
			}
			// Convert.ToInt32 throws on non-numeric or out-of-range text. The empty catch discards
			// that exception, so a bad IR value keeps the current resolution and the image is
			// still produced.
			if (""!=Request.Params.Get("IR") && null!=Request.Params.Get("IR"))
			{
				try 
				{
					this.QRCodeBarcode1.ImageResolution=Convert.ToInt32(Request.Params.Get("IR")); 
				} 
				catch 
				{
				} 
			}
			// Color.FromName matches predefined color names such as "Red" or "Navy". A name it
			// does not know gives a color with an ARGB value of 0 rather than an error, and hex
			// codes are not parsed here. BC overrides BarColor when both are sent.
			if (""!=Request.Params.Get("BarColor") && null!=Request.Params.Get("BarColor"))
			{
				this.QRCodeBarcode1.ForeColor = Color.FromName(Request.Params.Get("BarColor")); 
			}
			if (""!=Request.Params.Get("BC") && null!=Request.Params.Get("BC"))
			{
				this.QRCodeBarcode1.ForeColor = Color.FromName(Request.Params.Get("BC")); 
			}
			// BGC is tested after BackgroundColor, so it wins when both are present.
			if (""!=Request.Params.Get("BackgroundColor") && null!=Request.Params.Get("BackgroundColor"))
			{
				this.QRCodeBarcode1.BackColor = Color.FromName(Request.Params.Get("BackgroundColor")); 
			}
			if (""!=Request.Params.Get("BGC") && null!=Request.Params.Get("BGC"))
			{
				this.QRCodeBarcode1.BackColor = Color.FromName(Request.Params.Get("BGC")); 
			}
			// CA overrides CaptionAbove, and CB below overrides CaptionBelow. The caption text
			// goes to the control unchanged.
			if (""!=Request.Params.Get("CaptionAbove") && null!=Request.Params.Get("CaptionAbove"))
			{
				this.QRCodeBarcode1.CaptionAbove = Request.Params.Get("CaptionAbove"); 
			}
			if (""!=Request.Params.Get("CA") && null!=Request.Params.Get("CA"))
			{
				this.QRCodeBarcode1.CaptionAbove = Request.Params.Get("CA"); 
			}
			if (""!=Request.Params.Get("CaptionBelow") && null!=Request.Params.Get("CaptionBelow"))
			{
				this.QRCodeBarcode1.CaptionBelow = Request.Params.Get("CaptionBelow"); 
			}
			if (""!=Request.Params.Get("CB") && null!=Request.Params.Get("CB"))
			{
				this.QRCodeBarcode1.CaptionBelow = Request.Params.Get("CB"); 
			}
			// Each new Font keeps the caption's current size and only swaps the family name. CF
			// and CaptionFont set both captions and run before the top-only and bottom-only names,
			// so the specific ones win. Example: CF=Arial&CTF=Verdana gives a Verdana top caption
			// and an Arial bottom caption.
			if (""!=Request.Params.Get("CF") && null!=Request.Params.Get("CF"))
			{
				this.QRCodeBarcode1.CaptionFontBelow = new Font(Request.Params.Get("CF"), this.QRCodeBarcode1.CaptionFontBelow.Size); 
				this.QRCodeBarcode1.CaptionFontAbove = new Font(Request.Params.Get("CF"), this.QRCodeBarcode1.CaptionFontAbove.Size); 
			}
			if (""!=Request.Params.Get("CaptionFont") && null!=Request.Params.Get("CaptionFont"))
			{
				this.QRCodeBarcode1.CaptionFontBelow = new Font(Request.Params.Get("CaptionFont"), this.QRCodeBarcode1.CaptionFontBelow.Size); 
				this.QRCodeBarcode1.CaptionFontAbove = new Font(Request.Params.Get("CaptionFont"), this.QRCodeBarcode1.CaptionFontAbove.Size); 
			}
			if (""!=Request.Params.Get("CTF") && null!=Request.Params.Get("CTF"))
			{
				this.QRCodeBarcode1.CaptionFontAbove = new Font(Request.Params.Get("CTF"), this.QRCodeBarcode1.CaptionFontAbove.Size); 
			}
			if (""!=Request.Params.Get("CaptionTopFont") && null!=Request.Params.Get("CaptionTopFont"))
			{
				this.QRCodeBarcode1.CaptionFontAbove = new Font(Request.Params.Get("CaptionTopFont"), this.QRCodeBarcode1.CaptionFontAbove.Size); 
			}
			if (""!=Request.Params.Get("CBF") && null!=Request.Params.Get("CBF"))
			{
				this.QRCodeBarcode1.CaptionFontBelow = new Font(Request.Params.Get("CBF"), this.QRCodeBarcode1.CaptionFontBelow.Size); 
			}
			if (""!=Request.Params.Get("CaptionBottomFont") && null!=Request.Params.Get("CaptionBottomFont"))
			{
				this.QRCodeBarcode1.CaptionFontBelow = new Font(Request.Params.Get("CaptionBottomFont"), this.QRCodeBarcode1.CaptionFontBelow.Size); 
			}
			// The two-caption color names come first and the top-only and bottom-only names after,
			// so CFC=Blue&CBC=Red gives a blue top caption and a red bottom caption.
			if (""!=Request.Params.Get("CFC") && null!=Request.Params.Get("CFC"))
			{
				this.QRCodeBarcode1.CaptionTopColor = Color.FromName(Request.Params.Get("CFC")); 
				this.QRCodeBarcode1.CaptionBottomColor = Color.FromName(Request.Params.Get("CFC")); 
			}
			if (""!=Request.Params.Get("CaptionFontColor") && null!=Request.Params.Get("CaptionFontColor"))
			{
				this.QRCodeBarcode1.CaptionTopColor = Color.FromName(Request.Params.Get("CaptionFontColor")); 
				this.QRCodeBarcode1.CaptionBottomColor = Color.FromName(Request.Params.Get("CaptionFontColor")); 
			}
			if (""!=Request.Params.Get("CTC") && null!=Request.Params.Get("CTC"))
			{
				this.QRCodeBarcode1.CaptionTopColor = Color.FromName(Request.Params.Get("CTC")); 
			}
			if (""!=Request.Params.Get("CaptionTopColor") && null!=Request.Params.Get("CaptionTopColor"))
			{
				this.QRCodeBarcode1.CaptionTopColor = Color.FromName(Request.Params.Get("CaptionTopColor")); 
			}
			if (""!=Request.Params.Get("CBC") && null!=Request.Params.Get("CBC"))
			{
				this.QRCodeBarcode1.CaptionBottomColor = Color.FromName(Request.Params.Get("CBC")); 
			}
			if (""!=Request.Params.Get("CaptionBottomColor") && null!=Request.Params.Get("CaptionBottomColor"))
			{
				this.QRCodeBarcode1.CaptionBottomColor = Color.FromName(Request.Params.Get("CaptionBottomColor")); 
			}
			// Size handling runs after the font-name blocks, so the new Font takes the name
			// already chosen. Example: CF=Arial&CFS=12 yields Arial at 12 points for both
			// captions. Convert.ToSingle is not wrapped in a try here, so non-numeric text raises
			// a FormatException out of Page_Load. The conversion uses the server's current culture
			// for the decimal separator.
			if (""!=Request.Params.Get("CFS") && null!=Request.Params.Get("CFS"))
			{
				string CFSsize ="";
				CFSsize=Request.Params.Get("CFS"); 
				this.QRCodeBarcode1.CaptionFontAbove=new Font(this.QRCodeBarcode1.CaptionFontAbove.Name, Convert.ToSingle(CFSsize)); 
				this.QRCodeBarcode1.CaptionFontBelow=new Font(this.QRCodeBarcode1.CaptionFontBelow.Name, Convert.ToSingle(CFSsize)); 
			}
			if (""!=Request.Params.Get("CaptionFontSize") && null!=Request.Params.Get("CaptionFontSize"))
			{
				string CFSsize ="";
				CFSsize=Request.Params.Get("CaptionFontSize"); 
				this.QRCodeBarcode1.CaptionFontAbove=new Font(this.QRCodeBarcode1.CaptionFontAbove.Name, Convert.ToSingle(CFSsize)); 
				this.QRCodeBarcode1.CaptionFontBelow=new Font(this.QRCodeBarcode1.CaptionFontBelow.Name, Convert.ToSingle(CFSsize)); 
			}
			// The top-only size (CTS, then CaptionTopSize) runs after the two-caption size, so it
			// overrides it for the top caption alone.
			if (""!=Request.Params.Get("CTS") && null!=Request.Params.Get("CTS"))
			{
				string CTSsize ="";
				CTSsize=Request.Params.Get("CTS"); 
				this.QRCodeBarcode1.CaptionFontAbove=new Font(this.QRCodeBarcode1.CaptionFontAbove.Name, Convert.ToSingle(CTSsize)); 
			}
			if (""!=Request.Params.Get("CaptionTopSize") && null!=Request.Params.Get("CaptionTopSize"))
			{
				string CTSsize ="";
				CTSsize=Request.Params.Get("CaptionTopSize"); 
				this.QRCodeBarcode1.CaptionFontAbove=new Font(this.QRCodeBarcode1.CaptionFontAbove.Name, Convert.ToSingle(CTSsize)); 
			}
			// The bottom-only size (CBS, then CaptionBottomSize) likewise overrides the
			// two-caption size for the bottom caption.
			if (""!=Request.Params.Get("CBS") && null!=Request.Params.Get("CBS"))
			{
				string CBSsize ="";
				CBSsize=Request.Params.Get("CBS"); 
				this.QRCodeBarcode1.CaptionFontBelow=new Font(this.QRCodeBarcode1.CaptionFontBelow.Name, Convert.ToSingle(CBSsize)); 
			}
			if (""!=Request.Params.Get("CaptionBottomSize") && null!=Request.Params.Get("CaptionBottomSize"))
			{
				string CBSsize ="";
				CBSsize=Request.Params.Get("CaptionBottomSize"); 
				this.QRCodeBarcode1.CaptionFontBelow=new Font(this.QRCodeBarcode1.CaptionFontBelow.Name, Convert.ToSingle(CBSsize)); 
			}
			// Three casings are accepted for each word. A value such as "cEnter" or "Left" matches
			// none of the three tests and leaves the alignment unchanged. At most one of the tests
			// can succeed for a given value.
			if (""!=Request.Params.Get("CTA") && null!=Request.Params.Get("CTA"))
			{
				if(Request.Params.Get("CTA").Equals("Center") || Request.Params.Get("CTA").Equals("center") || Request.Params.Get("CTA").Equals("CENTER")) 
				{
					this.QRCodeBarcode1.CaptionTopAlignment = StringAlignment.Center; 
				}
				if(Request.Params.Get("CTA").Equals("Far") || Request.Params.Get("CTA").Equals("far") || Request.Params.Get("CTA").Equals("FAR")) 
				{
					this.QRCodeBarcode1.CaptionTopAlignment = StringAlignment.Far; 
				}
				if(Request.Params.Get("CTA").Equals("Near") || Request.Params.Get("CTA").Equals("near") || Request.Params.Get("CTA").Equals("NEAR")) 
				{
					this.QRCodeBarcode1.CaptionTopAlignment = StringAlignment.Near; 
				}
			}
			// Tested after CTA, so CaptionTopAlignment wins when both give a valid word.
			if (""!=Request.Params.Get("CaptionTopAlignment") && null!=Request.Params.Get("CaptionTopAlignment"))
			{
				if(Request.Params.Get("CaptionTopAlignment").Equals("Center") || Request.Params.Get("CaptionTopAlignment").Equals("center") || Request.Params.Get("CaptionTopAlignment").Equals("CENTER")) 
				{
					this.QRCodeBarcode1.CaptionTopAlignment = StringAlignment.Center; 
				}
				if(Request.Params.Get("CaptionTopAlignment").Equals("Far") || Request.Params.Get("CaptionTopAlignment").Equals("far") || Request.Params.Get("CaptionTopAlignment").Equals("FAR"))
				{
					this.QRCodeBarcode1.CaptionTopAlignment = StringAlignment.Far; 
				}
				if(Request.Params.Get("CaptionTopAlignment").Equals("Near") || Request.Params.Get("CaptionTopAlignment").Equals("near") || Request.Params.Get("CaptionTopAlignment").Equals("NEAR")) 
				{
					this.QRCodeBarcode1.CaptionTopAlignment = StringAlignment.Near; 
				}
			}
			// The bottom caption uses the same three-word, three-casing rule, with
			// CaptionBottomAlignment below overriding CBA.
			if (""!=Request.Params.Get("CBA") && null!=Request.Params.Get("CBA"))
			{
				if(Request.Params.Get("CBA").Equals("Center") || Request.Params.Get("CBA").Equals("center") || Request.Params.Get("CBA").Equals("CENTER")) 
				{
					this.QRCodeBarcode1.CaptionBottomAlignment = StringAlignment.Center; 
				}
				if(Request.Params.Get("CBA").Equals("Far") || Request.Params.Get("CBA").Equals("far") || Request.Params.Get("CBA").Equals("FAR")) 
				{
					this.QRCodeBarcode1.CaptionBottomAlignment = StringAlignment.Far; 
				}
				if(Request.Params.Get("CBA").Equals("Near") || Request.Params.Get("CBA").Equals("near") || Request.Params.Get("CBA").Equals("NEAR")) 
				{
					this.QRCodeBarcode1.CaptionBottomAlignment = StringAlignment.Near; 
				}
			}
			if (""!=Request.Params.Get("CaptionBottomAlignment") && null!=Request.Params.Get("CaptionBottomAlignment"))
			{
				if(Request.Params.Get("CaptionBottomAlignment").Equals("Center") || Request.Params.Get("CaptionBottomAlignment").Equals("center") || Request.Params.Get("CaptionBottomAlignment").Equals("CENTER")) 
				{
					this.QRCodeBarcode1.CaptionBottomAlignment = StringAlignment.Center; 
				}
				if(Request.Params.Get("CaptionBottomAlignment").Equals("Far") || Request.Params.Get("CaptionBottomAlignment").Equals("far") || Request.Params.Get("CaptionBottomAlignment").Equals("FAR"))
				{
					this.QRCodeBarcode1.CaptionBottomAlignment = StringAlignment.Far; 
				}
				if(Request.Params.Get("CaptionBottomAlignment").Equals("Near") || Request.Params.Get("CaptionBottomAlignment").Equals("near") || Request.Params.Get("CaptionBottomAlignment").Equals("NEAR")) 
				{
					this.QRCodeBarcode1.CaptionBottomAlignment = StringAlignment.Near; 
				}
			}
			// Nine spellings of yes/true turn ApplyTilde on. Any other non-empty value, such as
			// "no", "1" or "YES", turns it off.
			if (""!=Request.Params.Get("PT") && null!=Request.Params.Get("PT"))
			{
				string PT;
				PT=Request.Params.Get("PT"); 
				if(PT.Equals("Y") || PT.Equals("Yes") || PT.Equals("True") || PT.Equals("TRUE") || PT.Equals("T") || PT.Equals("t") || PT.Equals("true") || PT.Equals("yes") || PT.Equals("y")) 
				{
					this.QRCodeBarcode1.ApplyTilde = true; 
				} 
				else 
				{ 
					this.QRCodeBarcode1.ApplyTilde = false; 
				} 
			}
			// Only the exact strings "90", "180" and "270" rotate the image. Anything else,
			// including "0" or "-90", resets to NoRotation.
			if (""!=Request.Params.Get("Rotate") && null!=Request.Params.Get("Rotate"))
			{
				if(Request.Params.Get("Rotate").Equals("90")) 
				{
					this.QRCodeBarcode1.RotationAngle = IDAutomation.QRCodeServerControl.QRCodeBarcode.RotationAngles.Rotate90; 
				} 
				else if(Request.Params.Get("Rotate").Equals("180")) 
				{
					this.QRCodeBarcode1.RotationAngle = IDAutomation.QRCodeServerControl.QRCodeBarcode.RotationAngles.Rotate180; 
				} 
				else if(Request.Params.Get("Rotate").Equals("270")) 
				{
					this.QRCodeBarcode1.RotationAngle = IDAutomation.QRCodeServerControl.QRCodeBarcode.RotationAngles.Rotate270; 
				}
				else 
				{
					this.QRCodeBarcode1.RotationAngle = IDAutomation.QRCodeServerControl.QRCodeBarcode.RotationAngles.NoRotation; 
				}
			}
			// O is checked after Rotate. When both are sent, O decides the angle, even if O's
			// value is unrecognised and resets the rotation.
			if (""!=Request.Params.Get("O") && null!=Request.Params.Get("O"))
			{
				if(Request.Params.Get("O").Equals("90")) 
				{
					this.QRCodeBarcode1.RotationAngle = IDAutomation.QRCodeServerControl.QRCodeBarcode.RotationAngles.Rotate90; 
				} 
				else if(Request.Params.Get("O").Equals("180")) 
				{
					this.QRCodeBarcode1.RotationAngle = IDAutomation.QRCodeServerControl.QRCodeBarcode.RotationAngles.Rotate180; 
				} 
				else if(Request.Params.Get("O").Equals("270")) 
				{
					this.QRCodeBarcode1.RotationAngle = IDAutomation.QRCodeServerControl.QRCodeBarcode.RotationAngles.Rotate270; 
				}
				else 
				{
					this.QRCodeBarcode1.RotationAngle = IDAutomation.QRCodeServerControl.QRCodeBarcode.RotationAngles.NoRotation; 
				}
			}

			if (""!=Request.Params.Get("FORMAT") && null!=Request.Params.Get("FORMAT"))
			{
				string FORMATtype;
				FORMATtype=Request.Params.Get("FORMAT"); 
				if(FORMATtype.Equals("jpeg") || FORMATtype.Equals("JPEG"))
				{       
					this.QRCodeBarcode1.OneBitPerPixelImage = false; 
					// The encoder parameter list holds a single Quality entry at 100, the top of
					// the JPEG quality scale, to keep compression loss as low as possible.
					System.Drawing.Imaging.ImageCodecInfo [] ICI=ImageCodecInfo.GetImageEncoders(); 
					EncoderParameters EP_JPG=new EncoderParameters(1);
					EncoderParameter quality=new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (byte)100);
					EP_JPG.Param[0]=quality; 
        
					Response.ContentType = "image/jpeg";  
					// Array.Find returns the first installed encoder whose MIME type is
					// image/jpeg, and Save then writes the bytes directly into the response
					// stream.
					this.QRCodeBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, Array.Find(ICI, codec => codec.MimeType == "image/jpeg"), EP_JPG); 
				}
				else if(FORMATtype.Equals("1bmp") || FORMATtype.Equals("1BMP"))
				{
					this.QRCodeBarcode1.OneBitPerPixelImage=true; 
					// The BMP is first encoded completely into a memory buffer. The buffer is then
					// copied to the response in one call.
					System.IO.MemoryStream ms=new System.IO.MemoryStream(); 
					Bitmap barimage=this.QRCodeBarcode1.GetBitmapImageForBinaryStream(); 

					Response.ContentType = "image/bmp";  

					barimage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp); 
					ms.WriteTo(Response.OutputStream); 
				}
				else
				{
					// Any unrecognised FORMAT value falls back to an eight-bit GIF with the
					// matching content type.
					this.QRCodeBarcode1.OneBitPerPixelImage = false; 
					Response.ContentType = "image/gif"; 
					this.QRCodeBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Gif);        
				}
			}
			else if (""!=Request.Params.Get("I") && null!=Request.Params.Get("I"))
			{
				string IMGtype;
				IMGtype=Request.Params.Get("I"); 
				// Same three-way choice as FORMAT. It is reached only when FORMAT was not
				// supplied.
				if(IMGtype.Equals("jpeg") || IMGtype.Equals("JPEG"))
				{       
					this.QRCodeBarcode1.OneBitPerPixelImage = false; 
					System.Drawing.Imaging.ImageCodecInfo [] ICI=ImageCodecInfo.GetImageEncoders(); 
					EncoderParameters EP_JPG=new EncoderParameters(1);
					EncoderParameter quality=new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (byte)100);
					EP_JPG.Param[0]=quality; 
        
					Response.ContentType = "image/jpeg";  
					this.QRCodeBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, Array.Find(ICI, codec => codec.MimeType == "image/jpeg"), EP_JPG); 
				}
				else if(IMGtype.Equals("1bmp") || IMGtype.Equals("1BMP"))
				{
					this.QRCodeBarcode1.OneBitPerPixelImage=true; 
					System.IO.MemoryStream ms=new System.IO.MemoryStream(); 
					Bitmap barimage=this.QRCodeBarcode1.GetBitmapImageForBinaryStream(); 

					Response.ContentType = "image/bmp";  

					barimage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp); 
					ms.WriteTo(Response.OutputStream); 
				}
				else
				{
					this.QRCodeBarcode1.OneBitPerPixelImage = false; 
					Response.ContentType = "image/gif"; 
					this.QRCodeBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Gif);        
				}
			}
			else
			{
				this.QRCodeBarcode1.OneBitPerPixelImage = false; 
				Response.ContentType = "image/gif"; 
				this.QRCodeBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Gif);       
			} 
		}


		#region Web Form Designer generated code 
		/// <summary>
		/// InitializeComponent subscribes Page_Load to the Load event. This subscription is what
		/// makes Page_Load run for each request.
		/// </summary>
		override protected void OnInit(EventArgs e) 
		{ 
			// 
			// CODEGEN: This call is required by the ASP.NET Web Form Designer. 
			// 
			InitializeComponent(); 
			// The base call raises the page's Init event after the Load handler has been attached.
			base.OnInit(e); 
		} 
    
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor. 
		/// </summary> 
		private void InitializeComponent() 
		{ 
			this.Load += new System.EventHandler(this.Page_Load); 
		} 
		#endregion 
	} 
}
