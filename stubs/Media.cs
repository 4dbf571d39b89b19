// Stand-in for the Unity 4 engine: state holders with no device behind them (sound, particles,
// animation clips whose time runs while playing, renderers and materials, GUI, camera). Nothing is
// drawn or heard; blits are recorded.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string nome, float duracao) { name = nome; length = duracao; }
	}

	public class AudioSource : Behaviour, Relogio
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying { get; private set; }
		public float time;
		float atraso = -1;
		public void Play() { isPlaying = true; time = 0; atraso = -1; }
		public void PlayDelayed(float t) { isPlaying = false; atraso = t; }
		public void Stop() { isPlaying = false; atraso = -1; }
		void Relogio.Passo(float dt)
		{
			if (atraso >= 0 && (atraso -= dt) < 0) Play();
			if (!isPlaying || !enabled) return;
			time += dt;
			if (clip != null && time >= clip.length)
			{
				if (loop) time -= clip.length; else Stop();
			}
		}
	}

	public class AudioListener : Behaviour { }

	public class ParticleSystem : Component, Relogio
	{
		public bool enableEmission = true;
		public float emissionRate = 10;
		public bool loop = true;
		public float duration = 5;
		public bool isPlaying { get; private set; }
		public float time;
		public void Play() { isPlaying = true; time = 0; }
		public void Stop() { isPlaying = false; }
		void Relogio.Passo(float dt)
		{
			if (!isPlaying) return;
			time += dt;
			if (time >= duration) { if (loop) time -= duration; else Stop(); }
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class AnimationClip : Object
	{
		public float length;
		public AnimationClip(float duracao) { length = duracao; }
	}

	public class AnimationState
	{
		public string name;
		public float time;
		public float speed = 1;
		public float length;
		public bool enabled;
	}

	/// <summary>Clips by name; a playing clip's time runs with its speed and stops (rewound) past either end.</summary>
	public class Animation : Behaviour, Relogio
	{
		List<AnimationState> estados = new List<AnimationState>();
		public AnimationState this[string nome]
		{
			get { foreach (AnimationState s in estados) if (s.name == nome) return s; return null; }
		}
		public void AddClip(AnimationClip clip, string nome)
		{
			estados.Add(new AnimationState { name = nome, length = clip.length });
		}
		public bool isPlaying { get { return estados.Exists(s => s.enabled); } }
		public bool IsPlaying(string nome) { AnimationState s = this[nome]; return s != null && s.enabled; }
		public bool Play() { return estados.Count > 0 && Play(estados[0].name); }
		public bool Play(string nome)
		{
			AnimationState s = this[nome];
			if (s == null) return false;
			foreach (AnimationState o in estados) if (o != s && o.enabled) { o.enabled = false; o.time = 0; }
			s.enabled = true;
			return true;
		}
		public void Stop() { foreach (AnimationState s in estados) { s.enabled = false; s.time = 0; } }
		internal override void Copiado()
		{
			List<AnimationState> l = new List<AnimationState>();
			foreach (AnimationState s in estados) l.Add(new AnimationState { name = s.name, time = s.time, speed = s.speed, length = s.length, enabled = s.enabled });
			estados = l;
		}
		void Relogio.Passo(float dt)
		{
			if (!enabled) return;
			foreach (AnimationState s in estados)
			{
				if (!s.enabled) continue;
				s.time += dt * s.speed;
				if (s.time > s.length || s.time < 0) { s.enabled = false; s.time = 0; }
			}
		}
	}

	public class Animator : Behaviour { public float speed = 1; }

	public class Shader : Object { }

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class RenderTexture : Texture { }
	public class Sprite : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Shader shader;
		internal readonly Dictionary<string, object> valores = new Dictionary<string, object>();
		public Material() { }
		/// <summary>
		/// Values set through SetFloat or SetVector are not carried over to the copy; Unity's copy
		/// constructor copies every property of the source material.
		/// </summary>
		public Material(Material m) { name = m.name; color = m.color; mainTexture = m.mainTexture; mainTextureOffset = m.mainTextureOffset; mainTextureScale = m.mainTextureScale; shader = m.shader; }
		public void SetFloat(string nome, float v) { valores[nome] = v; }
		public void SetVector(string nome, Vector4 v) { valores[nome] = v; }
		public float GetFloat(string nome) { object v; return valores.TryGetValue(nome, out v) ? (float)v : 0; }
		public Vector4 GetVector(string nome) { object v; return valores.TryGetValue(nome, out v) ? (Vector4)v : new Vector4(); }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	/// <summary>A renderer's material is its own copy of the shared one, made on first use.</summary>
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		Material propria;
		public int sortingLayerID;
		public int sortingOrder;
		public Material material
		{
			// The copy keeps the shared material's name unchanged, where Unity appends "
			// (Instance)" to the instanced material's name.
			get { if (propria == null) { propria = sharedMaterial != null ? new Material(sharedMaterial) : new Material(); sharedMaterial = propria; } return propria; }
			set { propria = value; sharedMaterial = value; }
		}
		internal override void Copiado() { propria = null; }
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time = 5; }

	public class TextMesh : Component { public string text = ""; }

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
	}

	public class GUIStyle { }

	/// <summary>Immediate-mode GUI: a button is pressed when the host's click of this frame falls in its rect (y from the top).</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		/// <summary>
		/// This is true on the frame the button goes down inside the rect; Unity's GUI.Button fires
		/// when the mouse is released over the button.
		/// </summary>
		public static bool Button(Rect r, string texto) { return Input.cliqueGui && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)); }
		public static bool Button(Rect r, Texture t) { return Button(r, ""); }
		public static void DrawTexture(Rect r, Texture t) { }
	}

	/// <summary>The GUI event being handled: with no device, OnGUI runs once a frame, as its repaint.</summary>
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}
	public enum EventType { Repaint }

	public static class Graphics
	{
		public static readonly List<KeyValuePair<Material, RenderTexture>> blits = new List<KeyValuePair<Material, RenderTexture>>();
		public static void Blit(RenderTexture origem, RenderTexture destino, Material m) { blits.Add(new KeyValuePair<Material, RenderTexture>(m, destino)); }
		public static void Blit(RenderTexture origem, RenderTexture destino) { Blit(origem, destino, null); }
	}

	/// <summary>An orthographic camera looking along +z; the screen maps onto 2 × orthographicSize in height.</summary>
	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);
		public static Camera main
		{
			get { foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera")) if (g.camera && g.camera.enabled) return g.camera; return null; }
		}
		public Ray ScreenPointToRay(Vector3 p)
		{
			float u = 2 * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			// The camera's rotation and viewport rect are ignored, and the ray always points along
			// +z; Unity's ScreenPointToRay takes both into account.
			return new Ray(new Vector3(c.x + (p.x - Screen.width / 2f) * u, c.y + (p.y - Screen.height / 2f) * u, c.z), Vector3.forward);
		}
	}
}
