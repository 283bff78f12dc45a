// The player in the Main scene: walking, looking, head bob, jumps, the touch settings, the spawn and the jetpack.
using Xunit;

/// <summary>
/// Plays the Main scene with scripted touches, clicks and accelerometer and gyro values, then reads
/// the player's and camera's printed position and rotation with Example.Values. Player returns the
/// position from the nth show of FPTouchPlayer, counting from 0 in output order, so adding or
/// removing a show shifts every later index. Most tests wait 200 frames first so the player has
/// landed at height 1.5 before any input.
/// </summary>
public class PlayerTests
{
	static float[] Player(string output, int show) => Example.Values(output, "FPTouchPlayer", "position")[show];

	[Fact]
	public void TheLeftStickWalksOnTheGround()
	{
		string output = Example.Run("Main", "frames 200 | show FPTouchPlayer | touch 1 Began 100 100 | frames 1 | touch 1 Moved 100 180 | frames 30 | show FPTouchPlayer"
			+ " | touch 1 Moved 180 100 | frames 30 | show FPTouchPlayer");
		// After landing, holding the stick 80 px up for 30 frames walks 3 units along z, and then
		// 80 px right walks 3 units along x: 0.1 units a frame.
		Assert.Equal(new[] { 0, 1.5f, 0 }, Player(output, 0));
		Assert.Equal(new[] { 0, 1.5f, 3 }, Player(output, 1));
		Assert.Equal(new[] { 3, 1.5f, 3 }, Player(output, 2));
	}

	[Fact]
	public void TheRightSideTurnsThePlayerAndTiltsTheCameraWithin60()
	{
		string output = Example.Run("Main", "touch 2 Began 600 300 | frames 1 | touch 2 Moved 650 200 | frames 1 | show FPTouchPlayer | show Camera"
			+ " | touch 2 Moved 650 0 | frames 1 | show Camera");
		// A 50 px drag right turns the player 10° about y, and 100 px up tilts the camera 20°, so
		// 5 px give one degree on either axis.
		Assert.Equal(new float[] { 0, 10, 0 }, Example.Values(output, "FPTouchPlayer", "rotation")[0]);
		Assert.Equal(new float[] { 20, 0, 0 }, Example.Values(output, "Camera", "rotation")[0]);
		// 300 px up in all from the start gives 5 × 60 px, so the camera tilt is 60°.
		Assert.Equal(new float[] { 60, 0, 0 }, Example.Values(output, "Camera", "rotation")[1]);
	}

	[Fact]
	public void TheCameraBobsWhileTheStickIsHeld()
	{
		string output = Example.Run("Main", "frames 200 | touch 1 Began 100 100 | frames 1 | touch 1 Moved 100 180 | frames 20 | show Camera | touch 1 Ended 100 180 | frames 1 | show Camera");
		// While the stick is held the camera sits away from its rest position of (0, 0.8, 0); one
		// frame after release it is back exactly.
		Assert.NotEqual(new[] { 0, 0.8f, 0 }, Example.Values(output, "Camera", "position")[0]);
		Assert.Equal(new[] { 0, 0.8f, 0 }, Example.Values(output, "Camera", "position")[1]);
	}

	[Fact]
	public void JumpLiftsFromTheGroundOnly()
	{
		string output = Example.Run("Main", "frames 200 | click FPTouchPlayer jump | frames 20 | show FPTouchPlayer | frames 100"
			+ " | click FPTouchPlayer jump | frames 10 | click FPTouchPlayer jump | frames 10 | show FPTouchPlayer | frames 100 | show FPTouchPlayer");
		Assert.True(Player(output, 0)[1] > 2.5f);
		// Both shows come 20 frames after a jump from the ground, and the second jump, pressed in
		// mid-air, adds nothing, so the positions match.
		Assert.Equal(Player(output, 0), Player(output, 1));
		// 100 frames later the player is back on the ground at 1.5.
		Assert.Equal(1.5f, Player(output, 2)[1]);
	}

