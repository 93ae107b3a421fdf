namespace UnityEngine.Purchasing.Security
{
    public class AppleStoreKitTestTangle
    {
        private static byte[] data = new byte[0];
        private static int[] order = new int[0];
        private static int key = 0;

        public static readonly bool IsPopulated = true;

        public static byte[] Data()
        {
            // IsPopulated is readonly true, so Data never takes this null branch.
            if (IsPopulated == false)
                return null;
            return Obfuscator.DeObfuscate(data, order, key);
        }
    }
}
