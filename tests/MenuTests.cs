// The Menu scene's loading, play, back to the menu, cross-promotion and skins.
using Xunit;

/// <summary>
/// Runs the Menu scene through Example.Run and checks the printed scene changes, ad lines, prefs
/// and object states for loading, play, the return from a world, the cross-promotion button and the
/// character skins. Each test starts its own process and reads only that run's output.
/// </summary>
public class MenuTests
{
	[Fact]
	public void LoadingFillsTheBarThenShowsTheMenu()
	{
		string output = Example.Run("Menu", "frames 90 | show LoadingBar | frames 110 | show MenuCanvas | show Character | show EventSystem | show LoadingCanvas");
		// At 90 frames the bar's x scale is 0.5 to two decimals, half full; by 200 frames the
		// loading canvas is gone and the menu objects are active.
		Assert.Equal(0.5f, Example.Values(output, "LoadingBar", "scale")[0][0], 2);
		Assert.Contains("MenuCanvas: active True", output);
		Assert.Contains("Character: active True", output);
		Assert.Contains("EventSystem: active True", output);
		Assert.Contains("LoadingCanvas: active False", output);
	}

	[Fact]
	public void PlayShowsAnAdAndLoadsMainOrFlat()
	{
		string output = Example.Run("Menu", "click MenuUI playDefault | frames 1 | show FPTouchPlayer | click GameUI goToMenu | frames 1 | click MenuUI playFlat | frames 1 | show FPTouchPlayer");
		// The interstitial prints before the Main scene loads.
		Assert.StartsWith("Scene: Menu\nAdvertisement: interstitial shown\nScene: Main\nFPTouchPlayer: active True", output);
		Assert.Contains("Scene: Flat\nFPTouchPlayer: active True", output);
	}

	[Fact]
	public void BackToTheMenuSavesAndShowsAnAdOnlyAfter20Seconds()
	{
		// 1190 frames is just under 20 seconds at 60 frames a second, so the first return gives no
		// ad; 1202 frames is just over, so the second return gives one.
		string output = Example.Run("Menu", "click MenuUI playDefault | frames 1190 | click GameUI goToMenu | frames 1 | click MenuUI playDefault | frames 1202 | click GameUI goToMenu | frames 1");
		string ad = "Advertisement: interstitial shown\n";
		// Each play shows an ad and each return saves; only the second return puts an ad ahead of
		// "World saved".
		Assert.Equal("Scene: Menu\n" + ad + "Scene: Main\nWorld saved\nScene: Menu\n" + ad + "Scene: Main\n" + ad + "World saved\nScene: Menu\n", output);
	}

	[Fact]
	public void CrossPromotionOpensTheStoreAndLogsTheEvent()
	{
		string output = Example.Run("Menu", "click MenuUI loadApp");
		// The store is opened first and the analytics event is logged after it.
		Assert.Contains("OpenURL: market://details?id=com.example.otherapp\nAnalytics: CrossP", output);
	}

	[Fact]
	public void SkinsWrapAndComeBackSaved()
	{
		string output = Example.Run("Menu", "frames 200 | click Character Arms 1 | click Character Arms 1 | click Character Head 0 | show Arm | show Arm2 | show Head"
			+ " | click Character Legs 0 | click Character Legs 1 | click Character Legs 1 | show Leg | click Character Done | pref Arms | pref Head | frames 200 | show Arm | show Head");
		// The results fit every part starting at 0, with 1 stepping forward and 0 stepping back
		// over four skins: Arms 0→1→2, Head wraps from 0 to 3, Legs 0→3→0→1. Both arm objects
		// share one material.
		Assert.Matches("Arm: .*material Arms 2\nArm2: .*material Arms 2\nHead: .*material Head 3\nLeg: .*material Legs 1\n", output);
		// Done writes Arms and Head as prefs before the Menu scene reloads.
		Assert.Contains("Arms = 2\nHead = 3\nScene: Menu", output);
		// After the reload, the shown materials match the saved prefs.
		Assert.Matches("Arm: .*material Arms 2\nHead: .*material Head 3\n$", output);
	}
}
