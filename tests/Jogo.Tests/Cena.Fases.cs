// Level scenes (Fase1 ... Fase25) as Unity's scenes hold them, and the player's steps through a level.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public static partial class Cena
{
	/// <summary>The level's number N read from its controller's class name (FaseN).</summary>
	public static int FaseNumero(MonoBehaviour fase) => int.Parse(fase.GetType().Name.Substring(4));

	/// <summary>Levels with two planets (planeta1Script and planeta2Script, protecao1Script and protecao2Script).</summary>
	public static readonly int[] FasesDoisPlanetas = { 18, 19, 21, 22, 23, 24 };

	/// <summary>Builds level N's scene as loaded by "Fase N": "CameraPrincipal" with the controller FaseN,
	/// InterfaceScript, TouchScript, InfoObjetos, ValoresJogador, Fades and IniciarAds; the planet(s)
	/// "Planeta1" (and "Planeta2") tagged "Planeta", the shield(s) "Protecao"; and the enemy prefabs the
	/// controller spawns (its GameObject fields inimigo1..3 and boss): <paramref name="inimigo"/> gives
	/// the prefab for a field name, or null for a plain asset tagged "Inimigo" named after the field.
	/// Runs no frame.</summary>
	public static MonoBehaviour Fase(int n, Func<string, GameObject> inimigo = null)
	{
		Type tipo = typeof(InterfaceScript).Assembly.GetType("Fase" + n);
		Nova("Fase " + n);
		GameObject camera = CameraPrincipal();
		InterfaceScript tela = Script<InterfaceScript>(camera);
		tela.testando = true;
		tela.touchScript = Script<TouchScript>(camera);
		tela.touchScript.interfaceScript = tela;
		tela.infoObjetos = Script<InfoObjetos>(camera);
		tela.valoresJogador = Script<ValoresJogador>(camera);
		Script<IniciarAds>(camera);
		MonoBehaviour fase = (MonoBehaviour)typeof(Cena).GetMethod(nameof(Script)).MakeGenericMethod(tipo).Invoke(null, new object[] { camera });

		bool dois = FasesDoisPlanetas.Contains(n);
		var campos = new Dictionary<string, object>
		{
			["interfaceScript"] = tela,
			["valoresJogador"] = tela.valoresJogador,
			["fades"] = camera.GetComponent<Fades>(),
		};
		for (int p = 1; p <= (dois ? 2 : 1); p++)
		{
			float x = dois ? (p == 1 ? -2.5f : 2.5f) : 0;
			Planeta1 planeta = Planeta(x, -4, 1f);
			planeta.gameObject.name = "Planeta" + p;
			GameObject escudo = Corpo(Objeto("Protecao", "Untagged", x, -4), 1.5f);
			Protecao protecao = Efeitos(escudo.AddComponent<Protecao>());
			campos["planeta" + p + "Script"] = planeta;
			campos[dois ? "protecao" + p + "Script" : "protecaoScript"] = protecao;
		}
		foreach (FieldInfo f in tipo.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (campos.TryGetValue(f.Name, out object valor) && f.FieldType.IsInstanceOfType(valor)) f.SetValue(fase, valor);
			else if (f.FieldType == typeof(GameObject) && (f.Name.StartsWith("inimigo") && f.Name != "inimigoPresente" || f.Name == "boss"))
				f.SetValue(fase, inimigo?.Invoke(f.Name) ?? Prefab(f.Name, "Inimigo"));
		}
		return fase;
	}

	public static T Fase<T>(Func<string, GameObject> inimigo = null) where T : MonoBehaviour => (T)Fase(int.Parse(typeof(T).Name.Substring(4)), inimigo);

	/// <summary>A public field of a level controller (the 25 classes share names, not a base class).</summary>
	public static V FaseCampo<V>(MonoBehaviour fase, string campo) => (V)fase.GetType().GetField(campo).GetValue(fase);

	public static void FaseCampo(MonoBehaviour fase, string campo, object valor) => fase.GetType().GetField(campo).SetValue(fase, valor);

	/// <summary>Runs the first frame, clicks "Iniciar!" on the strategy screen, then runs frames through
	/// the intro messages until the level has begun (comecou). Returns the seconds that took.</summary>
	public static float FaseIniciar(MonoBehaviour fase, float maximo = 60)
	{
		Motor.Quadro();
		Clicar("Iniciar!");
		float t = 0;
		while (!FaseCampo<bool>(fase, "comecou") && t < maximo) { Motor.Quadro(); t += 1 / 30f; }
		Assert.True(FaseCampo<bool>(fase, "comecou"), "the level did not begin within " + maximo + " s");
		return t;
	}

	/// <summary>Names of the scene's objects tagged "Inimigo", prefab names without "(Clone)", sorted.</summary>
	public static List<string> FaseInimigos() =>
		GameObject.FindGameObjectsWithTag("Inimigo").Select(g => g.name.Replace("(Clone)", "")).OrderBy(s => s).ToList();

	/// <summary>Destroys every "Inimigo" on the field (as if the player shot them all) and runs frames
	/// until the next wave appears, the level is won or <paramref name="maximo"/> seconds pass.
	/// Returns the seconds from the field being clear to the new wave (or to the win).</summary>
	public static float FaseLimparLeva(MonoBehaviour fase, float maximo = 15)
	{
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("Inimigo")) UnityEngine.Object.Destroy(g);
		Motor.Quadro();
		float t = 0;
		while (GameObject.FindWithTag("Inimigo") == null && !FaseCampo<bool>(fase, "ganhou") && t < maximo) { Motor.Quadro(); t += 1 / 30f; }
		return t;
	}

	/// <summary>From a begun level: the enemies of each wave (FaseInimigos of the wave as it appears) until
	/// the level is won, with the quiet seconds before each later wave and before the win.</summary>
	public static (List<List<string>> levas, List<float> esperas) FaseLevas(MonoBehaviour fase, int maxLevas = 40)
	{
		var levas = new List<List<string>>();
		var esperas = new List<float>();
		Motor.Quadro();
		while (!FaseCampo<bool>(fase, "ganhou") && levas.Count < maxLevas)
		{
			Assert.True(GameObject.FindWithTag("Inimigo") != null, "no wave on the field after " + levas.Count + " waves");
			levas.Add(FaseInimigos());
			esperas.Add(FaseLimparLeva(fase));
		}
		return (levas, esperas);
	}

	/// <summary>Runs frames until the level's scene is unloaded (a level was loaded) and returns the level
	/// asked for, or null if none was within the seconds.</summary>
	public static string FaseSaida(float maximo = 2) =>
		Ate(() => GameObject.Find("CameraPrincipal") == null, maximo) ? Motor.FaseCarregada : null;

	/// <summary>From a begun level: clears every wave until the win, then runs until the score box shows.</summary>
	public static void FaseVencer(MonoBehaviour fase)
	{
		FaseLevas(fase);
		Assert.True(Ate(() => FaseCampo<bool>(fase, "mostrarPontos"), 4), "no score box after the win");
		Motor.Quadro();
	}

	/// <summary>Like FaseIniciar, but returns the intro's message images ("msg1" ...) in the order first drawn.</summary>
	public static string FaseIntro(MonoBehaviour fase, float maximo = 60)
	{
		Motor.Quadro();
		Clicar("Iniciar!");
		var vistas = new List<string>();
		for (float t = 0; !FaseCampo<bool>(fase, "comecou") && t < maximo; t += 1 / 30f)
		{
			Motor.Quadro();
			vistas.AddRange(Motor.Desenhos.Where(d => d.tipo == "textura" && d.texto.StartsWith("msg") && !vistas.Contains(d.texto)).Select(d => d.texto));
		}
		Assert.True(FaseCampo<bool>(fase, "comecou"), "the level did not begin within " + maximo + " s");
		return string.Join(" ", vistas);
	}
}
