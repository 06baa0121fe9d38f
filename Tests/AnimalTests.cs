/*
 * Opens level 1 and checks how the animal, walker, flyer and wolf scripts behave: charging when
 * shot or approached, biting health away, dying after a set number of hits, freezing while paused,
 * and patrolling waypoints. Each test starts from a fresh boot through Game's constructor, enters
 * the level with PlayLevel, then mixes Do commands and direct frame runs with reads of scene
 * objects and gui_script's static fields. Many tests deactivate the spinosaurus first: it stands
 * close to the player and attacks at once, so it would lower health on its own. Every frame is
 * 0.02 s, so seconds turn into frame counts by dividing by 0.02.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimalTests : Game
{
	static Vector3 Position(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	static string Clip(string name)
	{
		// Null until a clip has been played; the Wolf 2 check near the end relies on that.
		return Script<Animation>(name).playing;
	}

	static float Distance(string name)
	{
		return Vector3.Distance(Position(name), GameObject.Find("Player").transform.position);
	}

	/// <summary>Runs frames until the condition holds, for at most the given seconds.</summary>
	static void RunUntil(System.Func<bool> condition, float seconds)
	{
		// The condition is tested before each frame, so nothing runs if it already holds; 10
		// seconds allow at most 500 frames, and when the limit is reached nothing fails here, so
		// the next assertion reports it.
		for (int frame = 0; frame < seconds / 0.02f && !condition(); frame++)
			Engine.Frame();
	}

	/// <summary>The waypoints that the script's flags point at, in the order they were taken.</summary>
	static List<string> Route(MonoBehaviour walker, string[] flags, float seconds)
	{
		List<string> route = new List<string>();
		for (int frame = 0; frame < seconds / 0.02f; frame++)
		{
			// First throws if no flag is set, so the script must always have one waypoint flag
			// true.
			string target = flags.First(flag => (bool)walker.GetType().GetField(flag).GetValue(walker));
			// Only changes of target are recorded, so the frames spent heading for one point give
			// a single entry.
			if (route.Count == 0 || route[route.Count - 1] != target)
				route.Add(target);
			Engine.Frame();
		}
		return route;
	}

	static float Facing(string name, string point)
	{
		Transform walker = GameObject.Find(name).transform;
		Vector3 toward = (GameObject.Find(point).transform.position - walker.position).normalized;
		Vector3 forward = walker.rotation * Vector3.forward;
		// Both vectors are unit length, so this is the cosine of the angle between them: 1 when
		// facing straight at the point, above 0.9 when within about 26 degrees.
		return forward.x * toward.x + forward.y * toward.y + forward.z * toward.z;
	}

	[Fact]
	public void ShotDinosaurChargesBitesAndDiesOnTheFifthHit()
	{
		PlayLevel();
		GameObject.Find("spinosaurus").SetActive(false);
		Do("wait 1");
		// 120 is the full health a level starts with, and no animal has reached the player yet.
		Assert.Equal(120, gui_script.HEALTH);

		Do("shoot carnotaurus");
		// Each shoot runs two frames, so the reaction is already visible.
		Assert.Equal("run", Clip("carnotaurus"));
		RunUntil(() => Distance("carnotaurus") < 25, 10);
		Do("wait 1");
		Assert.Equal("bite", Clip("carnotaurus"));
		Assert.True(gui_script.HEALTH < 120);
		// The full-screen red overlay is drawn while the player is being bitten.
		Assert.Contains("DrawTexture (0, 0, 800, 480) tex", Screen());

		Do("shoot carnotaurus", "shoot carnotaurus", "shoot carnotaurus", "shoot carnotaurus");
		Assert.Equal(1, gui_script.currentscore);
		// Removal comes between 3.9 and 4 seconds after the last shot.
		Do("wait 3.9");
		Assert.Contains(Engine.sceneObjects, found => found.name == "carnotaurus");
		Do("wait 0.1");
		Assert.DoesNotContain(Engine.sceneObjects, found => found.name == "carnotaurus");
	}

	[Fact]
	public void DinosaursAlsoChargeWhenThePlayerOrABulletIsNear()
	{
		PlayLevel();
		Do("wait 2");
		// Only the spinosaurus moves on its own, about 23 units toward the player in 2 s; the
		// others stay exactly where they were placed.
		Assert.Equal(22, Position("spinosaurus").z, 1);
		Assert.Equal(new Vector3(60, 0, 20).ToString(), Position("carnotaurus").ToString());
		Assert.Equal(new Vector3(0, 0, -70).ToString(), Position("triceratops").ToString());

		GameObject bullet = new GameObject("Bullet");
		bullet.tag = "Bullet";
		// Nine units from the triceratops and never removed, so its presence alone must start the
		// charge.
		bullet.transform.position = new Vector3(0, 0, -61);
		Do("wait 1");
		Assert.True(Distance("triceratops") < 70);
	}

	[Fact]
	public void StagChargesWhenShotAtAndDiesOnTheSecondHit()
	{
		PlayLevel();
		GameObject.Find("spinosaurus").SetActive(false);
		Do("wait 2");
		Assert.Equal(new Vector3(35, 0, -20).ToString(), Position("Stag").ToString());
		Assert.Equal(new Vector3(-35, 0, -20).ToString(), Position("Wolf").ToString());
		Do("shoot Stag");
		RunUntil(() => Distance("Stag") < 6, 15);
		Do("wait 1");
		Assert.Equal("hornAttack1", Clip("Stag"));
		Assert.True(gui_script.HEALTH < 120);
		Assert.Contains("DrawTexture (0, 0, 800, 480) tex", Screen());

		Do("shoot Stag", "wait 4");
		Assert.Equal(1, gui_script.currentscore);
		Assert.Null(GameObject.Find("Stag"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AttackSoundPlaysAtMostOnceASecondWhileSoundIsOn(bool soundOn)
	{
		// Turns the menu's sound switch on before entering the level.
		if (soundOn)
			Do("click 40 50");
		PlayLevel();
		Do("wait 5");
		Assert.True(gui_script.HEALTH < 120);
		Assert.Equal(soundOn, Script<AudioSource>("Player").isPlaying);
		Assert.Equal(soundOn ? 3 : 0, Count(Log, "nva"));
	}

	[Fact]
	public void WhilePausedNoAnimalBitesOrCountsHits()
	{
		PlayLevel();
		// The wolf is mid-charge when the pause button is tapped.
		Do("shoot Wolf", "wait 2", "click 760 40");
		int health = gui_script.HEALTH;
		Vector3 charging = Position("Wolf");
		Do("wait 2", "shoot spinosaurus", "shoot Stag");
		Assert.Equal(health, gui_script.HEALTH);
		Assert.Equal(charging.ToString(), Position("Wolf").ToString());
		Assert.Equal(0, Script<spinosaurus>("spinosaurus").count);
		Assert.Equal(0, Script<Stagscript>("Stag").count);
	}

	[Fact]
	public void WalkerPatrolsTheFourPointsForEver()
	{
		PlayLevel();
		// Two full rounds and a return to the first point within 22 s; later entries are ignored.
		Assert.Equal(new[] { "pA", "pB", "pC", "pD", "pA", "pB", "pC", "pD", "pA" },
			Route(Script<movment>("Walker"), new[] { "pA", "pB", "pC", "pD" }, 22).Take(9));
		Do("wait 1");
		Assert.True(Facing("Walker", "pointb") > 0.9f);
	}

	[Fact]
	public void FlyerFliesTheThreePointsForEver()
	{
		PlayLevel();
		Assert.Equal(new[] { "pA", "pB", "pC", "pA", "pB", "pC", "pA" },
			Route(Script<flyingscript>("Flyer"), new[] { "pA", "pB", "pC" }, 20).Take(7));
	}

	[Fact]
	public void OnlyTheObjectNamedWolfHowlsEverySevenSeconds()
	{
		PlayLevel();
		GameObject.Find("spinosaurus").SetActive(false);
		// Has the same components as the wolf but another name.
		GameObject other = new GameObject("Wolf 2");
		other.AddComponent<Animation>();
		other.AddComponent<AudioSource>();
		other.AddComponent<animation_script>();
		Do("wait 15");
		Assert.Equal("howl", Clip("Wolf"));
		Assert.Equal("Wolf #1", Script<AudioSource>("Wolf").clip.name);
		Assert.Equal(3, Count(Log, "wolf..........."));
		Assert.Null(Clip("Wolf 2"));
		Assert.False(Script<AudioSource>("Wolf 2").isPlaying);
	}

	[Theory]
	[InlineData("carnotaurus", 5, "die")]
	[InlineData("spinosaurus", 5, "die")]
	[InlineData("stegosaurus", 5, "die")]
	[InlineData("triceratops", 3, "die")]
	[InlineData("Stag", 2, "death")]
	[InlineData("Wolf", 2, "death")]
	public void EachKindDiesAfterItsNumberOfHitsAndBitesNoMore(string name, int hits, string death)
	{
		PlayLevel();
		if (name != "spinosaurus")
			GameObject.Find("spinosaurus").SetActive(false);
		// Three units from the player, so the animal bites within half a second without being
		// shot.
		GameObject.Find(name).transform.position = new Vector3(0, 0, 3);
		Do("wait 0.5");
		Assert.True(gui_script.HEALTH < 120);
		// One shot short of a kill: still alive and no score yet.
		Do(Enumerable.Repeat("shoot " + name, hits - 1).ToArray());
		Assert.NotEqual(death, Clip(name));
		Assert.Equal(0, gui_script.currentscore);
		Do("shoot " + name);
		// Health is read right after the kill; it must not fall any further.
		int health = gui_script.HEALTH;
		Do("wait 1");
		Assert.Equal(death, Clip(name));
		Assert.Equal(health, gui_script.HEALTH);
		Assert.Equal(1, gui_script.currentscore);
		Do("wait 3");
		Assert.Null(GameObject.Find(name));
	}

	[Fact]
	public void BiteTakesFiveHealthEveryFifthOfASecond()
	{
		PlayLevel();
		// Waits up to 3 s for the spinosaurus to start biting.
		RunUntil(() => Clip("spinosaurus") == "bite", 3);
		List<float> drops = new List<float>();
		for (int health = gui_script.HEALTH; drops.Count < 5; Engine.Frame())
		{
			if (gui_script.HEALTH != health)
			{
				Assert.Equal(health - 5, gui_script.HEALTH);
				drops.Add(Time.time);
				health = gui_script.HEALTH;
			}
		}
		// Five drops give four gaps; each must be 0.2 s, give or take about one frame.
		Assert.All(drops.Zip(drops.Skip(1), (a, b) => b - a), gap => Assert.Equal(0.2f, gap, 0.021f));
	}

	[Theory]
	[InlineData("carnotaurus", 5)]
	[InlineData("spinosaurus", 5)]
	[InlineData("Stag", 2)]
	public void ChargeStartsOnlyOnceSoTheKilledAnimalStaysPut(string name, int hits)
	{
		PlayLevel();
		// The first shot and a second of charging, then the remaining hits make the kill.
		Do("shoot " + name, "wait 1");
		Do(Enumerable.Repeat("shoot " + name, hits - 1).ToArray());
		Vector3 killedAt = Position(name);
		Do("wait 3");
		Assert.Equal(killedAt.ToString(), Position(name).ToString());
	}
}
