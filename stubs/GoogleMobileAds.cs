// Stand-in for the AdMob SDK (GoogleMobileAds.Api): loads nothing from a network; prints one
// "ad: ..." line for each thing it does.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public sealed class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public sealed class AdRequest
	{
		public sealed class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public sealed class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("ad: AdMob banner \"" + adUnitId + "\" loaded");
		}

		public void Show()
		{
			Console.WriteLine("ad: AdMob banner \"" + adUnitId + "\" shown at the " + position.ToString().ToLowerInvariant());
		}

		public void Hide()
		{
			Console.WriteLine("ad: AdMob banner \"" + adUnitId + "\" hidden");
		}
	}

	/// <summary>Shows once per load: a second Show without a new load shows nothing.</summary>
	public sealed class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine("ad: AdMob interstitial \"" + adUnitId + "\" loaded");
		}

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine("ad: AdMob interstitial \"" + adUnitId + "\" shown");
		}
	}
}
