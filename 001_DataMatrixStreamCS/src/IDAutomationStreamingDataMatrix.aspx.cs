namespace DataMatrixStreamCS
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Drawing.Imaging;
	using System.Drawing;
	using System.IO;
	
	public class IDAutomationStreamingDataMatrix : System.Web.UI.Page
	{
		protected IDAutomation.DataMatrixServerControl.DataMatrixBarcode DataMatrixBarcode1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//--------------------------------------------- BARCODE CONFIGURATION QUERY STRING -------------------------------------------------------
			//Get the code to encode

			if (Request.Params.Get("Barcode") != "" &&
				Request.Params.Get("Barcode") != null)
			{
				DataMatrixBarcode1.DataToEncode = Request.Params.Get("Barcode");
			}

			//or if using a smaller variable name, get the code to encode
			if (Request.Params.Get("D") != "" &&
				Request.Params.Get("D") != null)
			{
				DataMatrixBarcode1.DataToEncode = Request.Params.Get("D");
			}

			//Get the X dimension in centimeters
			if (Request.Params.Get("X") != "" &&
				Request.Params.Get("X") != null)
			{
				DataMatrixBarcode1.XDimensionCM = Request.Params.Get("X");
			}

			//Get the X dimension in mils
			if (Request.Params.Get("M") != "" &&
				Request.Params.Get("M") != null)
			{
				DataMatrixBarcode1.XDimensionMILS = Request.Params.Get("M");
			}

			//Get the Left_Margin in centimeters
			if (Request.Params.Get("Left_Margin") != "" &&
				Request.Params.Get("Left_Margin") != null)
			{
				DataMatrixBarcode1.LeftMarginCM = Request.Params.Get("Left_Margin");
			}

			//or if using a smaller variable name, Get the Left_Margin in centimeters
			if (Request.Params.Get("LM") != "" &&
				Request.Params.Get("LM") != null)
			{
				DataMatrixBarcode1.LeftMarginCM = Request.Params.Get("LM");
			}

			//Get the Top_Margin in centimeters
			if (Request.Params.Get("Top_Margin") != "" &&
				Request.Params.Get("Top_Margin") != null)
			{
				DataMatrixBarcode1.TopMarginCM = Request.Params.Get("Top_Margin");
			}

			//or if using a smaller variable name, Get the Top_Margin in centimeters
			if (Request.Params.Get("TM") != "" &&
				Request.Params.Get("TM") != null)
			{
				DataMatrixBarcode1.TopMarginCM = Request.Params.Get("TM");
			}

			//Get the image resolution in DPI
			if (Request.Params.Get("IR") != "" &&
				Request.Params.Get("IR") != null)
			{
				try
				{
					DataMatrixBarcode1.ImageResolution = System.Convert.ToInt32(Request.Params.Get("IR"));
				}
				catch
				{
				}
			}

			//Get the Tilde option ( TRUE  or FALSE )
			string PT;
			if (Request.Params.Get("PT") != "" &&
				Request.Params.Get("PT") != null)
			{
				PT = Request.Params.Get("PT");
				if (PT.Equals("Y")|(PT.Equals("Yes"))|(PT.Equals("True"))|(PT.Equals("TRUE"))|(PT.Equals("T"))|(PT.Equals("t"))|(PT.Equals("true"))|(PT.Equals("yes"))| (PT.Equals("y")))
				{
					DataMatrixBarcode1.ApplyTilde = true;
				}
				else
				{
					DataMatrixBarcode1.ApplyTilde = false;
				}
			}

			//Get the rotation
			if (Request.Params.Get("Rotate") != "" &&
				Request.Params.Get("Rotate") != null)
			{
				if (Request.Params.Get("Rotate").Equals("90"))
				{
					DataMatrixBarcode1.RotationAngle = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.RotationAngles.Ninety_Degrees;
				}
				else if (Request.Params.Get("Rotate").Equals("180"))
				{
					DataMatrixBarcode1.RotationAngle = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.RotationAngles.One_Hundred_Eighty_Degrees;
				}
				else if (Request.Params.Get("Rotate").Equals("270"))
				{
					DataMatrixBarcode1.RotationAngle = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.RotationAngles.Two_Hundred_Seventy_Degrees;
				}
				else
				{
					DataMatrixBarcode1.RotationAngle = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.RotationAngles.Zero_Degrees;
				}
			}

			//Get the rotation using a smaller variable name, O
			if (Request.Params.Get("O") != "" &&
				Request.Params.Get("O") != null)
			{
				if (Request.Params.Get("O").Equals("90"))
				{
					DataMatrixBarcode1.RotationAngle = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.RotationAngles.Ninety_Degrees;
				}
				else if (Request.Params.Get("O").Equals("180"))
				{
					DataMatrixBarcode1.RotationAngle = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.RotationAngles.One_Hundred_Eighty_Degrees;
				}
				else if (Request.Params.Get("O").Equals("270"))
				{
					DataMatrixBarcode1.RotationAngle = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.RotationAngles.Two_Hundred_Seventy_Degrees;
				}
				else
				{
					DataMatrixBarcode1.RotationAngle = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.RotationAngles.Zero_Degrees;
				}
			}

			//Get the mode number
			if (Request.Params.Get("MODE") != "" &&
				Request.Params.Get("MODE") != null)
			{
				try
				{
					//Get the value as a numeric number
					int modenumber = System.Convert.ToInt32(Request.Params.Get("MODE"));

					//Set the encoding mode of the 2D barcode
					switch (modenumber)
					{
						case 0:
							DataMatrixBarcode1.EncodingMode = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.EncodingModes.NumericMode;
							break;
						case 1:
							DataMatrixBarcode1.EncodingMode = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.EncodingModes.ASCIIMode;
							break;
						case 2:
							DataMatrixBarcode1.EncodingMode = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.EncodingModes.ASCIIModeWithExtendedCharacters;
							break;
						case 3:
							DataMatrixBarcode1.EncodingMode = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.EncodingModes.BASE256Mode;
							break;
						case 4:
							DataMatrixBarcode1.EncodingMode = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.EncodingModes.GenerateOptimum;
							break;
						default:
							DataMatrixBarcode1.EncodingMode = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.EncodingModes.GenerateOptimum;
							break;
					}
				}
				catch
				{
					DataMatrixBarcode1.EncodingMode = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.EncodingModes.GenerateOptimum;
				}
			}

			//Get the preferred format number
			if (Request.Params.Get("PFMT") != "" &&
				Request.Params.Get("PFMT") != null)
			{
				try
				{
					//Get the value as a numeric number
					int PFMTnumber = System.Convert.ToInt32(Request.Params.Get("PFMT"));

					//Set the preferred format of the 2D barcode
					switch (PFMTnumber)
					{
						case 0:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.Default;							
							break;
						case 1:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TenByTen;
							break;
						case 2:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TwelveByTwelve;
							break;
						case 3:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.FourteenByFourteen;
							break;
						case 4:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.SixteenBySixteen;
							break;
						case 5:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.EightteenByEightteen;
							break;
						case 6:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TwentyByTwenty;
							break;
						case 7:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TwentySixByTwentySix;
							break;
						case 8:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.ThirtyTwoByThirtyTwo;
							break;
						case 9:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.THTYSIXBYTHTYSIX;
							break;
						case 10:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.FortyByForty;
							break;
						case 11:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.FortyEightByFortyEight;
							break;
						case 12:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.FiftyTwoByFiftyTwo;
							break;
						case 13:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.SixtyFourBySixtyFour;
							break;
						case 14:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.SeventyTwoBySeventyTwo;
							break;
						case 15:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.EightyEightByEightyEight;
							break;
						case 16:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.OneHundredByOneHundred;
							break;
						case 17:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.OneHundredTwelveByOneHundredTwelve;
							break;
						case 18:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.OneHundredTwentyFourByOneHundredTwentyFour;
							break;
						case 19:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.OneHundredFortyByOneHundredForty;
							break;
						case 20:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.OneSixtyByOneSixty;
							break;
						case 21:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.OneEightyByOneEighty;
							break;
						case 22:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TwoHundredTenByTwoHundredTen;
							break;
						case 23:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TwoHundredFortyFourByTwoHundredFortyFour;
							break;
						case 24:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TwoSixetyBytwoSixty;
							break;
						case 25:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.SIXTEENBYFORTYTWO;
							break;
						case 26:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TWELEVEBYSIXTYFOUR;
							break;
						case 27:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.FOURTEENBYEIGHTYSIX;
							break;
						case 28:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.SIXTEENBYONEFOURTYTWO;
							break;
						case 29:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.TWENTYSIXBYSEVENTYEIGHT;
							break;
						case 30:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.THIRTYTWOBYONEHUNDREDTWENTYFOUR;
							break;
						default:
							DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.Default;
							break;
					}
				}
				catch
				{
					DataMatrixBarcode1.PreferredFormat = IDAutomation.DataMatrixServerControl.DataMatrixBarcode.PreferredFormats.Default;
				}
			}

			//Get the caption above
			if (Request.Params.Get("CaptionAbove") != "" &&
				Request.Params.Get("CaptionAbove") != null)
			{
				DataMatrixBarcode1.CaptionAbove = Request.Params.Get("CaptionAbove");
			}

			//Get the caption above
			if (Request.Params.Get("CA") != "" &&
				Request.Params.Get("CA") != null)
			{
				DataMatrixBarcode1.CaptionAbove = Request.Params.Get("CA");
			}

			//Get the caption below
			if (Request.Params.Get("CaptionBelow") != "" &&
				Request.Params.Get("CaptionBelow") != null)
			{
				DataMatrixBarcode1.CaptionBelow = Request.Params.Get("CaptionBelow");
			}

			//Get the caption below
			if (Request.Params.Get("CB") != "" &&
				Request.Params.Get("CB") != null)
			{
				DataMatrixBarcode1.CaptionBelow = Request.Params.Get("CB");
			}

			//Get the caption font name
			if (Request.Params.Get("CF") != "" &&
				Request.Params.Get("CF") != null)
			{
				DataMatrixBarcode1.CaptionFontAbove = new Font(Request.Params.Get("CF"), DataMatrixBarcode1.CaptionFontAbove.Size);
				DataMatrixBarcode1.CaptionFontBelow = new Font(Request.Params.Get("CF"), DataMatrixBarcode1.CaptionFontBelow.Size);
			}

			//Get the caption font name
			if (Request.Params.Get("CaptionFont") != "" &&
				Request.Params.Get("CaptionFont") != null)
			{
				DataMatrixBarcode1.CaptionFontAbove = new Font(Request.Params.Get("CaptionFont"), DataMatrixBarcode1.CaptionFontAbove.Size);
				DataMatrixBarcode1.CaptionFontBelow = new Font(Request.Params.Get("CaptionFont"), DataMatrixBarcode1.CaptionFontBelow.Size);
			}

			//Get the caption font name
			if (Request.Params.Get("CTF") != "" &&
				Request.Params.Get("CTF") != null)
			{
				DataMatrixBarcode1.CaptionFontAbove = new Font(Request.Params.Get("CTF"), DataMatrixBarcode1.CaptionFontAbove.Size);
			}

			//Get the caption font name
			if (Request.Params.Get("CaptionTopFont") != "" &&
				Request.Params.Get("CaptionTopFont") != null)
			{
				DataMatrixBarcode1.CaptionFontAbove = new Font(Request.Params.Get("CaptionTopFont"), DataMatrixBarcode1.CaptionFontAbove.Size);
			}

			//Get the caption font name
			if (Request.Params.Get("CBF") != "" &&
				Request.Params.Get("CBF") != null)
			{
				DataMatrixBarcode1.CaptionFontBelow = new Font(Request.Params.Get("CBF"), DataMatrixBarcode1.CaptionFontBelow.Size);
			}

			//Get the caption font name
			if (Request.Params.Get("CaptionBottomFont") != "" &&
				Request.Params.Get("CaptionBottomFont") != null)
			{
				DataMatrixBarcode1.CaptionFontBelow = new Font(Request.Params.Get("CaptionBottomFont"), DataMatrixBarcode1.CaptionFontBelow.Size);
			}

			//Get the caption font color
			if (Request.Params.Get("CFC") != "" &&
				Request.Params.Get("CFC") != null)
			{
				DataMatrixBarcode1.CaptionTopColor = Color.FromName(Request.Params.Get("CFC"));
				DataMatrixBarcode1.CaptionBottomColor = Color.FromName(Request.Params.Get("CFC"));
			}

			//Get the caption font color
			if (Request.Params.Get("CaptionFontColor") != "" &&
				Request.Params.Get("CaptionFontColor") != null)
			{
				DataMatrixBarcode1.CaptionTopColor = Color.FromName(Request.Params.Get("CaptionFontColor"));
				DataMatrixBarcode1.CaptionBottomColor = Color.FromName(Request.Params.Get("CaptionFontColor"));
			}

			//Get the caption top color
			if (Request.Params.Get("CTC") != "" &&
				Request.Params.Get("CTC") != null)
			{
				DataMatrixBarcode1.CaptionTopColor = Color.FromName(Request.Params.Get("CTC"));
			}

			//Get the caption top color
			if (Request.Params.Get("CaptionTopColor") != "" &&
				Request.Params.Get("CaptionTopColor") != null)
			{
				DataMatrixBarcode1.CaptionTopColor = Color.FromName(Request.Params.Get("CaptionTopColor"));
			}

			//Get the caption bottom color
			if (Request.Params.Get("CBC") != "" &&
				Request.Params.Get("CBC") != null)
			{
				DataMatrixBarcode1.CaptionBottomColor = Color.FromName(Request.Params.Get("CBC"));
			}

			//Get the caption bottom color
			if (Request.Params.Get("CaptionBottomColor") != "" &&
				Request.Params.Get("CaptionBottomColor") != null)
			{
				DataMatrixBarcode1.CaptionBottomColor = Color.FromName(Request.Params.Get("CaptionBottomColor"));
			}

			//Get the caption font size
			if (Request.Params.Get("CFS") != "" &&
				Request.Params.Get("CFS") != null)
			{
				string CFSsize;
				CFSsize = Request.Params.Get("CFS");
				DataMatrixBarcode1.CaptionFontAbove = new Font(DataMatrixBarcode1.CaptionFontAbove.Name, System.Convert.ToSingle(CFSsize));
				DataMatrixBarcode1.CaptionFontBelow = new Font(DataMatrixBarcode1.CaptionFontBelow.Name, System.Convert.ToSingle(CFSsize));
			}

			//Get the caption font size
			if (Request.Params.Get("CaptionFontSize") != "" &&
				Request.Params.Get("CaptionFontSize") != null)
			{
				string CFSsize;
				CFSsize = Request.Params.Get("CaptionFontSize");
				DataMatrixBarcode1.CaptionFontAbove = new Font(DataMatrixBarcode1.CaptionFontAbove.Name, System.Convert.ToSingle(CFSsize));
				DataMatrixBarcode1.CaptionFontBelow = new Font(DataMatrixBarcode1.CaptionFontBelow.Name, System.Convert.ToSingle(CFSsize));
			}

			//Get the caption top font size
			if (Request.Params.Get("CTS") != "" &&
				Request.Params.Get("CTS") != null)
			{
				string CTSsize;
				CTSsize = Request.Params.Get("CTS");
				DataMatrixBarcode1.CaptionFontAbove = new Font(DataMatrixBarcode1.CaptionFontAbove.Name, System.Convert.ToSingle(CTSsize));
			}

			//Get the caption top font size
			if (Request.Params.Get("CaptionTopSize") != "" &&
				Request.Params.Get("CaptionTopSize") != null)
			{
				string CTSsize;
				CTSsize = Request.Params.Get("CaptionTopSize");
				DataMatrixBarcode1.CaptionFontAbove = new Font(DataMatrixBarcode1.CaptionFontAbove.Name, System.Convert.ToSingle(CTSsize));
			}

			//Get the caption bottom font size
			if (Request.Params.Get("CBS") != "" &&
				Request.Params.Get("CBS") != null)
			{
				string CBSsize;
				CBSsize = Request.Params.Get("CBS");
				DataMatrixBarcode1.CaptionFontBelow = new Font(DataMatrixBarcode1.CaptionFontBelow.Name, System.Convert.ToSingle(CBSsize));
			}

			//Get the caption bottom font size
			if (Request.Params.Get("CaptionBottomSize") != "" &&
				Request.Params.Get("CaptionBottomSize") != null)
			{
				string CBSsize;
				CBSsize = Request.Params.Get("CaptionBottomSize");
				DataMatrixBarcode1.CaptionFontBelow = new Font(DataMatrixBarcode1.CaptionFontBelow.Name, System.Convert.ToSingle(CBSsize));
			}

			//Get the barcode color
			if (Request.Params.Get("BarColor") != "" &&
				Request.Params.Get("BarColor") != null)
			{
				this.DataMatrixBarcode1.ForeColor = Color.FromName(Request.Params.Get("BarColor"));
			}

			//Get the barcode color
			if (Request.Params.Get("BC") != "" &&
				Request.Params.Get("BC") != null)
			{
				this.DataMatrixBarcode1.ForeColor = Color.FromName(Request.Params.Get("BC"));
			}

			//Get the barcode background color
			if (Request.Params.Get("BackgroundColor") != "" &&
				Request.Params.Get("BackgroundColor") != null)
			{
				this.DataMatrixBarcode1.BackColor = Color.FromName(Request.Params.Get("BackgroundColor"));
			}

			//Get the barcode background color
			if (Request.Params.Get("BGC") != "" &&
				Request.Params.Get("BGC") != null)
			{
				this.DataMatrixBarcode1.BackColor = Color.FromName(Request.Params.Get("BGC"));
			}

			//Get the caption top alignment
			if (Request.Params.Get("CTA") != "" &&
				Request.Params.Get("CTA") != null)
			{
				if (Request.Params.Get("CTA").Equals("Center") ||
					Request.Params.Get("CTA").Equals("center") ||
					Request.Params.Get("CTA").Equals("CENTER"))
				{
					DataMatrixBarcode1.CaptionTopAlignment = StringAlignment.Center;
				}

				if (Request.Params.Get("CTA").Equals("Far") ||
					Request.Params.Get("CTA").Equals("far") ||
					Request.Params.Get("CTA").Equals("FAR"))
				{
					DataMatrixBarcode1.CaptionTopAlignment = StringAlignment.Far;
				}

				if (Request.Params.Get("CTA").Equals("Near") ||
					Request.Params.Get("CTA").Equals("near") ||
					Request.Params.Get("CTA").Equals("NEAR"))
				{
					DataMatrixBarcode1.CaptionTopAlignment = StringAlignment.Near;
				}

			}

			//Get the caption top alignment
			if (Request.Params.Get("CaptionTopAlignment") != "" &&
				Request.Params.Get("CaptionTopAlignment") != null)
			{
				if (Request.Params.Get("CaptionTopAlignment").Equals("Center") ||
					Request.Params.Get("CaptionTopAlignment").Equals("center") ||
					Request.Params.Get("CaptionTopAlignment").Equals("CENTER"))
				{
					DataMatrixBarcode1.CaptionTopAlignment = StringAlignment.Center;
				}

				if (Request.Params.Get("CaptionTopAlignment").Equals("Far") ||
					Request.Params.Get("CaptionTopAlignment").Equals("far") ||
					Request.Params.Get("CaptionTopAlignment").Equals("FAR"))
				{
					DataMatrixBarcode1.CaptionTopAlignment = StringAlignment.Far;
				}

				if (Request.Params.Get("CaptionTopAlignment").Equals("Near") ||
					Request.Params.Get("CaptionTopAlignment").Equals("near") ||
					Request.Params.Get("CaptionTopAlignment").Equals("NEAR"))
				{
					DataMatrixBarcode1.CaptionTopAlignment = StringAlignment.Near;
				}

			}

			//Get the caption bottom alignment
			if (Request.Params.Get("CBA") != "" &&
				Request.Params.Get("CBA") != null)
			{
				if (Request.Params.Get("CBA").Equals("Center") ||
					Request.Params.Get("CBA").Equals("center") ||
					Request.Params.Get("CBA").Equals("CENTER"))
				{
					DataMatrixBarcode1.CaptionBottomAlignment = StringAlignment.Center;
				}

				if (Request.Params.Get("CBA").Equals("Far") ||
					Request.Params.Get("CBA").Equals("far") ||
					Request.Params.Get("CBA").Equals("FAR"))
				{
					DataMatrixBarcode1.CaptionBottomAlignment = StringAlignment.Far;
				}

				if (Request.Params.Get("CBA").Equals("Near") ||
					Request.Params.Get("CBA").Equals("near") ||
					Request.Params.Get("CBA").Equals("NEAR"))
				{
					DataMatrixBarcode1.CaptionBottomAlignment = StringAlignment.Near;
				}

			}

			//Get the caption bottom alignment
			if (Request.Params.Get("CaptionBottomAlignment") != "" &&
				Request.Params.Get("CaptionBottomAlignment") != null)
			{
				if (Request.Params.Get("CaptionBottomAlignment").Equals("Center") ||
					Request.Params.Get("CaptionBottomAlignment").Equals("center") ||
					Request.Params.Get("CaptionBottomAlignment").Equals("CENTER"))
				{
					DataMatrixBarcode1.CaptionBottomAlignment = StringAlignment.Center;
				}

				if (Request.Params.Get("CaptionBottomAlignment").Equals("Far") ||
					Request.Params.Get("CaptionBottomAlignment").Equals("far") ||
					Request.Params.Get("CaptionBottomAlignment").Equals("FAR"))
				{
					DataMatrixBarcode1.CaptionBottomAlignment = StringAlignment.Far;
				}

				if (Request.Params.Get("CaptionBottomAlignment").Equals("Near") ||
					Request.Params.Get("CaptionBottomAlignment").Equals("near") ||
					Request.Params.Get("CaptionBottomAlignment").Equals("NEAR"))
				{
					DataMatrixBarcode1.CaptionBottomAlignment = StringAlignment.Near;
				}

			}

			//Get the image format to use
			if (Request.Params.Get("FORMAT") != "" &&
				Request.Params.Get("FORMAT") != null)
			{
				string FORMATtype;
				FORMATtype = Request.Params.Get("FORMAT");
				if (FORMATtype.Equals("jpeg") || FORMATtype.Equals("JPEG"))
				{
					//turn off the one bit image output
					this.DataMatrixBarcode1.OneBitPerPixelImage = false;

					//Get an available encoder
					ImageCodecInfo[] ICI = ImageCodecInfo.GetImageEncoders();

					//Set the encoder compression parameters
					EncoderParameters EP_JPG = new EncoderParameters(1);
					EncoderParameter quality = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (byte) 100);
					EP_JPG.Param[0] = quality;

					//Set the output stream content type
					Response.ContentType = "image/jpeg";

					//Save the barcode image to the output stream
					this.DataMatrixBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, Array.Find(ICI, codec => codec.MimeType == "image/jpeg"), EP_JPG);

				}
				else if (FORMATtype.Equals("1bmp") || FORMATtype.Equals("1BMP"))
				{
					//turn on the one bit image output
					this.DataMatrixBarcode1.OneBitPerPixelImage = true;

					//create a memory stream to hold the image for conversion to a 1 bit per pixel image
					MemoryStream stream1 = new MemoryStream();

					//get the control's one bit per pixel image itself
					Bitmap barimage = this.DataMatrixBarcode1.GetBitmapImageForBinaryStream();

					//Set the response type to a .bmp file
					Response.ContentType = "image/bmp";

					//Stream the image into the memory stream for conversion to a bmp type that can hold a 1 bit per pixel image
					barimage.Save(stream1, System.Drawing.Imaging.ImageFormat.Bmp);

					//Write the memory stream to the output stream
					stream1.WriteTo(Response.OutputStream);

				}
				else
				{
					this.DataMatrixBarcode1.OneBitPerPixelImage = false;
					//Set the output stream content type to a GIF by default
					Response.ContentType = "image/gif";

					//Save the barcode image to the output stream
					this.DataMatrixBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Gif);
				}
				return;
			}

			//Get the image format to use with smaller variable name, I
			if (Request.Params.Get("I") != "" &&
				Request.Params.Get("I") != null)
			{
				string IMGtype;
				IMGtype = Request.Params.Get("I");
				if (IMGtype.Equals("jpeg") || IMGtype.Equals("JPEG"))
				{
					//turn off the one bit image output
					this.DataMatrixBarcode1.OneBitPerPixelImage = false;

					//Get an available encoder
					ImageCodecInfo[] ICI = ImageCodecInfo.GetImageEncoders();

					//Set the encoder compression parameters
					EncoderParameters EP_JPG = new EncoderParameters(1);
					EncoderParameter quality = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (byte) 100);
					EP_JPG.Param[0] = quality;

					//Set the output stream content type
					Response.ContentType = "image/jpeg";

					//Save the barcode image to the output stream
					this.DataMatrixBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, Array.Find(ICI, codec => codec.MimeType == "image/jpeg"), EP_JPG);

				}
				else if (IMGtype.Equals("1bmp") || IMGtype.Equals("1BMP"))
				{
					//turn on the one bit image output
					this.DataMatrixBarcode1.OneBitPerPixelImage = true;

					//create a memory stream to hold the image for conversion to a 1 bit per pixel image
					MemoryStream stream1 = new MemoryStream();

					//get the control's one bit per pixel image itself
					Bitmap barimage = this.DataMatrixBarcode1.GetBitmapImageForBinaryStream();

					//Set the response type to a .bmp file
					Response.ContentType = "image/bmp";

					//Stream the image into the memory stream for conversion to a bmp type that can hold a 1 bit per pixel image
					barimage.Save(stream1, System.Drawing.Imaging.ImageFormat.Bmp);

					//Write the memory stream to the output stream
					stream1.WriteTo(Response.OutputStream);

				}
				else
				{
					this.DataMatrixBarcode1.OneBitPerPixelImage = false;
					//Set the output stream content type to a GIF by default
					Response.ContentType = "image/gif";

					//Save the barcode image to the output stream
					this.DataMatrixBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Gif);
				}
			}

			//No images was specified, so just use a GIF...
			else
			{
				this.DataMatrixBarcode1.OneBitPerPixelImage = false;
				//Set the output stream content type to a GIF by default
				Response.ContentType = "image/gif";

				//Save the barcode image to the output stream
				this.DataMatrixBarcode1.GetBitmapImageForBinaryStream().Save(Response.OutputStream, System.Drawing.Imaging.ImageFormat.Gif);
			}
			//------------------------------------------- END BARCODE CONFIGURATION QUERY STRING -----------------------------------------------------
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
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
