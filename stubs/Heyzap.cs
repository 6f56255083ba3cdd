// A plain stand-in for the Heyzap ad SDK that HeyZap calls. No network and no real ads: it prints what a user would see.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 1;
        internal static string publisherId;

        public static void start(string publisherId, int flags) { HeyzapAds.publisherId = publisherId; }
    }

    public static class HZInterstitialAd
    {
        /// <summary>Shows an interstitial, once the SDK has been started.</summary>
        public static void show(string tag)
        {
            if (HeyzapAds.publisherId != null)
                Console.WriteLine("Heyzap interstitial shown, publisher " + HeyzapAds.publisherId + ", tag '" + tag + "'");
        }
    }
}
