/*
 * Tests the map objects that react to taps and trigger contacts: a tower, creatures that attack on
 * a timer and can be captured, a spawner, a follower, a north arrow and an overlap flag.
 * OnMouseUp, OnMouseDown and the trigger messages are sent with SendMessage, each contact named
 * through Contact. Results are read from PlayerPrefs, Host.SceneAsked, Host.Played and the
 * transforms.
 */
using System;
using UnityEngine;
using Xunit;

// The tower, the map creatures, the spawners and followers.
public class MapObjectTests : Stage
{
	[Fact]
	public void TowerGivesItsElementOnceTheRadiusIsIn()
	{
		var torre = Add<torrenomes>();
		torre.tipotorre = 4;
		Run(0.1f);

		// A tap without the radius contact only records stop1 and magicstop; a usuario contact
		// does not count.
		torre.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(2, PlayerPrefs.GetInt("stop1"));
		Assert.Equal("nometeu", PlayerPrefs.GetString("magicstop"));
		torre.gameObject.SendMessage("OnTriggerEnter", Contact("usuario"));
		torre.gameObject.SendMessage("OnMouseUp");
		Run(4);
		Assert.Equal(0, PlayerPrefs.GetInt("elemento"));
		Assert.Null(Host.SceneAsked);

		torre.gameObject.SendMessage("OnTriggerEnter", Contact("radius"));
		torre.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(4, PlayerPrefs.GetInt("elemento"));
		// The scene is asked for 3 s after the tap: nothing at 2.9 s, then pegaritem at 3.0 s.
		Run(2.9f);
		Assert.Null(Host.SceneAsked);
		Run(0.1f);
		Assert.Equal("pegaritem", Host.SceneAsked);
		Assert.True(torre.gameObject == null);
	}

	[Theory]
	[InlineData(typeof(ger_zombi), "zombie_attack", "zombie_idle1")]
	[InlineData(typeof(ger_orc), "orc_attack_repeatedly", "orc_idle")]
	[InlineData(typeof(ger_skel), "skeleton_attack", "skeleton_idle1")]
	[InlineData(typeof(ger_mumy), "mummy_attack_repeatedly", "mummy_idle1")]
	[InlineData(typeof(ger_wolf), "wolf_attack_repeatedly", "wolf_idle1")]
	public void CreatureLoopsItsClipsFacesThePlayerAndIsCapturedFromInside(Type creature, string attack, string idle)
	{
		new GameObject("jogador") { tag = "Player" }.transform.position = new Vector3(3, 5, 3);
		MonoBehaviour monstro = Scene.Add(creature);
		monstro.transform.position = new Vector3(2, 0, 2);
		creature.GetField("valormonstro").SetValue(monstro, 12);

		Run(0.1f);
		// The creature turns only about y. From (2, 0, 2) to (3, 5, 3) the flat offset (1, 1)
		// gives 45 degrees, and the 5 of height adds no tilt.
		Assert.Equal(45, monstro.transform.rotation.eulerAngles.y, 3);
		Assert.Equal(0, monstro.transform.rotation.x, 5);
		Assert.Equal(0, monstro.transform.rotation.z, 5);
		// No clip plays in the first 6.0 s; the attack starts by 6.1 s, idle follows within 2 s,
		// and the attack returns within 6 s more.
		Run(5.9f);
		Assert.Empty(Host.Played);
		Run(0.1f);
		Assert.Equal(new[] { "monster " + attack }, Host.Played);
		Run(2);
		Assert.Equal("monster " + idle, Host.Played[^1]);
		Run(6);
		Assert.Equal("monster " + attack, Host.Played[^1]);

		monstro.gameObject.SendMessage("OnMouseDown");
		monstro.gameObject.SendMessage("OnTriggerStay", Contact("radius"));
		monstro.gameObject.SendMessage("OnMouseDown");
		Assert.Null(Host.SceneAsked);
		// Capture needs the usuario contact; radius alone is not enough.
		monstro.gameObject.SendMessage("OnTriggerStay", Contact("usuario"));
		monstro.gameObject.SendMessage("OnMouseDown");
		Assert.Equal("capture", Host.SceneAsked);
		Assert.Equal(12, PlayerPrefs.GetInt("valormonstro"));

		// Once the user walks out, a tap captures nothing; after 180 s the monster is gone.
		Host.SceneAsked = null;
		monstro.gameObject.SendMessage("OnTriggerExit", Contact("usuario"));
		monstro.gameObject.SendMessage("OnMouseDown");
		Assert.Null(Host.SceneAsked);
		// 0.1 + 5.9 + 0.1 + 2 + 6 + 166 = 180.1 s since the creature started.
		Run(166);
		Assert.True(monstro.gameObject == null);
		Assert.Empty(Host.Log);
	}

