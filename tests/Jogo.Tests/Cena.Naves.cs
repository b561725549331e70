// Builders for the player ships (Nave01IA .. Nave14IA), their targets and shots, as their prefabs hold them.
using System.Reflection;
using UnityEngine;

public static partial class Cena
{
	/// <summary>A player ship as its prefab holds it ("Aeronave", friend layer, HP and bar, barrels, pooled
	/// shots, effects), turned by <paramref name="angulo"/>. Nave08's barrier carries Barreira2; Nave11/12's special shot is a Tiro01 tagged "Tiro2".</summary>
	public static T Nave<T>(float x, float y, float angulo = 0, GameObject tiro = null, int tiros = 5) where T : MonoBehaviour
	{
		T s = Combatente<T>("Aeronave", x, y, tiro ?? NavesTiro(), tiros);
		if (s is Nave08IA n8)
		{
			GameObject b = Corpo(n8.barreira, 0.8f);
			b.tag = "Barreira2";
			b.layer = CamadaNaves;
			n8.barreiraScript = NavesBarreira<Barreira2>(b);
		}
		if (s is Nave10IA n10) n10.canoObj.transform.position = new Vector3(x + 0.1f, y); // its barrel at its nose: it still sees a target 0.5 away
		if (typeof(T).GetField("tiro2Obj") is FieldInfo t2) t2.SetValue(s, NavesTiro("Tiro2", "TiroEspecial"));
		s.transform.Rotate(0, 0, angulo);
		Efeitos(s, "destrocos", "partPreTiro");
		return s;
	}

	/// <summary>A player shot prefab (Tiro01) whose impact effect is tagged <paramref name="impacto"/>, so hits can be counted.</summary>
	public static GameObject NavesTiro(string tag = "Tiro1", string impacto = "Impacto")
	{
		GameObject t = Tiro<Tiro01>(tag);
		t.GetComponent<Tiro01>().part.tag = impacto;
		return t;
	}

	/// <summary>An enemy where no enemy script is needed: a tagged body on the foe layer.</summary>
	public static GameObject NavesAlvo(float x, float y, float raio = 0.6f, string tag = "Inimigo") => Alvo(tag, x, y, raio, CamadaInimigos);

	/// <summary>A tagged body placed over <paramref name="alvo"/>: the next frame reports it as a hit.</summary>
	public static GameObject NavesGolpe(string tag, Component alvo, string nome = null, float dy = 0)
	{
		GameObject g = Corpo(Objeto(nome ?? tag, tag, alvo.transform.position.x, alvo.transform.position.y + dy), 0.05f);
		g.layer = CamadaTirosInimigos;
		return g;
	}

	/// <summary>A barrier script with its sprite on the object.</summary>
	public static T NavesBarreira<T>(GameObject g) where T : MonoBehaviour
	{
		SpriteRenderer r = g.AddComponent<SpriteRenderer>();
		bool ativo = g.activeSelf;
		g.SetActive(false);
		T s = Script<T>(g);
		typeof(T).GetField("render").SetValue(s, r);
		g.SetActive(ativo);
		return s;
	}

	public static int NavesContar(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
}
