// The tests' one shared helper: builds in code the scene objects a job needs, as Unity's scene
// and prefabs would hold them, and drives the engine stand-in (Motor) like a player would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static partial class Cena
{
	/// <summary>A fresh engine: empty scene, fresh PlayerPrefs file, and the level's name loaded.</summary>
	public static void Nova(string fase = "Teste")
	{
		Motor.ArquivoPrefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
		Motor.Reiniciar();
		Application.LoadLevel(fase);
		Motor.Quadro();
	}

	public static GameObject Objeto(string nome, string tag = "Untagged", float x = 0, float y = 0)
	{
		var g = new GameObject(nome) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>"CameraPrincipal", tagged "MainCamera", with a Camera, an AudioSource and Fades.</summary>
	/// <summary>Friend and foe shots share tags: each side's shots pass through its own side.</summary>
	public static void Camadas()
	{
		Physics2D.IgnoreLayerCollision(CamadaTiros, CamadaNaves);
		Physics2D.IgnoreLayerCollision(CamadaTirosInimigos, CamadaInimigos);
	}

	public static GameObject CameraPrincipal()
	{
		GameObject g = Objeto("CameraPrincipal", "MainCamera");
		g.transform.position = new Vector3(0, 0, -10);
		g.AddComponent<Camera>();
		g.AddComponent<AudioSource>();
		Fades fades = Script<Fades>(g);
		fades.tempoFade = 0.5f;
		return g;
	}

	/// <summary>Adds a script and fills what its Inspector would hold: placeholder textures, styles, the
	/// object's AudioSource, and components of the scene that its fields name by type.</summary>
	public static T Script<T>(GameObject g) where T : MonoBehaviour
	{
		T s = g.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(s) != null) continue;
			if (f.FieldType == typeof(Texture)) f.SetValue(s, new Texture(f.Name));
			else if (f.FieldType == typeof(Texture[])) f.SetValue(s, Enumerable.Range(0, 10).Select(i => new Texture(f.Name + i)).ToArray());
			else if (f.FieldType == typeof(GUIStyle)) f.SetValue(s, new GUIStyle());
			else if (f.FieldType == typeof(AudioSource)) f.SetValue(s, g.GetComponent<AudioSource>());
		}
		return s;
	}

	/// <summary>Clicks the centre of the last frame's drawing (button, texture or label) with that text or
	/// texture name, then runs a frame: the screens lay an empty-text button over their art.</summary>
	public static void Clicar(string texto, int qual = 0)
	{
		Desenho d = Motor.Desenhos.Where(x => x.texto == texto).ElementAtOrDefault(qual);
		Assert.True(d != null, $"nothing drawn as \"{texto}\" among: " + string.Join(" | ", Motor.Desenhos));
		Clicar(d);
	}

	/// <summary>Clicks the centre of a drawn rect, then runs a frame.</summary>
	public static void Clicar(Desenho d)
	{
		Motor.Clicar(d.rect.center.x, d.rect.center.y);
		Motor.Quadro();
	}

	/// <summary>Runs frames until the condition holds or the seconds pass; true if it held.</summary>
	public static bool Ate(Func<bool> condicao, float segundos = 15)
	{
		for (float t = 0; t < segundos && !condicao(); t += 1 / 30f) Motor.Quadro();
		return condicao();
	}

	/// <summary>Active scene objects of that name with one of the tags ("Untagged" when none is given).</summary>
	public static GameObject[] Nomeados(string nome, params string[] tags) =>
		(tags.Length == 0 ? new[] { "Untagged" } : tags).SelectMany(GameObject.FindGameObjectsWithTag).Where(g => g.name == nome).ToArray();

	public static bool Desenhou(string texto) => Motor.Desenhos.Any(d => d.texto == texto);

	/// <summary>Layers as the project's settings hold them: shots on 2 ("Ignore Raycast", unseen by rays).</summary>
	public const int CamadaTiros = 2, CamadaNaves = 8, CamadaInimigos = 9, CamadaTirosInimigos = 10;

	/// <summary>A blank asset (a prefab with no behaviour), e.g. an effect or a bar.</summary>
	public static GameObject Prefab(string nome, string tag = "Untagged") => Motor.Prefab(Objeto(nome, tag));

	/// <summary>A circle collider on the object (its body).</summary>
	public static GameObject Corpo(GameObject g, float raio = 0.3f)
	{
		g.AddComponent<CircleCollider2D>().radius = raio;
		return g;
	}

	/// <summary>Any tagged body (an obstacle, a barrier, another side's shot) at x, y.</summary>
	public static GameObject Alvo(string tag, float x, float y, float raio = 0.3f, int camada = 0)
	{
		GameObject g = Corpo(Objeto(tag, tag, x, y), raio);
		g.layer = camada;
		return g;
	}

	/// <summary>A shot prefab: its script, a small body, its tag, on a shot layer, with its hit effect.</summary>
	public static GameObject Tiro<T>(string tag, int camada = CamadaTiros, string nome = null) where T : MonoBehaviour
	{
		GameObject g = Corpo(Objeto(nome ?? typeof(T).Name, tag), 0.05f);
		g.layer = camada;
		T s = Script<T>(g);
		Efeitos(s);
		g.SetActive(false);
		return Motor.Prefab(g);
	}

	static readonly string[] efeitos = { "part", "part2", "ouro", "explosao", "dano", "confusoObjBase", "impedidoObjBase", "barraVidaObj", "barraObj" };
	static readonly string[] icones = { "confusoObjBase", "impedidoObjBase" };

	/// <summary>Fills the script's null effect fields (and any named) with blank prefabs named after them;
	/// the status icons (confusion, silence) are saved inactive and hide themselves 3 s after they are shown.</summary>
	public static T Efeitos<T>(T s, params string[] outros) where T : MonoBehaviour
	{
		foreach (string nome in efeitos.Concat(outros))
		{
			FieldInfo f = s.GetType().GetField(nome);
			if (f == null || f.FieldType != typeof(GameObject) || f.GetValue(s) != null) continue;
			GameObject g = Objeto(nome);
			if (icones.Contains(nome))
			{
				Script<ParticulaDelete>(g).segundos = 3;
				g.SetActive(false);
			}
			f.SetValue(s, Motor.Prefab(g));
		}
		return s;
	}

	/// <summary>A ship or enemy as its prefab holds it: tagged body, barrel child "canoObj" 0.4 in front (and the
	/// extra barrels its class has, 0.2 apart), HP with the bar, an inactive barrier child, pooled shots, bars and effects.</summary>
	public static T Combatente<T>(string tag, float x, float y, GameObject tiro = null, int tiros = 5, int camada = -1) where T : MonoBehaviour
	{
		GameObject g = Corpo(Objeto(typeof(T).Name, tag, x, y));
		g.layer = camada >= 0 ? camada : tag == "Aeronave" ? CamadaNaves : CamadaInimigos;
		g.AddComponent<HP>();
		GameObject cano = Objeto("canoObj", "Untagged", x + 0.4f, y);
		cano.transform.SetParent(g.transform);
		T s = Script<T>(g);
		void Campo(string nome, object valor) { FieldInfo f = typeof(T).GetField(nome); if (f != null && f.GetValue(s) == null) f.SetValue(s, valor); }
		Campo("canoObj", cano);
		Campo("cano", cano.transform);
		bool tresCanos = typeof(T).GetField("cano3Obj") != null;
		foreach (var (obj, transf, dy) in new[] { ("cano1Obj", "cano1", 0.2f), ("canoCObj", "canoCentro", 0), ("cano2Obj", "cano2", tresCanos ? 0 : -0.2f), ("cano3Obj", "cano3", -0.2f) })
			if (typeof(T).GetField(obj) != null)
			{
				GameObject c = Objeto(obj, "Untagged", x + 0.4f, y + dy);
				c.transform.SetParent(g.transform);
				Campo(obj, c);
				Campo(transf, c.transform);
			}
		Campo("vidaScript", g.GetComponent<HP>());
		Campo("tiro", tiro);
		Campo("listaTiros", new GameObject[tiros]);
		if (typeof(T).GetField("barreira")?.FieldType == typeof(GameObject))
		{
			GameObject barreira = Objeto("barreira", "Untagged", x, y);
			barreira.transform.SetParent(g.transform);
			barreira.SetActive(false);
			Campo("barreira", barreira);
		}
		return Efeitos(s);
	}

	/// <summary>The planet ("Planeta", Planeta1) with its body and explosion.</summary>
	public static Planeta1 Planeta(float x = 0, float y = 0, float raio = 1f)
	{
		GameObject g = Corpo(Objeto("Planeta", "Planeta", x, y), raio);
		return Efeitos(g.AddComponent<Planeta1>());
	}

	/// <summary>"CameraPrincipal" with the in-level InterfaceScript (what enemies pay into) and its TouchScript.</summary>
	public static InterfaceScript Interface()
	{
		GameObject camera = CameraPrincipal();
		InterfaceScript i = Script<InterfaceScript>(camera);
		i.testando = true;
		i.touchScript = Script<TouchScript>(camera);
		i.touchScript.interfaceScript = i;
		return i;
	}
}
