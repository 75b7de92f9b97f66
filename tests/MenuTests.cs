/*
 * Tests for zerartudo and gerenciabackend, driven through Stage. Each test starts from an empty
 * scene with no saved values and adds the component. It runs 0.1-second frames, then calls the
 * component's button methods. It checks PlayerPrefs, which panels are active, the last scene asked
 * of Host and the sounds in Host.Played. A Run(0.1f) right after Add lets the first frame pass
 * before the test changes any value.
 */
using UnityEngine;
using Xunit;

// The launch reset and the main menu.
public class MenuTests : Stage
{
	[Fact]
	public void LaunchResetWritesTheStartingValuesAfterThreeTenthsOfASecond()
	{
		// Level 7 makes the reset visible as a change to 1.
		PlayerPrefs.SetInt("level", 7);
		Add<zerartudo>();

		// Run rounds seconds to 0.1-second frames, so this is two frames. At 0.2 s level still
		// reads 7, and the next two frames bring the total to 0.4 s, past the 0.3 s delay.
		Run(0.2f);
		Assert.Equal(7, PlayerPrefs.GetInt("level"));
		Run(0.2f);

		// A sample of the starting values, spread over plain and numbered keys.
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(60, PlayerPrefs.GetInt("monsterbola"));
		Assert.Equal(1000, PlayerPrefs.GetInt("xpmaximo"));
		Assert.Equal(2, PlayerPrefs.GetInt("monsterbolaverde"));
		Assert.Equal(2, PlayerPrefs.GetInt("fruit"));
		Assert.Equal(30, PlayerPrefs.GetInt("hp1"));
		Assert.Equal(42, PlayerPrefs.GetInt("mb20"));
		Assert.Equal(16, PlayerPrefs.GetInt("damage39"));
	}

	[Fact]
	public void LaunchResetLeavesAFinishedTutorialAlone()
	{
		// With tutorial at 3 the reset writes nothing, so level keeps 7 and hp1, never set, reads
		// 0.
		PlayerPrefs.SetInt("tutorial", 3);
		PlayerPrefs.SetInt("level", 7);
		Add<zerartudo>();

		// A whole second is well past the 0.3 s delay, so a late reset would still show.
		Run(1);

		Assert.Equal(7, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("hp1"));
	}

	[Fact]
	public void MenuShowsTheSavedCountersEveryFrame()
	{
		var menu = Add<gerenciabackend>();
		// This first frame passes before any value is set, so the texts below can only come from a
		// later frame reading the values again.
		Run(0.1f);
		PlayerPrefs.SetInt("vitoria", 3);
		PlayerPrefs.SetInt("holograma1", 2);
		PlayerPrefs.SetInt("diamond", 4);
		PlayerPrefs.SetInt("coin", 25);
		PlayerPrefs.SetInt("level", 6);
		PlayerPrefs.SetString("usuario", "Ana");
		Run(0.1f);

		Assert.Equal(new[] { "3", "2", "4", "25", "6", "Ana" },
			new[] { menu.vitoriatx.text, menu.valorholo.text, menu.diamodtx.text, menu.moedatx.text, menu.leveltx.text, menu.nomecima.text });
		// The menu itself stores 3 under tutorial, the value that makes zerartudo skip its reset
		// in the test above.
		Assert.Equal(3, PlayerPrefs.GetInt("tutorial"));
	}

	[Fact]
	public void PanelsOpenAndClose()
	{
		var menu = Add<gerenciabackend>();
		Run(0.1f);
		// Each panel is turned off first, so the opening calls below must be what turn it on.
		GameObject[] panels = { menu.telaloja, menu.telaName, menu.telaconfig, menu.telatreino, menu.telamonstro, menu.telahologram };
		foreach (GameObject panel in panels)
		{
			panel.SetActive(false);
		}
		menu.telacap.SetActive(false);

		menu.loja();
		menu.tename();
		menu.config();
		menu.trieno1();
		menu.moon();
		menu.te_ho();
		menu.abrirtela();
		Assert.All(panels, p => Assert.True(p.activeSelf));
		Assert.True(menu.telacap.activeSelf);

		// fechar closes all six panels, while telacap needs fecharcaptura of its own.
		menu.fechar();
		menu.fecharcaptura();
		Assert.All(panels, p => Assert.False(p.activeSelf));
		Assert.False(menu.telacap.activeSelf);
	}

