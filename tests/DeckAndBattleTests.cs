/*
 * Exercises the deck screen, the card picker, the round sequence, the fighter and the attack
 * animations. The scripts pass state through PlayerPrefs keys such as sok1 to sok6, quantd_cardN,
 * monster1a to monster1d, round1, fight and tiro. Tests write keys before or between runs, call
 * the screens' button methods directly, and read back keys, widget states and the clips in
 * Host.Played.
 */
using UnityEngine;
using Xunit;

// The card deck, the battle rounds, the fighter and the battle animations.
public class DeckAndBattleTests : Stage
{
	[Fact]
	public void ChosenCardGoesIntoTheSlotAndThePickerCloses()
	{
		var deck = Add<gerenciadeck>();
		var carta = Add<ativarsoket>();
		carta.card = 7;
		Run(0.1f);
		Assert.False(deck.telacard.activeSelf);

		// dek3 opens the picker for slot 3; botao then stores the card in sok3 and closes the
		// picker.
		deck.dek3();
		Run(0.1f);
		Assert.True(deck.telacard.activeSelf);
		carta.botao();
		Run(0.2f);

		Assert.Equal(7, PlayerPrefs.GetInt("sok3"));
		Assert.False(deck.telacard.activeSelf);
		Assert.Same(deck.cards[7], deck.carta3.sprite);
		// Slot 1 was never written, so sok1 reads 0 and shows cards[0].
		Assert.Same(deck.cards[0], deck.carta1.sprite);
	}

	[Fact]
	public void BotaoWithoutASlotStoresNothingButClosesThePicker()
	{
		var deck = Add<gerenciadeck>();
		var carta = Add<ativarsoket>();
		carta.card = 7;
		Run(0.1f);
		// abre opens the picker without choosing a slot, so botao has no sok key to write.
		deck.abre();
		Run(0.1f);

		carta.botao();
		Run(0.1f);

		for (int slot = 1; slot <= 6; slot++)
		{
			Assert.Equal(0, PlayerPrefs.GetInt("sok" + slot));
		}
		Assert.False(deck.telacard.activeSelf);
	}

	[Fact]
	public void DeckShowsCountersAndTheSavedName()
	{
		PlayerPrefs.SetInt("coroas", 4);
		PlayerPrefs.SetInt("vitoria", 9);
		var deck = Add<gerenciadeck>();
		Run(0.1f);
		// No name was saved, so the label keeps its default.
		Assert.Equal("Your Name", deck.nome1.text);
		Assert.Equal(new[] { "4", "9" }, new[] { deck.coroatx.text, deck.vitoriatx.text });

		deck.fecharnome();
		deck.abrenome();
		Assert.True(deck.telaname.activeSelf);
		deck.meunome.text = "Rui";
		deck.salvar();
		Run(0.1f);

		Assert.False(deck.telaname.activeSelf);
		Assert.Equal("Rui", deck.nome1.text);
		deck.sair();
		Assert.Equal("backend", Host.SceneAsked);
		deck.mapa();
		Assert.Equal("load3", Host.SceneAsked);
		deck.batalha();
		Assert.Equal("procurando_user", Host.SceneAsked);
	}

	[Fact]
	public void CardShowsItsCountAndLookAndIsChosen()
	{
		PlayerPrefs.SetInt("quantd_card5", 2);
		var card = Add<ger_card>();
		card.card = 5;
		Run(0.1f);
		Assert.Equal("2", card.quantd_cardtx.text);
		Assert.True(card.cardativo.activeSelf);
		Assert.False(card.cardesativado.activeSelf);

		// chamar_card writes card at once, but ativacard only on a later frame, and then with the
		// count 2.
		card.chamar_card();
		Assert.Equal(5, PlayerPrefs.GetInt("card"));
		Assert.Equal(0, PlayerPrefs.GetInt("ativacard"));
		Run(0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("ativacard"));

		// A count of 0 switches the card to its disabled look on the next frame.
		PlayerPrefs.SetInt("quantd_card5", 0);
		Run(0.1f);
		Assert.False(card.cardativo.activeSelf);
		Assert.True(card.cardesativado.activeSelf);
	}

