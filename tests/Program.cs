// Starts each app under xsp4 (stubs/xsp4/xsp4) on 127.0.0.1, requests its page
// and reads the returned image with ZXing.Net.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZXing;

static class Program
{
	/// <summary>
	/// App folders and stubs/xsp4/xsp4 are found here, two levels above the test binary's folder.
	/// </summary>
	static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
	static int passed, failed;

	/// <summary>
	/// Each app runs under its own server, which Serve starts and kills; the exit code is 1 if any
	/// test failed, else 0.
	/// </summary>
	static int Main()
	{
		Serve("001_DataMatrixStreamCS", "IDAutomationStreamingDataMatrix.aspx", page =>
		{
			Test("Data Matrix: gif, jpeg and 1bmp decode to the text with their content type", () =>
			{
				Expect(Decode(page, "D=Hello%20World&PFMT=1&CA=Top&CB=Bottom&O=90&I=1bmp", "image/bmp", BarcodeFormat.DATA_MATRIX).Text, "Hello World");
				Expect(Decode(page, "D=Hello&FORMAT=gif", "image/gif", BarcodeFormat.DATA_MATRIX).Text, "Hello");
				Expect(Fetch(page, "D=Hello&I=1bmp", "image/bmp").PixelFormat, PixelFormat.Format1bppIndexed);
				// With no query, the page must still return a readable symbol holding some text.
				Expect(Decode(page, "", "image/gif", BarcodeFormat.DATA_MATRIX).Text != "", true);
				// The test takes the corner pixel to be background, here yellow: high red and
				// green, low blue, with slack for JPEG's lossy colours.
				using (Bitmap image = Fetch(page, "D=12345&X=0.05&BC=Blue&BGC=Yellow&I=jpeg", "image/jpeg"))
				{
					Expect(Read(image, BarcodeFormat.DATA_MATRIX).Text, "12345");
					Color corner = image.GetPixel(0, 0);
					Expect(corner.R > 200 && corner.G > 200 && corner.B < 80, true);
				}
			});
			Test("Data Matrix: PFMT gives the ECC 200 size at its position, square or rectangular", () =>
			{
				// Position 9 is the ninth square size, 26x26. Position 25 is past the 24 square
				// sizes, so it is the first rectangular one, 18 columns by 8 rows.
				Expect(Size(page, "D=Hi&PFMT=9"), "26x26");
				Expect(Size(page, "D=Hi&PFMT=25"), "18x8");
			});
			Test("Data Matrix: O turns the symbol with its captions", () =>
			{
				using (Bitmap upright = Fetch(page, "D=Turn&CA=Top&CB=Bottom&O=0", "image/gif"))
				using (Bitmap turned = Fetch(page, "D=Turn&CA=Top&CB=Bottom&O=90", "image/gif"))
				{
					// Captions above and below make the upright image taller than wide, so a
					// quarter turn must make it wider than tall, and the symbol must still read.
					Expect(upright.Height > upright.Width && turned.Width > turned.Height, true);
					Expect(Read(turned, BarcodeFormat.DATA_MATRIX).Text, "Turn");
				}
			});
			Test("Data Matrix: PT applies ~dNNN, else it is kept as typed", () =>
			{
				// ~d066 is character 66, B, so A~d066C becomes ABC.
				Expect(Decode(page, "D=A~d066C&PT=Y", "image/gif", BarcodeFormat.DATA_MATRIX).Text, "ABC");
				Expect(Decode(page, "D=A~d066C", "image/gif", BarcodeFormat.DATA_MATRIX).Text, "A~d066C");
			});
			Test("Data Matrix: module size from X (cm) or M (mils) at IR dpi", () =>
			{
				// X=0.254 cm is 0.1 inch, which is 10 pixels at 100 dpi, and Hi fits a 10x10
				// symbol, so the image is 100 pixels wide. M=50 mils is 0.05 inch, or 5 pixels,
				// giving 50 wide, so M wins over X.
				using (Bitmap cm = Fetch(page, "D=Hi&LM=0&TM=0&IR=100&X=0.254", "image/gif"))
				using (Bitmap mils = Fetch(page, "D=Hi&LM=0&TM=0&IR=100&X=0.05&M=50", "image/gif"))
				{
					Expect(cm.Width, 100);
					Expect(mils.Width, 50);
				}
			});
		});
		Serve("002_QRCodeStreamCS", "IDAutomationStreamingQRCode.aspx", page =>
		{
			Test("QR Code: gif, jpeg and 1bmp decode to the text with their content type", () =>
			{
				Expect(Decode(page, "D=Hello%20QR&ECL=H&V=5&CA=Top&CB=Bottom&O=180&I=1bmp", "image/bmp", BarcodeFormat.QR_CODE).Text, "Hello QR");
				Expect(Decode(page, "D=HELLO123&MODE=A&BC=Red&I=jpeg", "image/jpeg", BarcodeFormat.QR_CODE).Text, "HELLO123");
				Expect(Decode(page, "D=Hello&FORMAT=gif", "image/gif", BarcodeFormat.QR_CODE).Text, "Hello");
				// FORMAT works like I, and 1bmp must come back as a one-bit indexed bitmap.
				Expect(Fetch(page, "D=Hello&FORMAT=1bmp", "image/bmp").PixelFormat, PixelFormat.Format1bppIndexed);
			});
			Test("QR Code: ECL sets the level and V the module count, AUTO the smallest", () =>
			{
				Expect(Decode(page, "D=Hello%20QR&ECL=H&V=5", "image/gif", BarcodeFormat.QR_CODE).ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL], "H");
				// Version 5 has 17 + 4 x 5 = 37 modules a side. At level L with no V, Hello QR
				// fits version 1, which has 21 modules.
				Expect(Size(page, "D=Hello%20QR&ECL=H&V=5"), "37x37");
				Expect(Decode(page, "D=Hello%20QR&ECL=L", "image/gif", BarcodeFormat.QR_CODE).ResultMetadata[ResultMetadataType.ERROR_CORRECTION_LEVEL], "L");
				Expect(Size(page, "D=Hello%20QR&ECL=L"), "21x21");
			});
		});
		Console.WriteLine(passed + " passed, " + failed + " failed");
		return failed == 0 ? 0 : 1;
	}

	// Starts the app the way the README does, runs the tests against its page, then stops it.
	static void Serve(string app, string page, Action<string> tests)
	{
		// Port 0 lets the system pick a free port, which is released at once so xsp4 can bind it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint) probe.LocalEndpoint).Port;
		probe.Stop();
		ProcessStartInfo start = new ProcessStartInfo(Path.Combine(Root, "stubs", "xsp4", "xsp4"), "--address 127.0.0.1 --port " + port + " --root . --nonstop");
		start.WorkingDirectory = Path.Combine(Root, app, "src");
		start.UseShellExecute = false;
		using (Process server = Process.Start(start))
		{
			string url = "http://127.0.0.1:" + port + "/" + page;
			// Polls up to 120 times, 500 ms apart (about a minute). Any WebException, whether a
			// refused connection or an error status, means not ready. If the page never answers,
			// the tests still run and fail.
			for (int tries = 0; tries < 120; tries++)
			{
				try
				{
					new WebClient().DownloadData(url);
					break;
				}
				catch (WebException)
				{
					Thread.Sleep(500);
				}
			}
			try
			{
				tests(url);
			}
			finally
			{
				// Stops the server even when the tests throw.
				server.Kill();
			}
		}
	}

	static void Test(string name, Action body)
	{
		// Any exception fails only this test, and the run goes on.
		try
		{
			body();
			passed++;
			Console.WriteLine("pass  " + name);
		}
		catch (Exception e)
		{
			failed++;
			Console.WriteLine("FAIL  " + name + ": " + e.Message);
		}
	}

	static void Expect(object actual, object expected)
	{
		// Static Equals compares boxed ints, bools, enums and strings by value, and a null actual
		// fails instead of crashing.
		if (!Equals(actual, expected))
		{
			throw new Exception("expected " + expected + ", got " + actual);
		}
	}

	static Bitmap Fetch(string page, string query, string contentType)
	{
		WebClient client = new WebClient();
		byte[] body = client.DownloadData(page + "?" + query);
		Expect(client.ResponseHeaders["Content-Type"], contentType);
		// The stream stays open because a Bitmap built from a stream needs it for the bitmap's
		// whole lifetime. The caller owns the bitmap.
		return new Bitmap(new MemoryStream(body));
	}

	static Result Decode(string page, string query, string contentType, BarcodeFormat format)
	{
		using (Bitmap image = Fetch(page, query, contentType))
		{
			return Read(image, format);
		}
	}

	static Result Read(Bitmap image, BarcodeFormat format)
	{
		BarcodeReader reader = new BarcodeReader();
		reader.Options.PossibleFormats = new List<BarcodeFormat> { format };
		reader.Options.TryHarder = true;
		Result result = reader.Decode(image);
		if (result == null)
		{
			// ZXing's Data Matrix detector misses the smallest symbols that a scan of the bare symbol reads.
			reader.Options.PureBarcode = true;
			result = reader.Decode(image);
		}
		if (result == null)
		{
			throw new Exception("no " + format + " symbol found");
		}
		return result;
	}

	// The symbol's size in modules (columns x rows): drawn without margins at 10 pixels a module.
	static string Size(string page, string query)
	{
		// Zero margins and X=0.254 cm at 100 dpi make each module exactly 10 pixels, and the query
		// must add no captions.
		using (Bitmap image = Fetch(page, query + "&LM=0&TM=0&X=0.254&IR=100", "image/gif"))
		{
			return image.Width / 10 + "x" + image.Height / 10;
		}
	}
}
