// The start: builds the level in code, wiring the scripts' public fields as its scene would, runs about a minute of
// game time through the Unity engine stand-in (stubs/UnityEngine) and prints one line for each change that it sees.
// Changes of one thing less than a second apart share a line. The scripts' own log goes to unity.log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

// Counts the live copies of each kind of prefab; a copy counts from its first frame.
class Seen : MonoBehaviour
{
	/// <summary>
	/// Instantiate copies components memberwise, so each copy carries its prefab's kind.
	/// </summary>
	public string kind;
	/// <summary>
	/// This list never shrinks. Destroyed copies stay in it, and Count leaves them out because a
	/// destroyed Object compares equal to null.
	/// </summary>
	static readonly List<Seen> all = new List<Seen>();

	/// <summary>
	/// Host sends Start only to objects in the scene, so the detached prefabs themselves never join
	/// the list.
	/// </summary>
	void Start() => all.Add(this);

	/// <summary>
	/// Returns text so that a watch can use the count as its state directly.
	/// </summary>
	public static string Count(string kind) => all.Count(s => s != null && s.kind == kind).ToString();
}

static class Program
{
	/// <summary>
	/// Tags of the trigger zones in walking order. Zone i stands at x = 10(i + 1) and is reached at
	/// 12 + 1.5i s, so cube9_1 is at 10 m and 12 s, and cube8_1 is at 180 m and 37.5 s.
	/// </summary>
	static readonly string[] Zones = { "cube9_1", "cube9", "cube", "cube1", "cube2", "cube3", "cubedis3", "cubedis4",
		"cubedis6", "cubedis7", "cube4", "cube5", "cube6", "cube7", "cube8", "cube9_11", "cube9last", "cube8_1" };
	static readonly int[] SpawnPoints = { 112, 22, 33, 44, 55, 66, 77, 88, 99, 100, 111, 122, 133, 144, 155, 166, 177, 188, 199 };

	/// <summary>
	/// x, y and z are world coordinates: the parent is set first, and the position setter then
	/// subtracts the parent's position.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static T Add<T>(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null) where T : Component, new()
		=> Obj(name, x, y, z, parent).AddComponent<T>();

	/// <summary>
	/// Counts the points made so far. Point n, counting from zero, sits at x = 2n, so the third
	/// point is at (4, -100, 0).
	/// </summary>
	static int points;

	// A spawn point far below the player's way; one name may serve several scripts.
	static void Point(string name)
	{
		// GameObject.Find sees only active objects in the scene, so a name asked for twice gets
		// one object.
		if (GameObject.Find(name) == null)
			Obj(name, 2 * points++, -100);
	}

