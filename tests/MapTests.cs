/*
 * Tests the map screen gerenciador. Each test seeds PlayerPrefs, adds the screen, runs frames, and
 * reads back keys, widget texts, active states, the scene asked for and the avatar's clips. The
 * screen shows saved counters on each frame and levels up when xpgeral reaches xpmaximo. It spends
 * items on powers, shows notices from keys such as nearby, alerta and the coletar keys, and turns
 * GPS or tilt changes into a two-second walk.
 */
using UnityEngine;
using Xunit;

// The map screen.
public class MapTests : Stage
{
	// Without a stored xpmaximo the first frame already levels up; the balls are still given.
	[Theory]
	[InlineData(1000)]
	[InlineData(0)]
	public void FirstRunStartsAtLevelOneWithFiftyBalls(int xpmaximo)
	{
		PlayerPrefs.SetInt("xpmaximo", xpmaximo);
		Add<gerenciador>();

		Run(0.3f);

		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(50, PlayerPrefs.GetInt("monsterbola"));
		Assert.Equal(3, PlayerPrefs.GetInt("tutorial"));
	}

	[Fact]
	public void PendingBonusAddsAThousandCoinsOnce()
	{
		PlayerPrefs.SetInt("level", 2);
		PlayerPrefs.SetInt("monsterbola", 9);
		PlayerPrefs.SetInt("coin", 500);
		PlayerPrefs.SetInt("premio", 1);
		Add<gerenciador>();
		Run(0.5f);

		// A second screen finds premio at 2 and adds nothing: 500 + 1000 = 1500, not 2500.
		Add<gerenciador>();
		Run(0.5f);

		Assert.Equal(1500, PlayerPrefs.GetInt("coin"));
		Assert.Equal(2, PlayerPrefs.GetInt("premio"));
		// With a saved level of 2, monsterbola keeps its 9 instead of becoming 50.
		Assert.Equal(9, PlayerPrefs.GetInt("monsterbola"));
	}

	[Fact]
	public void SavedNameShowsFromTheFirstFrame()
	{
		PlayerPrefs.SetString("usuario", "Ana");
		var mapa = Add<gerenciador>();

		// Host.Frame runs a single frame, so the name is already in place after the first one.
		Host.Frame(0.1f);

		Assert.Equal("Ana", mapa.name_av.text);
		Assert.Equal("Ana", mapa.nomepessoa.text);
	}

	[Fact]
	public void StatsAndItemsShowEachFrame()
	{
		var mapa = Add<gerenciador>();
		Run(0.3f);
		PlayerPrefs.SetInt("fruit", 3);
		PlayerPrefs.SetInt("monsterbola", 7);
		PlayerPrefs.SetInt("holograma1", 2);
		PlayerPrefs.SetInt("bino", 1);
		PlayerPrefs.SetInt("monsterbolazul", 4);
		PlayerPrefs.SetInt("monsterbolaverde", 5);
		PlayerPrefs.SetInt("contador", 12);
		PlayerPrefs.SetInt("coin", 80);
		Run(0.1f);

		// Item counts show with an x prefix, contador shows out of 390, and coin shows as a bare
		// number.
		Assert.Equal(new[] { "x3", "x7", "x2", "x1", "x4", "x5", "12 / 390", "80", "1" },
			new[] { mapa.txfruit.text, mapa.txball.text, mapa.txholo.text, mapa.txbino.text, mapa.ballazultx.text, mapa.ballverdetx.text, mapa.contadortx.text, mapa.coin_av.text, mapa.fasetx.text });
	}

