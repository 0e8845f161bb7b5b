using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
	[Fact]
	public void LevelStartSlidesTheNameAndCountsTheClockDownToTheRewardedMenu ()
	{
		var level = new Level (3).Play ();
		var names = GameObject.Find ("Names");
		Assert.Equal ("Names/l2", names.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (360, GameObject.Find ("TimerGame").GetComponent<Timer> ().timeDelay);
		Scene.Run (2.6f);
		Assert.Equal (7.06f, names.transform.position.x, 2);
		Scene.Run (2.6f);
		Assert.Equal (20.9f, names.transform.position.x, 2);
		Scene.Run (60);
		Assert.Equal (("4", "55"), (level.minutes.text, level.seconds.text));
		Assert.False (level.gc.rewarded_menu.activeSelf);
		Scene.Run (295);
		Assert.True (level.gc.rewarded_menu.activeSelf);
		Assert.True (GameController.isGameover);
		Assert.Equal (0, Time.timeScale);
	}
}
