// A plain stand-in for AdMob's Android plugin, the Java class com.example.googleplayplugin.playads that
// AdmobInterstitial reaches through AndroidJavaObject. No network and no real ads: it prints what a user would see.
using System;

namespace com.example.googleplayplugin
{
    public class playads
    {
        string unitId;
        bool loaded;

        /// <summary>Requests an interstitial for that ad unit; with nothing to fetch here, it loads at once.</summary>
        public void playintads(string unitId)
        {
            this.unitId = unitId;
            loaded = true;
        }

        public bool isInterstitialLoaded() { return loaded; }

        public void displayInterstitial()
        {
            if (!loaded)
                return;
            loaded = false;
            Console.WriteLine("AdMob interstitial shown, ad unit " + unitId);
        }
    }
}
