// Builders for the five bosses: each is built as its prefab holds it (body, script, bars and effects,
// parts as children whose references point inside the hierarchy), made an asset and instantiated as
// the level does, so the clone's references point to the clone's own parts.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Cena
{
	/// <summary>A boss's body, still to be made a prefab: tagged body on the enemy layer, its script with
	/// bars and effects, and `alvo` at the planet.</summary>
	public static T BossCorpo<T>(GameObject alvo, float raio = 1f, string tag = "Boss") where T : MonoBehaviour
	{
		GameObject g = Corpo(Objeto(typeof(T).Name, tag), raio);
		g.layer = CamadaInimigos;
		T s = Script<T>(g);
		typeof(T).GetField("alvo").SetValue(s, alvo);
		return BossEfeitos(s, "part", "miniPart", "barraVidaObj", "barraObj", "barraEnergObj", "barraObj2", "carregar", "poder", "poderDano");
	}

	/// <summary>A part of the boss: a child at (dx, dy) from it, with its barrel and shots.</summary>
	public static T BossParte<T>(Component boss, float dx, float dy, GameObject tiro = null, GameObject especial = null, float raio = 0) where T : MonoBehaviour
	{
		Vector3 p = boss.transform.position + new Vector3(dx, dy, 0);
		GameObject g = Objeto(typeof(T).Name, raio > 0 ? "Inimigo" : "Untagged", p.x, p.y);
		if (raio > 0) Corpo(g, raio);
		g.layer = CamadaInimigos;
		g.transform.SetParent(boss.transform);
		return BossTorre(Script<T>(g), tiro, especial);
	}

	/// <summary>A roaming part that is its own prefab (Boss04's head): body, barrel and shots.</summary>
	public static T BossAvulso<T>(GameObject tiro) where T : MonoBehaviour
	{
		GameObject g = Corpo(Objeto(typeof(T).Name), 0.3f);
		g.layer = CamadaInimigos;
		T s = BossTorre(Script<T>(g), tiro, null);
		Motor.Prefab(g);
		return s;
	}

	/// <summary>Barrel child "canoObj" 0.4 in front, the pool of shots and the special shot, effects.</summary>
	static T BossTorre<T>(T s, GameObject tiro, GameObject especial) where T : MonoBehaviour
	{
		Vector3 p = s.transform.position;
		GameObject cano = Objeto("canoObj", "Untagged", p.x + 0.4f, p.y);
		cano.transform.SetParent(s.transform);
		void Campo(string nome, object valor) { FieldInfo f = typeof(T).GetField(nome); if (f != null && f.GetValue(s) == null) f.SetValue(s, valor); }
		Campo("canoObj", cano);
		Campo("cano", typeof(T).GetField("cano")?.FieldType == typeof(GameObject) ? cano : cano.transform);
		Campo("tiro", tiro);
		Campo("listaTiros", new GameObject[5]);
		Campo(new[] { "tiro2Obj", "tiroObj", "tiro2" }.First(n => typeof(T).GetField(n) != null || n == "tiro2"), especial);
		return BossEfeitos(s, "part", "filho");
	}

	/// <summary>Fills the named effect fields with blank prefabs named "Script.field", so each is told apart.</summary>
	static T BossEfeitos<T>(T s, params string[] nomes) where T : MonoBehaviour
	{
		foreach (string nome in nomes)
		{
			FieldInfo f = typeof(T).GetField(nome);
			if (f != null && f.FieldType == typeof(GameObject) && f.GetValue(s) == null) f.SetValue(s, Prefab(typeof(T).Name + "." + nome));
		}
		return s;
	}

	/// <summary>Makes the built boss an asset and instantiates it as the level does (at x, y, turned rot°).</summary>
	public static T BossNaCena<T>(T corpo, float y = 5.3f, float rot = 0, float x = 0) where T : MonoBehaviour
	{
		Motor.Prefab(corpo.gameObject);
		return Object.Instantiate(corpo, new Vector3(x, y, 0), Quaternion.Euler(0, 0, rot));
	}

	/// <summary>Boss03 over a new planet, its three tentacles placed as its prefab holds them, instantiated at height y;
	/// returns the boss and its tentacles in the scene.</summary>
	public static (Boss03IA boss, TentaculosBoss3IA[] tentaculos) Boss03(float y)
	{
		Boss03IA corpo = BossCorpo<Boss03IA>(Planeta().gameObject, 0.8f);
		TentaculosBoss3IA[] t = new[] { -1.3f, 0, 1.3f }.Select(x => BossParte<TentaculosBoss3IA>(corpo, x, x == 0 ? -1.3f : -0.4f, raio: 0.3f)).ToArray();
		(corpo.tentac1, corpo.tentac2, corpo.tentac3) = (t[0].gameObject, t[1].gameObject, t[2].gameObject);
		(corpo.tentac1Script, corpo.tentac2Script, corpo.tentac3Script) = (t[0], t[1], t[2]);
		Boss03IA boss = BossNaCena(corpo, y);
		return (boss, new[] { boss.tentac1Script, boss.tentac2Script, boss.tentac3Script });
	}

	/// <summary>A friend's shots (bodies on the friend shot layer) with these tags reach the point at once;
	/// one frame runs, then they are gone.</summary>
	public static void BossAtingir(Vector3 onde, params string[] tags)
	{
		GameObject[] tiros = tags.Select(t => Corpo(Objeto("tiro", t, onde.x, onde.y), 0.05f)).ToArray();
		foreach (GameObject t in tiros) t.layer = CamadaTiros;
		Motor.Quadro();
		foreach (GameObject t in tiros) Object.Destroy(t);
	}

	/// <summary>Every damage tag once: the bosses' tables differ only in Tiro4 (2) and TiroElite1 (100).</summary>
	public static readonly string[] BossDanos = { "Tiro1", "Tiro2", "Tiro4", "Tiro7", "Tiro9", "TiroEmArea", "DanoExplosaoNave10", "Tiro8", "Tiro10" };

}
