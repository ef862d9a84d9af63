using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// Makes a self-signed server certificate with its private key at run time. Mono has no CertificateRequest and
/// cannot attach a key to a loaded certificate, so Mono's own Mono.Security (in every Mono install's GAC) builds
/// the certificate and a PKCS#12 that X509Certificate2 then loads together with the key.
/// </summary>
public static class ProtocolSelfSignedCertificate
{
	public static X509Certificate2 Create(string host)
	{
		var monoSecurity = Assembly.Load("Mono.Security, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
		var rsa = new RSACryptoServiceProvider(2048);

		object builder = Activator.CreateInstance(monoSecurity.GetType("Mono.Security.X509.X509CertificateBuilder"), (byte)3);
		Set(builder, "SerialNumber", BitConverter.GetBytes(DateTime.UtcNow.Ticks));
		Set(builder, "IssuerName", "CN=" + host);
		Set(builder, "SubjectName", "CN=" + host);
		Set(builder, "NotBefore", DateTime.UtcNow.AddDays(-1));
		Set(builder, "NotAfter", DateTime.UtcNow.AddYears(1));
		Set(builder, "SubjectPublicKey", rsa);
		Set(builder, "Hash", "SHA256");
		var der = (byte[])Call(builder, "Sign", typeof(AsymmetricAlgorithm), rsa);

		object pkcs12 = Activator.CreateInstance(monoSecurity.GetType("Mono.Security.X509.PKCS12"));
		Set(pkcs12, "Password", "self-signed");
		var certType = monoSecurity.GetType("Mono.Security.X509.X509Certificate");
		Call(pkcs12, "AddCertificate", certType, Activator.CreateInstance(certType, der));
		Call(pkcs12, "AddPkcs8ShroudedKeyBag", typeof(AsymmetricAlgorithm), rsa);
		return new X509Certificate2((byte[])Call(pkcs12, "GetBytes", null, null), "self-signed");
	}

	static void Set(object target, string property, object value)
	{
		target.GetType().GetProperty(property).SetValue(target, value, null);
	}

	static object Call(object target, string method, Type parameterType, object argument)
	{
		var types = parameterType == null ? Type.EmptyTypes : new[] { parameterType };
		var args = parameterType == null ? new object[0] : new[] { argument };
		return target.GetType().GetMethod(method, types).Invoke(target, args);
	}
}