	[Fact]
	public void TouchSettingsSwitchTheJoystickAndRotation()
	{
		string output = Example.Run("Main", "frames 200 | " + Example.Click(50, 455) + " | " + Example.Click(50, 350)
			+ " | touch 1 Began 300 300 | frames 1 | touch 1 Moved 120 200 | frames 30 | touch 1 Ended 120 200 | frames 1 | show FPTouchPlayer"
			+ " | " + Example.Click(50, 300) + " | accel 1 0 0 | frames 30 | accel 0 0 0 | show FPTouchPlayer"
			+ " | " + Example.Click(750, 455) + " | " + Example.Click(720, 350) + " | touch 2 Began 760 120 | frames 60 | touch 2 Ended 760 120 | frames 1 | show FPTouchPlayer"
			+ " | " + Example.Click(700, 300) + " | accel 1 0 0 | frames 60 | accel 0 0 0 | show FPTouchPlayer"
			+ " | " + Example.Click(700, 250) + " | gyro 0 -1 0 | frames 60 | gyro 0 0 0 | show FPTouchPlayer | " + Example.Click(450, 455) + " | frames 1");
		// Both move settings carry the player the same 3.07 units: along z from the joystick, then
		// along x from the accelerometer's x tilt.
		Assert.Equal(3.07f, Player(output, 0)[2], 2);
		Assert.Equal(3.07f, Player(output, 1)[0], 2);
		var rotations = Example.Values(output, "FPTouchPlayer", "rotation");
		// Holding the right side for 60 frames turns the player to 90°, 60 frames of x tilt adds
		// 90° more, and a gyro rate of 1 for 60 frames adds 57.3°, one radian.
		Assert.Equal(new[] { 90f, 180, 237.3f }, new[] { rotations[2][1], rotations[3][1], rotations[4][1] });
		Assert.Contains("Scene: Menu", output);
	}

	[Fact]
	public void ASavedSpotPutsThePlayerThereAndItHangsWithNoGroundWithin50()
	{
		string output = Example.Run("Main", Example.LandAndLookDown + " | click Camera breakBlock | touch 1 Began 100 100 | frames 1 | touch 1 Moved 100 120 | frames 25 | touch 1 Ended 100 120 | frames 30"
			+ " | click GameUI savebutton | click GameUI goToMenu | frames 1 | click MenuUI playDefault | frames 100 | show FPTouchPlayer | show ChunkLoader");
		// The voxel under the spot was broken before saving, so after 100 frames the player still
		// hangs at the saved (0, 1) at height 50, with no ground within 50 below.
		Assert.Equal(new float[] { 0, 50, 1 }, Player(output, 0));
		// The chunk loader is placed at the player's saved x and z.
		Assert.Contains("ChunkLoader: active True, position (0.00, 0.00, 1.00)", output);
	}

	[Fact]
	public void TheJetpackClimbsAndFallsBackAtGravity5()
	{
		string output = Example.Run("Main", "frames 200 | click JetpackUI watchVideo | show JetPack | show JetpackButton | show JetpackPanel | frames 1"
			+ " | press JetPack | frames 60 | show FPTouchPlayer | " + Example.Click(400, 240) + " | frames 59 | show FPTouchPlayer");
		// Watching the video shows an interstitial, makes the JetPack button active and hides the
		// offer button and panel.
		Assert.Contains("Advertisement: interstitial shown", output);
		Assert.Contains("JetPack: active True", output);
		Assert.Contains("JetpackButton: active False", output);
		Assert.Contains("JetpackPanel: active False", output);
		// Holding JetPack for 60 frames lifts the player from 1.5 to 6.5, 5 units.
		Assert.Equal(6.5f, Player(output, 0)[1], 2);
		// After the click at (400, 240) and 59 more frames, the player has dropped back to between
		// 2 and 6.
		Assert.InRange(Player(output, 1)[1], 2, 6);
	}
}
