using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void IntroShowsTheHeliForThreeSecondsThenThePlayer()
	{
		var intro = Obj("Intro").AddComponent<ActivationPlayer>();
		intro.Enemy4 = Obj("Enemy4");
		intro.EnemyLevel2 = Obj("EnemyLevel2");
		intro.flameEffect = Obj("Flame");
		intro.ActivateEnemy = Obj("ActivateEnemy");
		intro.Player = Obj("Player");
		intro.Heli = Obj("Heli");
		intro.Heli.SetActive(false);
		intro.palyerFire = Level(intro.Player);

		// Runs of 2.9 s and then 0.2 s bracket the three-second switch: the first assertions see
		// the state just before it and the next ones just after.
		Run(2.9f);
		Assert.True(intro.Heli.activeSelf);
		Assert.False(intro.Player.activeSelf || intro.palyerFire.enabled || intro.ActivateEnemy.activeSelf);
		Assert.False(intro.Enemy4.activeSelf || intro.EnemyLevel2.activeSelf || intro.flameEffect.activeSelf);
		Run(0.2f);
		Assert.False(intro.Heli.activeSelf);
		Assert.True(intro.Player.activeSelf && intro.palyerFire.enabled && intro.ActivateEnemy.activeSelf);
		// Enemy4, EnemyLevel2 and the flame stay off after the switch as well.
		Assert.False(intro.Enemy4.activeSelf || intro.EnemyLevel2.activeSelf || intro.flameEffect.activeSelf);
	}

	[Fact]
	public void LevelShowsAtFiveSecondsAndIsClearedOnceItsEnemiesAreGone()
	{
		PlayerFire11 fire = Level(Obj("Player"));
		Run(0.1f);
		// After 0.1 s the controls and radar are on and the heli shows, while the spawners and the
		// level wait.
		Assert.True(fire.controls1.enabled && fire.radar.enabled && fire.currentLevelHeli.activeSelf);
		Assert.False(fire.enemy1.enabled || fire.enemy2.enabled || fire.currentLevel.activeSelf);

		// This brings the time to 5.1 s, just past the five-second mark.
		Run(5);
		Assert.False(fire.currentLevelHeli.activeSelf);
		Assert.True(fire.currentLevel.activeSelf && fire.currentLevelControls.activeSelf);
		Assert.True(fire.enemy1.enabled && fire.enemy2.enabled);
		Assert.Contains(Host.Drawn, d => d.texture == fire.level2tex);

		Run(2);
		Assert.False(fire.isFirstLevelClear);
		// Enemy is the only CapsuleCollider in the level that Level builds, so destroying it
		// leaves the level without enemies; two seconds earlier it is still uncleared.
		Object.Destroy(GameObject.Find("Enemy"));
		Run(0.1f);
		Assert.True(fire.isFirstLevelClear);
		Assert.False(fire.radar.enabled || fire.controls1.enabled);
		Assert.Contains(Host.Drawn, d => d.texture == fire.nextLevel1);
		Assert.DoesNotContain(Host.Drawn, d => d.texture == fire.level2tex);
	}

	// Builds and clears the level in scene `index`, pauses the game and clicks at height y on the cleared screen.
	static void ClickClearedScreen(int index, float y)
	{
		Application.LoadLevel(index);
		// With width 800 while the objects are built and 1920 before any frame runs, a layout read
		// at construction differs from one read at Start.
		Screen.width = 800;
		Level(Obj("Player"));
		// The window takes its size after the scene's objects are made, before their Start.
		Screen.width = 1920;
		// 5.1 s shows the level; destroying Enemy and waiting 2 s more brings up the cleared
		// screen.
		Run(5.1f);
		Object.Destroy(GameObject.Find("Enemy"));
		Run(2);
		// Time is paused here, and each button asserted below sets timeScale back to 1.
		Time.timeScale = 0;
		Host.Click = new Vector2(600, y);
		// One frame delivers the click at (600, y) to the GUI.
		Host.Frame(0.02f);
	}

	[Fact]
	public void ClearedScreenButtonsLoadLevelOneRestartOrRecordAndGoOn()
	{
		// At height 450 the click loads scene 1.
		ClickClearedScreen(3, 450);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);

		// At height 600 the click reloads scene 3 and sets LoadFromLevelSelection to 1, and no
		// Player is left in the scene.
		ClickClearedScreen(3, 600);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("LoadFromLevelSelection"));
		Assert.Null(GameObject.Find("Player"));

		// At height 760 the click loads the next scene; from scene 3 it stores "true" under
		// level2cleared, a key whose number is one below the scene index.
		ClickClearedScreen(3, 760);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal("true", PlayerPrefs.GetString("level2cleared"));

		// Scenes outside 2 to 5 record nothing.
		ClickClearedScreen(6, 760);
		// Scene 6 still advances to 7, but GetString returns its empty default for level5cleared.
		Assert.Equal(7, Application.loadedLevel);
		Assert.Equal("", PlayerPrefs.GetString("level5cleared"));
	}

	[Fact]
	public void SpawnerPlacesNineteenEnemiesAndRefillsAKilledOneUpToItsLimit()
	{
		GameObject ship = Obj("EnemyShip4");
		var spawner = Obj("Spawner").AddComponent<Enemy_Instantiate2>();
		spawner.EnemyShip4 = ship;
		// Suffixes of the nineteen spawn points in slot order: slot i's first point sits at x = i
		// and its refill point at (i, 0, 5).
		int[] points = { 112, 22, 33, 44, 55, 66, 77, 88, 99, 100, 111, 122, 133, 144, 155, 166, 177, 188, 199 };
		for (int i = 1; i <= 19; i++)
		{
			Obj("Enemy_Origin_pt" + points[i - 1], i);
			Obj("Enemy_Originpt" + points[i - 1], i, 0, 5);
			typeof(Enemy_Instantiate2).GetField("enemy" + i).SetValue(spawner, Prefab("enemy" + i));
		}
		Host.Frame(0.02f);
		// After one frame all nineteen clones are children of EnemyShip4, and enemy2's clone
		// stands at Enemy_Origin_pt22, the first point of slot 2.
		Assert.Equal(19, ship.GetComponentsInChildren(typeof(CapsuleCollider)).Length);
		GameObject two = GameObject.Find("enemy2(Clone)");
		Assert.Equal(new Vector3(2, 0, 0), two.transform.position);

		// Slot 2 waits 1 s; with enemylimit 2 the third death is not refilled.
		for (int death = 1; death <= 3; death++)
		{
			Object.Destroy(two);
			// Runs of 0.9 s and then 0.2 s bracket the one-second wait, and the refill appears at
			// the Enemy_Originpt point, z 5.
			Run(0.9f);
			Assert.Null(GameObject.Find("enemy2(Clone)"));
			Run(0.2f);
			two = GameObject.Find("enemy2(Clone)");
			if (death < 3)
				Assert.Equal(new Vector3(2, 0, 5), two.transform.position);
		}
		Assert.Null(two);
		Run(2);
		Assert.Null(GameObject.Find("enemy2(Clone)"));
		// count2 ends at 2, the number of refills made.
		Assert.Equal(2, spawner.count2);
	}
}
