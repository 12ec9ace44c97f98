using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Wires scenes in code as the editor would, and runs their frames through the stand-in. Each test starts
/// from an empty scene and fails if a script's message threw.
/// </summary>
public abstract class SceneTest : System.IDisposable
{
	protected SceneTest() => Host.Reset();

	public void Dispose() => Assert.Empty(Host.Errors);

	protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>An enemy prefab: outside the scene, with the CapsuleCollider that the level counts.</summary>
	protected static GameObject Prefab(string name)
	{
		GameObject p = Obj(name);
		p.AddComponent<CapsuleCollider>();
		Host.Asset(p);
		return p;
	}

	/// <summary>Runs frames of 20 ms for that long, calling `each` after every frame.</summary>
	protected static void Run(float seconds, System.Action each = null)
	{
		for (float t = 0; t < seconds - 1e-4f; t += 0.02f)
		{
			Host.Frame(0.02f);
			each?.Invoke();
		}
	}

	/// <summary>The level controller with its controls, radar, spawners, heli, level and one enemy in it.</summary>
	protected static PlayerFire11 Level(GameObject player)
	{
		PlayerFire11 fire = player.AddComponent<PlayerFire11>();
		fire.controls1 = Obj("Controls").AddComponent<GameManager>();
		fire.radar = Obj("Radar").AddComponent<RadarScript>();
		// The spawners' own job has its own test; here they are only turned on.
		GameObject spawners = Obj("Spawners");
		spawners.SetActive(false);
		fire.enemy1 = spawners.AddComponent<Enemy_Instantiate2>();
		fire.enemy2 = spawners.AddComponent<Enemy_Instantiate2>();
		fire.currentLevelHeli = Obj("LevelHeli");
		fire.currentLevel = Obj("Level");
		fire.currentLevel.SetActive(false);
		Obj("Enemy", parent: fire.currentLevel).AddComponent<CapsuleCollider>();
		fire.currentLevelControls = Obj("LevelControls");
		fire.currentLevelControls.SetActive(false);
		fire.level2tex = new Texture();
		fire.nextLevel1 = new Texture();
		fire.gameCleardSkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() } };
		return fire;
	}
}
