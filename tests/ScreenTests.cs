/*
 * Tests for small screen components. Several of them read idioma or avatar1 from PlayerPrefs on a
 * frame and choose a word, object, counter or camera from it. The others are timers or closers,
 * checked after a set number of 0.1-second frames.
 */
using UnityEngine;
using Xunit;

// Language and views, screen helpers.
public class ScreenTests : Stage
{
	[Fact]
	public void LabelTakesTheWordOfTheSavedLanguage()
	{
		// idioma 3 selects palavra_esp.
		PlayerPrefs.SetInt("idioma", 3);
		var rotulo = Add<tardutorsimple>();
		rotulo.palavra_usa = "Hunt";
		rotulo.palavra_esp = "Cazar";
		rotulo.palavra.text = "?";

		Run(0.1f);

		Assert.Equal("Cazar", rotulo.palavra.text);
	}

	[Fact]
	public void OnlyTheObjectOfTheSavedLanguageShows()
	{
		// idioma 4 shows only the fourth object in the array, palavra_chi.
		PlayerPrefs.SetInt("idioma", 4);
		var tradutor = Add<tradutor2>();
		GameObject[] words = { tradutor.palavra_brasil, tradutor.palavra_usa, tradutor.palavra_ESP, tradutor.palavra_chi, tradutor.palavra_rus };
		foreach (GameObject word in words)
		{
			word.SetActive(false);
		}

		Run(0.1f);

		Assert.Equal(new[] { false, false, false, true, false }, System.Array.ConvertAll(words, w => w.activeSelf));
	}

	[Fact]
	public void VrCountsDownInTheSavedLanguageAndShowsTheSavedAvatar()
	{
		// idioma 2 shows contador and hides contador2, and avatar1 2 shows avatar2.
		PlayerPrefs.SetInt("idioma", 2);
		PlayerPrefs.SetInt("avatar1", 2);
		var vr = Add<gerVR>();
		vr.contador.gameObject.SetActive(false);
		vr.contador2.gameObject.SetActive(false);

		Run(0.1f);
		Assert.Equal("10", vr.contador.text);
		Assert.True(vr.contador.gameObject.activeSelf);
		Assert.False(vr.contador2.gameObject.activeSelf);
		Assert.True(vr.avatar2.activeSelf);
		Assert.False(vr.avatar1.activeSelf);
		Assert.False(vr.te2.activeSelf);
		// The time adds up: 0.1 + 4.9 = 5.0 s shows 5, and a further 5.1 s (10.1 s in all) hides
		// the counter.
		Run(4.9f);
		Assert.Equal("5", vr.contador.text);
		Run(5.1f);
		Assert.False(vr.contador.gameObject.activeSelf);
	}

	[Fact]
	public void ViewFollowsTheSavedAvatar()
	{
		PlayerPrefs.SetInt("avatar1", 2);
		var vista = Add<viewcam>();
		Run(0.1f);
		Assert.Equal(new[] { false, true }, new[] { vista.cam1.activeSelf, vista.cam2.activeSelf });

		// The view follows a changed value on a later frame, without adding the component again.
		PlayerPrefs.SetInt("avatar1", 1);
		Run(0.1f);
		Assert.Equal(new[] { true, false }, new[] { vista.cam1.activeSelf, vista.cam2.activeSelf });
	}

	[Fact]
	public void NearbyAlertClearsItselfAfterThreeSeconds()
	{
		var alerta = Add<alertamonstros>();
		Run(0.1f);
		Assert.False(alerta.alerta1.activeSelf);

		// The alert shows on the next frame, is still shown at 3.0 s (0.1 + 2.9), and is hidden by
		// 3.2 s, with maisperto back at 0.
		alerta.fechar();
		Run(0.1f);
		Assert.True(alerta.alerta1.activeSelf);
		Run(2.9f);
		Assert.True(alerta.alerta1.activeSelf);
		Run(0.2f);
		Assert.False(alerta.alerta1.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("maisperto"));
	}

	[Fact]
	public void ButtonAppearsAfterOnePointTwoSeconds()
	{
		var aparecer = Add<aparecerbotao>();
		aparecer.botao.SetActive(false);

		// Twelve frames (1.2 s) are not enough; the thirteenth, at 1.3 s, shows the button.
		Run(1.2f);
		Assert.False(aparecer.botao.activeSelf);
		Run(0.1f);
		Assert.True(aparecer.botao.activeSelf);
	}

	[Fact]
	public void PanelsAndTheBalloonClose()
	{
		var tela = Add<fechartela>();
		var tela1 = Add<fechartela1>();
		var balao = Add<tocarvbalon>();

		tela.fechar1();
		tela1.fecharok();
		balao.fechar();

		Assert.False(tela.tela.activeSelf);
		// Over the three calls Played holds exactly one click, so the other two closers play
		// nothing.
		Assert.Equal(new[] { "click" }, Host.Played);
		Assert.False(tela1.tela.activeSelf);
		Assert.False(balao.balon.activeSelf);
	}

	[Fact]
	public void SaisaiGoesBackToTheMenuAndTheScreenTurns()
	{
		// saisai asks for its scene at once, without a frame.
		Add<SAIR1>().saisai();
		Assert.Equal("backend", Host.SceneAsked);

		Add<ger_tipo>();
		Run(0.1f);
		// ger_tipo sets the orientation on its first frame, and the later ger_tipo2 overrides it.
		Assert.Equal(ScreenOrientation.Landscape, Screen.orientation);
		Add<ger_tipo2>();
		Run(0.1f);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
	}
}
