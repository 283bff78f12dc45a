// Runs the example, the game's start, with commands on standard input and gives back what it printed.
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

static class Example
{
	public static string Run(string scene, string commands)
	{
		var start = new ProcessStartInfo("dotnet", "example.dll " + scene)
		{
			WorkingDirectory = AppContext.BaseDirectory,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using var process = Process.Start(start);
		process.StandardInput.Write(commands.Replace(" | ", "\n") + "\n");
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}

	/// <summary>In Main: the player lands, then a right finger tilts the camera fully down.</summary>
	public const string LandAndLookDown = "frames 200 | touch 2 Began 600 300 | frames 1 | touch 2 Moved 600 0 | frames 1 | touch 2 Ended 600 0 | frames 1";

	/// <summary>A mouse click at a point, over one frame.</summary>
	public static string Click(int x, int y) => $"mouse down {x} {y} | mouse up {x} {y} | frames 1";

	/// <summary>The numbers of a shown object's part, as in "position (0.00, 1.50, 0.00)": each show of it, in order.</summary>
	public static float[][] Values(string output, string name, string part) =>
		Regex.Matches(output, "^" + name + ": .*?" + part + @" \(([^)]*)\)", RegexOptions.Multiline)
			.Select(m => Array.ConvertAll(m.Groups[1].Value.Split(", "), float.Parse)).ToArray();
}
