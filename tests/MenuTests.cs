// Jobs 1 to 6: the Menu scene's loading, play, back to the menu, cross-promotion and skins.
using Xunit;

public class MenuTests
{
	[Fact]
	public void LoadingFillsTheBarThenShowsTheMenu()
	{
		string output = Example.Run("Menu", "frames 90 | show LoadingBar | frames 110 | show MenuCanvas | show Character | show EventSystem | show LoadingCanvas");
		Assert.Equal(0.5f, Example.Values(output, "LoadingBar", "scale")[0][0], 2);
		Assert.Contains("MenuCanvas: active True", output);
		Assert.Contains("Character: active True", output);
		Assert.Contains("EventSystem: active True", output);
		Assert.Contains("LoadingCanvas: active False", output);
	}
}
