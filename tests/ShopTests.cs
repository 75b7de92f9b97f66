/*
 * Tests for ger_loja. Each compra method takes its price from the coin count and adds its items to
 * one PlayerPrefs count. When coins fall short, it changes nothing and shows a notice.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Stage
{
	[Fact]
	public void Compra1TakesAHundredCoinsForTwentyBalls()
	{
		PlayerPrefs.SetInt("coin", 150);
		PlayerPrefs.SetInt("monsterbola", 5);
		var loja = Add<ger_loja>();
		Run(0.1f);

		// 150 − 100 leaves 50 coins, and 5 + 20 makes 25 balls.
		loja.compra1();
		// moedaTX shows the new total after a frame.
		Run(0.1f);

		Assert.Equal(50, PlayerPrefs.GetInt("coin"));
		Assert.Equal(25, PlayerPrefs.GetInt("monsterbola"));
		Assert.Equal("50", loja.moedaTX.text);
		Assert.Contains("buy", Host.Played);
	}

	[Fact]
	public void TooFewCoinsBuyNothingAndShowTheNotice()
	{
		// 50 coins are below the 100-coin price.
		PlayerPrefs.SetInt("coin", 50);
		var loja = Add<ger_loja>();
		Run(0.1f);
		loja.aviso1.SetActive(false);

		loja.compra1();

		Assert.Equal(50, PlayerPrefs.GetInt("coin"));
		// monsterbola was never set, so it reads 0 and shows that nothing was added.
		Assert.Equal(0, PlayerPrefs.GetInt("monsterbola"));
		Assert.True(loja.aviso1.activeSelf);
		Assert.Contains("alert", Host.Played);
		loja.fecharaviso();
		Assert.False(loja.aviso1.activeSelf);
	}

	[Theory]
	[InlineData("compra2", 480, "monsterbola", 100)]
	[InlineData("compra3", 800, "monsterbola", 200)]
	[InlineData("compra4", 80, "monsterbolazul", 1)]
	[InlineData("compra5", 500, "monsterbolaverde", 5)]
	[InlineData("compra6", 1250, "monsterbolaverde", 10)]
	[InlineData("compraholo1", 300, "holograma1", 1)]
	[InlineData("compraholo2", 1200, "holograma1", 5)]
	[InlineData("compraholo3", 2500, "holograma1", 10)]
	public void EachPackCostsItsPriceExactlyAndAddsItsItems(string compra, int price, string item, int amount)
	{
		// Starting with exactly the price shows that equal coins are enough; the second round, one
		// coin short, shows the refusal.
		PlayerPrefs.SetInt("coin", price);
		PlayerPrefs.SetInt(item, 1);
		var loja = Add<ger_loja>();
		Run(0.1f);

		// Reflection calls the public method named by the case.
		typeof(ger_loja).GetMethod(compra).Invoke(loja, null);
		Assert.Equal(0, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1 + amount, PlayerPrefs.GetInt(item));

		PlayerPrefs.SetInt("coin", price - 1);
		// A frame passes, so the shop works from the lowered coin count.
		Run(0.1f);
		typeof(ger_loja).GetMethod(compra).Invoke(loja, null);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("coin"));
		Assert.Equal(1 + amount, PlayerPrefs.GetInt(item));
	}
}
