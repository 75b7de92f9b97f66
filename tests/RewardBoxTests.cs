/*
 * Tests for ger_monstop. On its first frame the box picks a bonus index from 0 to 9, shows
 * premio[bonus] and sets visita to 1. The tests then overwrite bonus and the total fields, so they
 * know which count gets paid and by how much, two seconds after obter.
 */
using UnityEngine;
using Xunit;

// The reward box.
public class RewardBoxTests : Stage
{
	[Fact]
	public void FirstObterShakesTheBoxAndPaysThePrizeTwoSecondsLater()
	{
		PlayerPrefs.SetInt("monsterbola", 10);
		var caixa = Add<ger_monstop>();
		Run(0.1f);
		Assert.InRange(caixa.bonus, 0, 9);
		Assert.Same(caixa.premio[caixa.bonus], caixa.reprodutor.sprite);
		Assert.Equal(1, PlayerPrefs.GetInt("visita"));
		// Fixed values make the payout known: 10 + 3 = 13.
		caixa.bonus = 2;
		caixa.totalbola = 3;

		caixa.obter();
		Assert.Contains("caixa treme", Host.Played);
		// At 1.9 s nothing is paid yet; the next frame, at 2.0 s, pays.
		Run(1.9f);
		Assert.Equal(10, PlayerPrefs.GetInt("monsterbola"));
		Run(0.1f);

		Assert.Equal(13, PlayerPrefs.GetInt("monsterbola"));
		Assert.Equal("+ 3", caixa.status.text);
		Assert.False(caixa.caixasome.activeSelf);
		Assert.True(caixa.premioaparece.activeSelf);

		// A second obter closes the window and pays nothing, so the count stays 13.
		caixa.obter();
		Run(2);
		Assert.False(caixa.fechartela.activeSelf);
		Assert.Equal(13, PlayerPrefs.GetInt("monsterbola"));
	}

	/// <summary>
	/// Bonus 2 is left out here because the first test covers it, paying monsterbola.
	/// </summary>
	[Theory]
	[InlineData(0, "monsterbolaverde", 1)]
	[InlineData(1, "coin", 20)]
	[InlineData(3, "xpgeral", 40)]
	[InlineData(4, "monsterbola", 3)]
	[InlineData(5, "coin", 20)]
	[InlineData(6, "coin", 20)]
	[InlineData(7, "monsterbolazul", 1)]
	[InlineData(8, "monsterbola", 3)]
	[InlineData(9, "monsterbola", 3)]
	public void EachPrizeGoesToItsOwnCount(int bonus, string count, int amount)
	{
		// A starting count of 5 shows the prize as 5 + amount.
		PlayerPrefs.SetInt(count, 5);
		var caixa = Add<ger_monstop>();
		Run(0.1f);
		caixa.bonus = bonus;
		caixa.totalbolaverde = 1;
		caixa.totalmoeda = 20;
		caixa.totalxp = 40;
		caixa.totalbola = 3;
		caixa.totalbolaazul = 1;

		caixa.obter();
		Run(2);

		Assert.Equal(5 + amount, PlayerPrefs.GetInt(count));
		Assert.Equal("+ " + amount, caixa.status.text);
	}

	[Fact]
	public void Fechar11ClosesAndMarksCollectedStops()
	{
		// The stops at 2 become 3, and the one at 1 stays 1.
		PlayerPrefs.SetInt("coletarmon1", 2);
		PlayerPrefs.SetInt("coletarmon2", 1);
		PlayerPrefs.SetInt("coletarmon12", 2);
		var caixa = Add<ger_monstop>();
		Run(0.1f);

		caixa.fechar11();

		Assert.False(caixa.fechartela.activeSelf);
		Assert.Equal(new[] { 3, 1, 3 }, new[] { PlayerPrefs.GetInt("coletarmon1"), PlayerPrefs.GetInt("coletarmon2"), PlayerPrefs.GetInt("coletarmon12") });
	}
}
