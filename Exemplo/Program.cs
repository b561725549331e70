// The start: plays the host's part (Unity's player) for the first scene. It builds the splash
// scene as Unity would load it, runs frames until the game asks for the next level, and prints
// the level asked for and what the splash drew.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Motor.Reiniciar();
		Application.LoadLevel("Intro");
		Motor.Quadro();

		var camera = new GameObject("CameraPrincipal") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		Fades fades = camera.AddComponent<Fades>();
		fades.fadeTexture = new Texture("Fade");
		fades.tempoFade = 0.5f;
		Intro intro = camera.AddComponent<Intro>();
		intro.textura = new Texture("Logo");
		intro.fades = fades;
		camera.AddComponent<IniciarAds>();

		var desenhado = new List<string>();
		float tempo = 0;
		while (Motor.FaseCarregada == "Intro" && tempo < 30)
		{
			Motor.Quadro();
			tempo += 1 / 30f;
			foreach (Desenho d in Motor.Desenhos)
				if (!desenhado.Contains(d.ToString())) desenhado.Add(d.ToString());
		}

		Console.WriteLine($"After {tempo:F2} s the game asks for level \"{Motor.FaseCarregada}\".");
		Console.WriteLine("The splash drew:");
		foreach (string d in desenhado) Console.WriteLine("  " + d);
	}
}
