/*
 * Lazily created singleton holding the ad unit IDs and the AdMob banner and interstitial, wrapping
 * the Chartboost, Google Mobile Ads, Leadbolt AdController and Unity Ads calls. AdsScript fills
 * the ID fields and then calls InitializeAds, which caches a Chartboost interstitial and creates
 * both AdMob ads. The banner and interstitial stay null until then, so the show and hide methods
 * need that order.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class ShowAds
{
	static ShowAds instance;

	public int ShowAdCounter = 0;
	/// <summary>
	/// Set true by AdsScript after InitializeAds; this class never reads it.
	/// </summary>
	public bool isFirstTime;
	public string lcAdmobBanner,lcAdmobIntstl,lcLbAlert,lcLbIntstl;
	
	private BannerView banner;
	public InterstitialAd interstitial;
	ShowAds ()
	{}
	
	public static ShowAds Instance
	{	get 
		{
			if(instance == null)
			{
				instance = new ShowAds();
			}
			return instance;
		}
	}
	
	//========================= Functions ==========================//
	
	//======This function initialize all types here ==============//
	public void InitializeAds()
	{
		InitializeChartboost();
		InitializeAdmobBanner();
		InitializeAdmobInterstitial();
	}
	
	//========This functions displays Unity Fullscreen ========================// 
	
	public void ShowUnityAd()
	{
		if(UnityEngine.Advertisements.Advertisement.IsReady())
		{
			UnityEngine.Advertisements.Advertisement.Show();
		}
	}
	
	//========= Initialize the chartboost ==============//
	public void InitializeChartboost()
	{
		Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}
	
	//======== Display Chartboost ==============//
	public void ShowChartboost()
	{
		Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
		
	}
	
	//======== Initialize Admob =================//
	public void InitializeAdmobBanner()
	{
		// SmartBanner matches the screen width; the banner is shown right after its load is
		// requested.
		banner = new BannerView(lcAdmobBanner, AdSize.SmartBanner, AdPosition.Bottom);
		banner.LoadAd(createAdRequest());
		banner.Show();
	}
	
	public void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd(lcAdmobIntstl);
		interstitial.LoadAd(createAdRequest());     
	}
	
	public void ShowAdmobInterstitial()
	{
		interstitial.Show();
	}
	
	private AdRequest createAdRequest()
	{ 
		return new AdRequest.Builder().Build();
	}
	
	public void VisibleAdmobBanner()
	{
		banner.Show();
	}
	
	public void HideAdmobBanner()
	{
		banner.Hide();
	}
	
	public void ShowLeadboltAlert()
	{
		// Both Leadbolt methods set the section and load at call time, needing no earlier setup.
		AdController.initAdWithSectionId(lcLbAlert, AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	
	public void ShowLeadboltInterstitial()
	{
		AdController.initAdWithSectionId(lcLbIntstl, AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
}
