// Breaking, building, the inventory, saving and the present in the Main scene.
using Xunit;

/// <summary>
/// Runs the Main scene in its own process through Example.Run and checks the printed voxel values,
/// object states, prefs and popups after breaking, building, using the inventory, saving and
/// claiming the present. Most tests begin with Example.LandAndLookDown, so the player has landed
/// and looks straight down before acting. LookFar then raises the view so that the same action aims
/// at ground 7 units away. Reload clicks back to the Menu and plays the default world again, so
/// checks made after it read only what outlived the scene load. The frame counts here fit 60 frames
/// a second: 1800 frames is the present's 30 seconds.
/// </summary>
public class BlockTests
{
	/// <summary>
	/// Clicking at (450, 455) leaves Main for Menu without printing "World saved", as the save
	/// test's output shows; the two-frame waits let each scene load before the next command.
	/// </summary>
	const string Reload = "mouse down 450 455 | mouse up 450 455 | frames 2 | click MenuUI playDefault | frames 2";

	/// <summary>After LandAndLookDown, the camera tilts up to 14 degrees down: the ground looked at is 7 units away, past the voxel ray's 6 and within the physics ray's 10.</summary>
	const string LookFar = "touch 2 Began 600 0 | frames 1 | touch 2 Moved 600 230 | frames 1 | touch 2 Ended 600 230 | frames 1";

	[Fact]
	public void BreakClearsTheVoxelLookedAt()
	{
		string output = Example.Run("Main", Example.LandAndLookDown + " | voxel 0 0 1 | click Camera breakBlock | voxel 0 0 1 | " + LookFar + " | click Camera breakBlock | voxel 0 0 7");
		// Looking straight down from the landing spot, one break turns (0, 0, 1) from 1 to 0.
		Assert.Contains("voxel (0, 0, 1) = 1\nvoxel (0, 0, 1) = 0", output);
		// After LookFar the second break aims 7 units away, past the voxel ray's 6, so (0, 0, 7)
		// keeps its 1 while (0, 0, 1) stays cleared.
		Assert.EndsWith("voxel (0, 0, 1) = 0\nvoxel (0, 0, 7) = 1\n", output);
	}

	[Fact]
	public void BuildPutsTheHeldBlockBesideButNotWithin125OfThePlayer()
	{
		string output = Example.Run("Main", Example.LandAndLookDown + " | click GameUI SelectBlock 5 | click Camera buildBlock | voxel 0 1 1 | click Camera buildBlock | voxel 0 1 0 | " + LookFar + " | click Camera buildBlock | voxel 0 1 7");
		// The first build puts block 5 at (0, 1, 1), over the ground looked at; the second would
		// fill (0, 1, 0), the player's own cell, and leaves it empty.
		Assert.Contains("voxel (0, 1, 1) = 5\nvoxel (0, 1, 0) = 0", output);
		// Block 5 is still held, but (0, 1, 7) stays empty because it lies beyond the voxel ray's
		// reach.
		Assert.EndsWith("voxel (0, 1, 0) = 0\nvoxel (0, 1, 7) = 0\n", output);
	}

	[Fact]
	public void TheInventorySelectsFreeAndUnlockedBlocks()
	{
		string output = Example.Run("Main", Example.LandAndLookDown + " | click GameUI Inventory | show Inventory | show SaveButton | click GameUI SelectBlock 8 | show SelectedBlock"
			+ " | click GameUI SelectBlock 30 | click Camera buildBlock | voxel 0 1 1 | click GameUI Inventory | show Inventory | show SaveButton"
			+ " | frames 1800 | click Present clickPresent | " + Reload + " | show 22lock | show 23lock | click GameUI SelectBlock 22 | show SelectedBlock");
		// Splitting on the ad line gives one more piece than there are occurrences, so this
		// requires exactly two interstitials in the whole run.
		Assert.Equal(2, output.Split("Advertisement: interstitial shown").Length - 1);
		// The first Inventory click shows the panel and hides SaveButton; the second click
		// reverses both.
		Assert.Contains("Inventory: active True", output);
		Assert.Contains("SaveButton: active False", output);
		Assert.Contains("Inventory: active False", output);
		Assert.Contains("SaveButton: active True", output);
		Assert.Contains("sprite Block 8", output);
		// Block 30 is locked, so selecting it raises the unlock popup, and the build after it
		// places block 12 rather than 30.
		Assert.Contains("Popup: Unlock Blocks!", output);
		Assert.Contains("voxel (0, 1, 1) = 12", output);
		// The claim after 1800 frames unlocks block 22 only, and its lock stays hidden after
		// Reload, so the unlock outlives the scene load.
		Assert.Contains("22lock: active False", output);
		Assert.Contains("23lock: active True", output);
		Assert.Contains("sprite Block 22", output);
	}

