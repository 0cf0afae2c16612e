using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the player on typed commands, as a user would, and reads what it prints.</summary>
static class Play
{
	public static string Commands(string commands)
	{
		var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(System.AppContext.BaseDirectory, "Player.dll")}\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using Process player = Process.Start(start);
		player.StandardInput.Write(commands);
		player.StandardInput.Close();
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		Assert.DoesNotContain("exception:", output);
		return output;
	}

	/// <summary>The game time of the first line that holds the text.</summary>
	public static float At(string output, string text)
	{
		string line = output.Split('\n').First(l => l.Contains(text));
		return float.Parse(line.Trim().Split(' ')[0], CultureInfo.InvariantCulture);
	}

	public static int Count(string output, string text)
	{
		return output.Split('\n').Count(l => l.Contains(text));
	}
}