	// Fills every GameObject field named enemy… with a prefab of that kind, out of the scene.
	static void Prefabs(MonoBehaviour script, string kind, bool collider = true)
	{
		// GetFields lists public fields only. Names such as enemyLeft1 still match, because only
		// the exact name enemyLeft is left out.
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(GameObject) && f.Name.StartsWith("enemy") && f.Name != "enemyLeft")
			{
				GameObject p = Obj(kind + " " + f.Name);
				// The capsule marks a copy as an enemy of the level: the "enemies in the level"
				// watch counts those under the level, and the planned shots destroy them.
				if (collider)
					p.AddComponent<CapsuleCollider>();
				p.AddComponent<Seen>().kind = kind;
				// Once detached, the prefab gets no messages and is not found by name; only its
				// copies from Instantiate enter the scene.
				Host.Asset(p);
				f.SetValue(script, p);
			}
	}

	/// <summary>
	/// The trigger flag lets Host send OnTriggerEnter to both objects once another collider comes
	/// within the sum of the two radii.
	/// </summary>
	static Collider Trigger(GameObject zone, string tag)
	{
		zone.tag = tag;
		Collider c = zone.AddComponent<Collider>();
		c.isTrigger = true;
		return c;
	}

	/// <summary>
	/// Reads activeSelf, so a child reads shown even while its parent is hidden.
	/// </summary>
	static string On(GameObject g) => g.activeSelf ? "shown" : "hidden";
	static string On(Behaviour b) => b.enabled ? "on" : "off";
	/// <summary>
	/// Host.Drawn holds only the latest OnGUI pass, and textures match by reference, so this tells
	/// whether one of these exact textures was drawn in the last frame.
	/// </summary>
	static string Drawn(params Texture[] t) => Host.Drawn.Any(d => t.Contains(d.texture)) ? "drawn" : "not drawn";

	static void Main()
	{
		Host.Reset();
		// Called after Reset, so its log line opens the new unity.log. The loop below stops once a
		// script loads any level other than 2.
		Application.LoadLevel(2);
		// First in the scene, so its Start turns the player off before the player's scripts start.
		GameObject introObject = Obj("Intro");
		// Each watch turns part of the scene into a short text. It is polled once before the run
		// and once after every frame.
		var watches = new List<(string label, Func<string> state)>();
		void Watch(string label, Func<string> state) => watches.Add((label, state));

		// The player: the zones' script, the level controller and a collider, walking along x.
		GameObject player = Obj("PlayerSoldier");
		player.tag = "Player";
		player.AddComponent<Collider>().radius = 1;
		var walker = player.AddComponent<enemyactive1>();
		Prefabs(walker, "zone enemy");
		// Every public field whose name starts with enemy, whatever its type, gets a point named
		// from the rest of its name: a field enemy3 would get Enemy_Origin_pt3.
		foreach (FieldInfo f in typeof(enemyactive1).GetFields().Where(f => f.Name.StartsWith("enemy")))
			Point("Enemy_Origin_pt" + f.Name.Substring(5));
		Light lamp = Add<Light>("Lamp", 0, 5, 0);
		lamp.intensity = 2;
		lamp.enabled = false;
		lamp.gameObject.AddComponent<ligh>();
		walker.lght = lamp;
		// Placed at z = 200, off the player's path along x; the plan moves it onto the three train
		// zones later.
		walker.train = Obj("Train", 0, 0, 200);
		walker.train.tag = "train";
		walker.train.AddComponent<Collider>();
		walker.righttex = new Texture { name = "right" };
		walker.lefttex = new Texture { name = "left" };
		walker.uptex = new Texture { name = "up" };
		for (int i = 0; i < Zones.Length; i++)
			Trigger(Obj("Zone " + Zones[i], 10 * (i + 1)), Zones[i]);

		PlayerFire11 fire = player.AddComponent<PlayerFire11>();
		fire.controls1 = Add<GameManager>("Controls");
		fire.controls1.enabled = false;
		fire.radar = Add<RadarScript>("Radar");
		fire.radar.enabled = false;
		fire.currentLevelHeli = Obj("LevelHeli");
		fire.currentLevel = Obj("Level");
		fire.currentLevel.SetActive(false);
		fire.currentLevelControls = Obj("LevelControls");
		fire.currentLevelControls.SetActive(false);
		fire.level2tex = new Texture();
		fire.nextLevel1 = new Texture();
		fire.gameCleardSkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() } };
		// A child of the level, so it stays out of the scene while the level is hidden.
		GameObject ship = Obj("EnemyShip4", 0, 0, 0, fire.currentLevel);
		foreach (int n in SpawnPoints)
		{
			Point("Enemy_Origin_pt" + n);
			Point("Enemy_Originpt" + n);
		}
		// Each spawner is a child of the level, so Host neither starts nor updates it until the
		// level is shown. Both spawners share the ship but get prefabs of their own.
		Enemy_Instantiate2 Spawner(string name)
		{
			var spawner = Add<Enemy_Instantiate2>(name, 0, 0, 0, fire.currentLevel);
			spawner.EnemyShip4 = ship;
			Prefabs(spawner, "spawner enemy");
			return spawner;
		}
		fire.enemy1 = Spawner("Spawner1");
		fire.enemy2 = Spawner("Spawner2");

		// The intro, and the enemies that it activates: a sniper 3 m off the fifth zone.
		var intro = introObject.AddComponent<ActivationPlayer>();
		intro.Player = player;
		intro.palyerFire = fire;
		intro.Heli = Obj("IntroHeli", 0, 20, 0);
		intro.Enemy4 = Obj("Enemy4");
		intro.EnemyLevel2 = Obj("EnemyLevel2");
		intro.flameEffect = Obj("FlameEffect");
		intro.ActivateEnemy = Obj("ActivateEnemy");
		var sniper = Add<SniperEnemyAI2>("Sniper", 50, 0, 3, intro.ActivateEnemy);
		sniper.gameObject.AddComponent<Collider>();
		sniper.gameObject.AddComponent<Rigidbody>();
		sniper.gameObject.AddComponent<AudioSource>();
		// Every public clip field of the sniper gets a fresh clip named after the field.
		foreach (FieldInfo f in typeof(SniperEnemyAI2).GetFields())
			if (f.FieldType == typeof(AnimationClip) || f.FieldType == typeof(AudioClip))
			{
				var clip = (Object)Activator.CreateInstance(f.FieldType);
				clip.name = f.Name;
				f.SetValue(sniper, clip);
			}
		sniper.model = Add<Animation>("SniperModel", 50, 0, 3, sniper.gameObject).transform;
		sniper.enemyForDist = sniper.transform;
		sniper.flamePos = Obj("Muzzle", 50, 1, 3, sniper.gameObject).transform;
		sniper.flame = Obj("Flame");
		// A prefab for Instantiate, so the object never runs in the scene itself.
		Host.Asset(sniper.flame);
		sniper.sniperOutRange = 20;

		// The heli that drops enemies, and the second heli.
		GameObject heli = Obj("DropHeli", -50, 30, 0);
		heli.AddComponent<AudioSource>();
		var inbound = heli.AddComponent<HeliAI2>();
		inbound.enabled = false;
		inbound.target = Obj("HeliTarget", 30, 20, 0).transform;
		inbound.maxMovementSpeed = 8;
		var outbound = heli.AddComponent<HeliAIReturn2>();
		outbound.enabled = false;
		outbound.target = Obj("HeliExit", -200, 40, 0).transform;
		outbound.maxMovementSpeed = 8;
		var drop = heli.AddComponent<HeliScriptInvokes>();
		drop.HeliIntelliganci = inbound;
		drop.EnemyActive = Obj("HeliEnemies");
		drop.EnemyActive.SetActive(false);
		drop.DestroyHeli = heli;
		drop.enemyHeliAudio = new AudioClip();
		var heli2 = Add<HeliAI3>("Heli2", 100, 30, 50);
		heli2.target = Obj("Heli2Target", 100, 20, 0).transform;
		heli2.maxMovementSpeed = 8;

		// The train's zones, the screen fade and the camera.
		var trainSpawn = Add<enemyactive2>("TrainSpawnZone", 0, 0, 210);
		Prefabs(trainSpawn, "train zone enemy");
		var trainOff = Add<enemydeactivation1>("TrainOffZone", 0, 0, 220);
		trainOff.enemyLeft = Obj("TrainEnemy1", 0, -50, 0);
		trainOff.enemyLeft1 = Obj("TrainEnemy2", 2, -50, 0);
		trainOff.enemyLeft2 = Obj("TrainEnemy3", 4, -50, 0);
		var trainHeli = Add<heliactive1>("TrainHeliZone", 0, 0, 230);
		trainHeli.heliactive = Obj("TrainHeli", 0, 30, 230);
		trainHeli.ba = Add<MeshRenderer>("TrainHeliBody", 0, 30, 230);
		trainHeli.heliactive2 = Add<MeshRenderer>("TrainHeliRotor", 0, 31, 230);
		trainHeli.heliactive3 = Add<MeshRenderer>("TrainHeliTail", 0, 30, 228);
		// All three keep the default tag but become triggers, at z = 210, 220 and 230 on the
		// train's path.
		foreach (MonoBehaviour zone in new MonoBehaviour[] { trainSpawn, trainOff, trainHeli })
			Trigger(zone.gameObject, "Untagged");
		var screen = Add<fade>("Fade");
		screen.tex = Add<GUITexture>("Overlay");
		screen.tex2 = Add<GUITexture>("Overlay2");
		// Black with full alpha, so the overlay starts opaque, matching the starting value of 1
		// that the alpha watch compares against.
		screen.tex2.color = new Color(0, 0, 0, 1);
		// These prefabs get no colliders, so their copies are neither counted as level enemies nor
		// shot.
		Prefabs(screen, "fade enemy", false);
		Obj("Cube", -20, -50, 0);
		Obj("Cube1", -25, -50, 0);
		var follower = Add<FollowTransform>("Camera");
		follower.targetTransform = player.transform;
		follower.faceForward = true;

		Watch("intro heli", () => On(intro.Heli));
		Watch("player", () => On(player));
		Watch("player's firing (PlayerFire11)", () => On(fire));
		Watch("ActivateEnemy", () => On(intro.ActivateEnemy));
		Watch("Enemy4, EnemyLevel2 and flame", () => intro.Enemy4.activeSelf || intro.EnemyLevel2.activeSelf || intro.flameEffect.activeSelf ? "on" : "off");
		Watch("controls (GameManager)", () => On(fire.controls1));
		Watch("radar", () => On(fire.radar));
		Watch("level heli", () => On(fire.currentLevelHeli));
		Watch("level", () => On(fire.currentLevel));
		Watch("level controls", () => On(fire.currentLevelControls));
		Watch("spawners", () => fire.enemy1.enabled && fire.enemy2.enabled ? "on" : "off");
		Watch("level banner", () => Drawn(fire.level2tex));
		// Reads zero while the level is hidden, because GetComponentsInChildren returns nothing
		// for an object that is not active in the hierarchy.
		Watch("enemies in the level", () => fire.currentLevel.GetComponentsInChildren(typeof(CapsuleCollider)).Length.ToString());
		Watch("spawner enemies in all", () => Seen.Count("spawner enemy"));
		// Sums every public field whose name starts with count, over both spawners.
		Watch("spawner respawns", () => new[] { fire.enemy1, fire.enemy2 }.Sum(e =>
			typeof(Enemy_Instantiate2).GetFields().Where(f => f.Name.StartsWith("count")).Sum(f => (int)f.GetValue(e))).ToString());
		Watch("level cleared", () => fire.isFirstLevelClear.ToString());
		Watch("cleared screen", () => Drawn(fire.nextLevel1));
		// Checked in order: hidden first, then whichever flight script is enabled, and waiting
		// when neither is.
		Watch("drop heli", () => !heli.activeSelf ? "hidden" : inbound.enabled ? "flying in" : outbound.enabled ? "flying off" : "waiting");
		Watch("drop heli sounds", () => heli.GetComponent<AudioSource>().played.Count.ToString());
		Watch("heli's enemies (EnemyActive)", () => On(drop.EnemyActive));
		Watch("heliArrival", () => HeliAI2.heliArrival.ToString());
		Watch("shouldInstanteH_enemy", () => HeliScriptInvokes.shouldInstanteH_enemy.ToString());
		Watch("heliEnemiesJumpOut", () => HeliAI2.heliEnemiesJumpOut.ToString());
		Watch("second heli's arrival", () => HeliAI3.heliArrival.ToString());
		// Rounded to whole metres. It starts at 51, because the heli is 10 m above and 50 m beside
		// its target.
		Watch("second heli's distance to its target", () => Vector3.Distance(heli2.transform.position, heli2.target.position).ToString("0"));
		// The zone within 1 m of the player, found from the zone positions; at (30, 0, 0) this
		// reads cube.
		Watch("player's zone", () => Zones.Where((z, i) => Vector3.Distance(new Vector3(10 * (i + 1), 0, 0), player.transform.position) < 1).FirstOrDefault() ?? "none");
		Watch("zone enemies", () => Seen.Count("zone enemy"));
		// The banner and cleared-screen textures have no name and are skipped, so this reads none
		// when nothing named was drawn.
		Watch("icons", () => string.Join(" ", Host.Drawn.Select(d => d.texture.name).Where(n => n != null).DefaultIfEmpty("none")));
		Watch("zone light", () => On(lamp));
		Watch("train", () => On(walker.train));
		Watch("train zone enemies", () => Seen.Count("train zone enemy"));
		Watch("train's three enemies", () => trainOff.enemyLeft.activeSelf || trainOff.enemyLeft1.activeSelf || trainOff.enemyLeft2.activeSelf ? "on" : "off");
		Watch("train heli", () => trainHeli.heliactive.activeSelf && trainHeli.ba.enabled && trainHeli.heliactive2.enabled && trainHeli.heliactive3.enabled ? "shown" : "hidden");
		// The stub's Animation keeps one clip playing at a time, so the first matching name, or
		// idle, is the whole state.
		Watch("sniper", () => new[] { "fireReadyAnim", "pointingGunAnim", "attackAnim" }.FirstOrDefault(sniper.model.animation.IsPlaying) ?? "idle");
		Watch("health (GameManager.MAX_HEALTH)", () => GameManager.MAX_HEALTH.ToString("0.0"));
		Watch("sniper attack sounds", () => sniper.audio.played.Count.ToString());
		float lastAlpha = 1;
		// Keeps the last alpha it saw, so each reading compares with the frame before. Going from
		// 1 to 0.9 reads falling; an alpha that holds still reads rising.
		Watch("overlay alpha", () =>
		{
			string turn = screen.tex2.color.a < lastAlpha ? "falling" : "rising";
			lastAlpha = screen.tex2.color.a;
			return turn;
		});
		Watch("fade enemies at Cube and Cube1", () => Seen.Count("fade enemy"));
		Watch("lamp intensity", () => lamp.intensity.ToString("0.00"));
		Watch("camera", () => follower.transform.position.ToString());
		Watch("level loaded", () => Application.loadedLevel.ToString());
		// Stays empty until a script stores the key, because GetString gives an empty string for a
		// missing key.
		Watch("\"level1cleared\"", () => PlayerPrefs.GetString("level1cleared"));

		// What the player and the train do, by game time: the walk, the train's pass, the shots, the "next" button.
		var plan = new List<(float at, Action act)>();
		// Each step moves the player straight onto a zone's position, 1.5 s apart, from 12 s to
		// 37.5 s.
		for (int i = 0; i < Zones.Length; i++)
		{
			var at = new Vector3(10 * (i + 1), 0, 0);
			plan.Add((12 + 1.5f * i, () => player.transform.position = at));
		}
		// The train lands on z = 210, 220 and 230 at 34.8, 35.2 and 35.6 s, one train zone at a
		// time.
		for (int i = 0; i < 3; i++)
		{
			var at = new Vector3(0, 0, 210 + 10 * i);
			plan.Add((34.8f + 0.4f * i, () => walker.train.transform.position = at));
		}
		// Makes 52 shots, one every 0.25 s from 44 to 56.75 s. Each destroys the first
		// capsule-carrying object left under the level, and that object is gone by the end of the
		// frame.
		for (float t = 44; t < 57; t += 0.25f)
			plan.Add((t, () =>
			{
				Component[] left = fire.currentLevel.GetComponentsInChildren(typeof(CapsuleCollider));
				if (left.Length > 0)
					Object.Destroy(left[0].gameObject);
			}));
		// At 58 s, a click at (576, 756) on the 1920 × 1080 screen. Host clears it after one OnGUI
		// pass, so only that frame's buttons can take it.
		plan.Add((58, () => Host.Click = new Vector2(Screen.width * 0.3f, Screen.height * 0.7f)));
		// The loop takes acts from the front and stops at the first one not yet due, so the list
		// must be in time order.
		plan.Sort((a, b) => a.at.CompareTo(b.at));

		// For each watch: the last state seen, the states of the run of changes in progress, and
		// the times of that run's first and last change.
		var runs = watches.Select(w => (last: w.state(), states: new List<string>(), from: 0f, to: 0f)).ToArray();
		var lines = new List<(float at, string text)>();
		// Writes a run as one line and empties it. Up to four states are listed in full; more are
		// shown as first -> ... -> last with a count, so five states give (4 changes).
		void Flush(int i)
		{
			var r = runs[i];
			if (r.states.Count > 0)
				lines.Add((r.from, (r.from == r.to ? $"{r.from,6:0.00} s" : $"{r.from,6:0.00}-{r.to:0.00} s") + $"  {watches[i].label}: "
					+ (r.states.Count <= 4 ? string.Join(" -> ", r.states) : $"{r.states[0]} -> ... -> {r.states[^1]} ({r.states.Count - 1} changes)")));
			runs[i].states = new List<string>();
		}
		int next = 0;
		// Game time advances 0.02 s times Time.timeScale per frame, so about 3000 frames run at
		// the normal scale.
		while (Time.time < 60 && Application.loadedLevel == 2)
		{
			// The 1e-4 s slack lets an act due at 12 s run even when the summed float time reads
			// just under 12.
			while (next < plan.Count && plan[next].at <= Time.time + 1e-4f)
				plan[next++].act();
			Host.Frame(0.02f);
			for (int i = 0; i < watches.Count; i++)
			{
				string now = watches[i].state();
				// A run closes once more than 1 s passes after its last change. Changes at 12.0
				// and 12.6 s share a line; one at 14.0 s starts a new line.
				if (runs[i].states.Count > 0 && Time.time - runs[i].to > 1)
					Flush(i);
				if (now == runs[i].last)
					continue;
				// A new run begins with the state it changed from, so its line starts from the old
				// state.
				if (runs[i].states.Count == 0)
					runs[i] = (runs[i].last, new List<string> { runs[i].last }, Time.time, Time.time);
				runs[i].states.Add(now);
				runs[i].last = now;
				runs[i].to = Time.time;
			}
		}
		for (int i = 0; i < watches.Count; i++)
			Flush(i);
		// OrderBy is stable, so lines with the same start time keep the order they were flushed
		// in.
		foreach (var line in lines.OrderBy(l => l.at))
			Console.WriteLine(line.text);
	}
}
