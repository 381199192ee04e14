/*
 * Feeds typed lines to Scene.Run, as the console loop does, and captures what they print. The test
 * then checks movement output, the one-line error for each kind of bad input, and that saved
 * values survive a restart.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests : GameTest
{
	/// <summary>
	/// Console.Out is restored in finally, so a throwing line cannot leave later output captured.
	/// </summary>
	string Session(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string line in lines)
				scene.Run(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	[Fact]
	public void TypedLinesReachTheGameAndWhatIsSavedIsThereInTheNextRun()
	{
		scene.Frame();
		string run = Session("tap menu toggleBtn1", "select shop 1", "tap shop yesbutton1", "move 0 0 1", "wait 1",
			"show player transform.position", "bogus", "tap nowhere x", "tap menu nothing", "look 1", "wait soon");
		// Only "6." is matched, because the 1 s wait is joined by 0.02 s frames after the other
		// lines.
		Assert.Contains("(0, 0, 6.", run);
		Assert.Contains("error: unknown command: bogus", run);
		Assert.Contains("error: unknown object: nowhere", run);
		Assert.Contains("error: no nothing on menu", run);
		Assert.Contains("error: look takes 2 arguments", run);
		Assert.Contains("error: not a number: soon", run);
		Restart();
		// Restart rereads the prefs file, so the earlier taps must already have saved gold 70 and
		// sound off (volume 0).
		Assert.EndsWith("70\n0\n", Session("show shop moneyC", "show sound s2Source.volume").Replace("\r", ""));
	}
}
