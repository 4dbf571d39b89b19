// Stand-in for the Unity 4 engine: time, input set by the host, screen, scenes (Application),
// PlayerPrefs kept in a small file, Resources registered by the host, Debug.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Space, Escape, KeypadEnter, E, P, R, U, X, Y, Z, Mouse0 }

	public struct Touch
	{
		public Vector2 position;
		public Touch(Vector2 posicao) { position = posicao; }
	}

	/// <summary>Keys, mouse and touches as the host sets them; a key is "down" on its first frame only.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> descidas = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		static bool botao;
		internal static bool cliqueGui;
		public static Touch[] touches = new Touch[0];

		public static bool GetKey(KeyCode k) { return teclas.Contains(k) || (k == KeyCode.Mouse0 && botao); }
		public static bool GetKeyDown(KeyCode k) { return descidas.Contains(k); }
		/// <summary>
		/// Only button 0 is ever reported as held, and any other button gives false; Unity also
		/// reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int b) { return b == 0 && botao; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int i) { return touches[i]; }

		// host side
		public static void Pressionar(KeyCode k) { if (teclas.Add(k)) descidas.Add(k); }
		public static void Soltar(KeyCode k) { teclas.Remove(k); }
		/// <summary>Holds or releases the left button at a screen point (y from the bottom).</summary>
		public static void Mouse(Vector3 p, bool apertado)
		{
			mousePosition = p;
			if (apertado && !botao) { cliqueGui = true; descidas.Add(KeyCode.Mouse0); }
			botao = apertado;
		}
		internal static void FimFrame() { descidas.Clear(); cliqueGui = false; }
		internal static void Limpar() { teclas.Clear(); descidas.Clear(); botao = false; cliqueGui = false; touches = new Touch[0]; }
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen
	{
		/// <summary>
		/// These are fixed at 1280 by 720 unless the host assigns other values; in Unity they are
		/// read-only and give the real window size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		internal static readonly List<string> capturas = new List<string>();
		internal static bool saiu;
		public static int loadedLevel { get { return Engine.nivel; } }
		public static string loadedLevelName { get { return Engine.nivel >= 0 ? Engine.cenas[Engine.nivel] : ""; } }
		public static void LoadLevel(string nome) { Engine.PedirCena(nome); }
		public static void LoadLevel(int indice) { Engine.PedirCena(indice); }
		/// <summary>
		/// This only sets the flag read through Saiu, and nothing stops running; a Unity player
		/// closes instead.
		/// </summary>
		public static void Quit() { saiu = true; }
		/// <summary>No renderer: the path asked for is recorded.</summary>
		public static void CaptureScreenshot(string caminho) { capturas.Add(caminho); }
		public static IList<string> Capturas { get { return capturas; } }
		public static bool Saiu { get { return saiu; } }
	}

	/// <summary>Ints, floats and strings kept in a small file, so progress survives a restart.</summary>
	public static class PlayerPrefs
	{
		/// <summary>The file: the JOGO_PREFS environment variable, or playerprefs.txt in the working folder.</summary>
		public static string arquivo = Environment.GetEnvironmentVariable("JOGO_PREFS") ?? "playerprefs.txt";
		static Dictionary<string, object> valores;
		static string lido;

		static Dictionary<string, object> Valores()
		{
			if (valores != null && lido == arquivo) return valores;
			valores = new Dictionary<string, object>();
			lido = arquivo;
			if (File.Exists(arquivo))
				foreach (string linha in File.ReadAllLines(arquivo))
				{
					string[] p = linha.Split('\t');
					if (p.Length < 3) continue;
					valores[p[1]] = p[0] == "i" ? int.Parse(p[2]) : p[0] == "f" ? (object)float.Parse(p[2], System.Globalization.CultureInfo.InvariantCulture) : p[2];
				}
			return valores;
		}
		static void Gravar(string chave, object v)
		{
			Valores()[chave] = v;
			List<string> linhas = new List<string>();
			foreach (KeyValuePair<string, object> kv in valores)
			{
				string tipo = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string texto = kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
				linhas.Add(tipo + "\t" + kv.Key + "\t" + texto);
			}
			File.WriteAllLines(arquivo, linhas);
		}
		static T Ler<T>(string chave, T padrao) { object v; return Valores().TryGetValue(chave, out v) && v is T t ? t : padrao; }

		public static int GetInt(string chave) { return Ler(chave, 0); }
		public static int GetInt(string chave, int padrao) { return Ler(chave, padrao); }
		public static float GetFloat(string chave) { return Ler(chave, 0f); }
		public static float GetFloat(string chave, float padrao) { return Ler(chave, padrao); }
		public static string GetString(string chave, string padrao) { return Ler(chave, padrao); }
		/// <summary>
		/// Each set rewrites the whole file at once; Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetInt(string chave, int v) { Gravar(chave, v); }
		public static void SetFloat(string chave, float v) { Gravar(chave, v); }
		public static void SetString(string chave, string v) { Gravar(chave, v); }
		public static void DeleteAll() { valores = new Dictionary<string, object>(); lido = arquivo; if (File.Exists(arquivo)) File.Delete(arquivo); }
	}

	/// <summary>What the host registered under each path.</summary>
	public static class Resources
	{
		public static Object Load(string caminho) { Object o; return Engine.recursos.TryGetValue(caminho, out o) ? o : null; }
		public static T Load<T>(string caminho) where T : Object { return Load(caminho) as T; }
	}

	public static class Debug
	{
		public static void Log(object m)
		{
			string s = m == null ? "Null" : m.ToString();
			Engine.Log.Add(s);
			Console.WriteLine(s);
		}
	}
}
