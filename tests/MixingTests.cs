/*
 * Drives the mixing level from the title's start button, dragging ingredients onto the bowl one by
 * one and counting the sound lines they print. It also checks the loading level's ad and where it
 * leads on repeat visits, and that locked or missed ingredients stay put.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MixingTests
{
	/// <summary>
	/// Drags each ingredient to the origin in order and waits seven seconds after each, so each
	/// drop's effect plays out before the next drag.
	/// </summary>
	static string Mix(params string[] ingredients)
	{
		return Game.Output(() =>
		{
			foreach (var ingredient in ingredients)
			{
				Player.Drag(ingredient, 0, 0);
				Player.Wait(7);
			}
		});
	}

	[Fact]
	public void SevenIngredientsAndTheMixerMakeTheBatterAndNextLeadsToLoading()
	{
		Game.Start();
		var printed = Game.Output(() =>
		{
			Player.Tap("start");
			Player.Wait(2);
		}) + Mix("flour", "sugar", "milk", "box_front", "baking_soda", "egg1");
		// This missed drag's output is kept out of printed, so its mouse sounds don't reach the
		// counts below.
		Game.Output(() => Player.Drag("egg2", 4, 4));
		var missedEgg = Game.Samples("egg2", 3, 1);
		printed += Mix("egg2") + Game.Output(() =>
		{
			Player.Tap("un_pressed");
			Player.Wait(7);
		});
		var better = Game.Look("better");
		var next = Game.Look("next");
		var loading = Game.Output(() => Player.Tap("next"));

		Assert.InRange(missedEgg.Max(), 1.09f, 1.2f);
		// Count matches whole trimmed lines, so each number is how many exact sound lines the
		// joined output holds.
		Assert.Equal(4, Game.Count(printed, "sound pour"));
		Assert.Equal(6, Game.Count(printed, "sound woosh"));
		Assert.Equal(2, Game.Count(printed, "sound crack_egg"));
		Assert.Contains("sound mixing", printed);
		Assert.EndsWith("alpha 1", better);
		Assert.EndsWith("button on", next);
		Assert.EndsWith("level 1", loading.Trim());
	}

	[Fact]
	public void LoadingShowsTheInterstitialThenGoesToTheMouldFirstAndToDecoratingSecond()
	{
		// Arrive lets the title set the ads up first; the five seconds cover the loading screen.
		var first = Game.Arrive(1) + Game.Output(() => Player.Wait(5));
		var second = Game.Enter(1) + Game.Output(() => Player.Wait(5));

		Assert.Equal("level 1\nad: AdMob interstitial \"\" shown\nad: AdMob interstitial \"\" loaded\nlevel 3\n", first.Replace("\r", ""));
		// Entering level 1 again in the same run leads to level 10 instead of 3; click sounds are
		// stripped before comparing.
		Assert.Equal("level 1\nad: AdMob interstitial \"\" shown\nad: AdMob interstitial \"\" loaded\nlevel 10\n", second.Replace("\r", "").Replace("sound click_sound\n", ""));
	}

	[Fact]
	public void OnlyTheUnlockedIngredientDragsAndAMissPutsItBackStillPulsing()
	{
		Game.Start();
		Game.Output(() =>
		{
			Player.Tap("start");
			Player.Wait(2);
		});
		var locked = Game.Output(() => Player.Drag("sugar", 0, 0));
		var missed = Game.Output(() => Player.Drag("flour", 3, 3));
		var flour = Game.Numbers("flour");
		var pulse = Game.Samples("flour", 3, 1);
		var early = Game.Output(() => Player.Tap("next"));
		var dropped = Game.Output(() =>
		{
			Player.Drag("flour", 0, 0);
			Player.Wait(6);
		});

		Assert.Equal("", locked);
		Assert.Equal("sound mouse_down\nsound mouse_up\n", missed.Replace("\r", ""));
		// Indices 0..2 are position: the missed flour is back at the origin.
		Assert.Equal(new[] { 0f, 0f, 0f }, flour[..3]);
		// Fifty x-scale samples: the pulse dips near 1 and peaks between 1.09 and 1.2.
		Assert.InRange(pulse.Min(), 1, 1.03f);
		Assert.InRange(pulse.Max(), 1.09f, 1.2f);
		// Tapping next before the level is finished prints nothing at all.
		Assert.Equal("", early);
		Assert.Contains("sound pour", dropped);
		Assert.Equal(1, Game.Numbers("flour_layer")[3]);
		Assert.Equal(1, Game.Numbers("flour")[3]);
	}
}
