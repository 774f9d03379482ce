// Stand-in, not Mono's code: Debian's xsp4 4.2 was built against an older
// Mono.Security that held the TLS types below; Debian's Mono 6.8 dropped them,
// so xsp4 stops with a TypeLoadException before it serves anything. The build
// copies xsp4.exe into bin/ with its "Mono.Security" reference renamed to this
// assembly, which holds those types and forwards the rest to Mono.Security.
// HTTPS (--https) is not supported: the server stream refuses to be made.
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

[assembly: TypeForwardedTo(typeof(Mono.Security.Authenticode.PrivateKey))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.PKCS12))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.X509Certificate))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.X509CertificateCollection))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.X509Extension))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.X509ExtensionCollection))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.Extensions.ExtendedKeyUsageExtension))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.Extensions.KeyUsageExtension))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.Extensions.KeyUsages))]
[assembly: TypeForwardedTo(typeof(Mono.Security.X509.Extensions.NetscapeCertTypeExtension))]

namespace Mono.Security.Protocol.Tls
{
	public enum SecurityProtocolType { Default = -1073741824, Ssl2 = 12, Ssl3 = 48, Tls = 192 }

	public delegate AsymmetricAlgorithm PrivateKeySelectionCallback(X509Certificate certificate, string targetHost);

	public delegate bool CertificateValidationCallback(X509Certificate certificate, int[] certificateErrors);

	public abstract class SslStreamBase : System.IO.MemoryStream
	{
		public int CipherStrength { get { throw new NotSupportedException(); } }

		public int KeyExchangeStrength { get { throw new NotSupportedException(); } }
	}

	public class SslServerStream : SslStreamBase
	{
		public SslServerStream(System.IO.Stream stream, X509Certificate serverCertificate, bool clientCertificateRequired, bool ownsStream)
		{
			throw new NotSupportedException("HTTPS is not supported by this xsp4 stand-in.");
		}

		public PrivateKeySelectionCallback PrivateKeyCertSelectionDelegate { get; set; }

		public CertificateValidationCallback ClientCertValidationDelegate { get; set; }
	}
}
