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
}
