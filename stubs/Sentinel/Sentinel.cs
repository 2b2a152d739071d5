// Stand-in for the licence-key client library (SentinelNET). The real one talks to a hardware or
// software protection key; none can be had here. This stand-in always refuses: no key is ever
// present, and every key operation fails with a message saying that no licence key is available.
// Nothing (setting, file, argument or call) can make a key present. The program therefore runs in
// its demo mode.
using System;

namespace SentinelNET
{
    /// <summary>Product identifier passed to <see cref="Sentinel.InitInstance"/>.</summary>
    public enum ProductId
    {
    }

    /// <summary>Information stored in a licence key.</summary>
    public struct KeyInfo
    {
        public string CustomerName;
    }

    public static class Sentinel
    {
        private const string NoKey = "Лицензионный ключ не найден: программа работает в демонстрационном режиме.";

        /// <summary>Always false: no licence key is available.</summary>
        public static bool KeyPresent
        {
            get { return false; }
        }

        public static string LastErrorMessage { get; private set; } = string.Empty;

        public static void InitInstance(ProductId product, int featureId, int subFeatureId, long keyId, uint releaseDate)
        {
            LastErrorMessage = NoKey;
        }

        public static bool GetKeyInfo(out KeyInfo info)
        {
            info = new KeyInfo { CustomerName = string.Empty };
            LastErrorMessage = NoKey;
            return false;
        }

        public static bool UpdateKey(out bool errorWindowShown, IntPtr owner)
        {
            errorWindowShown = false;
            LastErrorMessage = NoKey;
            return false;
        }

        public static bool CreateC2V(bool fingerprint, out bool errorWindowShown, IntPtr owner)
        {
            errorWindowShown = false;
            LastErrorMessage = NoKey;
            return false;
        }

        public static void Logout()
        {
        }
    }
}
