using System;
using UnityEngine;
using Xunit;

/// <summary>Levels 13 to 25, each won three times on one save (see Cena.F2Fase): its waves, in order,
/// the score of the first run (planet, shield and coins as set right after "Iniciar!") and its rating.
/// Wave code: a = inimigo1, b = inimigo2, c = inimigo3, B = boss, each with its count.</summary>
public class Fases2Tests
{
	/// <summary>Coins, then the lives of planet and shield (or planet 1, planet 2, shield 1, shield 2).</summary>
	static Action<dynamic> Com(int moedas, params int[] vidas) => f =>
	{
		f.interfaceScript.dinheiroAtual = moedas;
		f.planeta1Script.vida = vidas[0];
		if (vidas.Length == 2) f.protecaoScript.vida = vidas[1];
		else { f.planeta2Script.vida = vidas[1]; f.protecao1Script.vida = vidas[2]; f.protecao2Script.vida = vidas[3]; }
	};

	[Fact] public void Fase13() => Cena.F2Fase(13, "b3 a2b3 a3b2 a3b4 a3b4 a6b4 a6b4 b10 b10 a10", Com(200, 100, 50), 3500, "Alta");
	[Fact] public void Fase14() => Cena.F2Fase(14, "a2b1 a2c1 a4c1 a5b1c1 a5b1c1 a7b1c1 a7b1c1 a8b2c1 a6b1c2 a2b3c4", Com(90, 100, 10), 2000, "Media");
	[Fact] public void Fase15() => Cena.F2Fase(15, "a3 b3 c3 B1", Com(99, 60, 40), 1990, "Baixa");
	[Fact] public void Fase16() => Cena.F2Fase(16, "a1 a2 a4 a4 a6 a7 a8 a8 a8 a8", Com(100, 80, 80), 2600, "Media");
	[Fact] public void Fase17() => Cena.F2Fase(17, "a2 a3 a4b1 b3 b4 a2b4 a2b5 a4b3 a3b6 b9 b9 a4b9", Com(40, 51, 20), 1110, "Baixa");
	[Fact] public void Fase18() => Cena.F2Fase(18, "a2 a4 a4 a2b2 a4b2 a4b4 a2b6 a2b6 a4b6 a10 a10 b10 b12 b14 b14", Com(100, 100, 90, 50, 40), 2400, "Media");
	[Fact] public void Fase19() => Cena.F2Fase(19, "a4 a4 a4b2 a4b2 c6 c6 a2b2c2 a2b2c2 a2b2c2 a2b2c2 a4b4c2 a4b4c2 a6b2c2 a6b2c2 a4b4c4", Com(50, 70, 60, 20, 10), 1300, "Baixa");
	[Fact] public void Fase20() => Cena.F2Fase(20, "a3 b3 c3 B1", Com(150, 100, 100), 3500, "Alta");
	[Fact] public void Fase21() => Cena.F2Fase(21, "a4 a4 a6 a6 a8 a10 a10 a14 a14 a14 a14 a14", Com(60, 90, 80, 70, 60), 2100, "Media");
	[Fact] public void Fase22() => Cena.F2Fase(22, "a2b2 a2b2 a4b2 a2b4 a3b5 a3b5 a4b6 a4b6 a2b8 a6b6 a6b6 a7b7 a7b7 a7b7", Com(200, 100, 100, 100, 90), 3950, "Alta");
	[Fact] public void Fase23() => Cena.F2Fase(23, "b4 b5 b6 b7 b8 b10 b12 b14 b16 a2b14 a4b12 a6b10 a8b8 a10b6 a16", Com(45, 55, 65, 30, 20), 1300, "Baixa");
	[Fact] public void Fase24() => Cena.F2Fase(24, "a2b2 a2b2c1 a2b2c1 a2b2c2 a2b2c2 a2b4c2 a2b4c2 a2b2c6 a2b2c6 a2b4c4 a2b4c4 a4b4c4 a4b4c4 a2b4c6 c12 c14 c16", Com(100, 100, 100, 100, 100), 3000, "Media");
	[Fact] public void Fase25() => Cena.F2Fase(25, "a3 b3 c3 B1", Com(70, 60, 30), 1600, "Baixa");

	/// <summary>Won once with only the forbidden object in the field during the waves (no achievement), once with
	/// only the allowed one: "ConquistaNN" and "Conquistas" are saved.</summary>
	static void Conquista(int n, string tag, string proibido, string permitido, int numero)
	{
		foreach (string nome in new[] { proibido, permitido })
		{
			Cena.F2Vencer(Cena.Fase(n), _ => UnityEngine.Object.Instantiate(Cena.Prefab(nome, tag)));
			Assert.Equal(nome == permitido ? "Liberada" : "", PlayerPrefs.GetString("Conquista" + numero));
			Assert.Equal(nome == permitido ? numero : 0, PlayerPrefs.GetInt("Conquistas"));
		}
	}

	[Fact] public void Fase18AchievementNeedsSpecialShotsOtherThanPower1() => Conquista(18, "TiroEspecial", "Poder1", "Poder2", 13);
	[Fact] public void Fase22AchievementNeedsSpecialShotsThatAreNoPower() => Conquista(22, "TiroEspecial", "Poder3", "Tiro10_1", 14);
	[Fact] public void Fase25AchievementNeedsShipsOtherThanNave13() => Conquista(25, "Aeronave", "Nave13", "Nave12", 15);

	/// <summary>Won with two objects put on the field as the waves begin, found in this order: the first (the forbidden
	/// one, or in Fase 3 the ship the achievement asks for) decides the achievement, whatever the second is.</summary>
	[Theory]
	[InlineData(2, "Aeronave", "Nave1", "Nave10", 2, false)]
	[InlineData(3, "Aeronave", "Nave4", "Nave1", 3, true)]
	[InlineData(5, "Aeronave", "Nave1", "Nave5", 5, false)]
	[InlineData(12, "Aeronave", "Nave12", "Nave1", 12, false)]
	[InlineData(18, "TiroEspecial", "Poder1", "Poder2", 13, false)]
	[InlineData(22, "TiroEspecial", "Poder3", "Tiro10_1", 14, false)]
	[InlineData(25, "Aeronave", "Nave13", "Nave12", 15, false)]
	public void TheFirstObjectFoundDecidesTheAchievementWhenAnotherFollows(int n, string tag, string primeiro, string segundo, int numero, bool liberada)
	{
		MonoBehaviour fase = Cena.Fase(n);
		Cena.FaseIniciar(fase);
		foreach (string nome in new[] { primeiro, segundo }) UnityEngine.Object.Instantiate(Cena.Prefab(nome, tag));
		Cena.FaseVencer(fase);
		Assert.Equal(liberada ? "Liberada" : "", PlayerPrefs.GetString("Conquista" + numero.ToString("00")));
		Assert.Equal(liberada ? numero : 0, PlayerPrefs.GetInt("Conquistas"));
		Assert.Empty(Motor.Erros);
	}
}
