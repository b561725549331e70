// Stand-in for the Unity engine: plain 2D physics (circles and oriented boxes, triggers on
// first overlap, rays) and the orthographic camera's screen ray.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		internal static long contador;
		internal readonly long id = ++contador;

		internal Vector2 Centro => transform.position;
		internal Vector2 EixoX { get { Vector3 r = transform.right; return new Vector2(r.x, r.y).normalized; } }
		internal Vector2 EixoY { get { Vector3 u = transform.up; return new Vector2(u.x, u.y).normalized; } }
		internal virtual float Raio => 0;
		internal virtual Vector2 MeiaCaixa => new Vector2(0, 0);
		internal virtual bool Circulo => false;
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override bool Circulo => true;
		internal override float Raio { get { Vector3 e = transform.EscalaMundo; return radius * Math.Max(Math.Abs(e.x), Math.Abs(e.y)); } }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 MeiaCaixa { get { Vector3 e = transform.EscalaMundo; return new Vector2(Math.Abs(size.x * e.x) / 2, Math.Abs(size.y * e.y) / 2); } }
	}

	/// <summary>Treated as the box of its size.</summary>
	public class PolygonCollider2D : BoxCollider2D { }

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
		public float distance;
	}

	public static class Physics2D
	{
		static readonly HashSet<(int, int)> camadasIgnoradas = new HashSet<(int, int)>();
		static HashSet<(long, long)> anteriores = new HashSet<(long, long)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			var par = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
			if (ignore) camadasIgnoradas.Add(par); else camadasIgnoradas.Remove(par);
		}

		internal static void Reiniciar() { camadasIgnoradas.Clear(); anteriores.Clear(); }

		static List<Collider2D> Ativos() =>
			Motor.Ativos().SelectMany(g => g.componentes.OfType<Collider2D>()).Where(c => c.enabled).ToList();

		/// <summary>Step 3 of a frame: OnTriggerEnter2D for every pair that overlaps now and did not at the last step.</summary>
		internal static void Passo()
		{
			List<Collider2D> cs = Ativos();
			var agora = new HashSet<(long, long)>();
			var novos = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					Collider2D a = cs[i], b = cs[j];
					if (a.gameObject == b.gameObject) continue;
					if (camadasIgnoradas.Contains((Math.Min(a.gameObject.layer, b.gameObject.layer), Math.Max(a.gameObject.layer, b.gameObject.layer)))) continue;
					// Any two overlapping colliders get OnTriggerEnter2D here, with no trigger
					// flag or Rigidbody2D needed; Unity sends it only when one of the colliders is
					// a trigger and a Rigidbody2D is involved.
					if (!Sobrepoe(a, b)) continue;
					var chave = (Math.Min(a.id, b.id), Math.Max(a.id, b.id));
					agora.Add(chave);
					if (!anteriores.Contains(chave)) novos.Add((a, b));
				}
			anteriores = agora;
			foreach (var (a, b) in novos)
			{
				if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
				Motor.Mensagens(a.gameObject, "OnTriggerEnter2D", b);
				Motor.Mensagens(b.gameObject, "OnTriggerEnter2D", a);
			}
		}

		static float Dot(Vector2 a, Vector2 b) => a.x * b.x + a.y * b.y;

		static Vector2 Local(Collider2D c, Vector2 p) { Vector2 d = p - c.Centro; return new Vector2(Dot(d, c.EixoX), Dot(d, c.EixoY)); }

		static bool Contem(Collider2D c, Vector2 p)
		{
			if (c.Circulo) return Vector2.Distance(p, c.Centro) < c.Raio;
			Vector2 l = Local(c, p), m = c.MeiaCaixa;
			return Math.Abs(l.x) < m.x && Math.Abs(l.y) < m.y;
		}

		internal static bool Sobrepoe(Collider2D a, Collider2D b)
		{
			if (a.Circulo && b.Circulo) return Vector2.Distance(a.Centro, b.Centro) < a.Raio + b.Raio;
			if (a.Circulo || b.Circulo)
			{
				Collider2D circulo = a.Circulo ? a : b, caixa = a.Circulo ? b : a;
				Vector2 l = Local(caixa, circulo.Centro), m = caixa.MeiaCaixa;
				var perto = new Vector2(Math.Clamp(l.x, -m.x, m.x), Math.Clamp(l.y, -m.y, m.y));
				return (l - perto).magnitude < circulo.Raio;
			}
			foreach (Vector2 eixo in new[] { a.EixoX, a.EixoY, b.EixoX, b.EixoY })
			{
				float ra = Projecao(a, eixo), rb = Projecao(b, eixo);
				if (Math.Abs(Dot(b.Centro - a.Centro, eixo)) >= ra + rb) return false;
			}
			return true;
		}

		static float Projecao(Collider2D c, Vector2 eixo) =>
			c.MeiaCaixa.x * Math.Abs(Dot(c.EixoX, eixo)) + c.MeiaCaixa.y * Math.Abs(Dot(c.EixoY, eixo));

		/// <summary>The nearest enabled collider crossed; one holding the origin, and layer 2, are skipped.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			Vector2 d = direction.normalized;
			var melhor = new RaycastHit2D();
			float menor = float.MaxValue;
			foreach (Collider2D c in Ativos())
			{
				// Skipping a collider that holds the origin differs from Unity's default, where
				// Queries Start In Colliders is on and such a collider is reported with distance
				// 0.
				if (c.gameObject.layer == 2 || Contem(c, origin)) continue;
				float? t = Entrada(c, origin, d);
				if (t is float v && v <= distance && v < menor)
				{
					menor = v;
					melhor = new RaycastHit2D { collider = c, point = origin + d * v, distance = v };
				}
			}
			return melhor;
		}

		static float? Entrada(Collider2D c, Vector2 o, Vector2 d)
		{
			if (c.Circulo)
			{
				Vector2 f = o - c.Centro;
				float b = Dot(f, d), q = Dot(f, f) - c.Raio * c.Raio, disc = b * b - q;
				if (disc < 0) return null;
				float t = -b - (float)Math.Sqrt(disc);
				return t >= 0 ? t : null;
			}
			Vector2 lo = Local(c, o), ld = new Vector2(Dot(d, c.EixoX), Dot(d, c.EixoY)), m = c.MeiaCaixa;
			float tMin = 0, tMax = float.MaxValue;
			float[] os = { lo.x, lo.y }, ds = { ld.x, ld.y }, ms = { m.x, m.y };
			for (int i = 0; i < 2; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f) { if (Math.Abs(os[i]) > ms[i]) return null; continue; }
				float t1 = (-ms[i] - os[i]) / ds[i], t2 = (ms[i] - os[i]) / ds[i];
				tMin = Math.Max(tMin, Math.Min(t1, t2));
				tMax = Math.Min(tMax, Math.Max(t1, t2));
				if (tMin > tMax) return null;
			}
			return tMin;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) => origin + direction * distance;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The first enabled camera whose object is tagged "MainCamera".</summary>
		public static Camera main => Motor.Ativos().Where(g => g.tag == "MainCamera")
			.SelectMany(g => g.componentes.OfType<Camera>()).FirstOrDefault(c => c.enabled);

		/// <summary>Screen point (origin bottom-left) through the orthographic view, along +z.</summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float aspecto = (float)Screen.width / Screen.height;
			Vector3 c = transform.position;
			float x = c.x + (pos.x / Screen.width - 0.5f) * 2 * orthographicSize * aspecto;
			float y = c.y + (pos.y / Screen.height - 0.5f) * 2 * orthographicSize;
			// The camera's rotation is ignored and the ray starts at the camera's own z; Unity
			// turns the ray with the camera and starts it on the near clip plane.
			return new Ray(new Vector3(x, y, c.z), Vector3.forward);
		}
	}
}
