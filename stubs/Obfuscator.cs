// Stand-in for the Obfuscator of Unity IAP, the store's purchasing package, which is not rebuilt:
// it decodes nothing and hands back a copy of the data.
namespace UnityEngine.Purchasing.Security
{
	public static class Obfuscator
	{
		public static byte[] DeObfuscate(byte[] data, int[] order, int key)
		{
			return (byte[])data.Clone();
		}
	}
}
