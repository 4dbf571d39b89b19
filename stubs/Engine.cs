// Stand-in for the Unity 4 engine: the player loop and the host's side of it. The host (the start,
// or a test) registers the scene list and a builder per scene, registers prefabs and resources,
// delivers clicks, collisions and animation events, and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> cena = new List<GameObject>();
		static readonly List<Component> pendentes = new List<Component>();
		static readonly List<Coroutine> rotinas = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destruir = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> construtores = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> recursos = new Dictionary<string, Object>();
		internal static List<string> cenas = new List<string>();
		internal static int nivel = -1;
		static object nivelPedido;
		static bool emFrame;
		static float acumulado;

		/// <summary>Exceptions thrown by scripts' messages; the loop goes on, as the engine's does.</summary>
		public static readonly List<Exception> Erros = new List<Exception>();
		/// <summary>What the scripts printed with print or Debug.Log.</summary>
		public static readonly List<string> Log = new List<string>();

		// ----- host side -----
		public static void Cenas(params string[] nomes) { cenas = new List<string>(nomes); }
		public static void Construtor(string cena, Action construir) { construtores[cena] = construir; }
		public static void Recurso(string caminho, Object o) { recursos[caminho] = o; }

		/// <summary>Marks an object built by the host as a prefab: a template kept out of the scene.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject g in Hierarquia(go)) { g.naCena = false; cena.Remove(g); }
			return go;
		}

		/// <summary>Clears the scene, the time, the input and the records, for a new run.</summary>
		public static void Reiniciar()
		{
			cena.Clear(); pendentes.Clear(); rotinas.Clear(); destruir.Clear(); recursos.Clear();
			Erros.Clear(); Log.Clear(); nivelPedido = null; nivel = -1; acumulado = 0;
			Time.timeScale = 1; Input.Limpar(); Application.capturas.Clear(); Application.saiu = false;
			Graphics.blits.Clear(); GUI.color = Color.white;
		}

		/// <summary>Loads a scene at once, as the engine does with the first scene.</summary>
		public static void Carregar(object cena) { nivelPedido = cena; TrocarCena(); }

		public static void Frame() { Frame(1 / 60f); }
		public static void Frame(float dt)
		{
			emFrame = true;
			Time.deltaTime = dt * Time.timeScale;
			Acordar(); Iniciar();
			if (Time.timeScale > 0)
			{
				acumulado += Time.deltaTime;
				while (acumulado >= Time.fixedDeltaTime)
				{
					acumulado -= Time.fixedDeltaTime;
					float d = Time.deltaTime; Time.deltaTime = Time.fixedDeltaTime;
					Todos("FixedUpdate");
					foreach (GameObject g in Ativos()) foreach (Component c in g.componentes.ToArray()) if (c is Corpo corpo) corpo.Passo(Time.fixedDeltaTime);
					Time.deltaTime = d;
				}
			}
			Iniciar();
			Todos("Update");
			Rotinas();
			foreach (GameObject g in Ativos()) foreach (Component c in g.componentes.ToArray()) if (c is Relogio r) r.Passo(Time.deltaTime);
			Todos("LateUpdate");
			Todos("OnGUI");
			Destruicoes(Time.deltaTime);
			Input.FimFrame();
			emFrame = false;
			if (nivelPedido != null) TrocarCena();
		}

		/// <summary>Runs frames for the given game seconds (wall-clock seconds while time is stopped).</summary>
		public static void Rodar(float segundos) { Rodar(segundos, 1 / 60f); }
		public static void Rodar(float segundos, float dt)
		{
			for (float t = 0; t < segundos; t += dt) Frame(dt);
		}

		/// <summary>
		/// OnMouseDown goes to the object's scripts whether or not it has a collider, unlike Unity,
		/// which sends it only to an object whose collider is under the pointer.
		/// </summary>
		public static void Clicar(GameObject go) { Mensagem(go, "OnMouseDown", null); }
		public static void Evento(GameObject go, string metodo) { Mensagem(go, metodo, null); }
		public static void Evento(GameObject go, string metodo, object valor) { Mensagem(go, metodo, valor); }
		/// <summary>An engine message with several arguments (OnRenderImage's source and destination).</summary>
		public static void Evento(GameObject go, string metodo, object[] valores)
		{
			if (!go || !go.activeInHierarchy) return;
			foreach (Component c in go.componentes.ToArray())
				if (c is MonoBehaviour m && !m.destruido) Invocar(m, metodo, valores);
		}

		/// <summary>A collision between two bodies: each side gets OnCollisionEnter2D with the other, in the fixed step (deltaTime is its).</summary>
		public static void Colidir(GameObject a, GameObject b, Vector2 velocidadeRelativa)
		{
			float d = Time.deltaTime; Time.deltaTime = Time.fixedDeltaTime;
			Mensagem(a, "OnCollisionEnter2D", new Collision2D(b, velocidadeRelativa));
			Mensagem(b, "OnCollisionEnter2D", new Collision2D(a, velocidadeRelativa));
			Time.deltaTime = d;
		}
		/// <summary>Two colliders overlapping, one a trigger: each side gets the message with the other's collider, in the fixed step.</summary>
		public static void Gatilho(GameObject a, GameObject b) { Gatilho(a, b, "OnTriggerEnter2D"); }
		/// <summary>
		/// The message is sent even when neither collider is a trigger and wherever the objects
		/// are, unlike Unity, which needs a trigger and an overlap; a missing collider is passed as
		/// null.
		/// </summary>
		public static void Gatilho(GameObject a, GameObject b, string mensagem)
		{
			Collider2D ca = a.collider2D, cb = b.collider2D;
			float d = Time.deltaTime; Time.deltaTime = Time.fixedDeltaTime;
			Mensagem(a, mensagem, cb);
			Mensagem(b, mensagem, ca);
			Time.deltaTime = d;
		}

		public static GameObject[] Objetos() { return cena.FindAll(g => g).ToArray(); }

		// ----- engine side -----
		internal static void PedirCena(object c) { nivelPedido = c; }
		internal static void Registrar(GameObject go) { cena.Add(go); }
		/// <summary>
		/// Outside a frame, or on an object kept out of the scene, a new component's Awake waits
		/// for the next frame, unlike Unity's AddComponent, which calls Awake at once on an active
		/// object.
		/// </summary>
		internal static void Novo(Component c)
		{
			if (emFrame && c.gameObject.naCena && c.gameObject.activeInHierarchy) Acordar(c);
			else pendentes.Add(c);
		}
		internal static void Ativado(GameObject go)
		{
			if (!go.naCena) return;
			foreach (GameObject g in Hierarquia(go))
				if (g.activeInHierarchy) foreach (Component c in g.componentes.ToArray()) Acordar(c);
		}
		internal static void Habilitado(Behaviour b)
		{
			if (b is MonoBehaviour m && m.acordado && b.gameObject.activeInHierarchy) Chamar(m, "OnEnable", null);
		}

		static void Acordar()
		{
			Component[] p = pendentes.ToArray();
			pendentes.Clear();
			foreach (Component c in p)
				if (c.gameObject.naCena && !c.destruido) { if (c.gameObject.activeInHierarchy) Acordar(c); }
		}
		static void Acordar(Component c)
		{
			if (!(c is MonoBehaviour m) || m.acordado || m.destruido) return;
			m.acordado = true;
			Chamar(m, "Awake", null);
			if (m.enabled) Chamar(m, "OnEnable", null);
		}
		static void Iniciar()
		{
			for (bool novo = true; novo;)
			{
				novo = false;
				foreach (GameObject g in Ativos())
					foreach (Component c in g.componentes.ToArray())
						if (c is MonoBehaviour m && m.acordado && !m.iniciado && m.enabled && !m.destruido && g.activeInHierarchy)
						{
							m.iniciado = true; novo = true;
							Chamar(m, "Start", null);
						}
			}
		}

		static List<GameObject> Ativos() { return cena.FindAll(g => !g.destruido && g.activeInHierarchy); }

		static void Todos(string metodo)
		{
			foreach (GameObject g in Ativos())
				foreach (Component c in g.componentes.ToArray())
					if (c is MonoBehaviour m && m.iniciado && m.enabled && !m.destruido && g.activeInHierarchy && !g.destruido)
						Chamar(m, metodo, null);
		}

		internal static Coroutine Rotina(MonoBehaviour dono, IEnumerator r)
		{
			Coroutine c = new Coroutine { dono = dono, rotina = r };
			Avancar(c);
			if (!c.fim) rotinas.Add(c);
			return c;
		}
		static void Avancar(Coroutine c)
		{
			try
			{
				if (!c.rotina.MoveNext()) { c.fim = true; return; }
				// Only WaitForSeconds pauses a coroutine here; any other yielded value, including
				// a Coroutine, resumes it in the next frame, unlike Unity, which waits for a
				// yielded coroutine to finish.
				WaitForSeconds w = c.rotina.Current as WaitForSeconds;
				c.espera = w != null ? w.segundos : 0;
			}
			catch (Exception e) { c.fim = true; Reportar(e); }
		}
		static void Rotinas()
		{
			foreach (Coroutine c in rotinas.ToArray())
			{
				if (!c.dono || !c.dono.gameObject.activeInHierarchy) { c.fim = true; continue; }
				c.espera -= Time.deltaTime;
				if (c.espera <= 0) Avancar(c);
			}
			rotinas.RemoveAll(c => c.fim);
		}

		internal static void AgendarDestruir(Object o, float t) { destruir.Add(new KeyValuePair<Object, float>(o, t)); }
		static void Destruicoes(float dt)
		{
			List<KeyValuePair<Object, float>> lista = new List<KeyValuePair<Object, float>>(destruir);
			destruir.Clear();
			foreach (KeyValuePair<Object, float> d in lista)
			{
				if (d.Value - dt > 0) destruir.Add(new KeyValuePair<Object, float>(d.Key, d.Value - dt));
				else Apagar(d.Key);
			}
		}
		static void Apagar(Object o)
		{
			if (o.destruido) return;
			if (o is GameObject go)
			{
				ApagarObjeto(go);
				if (go.transform.parent != null) go.transform.parent.filhos.Remove(go.transform);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour m && m.acordado) Chamar(m, "OnDestroy", null);
				c.destruido = true;
				c.gameObject.componentes.Remove(c);
			}
		}

		/// <summary>OnDestroy first, then the children still attached (one may have been set loose in it).</summary>
		static void ApagarObjeto(GameObject g)
		{
			foreach (Component c in g.componentes.ToArray())
				if (c is MonoBehaviour m && m.acordado) Chamar(m, "OnDestroy", null);
			foreach (Component c in g.componentes) c.destruido = true;
			g.destruido = true;
			cena.Remove(g);
			foreach (Transform f in g.transform.filhos.ToArray()) ApagarObjeto(f.gameObject);
		}

		static void TrocarCena()
		{
			object pedido = nivelPedido;
			nivelPedido = null;
			foreach (GameObject g in cena.ToArray()) if (g.transform.parent == null) Apagar(g);
			// A physics step runs before the new scene's first Update, as in the engine.
			cena.Clear(); pendentes.Clear(); rotinas.Clear(); destruir.Clear(); acumulado = Time.fixedDeltaTime;
			string nome = pedido as string;
			nivel = nome != null ? cenas.IndexOf(nome) : (int)pedido;
			if (nome == null) nome = cenas[nivel];
			Action construir;
			if (!construtores.TryGetValue(nome, out construir)) throw new InvalidOperationException("no builder for scene " + nome);
			construir();
			Acordar();
			foreach (GameObject g in Ativos()) Mensagem(g, "OnLevelWasLoaded", nivel);
		}

		internal static GameObject Encontrar(string nome)
		{
			foreach (GameObject g in cena) if (!g.destruido && g.name == nome && g.activeInHierarchy) return g;
			return null;
		}
		internal static GameObject[] ComTag(string tag)
		{
			return cena.FindAll(g => !g.destruido && g.tag == tag && g.activeInHierarchy).ToArray();
		}

		internal static List<GameObject> Hierarquia(GameObject go)
		{
			List<GameObject> l = new List<GameObject> { go };
			foreach (Transform f in go.transform.filhos) l.AddRange(Hierarquia(f.gameObject));
			return l;
		}

		// ----- messages -----
		static readonly Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();
		static MethodInfo Metodo(Type t, string nome, int maximo)
		{
			string chave = t.FullName + "." + nome + "/" + maximo;
			MethodInfo mi;
			if (metodos.TryGetValue(chave, out mi)) return mi;
			for (Type b = t; b != null && b != typeof(MonoBehaviour) && mi == null; b = b.BaseType)
				foreach (MethodInfo m in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == nome && m.GetParameters().Length <= maximo) { mi = m; break; }
			metodos[chave] = mi;
			return mi;
		}
		internal static void Chamar(MonoBehaviour m, string nome, object valor) { Invocar(m, nome, new object[] { valor }); }
		static void Invocar(MonoBehaviour m, string nome, object[] valores)
		{
			MethodInfo mi = Metodo(m.GetType(), nome, valores.Length);
			if (mi == null) return;
			object[] argumentos = new object[mi.GetParameters().Length];
			Array.Copy(valores, argumentos, argumentos.Length);
			// A message written as a coroutine (IEnumerator Start) runs as one.
			try { if (mi.Invoke(m, argumentos.Length == 0 ? null : argumentos) is IEnumerator r) Rotina(m, r); }
			catch (TargetInvocationException e) { Reportar(e.InnerException); }
		}
		internal static void Mensagem(GameObject go, string nome, object valor) { Evento(go, nome, new object[] { valor }); }
		static void Reportar(Exception e)
		{
			Erros.Add(e);
			Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		// ----- Instantiate -----
		internal static Object Clonar(Object original, Vector3? pos, Quaternion? rot)
		{
			GameObject raiz = original is Component oc ? oc.gameObject : (GameObject)original;
			Dictionary<object, object> mapa = new Dictionary<object, object>();
			// Outside a frame the copies' Awake waits for the next frame, unlike Unity's
			// Instantiate, which runs Awake at once for active objects.
			bool antes = emFrame; emFrame = false;
			GameObject copia = CopiarObjeto(raiz, null, mapa);
			foreach (KeyValuePair<object, object> par in mapa)
				if (par.Value is Component c && !(c is Transform)) CopiarCampos((Component)par.Key, c, mapa);
			emFrame = antes;
			copia.name = raiz.name + "(Clone)";
			if (pos.HasValue) copia.transform.position = pos.Value;
			if (rot.HasValue) copia.transform.rotation = rot.Value;
			foreach (GameObject g in Hierarquia(copia))
				if (g.activeInHierarchy) foreach (Component c in g.componentes.ToArray()) { pendentes.Remove(c); if (emFrame) Acordar(c); else pendentes.Add(c); }
			return (Object)mapa[original];
		}
		static GameObject CopiarObjeto(GameObject o, Transform pai, Dictionary<object, object> mapa)
		{
			GameObject g = new GameObject(o.name) { tag = o.tag };
			g.activeSelf0 = o.activeSelf0;
			mapa[o] = g;
			Transform t = g.transform, ot = o.transform;
			mapa[ot] = t;
			t.Anexar(pai);
			t.localPosition = ot.localPosition; t.localRotation = ot.localRotation; t.localScale = ot.localScale;
			if (pai == null) { t.position = ot.position; t.rotation = ot.rotation; }
			for (int i = 1; i < o.componentes.Count; i++)
			{
				Component oc = o.componentes[i];
				Component c = oc is MonoBehaviour ? (Component)Activator.CreateInstance(oc.GetType(), true) : (Component)Copia.Invoke(oc, null);
				c.gameObject = g; c.destruido = false;
				if (c is MonoBehaviour m) { m.acordado = false; m.iniciado = false; }
				g.componentes.Add(c);
				mapa[oc] = c;
			}
			foreach (Transform f in ot.filhos) if (!f.destruido) CopiarObjeto(f.gameObject, t, mapa);
			return g;
		}
		static readonly MethodInfo Copia = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static void CopiarCampos(Component o, Component c, Dictionary<object, object> mapa)
		{
			if (c is MonoBehaviour)
			{
				((Behaviour)c).enabled = ((Behaviour)o).enabled;
				// Only public fields are copied to a clone's scripts, unlike Unity, which also
				// copies private fields marked SerializeField and skips public fields marked
				// NonSerialized.
				for (Type t = o.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
						f.SetValue(c, Remapear(f.GetValue(o), mapa));
			}
			else
			{
				c.Copiado();
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (typeof(Object).IsAssignableFrom(f.FieldType)) f.SetValue(c, Remapear(f.GetValue(c), mapa));
			}
		}
		static object Remapear(object v, Dictionary<object, object> mapa)
		{
			object novo;
			if (v is Object && mapa.TryGetValue(v, out novo)) return novo;
			if (v is Array a)
			{
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(Remapear(n.GetValue(i), mapa), i);
				return n;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in l) n.Add(Remapear(x, mapa));
				return n;
			}
			return v;
		}
	}

	/// <summary>A component moved by the fixed step (bodies).</summary>
	internal interface Corpo { void Passo(float dt); }
	/// <summary>A component whose clock runs each frame (animations, sounds, particles).</summary>
	internal interface Relogio { void Passo(float dt); }
}
