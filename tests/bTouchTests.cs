// bTouch's buttons, state mode, axes and example menu, and the rules they rest on.
using System.Linq;
using Xunit;

/// <summary>
/// Plays the ExampleGUITexture, Example2 and Menu scenes with finger and mouse input on the example
/// buttons and axes, then reads the printed text, scale and cube transform to check how bTouch
/// answers. StateMode is a click that switches the examples to the state queries. Menu is a click
/// plus one frame that returns to the Menu scene. Each example prints the bTouch call it uses, so
/// the tests read that text to confirm which mode is running.
/// </summary>
public class bTouchTests
{
	static readonly string StateMode = Example.Click(60, 415), Menu = Example.Click(40, 460) + " | frames 1";

	[Fact]
	public void ButtonsAnswerAFingerAndTheMouse()
	{
		string output = Example.Run("ExampleGUITexture",
			"touch 1 Began 150 150 | frames 1 | show Down | frames 30 | touch 1 Ended 150 150 | frames 1 | show Down"
			+ " | mouse down 270 150 | frames 31 | show Touch | mouse up 270 150 | frames 1 | show Touch"
			+ " | mouse down 390 150 | frames 5 | mouse up 390 150 | frames 1 | show Up"
			+ " | touch 1 Began 510 150 | frames 5 | touch 1 Moved 700 300 | frames 5 | touch 1 Ended 700 300 | frames 1 | show Up2"
			+ " | touch 1 Began 630 150 | frames 2 | touch 1 Ended 630 150 | frames 2 | touch 1 Began 630 150 | frames 1 | show Double | show Example");
		// While pressed, Down's scale is 0.5 and its text is "Touch Down" followed by a count; one
		// frame after release the scale is back to 0.25 and the text remains.
		Assert.Matches(@"Down: .*0\.500\), text Touch Down  [0-9](.|\n)*Down: .*0\.250\), text Touch Down", output);
		// After 31 frames held, the Touch button reports 0.50 seconds.
		Assert.Contains("text Touching  0.50", output);
		// On mouse up, Touch returns to its resting scale and the "Touch Me" text.
		Assert.Contains("0.250), text Touch Me", output);
		Assert.Matches("Up: .*text Touch Up  [0-9]", output);
		// A finger that starts on Up2 and is lifted well away from it still triggers "Touch Up 2".
		Assert.Matches("Up2: .*text Touch Up 2  [0-9]", output);
		// Lifting and touching again two frames later counts as a double touch.
		Assert.Matches("Double: .*text Double Touch  [0-9]", output);
		Assert.Contains("text bTouch.GetDoubleTouch(Double)", output);
	}

	[Fact]
	public void StateModeSwitchesToTheStateQueries()
	{
		string output = Example.Run("ExampleGUITexture", StateMode + " | mouse down 270 150 | frames 31 | show Touch | show Example"
			+ " | mouse up 270 150 | frames 1 | mouse down 390 150 | frames 2 | mouse up 390 150 | frames 1 | show Example | " + Menu);
		// In state mode, holding Touch still reports the 0.50 seconds held.
		Assert.Contains("text Touching  0.50", output);
		Assert.Contains("text bTouch.GetTouchState(Touch)", output);
		Assert.Contains("text bTouch.GetTouchUpState(Up)", output);
		Assert.Contains("Scene: Menu", output);
	}

	[Fact]
	public void AFingerThatLeftTheButtonBreaksItsState()
	{
		string output = Example.Run("ExampleGUITexture", StateMode
			+ " | touch 1 Began 390 150 | frames 2 | touch 1 Moved 390 300 | frames 2 | touch 1 Moved 390 150 | frames 2 | show Up | touch 1 Ended 390 150 | frames 1 | show Up"
			+ " | touch 1 Began 510 150 | frames 2 | touch 1 Moved 510 300 | frames 2 | touch 1 Moved 510 150 | frames 2 | touch 1 Ended 510 150 | frames 1 | show Up2");
		// In state mode, a finger that slides off Up and back never triggers "Touch Up", while Up2
		// still fires after the same slide.
		Assert.DoesNotContain("Touch Up  ", output);
		Assert.Contains("Touch Up 2  ", output);
	}

	[Fact]
	public void ADoubleTouchStartsWithinAThirdOfASecond()
	{
		string press = "mouse down 630 150 | frames 1 | mouse up 630 150 | frames 1 | ";
		// A press lasts two frames; a 30-frame gap is half a second, too long for a double touch,
		// while 10 frames plus the press fits within the 20 frames of a third of a second.
		string output = Example.Run("ExampleGUITexture", press + "frames 30 | " + press + "show Double | frames 10 | " + press + "show Double");
		Assert.Matches("Double: .*text Touch Me", output);
		Assert.Matches("Double: .*text Double Touch  [0-9]", output);
	}

	[Fact]
	public void AxesMoveAndTurnTheCube()
	{
		string output = Example.Run("Example2", "touch 1 Began 250 100 | frames 45 | show Cube | touch 1 Ended 250 100 | frames 1"
			+ " | touch 1 Began 100 100 | frames 11 | show Cube | touch 1 Ended 100 100 | frames 1"
			+ " | touch 1 Began 700 100 | frames 31 | show Cube | touch 1 Ended 700 100 | frames 1"
			+ " | " + StateMode + " | touch 1 Began 250 100 | frames 2 | show Cube | " + Menu);
		var positions = Example.Values(output, "Cube", "position");
		// The touch at x 250 moves the cube right to 3.3, the one at x 100 moves it back to 2.3,
		// the one at x 700 turns it in place, and in state mode two frames at x 250 add only 0.1.
		Assert.Equal(new[] { 3.3f, 2.3f, 2.3f, 2.4f }, positions.Select(p => p[0]).ToArray());
		Assert.NotEqual(new float[] { 0, 0, 0 }, Example.Values(output, "Cube", "rotation")[2]);
		Assert.Contains("text bTouch.GetTouch(Rotate)", output);
		Assert.Contains("text bTouch.GetAxisState(Horizontal)", output);
		Assert.Contains("Scene: Menu", output);
	}

	[Fact]
	public void BothKeysOfAnAxisHoldItStill()
	{
		string output = Example.Run("Example2", "touch 1 Began 100 100 | touch 2 Began 250 100 | frames 10 | show Cube");
		// With both keys of the axis held together, the cube stays at x 0 after 10 frames.
		Assert.Equal(0f, Example.Values(output, "Cube", "position")[0][0]);
	}

	[Fact]
	public void TheMenuChangesItsExampleAndOpensTheExamples()
	{
		string output = Example.Run("Menu", "frames 1 | show bMenu | frames 100 | show bMenu | frames 20 | show bMenu | frames 120 | show bMenu | frames 120 | show bMenu | frames 120 | show bMenu"
			+ " | " + Example.Click(590, 268) + " | frames 1 | show Example | " + Menu + " | " + Example.Click(590, 140) + " | frames 1 | show Cube");
		var texts = output.Split('\n').Where(l => l.StartsWith("bMenu:")).ToArray();
		Assert.Matches(@"text Example:  Get\w+\(\w+\)", texts[0]);
		// The menu text is the same at frames 1 and 101, then changes over the later shows, and
		// its first value reads as a bTouch query call.
		Assert.Equal(texts[0], texts[1]);
		Assert.True(texts.Skip(2).Distinct().Count() > 1);
		// The click at (590, 268) opens the button example, and the later click at (590, 140)
		// opens the cube example.
		Assert.Contains("Example: active True", output);
		Assert.Contains("Cube: active True", output);
	}
}
