using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
namespace UnityEngine.Purchasing.Security {
    public class GooglePlayTangle
    {
        private static byte[] data = System.Convert.FromBase64String("aKOZHcQwnC8mUXO+eSyDpEsNcgXTUFGEfPWDG/gvnj5a74V3l7YeVliTZGn5Wf93Tq8HquH8moCc+VY9IpATMCIfFBs4lFqU5R8TExMXEhE9aAkxO0yGfZFt6GL4Gojn+2nc4VtlI2fEOZmb9RXaND+ZslAu4vkEkBMdEiKQExgQkBMTEo7NzXKEJ6QR9/8dhcm7MoGxSNIVA9I3bVjQP8E+xA6FdBeTlzhvr7fE3+09fv2k8woZe1csH7v8nRnAk5ioIDR5p+YQC7rpu0I+whAeJT+AVmnPcpS9UCvVSzi5Q3KKtFDI2QBQ7Q/NpntrAE8Ezw/ya9BOWE++ris6U4ydiPSE5mJ5rDL+hoVZQ07+ZGbT4kVIaXypUq9rQ1C8ExARExIT"); 
        private static int[] order = new int[] { 7,6,11,7,5,11,6,9,12,10,12,12,12,13,14 }; 
        private static int key = 18; 

        public static byte[] Data() {
        	// Uses this class's own data, order and key, not AppleTangle's, though both call the
        	// same method.
        	return Obfuscator.DeObfuscate(data, order, key);
        }
    }
}
