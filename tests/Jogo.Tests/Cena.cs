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

	/// <summary>Clicks the centre of the last frame's button whose text (or texture name) is given, then runs a frame.</summary>
	public static void Clicar(string texto, int qual = 0)
	{
		Desenho d = Motor.Desenhos.Where(x => x.tipo == "botao" && x.texto == texto).ElementAtOrDefault(qual);
		Assert.True(d != null, $"no button \"{texto}\" among: " + string.Join(" | ", Motor.Desenhos));
		Motor.Clicar(d.rect.center.x, d.rect.center.y);
		Motor.Quadro();
	}

	public static bool Desenhou(string texto) => Motor.Desenhos.Any(d => d.texto == texto);
}
