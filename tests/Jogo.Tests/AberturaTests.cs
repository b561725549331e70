/*
 * Runs the Intro scene on Motor's clock: Abertura puts Intro and its Fades on the main camera, and
 * each test advances time and checks what was drawn, the fade flags and the level asked for.
 */
using UnityEngine;
using Xunit;

public class AberturaTests
{
	static (Intro, Fades) Abertura()
	{
		Cena.Nova("Intro");
		GameObject camera = Cena.CameraPrincipal();
		Intro intro = Cena.Script<Intro>(camera);
		intro.fades = camera.GetComponent<Fades>();
		return (intro, intro.fades);
	}

	[Fact]
	public void SplashDrawsItsLogoThenAsksForTheTitleAfterTheFade()
	{
		Abertura();
		Motor.Rodar(1);
		Assert.True(Cena.Desenhou("textura"));
		// At 3.9 s in total no new level has been asked for yet; the next 0.2 s, ending at 4.1 s,
		// brings the title request.
		Motor.Rodar(2.9f);
		Assert.Equal("Intro", Motor.FaseCarregada);
		Motor.Rodar(0.2f);
		Assert.Equal("Tela Titulo", Motor.FaseCarregada);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void FadeOutEndsAfterTempoFadeAndFadeInDrawsAgain()
	{
		var (_, fades) = Abertura();
		fades.tempoFade = 0.5f;
		Motor.Quadro();
		Assert.True(Cena.Desenhou("fadeTexture"));
		Assert.True(fades.fadeOut);
		Motor.Rodar(0.6f);
		Assert.False(fades.fadeOut);
		Assert.False(Cena.Desenhou("fadeTexture"));
		fades.fadeIn = true;
		Motor.Quadro();
		Assert.True(Cena.Desenhou("fadeTexture"));
	}
}
