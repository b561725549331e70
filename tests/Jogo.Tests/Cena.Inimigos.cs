// Builders for enemies 01-08 (Inimigo01IA .. Inimigo08IAMini), their shields and the shots they
// fire, as their prefabs hold them.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Cena
{
	/// <summary>An enemy as its prefab holds it: Combatente tagged "Inimigo", plus the special shot and the
	/// children prefab its class has.</summary>
	public static T Lote1Inimigo<T>(float x, float y, GameObject tiro = null, int tiros = 5, GameObject tiro2 = null, GameObject filho = null) where T : MonoBehaviour
	{
		T s = Combatente<T>("Inimigo", x, y, tiro ?? Tiro<Tiro01>("Tiro1"), tiros);
		typeof(T).GetField("tiro2Obj")?.SetValue(s, tiro2 ?? Tiro<TiroEmArea2>("TiroEmArea"));
		typeof(T).GetField("filho")?.SetValue(s, filho ?? Prefab("filho", "Inimigo"));
		return s;
	}

	/// <summary>The small ship Inimigo07 releases ("Inimigo7Mini", the name the shots pass through),
	/// with its ProtecaoInimigo7 shield child, as an asset.</summary>
	public static GameObject Lote1Mini7()
	{
		Inimigo07IAMini mini = Lote1Inimigo<Inimigo07IAMini>(0, 0);
		mini.name = "Inimigo7Mini";
		mini.protecaoScript = Lote1Protecao<ProtecaoInimigo7>(mini.gameObject, "BarreiraInimiga2");
		mini.protecaoScript.@base = mini;
		return Motor.Prefab(mini.gameObject);
	}

	/// <summary>A shield or wall: a body with its tag on the enemy layer, as a child of its base when given.</summary>
	public static T Lote1Protecao<T>(GameObject dono, string tag, float x = 0, float y = 0, float raio = 0.35f) where T : MonoBehaviour
	{
		GameObject g = Corpo(Objeto(typeof(T).Name, tag, x, y), raio);
		g.layer = CamadaInimigos;
		if (dono != null) { g.transform.position = dono.transform.position; g.transform.SetParent(dono.transform); }
		return Efeitos(Script<T>(g));
	}

	/// <summary>A ship (Nave01IA without shots) that has started and is then parked: a still target.</summary>
	public static Nave01IA Lote1Nave(float x, float y, float raio = 0.3f)
	{
		Nave01IA nave = Combatente<Nave01IA>("Aeronave", x, y, Tiro<Tiro01>("Tiro1"), 0);
		nave.GetComponent<CircleCollider2D>().radius = raio;
		Motor.Quadro();
		nave.enabled = false;
		return nave;
	}

	/// <summary>A hit: an object with the tag touches the target for one frame.</summary>
	public static void Lote1Golpe(Component alvo, string tag)
	{
		GameObject g = Corpo(Objeto("golpe", tag, alvo.transform.position.x, alvo.transform.position.y), 0.05f);
		Motor.Quadro();
		g.SetActive(false);
		Object.Destroy(g);
		Motor.Quadro();
	}

	/// <summary>The pool's shots in flight.</summary>
	public static int Lote1EmVoo(GameObject[] lista) => lista.Count(t => t.activeSelf);
}
