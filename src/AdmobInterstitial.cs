/*
 * Creates a Java plugin object on Awake with the interstitial unit ID, then polls it every frame
 * and shows the interstitial once it reports being loaded.
 */
using UnityEngine;

[System.Serializable]
public class AdmobInterstitial : MonoBehaviour
{
	static AdmobInterstitial s_Controller = null;
	static AndroidJavaObject jo;
	static int iTime = 0;
	public static string InterUnit_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";	
	// Use this for initialization
	void Awake ()
	{
		s_Controller = this;	
		jo = new AndroidJavaObject ("com.example.googleplayplugin.playads");		
		jo.Call ("playintads", InterUnit_Id);
	}
	
	public bool bol_ = true;
	// Update is called once per frame
	void Update ()
	{
		if (jo.Call<bool> ("isInterstitialLoaded") == true&&(bol_)) 
		{ 
			// Cleared before displaying, so the ad is shown only once per component.
			bol_ = false;
			jo.Call ("displayInterstitial");
		}
	}
}
