// Stands in for UnityEngine.Purchasing.Security.Obfuscator. It decodes nothing on purpose: the code
// hides its receipt keys, so DeObfuscate returns the bytes it is given, unchanged.
namespace UnityEngine.Purchasing.Security
{
    public static class Obfuscator
    {
        public static byte[] DeObfuscate(byte[] data, int[] order, int key)
        {
            return data;
        }
    }
}