	[Fact]
	public void CaptureCostsTenCoinsAndLoadsHalfASecondLater()
	{
		// 25 coins cover the 10-coin price and leave 15.
		PlayerPrefs.SetInt("coin", 25);
		var menu = Add<gerenciabackend>();
		Run(0.1f);

		menu.chamar_captura();
		// After four frames (0.4 s) no scene has been asked for; the fifth frame, 0.5 s after the
		// call, asks for capture.
		Run(0.4f);
		Assert.Null(Host.SceneAsked);
		Run(0.1f);

		Assert.Equal("capture", Host.SceneAsked);
		Assert.Equal(15, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("modotreino"));
	}

	[Fact]
	public void CaptureWithFewCoinsChargesNothing()
	{
		// 5 coins are under the 10-coin price.
		PlayerPrefs.SetInt("coin", 5);
		var menu = Add<gerenciabackend>();
		Run(0.1f);

		menu.chamar_captura();
		Run(1);

		Assert.Null(Host.SceneAsked);
		Assert.Equal(5, PlayerPrefs.GetInt("coin"));
		Assert.Equal(0, PlayerPrefs.GetInt("modotreino"));
		// The refused capture plays only click2 during the whole second.
		Assert.Equal(new[] { "click2" }, Host.Played);
	}

	[Fact]
	public void OfflineMapCostsOneHologram()
	{
		// One hologram pays for exactly one trip, so the second call finds 0.
		PlayerPrefs.SetInt("holograma1", 1);
		var menu = Add<gerenciabackend>();
		Run(0.1f);

		menu.mapoff();
		Run(0.5f);
		Assert.Equal("mapoff", Host.SceneAsked);
		Assert.Equal(0, PlayerPrefs.GetInt("holograma1"));

		// Clearing Host's record separates the second call's effects from the first.
		Host.SceneAsked = null;
		Host.Played.Clear();
		menu.mapoff();
		Run(1);
		Assert.Null(Host.SceneAsked);
		Assert.Equal(new[] { "click2" }, Host.Played);
	}

	[Fact]
	public void GiftIsClaimedOnceAndStaysHiddenAfterARestart()
	{
		var menu = Add<gerenciabackend>();
		Run(0.1f);
		// tela1 is hidden first, so gift1 must be what shows it.
		menu.tela1.SetActive(false);

		menu.gift1();

		Assert.True(menu.tela1.activeSelf);
		Assert.False(menu.btn.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("presente"));
		// Only Stage's constructor resets Host, so presente 2 survives. The second menu reads it
		// on its first frame and hides its btn.
		var restarted = Add<gerenciabackend>();
		Run(0.1f);
		Assert.False(restarted.btn.activeSelf);
	}

	[Fact]
	public void SavenameStoresTheTypedName()
	{
		var menu = Add<gerenciabackend>();
		Run(0.1f);
		// The typed text must be in place before savename reads it.
		menu.nome.text = "Rui";

		menu.savename();
		Run(0.1f);

		Assert.Equal("Rui", PlayerPrefs.GetString("usuario"));
		Assert.False(menu.telaName.activeSelf);
		Assert.Equal("Rui", menu.nomecima.text);
	}

	[Fact]
	public void TheMapTypeChosenDecidesTheMapLoaded()
	{
		var menu = Add<gerenciabackend>();
		Run(0.1f);
		// The basic map type is shown by default.
		Assert.True(menu.basico1.activeSelf);
		Assert.False(menu.avanzado.activeSelf);

		menu.avanz();
		Run(0.1f);
		// chamarmapa asks for its scene at once, with no frame needed.
		menu.chamarmapa();
		Assert.Equal("load_main", Host.SceneAsked);
		Assert.True(menu.avanzado.activeSelf);
		Assert.False(menu.basico1.activeSelf);

		menu.basic();
		menu.chamarmapa();
		Assert.Equal("load_base", Host.SceneAsked);
	}

	[Fact]
	public void SlideButtonsAndOtherScenes()
	{
		var menu = Add<gerenciabackend>();
		Run(0.1f);

		// FindAll keeps only the sounds starting with "telas", so other sounds do not affect the
		// check.
		menu.vai();
		Assert.False(menu.butonvai.activeSelf);
		Assert.True(menu.butonvem.activeSelf);
		menu.vem();
		Assert.True(menu.butonvai.activeSelf);
		Assert.False(menu.butonvem.activeSelf);
		Assert.Equal(new[] { "telas vai", "telas vem" }, Host.Played.FindAll(p => p.StartsWith("telas")));

		// Host records only the last scene asked for, so each check follows its call.
		menu.chamararena();
		Assert.Equal("menuarena", Host.SceneAsked);
		menu.voltar11();
		Assert.Equal("idioma", Host.SceneAsked);
	}
}
