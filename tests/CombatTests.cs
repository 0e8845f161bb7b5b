/*
 * Drives fire fighting, enemy and drum damage, and the gun's crosshair by sending Unity messages
 * or calling damage methods directly, stepping Engine frames, then checking scene state, played
 * sounds and Engine.drawn. Enemy and Gun build the setup the last two tests share, and
 * GameController's static pause and game-over flags hide the crosshair.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests : EngineTest
{
	[Fact]
	public void WaterShrinksTheFlamesUntilTheFireIsOutAndTheLevelEndsOnce ()
	{
		var l = new Level ().Play ();
		l.gc.tag = "Uicamera";
		var water = Scene.Add<WaterManager> ("Water");
		var fire = Box ("Fire", Vector3.zero, Vector3.one).gameObject.AddComponent<ParticleSettings> ();
		fire.Pe = Enumerable.Range (0, 2).Select (i => { var e = Scene.Add<ParticleEmitter> (); (e.minSize, e.maxSize) = (0.02f, 0.04f); return e; }).ToArray ();
		(fire.water, fire.waterBtn) = (water.gameObject, Scene.Obj ("WaterButton"));
		Engine.Frame ();
		// Both hits land before the check, and the expected sizes are each 0.009 below the
		// starting 0.04 and 0.02.
		water.SendMessage ("OnParticleCollision", Box ("Untagged", Vector3.zero, Vector3.one).gameObject);
		water.SendMessage ("OnParticleCollision", fire.gameObject);
		Assert.Equal ((0.031f, 0.011f), (fire.Pe [1].maxSize, fire.Pe [1].minSize));
		for (int i = 0; i < 3; i++) water.SendMessage ("OnParticleCollision", fire.gameObject);
		Engine.Frame ();
		Assert.True (water.gameObject.activeSelf);
		// Four fire hits leave the water on; this fifth one ends it, and half a second later the
		// water and its button are off, the game dialog shows and levels is 1.
		water.SendMessage ("OnParticleCollision", fire.gameObject);
		Run (0.5f);
		Assert.Equal ((false, false, true, 1), (water.gameObject.activeSelf, fire.waterBtn.activeSelf, l.gc.Gamedialoge.activeSelf, PlayerPrefs.GetInt ("levels")));
	}

	/// <summary>
	/// An Enemy-tagged box at the given z, with a Rigidbody so the blast's push can be read and an
	/// inactive Fire object that the blast turns on.
	/// </summary>
	EnemyHealth Enemy (float z)
	{
		var enemy = Box ("enemy", new Vector3 (0, 0, z), Vector3.one, "Enemy").gameObject.AddComponent<EnemyHealth> ();
		enemy.gameObject.AddComponent<Rigidbody> ();
		(enemy.range_script, enemy.fire, enemy.BlastSound) = (enemy.gameObject.AddComponent<HitInRange> (), Scene.Obj ("Fire", false), new AudioClip ());
		return enemy;
	}

	DetectInRange Gun ()
	{
		var gun = Scene.Add<DetectInRange> ("Gun");
		gun.gameObject.AddComponent<DrawCrossHair> ().crosshair = new Texture ();
		return gun;
	}

	[Fact]
	public void TwelveHitsBlastTheEnemyAndThreeLightADrumWhileTheCrosshairShows ()
	{
		var ui = Scene.Add<GameController> ("UiCamera");
		ui.enabled = false;
		var audio = ui.gameObject.AddComponent<AudioSource> ();
		var enemy = Enemy (20);
		var near = Box ("Untagged", new Vector3 (5, 0, 20), Vector3.one).gameObject.AddComponent<Rigidbody> ();
		var far = Box ("Untagged", new Vector3 (40, 0, 20), Vector3.one).gameObject.AddComponent<Rigidbody> ();
		Gun ();
		Engine.Frame ();
		// On the stub's 800 by 480 screen, a 100-pixel crosshair centred at (400, 240) starts at
		// (350, 190).
		Assert.Equal (new Rect (350, 190, 100, 100), Engine.drawn.Single ().rect);
		var bullet = new Collision { collider = Box ("bullet", Vector3.zero, Vector3.one) };
		for (int i = 0; i < 11; i++) enemy.DamageHealth ();
		Engine.Frame ();
		Assert.False (enemy.fire.activeSelf);
		enemy.SendMessage ("OnCollisionEnter", bullet);
		enemy.DamageHealth ();
		Engine.Frame ();
		Assert.Equal ((true, true, false), (enemy.fire.activeSelf, enemy.destroyed, enemy.range_script.enabled));
		// The blast pushes the enemy, pushes the box 5 units to its side outward along x, and
		// leaves the box 40 units away at rest.
		Assert.Equal ((true, true, 0f), (enemy.GetComponent<Rigidbody> ().velocity.magnitude > 0, near.velocity.x > 0, far.velocity.magnitude));
		Assert.Same (enemy.BlastSound, audio.oneShots.Single ());
		Assert.Empty (Engine.drawn);
		// Two seconds on, the enemy is untagged and still only one blast sound has played.
		Run (2.1f);
		Assert.Equal ("Untagged", enemy.tag);
		Assert.Single (audio.oneShots);

		var drum = Scene.Add<DrumHealth> ();
		drum.fire = Scene.Obj ("DrumFire", false);
		// After this enemy-tagged hit and two bullets the drum's fire is still off; two more
		// bullets light it.
		drum.SendMessage ("OnCollisionEnter", new Collision { collider = Box ("enemy", Vector3.zero, Vector3.one) });
		for (int i = 0; i < 2; i++) drum.SendMessage ("OnCollisionEnter", bullet);
		Engine.Frame ();
		Assert.False (drum.fire.activeSelf);
		for (int i = 0; i < 2; i++) drum.SendMessage ("OnCollisionEnter", bullet);
		Engine.Frame ();
		Assert.True (drum.fire.activeSelf);
	}

	[Fact]
	public void CrosshairHidesOutOfRangeAndWhilePausedOrOver ()
	{
		// At z 60 the enemy is out of the gun's range and no crosshair is drawn; moved to 40, it
		// is in range.
		var enemy = Enemy (60);
		Gun ();
		Engine.Frame ();
		Assert.Empty (Engine.drawn);
		enemy.transform.position = new Vector3 (0, 0, 40);
		Engine.Frame ();
		Assert.Single (Engine.drawn);
		GameController.isPaused = true;
		Engine.Frame ();
		Assert.Empty (Engine.drawn);
		(GameController.isPaused, GameController.isGameover) = (false, true);
		Engine.Frame ();
		Assert.Empty (Engine.drawn);
	}
}