	[Fact]
	public void RoundsFollowEachDestroyedMonsterUntilTheFourth()
	{
		int[] monsters = { 3, 8, 12, 20 };
		PlayerPrefs.SetInt("monster1a", 3);
		PlayerPrefs.SetInt("monster1b", 8);
		PlayerPrefs.SetInt("monster1c", 12);
		PlayerPrefs.SetInt("monster1d", 20);
		var luta = Add<gerar_round>();
		luta.tipo = 1;
		foreach (GameObject monster in luta.monster)
		{
			monster.SetActive(false);
		}
		luta.placar.SetActive(false);

		// Round r shows monsters[r - 1]; for example, round 2 shows monster 8 from monster1b.
		// Destroying it moves round1 on within 0.2 s, and the scoreboard shows for under 3 s after
		// rounds 1 to 3 but not after the fourth.
		for (int round = 1; round <= 4; round++)
		{
			Run(0.1f);
			Assert.True(luta.monster[monsters[round - 1]].activeSelf);
			Assert.Equal(round, PlayerPrefs.GetInt("round1"));
			Object.Destroy(luta.monster[monsters[round - 1]]);
			Run(0.2f);
			Assert.Equal(round + 1, PlayerPrefs.GetInt("round1"));
			Assert.Equal(round < 4, luta.placar.activeSelf);
			Run(3);
			Assert.False(luta.placar.activeSelf);
		}
		// round1 stays at 5 once the fourth monster is gone.
		Run(1);
		Assert.Equal(5, PlayerPrefs.GetInt("round1"));
		// A destroyed round monster is not switched on again.
		Assert.Empty(Host.Log);
	}

	[Fact]
	public void NightmareDrawsFourDifferentMonsters()
	{
		// With this seed the second, third and fourth draws each repeat an earlier one once.
		Random.InitState(6974);
		var luta = Add<gerar_round>();
		luta.tipo = 2;

		Run(2);

		int[] drawn = { PlayerPrefs.GetInt("monster2a"), PlayerPrefs.GetInt("monster2b"), PlayerPrefs.GetInt("monster2c"), PlayerPrefs.GetInt("monster2d") };
		// Every draw lies in 1..38, and a set of four shows that no repeat survived.
		Assert.All(drawn, m => Assert.InRange(m, 1, 38));
		Assert.Equal(4, new System.Collections.Generic.HashSet<int>(drawn).Count);
		Assert.True(luta.monster[drawn[0]].activeSelf);

		Object.Destroy(luta.monster[drawn[0]]);
		Run(0.2f);
		Assert.Equal(2, PlayerPrefs.GetInt("round2"));
		Assert.True(luta.monster[drawn[1]].activeSelf);
		Assert.Empty(Host.Log);
	}

	[Fact]
	public void FighterMovesWhileFightingAndWithinTheLimit()
	{
		var lutador = Add<gerenciador_lutador>();
		// While fight is not 2, the fighter does not move.
		lutador.direita();
		Run(0.1f);
		Assert.Equal(0, lutador.player2.transform.localPosition.x);

		PlayerPrefs.SetInt("fight", 2);
		Run(0.1f);
		// One step of 0.7 comes in the first 0.1 s run. The limit is 54 steps, 37.8, so 10 s more
		// ends there.
		Assert.Equal(0.7f, lutador.player2.transform.localPosition.x, 3);
		Run(10);
		Assert.Equal(54 * 0.7f, lutador.player2.transform.localPosition.x, 3);

		lutador.esquerda();
		Run(20);
		Assert.Equal(-54 * 0.7f, lutador.player2.transform.localPosition.x, 3);
		lutador.direita();
		Run(0.1f);
		lutador.parado();
		Run(1);
		// One step right from -37.8 gives -37.1, and parado then holds it there for the whole
		// second.
		Assert.Equal(-53 * 0.7f, lutador.player2.transform.localPosition.x, 3);
	}

	[Fact]
	public void HeroAndEnemyAttackWhileTheirShotIsOne()
	{
		PlayerPrefs.SetInt("tiro", 1);
		var heroi = Add<animationher>();
		var inimigo = Add<animainimigo>();
		heroi.hero.gameObject.name = "heroi";
		inimigo.hero.gameObject.name = "inimigo";
		Add<animando1>();
		Run(0.1f);
		// Each clip is recorded as its object's name followed by the clip, which is why the
		// objects are renamed; tiro makes the hero attack and tiro1 the enemy.
		Assert.Equal(new[] { "heroi attack", "inimigo idle", "hero1 run" }, Host.Played);

		Host.Played.Clear();
		PlayerPrefs.SetInt("tiro", 0);
		PlayerPrefs.SetInt("tiro1", 1);
		Run(0.1f);
		Assert.Equal(new[] { "heroi idle", "inimigo attack", "hero1 run" }, Host.Played);
	}
}
