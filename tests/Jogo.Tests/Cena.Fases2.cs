// Drives levels 13 to 25 as a player would: "Iniciar!", each wave cleared half a second after it
// comes, then the score box and its buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public static partial class Cena
{
	/// <summary>PROVISIONAL: level n's scene (camera with its scripts, planet(s), shield(s), tagged enemy prefabs).</summary>
	public static MonoBehaviour F2Montar(int n)
	{
		InterfaceScript i = Interface();
		GameObject cam = i.gameObject;
		i.infoObjetos = Script<InfoObjetos>(cam);
		i.valoresJogador = Script<ValoresJogador>(cam);
		cam.AddComponent<IniciarAds>();
		Type tipo = typeof(Fase1).Assembly.GetType("Fase" + n);
		var fase = (MonoBehaviour)typeof(Cena).GetMethod("Script").MakeGenericMethod(tipo).Invoke(null, new object[] { cam });
		void Campo(string nome, object valor) => tipo.GetField(nome)?.SetValue(fase, valor);
		Campo("interfaceScript", i);
		Campo("valoresJogador", i.valoresJogador);
		Campo("fades", cam.GetComponent<Fades>());
		bool dois = tipo.GetField("planeta2Script") != null;
		Campo("planeta1Script", Planeta(dois ? -2 : 0, 0));
		if (dois) Campo("planeta2Script", Planeta(2, 0));
		GameObject protecao(float x) { GameObject g = Corpo(Objeto("Protecao", "Protecao", x, 0), 1.3f); return Efeitos(g.AddComponent<Protecao>()).gameObject; }
		Campo("protecaoScript", protecao(0).GetComponent<Protecao>());
		if (dois) { Campo("protecao1Script", protecao(-2).GetComponent<Protecao>()); Campo("protecao2Script", protecao(2).GetComponent<Protecao>()); }
		foreach (string p in new[] { "inimigo1", "inimigo2", "inimigo3", "boss" }) Campo(p, Prefab(p, "Inimigo"));
		return fase;
	}

	/// <summary>Plays the level from "Iniciar!" to its score box, clearing each wave half a second after it comes: checks the intro, that wave 1 comes as play starts,
	/// each later wave and the win 3 s after the field is clear, and the score 3 s after the win. Returns the waves
	/// seen: "a2b1" = two inimigo1 and one inimigo2 (c = inimigo3, B = boss), waves apart by spaces.</summary>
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

	/// <summary>Clicks the score box's button under the texture named and runs until a level is asked for.</summary>
	public static string F2Botao(string textura)
	{
		Desenho d = Motor.Desenhos.LastOrDefault(x => x.tipo == "textura" && x.texto == textura);
		Assert.True(d != null, "no " + textura);
		Motor.Clicar(d.rect.center.x, d.rect.center.y);
		for (int i = 0; i < 60 && Motor.FaseCarregada == null; i++) Motor.Quadro();
		return Motor.FaseCarregada;
	}

	/// <summary>Level n won three times on one save. The first run (changed by ajuste) scores pontos, rated nota,
	/// and leaves by "next level": +3 crew points and "FaseNComp". The second scores 4000, beating it ("Alta"),
	/// and replays (+1). The third (ajuste again) keeps the best and quits to "Mundo 1" (+1).</summary>
	public static void F2Fase(int n, string levas, Action<dynamic> ajuste, int pontos, string nota)
	{
		Nova("Fase " + n);
		for (int vez = 1; vez <= 3; vez++)
		{
			Motor.Reiniciar(); // the same save file, read back from disk
			MonoBehaviour fase = F2Montar(n);
			Assert.Equal(levas, F2Vencer(fase, vez == 2 ? null : ajuste));
			Assert.True(Desenhou("Pontuacao: " + (vez == 2 ? 4000 : pontos)));
			Assert.Equal(vez == 1 ? pontos : 4000, PlayerPrefs.GetInt("PontosFase" + n));
			Assert.Equal(vez == 1 ? nota : "Alta", PlayerPrefs.GetString("PontuacaoFase" + n));
			Assert.Equal(vez == 1 ? "Recompensa: +3 TP" : "Recompensa: +1 TP", Motor.Desenhos.Last(d => d.texto.StartsWith("Recompensa")).texto);
			string proxima = n == 25 ? null : "Fase " + (n + 1);
			if (n == 25) Assert.False(Desenhou("proximaFase"));
			string pedida = F2Botao(vez == 1 && n < 25 ? "proximaFase" : vez < 3 ? "jogarNovamente" : "sairDaFase");
			Assert.Equal(vez == 1 && n < 25 ? proxima : vez < 3 ? "Fase " + n : "Mundo 1", pedida);
			Assert.Equal(vez + 2, PlayerPrefs.GetInt("Tripu"));
			Assert.Equal("Completa", PlayerPrefs.GetString("Fase" + n + "Comp"));
		}
	}
}
