// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Transform,
// MonoBehaviour and coroutines). Scene bookkeeping lives in Motor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public class Object
	{
		internal bool destruido;
		string nome = "";
		public virtual string name { get => nome; set => nome = value; }

		/// <summary>Unity's "fake null": a destroyed object compares equal to null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNulo = a is null || a.destruido, bNulo = b is null || b.destruido;
			if (aNulo || bNulo) return aNulo && bNulo;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => o is Object obj ? this == obj : o is null && destruido;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static T Instantiate<T>(T original) where T : Object => Motor.Clonar(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
			Motor.Clonar(original, position, rotation);

		/// <summary>Removes a GameObject (with its children) or a component at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (obj != null) Motor.PedirDestruicao(obj); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool ativo = true;
		internal bool prefab;
		internal long ordem;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			ordem = Motor.ProximaOrdem();
			componentes.Add(new Transform { go = this });
			Motor.Registrar(this);
		}

		public Transform transform => (Transform)componentes[0];
		public bool activeSelf => ativo;
		public bool activeInHierarchy => ativo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool valor)
		{
			if (ativo == valor) return;
			bool antes = activeInHierarchy;
			ativo = valor;
			// Going inactive only stops the hierarchy's coroutines here; Unity also sends
			// OnDisable to the enabled scripts.
			if (antes && !activeInHierarchy) Motor.Desativado(this);
			if (!antes && activeInHierarchy) Motor.Ativado(this);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.go = this;
			componentes.Add(c);
			// Only OnEnable follows here, when the object is active and no prefab; Unity sends
			// Awake first, and this stub never sends Awake.
			Motor.ComponenteNovo(c);
			return c;
		}

		public Component GetComponent(Type tipo) => componentes.FirstOrDefault(c => tipo.IsInstanceOfType(c));
		public Component GetComponent(string tipo) => componentes.FirstOrDefault(c => c.GetType().Name == tipo);
		public T GetComponent<T>() where T : class => componentes.OfType<T>().FirstOrDefault();

		/// <summary>
		/// The name must match exactly; Unity's Find also reads a name with slashes as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Motor.Ativos().FirstOrDefault(g => g.name == name);
		/// <summary>
		/// An undefined tag gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Motor.Ativos().FirstOrDefault(g => g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Motor.Ativos().Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public Component GetComponent(Type tipo) => go.GetComponent(tipo);
		public Component GetComponent(string tipo) => go.GetComponent(tipo);
		public T GetComponent<T>() where T : class => go.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		internal bool habilitado = true;
		public bool enabled
		{
			get => habilitado;
			set
			{
				if (habilitado == value) return;
				habilitado = value;
				// Disabling sends no OnDisable here, though Unity sends it.
				if (value && this is MonoBehaviour s && go.activeInHierarchy && !go.prefab) Motor.Mensagem(s, "OnEnable");
			}
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	/// <summary>A running coroutine: a stack of enumerators, the innermost on top.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour dono;
		internal readonly Stack<IEnumerator> pilha = new Stack<IEnumerator>();
		internal bool terminou;
		internal WaitForSeconds espera;
		internal double inicioEspera;
		internal long quadroEspera;
		internal Coroutine aguardada;
		internal Coroutine(MonoBehaviour dono, IEnumerator rotina) { this.dono = dono; pilha.Push(rotina); }

		/// <summary>Runs until the next yield that waits (or the end).</summary>
		internal void Avancar()
		{
			while (pilha.Count > 0)
			{
				IEnumerator topo = pilha.Peek();
				if (!topo.MoveNext()) { pilha.Pop(); continue; }
				object atual = topo.Current;
				if (atual is IEnumerator aninhada) { pilha.Push(aninhada); continue; }
				espera = atual as WaitForSeconds;
				aguardada = atual as Coroutine;
				inicioEspera = Motor.TempoEscalado;
				quadroEspera = Motor.NumeroQuadro;
				return;
			}
			terminou = true;
		}

		internal bool Pronta()
		{
			if (Motor.NumeroQuadro <= quadroEspera) return false;
			if (aguardada != null) return aguardada.terminou;
			if (espera != null) return Time.timeScale > 0 && Motor.TempoEscalado >= inicioEspera + espera.segundos - 1e-6;
			return true;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool iniciado;
		internal int profundidadeGUI;
		internal readonly List<Coroutine> rotinas = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine(this, routine);
			rotinas.Add(c);
			c.Avancar();
			if (c.terminou) rotinas.Remove(c);
			return c;
		}
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Motor.Metodo(GetType(), methodName, 0);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
		/// <summary>
		/// Writes to the console; Unity's print goes through Debug.Log.
		/// </summary>
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		Vector3 posLocal;
		Quaternion rotLocal = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform pai;
		internal readonly List<Transform> filhos = new List<Transform>();

		public Transform parent => pai;
		internal Vector3 EscalaMundo => pai == null ? localScale : Vector3.Scale(pai.EscalaMundo, localScale);

		public Vector3 position
		{
			get => pai == null ? posLocal : pai.position + pai.rotation * Vector3.Scale(pai.EscalaMundo, posLocal);
			set
			{
				if (pai == null) { posLocal = value; return; }
				Vector3 e = pai.EscalaMundo, d = pai.rotation.Inversa * (value - pai.position);
				posLocal = new Vector3(e.x != 0 ? d.x / e.x : 0, e.y != 0 ? d.y / e.y : 0, e.z != 0 ? d.z / e.z : 0);
			}
		}

		public Quaternion rotation
		{
			get => pai == null ? rotLocal : pai.rotation * rotLocal;
			set => rotLocal = pai == null ? value : pai.rotation.Inversa * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotLocal = rotLocal * Quaternion.Euler(xAngle, yAngle, zAngle);
		public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);

		/// <summary>Keeps the world position, rotation and scale; the child then follows the parent.</summary>
		public void SetParent(Transform p)
		{
			Vector3 pos = position, escala = EscalaMundo;
			Quaternion rot = rotation;
			pai?.filhos.Remove(this);
			pai = p;
			pai?.filhos.Add(this);
			position = pos;
			rotation = rot;
			if (pai != null)
			{
				Vector3 e = pai.EscalaMundo;
				localScale = new Vector3(e.x != 0 ? escala.x / e.x : 0, e.y != 0 ? escala.y / e.y : 0, e.z != 0 ? escala.z / e.z : 0);
			}
			else localScale = escala;
		}

		internal void CopiarLocal(Transform t) { posLocal = t.posLocal; rotLocal = t.rotLocal; localScale = t.localScale; }
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>How many times Play was called (no sound is made).</summary>
		public int tocadas;
		public void Play() { tocadas++; }
	}

	/// <summary>
	/// Empty here, so nothing is simulated; Unity's Rigidbody2D moves its object under gravity and
	/// forces.
	/// </summary>
	public class Rigidbody2D : Component { }
}
