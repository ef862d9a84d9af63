// Stand-in for Unity IAP's receipt security (UnityEngine.Purchasing.Security): the validator and the generated store-key classes, with no key and nothing that validates.
namespace UnityEngine.Purchasing.Security
{
	public class CrossPlatformValidator
	{
		public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
		{
		}
	}

	// The project-generated key classes: no key is made here.
	public static class GooglePlayTangle
	{
		public static byte[] Data()
		{
			return new byte[0];
		}
	}

	public static class AppleTangle
	{
		public static byte[] Data()
		{
			return new byte[0];
		}
	}
}
