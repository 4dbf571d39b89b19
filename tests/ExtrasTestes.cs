/*
 * Exercises the smaller scripts: camera image effects that blit through their materials, the older
 * level menu built by hand in a scene of its own, the screenshot tool that reveals and freezes a
 * level and captures it screen by screen, and the Ferr2D frame animation. The menu tests share
 * state through PlayerPrefs keys set before the scene loads, and two helpers press a point on
 * screen and read which of a button's three children are shown. Each test relies on Base to start
 * from a fresh engine and cleared PlayerPrefs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ExtrasTestes : Base
{
	[Fact]
	public void EfeitosDeImagemDesenhamPeloMaterialComAnguloCentroERaio()
	{
		Engine.Carregar("E1G1F1_R");
		GameObject cam = GameObject.Find("Main Camera");
		cam.AddComponent<SepiaToneEffect>();
		cam.AddComponent<TwirlEffect>().angle = 90;
		cam.AddComponent<VortexEffect>();
		Engine.Frame();
		RenderTexture destino = new RenderTexture();
		// The effects are driven directly with a fresh source and a destination whose identity
		// each blit is then checked against.
		Engine.Evento(cam, "OnRenderImage", new object[] { new RenderTexture(), destino });
		Assert.Empty(Engine.Erros);
		// Blits must come in the order the effects were added to the camera, each material named
		// after its effect.
		Assert.Equal(new[] { "SepiaToneEffect", "TwirlEffect", "VortexEffect" }, Graphics.blits.Select(b => b.Key.name));
		Assert.All(Graphics.blits, b => Assert.Same(destino, b.Value));
		Material twirl = Graphics.blits[1].Key, vortex = Graphics.blits[2].Key;
		// The 90 degrees set on the twirl must reach its material as π/2 radians; the vortex keeps
		// its default of 50 degrees, also passed in radians.
		Assert.Equal(Mathf.PI / 2, twirl.GetFloat("_Angle"), 4);
		Assert.Equal(50 * Mathf.Deg2Rad, vortex.GetFloat("_Angle"), 4);
		Vector4 t = twirl.GetVector("_CenterRadius"), v = vortex.GetVector("_CenterRadius");
		Assert.Equal(new[] { 0.5f, 0.5f, 0.3f, 0.3f, 0.5f, 0.5f, 0.4f, 0.4f }, new[] { t.x, t.y, t.z, t.w, v.x, v.y, v.z, v.w });
	}

	// ----- menu antigo (menu.cs): cena montada aqui, fora da lista do início -----
	static void ConstruirMenuAntigo()
	{
		// The camera starts over alvo0; alvo1 lies 20 units to the right, where navigation moves
		// the camera.
		GameObject cam = Inicio.Obj("Main Camera", null, new Vector3(0, 0, -10));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		menu m = cam.AddComponent<menu>();
		// A liberar of 50 leaves button 60 out of reach even though F060LIB is set, as the
		// blocking test checks.
		m.liberar = 50;
		Inicio.Obj("alvo0", null, new Vector3(0, 0, -10));
		Inicio.Obj("alvo1", null, new Vector3(20, 0, -10));
		// Buttons sit 2 units apart from x=-4 at y=2: "1" at -4, "5" at -2, "7" at 0, "32" at 2,
		// "60" at 4; each has three child renderers the menu shows or hides.
		string[] botoes = { "1", "5", "7", "32", "60" };
		for (int i = 0; i < botoes.Length; i++)
		{
			GameObject b = Inicio.Obj(botoes[i], null, new Vector3(-4 + 2 * i, 2, 0));
			b.tag = "botao";
			b.AddComponent<BoxCollider>();
			for (int f = 0; f < 3; f++) Inicio.Obj("f" + f, b.transform, Vector3.zero).AddComponent<MeshRenderer>();
		}
		// This control shares the name "1" with the first button but is created later, so
		// Tocar("1") picks it rather than the button.
		GameObject controle = Inicio.Obj("1", null, new Vector3(0, -3, 0));
		controle.tag = "controls";
		controle.AddComponent<BoxCollider>();
		m.sair = Inicio.Obj("sair", null, new Vector3(5, -3, 0));
		m.sair.AddComponent<BoxCollider>();
		m.LedVerde = Inicio.Prefab("LedVerde");
		m.LedVerde.tag = "LED";
		m.LedVerde.AddComponent<MeshRenderer>().sharedMaterial = new Material();
		m.screenLoading = Inicio.Obj("Loading", null, Vector3.zero);
		m.screenLoading.AddComponent<GUITexture>();
		m.screenLoading.AddComponent<MenuInterFases>();
		m.somAbreFase = Inicio.Som(Inicio.Obj("somAbreFase", null, Vector3.zero), 1);
		m.somNavegar = Inicio.Som(Inicio.Obj("somNavegar", null, Vector3.zero), 1);
		m.somFaseBloq = Inicio.Som(Inicio.Obj("somFaseBloq", null, Vector3.zero), 1);
		Inicio.Obj("PontosTotais", null, Vector3.zero).AddComponent<TextMesh>();
	}

	static void CarregarMenuAntigo()
	{
		// Only levels 5 and 60 get an unlock key; level 7 has LED data but none.
		PlayerPrefs.SetInt("F005LIB", 1); PlayerPrefs.SetInt("F060LIB", 1);
		PlayerPrefs.SetInt("F001LED", 2); PlayerPrefs.SetInt("F005LED", 1); PlayerPrefs.SetInt("F007LED", 2);
		// The menu total must come to 120: the 100 of level 1 plus the 20 of level 56, without the
		// 1000 of level 57.
		PlayerPrefs.SetInt("F001PTS", 100); PlayerPrefs.SetInt("F056PTS", 20); PlayerPrefs.SetInt("F057PTS", 1000);
		// menuAntigo is built by ConstruirMenuAntigo on load; FASE005 builds nothing, since only
		// its name is checked once a button opens it.
		Engine.Cenas("menuAntigo", "FASE005");
		Engine.Construtor("menuAntigo", ConstruirMenuAntigo);
		Engine.Construtor("FASE005", () => { });
		Engine.Carregar("menuAntigo");
		Engine.Frame();
	}

	/// <summary>Um toque (ou clique) de um frame no ponto da tela sobre o objeto (o último criado com esse nome: o controle "1").</summary>
	static void Tocar(string nome, bool toque)
	{
		// Maps world to screen at 72 pixels a unit around (640, 360): button "5" at (-2, 2, 0)
		// under the camera at (0, 0, -10) gives d = (-144, 144, 720) and the point (496, 504).
		GameObject alvo = Engine.Objetos().Last(g => g.name == nome && g.collider);
		Vector3 d = (alvo.transform.position - Camera.main.transform.position) * 72;
		Vector3 tela = new Vector3(640 + d.x, 360 + d.y, 0);
		if (toque) Input.touches = new[] { new Touch(tela) }; else Input.Mouse(tela, true);
		Engine.Frame();
		// Touch and mouse are both released after the one frame so the press does not carry into
		// the frames that follow.
		Input.touches = new Touch[0]; Input.Mouse(tela, false);
	}

	static string Visiveis(string botao)
	{
		Transform b = GameObject.FindGameObjectsWithTag("botao").First(g => g.name == botao).transform;
		// One character per child of the button, "1" where its renderer is enabled, so "110" means
		// the first two shown.
		return string.Concat(Enumerable.Range(0, 3).Select(i => b.GetChild(i).renderer.enabled ? "1" : "0"));
	}

	[Fact]
	public void MenuAntigoMostraLedsEPontosNavegaPelasPaginasEAbreAFase()
	{
		CarregarMenuAntigo();
		string id = PlayerPrefs.GetString("ID", "0");
		// On first load the menu stores an ID of three numbers from 0 to 89 joined by dashes; the
		// reload later must keep it.
		Assert.Matches(@"^\d+-\d+-\d+$", id);
		Assert.All(id.Split('-'), p => Assert.InRange(int.Parse(p), 0, 89));
		// Button 1 shows two children and button 5 one, for LED values 2 and 1; button 7, with LED
		// 2 but no unlock key, shows none.
		Assert.Equal(new[] { "110", "010", "000", "000", "000" }, new[] { "1", "5", "7", "32", "60" }.Select(Visiveis));
		GameObject[] leds = GameObject.FindGameObjectsWithTag("LED");
		Assert.Equal(4, leds.Length);
		Assert.Contains(new Vector3(-2.4f, 2.8f, -0.5f), leds.Select(l => l.transform.position));
		Assert.Equal("120", GameObject.Find("PontosTotais").GetComponent<TextMesh>().text);

		// Touching the control "1" plays the navigation sound and moves the camera to alvo1.
		Tocar("1", true);
		Assert.True(GameObject.Find("somNavegar").audio.isPlaying);
		List<float> brilho = new List<float>();
		// From frame 91 on the LED's red channel is sampled for 149 frames; it must swing between
		// about 0.34 and 1, a pulse rather than a fixed colour.
		for (int i = 0; i < 240; i++) { Engine.Frame(); if (i > 90) brilho.Add(leds[0].renderer.sharedMaterial.color.r); }
		Assert.InRange(brilho.Min(), 0.33f, 0.36f);
		Assert.InRange(brilho.Max(), 0.99f, 1.02f);
		Assert.True(Vector3.Distance(Camera.main.transform.position, new Vector3(20, 0, -10)) < 0.01f);

		// After a reload the menu must come back on the page it was on (alvo1) with the same ID.
		Engine.Carregar("menuAntigo");
		Engine.Frame();
		Assert.Equal(id, PlayerPrefs.GetString("ID", "0"));
		Assert.Equal("alvo1", Camera.main.GetComponent<menu>().alvo.name);
		GUITexture tela = GameObject.Find("Loading").guiTexture;
		AudioSource abre = GameObject.Find("somAbreFase").audio;
		Assert.False(tela.enabled);
		// Button 5 is unlocked and pressed with the mouse this time; it opens FASE005 with the
		// loading screen shown and its sound playing.
		Tocar("5", false);
		Assert.Equal("FASE005", Application.loadedLevelName);
		Assert.True(tela.enabled && abre.isPlaying);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void MenuAntigoBloqueiaFaseFechadaOuAlemDeLiberarESaiPorSairOuEscape()
	{
		CarregarMenuAntigo();
		AudioSource bloq = GameObject.Find("somFaseBloq").audio;
		// Level 7 has no unlock key and level 60 lies beyond liberar, so both play the blocked
		// sound; it is stopped first so each press is checked on its own.
		foreach (string b in new[] { "7", "60" })
		{
			bloq.Stop();
			Tocar(b, false);
			Assert.True(bloq.isPlaying);
		}
		Assert.Equal("menuAntigo", Application.loadedLevelName);
		Assert.False(GameObject.Find("Loading").guiTexture.enabled);
		// Escape on this menu quits the application, and touching sair writes "sair" to the log.
		Input.Pressionar(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Application.Saiu);
		Tocar("sair", true);
		Assert.Equal("sair", Engine.Log.Last());
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void ScreenshotsAtivaOCenarioCongelaECaptura15TelasAteAProximaFase()
	{
		Engine.Carregar("E1G1F1_R");
		GameObject cam = GameObject.Find("Main Camera");
		GameObject.Find("btPause").AddComponent<MeshRenderer>();
		Renderer pontos = Inicio.Obj("Pontos", cam.transform, Vector3.zero).AddComponent<MeshRenderer>();
		GameObject[] escondidos = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			escondidos[i] = Inicio.Obj("Arvore" + i, null, new Vector3(100 + i, 0, 0));
			escondidos[i].SetActive(false);
			// Each hidden object gets its own activator at x=90, with nothing else to enable or
			// turn off.
			AtivadorObjetos a = Inicio.Obj("AtivadorObjetos", null, new Vector3(90, 0, 0)).AddComponent<AtivadorObjetos>();
			a.Objetos = new[] { escondidos[i] };
			a.Componentes = new MonoBehaviour[0];
			a.Desativar = new GameObject[0];
		}
		cam.AddComponent<Screenshots>();
		// By 2.4 s the activators have shown both objects and the pause button and the camera's
		// Pontos child are hidden, while time still runs.
		Engine.Rodar(2.4f);
		Assert.True(escondidos.All(e => e.activeSelf));
		Assert.False(GameObject.Find("btPause").renderer.enabled || pontos.enabled);
		Assert.Equal(1, Time.timeScale);
		// 0.2 s later time is frozen and the enemy manager is off, so captures see a still scene.
		Engine.Rodar(0.2f);
		Assert.Equal(0, Time.timeScale);
		Assert.False(cam.GetComponent<GestorInimigos>().enabled);

		List<int> quadros = new List<int>();
		List<float> xs = new List<float>();
		// Frames are stepped until level 1 is left, at most 1000; each frame that adds a capture
		// records its index and the camera's x.
		for (int q = 0; q < 1000 && Application.loadedLevel == 1; q++)
		{
			int antes = Application.Capturas.Count;
			Engine.Frame();
			if (Application.Capturas.Count > antes) { quadros.Add(q); xs.Add(cam.transform.position.x); }
		}
		string[] caminhos = Enumerable.Range(1, 15).Select(i => "C:\\Users\\Usuario\\Desktop\\Imgs\\E1G1F1_R" + i + ".png").ToArray();
		Assert.Equal(caminhos, Application.Capturas);
		// Captures come 51 frames apart and the camera moves 1280/72 ≈ 17.78 units between them,
		// one screen width at 72 pixels a unit.
		Assert.All(quadros.Zip(quadros.Skip(1), (a, b) => b - a), d => Assert.Equal(51, d));
		Assert.All(xs.Zip(xs.Skip(1), (a, b) => b - a), d => Assert.Equal(1280 / 72f, d, 3));
		// The log line joins the level name and the first 14 paths with '#'; afterwards level 2 is
		// loaded and time runs again.
		Assert.Contains("E1G1F1_R#" + string.Join("#", caminhos.Take(14)), Engine.Log);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void AnimacaoFerr2DSomaDuracoesEscolheQuadroEPassaDoFim()
	{
		Ferr2D_Animation a = new Ferr2D_Animation("anda");
		// Frames get indices 4, 5, 6 and durations 0.1, 0.2, 0.3, so they end at 0.1, 0.3 and 0.6.
		foreach (float d in new[] { 0.1f, 0.2f, 0.3f }) a.frames.Add(new Ferr2D_Frame { index = a.frames.Count + 4, duration = d });
		a.CalcMax();
		Assert.Equal(0.6f, a.maxTime, 5);
		// Without looping, 0.25 falls in the second frame (0.1 to 0.3) and 0.65, past the end,
		// stays on the last.
		Assert.Equal(new[] { 4, 5, 6, 6 }, new[] { 0.05f, 0.25f, 0.35f, 0.65f }.Select(a.GetFrame));
		a.loop = Ferr2D_LoopMode.Loop;
		// With Loop, 0.65 and 0.85 wrap by 0.6 to 0.05 and 0.25, giving the first and second
		// frames.
		Assert.Equal(new[] { 4, 5 }, new[] { 0.65f, 0.85f }.Select(a.GetFrame));
		float t = 0.5f;
		// UpdateTime reports true only once the time passes maxTime: Loop then wraps 0.7 to 0.1,
		// Once clamps it to 0.6 and Stop leaves it at 0.7.
		Assert.False(a.UpdateTime(ref t));
		Assert.Equal(0.5f, t);
		t = 0.7f;
		Assert.True(a.UpdateTime(ref t));
		Assert.Equal(0.1f, t, 5);
		a.loop = Ferr2D_LoopMode.Once;
		t = 0.7f;
		Assert.True(a.UpdateTime(ref t));
		Assert.Equal(0.6f, t);
		a.loop = Ferr2D_LoopMode.Stop;
		t = 0.7f;
		Assert.True(a.UpdateTime(ref t));
		Assert.Equal(0.7f, t);
	}
}
