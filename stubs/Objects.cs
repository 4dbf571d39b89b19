// Stand-in for the Unity 4 engine (UnityEngine.dll): the object model. Objects, game objects,
// components, behaviours and transforms, with the engine's null, Find, Destroy and Instantiate rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string nome = "";
		internal bool destruido;
		/// <summary>A component's name is its game object's.</summary>
		public virtual string name { get { return nome; } set { nome = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destruido; }
		public static bool operator ==(Object a, Object b)
		{
			bool na = !a, nb = !b;
			if (na || nb) return na && nb;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : ReferenceEquals(o, null) && !this; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// This gives the bare name; Unity's Object.ToString adds the type in parentheses after the
		/// name.
		/// </summary>
		public override string ToString() { return name; }

		public static void Destroy(Object o) { Destroy(o, 0); }
		public static void Destroy(Object o, float t) { if (o) Engine.AgendarDestruir(o, t); }

		public static Object Instantiate(Object original) { return Engine.Clonar(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clonar(original, position, rotation); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool activeSelf0 = true;
		internal bool naCena = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Registrar(this);
		}

		public Transform transform { get { return (Transform)componentes[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelf0; } }
		public bool activeInHierarchy { get { return activeSelf0 && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool v)
		{
			if (activeSelf0 == v) return;
			bool antes = activeInHierarchy;
			activeSelf0 = v;
			if (!antes && activeInHierarchy) Engine.Ativado(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t, true);
			c.gameObject = this;
			// The serializer never leaves a script's public array or list null: a new component gets empty ones.
			for (Type b = t; c is MonoBehaviour && b != typeof(MonoBehaviour); b = b.BaseType)
				foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (f.GetValue(c) == null && (f.FieldType.IsArray || f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
						f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
			componentes.Add(c);
			Engine.Novo(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type t)
		{
			foreach (Component c in componentes) if (t.IsInstanceOfType(c) && !c.destruido) return c;
			return null;
		}
		public Component GetComponent(string tipo)
		{
			foreach (Component c in componentes) if (c.GetType().Name == tipo && !c.destruido) return c;
			return null;
		}
		public T[] GetComponents<T>() where T : Component
		{
			List<T> l = new List<T>();
			foreach (Component c in componentes) if (c is T && !c.destruido) l.Add((T)c);
			return l.ToArray();
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public static GameObject Find(string nome) { return Engine.Encontrar(nome); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.ComTag(tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public Camera camera { get { return gameObject.camera; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public Component GetComponent(string tipo) { return gameObject.GetComponent(tipo); }

		/// <summary>Called on a copy made by Instantiate, to copy the state it must not share.</summary>
		internal virtual void Copiado() { }
	}

	public class Behaviour : Component
	{
		bool habilitado = true;
		public bool enabled
		{
			get { return habilitado; }
			set { if (habilitado == value) return; habilitado = value; if (value) Engine.Habilitado(this); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool acordado, iniciado;
		public static void print(object m) { Debug.Log(m); }
		public Coroutine StartCoroutine(IEnumerator rotina) { return Engine.Rotina(this, rotina); }
	}

	public class Transform : Component
	{
		Transform pai;
		internal readonly List<Transform> filhos = new List<Transform>();
		public Vector3 localPosition;
		Quaternion rotLocal = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Quaternion localRotation { get { return rotLocal; } set { rotLocal = value.normalized; } }
		public Transform parent
		{
			get { return pai; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				if (pai != null) pai.filhos.Remove(this);
				pai = value;
				if (pai != null) pai.filhos.Add(this);
				// Only world position and rotation are kept, and localScale is left as it was;
				// Unity's parent setter also adjusts localScale so the world scale stays the same.
				position = p; rotation = r;
			}
		}
		internal void Anexar(Transform p) { pai = p; if (p != null) p.filhos.Add(this); }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 l = localPosition + rotLocal * Vector3.Scale(localScale, p);
			return pai == null ? l : pai.TransformPoint(l);
		}
		public Vector3 InverseTransformPoint(Vector3 w)
		{
			Vector3 l = pai == null ? w : pai.InverseTransformPoint(w);
			Vector3 q = Quaternion.Inverse(rotLocal) * (l - localPosition);
			return new Vector3(Div(q.x, localScale.x), Div(q.y, localScale.y), Div(q.z, localScale.z));
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		public Vector3 position
		{
			get { return pai == null ? localPosition : pai.TransformPoint(localPosition); }
			set { localPosition = pai == null ? value : pai.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return pai == null ? rotLocal : pai.rotation * rotLocal; }
			set { localRotation = pai == null ? value : Quaternion.Inverse(pai.rotation) * value.normalized; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return rotLocal.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale
		{
			get { Vector3 s = pai == null ? Vector3.one : pai.lossyScale; return Vector3.Scale(s, localScale); }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate(Vector3 d) { position += rotation * d; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 euler) { localRotation = rotLocal * Quaternion.Euler(euler); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void LookAt(Vector3 alvo)
		{
			Vector3 d = alvo - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d);
		}

		public int childCount { get { return filhos.Count; } }
		public Transform GetChild(int i) { return filhos[i]; }
		public Transform FindChild(string nome) { return Find(nome); }
		public Transform Find(string nome)
		{
			Transform t = this;
			foreach (string parte in nome.Split('/'))
			{
				Transform achado = null;
				foreach (Transform f in t.filhos) if (f.gameObject.name == parte && !f.destruido) { achado = f; break; }
				if (achado == null) return null;
				t = achado;
			}
			return t;
		}
	}

	public sealed class WaitForSeconds
	{
		internal float segundos;
		public WaitForSeconds(float s) { segundos = s; }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour dono;
		internal IEnumerator rotina;
		internal float espera;
		internal bool fim;
	}

	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	/// <summary>
	/// The menu path is discarded; in Unity it places the script in the editor's Add Component
	/// menu.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
}
