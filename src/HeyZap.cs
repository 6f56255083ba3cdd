using Heyzap;
using UnityEngine;
	[System.Serializable]
	public class HeyZap : MonoBehaviour
	{
		public void Start ()
		{
			
			// Initializes Heyzap initialization will also display an interstitial ad.
			HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
			HZInterstitialAd.show ("");	// Ad will be displayed
		}
		
		// Update is called once per frame
		void Update ()
		{
		}
	}
