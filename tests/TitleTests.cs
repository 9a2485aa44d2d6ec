using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void TitleSetsUpTheAdsSlidesInAndPlayLeadsToMixing()
	{
		var printed = Game.Start() + Game.Output(() => Player.Wait(2));
		var cake = Game.Numbers("cake");
		var start = Game.Numbers("start");
		printed += Game.Output(() =>
		{
			Player.Tap("rate_us");
			Player.Tap("start");
		});

		Assert.StartsWith("level 0\nad: Chartboost interstitial cached at Default\nad: AdMob banner \"\" loaded\nad: AdMob banner \"\" shown at the bottom\nad: AdMob interstitial \"\" loaded\n", printed.Replace("\r", ""));
		Assert.Equal(4, Game.Count(printed, "sound click_sound"));
		Assert.Equal(1.52f, cake[0]);
		Assert.True(cake[8] < 5);
		Assert.InRange(start[3], 1, 1.06f);
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.lorrafen.glitter.cosmetic.box.cake.factory", printed);
		Assert.EndsWith("level 2", printed.Trim());
	}

	[Fact]
	public void EndButtonsRateGoHomeWithoutASecondAdSetUpAndReplay()
	{
		Game.Start();
		Game.Enter(10);
		var rated = Game.Output(() => Player.Tap("rate"));
		var home = Game.Output(() =>
		{
			Player.Tap("home");
			Player.Wait(2);
		});
		Game.Enter(10);
		var replay = Game.Output(() => Player.Tap("replay"));

		Assert.Contains("url https://play.google.com/store/apps/details?id=", rated);
		Assert.Contains("level 0", home);
		Assert.DoesNotContain("ad:", home);
		Assert.Equal(4, Game.Count(home, "sound click_sound"));
		Assert.EndsWith("level 2", replay.Trim());
	}

	[Fact]
	public void AdCallsForOtherScriptsUseTheIdsTheTitleSetUp()
	{
		Game.Start();
		var ads = GameObject.Find("ads").GetComponent<AdsScript>();
		ads.AdmobBanner = "banner-id";
		ads.AdmobInterstitial = "interstitial-id";
		ads.LeadboltAlert = "alert-id";
		ads.LeadboltInterstitial = "leadbolt-id";
		Game.Output(() => Player.Wait(0.1f));
		var printed = Game.Output(() =>
		{
			AdsScript.showChartboost();
			AdsScript.ShowAdmobInterstitial();
			AdsScript.ShowAdmobInterstitial();
			AdsScript.showLeadboltAlert();
			AdsScript.ShowLeadboltInterstitial();
			ShowAds.Instance.HideAdmobBanner();
			ShowAds.Instance.VisibleAdmobBanner();
		});

		Assert.Equal(new[]
		{
			"ad: Chartboost interstitial shown at Default",
			"Show Chartboost Called!",
			"Show Admob Interstitial Called!",
			"ad: AdMob interstitial \"interstitial-id\" shown",
			"Show Admob Interstitial Called!",
			"ad: Leadbolt display ad \"alert-id\" loaded",
			"Show LeadboltAlert Called!",
			"Show LeadboltInterstitial Called!",
			"ad: Leadbolt display ad \"leadbolt-id\" loaded",
			"ad: AdMob banner \"banner-id\" hidden",
			"ad: AdMob banner \"banner-id\" shown at the bottom",
		}, printed.Trim().Replace("\r", "").Split('\n'));
	}
}
