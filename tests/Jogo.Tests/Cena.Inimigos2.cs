// Builders for enemies 09-15, their variants and shots: each enemy is its prefab (Cena.Combatente,
// named as the asset) instantiated by the level, so it carries Unity's "(Clone)" name.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class Cena
{
	/// <summary>The enemy's prefab: Combatente tagged "Inimigo" with blank effect prefabs for the named fields;
	/// <paramref name="ajuste"/> adds what this prefab holds beyond that.</summary>
	public static T PrefabInimigo2<T>(string nome, GameObject tiro = null, int tiros = 3, Action<T> ajuste = null, params string[] efeitos) where T : MonoBehaviour
	{
		T s = Efeitos(Combatente<T>("Inimigo", 0, 0, tiro, tiros), efeitos);
		s.name = nome;
		ajuste?.Invoke(s);
		Motor.Prefab(s.gameObject);
		return s;
	}

	/// <summary>The enemy as a level spawns it: its prefab instantiated at x, y.</summary>
	public static T Inimigo2<T>(string nome, float x, float y, GameObject tiro = null, int tiros = 3, Action<T> ajuste = null, params string[] efeitos) where T : MonoBehaviour
		=> Object.Instantiate(PrefabInimigo2(nome, tiro, tiros, ajuste, efeitos), new Vector3(x, y, 0), Quaternion.identity);

	/// <summary>A ship as its prefab holds it, its script off so it stays where the test puts it.</summary>
	public static Nave01IA NaveParada2(float x, float y, float raio = 0.3f)
	{
		Nave01IA nave = Combatente<Nave01IA>("Aeronave", x, y, Tiro<Tiro01>("Tiro1"), 3);
		nave.GetComponent<CircleCollider2D>().radius = raio;
		nave.enabled = false;
		return nave;
	}

	/// <summary>Tiro11's beam: its sprite and a long box, on the enemy-shot layer, inactive.</summary>
	public static Tiro11 Feixe2()
	{
		GameObject g = Objeto("Tiro11", "DanoExplosaoInimigo");
		g.SetActive(false);
		g.layer = CamadaTirosInimigos;
		Tiro11 s = g.AddComponent<Tiro11>();
		s.feixeSprite = g.AddComponent<SpriteRenderer>();
		s.colisor = g.AddComponent<BoxCollider2D>();
		s.colisor.size = new Vector2(3, 0.2f);
		return s;
	}
}
