// Levels 13 to 25 played through as a player would: "Iniciar!", each wave cleared, the score box and
// its buttons (the scenes come from Cena.Fase in Cena.Fases.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public static partial class Cena
{
	/// <summary>Plays a level built by Cena.Fase from "Iniciar!" to its score box, clearing each wave half a second
	/// after it comes (ajuste runs right after "Iniciar!"). Checks the intro messages, that wave 1 comes as play
	/// starts (9 s), that each later wave and the win come 3 s after the field is clear, and the score box 3 s
	/// after the win. Returns the waves seen: "a2b1" = two inimigo1 and one inimigo2 (c = inimigo3, B = boss),
	/// waves apart by spaces.</summary>
	public static string F2Vencer(MonoBehaviour fase, Action<dynamic> ajuste = null)
	{
		Motor.Quadro();
		Clicar("Iniciar!");
		ajuste?.Invoke(fase);
		var vistos = new HashSet<string>();
		var levas = new List<string>();
		float t = 0, limpo = 0;
		void Quadro() { Motor.Quadro(); t += 1 / 30f; vistos.UnionWith(Motor.Desenhos.Select(d => d.texto)); }
		while (!Desenhou("missaoCompleta"))
		{
			Assert.True(t < 200 && Motor.Erros.Count == 0, $"no win at {t} s after waves {string.Join(" ", levas)}; {string.Join("; ", Motor.Erros)}");
			Quadro();
			GameObject[] inimigos = GameObject.FindGameObjectsWithTag("Inimigo");
			if (inimigos.Length == 0) continue;
			if (levas.Count == 0) Assert.InRange(t, 9f, 9.1f);
			else Assert.InRange(t - limpo, 3f, 3.15f);
			levas.Add(string.Concat(inimigos.GroupBy(g => g.name.Replace("(Clone)", "")).OrderBy(g => g.Key)
				.Select(g => (g.Key == "boss" ? "B" : ((char)('a' + g.Key[7] - '1')).ToString()) + g.Count())));
			for (int i = 0; i < 15; i++) Quadro();
			foreach (GameObject g in inimigos) UnityEngine.Object.Destroy(g);
			Quadro();
			limpo = t;
		}
		Assert.InRange(t - limpo, 3f, 3.15f);
		Assert.Subset(vistos, new HashSet<string> { "msg1", "msg2", "msg3", "msg4", "msg5" });
		float ganhou = t;
		while (!Motor.Desenhos.Any(d => d.texto.StartsWith("Pontuacao: "))) { Assert.True(t - ganhou < 4, "no score box"); Quadro(); }
		Assert.InRange(t - ganhou, 3f, 3.1f);
		Assert.Empty(Motor.Erros);
		return string.Join(" ", levas);
	}

	/// <summary>Level n won three times on one save. The first run (changed by ajuste) scores pontos, rated nota,
	/// and leaves by "next level": +3 crew points and "FaseNComp". The second scores 4000, beating it ("Alta"),
	/// and replays (+1). The third (ajuste again) keeps the best and quits to "Mundo 1" (+1).</summary>
	public static void F2Fase(int n, string levas, Action<dynamic> ajuste, int pontos, string nota)
	{
		var saidas = new[] { n < 25 ? ("proximaFase", "Fase " + (n + 1)) : ("jogarNovamente", "Fase 25"), ("jogarNovamente", "Fase " + n), ("sairDaFase", "Mundo 1") };
		string save = null;
		for (int vez = 1; vez <= 3; vez++)
		{
			MonoBehaviour fase = Fase(n);
			if (vez == 1) save = Motor.ArquivoPrefs; else Motor.ArquivoPrefs = save; // one save, read back from disk
			Assert.Equal(levas, F2Vencer(fase, vez == 2 ? null : ajuste));
			Assert.True(Desenhou("Pontuacao: " + (vez == 2 ? 4000 : pontos)));
			Assert.Equal(vez == 1 ? pontos : 4000, PlayerPrefs.GetInt("PontosFase" + n));
			Assert.Equal(vez == 1 ? nota : "Alta", PlayerPrefs.GetString("PontuacaoFase" + n));
			Assert.True(Desenhou(vez == 1 ? "Recompensa: +3 TP" : "Recompensa: +1 TP"));
			Assert.Equal(n < 25, Desenhou("proximaFase"));
			var (botao, destino) = saidas[vez - 1];
			Clicar(botao);
			Assert.True(Ate(() => fase == null, 1), "the level was not left");
			Assert.Equal(destino, Motor.FaseCarregada);
			Assert.Equal(vez + 2, PlayerPrefs.GetInt("Tripu"));
			Assert.Equal("Completa", PlayerPrefs.GetString("Fase" + n + "Comp"));
		}
	}
}
