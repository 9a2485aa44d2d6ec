/*
 * Plays levels 8 to 10: pieces that must each count once, box parts and decorations that go on
 * only in a set order, and the buttons, hidden bars and next level that follow.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoxTests
{
	internal static readonly string[] pieces = { "piece1", "piece2", "piece3", "piece4", "strip1", "strip2", "strip3", "strip4", "strip5", "strip6", "strip7", "strip8" };

	/// <summary>
	/// Taps the names in order inside one Game.Output call, discarding what it returns.
	/// </summary>
	static void Tap(params string[] names)
	{
		Game.Output(() =>
		{
			foreach (var name in names)
				Player.Tap(name);
		});
	}

	[Fact]
	public void TwelvePiecesEachCountOnceThenNextLeadsToTheBox()
	{
		Game.Start();
		Game.Enter(8);
		// Take(11) gives piece1 to strip7, and the repeated piece1 makes twelve taps but only
		// eleven different pieces, so next must stay off until strip8.
		Tap(pieces.Take(11).Append("piece1").ToArray());
		Game.Output(() => Player.Wait(2));
		var eleven = Game.Look("next");
		Tap("strip8");
		Game.Output(() => Player.Wait(2));
		var twelve = Game.Look("next");
		var next = Game.Output(() => Player.Tap("next"));

		Assert.EndsWith("button off", eleven);
		Assert.EndsWith("button on", twelve);
		Assert.EndsWith("level 9", next.Trim());
	}

	[Fact]
	public void BoxPartsGoOnOnlyInTheirTurnThenNextLeadsToLoading()
	{
		Game.Start();
		Game.Enter(9);
		Game.Output(() => Player.Wait(1));
		Tap("side2_bar");
		// side2_bar was tapped before its turn, so it must still be shown.
		var outOfTurn = Game.Look("side2_bar");
		Tap("sidetop_bar", "side2_bar", "side3_bar", "side4_bar", "side1_bar", "side2strip1bar", "side2strip2bar", "side3strip1bar", "side3strip2bar", "separation_bar", "lid_icon");
		var lidIcon = Game.Look("lid_icon");
		var next = Game.Output(() =>
		{
			Player.Wait(3);
			Player.Tap("next");
		});

		Assert.Contains(" shown ", outOfTurn);
		Assert.Contains(" hidden ", lidIcon);
		// Next on level 9 loads level 1, not level 10.
		Assert.EndsWith("level 1", next.Trim());
	}

	[Fact]
	public void DecoratingTakesPlateBoxMirrorAndBrushesInOrderThenTheEndButtonsCome()
	{
		Game.Arrive(10);
		Game.Output(() =>
		{
			Player.Wait(2);
			Player.Drag("color_plate1", 0, 0);
			Player.Wait(1);
			Player.Drag("boxassests", 0, 0);
			Player.Wait(3);
		});
		Tap("bursh1_bar");
		var outOfTurn = Game.Look("bursh1_bar");
		var printed = Game.Output(() =>
		{
			foreach (var bar in new[] { "mirror_bar", "bursh2_bar", "bursh1_bar", "bursh3_bar" })
				Player.Tap(bar);
			Player.Wait(3);
		});

		Assert.Contains(" shown ", outOfTurn);
		Assert.Contains(" hidden ", Game.Look("bursh3_bar"));
		Assert.Contains("ad: Chartboost interstitial shown at Default", printed);
		Assert.Equal(3.5f, Game.Numbers("home")[0]);
	}
}