	[Fact]
	public void ExperienceAtTheMaximumRaisesTheLevel()
	{
		PlayerPrefs.SetInt("level", 3);
		PlayerPrefs.SetInt("xpmaximo", 1000);
		PlayerPrefs.SetInt("xpgeral", 1000);
		var mapa = Add<gerenciador>();
		Run(0.1f);
		mapa.passarlevel.SetActive(false);

		Run(0.1f);
		// xpgeral 1000 reaches xpmaximo 1000, so the level rises from 3 to 4, xpgeral drops to 0
		// and the next maximum is 1600.
		Assert.Equal(4, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("xpgeral"));
		Assert.Equal(1600, PlayerPrefs.GetInt("xpmaximo"));
		Assert.True(mapa.passarlevel.activeSelf);

		// The level-up notice stays for 5 s: still open at 4.9 s, closed at 5.0 s, and no second
		// level-up follows.
		Run(4.9f);
		Assert.True(mapa.passarlevel.activeSelf);
		Run(0.1f);
		Assert.False(mapa.passarlevel.activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void PowersSpendTheirItemAndSwitchTheirGenerator()
	{
		PlayerPrefs.SetInt("monsterbolazul", 1);
		PlayerPrefs.SetInt("monsterbolaverde", 1);
		PlayerPrefs.SetInt("fruit", 1);
		var mapa = Add<gerenciador>();
		Run(0.1f);

		// power2 spends a blue ball at once and sets funcao to 2; the item screen closes within
		// 0.3 s.
		mapa.power2();
		Assert.Equal(0, PlayerPrefs.GetInt("monsterbolazul"));
		Assert.Equal(2, PlayerPrefs.GetInt("funcao"));
		Run(0.3f);
		Assert.False(mapa.telaitem.activeSelf);

		mapa.power3();
		Run(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("monsterbolaverde"));
		// The green and fruit generators exclude each other: power3 switches the green one on and
		// power4 the fruit one.
		Assert.True(mapa.geradorverde.activeSelf);
		Assert.False(mapa.geradorfruta.activeSelf);

		mapa.power4();
		Run(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("fruit"));
		Assert.True(mapa.geradorfruta.activeSelf);
		Assert.False(mapa.geradorverde.activeSelf);
	}

	[Fact]
	public void PowersWithoutTheirItemShowTheNotice()
	{
		var mapa = Add<gerenciador>();
		Run(0.1f);
		foreach (System.Action power in new System.Action[] { mapa.power2, mapa.power3, mapa.power4 })
		{
			mapa.aviso2.SetActive(false);
			// With none of the item, every power shows aviso2 and funcao stays 0.
			power();
			Assert.True(mapa.aviso2.activeSelf);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("funcao"));
		mapa.fecharpower1();
		Assert.False(mapa.aviso2.activeSelf);
	}

	[Fact]
	public void NearbyIconsFollowTheCount()
	{
		var mapa = Add<gerenciador>();
		Run(0.1f);
		Assert.False(mapa.ne1.activeSelf);

		PlayerPrefs.SetInt("nearby", 2);
		Run(0.1f);
		// Icons show up to the count, so 2 shows ne1 and ne2; a count of 5 shows ne3 as well.
		Assert.Equal(new[] { true, true, false }, new[] { mapa.ne1.activeSelf, mapa.ne2.activeSelf, mapa.ne3.activeSelf });

		PlayerPrefs.SetInt("nearby", 5);
		Run(0.1f);
		Assert.True(mapa.ne3.activeSelf);

		PlayerPrefs.SetInt("nearby", 0);
		Run(0.1f);
		Assert.Equal(new[] { false, false, false }, new[] { mapa.ne1.activeSelf, mapa.ne2.activeSelf, mapa.ne3.activeSelf });
	}

	[Fact]
	public void MonsterAlertNameAndPicture()
	{
		var mapa = Add<gerenciador>();
		Run(0.1f);
		Assert.False(mapa.aviso_monster.activeSelf);

		PlayerPrefs.SetInt("valormonstro", 5);
		PlayerPrefs.SetInt("alerta", 2);
		Run(0.2f);

		// valormonstro 5 names the monster Mice and shows monst[5]; alerta 2 opens the alert.
		Assert.Equal("Mice", mapa.name.text);
		Assert.Same(mapa.monst[5], mapa.reproduz.sprite);
		Assert.True(mapa.aviso_monster.activeSelf);
		mapa.balaomonster();
		Run(0.1f);
		Assert.False(mapa.aviso_monster.activeSelf);
		PlayerPrefs.SetInt("valormonstro", 0);
		Run(0.1f);
		// valormonstro 0 gives an empty name.
		Assert.Equal("", mapa.name.text);
	}

	[Fact]
	public void CollectNoticesShowAndTheArenaOneClearsAfterTwoSeconds()
	{
		var mapa = Add<gerenciador>();
		Run(0.1f);
		PlayerPrefs.SetInt("coletararena", 1);
		PlayerPrefs.SetInt("coletarmon3", 2);
		Run(0.1f);
		Assert.True(mapa.aviso_arena.activeSelf);
		Assert.True(mapa.aviso_pegarmonstop.activeSelf);

		Run(2.1f);
		// After 2 s the arena key is reset to 0 and its notice is closed.
		Assert.Equal(0, PlayerPrefs.GetInt("coletararena"));
		Assert.False(mapa.aviso_arena.activeSelf);

		PlayerPrefs.SetInt("coletarquitanda", 2);
		Run(0.1f);
		Assert.True(mapa.aviso_pegarquitanda.activeSelf);
		// coletarquitanda 2 shows the collect notice and hides the other quitanda notice.
		Assert.False(mapa.aivos_quitanda.activeSelf);
	}

	[Fact]
	public void GpsOrTiltMakesTheAvatarWalkForTwoSeconds()
	{
		PlayerPrefs.SetInt("avatar1", 1);
		var mapa = Add<gerenciador>();
		mapa.modo = 1;
		Run(0.1f);
		Assert.Equal("boneco idle_frente", Host.Played[^1]);

		Input.location.lastData = new LocationInfo { latitude = -23.5f, longitude = -46.6f };
		// A new GPS reading starts a walk that lasts 2 s: still walking at 2.0 s, idle by 2.2 s.
		Run(0.1f);
		Assert.Equal("boneco walk", Host.Played[^1]);
		Run(1.9f);
		Assert.Equal("boneco walk", Host.Played[^1]);
		Run(0.2f);
		Assert.Equal("boneco idle_frente", Host.Played[^1]);

		Input.acceleration = new Vector3(-0.5f, 0, 0);
		Run(0.1f);
		// A tilt of -0.5 on x also starts the walk, which shows after the second 0.1 s run.
		Run(0.1f);
		Assert.Equal("boneco walk", Host.Played[^1]);
	}

	[Fact]
	public void MenusAndScenes()
	{
		var mapa = Add<gerenciador>();
		Run(0.1f);

		mapa.chamarmenu();
		Assert.True(mapa.telamenu.activeSelf);
		mapa.chamarmonstros();
		Assert.False(mapa.telamenu.activeSelf);
		Assert.True(mapa.telamonstros1.activeSelf);
		mapa.quitamonstros();
		Assert.False(mapa.telamonstros1.activeSelf);
		mapa.avatarchamar();
		Assert.True(mapa.uistatus.activeSelf);
		Assert.False(mapa.uigeral.activeSelf);
		mapa.quitavatar1();
		Assert.True(mapa.uigeral.activeSelf);

		// sair123, chama_mudar and chama_arena ask for the backend, avatar and menuarena scenes.
		mapa.sair123();
		Assert.Equal("backend", Host.SceneAsked);
		mapa.chama_mudar();
		Assert.Equal("avatar", Host.SceneAsked);
		mapa.chama_arena();
		Assert.Equal("menuarena", Host.SceneAsked);
	}
}
