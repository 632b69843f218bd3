using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share the engine's static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from an empty scene and quits the app when done.
/// </summary>
public abstract class Engine : IDisposable {
	public void Dispose () {
		Player.Quit();
		Input.touches = new Touch[0];
		Input.acceleration = Vector3.zero;
	}

	// What the scripts log while the action runs.
	protected static string Logged ( Action action ) {
		TextWriter output = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			action();
		}
		finally {
			Console.SetOut(output);
		}
		return log.ToString();
	}

	protected static string Hex ( Color color ) {
		return Utils.ColorToHex(color);
	}
}