	[Fact]
	public void SaveKeepsThePlaceAndTheWorldForTheNextLoad()
	{
		string output = Example.Run("Main", Example.LandAndLookDown + " | click Camera breakBlock | touch 1 Began 100 100 | frames 1 | touch 1 Moved 180 100 | frames 30 | touch 1 Ended 180 100 | frames 30"
			+ " | click GameUI savebutton | pref X | pref Z | click GameUI goToMenu | frames 1 | click MenuUI playDefault | " + Example.LandAndLookDown
			+ " | show FPTouchPlayer | voxel 0 0 1 | click Camera breakBlock | voxel 3 0 1 | " + Reload + " | voxel 3 0 1");
		// The save button shows an interstitial, then saves the world and writes X = 3, Z = 0
		// after 30 frames of walking right.
		Assert.Contains("Advertisement: interstitial shown\nWorld saved\nX = 3\nZ = 0", output);
		// Playing again spawns at the saved X and Z, landed at height 1.5.
		Assert.Contains("FPTouchPlayer: active True, position (3.00, 1.50, 0.00)", output);
		Assert.Contains("voxel (0, 0, 1) = 0", output);
		// After the break at (3, 0, 1), leaving through Reload's click prints no "World saved"
		// before the menu.
		Assert.Contains("voxel (3, 0, 1) = 0\nScene: Menu", output);
		// After the reload, (3, 0, 1) is 1 again, so that break was not kept.
		Assert.EndsWith("Scene: Main\nvoxel (3, 0, 1) = 1\n", output);
	}

	[Fact]
	public void ThePresentUnlocksTheNextBlockEvery30Seconds()
	{
		string output = Example.Run("Main", "frames 600 | show CountDown | click Present clickPresent | pref 22lock | frames 1202 | click Present clickPresent"
			+ " | pref 22lock | show 22lock | click GameUI SelectBlock 22 | show SelectedBlock | frames 1 | show CountDown");
		// 600 frames is 10 seconds, so the countdown shows 30 − 10 = 20, and an early claim leaves
		// 22lock unset.
		Assert.Contains("CountDown: active True, position (0.00, 0.00, 0.00), rotation (0.00, 0.00, 0.00), scale (1.00, 1.00, 1.00), text 20\n22lock = not set", output);
		Assert.Contains("Popup: New Block", output);
		// By now 600 + 1202 frames, just over 30 seconds, have passed, so this claim sets 22lock
		// to 1 and hides its lock.
		Assert.Contains("22lock = 1\n22lock: active False", output);
		Assert.Contains("sprite Block 22", output);
		// One frame after the claim, the countdown starts again at 30.
		Assert.Contains("text 30", output);
	}

	[Fact]
	public void ThePresentGoesAfterThe27thBlock()
	{
		string output = Example.Run("Main", string.Concat(System.Linq.Enumerable.Repeat("frames 1802 | click Present clickPresent | ", 27)) + "frames 1 | pref BlocksClaimed | show Present");
		// Each round waits 1802 frames, just over 30 seconds, before it claims; after 27 claims
		// the pref reads 27 and the present is hidden.
		Assert.Contains("BlocksClaimed = 27\nPresent: active False", output);
	}
}
