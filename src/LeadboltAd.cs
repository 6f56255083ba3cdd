using UnityEngine;
[System.Serializable]
public class LeadboltAd : MonoBehaviour
{

	// Use this for initialization
	public void Start ()
	{
	}
	
	// Update is called once per frame
	public void Update ()
	{
	}
	/// <summary>
	/// When a module fails, a display ad is requested in its place.
	/// </summary>
	public void onModuleFailedEvent ()
	{
		LeadboltAd.loadDisplayAd ();
	}
	public static void loadDisplayAd ()
	{
		AdController.initAdWithSectionId ("YOUR_LEADBOLT_SECTION_ID", AdController.TYPE_DISPLAY);	
		// Caches a request first so the following load can show it without waiting.
		AdController.loadAdToCache (); //prefetch the display type ad request ready for use when the app needs it	
		AdController.loadAd (); //load and display the ad for users to see
	}
}
