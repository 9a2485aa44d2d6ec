/*
 * Checks the title and end screens: the title's ad setup lines and their order, its slide-in and
 * button effects, the rate, home and replay buttons, and the ad calls other scripts make with the
 * ids the title stored. Each test starts a fresh run so the game's singletons are reset before the
 * title loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void TitleSetsUpTheAdsSlidesInAndPlayLeadsToMixing()
	{
		// Two seconds let the slide-in finish before cake and start are read.
		var printed = Game.Start() + Game.Output(() => Player.Wait(2));
		var cake = Game.Numbers("cake");
		var start = Game.Numbers("start");
		printed += Game.Output(() =>
		{
			Player.Tap("rate_us");
			Player.Tap("start");
		});

		// Start's own output comes first, so these setup lines must open the printed text in this
		// exact order.
		Assert.StartsWith("level 0\nad: Chartboost interstitial cached at Default\nad: AdMob banner \"\" loaded\nad: AdMob banner \"\" shown at the bottom\nad: AdMob interstitial \"\" loaded\n", printed.Replace("\r", ""));
		Assert.Equal(4, Game.Count(printed, "sound click_sound"));
		Assert.Equal(1.52f, cake[0]);
		Assert.True(cake[8] < 5);
		Assert.InRange(start[3], 1, 1.06f);
		Assert.Contains("url https://play.google.com/store/apps/details?id=", printed);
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
		// Going home keeps the singletons from the first Start, and no ad line may appear.
		Assert.DoesNotContain("ad:", home);
		Assert.Equal(4, Game.Count(home, "sound click_sound"));
		Assert.EndsWith("level 2", replay.Trim());
	}

	[Fact]
	public void AdCallsForOtherScriptsUseTheIdsTheTitleSetUp()
	{
		Game.Start();
		var ads = GameObject.Find("ads").GetComponent<AdsScript>();
		// Ids are set before the 0.1 s wait in which the title sets up the ads, so the lines below
		// carry them.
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

		// The exact sequence is compared: the second interstitial call prints only its own call
		// line, and the last display-ad call prints its call line before its ad line.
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

	[Fact]
	public void EffectsPulseSwayAndTurn()
	{
		Game.Start();
		var turn = Game.Samples("cake", 8, 1);
		var playPulse = Game.Samples("start", 3, 1.2f);
		Game.Enter(8);
		Game.Output(() =>
		{
			foreach (var piece in BoxTests.pieces)
				Player.Tap(piece);
			Player.Wait(0.5f);
		});
		var sway = Game.Samples("next", 0, 1.2f);
		Game.Enter(9);
		Game.Output(() => Player.Wait(0.2f));
		var pulse = Game.Samples("sidetop_bar", 3, 1.2f);

		Assert.InRange(playPulse.Min(), 1, 1.01f);
		Assert.InRange(playPulse.Max(), 1.05f, 1.06f);
		Assert.InRange(turn[0], 3, 5);
		// Over about one second the cake's z rotation falls by 18 to 22 degrees from a start of 3
		// to 5.
		Assert.InRange(turn[0] - turn[^1], 18, 22);
		// The next button's x position must swing across about 0.2 over 1.2 seconds.
		Assert.InRange(sway.Max() - sway.Min(), 0.19f, 0.21f);
		Assert.InRange(pulse.Min(), 1, 1.03f);
		Assert.InRange(pulse.Max(), 1.09f, 1.2f);
	}
}
