using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PartsTests : SceneTest
{
	// A heli as the scene wires it: HeliAI2 and HeliAIReturn2 start disabled and HeliScriptInvokes turns them on.
	static HeliScriptInvokes Heli()
	{
		GameObject heli = Obj("Heli");
		heli.AddComponent<AudioSource>();
		// Both movers start disabled, so the heli can only move once HeliScriptInvokes enables
		// one; the test checks this by the heli staying at x 0 for 0.4 s.
		var inbound = heli.AddComponent<HeliAI2>();
		inbound.enabled = false;
		inbound.target = Obj("Target", 100, 0, -100).transform;
		inbound.maxMovementSpeed = 5;
		var outbound = heli.AddComponent<HeliAIReturn2>();
		outbound.enabled = false;
		outbound.target = Obj("Away", -100).transform;
		outbound.maxMovementSpeed = 5;
		var run = heli.AddComponent<HeliScriptInvokes>();
		// The inbound mover, which the test later expects to be disabled once HeliAIReturn2 takes
		// over.
		run.HeliIntelliganci = inbound;
		run.EnemyActive = Obj("HeliEnemies");
		// EnemyActive starts inactive so that the test can see the script switch it on.
		run.EnemyActive.SetActive(false);
		run.DestroyHeli = heli;
		run.enemyHeliAudio = new AudioClip();
		return run;
	}

	[Fact]
	public void HeliFliesInShowsItsEnemiesTurnsBackAndHides()
	{
		// These are static fields on the scripts, so they are set false before any test relies on
		// them.
		HeliAI2.heliEnemiesJumpOut = HeliScriptInvokes.shouldInstanteH_enemy = false;
		HeliScriptInvokes run = Heli();
		Transform heli = run.transform;
		// For 0.4 s the heli holds still, yet its clip has already played exactly once.
		Run(0.4f);
		Assert.Equal(0, heli.position.x);
		Assert.Equal(new[] { run.enemyHeliAudio }, run.audio.played);
		Run(0.2f);
		Assert.True(heli.position.x > 0 && HeliAI2.heliArrival);
		// At most 5 m/s, toward the negative z of its target too.
		Assert.InRange(heli.position.magnitude, 0.1f, 0.51f);
		Assert.False(run.EnemyActive.activeSelf);
		// The enemies show by 5.4 s; shouldInstanteH_enemy turns true between 5.4 s and 5.6 s.
		Run(4.8f);
		Assert.True(run.EnemyActive.activeSelf);
		Assert.False(HeliScriptInvokes.shouldInstanteH_enemy);
		Run(0.2f);
		Assert.True(HeliScriptInvokes.shouldInstanteH_enemy);

		// By 10.2 s the return mover is in charge, and the heli goes no further along +x than
		// turn, within 0.01.
		Run(4.6f);
		float turn = heli.position.x;
		Assert.False(run.HeliIntelliganci.enabled);
		Assert.True(run.GetComponent<HeliAIReturn2>().enabled);
		Assert.True(heli.position.x < turn + 0.01f && HeliAI2.heliArrival);
		Assert.False(HeliScriptInvokes.shouldInstanteH_enemy);
		bool jumped = false;
		// heliEnemiesJumpOut may be true for only a few frames, so it is sampled after every
		// frame.
		Run(1.8f, () => jumped |= HeliAI2.heliEnemiesJumpOut);
		Assert.True(jumped);
		Assert.False(HeliAI2.heliArrival || HeliAI2.heliEnemiesJumpOut);
		// In 1.8 s at 5 m/s the heli covers at most 9 m, which gives the lower bound turn minus
		// 9.01.
		Assert.InRange(heli.position.x, turn - 9.01f, turn);

		// The heli hides about 50 s after the start, between this check and the next one 0.1 s
		// later.
		Run(38);
		Assert.True(heli.gameObject.activeSelf);
		Run(0.1f);
		Assert.False(heli.gameObject.activeSelf);
	}

	[Theory]
	[InlineData("False", 1)]
	[InlineData("True", 0)]
	public void HeliSoundPlaysOnlyWhenSoundStatusIsFalseOrUnset(string status, int plays)
	{
		// "False" plays the clip in the first frame; "True" never plays it.
		PlayerPrefs.SetString("Sound Status", status);
		HeliScriptInvokes run = Heli();
		Host.Frame(0.02f);
		Assert.Equal(plays, run.audio.played.Count);
	}

	[Fact]
	public void SecondHeliFliesAtFourTenthsOfThePaceAndArrivesForFiveSeconds()
	{
		HeliScriptInvokes.shouldInstanteH_enemy = false;
		var heli = Obj("Heli2").AddComponent<HeliAI3>();
		heli.target = Obj("Target", 10).transform;
		heli.maxMovementSpeed = 5;
		var back = Obj("Heli3").AddComponent<HeliAI3>();
		back.target = Obj("Behind", -10).transform;
		back.maxMovementSpeed = 5;
		Host.Frame(0.02f);
		// At 5 m/s a full step in one 20 ms frame would be 0.1 m; 0.04 m is four tenths of that,
		// in both directions.
		Assert.Equal(0.04f, heli.transform.position.x, 4);
		Assert.Equal(-0.04f, back.transform.position.x, 4);
		// heliArrival still holds at 4.92 s, and by 5.12 s it is false and shouldInstanteH_enemy
		// is set.
		Run(4.9f);
		Assert.True(HeliAI3.heliArrival);
		Run(0.2f);
		Assert.False(HeliAI3.heliArrival);
		Assert.True(HeliScriptInvokes.shouldInstanteH_enemy);
	}

	// The player carrying enemyactive1, with a prefab and a spawn point far below for each of its enemies.
	static enemyactive1 Walker()
	{
		GameObject player = Obj("PlayerSoldier");
		player.AddComponent<Collider>();
		var walker = player.AddComponent<enemyactive1>();
		// Each public GameObject field whose name starts with enemy gets a prefab and a spawn
		// point named Enemy_Origin_pt plus the rest of the name. The point lies 100 m below, so
		// clones are found by name, not by place.
		foreach (FieldInfo f in typeof(enemyactive1).GetFields())
			if (f.FieldType == typeof(GameObject) && f.Name.StartsWith("enemy"))
			{
				f.SetValue(walker, Prefab(f.Name));
				Obj("Enemy_Origin_pt" + f.Name.Substring(5), 0, -100);
			}
		walker.train = Obj("Train");
		walker.lght = Obj("Lamp").AddComponent<Light>();
		// The textures are compared by reference when Host.Drawn is checked.
		walker.righttex = new Texture();
		walker.lefttex = new Texture();
		walker.uptex = new Texture();
		return walker;
	}

	// Puts a trigger zone with that tag 10 m ahead and moves the player into it for one frame.
	static void Enter(enemyactive1 walker, string tag)
	{
		Vector3 p = walker.transform.position + new Vector3(10, 0, 0);
		GameObject zone = Obj(tag, p.x, p.y, p.z);
		zone.tag = tag;
		zone.AddComponent<Collider>().isTrigger = true;
		walker.transform.position = p;
		Host.Frame(0.02f);
	}

	[Fact]
	public void ZonesOnThePlayersWaySpawnAndRemoveEnemiesAndSwitchLightAndTrain()
	{
		enemyactive1 walker = Walker();
		// Before any zone is entered, the train is off and the light is on.
		Host.Frame(0.02f);
		Assert.False(walker.train.activeSelf);
		Assert.True(walker.lght.enabled);
		// cube9_1 spawns enemy18 and draws only uptex.
		Enter(walker, "cube9_1");
		Assert.NotNull(GameObject.Find("enemy18(Clone)"));
		Assert.Equal(new[] { walker.uptex }, Host.Drawn.Select(d => d.texture));
		foreach (string tag in new[] { "cube9", "cube", "cube1", "cube2", "cube3", "cubedis3", "cubedis4", "cubedis6",
			"cubedis7", "cube4", "cube5", "cube6", "cube7", "cube8", "cube9_11" })
			Enter(walker, tag);
		Assert.True(walker.train.activeSelf && walker.lght.enabled);
		// cube9last turns the train off, and cube8_1 turns the light off.
		Enter(walker, "cube9last");
		Assert.False(walker.train.activeSelf);
		Enter(walker, "cube8_1");
		Assert.False(walker.lght.enabled);

		// The field names whose clones are still alive after the whole route must be exactly these
		// eight.
		string[] left = typeof(enemyactive1).GetFields().Select(f => f.Name)
			.Where(n => GameObject.Find(n + "(Clone)") != null).ToArray();
		Assert.Equal(new[] { "enemy17", "enemy22", "enemy23", "enemy24", "enemy25", "enemy26", "enemy40", "enemy44" }, left);
	}

	[Fact]
	public void ZoneThatRemovesAGroupDropsItAndClearsItsIconAfterTwoSeconds()
	{
		enemyactive1 walker = Walker();
		Enter(walker, "cube4");
		Assert.NotNull(GameObject.Find("enemy27(Clone)"));
		// After 2.1 s the icon drawn for cube4 is gone.
		Run(2.1f);
		Assert.Empty(Host.Drawn);
		Enter(walker, "cube5");
		// cube5 removes the enemy11, enemy3_5 and enemy27 clones, spawns enemy14 and draws
		// righttex.
		Assert.Null(GameObject.Find("enemy11(Clone)") ?? GameObject.Find("enemy3_5(Clone)") ?? GameObject.Find("enemy27(Clone)"));
		Assert.NotNull(GameObject.Find("enemy14(Clone)"));
		Assert.Equal(new[] { walker.righttex }, Host.Drawn.Select(d => d.texture));
		// The icon still shows at 1.92 s after entering and is gone by 2.12 s.
		Run(1.9f);
		Assert.NotEmpty(Host.Drawn);
		Run(0.2f);
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void TrainEnteringItsZonesSpawnsTurnsOffAndShows()
	{
		// Trigger zones at x 10, 20 and 30; the train, tagged train, is moved into each one for a
		// single frame.
		var spawn = Obj("SpawnZone", 10).AddComponent<enemyactive2>();
		var off = Obj("OffZone", 20).AddComponent<enemydeactivation1>();
		var show = Obj("HeliZone", 30).AddComponent<heliactive1>();
		foreach (Component zone in new Component[] { spawn, off, show })
			zone.gameObject.AddComponent<Collider>().isTrigger = true;
		for (int i = 3; i <= 5; i++)
		{
			typeof(enemyactive2).GetField("enemy" + i).SetValue(spawn, Prefab("enemy" + i));
			Obj("Enemy_Origin_pt" + i, 0, -100);
		}
		off.enemyLeft = Obj("Left");
		off.enemyLeft1 = Obj("Left1");
		off.enemyLeft2 = Obj("Left2");
		show.heliactive = Obj("HiddenHeli");
		show.ba = Obj("Body").AddComponent<MeshRenderer>();
		show.heliactive2 = Obj("Rotor").AddComponent<MeshRenderer>();
		show.heliactive3 = Obj("Tail").AddComponent<MeshRenderer>();
		GameObject train = Obj("Train");
		train.tag = "train";
		train.AddComponent<Collider>();

		Host.Frame(0.02f);
		// After the first frame the heli object and its three renderers are hidden, before the
		// train reaches x 30.
		Assert.False(show.heliactive.activeSelf || show.ba.enabled || show.heliactive2.enabled || show.heliactive3.enabled);
		train.transform.position = new Vector3(10, 0, 0);
		Host.Frame(0.02f);
		Assert.True(GameObject.Find("enemy3(Clone)") && GameObject.Find("enemy4(Clone)") && GameObject.Find("enemy5(Clone)"));
		train.transform.position = new Vector3(20, 0, 0);
		Host.Frame(0.02f);
		Assert.False(off.enemyLeft.activeSelf || off.enemyLeft1.activeSelf || off.enemyLeft2.activeSelf);
		train.transform.position = new Vector3(30, 0, 0);
		Host.Frame(0.02f);
		Assert.True(show.heliactive.activeSelf && show.ba.enabled && show.heliactive2.enabled && show.heliactive3.enabled);
	}

	// The player (found by the sniper by tag and by name) stands x metres from a sniper at the origin.
	static GameObject Player(float x)
	{
		GameObject player = Obj("PlayerSoldier", x);
		player.tag = "Player";
		player.AddComponent<Collider>();
		return player;
	}

	static SniperEnemyAI2 Sniper()
	{
		GameObject body = Obj("Sniper");
		body.AddComponent<Collider>();
		body.AddComponent<Rigidbody>();
		body.AddComponent<AudioSource>();
		var sniper = body.AddComponent<SniperEnemyAI2>();
		// Every AnimationClip and AudioClip field gets a new clip named after the field, so the
		// assertions can name clips such as fireReadyAnim.
		foreach (FieldInfo f in typeof(SniperEnemyAI2).GetFields())
			if (f.FieldType == typeof(AnimationClip) || f.FieldType == typeof(AudioClip))
			{
				var clip = (Object)System.Activator.CreateInstance(f.FieldType);
				clip.name = f.Name;
				f.SetValue(sniper, clip);
			}
		sniper.model = Obj("Model", parent: body).transform;
		sniper.model.gameObject.AddComponent<Animation>();
		sniper.enemyForDist = body.transform;
		sniper.flamePos = Obj("Muzzle", parent: body).transform;
		sniper.flame = Obj("flame");
		// Registered as an asset like Prefab does, so a fired flame shows up as flame(Clone).
		Host.Asset(sniper.flame);
		sniper.sniperOutRange = 20;
		return sniper;
	}

	[Fact]
	public void SniperWaitsThenReadiesFireThenAttacksThePlayer()
	{
		GameManager.MAX_HEALTH = 100;
		// At 40 m the sniper only waits: there is no ready animation and no rigidbody constraint.
		GameObject player = Player(40);
		SniperEnemyAI2 sniper = Sniper();
		Animation anim = sniper.model.animation;
		Run(0.1f);
		Assert.False(anim.IsPlaying("fireReadyAnim"));
		Assert.Equal(RigidbodyConstraints.None, sniper.rigidbody.constraints);

		// At 25 m the sniper readies fire within one frame. At 3 m the first frame stops both
		// clips, and the next starts attackAnim, fires a flame, turns the model toward +x and
		// takes reducehealth off MAX_HEALTH.
		player.transform.position = new Vector3(25, 0, 0);
		Host.Frame(0.02f);
		Assert.True(anim.IsPlaying("fireReadyAnim"));
		player.transform.position = new Vector3(3, 0, 0);
		Host.Frame(0.02f);
		Assert.False(anim.IsPlaying("fireReadyAnim") || anim.IsPlaying("attackAnim"));
		Host.Frame(0.02f);
		Assert.True(anim.IsPlaying("attackAnim"));
		Assert.NotNull(GameObject.Find("flame(Clone)"));
		Assert.True(sniper.model.forward.x > 0);
		Assert.Equal(100 - sniper.reducehealth, GameManager.MAX_HEALTH);
		// The shot's sound comes later, within 0.5 s.
		Assert.Empty(sniper.audio.played);
		Run(0.5f);
		Assert.Single(sniper.audio.played);
	}

	[Fact]
	public void SnipersRayBlockedByAnotherColliderCostsNoHealth()
	{
		GameManager.MAX_HEALTH = 100;
		Player(3);
		SniperEnemyAI2 sniper = Sniper();
		// The wall stands between the sniper at the origin and the player at x 3. Raycast returns
		// the nearest collider the ray enters and skips one that holds the ray's origin, so the
		// attack plays but costs no health.
		Obj("Wall", 1.5f).AddComponent<Collider>();
		Run(0.1f);
		Assert.True(sniper.model.animation.IsPlaying("attackAnim"));
		Assert.Equal(100, GameManager.MAX_HEALTH);
	}

	[Fact]
	public void FadeFallsAndRisesInTurnAndSpawnsAPairNearZero()
	{
		var screen = Obj("Fade").AddComponent<fade>();
		screen.tex = Obj("Overlay").AddComponent<GUITexture>();
		screen.tex2 = Obj("Overlay2").AddComponent<GUITexture>();
		screen.tex2.color = new Color(0, 0, 0, 1);
		screen.enemy1 = Prefab("pairLeft");
		screen.enemy2 = Prefab("pairRight");
		Obj("Cube", -5);
		Obj("Cube1", 5);
		// tex2 starts opaque and falls to alpha 0.25 over 3 s. Within 0.22 s more the pair spawns
		// at Cube (x -5) and Cube1 (x 5).
		Run(3);
		Assert.Equal(0.25f, screen.tex2.color.a, 3);
		Assert.Null(GameObject.Find("pairLeft(Clone)"));
		Run(0.22f);
		Assert.Equal(new Vector3(-5, 0, 0), GameObject.Find("pairLeft(Clone)").transform.position);
		Assert.Equal(new Vector3(5, 0, 0), GameObject.Find("pairRight(Clone)").transform.position);

		// One pair a dip: once it is killed, none comes until alpha falls again.
		Object.Destroy(GameObject.Find("pairLeft(Clone)"));
		float low = 1, high = 0;
		// The alpha keeps swinging, so its extremes are sampled every frame: it dips to 0 within 2
		// s, rises to 1 within the next 4 s, and is falling below 0.9 again by the end.
		Run(2, () => low = System.Math.Min(low, screen.tex2.color.a));
		Assert.InRange(low, -0.01f, 0);
		Assert.Null(GameObject.Find("pairLeft(Clone)"));
		Run(4, () => high = System.Math.Max(high, screen.tex2.color.a));
		Assert.InRange(high, 1, 1.01f);
		Assert.True(screen.tex2.color.a < 0.9f);

		float a = screen.tex2.color.a;
		// fadeOut raises the alpha and fadeIn lowers it, each within one frame.
		screen.fadeOut();
		Host.Frame(0.02f);
		Assert.True(screen.tex2.color.a > a);
		a = screen.tex2.color.a;
		screen.fadeIn();
		Host.Frame(0.02f);
		Assert.True(screen.tex2.color.a < a);
	}

	[Fact]
	public void LightFlickersWithinItsRangeOfTheStartIntensity()
	{
		Light lamp = Obj("Lamp").AddComponent<Light>();
		lamp.intensity = 2;
		lamp.gameObject.AddComponent<ligh>();
		var seen = new HashSet<float>();
		// Starting from intensity 2, the 50 frames show more than three distinct values, all
		// between 0.8 and 2.
		Run(1, () => seen.Add(lamp.intensity));
		Assert.True(seen.Count > 3);
		Assert.All(seen, i => Assert.InRange(i, 0.8f, 2));
	}

	[Fact]
	public void FollowerTakesTheTargetsPlaceAndItsFacingWhenAsked()
	{
		Transform target = Obj("Player").transform;
		var follower = Obj("Camera").AddComponent<FollowTransform>();
		follower.targetTransform = target;
		target.position = new Vector3(1, 2, 3);
		target.forward = new Vector3(1, 0, 0);
		// The follower takes the target's position but keeps facing +z until faceForward is set;
		// it then takes the target's forward, +x.
		Host.Frame(0.02f);
		Assert.Equal(target.position, follower.transform.position);
		Assert.Equal(Vector3.forward, follower.transform.forward);
		follower.faceForward = true;
		Host.Frame(0.02f);
		Assert.Equal(1, follower.transform.forward.x, 4);
	}
}
