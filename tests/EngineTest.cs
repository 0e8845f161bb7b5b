using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, with the game's statics as a fresh start leaves them.</summary>
public abstract class EngineTest
{
	protected EngineTest ()
	{
		Engine.Reset ();
		GameController.isGameover = GameController.isPaused = GameController.FromReturn = TestingTesting.is_Collision = false;
	}

	protected static Collider Box (string tag, Vector3 position, Vector3 size, string name = "box")
	{
		var c = Scene.Add<Collider> (name);
		c.tag = tag;
		c.transform.position = position;
		c.size = size;
		return c;
	}

	protected static void Run (float seconds, float step = 0.1f)
	{
		for (float t = 0; t < seconds - 1e-4f; t += step) Engine.Frame (step);
	}
}
