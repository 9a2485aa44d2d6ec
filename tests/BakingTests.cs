using UnityEngine;
using Xunit;

public class BakingTests
{
	[Fact]
	public void MouldFillsOnceTheMixerIsOnAndNextLeadsToTheOven()
	{
		Game.Arrive(3);
		var early = Game.Output(() => Player.Tap("un_pressed"));
		var printed = Game.Output(() =>
		{
			Player.Wait(2);
			Player.Tap("un_pressed");
			Player.Wait(5);
		});
		var filling = Game.Numbers("filling");
		var next = Game.Output(() => Player.Tap("next"));

		// A tap at once after arriving prints nothing; only after a two-second wait does the same
		// tap start the pour.
		Assert.Equal("", early);
		Assert.Contains("sound pour", printed);
		Assert.Equal(new[] { 1f, 1f }, filling[3..5]);
		Assert.EndsWith("level 4", next.Trim());
	}

	[Fact]
	public void OvenOpensTakesTheCakeBakesItAndGivesItBack()
	{
		Game.Arrive(4);
		var opened = Game.Output(() =>
		{
			Player.Wait(1);
			Player.Tap("un_pressed");
			Player.Wait(1);
		});
		var door = Game.Numbers("oven_door");
		var early = Game.Output(() =>
		{
			Player.Drag("unbaked_out", 0, 0);
			Player.Wait(2);
			Player.Drag("bakedinoven", 0, 0);
		});
		var baking = Game.Output(() =>
		{
			Player.Tap("un_pressed");
			Player.Wait(8);
			Player.Drag("bakedinoven", 0, 0);
			Player.Wait(3);
		});
		var bakedInOven = Game.Look("bakedinoven");
		var next = Game.Output(() => Player.Tap("next"));

		Assert.Equal("", opened);
		Assert.Equal(180, door[7]);
		// Console.WriteLine ends lines with the platform's newline, so carriage returns are
		// stripped before comparing with text joined by \n.
		Assert.Equal("sound mouse_down\nsound click_sound\n", early.Replace("\r", ""));
		Assert.StartsWith("sound tiking_sound\nsound mouse_down\nsound click_sound\n", baking.Replace("\r", ""));
		Assert.Contains(" hidden ", bakedInOven);
		Assert.EndsWith("level 5", next.Trim());
	}

	[Fact]
	public void KnifeCutsTheCakeAndNextLeadsToCreaming()
	{
		Game.Arrive(5);
		var printed = Game.Output(() =>
		{
			Player.Wait(2);
			Player.Drag("knife", 0, 0);
			Player.Wait(8);
		});
		var depthMask = Game.Look("DepthMask");
		var next = Game.Output(() => Player.Tap("next"));

		Assert.Contains("sound final_sound", printed);
		// Player.Look prints the name followed by none when the loaded level has no object of that
		// name, so the mask must be gone after the cut.
		Assert.Equal("DepthMask none", depthMask);
		Assert.EndsWith("level 6", next.Trim());
	}
}