	[Fact]
	public void AttackingCreatureFacesItsTargetAndAnyTapCapturesIt()
	{
		var monstro = Add<gerattack1>();
		monstro.valormonstro = 30;
		monstro.TargetObj.transform.position = new Vector3(-1, -4, 0);
		Run(6.1f);
		// 270 degrees about y with no tilt: the target's height does not count.
		Assert.Equal(270, monstro.transform.rotation.eulerAngles.y, 3);
		Assert.Equal(0, monstro.transform.rotation.x, 5);
		Assert.Equal("monster attack", Host.Played[^1]);
		Run(1.5f);
		Assert.Equal("monster idle", Host.Played[^1]);

		monstro.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(30, PlayerPrefs.GetInt("valormonstro"));
		// The tap saves valormonstro and plays click1 at once; the capture scene follows 0.5 s
		// later.
		Assert.Contains("click1", Host.Played);
		Run(0.5f);
		Assert.Equal("capture", Host.SceneAsked);
	}

	[Fact]
	public void RadiusSwitchesTheSpawnerOnAndItsMonsterAppearsThere()
	{
		var gera = Add<ativadorgera>();
		var spawn = gera.gameObject.AddComponent<spawn_monster>();
		spawn.monster = new GameObject("ogro");
		spawn.enabled = false;
		gera.transform.position = new Vector3(4, 0, 7);
		Run(0.1f);
		gera.gameObject.SendMessage("OnTriggerStay", Contact("usuario"));
		Run(0.1f);
		// A usuario contact leaves the spawner off; only radius switches it on.
		Assert.Null(GameObject.Find("ogro(Clone)"));

		gera.gameObject.SendMessage("OnTriggerStay", Contact("radius"));
		Run(0.5f);

		GameObject ogro = GameObject.Find("ogro(Clone)");
		// One clone, named ogro(Clone) by Instantiate, appears at the spawner's position.
		Assert.Equal(new Vector3(4, 0, 7), ogro.transform.position);
		Assert.Single(Array.FindAll(UnityEngine.Object.FindObjectsOfType(typeof(GameObject)), g => g.name == "ogro(Clone)"));

		gera.gameObject.SendMessage("OnTriggerExit", Contact("radius"));
		Assert.False(spawn.enabled);
	}

	[Fact]
	public void FollowerWaitsForItsTargetThenKeepsToIt()
	{
		var seguidor = Add<gerador_monstros>();
		seguidor.TargetObj = null;
		seguidor.procura = "alvo";
		Run(0.2f);
		// No object named alvo exists yet, so the follower stays at the origin.
		Assert.Equal(new Vector3(), seguidor.transform.localPosition);

		var alvo = new GameObject("alvo");
		alvo.transform.localPosition = new Vector3(1, 2, 3);
		Run(0.1f);
		// Once found, the target's local position is copied on each frame.
		Assert.Equal(new Vector3(1, 2, 3), seguidor.transform.localPosition);
		alvo.transform.localPosition = new Vector3(5, 2, 3);
		Run(0.1f);
		Assert.Equal(new Vector3(5, 2, 3), seguidor.transform.localPosition);
	}

	[Fact]
	public void NorthTargetTurnsUpright()
	{
		var seta = Add<alvonorte>();
		seta.TargetObj.transform.position = new Vector3(0, 8, -2);

		Run(0.1f);

		// The target's z of -2 turns the arrow to 180 degrees about y; its 8 of height adds no
		// tilt.
		Assert.Equal(180, seta.transform.rotation.eulerAngles.y, 3);
		Assert.Equal(0, seta.transform.rotation.x, 5);
	}

	[Fact]
	public void OverlapTestFollowsTheMainControllerCheck()
	{
		// teste is static and outlives a test, so it is reset here together with
		// MainController.checando.
		colidir_over.teste = false;
		MainController.checando = 2;
		var over = Add<colidir_over>();
		Run(0.1f);

		over.gameObject.SendMessage("OnTriggerStay", Contact("radius"));
		Assert.False(colidir_over.teste);
		over.gameObject.SendMessage("OnTriggerStay", Contact("sumon"));
		Assert.True(colidir_over.teste);

		MainController.checando = 1;
		Run(0.1f);
		// With checando at 1, the next frame clears teste, and a sumon contact no longer sets it.
		Assert.False(colidir_over.teste);
		over.gameObject.SendMessage("OnTriggerStay", Contact("sumon"));
		Assert.False(colidir_over.teste);
	}
}
