/*
 * Tests of the strategy screen before a level and of the in-level bar. Each test starts a fresh
 * engine with Cena.Nova at some level and seeds PlayerPrefs with completed levels, crew points
 * ("Tripu") or power charges. It then builds the interface with Cena.Estrategia or
 * Cena.EstrategiaEmJogo, clicks drawn items and taps the field. Finally it checks slots, prices,
 * money, saved prefs and the clones spawned. Where a test calls Motor.Reiniciar, that step checks
 * what survives into a new run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EstrategiaTests
{
	/// <summary>
	/// Instantiated prefabs carry Unity's "(Clone)" suffix, so callers pass names such as
	/// "Nave1(Clone)"; returns 0 when nothing matches.
	/// </summary>
	static int Clones(string nome, string tag = "Aeronave") => GameObject.FindGameObjectsWithTag(tag).Count(g => g.name == nome);

	[Fact]
	public void SlotTakesTheChosenShipsPrefabPriceInfoAndArt()
	{
		Cena.Nova("Fase 1");
		InterfaceScript i = Cena.Estrategia();
		Cena.EstrategiaEscolher(1, "botaoNave1Off");
		Assert.Same(i.infoObjetos.prefabNave1, i.touchScript.prefab1);
		Assert.Equal(20, i.preco1);
		Assert.Equal("Escolta", i.info1[0]);
		Assert.Equal("botaoNave1On", i.botao1On.name);
		Assert.Equal("botaoNave1Off", Cena.EstrategiaFileira(1).texto);
		Assert.False(i.mostrarNaves || i.bloquearInterface);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void LockedShipIsBoughtWithCrewPointsAndStaysUnlockedNextRun()
	{
		Cena.Nova("Fase 6");
		// Ship 6 is offered only once level 5 is complete; 5 crew points minus the unlock price
		// leaves the 2 asserted below.
		PlayerPrefs.SetString("Fase5Comp", "Completa");
		PlayerPrefs.SetInt("Tripu", 5);
		InterfaceScript i = Cena.Estrategia();
		Assert.Equal(5, i.valoresJogador.pontosTripulacao);
		Cena.Clicar(Cena.EstrategiaFileira(1));
		Assert.True(Cena.Desenhou("botaoBloqueado"));
		Cena.Clicar("botaoNave6Bloq");
		Cena.Clicar("Desbloquear");
		Motor.Quadro();
		Assert.Equal(2, PlayerPrefs.GetInt("Tripu"));
		Assert.Equal(2, i.valoresJogador.pontosTripulacao);
		Assert.True(Cena.Desenhou("botaoNave6Off"));

		// A fresh InfoObjetos on the restarted engine reads the saved prefs on its first frame, so
		// the unlock must have been written to disk; ship 7 was never bought and stays locked.
		Motor.Reiniciar();
		InfoObjetos seguinte = Cena.Script<InfoObjetos>(Cena.Objeto("CameraPrincipal"));
		Motor.Quadro();
		Assert.True(seguinte.nave6liberada);
		Assert.False(seguinte.nave7liberada);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void PowerBoughtForThreeCrewPointsAddsASavedCharge()
	{
		Cena.Nova("Fase 3");
		PlayerPrefs.SetString("Fase2Comp", "Completa");
		PlayerPrefs.SetInt("Tripu", 4);
		InterfaceScript i = Cena.Estrategia();
		// Power 2 starts at 3 charges; "Comprar" costs 3 crew points, so 4 becomes 1 and the
		// charges become 4.
		Assert.Equal(3, i.touchScript.quantoPoder2);
		Cena.Clicar(Cena.EstrategiaFileira(5));
		Cena.Clicar("Comprar");
		Assert.Equal(1, PlayerPrefs.GetInt("Tripu"));
		Assert.Equal(4, i.touchScript.quantoPoder2);

		Motor.Reiniciar();
		// Only PowerUp2 changed (3, 4, 3), and a screen rebuilt after the restart reads the 4
		// back.
		Assert.Equal(new[] { 3, 4, 3 }, new[] { 1, 2, 3 }.Select(n => PlayerPrefs.GetInt("PowerUp" + n)));
		Assert.Equal(4, Cena.Estrategia(false).touchScript.quantoPoder2);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void OnlyOneEliteShipSitsInTheSlots()
	{
		Cena.Nova("Fase 11");
		PlayerPrefs.SetString("Fase10Comp", "Completa");
		PlayerPrefs.SetString("Nave10", "Desbloqueada");
		PlayerPrefs.SetString("Nave12", "Desbloqueada");
		InterfaceScript i = Cena.Estrategia();
		// Choosing elite ship 12 for slot 3 empties slot 1, which held elite ship 10: its prefab
		// goes null, its price to 0 and its info to "Vazio".
		Cena.EstrategiaEscolher(1, "botaoNave10Off");
		Cena.EstrategiaEscolher(2, "botaoNave1Off");
		Cena.EstrategiaEscolher(3, "botaoNave12Off");
		Assert.Null(i.touchScript.prefab1);
		Assert.Equal((0, "Vazio"), (i.preco1, i.info1[0]));
		Assert.Same(i.infoObjetos.prefabNave1, i.touchScript.prefab2);
		Assert.Same(i.infoObjetos.prefabNave12, i.touchScript.prefab3);
		Assert.Equal(100, i.preco3);
		Assert.Equal(new[] { "botaoVazio", "botaoNave1Off", "botaoNave12Off" }, new[] { 1, 2, 3 }.Select(n => Cena.EstrategiaFileira(n).texto));
	}

	[Fact]
	public void IniciarEndsTheStrategyScreenAndTheLevelStartsCounting()
	{
		Cena.Nova("Fase 1");
		InterfaceScript i = Cena.Estrategia();
		Fase1 fase = i.GetComponent<Fase1>();
		// Before "Iniciar!" the level clock stays at 0; one second of frames afterwards gives
		// about 1, with tolerance for the 1/30 s frame step.
		Motor.Rodar(1);
		Assert.Equal(0, fase.tempo);
		Cena.Clicar("Iniciar!");
		Assert.False(i.selecaoEstrategia);
		Assert.True(i.interfacePronta);
		Motor.Rodar(1);
		Assert.InRange(fase.tempo, 0.9f, 1.1f);
		Assert.False(Cena.Desenhou("Estrategias"));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ArmedSlotAndATapPlaceItsShipAtTheTappedPointForItsPrice()
	{
		Cena.Nova();
		InterfaceScript i = Cena.EstrategiaEmJogo();
		Cena.Clicar(Cena.EstrategiaBarra(1));
		Assert.Equal(1, i.botID1);
		// The first tap after arming places nothing; the second places the ship. On a 1280x720
		// screen with camera half-height 5, x = 960 lies half way from the centre to the edge: 5 *
		// 1280 / 720 / 2 ≈ 4.444. Likewise y = 540 maps to 2.5. The money goes from 200 to 180
		// (price 20).
		Cena.EstrategiaTocar(960, 540);
		Assert.Equal(0, Clones("Nave1(Clone)"));
		Cena.EstrategiaTocar(960, 540);
		GameObject nave = GameObject.Find("Nave1(Clone)");
		Assert.Equal(5 * 1280 / 720f / 2, nave.transform.position.x, 3);
		Assert.Equal(2.5f, nave.transform.position.y, 3);
		Assert.Equal(180, i.dinheiroAtual);
		Assert.Equal(0, i.botID1);
		Assert.False(i.bloquearInterface);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ArmedPowerAndATapSpawnItAndSpendASavedChargePower3AlsoPays100()
	{
		Cena.Nova();
		PlayerPrefs.SetString("Fase2Comp", "Completa");
		InterfaceScript i = Cena.EstrategiaEmJogo();
		Cena.Clicar(Cena.EstrategiaBarra(6));
		Cena.EstrategiaTocar(640, 360);
		Cena.EstrategiaTocar(640, 360);
		// Power 3 uses one of its 3 charges and adds 100 to the money, so 200 becomes 300.
		Assert.Equal(1, Clones("Poder3(Clone)", "Untagged"));
		Assert.Equal(2, i.touchScript.quantoPoder3);
		Assert.Equal(300, i.dinheiroAtual);
		Motor.Reiniciar();
		Assert.Equal(2, PlayerPrefs.GetInt("PowerUp3"));
	}

	[Fact]
	public void TappingTheBarWhileASlotIsArmedDropsTheSelection()
	{
		Cena.Nova();
		InterfaceScript i = Cena.EstrategiaEmJogo();
		Cena.Clicar(Cena.EstrategiaBarra(1));
		Cena.EstrategiaTocar(960, 540);
		// A second click on the armed bar entry clears botID1; the next tap only resets the touch
		// flags, and a third tap still places nothing.
		Cena.Clicar(Cena.EstrategiaBarra(1));
		Assert.Equal(0, i.botID1);
		Cena.EstrategiaTocar(960, 540);
		Assert.False(i.bloquearInterface || i.touchScript.haObjeto || i.touchScript.tocouInterface);
		Cena.EstrategiaTocar(960, 540);
		Assert.Equal(0, Clones("Nave1(Clone)"));
		Assert.Equal(200, i.dinheiroAtual);
	}

	[Fact]
	public void TappingTheSelectedStrategyPower3AgainPlaysNoSecondClick()
	{
		Cena.Nova("Fase 3");
		PlayerPrefs.SetString("Fase2Comp", "Completa");
		InterfaceScript i = Cena.Estrategia();
		Desenho poder3 = Cena.EstrategiaFileira(6);
		Cena.Clicar(poder3);
		Cena.Clicar(poder3);
		// Re-selecting the entry already chosen plays no sound, so the count stays 1.
		Assert.Equal(1, i.som.tocadas);
		Assert.Equal(1, i.botaoPID3);
	}

	[Fact]
	public void LockedGridShipsNeedTheirLevelAndEnoughCrewPoints()
	{
		Cena.Nova("Fase 2");
		PlayerPrefs.SetInt("Tripu", 4);
		InterfaceScript i = Cena.Estrategia();
		Cena.Clicar(Cena.EstrategiaFileira(1));
		// Without level 10 complete, clicking a locked grid ship opens no confirmation. With level
		// 10 complete the price of 5 TPs is shown, but 4 points are too few for "Desbloquear".
		Cena.Clicar("botaoBloqueado");
		Assert.False(i.confirmarDesbloq);

		PlayerPrefs.SetString("Fase10Comp", "Completa");
		Motor.Quadro();
		Cena.Clicar("botaoNave10Bloq");
		Assert.True(Cena.Desenhou("Para desbloquear essa tropa, voce precisa de: 5 TPs."));
		Assert.False(Cena.Desenhou("Desbloquear"));
		Assert.False(i.infoObjetos.nave10liberada);
	}

	[Fact]
	public void PowersAreLockedBeforeFase2AndComprarNeedsThreeCrewPoints()
	{
		Cena.Nova("Fase 2");
		PlayerPrefs.SetInt("Tripu", 2);
		InterfaceScript i = Cena.EstrategiaEmJogo();
		Assert.Equal("botaoP1Bloq", Cena.EstrategiaBarra(4).texto);
		Cena.Clicar(Cena.EstrategiaBarra(4));
		Assert.Equal(0, i.botaoPID1);
		i.interfaceBasica = false;
		i.selecaoEstrategia = true;
		Motor.Quadro();
		// While the powers are locked, 3 textures sit on the bottom row, at y = height - height /
		// 6.
		Assert.Equal(3, Motor.Desenhos.Count(d => d.tipo == "textura" && d.rect.y == Screen.height - Screen.height / 6));

		PlayerPrefs.SetString("Fase2Comp", "Completa");
		Motor.Quadro();
		Cena.Clicar(Cena.EstrategiaFileira(4));
		Assert.True(Cena.Desenhou("Explosao"));
		Assert.False(Cena.Desenhou("Comprar"));
	}

	[Fact]
	public void PlacementIsRefusedWithoutMoneyOrWhileTheSameEliteIsOnTheField()
	{
		Cena.Nova();
		InterfaceScript i = Cena.EstrategiaEmJogo();
		GameObject elite = i.touchScript.prefab1 = i.infoObjetos.prefabNave10;
		i.preco1 = 100;
		// Money 50 is below the price of 100, so the tap only warns and the slot stays armed; the
		// warning is gone 2 s later.
		i.dinheiroAtual = 50;
		Cena.Clicar(Cena.EstrategiaBarra(1));
		Cena.EstrategiaTocar(960, 540);
		Cena.EstrategiaTocar(960, 540);
		Assert.True(Cena.Desenhou("Dinheiro insuficiente!"));
		Assert.Equal((50, 1), (i.dinheiroAtual, i.botID1));
		Motor.Rodar(2);
		Assert.False(Cena.Desenhou("Dinheiro insuficiente!"));

		i.dinheiroAtual = 300;
		// A copy of the elite already on the field blocks placement; the clone count of 1 is that
		// copy. Once it is destroyed, the tap places the ship and 300 - 100 = 200.
		GameObject emCampo = Object.Instantiate(elite);
		Cena.EstrategiaTocar(960, 540);
		Assert.True(Cena.Desenhou("Ja ha uma Tropa Elite em batalha!"));
		Assert.Equal((300, 1), (i.dinheiroAtual, Clones("Nave11(Clone)")));
		Object.Destroy(emCampo);
		Motor.Quadro();
		Cena.EstrategiaTocar(960, 540);
		Assert.Equal((200, 1), (i.dinheiroAtual, Clones("Nave11(Clone)")));
	}

	[Fact]
	public void PowerWithNoChargesLeftOnlyWarns()
	{
		Cena.Nova();
		PlayerPrefs.SetString("Fase2Comp", "Completa");
		PlayerPrefs.SetInt("PowerUp1", 0);
		InterfaceScript i = Cena.EstrategiaEmJogo();
		Cena.Clicar(Cena.EstrategiaBarra(4));
		Cena.EstrategiaTocar(640, 360);
		// With PowerUp1 at 0, the taps spawn nothing and the power stays selected (botaoPID1 = 1).
		Cena.EstrategiaTocar(640, 360);
		Assert.True(Cena.Desenhou("Voce nao tem mais este poder!"));
		Assert.Equal(0, Clones("Poder1(Clone)", "Untagged"));
		Assert.Equal((0, 1), (i.touchScript.quantoPoder1, i.botaoPID1));
	}
}
