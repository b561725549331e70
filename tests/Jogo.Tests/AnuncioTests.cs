// The rewarded ad's handshake (the level writes "MostrarAd" = 1, IniciarAds shows the ad and
// writes 2, the level pays once), run in every level since each holds its own copy of the offer.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AnuncioTests
{
	/// <summary>
	/// Levels 1 to 25 inclusive: Range(1, 25) yields 25 numbers starting at 1.
	/// </summary>
	static readonly int[] Todas = Enumerable.Range(1, 25).ToArray();

	/// <summary>Level N begun with the given coins and no ship, run until its ad dialog pauses it.</summary>
	static (MonoBehaviour fase, InterfaceScript tela) Oferta(int n, int moedas)
	{
		MonoBehaviour fase = Cena.Fase(n);
		Cena.FaseIniciar(fase);
		InterfaceScript tela = Cena.FaseCampo<InterfaceScript>(fase, "interfaceScript");
		tela.dinheiroAtual = moedas;
		// A timeScale of 0 is taken as the dialog's pause; the extra frame lets OnGUI draw the
		// dialog, so its text and buttons can be found.
		Assert.True(Cena.Ate(() => Time.timeScale == 0, 3), "Fase " + n);
		Motor.Quadro();
		return (fase, tela);
	}

	[Fact]
	public void AcceptingTheAdResumesThenPaysTheCoinsItPromisedOnce()
	{
		foreach (int n in Todas)
		{
			var (fase, tela) = Oferta(n, 30);
			string texto = Motor.Desenhos.Single(d => d.texto.StartsWith("Voce nao tem mais tropas!")).texto;
			// The promised amount is read from the dialog text, so "conseguir 15 moedas" gives 15,
			// and the check follows each level's own offer.
			int prometidas = int.Parse(Regex.Match(texto, @"conseguir (\d+) moedas").Groups[1].Value);
			Cena.Clicar("proximaFase");
			Assert.Equal(1, Time.timeScale);
			// The payment lands on a frame after the resume, within 0.2 s.
			Assert.True(Cena.Ate(() => tela.dinheiroAtual != 30, 0.2f), "Fase " + n);
			Assert.True(30 + prometidas == tela.dinheiroAtual, $"Fase {n}: {tela.dinheiroAtual} after promising {prometidas}");
			// A value of 0 means the handshake finished; a leftover 1 or 2 would mean an ad still
			// pending or shown but unpaid.
			Assert.Equal(0, PlayerPrefs.GetInt("MostrarAd"));
			// Reset to 30 and run 3 s: any later change in coins, or a new pause, would mean a
			// second payment or offer.
			tela.dinheiroAtual = 30;
			Motor.Rodar(3);
			Assert.True(tela.dinheiroAtual == 30 && Time.timeScale == 1, "Fase " + n + " paid or offered again");
		}
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void AcceptingTheAdForADyingPlanetBringsItBackTo100()
	{
		foreach (int n in Todas)
		{
			MonoBehaviour fase = Cena.Fase(n);
			Cena.FaseIniciar(fase);
			// In two-planet levels the second planet is the one set dying.
			Planeta1 planeta = Cena.FaseCampo<Planeta1>(fase, Cena.FasesDoisPlanetas.Contains(n) ? "planeta2Script" : "planeta1Script");
			planeta.vida = 50;
			Assert.True(Cena.Ate(() => Time.timeScale == 0, 1), "Fase " + n);
			Motor.Quadro();
			Assert.True(Motor.Desenhos.Any(d => d.texto.StartsWith("Ha um planeta morrendo!")), "Fase " + n);
			Cena.Clicar("proximaFase");
			Assert.True(Cena.Ate(() => planeta.vida == 100, 0.2f), "Fase " + n);
			Assert.Equal(0, PlayerPrefs.GetInt("MostrarAd"));
		}
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void DecliningPaysNothingAndTheAdIsNotOfferedAgainInThatLevel()
	{
		foreach (int n in Todas)
		{
			var (fase, tela) = Oferta(n, 30);
			Cena.Clicar("sairDaFase");
			Assert.Equal(1, Time.timeScale);
			Motor.Rodar(5);
			// The level's mensagemAnuncio, read by reflection, must stay false: declining ends the
			// offer for that level.
			Assert.True(tela.dinheiroAtual == 30 && Time.timeScale == 1 && !Cena.FaseCampo<bool>(fase, "mensagemAnuncio"), "Fase " + n);
			Assert.Equal(0, PlayerPrefs.GetInt("MostrarAd"));
		}
		Assert.Empty(Motor.Erros);
	}
}
