// Stand-in for the Unity engine: time, screen, saved preferences, levels, input and the
// immediate-mode GUI, held in memory and driven by Motor.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static int frameCount => (int)Motor.NumeroQuadro;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed and writable in this stub; in Unity these are read-only and follow the real
		/// window.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static float dpi;
	}

	/// <summary>Kept in memory; Save writes them to Motor.ArquivoPrefs, read back at first use.</summary>
	public static class PlayerPrefs
	{
		sealed class Dados
		{
			public Dictionary<string, int> Inteiros { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> Textos { get; set; } = new Dictionary<string, string>();
		}

		static Dados dados;

		static Dados Atuais
		{
			get
			{
				if (dados != null) return dados;
				string arquivo = Motor.ArquivoPrefs;
				dados = arquivo != null && File.Exists(arquivo)
					? JsonSerializer.Deserialize<Dados>(File.ReadAllText(arquivo)) : new Dados();
				return dados;
			}
		}

		internal static void Esquecer() { dados = null; }

		public static bool HasKey(string key) => Atuais.Inteiros.ContainsKey(key) || Atuais.Textos.ContainsKey(key);
		public static int GetInt(string key) => Atuais.Inteiros.TryGetValue(key, out int v) ? v : 0;
		public static string GetString(string key) => Atuais.Textos.TryGetValue(key, out string v) ? v : "";
		public static void SetInt(string key, int value) { Atuais.Textos.Remove(key); Atuais.Inteiros[key] = value; }
		public static void SetString(string key, string value) { Atuais.Inteiros.Remove(key); Atuais.Textos[key] = value; }

		public static void Save()
		{
			if (Motor.ArquivoPrefs != null) File.WriteAllText(Motor.ArquivoPrefs, JsonSerializer.Serialize(Atuais));
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>The level is loaded at the end of the frame: every scene object is destroyed.</summary>
		public static void LoadLevel(string name) { Motor.FaseCarregada = name; Motor.FasePendente = name; }
		public static void Quit() { Motor.Saiu = true; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Escape = 27 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static Touch? toque;
		internal static KeyCode? tecla;
		/// <summary>
		/// At most one touch in this stub; Unity reports every finger on the screen.
		/// </summary>
		public static int touchCount => toque.HasValue ? 1 : 0;
		public static Touch GetTouch(int index) => index == 0 && toque.HasValue ? toque.Value : throw new ArgumentException("Index out of bounds.");
		public static bool GetKeyDown(KeyCode key) => tecla == key;
	}

	/// <summary>A blank placeholder: missing art is just a named texture.</summary>
	public class Texture : Object
	{
		public Texture() { }
		public Texture(string name) { this.name = name; }
	}

	[Serializable]
	public class GUIStyle
	{
		public int fontSize;
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	/// <summary>What OnGUI drew: kind ("textura", "rotulo" or "botao"), rect, and texture name or text.</summary>
	public sealed class Desenho
	{
		public string tipo;
		public Rect rect;
		public string texto;
		public override string ToString() => $"{tipo} {rect} \"{texto}\"";
	}

	public static class GUI
	{
		public static int depth;
		/// <summary>
		/// Never applied to the recorded draws; Unity tints later GUI drawing with it.
		/// </summary>
		public static Color color = Color.white;

		static void Desenhar(string tipo, Rect rect, string texto) =>
			Motor.Desenhos.Add(new Desenho { tipo = tipo, rect = rect, texto = texto });

		public static void DrawTexture(Rect position, Texture image) => Desenhar("textura", position, image?.name);
		/// <summary>
		/// Scale mode, blending and aspect are ignored here, as are the styles below; Unity uses
		/// them when drawing.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
			DrawTexture(position, image);

		public static void Label(Rect position, string text) => Desenhar("rotulo", position, text);
		public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);

		/// <summary>True for the first button of the frame whose rect holds this frame's click.</summary>
		public static bool Button(Rect position, string text)
		{
			Desenhar("botao", position, text);
			if (Motor.clique is Vector2 c && position.Contains(c)) { Motor.clique = null; return true; }
			return false;
		}
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);
		public static bool Button(Rect position, Texture image) => Button(position, image?.name);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name);
	}
}
