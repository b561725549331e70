// Stand-in for the Unity engine: the host. Unity's editor and player run the scene; here this
// static class does, for the start program and the tests alike.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		static readonly List<GameObject> cena = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<Object> destruir = new List<Object>();
		static readonly Dictionary<(Type, string, int), MethodInfo> metodos = new Dictionary<(Type, string, int), MethodInfo>();
		static long ordem;

		internal static Vector2? clique;
		internal static string FasePendente;
		internal static double TempoEscalado;
		internal static long NumeroQuadro;

		/// <summary>What OnGUI drew in the last frame, in order.</summary>
		public static List<Desenho> Desenhos { get; private set; } = new List<Desenho>();
		/// <summary>The level asked for by Application.LoadLevel (null until one is).</summary>
		public static string FaseCarregada { get; internal set; }
		/// <summary>True once Application.Quit was called.</summary>
		public static bool Saiu { get; internal set; }
		/// <summary>The file PlayerPrefs are saved to and read from.</summary>
		public static string ArquivoPrefs { get; set; }
		/// <summary>Exceptions thrown by scripts' messages (Unity logs them and goes on).</summary>
		public static List<Exception> Erros { get; } = new List<Exception>();

		/// <summary>Empties the scene, assets, input, draws, pending level and the PlayerPrefs held in memory.</summary>
		public static void Reiniciar()
		{
			foreach (GameObject g in cena.ToList()) Apagar(g);
			cena.Clear(); scripts.Clear(); destruir.Clear(); Desenhos.Clear(); Erros.Clear();
			clique = null; Input.toque = null; Input.tecla = null;
			FasePendente = null; FaseCarregada = null; Saiu = false;
			Application.loadedLevelName = "";
			PlayerPrefs.Esquecer();
			Physics2D.Reiniciar();
			Advertisements.Advertisement.Reiniciar();
			Time.timeScale = 1; Time.deltaTime = 0;
			Screen.width = 1280; Screen.height = 720;
			GUI.depth = 0; GUI.color = Color.white;
			Random.Semear(1);
		}

		/// <summary>Marks an object (and its children) as an asset: out of the scene, but can be instantiated.</summary>
		public static GameObject Prefab(GameObject objeto)
		{
			foreach (GameObject g in Hierarquia(objeto)) { g.prefab = true; cena.Remove(g); }
			return objeto;
		}

		/// <summary>A mouse click in GUI coordinates (origin top-left), seen by the next frame's OnGUI.</summary>
		public static void Clicar(float x, float y) { clique = new Vector2(x, y); }
		/// <summary>One touch in screen coordinates (origin bottom-left), seen in the next frame only.</summary>
		public static void Tocar(float x, float y, TouchPhase fase) { Input.toque = new Touch { phase = fase, position = new Vector2(x, y) }; }
		/// <summary>Input.GetKeyDown(k) is true in the next frame only.</summary>
		public static void Tecla(KeyCode k) { Input.tecla = k; }

		/// <summary>Frames of 1/porSegundo s (1/30 by default) until that much unscaled time has passed.</summary>
		public static void Rodar(float segundos, int porSegundo = 30)
		{
			int quadros = (int)Math.Ceiling(segundos * porSegundo - 1e-4);
			for (int i = 0; i < quadros; i++) Quadro(1f / porSegundo);
		}

		/// <summary>One frame: Start, physics, Update, coroutines, OnGUI, destroys and level load, input cleared.</summary>
		public static void Quadro(float segundos = 1 / 30f)
		{
			NumeroQuadro++;
			Time.deltaTime = segundos * Time.timeScale;
			TempoEscalado += Time.deltaTime;

			foreach (MonoBehaviour s in scripts.ToList())
				if (Vivo(s) && !s.iniciado && s.enabled)
				{
					s.iniciado = true;
					if (Chamar(s, "Start") is IEnumerator rotina) s.StartCoroutine(rotina);
				}

			Physics2D.Passo();

			foreach (MonoBehaviour s in scripts.ToList())
				if (Vivo(s) && s.iniciado && s.enabled) Chamar(s, "Update");

			foreach (MonoBehaviour s in scripts.ToList())
				foreach (Coroutine c in s.rotinas.ToList())
					if (Vivo(s) && !c.terminou && c.Pronta())
					{
						try { c.Avancar(); }
						catch (Exception e) { Registrar(e); c.terminou = true; }
						if (c.terminou) s.rotinas.Remove(c);
					}

			Desenhos = new List<Desenho>();
			foreach (MonoBehaviour s in scripts.Where(s => Vivo(s) && s.iniciado && s.enabled && Metodo(s.GetType(), "OnGUI", 0) != null)
				.OrderBy(s => s.profundidadeGUI).ToList())
			{
				GUI.color = Color.white;
				GUI.depth = s.profundidadeGUI;
				Chamar(s, "OnGUI");
				s.profundidadeGUI = GUI.depth;
			}

			foreach (Object o in destruir.ToList()) Apagar(o);
			destruir.Clear();
			if (FasePendente != null)
			{
				foreach (GameObject g in cena.ToList()) Apagar(g);
				Application.loadedLevelName = FasePendente;
				FasePendente = null;
			}

			clique = null; Input.toque = null; Input.tecla = null;
		}

		internal static long ProximaOrdem() => ++ordem;
		internal static void Registrar(GameObject g) { cena.Add(g); }
		internal static IEnumerable<GameObject> Ativos() => cena.Where(g => !g.destruido && g.activeInHierarchy).ToList();
		internal static void PedirDestruicao(Object o) { destruir.Add(o); }

		static bool Vivo(MonoBehaviour s) => !s.destruido && !s.go.prefab && s.go.activeInHierarchy;

		static IEnumerable<GameObject> Hierarquia(GameObject g) =>
			new[] { g }.Concat(g.transform.filhos.ToList().SelectMany(f => Hierarquia(f.gameObject)));

		internal static void ComponenteNovo(Component c)
		{
			if (c is MonoBehaviour s)
			{
				scripts.Add(s);
				if (!c.go.prefab && c.go.activeInHierarchy) Mensagem(s, "OnEnable");
			}
		}

		internal static void Ativado(GameObject g)
		{
			foreach (GameObject h in Hierarquia(g))
				if (h.activeInHierarchy)
					foreach (MonoBehaviour s in h.componentes.OfType<MonoBehaviour>().ToList())
						if (s.enabled && !g.prefab) Mensagem(s, "OnEnable");
		}

		internal static void Desativado(GameObject g)
		{
			foreach (GameObject h in Hierarquia(g))
				foreach (MonoBehaviour s in h.componentes.OfType<MonoBehaviour>()) s.rotinas.Clear();
		}

		static void Apagar(Object o)
		{
			if (o.destruido) return;
			if (o is GameObject g)
			{
				foreach (GameObject h in Hierarquia(g).Reverse())
				{
					h.destruido = true;
					foreach (Component c in h.componentes)
					{
						c.destruido = true;
						if (c is MonoBehaviour s) { s.rotinas.Clear(); scripts.Remove(s); }
					}
					cena.Remove(h);
				}
				g.transform.parent?.filhos.Remove(g.transform);
			}
			else if (o is Component c && !(c is Transform))
			{
				c.destruido = true;
				c.go.componentes.Remove(c);
				if (c is MonoBehaviour s) { s.rotinas.Clear(); scripts.Remove(s); }
			}
			else o.destruido = true;
		}

		/// <summary>A method by name and parameter count, whatever its access, searching base types too.</summary>
		internal static MethodInfo Metodo(Type tipo, string nome, int parametros)
		{
			var chave = (tipo, nome, parametros);
			if (metodos.TryGetValue(chave, out MethodInfo m)) return m;
			for (Type t = tipo; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == nome && x.GetParameters().Length == parametros);
			return metodos[chave] = m;
		}

		static object Chamar(MonoBehaviour s, string nome, params object[] argumentos)
		{
			MethodInfo m = Metodo(s.GetType(), nome, argumentos.Length);
			if (m == null) return null;
			try { return m.Invoke(s, argumentos.Length == 0 ? null : argumentos); }
			catch (TargetInvocationException e) { Registrar(e.InnerException); return null; }
		}

		static void Registrar(Exception e)
		{
			Erros.Add(e);
			Console.Error.WriteLine(e);
		}

		internal static void Mensagem(MonoBehaviour s, string nome) => Chamar(s, nome);

		/// <summary>Sends a message to every script of the object.</summary>
		internal static void Mensagens(GameObject g, string nome, object argumento)
		{
			foreach (MonoBehaviour s in g.componentes.OfType<MonoBehaviour>().ToList())
				if (!s.destruido) Chamar(s, nome, argumento);
		}

		/// <summary>Clones a GameObject with its children and components (Instantiate).</summary>
		internal static T Clonar<T>(T original, Vector3? posicao, Quaternion? rotacao) where T : Object
		{
			GameObject raiz = original as GameObject ?? (original as Component)?.gameObject
				?? throw new ArgumentException("Only GameObjects and components can be instantiated here.");
			var mapa = new Dictionary<Object, Object>();
			var novos = new List<Component>();
			GameObject copia = CopiarObjeto(raiz, null, mapa, novos);
			copia.name = raiz.name + "(Clone)";
			if (posicao.HasValue) copia.transform.position = posicao.Value;
			if (rotacao.HasValue) copia.transform.rotation = rotacao.Value;
			foreach (var par in mapa.ToList())
				if (par.Key is Component c && !(c is Transform)) CopiarCampos(c, (Component)par.Value, mapa);
			foreach (Component c in novos) ComponenteNovo(c);
			return (T)mapa[original];
		}

		static GameObject CopiarObjeto(GameObject g, Transform pai, Dictionary<Object, Object> mapa, List<Component> novos)
		{
			var copia = new GameObject(g.name) { tag = g.tag, layer = g.layer };
			copia.ativo = g.ativo;
			mapa[g] = copia;
			mapa[g.transform] = copia.transform;
			if (pai != null) copia.transform.SetParent(pai);
			copia.transform.CopiarLocal(g.transform);
			foreach (Component c in g.componentes.Skip(1))
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = copia;
				copia.componentes.Add(n);
				mapa[c] = n;
				novos.Add(n);
			}
			foreach (Transform f in g.transform.filhos) CopiarObjeto(f.gameObject, copia.transform, mapa, novos);
			return copia;
		}

		static readonly Type[] tiposBase = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

		/// <summary>Copies what Unity serializes: public and [SerializeField] fields of scripts, the settings of engine components.</summary>
		static void CopiarCampos(Component de, Component para, Dictionary<Object, Object> mapa)
		{
			if (de is Behaviour b) ((Behaviour)para).habilitado = b.habilitado;
			bool doMotor = de.GetType().Assembly == typeof(Motor).Assembly;
			for (Type t = de.GetType(); !tiposBase.Contains(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.GetCustomAttribute<NonSerializedAttribute>() != null) continue;
					if (!doMotor && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					f.SetValue(para, Remapear(f.GetValue(de), mapa));
				}
		}

		static object Remapear(object valor, Dictionary<Object, Object> mapa)
		{
			switch (valor)
			{
				case Object o: return mapa.TryGetValue(o, out Object n) ? n : o;
				case Array a:
					var copia = (Array)a.Clone();
					for (int i = 0; i < copia.Length; i++) copia.SetValue(Remapear(copia.GetValue(i), mapa), i);
					return copia;
				case GUIStyle estilo: return new GUIStyle { fontSize = estilo.fontSize };
				default: return valor;
			}
		}
	}
}
