using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The engine is static, as Unity is: each test starts from a fresh load and reads what the game prints.</summary>
public abstract class PlayerTest : IDisposable
{
	readonly TextWriter previous = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected PlayerTest() => Console.SetOut(output);

	public void Dispose() => Console.SetOut(previous);

	protected string Printed => output.ToString();

	protected void ForgetPrinted() => output.GetStringBuilder().Clear();

	protected static GameObject Get(string name) => Player.Named(name);

	protected static Vector3 Position(string name) => Get(name).transform.position;

	protected static void Near(float expected, float actual, float within = 0.01f) =>
		Assert.True(Math.Abs(expected - actual) <= within, $"expected {expected}, got {actual}");

	/// <summary>Drags a Scene4 item from its button to a point and lets go.</summary>
	protected static void Place(string item, float x, float y)
	{
		Player.Press(item);
		Player.Move(x, y);
		Player.Release();
		Player.Wait(0.6f);
	}

	/// <summary>Puts a base, a cream, a top decoration and a top cream on Scene4's cake.</summary>
	protected static void Decorate()
	{
		Place("scrl1_item1", 0f, -1f);
		Player.Tap("baseCreamButton");
		Place("scrl2_item1", 0f, 0.5f);
		Player.Tap("topCakeButton");
		Place("scrl3_item1", 1f, -0.5f);
		Player.Tap("topCreamButton");
		Place("scrl4_item1", 0f, -1f);
	}

	/// <summary>Presses an object, moves to each point in turn and releases.</summary>
	protected static void Drag(string name, params (float x, float y)[] points)
	{
		Player.Press(name);
		foreach (var p in points) Player.Move(p.x, p.y);
		Player.Release();
	}
}
