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

	/// <summary>Presses an object, moves to each point in turn and releases.</summary>
	protected static void Drag(string name, params (float x, float y)[] points)
	{
		Player.Press(name);
		foreach (var p in points) Player.Move(p.x, p.y);
		Player.Release();
	}
}
