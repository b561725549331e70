// Builders for the strategy screen, the in-level bar and placing ships by touch.
using System.Linq;
using UnityEngine;
using Xunit;

public static partial class Cena
{
	/// <summary>"CameraPrincipal" as a level holds it: InterfaceScript and TouchScript (with the power
	/// prefabs), InfoObjetos (menu ships 1-9 are the prefabs Nave1-Nave9, elites 10-13 are Nave11-Nave14)
	/// and ValoresJogador; with the level script Fase1 (and its planet) when asked. Set PlayerPrefs first.</summary>
	public static InterfaceScript Estrategia(bool comFase = true)
	{
		InterfaceScript i = Interface();
		GameObject camera = i.gameObject;
		i.infoObjetos = Script<InfoObjetos>(camera);
		foreach (int n in Enumerable.Range(1, 13))
			typeof(InfoObjetos).GetField("prefabNave" + n).SetValue(i.infoObjetos, Prefab("Nave" + (n < 10 ? n : n + 1), "Aeronave"));
		i.valoresJogador = Script<ValoresJogador>(camera);
		i.touchScript.power1 = Prefab("Poder1");
		i.touchScript.power2 = Prefab("Poder2");
		i.touchScript.power3 = Prefab("Poder3");
		if (comFase)
		{
			Fase1 fase = Script<Fase1>(camera);
			fase.interfaceScript = i;
			fase.valoresJogador = i.valoresJogador;
			fase.planeta1Script = Planeta(0, -4);
			fase.fades = camera.GetComponent<Fades>();
		}
		Motor.Quadro();
		return i;
	}

	/// <summary>The in-level bar shown (as Fase1 does once the level has begun), slot 1 holding ship 1 at 20 coins, as the strategy screen leaves it.</summary>
	public static InterfaceScript EstrategiaEmJogo()
	{
		InterfaceScript i = Estrategia(false);
		i.touchScript.prefab1 = i.infoObjetos.prefabNave1;
		i.preco1 = 20;
		i.interfaceBasica = true;
		Motor.Quadro();
		return i;
	}

	/// <summary>The strategy screen's bottom row (slots 1-3, then powers 1-3 once "Fase2Comp" is saved), by slot number.</summary>
	public static Desenho EstrategiaFileira(int n) =>
		Motor.Desenhos.Where(d => d.tipo == "textura" && d.rect.y == Screen.height - Screen.height / 6).OrderBy(d => d.rect.x).ElementAt(n - 1);

	/// <summary>The in-level bar (slots 1-3, then powers 1-3), by slot number.</summary>
	public static Desenho EstrategiaBarra(int n) =>
		Motor.Desenhos.Where(d => d.tipo == "textura" && d.rect.y == Screen.height / 2 + Screen.height / 2.5f).OrderBy(d => d.rect.x).ElementAt(n - 1);

	/// <summary>On the strategy screen: opens a slot, picks a grid ship by its drawn texture, "Escolher".</summary>
	public static void EstrategiaEscolher(int slot, string nave)
	{
		Clicar(EstrategiaFileira(slot));
		Clicar(nave);
		Clicar("Escolher");
		Motor.Quadro();
	}

	/// <summary>A finger lifted at that screen point, then frames enough for the bar's cooldown.</summary>
	public static void EstrategiaTocar(float x, float y)
	{
		Motor.Tocar(x, y, TouchPhase.Ended);
		Motor.Quadro();
		Motor.Rodar(0.2f);
	}
}
