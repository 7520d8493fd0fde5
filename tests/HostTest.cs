using System;
using System.IO;
using Xunit;

// The engine's state is static, so the tests play one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game through the console host, as a player types commands.
public abstract class HostTest {
	readonly StringWriter output = new StringWriter ();

	protected HostTest () {
		Console.SetOut (output);
	}

	// The lines the host printed for these commands.
	protected string[] Play (params string[] commands) {
		output.GetStringBuilder ().Clear ();
		foreach (string command in commands)
			Host.Command (command);
		return output.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}
}
