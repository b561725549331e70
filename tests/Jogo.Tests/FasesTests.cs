// Levels 1-12: each level played from "Iniciar!" to the score box and out.
using System.Linq;
using UnityEngine;
using Xunit;

public class FasesTests
{
	/// <summary>Waves are written one string each: a digit per enemy of prefab inimigoN, "B" for the boss, sorted.</summary>
	static string Leva(System.Collections.Generic.List<string> inimigos) =>
		string.Concat(inimigos.Select(s => s == "boss" ? "B" : s.Substring(7)).OrderBy(c => c));

	/// <summary>Wins level N (waves as given, each after 3 s of clear field), checks the score, the saved
	/// record and rating, then leaves from the score box through the image given and returns the level asked for.</summary>
	static string Vencer(int n, string[] levas, string botao = "sairDaFase", bool conferir = true)
	{
		MonoBehaviour fase = Cena.Fase(n);
		InterfaceScript tela = Cena.FaseCampo<InterfaceScript>(fase, "interfaceScript");
		Assert.Equal("msg1 msg2 msg3 msg4 msg5", Cena.FaseIntro(fase));
		var (vistas, esperas) = Cena.FaseLevas(fase);
		if (conferir)
		{
			Assert.Equal(levas, vistas.Select(Leva).ToArray());
			Assert.All(esperas, e => Assert.InRange(e, 2.95f, 3.15f));
			Assert.True(Cena.FaseCampo<bool>(fase, "ganhou"));
			Assert.Contains(Motor.Desenhos, d => d.texto == "missaoCompleta");
		}
		// life and coins as the player ends with them, read 3 s later for the score
		Planeta1 planeta = Cena.FaseCampo<Planeta1>(fase, "planeta1Script");
		Protecao protecao = Cena.FaseCampo<Protecao>(fase, "protecaoScript");
		// each level ends with one of three outcomes, one per rating
		var (vida, escudo, moedas, nota) = new[] { (100, 100, 180, "Alta"), (90, 70, 55, "Media"), (60, 20, 50, "Baixa") }[n % 3];
		planeta.vida = vida; protecao.vida = escudo; tela.dinheiroAtual = moedas;
		int pontos = 10 * (vida + escudo + moedas);
		Assert.False(Cena.Ate(() => Cena.FaseCampo<bool>(fase, "mostrarPontos"), 2.9f));
		Assert.True(Cena.Ate(() => Cena.FaseCampo<bool>(fase, "mostrarPontos"), 0.2f));
		if (conferir)
		{
			Assert.Equal(pontos, Cena.FaseCampo<int>(fase, "pontuacao"));
			Assert.Equal(pontos, PlayerPrefs.GetInt("PontosFase" + n));
			Assert.Equal(nota, PlayerPrefs.GetString("PontuacaoFase" + n));
			Assert.True(Cena.Desenhou("Pontuacao: " + pontos) && Cena.Desenhou("Recompensa: +3 TP"));
			Assert.True(Cena.Desenhou("pontuacao" + nota));
		}
		Motor.Quadro();
		Cena.Clicar(botao);
		string pedida = Cena.FaseSaida();
		Assert.Empty(Motor.Erros);
		Motor.Reiniciar(); // the next run reads what the exit saved to the prefs file
		Assert.Equal(3, PlayerPrefs.GetInt("Tripu"));
		Assert.True(PlayerPrefs.HasKey("Fase" + n + "Comp") && PlayerPrefs.HasKey("PontosFase" + n));
		return pedida;
	}

	static void Jogar(int n, params string[] levas)
	{
		Assert.Equal("Mundo 1", Vencer(n, levas));
		Assert.Equal("Fase " + n, Vencer(n, levas, "jogarNovamente", false));
		Assert.Equal("Fase " + (n + 1), Vencer(n, levas, "proximaFase", false));
	}

	[Fact] public void Fase1_FourWavesOfInimigo1() => Jogar(1, "1", "1", "11", "1111");
	[Fact] public void Fase2_FiveWavesInimigo2JoinsFromTheThird() => Jogar(2, "11", "111", "112", "1112", "11112");
	[Fact] public void Fase3_SevenWavesEndingInInimigo2Only() => Jogar(3, "11", "1112", "111112", "11111122", "222", "222", "22222");
	[Fact] public void Fase4_SevenWavesOfThreeKinds() => Jogar(4, "11113", "1122223", "222222333", "222222333", "222233333", "223333333", "333333333");
	[Fact] public void Fase5_ThreeWavesOfThreeThenTheBoss() => Jogar(5, "111", "222", "333", "B");
	[Fact] public void Fase6_FiveGrowingWavesOfInimigo1() => Jogar(6, "111", "1111", "11111", "11111", "111111");
	[Fact] public void Fase7_SevenWavesOfTwoKinds() => Jogar(7, "112", "1122", "11222", "12222", "112222", "222222", "11112222");
	[Fact] public void Fase8_SevenWavesUpToEleven() => Jogar(8, "1122", "12222", "11122222", "11122222", "111122222", "1111122222", "11111222222");
	[Fact] public void Fase9_TenWavesOfThreeKinds() => Jogar(9, "112", "113", "11113", "1111123", "1111123", "111111123", "111111123", "11111111223", "111111233", "111122233");
	[Fact] public void Fase10_ThreeWavesOfThreeThenTheBoss() => Jogar(10, "111", "222", "333", "B");
	[Fact] public void Fase11_SevenWavesOfInimigo1() => Jogar(11, "1", "1", "11", "11", "111", "111", "1111");
	[Fact] public void Fase12_TenWavesEndingInTenInimigo2() => Jogar(12, "11", "112", "1122", "11222", "1111222", "1112222", "11112222", "1111222222", "1111222222", "2222222222");
}
