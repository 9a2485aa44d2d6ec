/*
 * Copies the four ad unit IDs set on this component into the ShowAds singleton before its one-time
 * setup, which builds ads from them; the static methods forward show requests to ShowAds and log
 * them.
 */
using UnityEngine;

public class AdsScript : MonoBehaviour 
{
	public string AdmobBanner = string.Empty;
	public string AdmobInterstitial = string.Empty;
	public string LeadboltAlert=string.Empty;
	public string LeadboltInterstitial = string.Empty;
		
	// Use this for initialization
	void Start () 
	{
		ShowAds.Instance.lcAdmobBanner = AdmobBanner;
		ShowAds.Instance.lcAdmobIntstl = AdmobInterstitial;
		ShowAds.Instance.lcLbAlert = LeadboltAlert;
		ShowAds.Instance.lcLbIntstl = LeadboltInterstitial;
		// isFirstTime is set only after the first setup, so later Starts just refresh the IDs and
		// do not recreate the banner or interstitial.
		if(!ShowAds.Instance.isFirstTime)
		{
			ShowAds.Instance.InitializeAds();
			ShowAds.Instance.isFirstTime = true;
		}
	}


	//This function display Chartboost Fullscreen Ad
	public static void showChartboost()
	{
		ShowAds.Instance.ShowChartboost();
		Debug.Log("Show Chartboost Called!");
	}

	//This function display Admob Interstitial Ad
	public static void ShowAdmobInterstitial()
	{
		
		Debug.Log("Show Admob Interstitial Called!");
		ShowAds.Instance.ShowAdmobInterstitial();
	}

	public static void showLeadboltAlert()
	{
		ShowAds.Instance.ShowLeadboltAlert ();
		Debug.Log ("Show LeadboltAlert Called!");
	}
	public static  void ShowLeadboltInterstitial()
	{
		Debug.Log("Show LeadboltInterstitial Called!");
		ShowAds.Instance.ShowLeadboltInterstitial();
	}
}
