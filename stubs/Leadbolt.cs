// A plain stand-in for Leadbolt's AdController, which LeadboltAd calls. No network and no real ads: it prints what
// a user would see.
using System;

public static class AdController
{
    public const string TYPE_DISPLAY = "display";
    static string sectionId, type;
    static string cached;

    public static void initAdWithSectionId(string sectionId, string type)
    {
        AdController.sectionId = sectionId;
        AdController.type = type;
    }

    /// <summary>Fetches one ad of the set type for the set section into the cache.</summary>
    public static void loadAdToCache() { cached = Fetch(); }

    /// <summary>Shows the cached ad, or fetches one and shows it when none is cached.</summary>
    public static void loadAd()
    {
        Console.WriteLine("Leadbolt ad shown: " + (cached ?? Fetch()));
        cached = null;
    }

    static string Fetch() { return type + " ad for section " + sectionId; }
}
