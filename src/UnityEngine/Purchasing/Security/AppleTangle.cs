using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
namespace UnityEngine.Purchasing.Security {
    public class AppleTangle
    {
        private static byte[] data = System.Convert.FromBase64String("CJKUkgyOKlAg5b6MV5k7w6aHBc+VFhcRHj2RX5HgdHMSFieW5Sc9EXtyN155dDkmMSczERRCExwEClZnbSeVFmEnGREUQgoYFhboExMUFRaCiW0bs1CcTMMBICTc0xha2QN+xgEnAxEUQhMUBBpWZ2d7cjdFeHhjCIbMCVBH/BL6SW6TOvwhtUBbQvsYiirkPF4/Dd/p2aKuGc5JC8HcKjP1/MagZ8gYUvYw3eZ6b/rwogAAY35xfnR2Y3I3dW43dnluN2d2ZWNOsBIeawBXQQYJY8SgnDQsULTCeCQhTSd1JhwnHhEUQhMRBBVCRCYEEScYERRCCgQWFugTEicUFhboJwpuN3ZkZGJ6cmQ3dnR0cmdjdnl0cjs3dHJlY35xfnR2Y3I3Z3h7fnRuEhcUlRYYFyeVFh0VlRYWF/OGvh4nBhEUQhMdBB1WZ2d7cjdeeXQ5Jh9JJ5UWBhEUQgo3E5UWHyeVFhMnXs9hiCQDcrZgg946FRQWFxa0lRY3VFYnlRY1JxoRHj2RX5HgGhYWFmN/eGV+Y24mAScDERRCExQEGlZnmGSWd9EMTB44haXvU1/ndy+JAuJSaQhbfEeBVp7TY3UcB5RWkCSdltd0JGDgLRA7QfzNGDYZza1kDliiPZFfkeAaFhYSEhcndSYcJx4RFEInlROsJ5UUtLcUFRYVFRYVJxoRHpwOnsnuXHviELw1JxX/DynvRx7ERXJ7fnZ5dHI3eHk3Y39+ZDd0cmVoVr+P7sbdcYszfAbHtKzzDD3UCL/LaTUi3TLCzhjBfMO1MzQG4La7N3Z5czd0cmVjfnF+dHZjfnh5N2c3eHE3Y39yN2N/cnk3dmdne350dry0ZoVQRELWuDhWpO/s9Gfa8bRblwM8x35Qg2Ee6eN8mjlXseBQWmgiJSYjJyQhTQAaJCInJScuJSYjJxD7ai6UnEQ3xC/TpqiNWB186DzrdXtyN2RjdnlzdmVzN2NyZXpkN3Z+cX50dmN+eHk3VmJjf3hlfmNuJqnjZIz5xXMY3G5YI8+1Ke5v6HzfHzwRFhISEBUWAQl/Y2NnZC04OGATEQQVQkQmBCcGERRCEx0EHVZnZ3MiNAJcAk4KpIPg4YuJ2Eet1k9HOVex4FBaaB9JJwgRFEIKNBMPJwGmJ0/7TRMlm3+kmArJcmTocElyqxEUQgoZEwETAzzHflCDYR7p43yacJgfozfg3Ls7N3hnoSgWJ5ugVNigDKqEVTMFPdAYCqFai0l031yXAKItuuMYGReFHKY2ATljwisazHUBeXM3dHh5c35jfnh5ZDd4cTdiZHJgYDl2Z2d7cjl0eHo4dmdne3J0djEnMxEUQhMcBApWZ2d7cjdUcmVjKjFwN50kfeAaldjJ/LQ47kR9THM4J5bUER88ERYSEhAVFSeWoQ2WpGd7cjdFeHhjN1RWJwkAGichJyMlGhEePZFfkeAaFhYSEhcUlRYWF0veDmXiShnCaEiM5TIUrUKYWkoa5md7cjdUcmVjfnF+dHZjfnh5N1ZiZXZ0Y350cjdkY3ZjcnpyeWNkOSchjls6b6D6m4zL5GCM5WHFYCdY1s4haNaQQs6wjq4lVezPwmaJabZFR72dws3z68ceECCnYmI2"); 
        /// <summary>
        /// Nothing else in this class reads this array or the key below; their only use is the call
        /// in Data, beside data.
        /// </summary>
        private static int[] order = new int[] { 49,34,3,28,18,12,15,22,53,39,52,53,29,40,44,44,39,33,27,40,29,55,25,57,34,49,39,38,33,54,45,41,34,34,49,51,42,53,50,51,49,54,54,51,45,55,59,57,51,54,52,56,53,55,57,57,57,59,59,59,60 }; 
        private static int key = 23; 

        public static byte[] Data() {
        	return Obfuscator.DeObfuscate(data, order, key);
        }
    }
}
