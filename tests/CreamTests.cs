/*
 * Plays levels 6 and 7 by dropping tools onto the cake in a fixed order and reading named objects'
 * looks between drops. Each wait is long enough for the last tool's effect to finish, so later
 * reads see finished layers, and the shared run carries each level's progress from one step to the
 * next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CreamTests
{
	/// <summary>
	/// Drags the named object to the origin, where drops land, then lets the given seconds of game
	/// time pass; returns everything printed meanwhile.
	/// </summary>
	static string Drop(string name, float seconds)
	{
		return Game.Output(() =>
		{
			Player.Drag(name, 0, 0);
			Player.Wait(seconds);
		});
	}

	[Fact]
	public void CreamerAndSpatulaDoTheirFirstLayersThenTheSecondAndNextLeadsToSpreading()
	{
		Game.Start();
		// The ad line is only required somewhere in this joined output of the load and one second
		// of play.
		var arrival = Game.Enter(6) + Game.Output(() => Player.Wait(1));
		Drop("creamer", 20);
		var firstLayer = Game.Numbers("layer8");
		var secondLayer = Game.Numbers("layer8_1");
		Drop("spatula", 5);
		var smoothed = Game.Numbers("afterspatula");
		var notYet = Game.Numbers("afterspatula1");
		Drop("2", 2);
		Drop("creamer", 20);
		var secondLayerNow = Game.Numbers("layer8_1");
		var second = Drop("spatula", 5);
		var smoothedNow = Game.Numbers("afterspatula1");
		Drop("3", 3);
		var next = Game.Output(() => Player.Tap("next"));

		Assert.Contains("ad: Unity Ads video shown at the default placement", arrival);
		// The range 3..5 takes indices 3 and 4, the x and y scale: the first layer is full size
		// while the second is still flat.
		Assert.Equal(new[] { 1f, 1f }, firstLayer[3..5]);
		Assert.Equal(new[] { 0f, 0f }, secondLayer[3..5]);
		// Index 9 is alpha: one spatula pass shows only the first smoothed layer.
		Assert.Equal(1, smoothed[9]);
		Assert.Equal(0, notYet[9]);
		Assert.Equal(new[] { 1f, 1f }, secondLayerNow[3..5]);
		Assert.Contains("here2", second);
		Assert.Equal(1, smoothedNow[9]);
		Assert.EndsWith("level 7", next.Trim());
	}

	[Fact]
	public void AMissedCreamerGoesBackStillPulsing()
	{
		Game.Start();
		Game.Enter(6);
		var missed = Game.Output(() =>
		{
			Player.Wait(1);
			Player.Drag("creamer", 4, 4);
		});
		// Samples the x scale (index 3) every 0.02 s frame for one second, 50 readings; a peak
		// between 1.09 and 1.2 shows the pulse survived the miss.
		var pulse = Game.Samples("creamer", 3, 1);

		Assert.EndsWith("sound mouse_down\nsound mouse_up\n", missed.Replace("\r", ""));
		Assert.InRange(pulse.Max(), 1.09f, 1.2f);
	}

	[Fact]
	public void SpatulaTakesCreamFromTheBowlBeforeEachSideOfTheCakeAndNextLeadsToCutting()
	{
		Game.Start();
		Game.Enter(7);
		Game.Output(() => Player.Wait(1));
		Drop("spatula", 1);
		var firstCream = Game.Look("cream1");
		var topBefore = Game.Numbers("top_layer");
		Drop("spatula", 9);
		var top = Game.Numbers("top_layer");
		Drop("spatula", 1);
		var secondCream = Game.Look("cream2");
		var rightBefore = Game.Numbers("right_layer");
		Drop("spatula", 6);
		var right = Game.Numbers("right_layer");
		Drop("spatula", 1);
		Drop("spatula", 7);
		var left = Game.Numbers("left_layer");
		var next = Game.Output(() => Player.Tap("next"));

		Assert.Contains(" hidden ", firstCream);
		// The top stays transparent after the bowl pass and only shows once the spatula reaches
		// the cake.
		Assert.Equal(0, topBefore[9]);
		Assert.Equal(1, top[9]);
		Assert.Contains(" hidden ", secondCream);
		Assert.Equal(0, rightBefore[9]);
		Assert.Equal(1, right[9]);
		Assert.Equal(1, left[9]);
		Assert.EndsWith("level 8", next.Trim());
	}
}
