/*
 * Plays the game's flow through the engine: the mission menu and its level buttons, the intro's
 * animation events, scoring on kills, checkpoints, the end-of-level tally and save, pausing,
 * losing and the final scene. Helpers load a scene and let it run, push level figures into the
 * scripts' static fields just before the end trigger, read a level's saved figures back from
 * BDfases, and read the digits a score display shows. Checks on a saved tally or a drawn score
 * first wait on the wall clock with Relogio; the other waits use Engine.Rodar.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class FluxoTestes : Base
{
	/// <summary>
	/// Returns null when no robo-tagged object carries an AbrirFase with that id.
	/// </summary>
	static GameObject Botao(string id)
	{
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("robo")) if (g.GetComponent<AbrirFase>() && g.GetComponent<AbrirFase>().FaseID == id) return g;
		return null;
	}
	static void Missoes(string grupo)
	{
		// Loads scene 0, opens the mission screen and picks the group; 2.5 s lets all of the
		// group's buttons come out.
		Engine.Carregar(0);
		Engine.Frame();
		Engine.Clicar(GameObject.Find("btMissoes"));
		Engine.Frame();
		Engine.Clicar(GameObject.Find("Missao" + grupo));
		Engine.Rodar(2.5f);
	}
	/// <summary>The newest digit in each slot ('X' for none).</summary>
	static string Digitos(Transform[] slots)
	{
		string s = "";
		// A slot's newest child is read by the second character of its name, since an older digit
		// can stay in the slot while it plays its exit.
		foreach (Transform t in slots) s += t.childCount > 0 ? t.GetChild(t.childCount - 1).name[1] : 'X';
		return s;
	}
	static Transform[] MenuPt()
	{
		Transform[] t = new Transform[4];
		// The four score slots, in the order Digitos joins them.
		for (int i = 0; i < 4; i++) t[i] = GameObject.Find("MenuPt" + i).transform;
		return t;
	}
	/// <summary>Frames paced by the wall clock, as the menus' OnGUI animations need.</summary>
	static void Relogio(float segundos)
	{
		for (DateTime fim = DateTime.Now.AddSeconds(segundos); DateTime.Now < fim;) { Thread.Sleep(16); Engine.Frame(); }
	}
	static void Fase(string nome)
	{
		Engine.Carregar(nome);
		Engine.Rodar(0.5f);
	}
	/// <summary>Reaches the level's end with the given figures.</summary>
	static void Fim(int checkpoint, int vivos, int tiros, int abatidos)
	{
		// The figures are set just before the trigger so the end of the level sees these numbers
		// rather than what play produced.
		Checkpoint.checkpointIniciado = checkpoint;
		ContadorInimigos.qtdInimigosVivos = vivos;
		mostrarPontos.qtdTiros = tiros;
		mostrarPontos.qtdAbatidos = abatidos;
		Engine.Gatilho(GameObject.Find("Person"), GameObject.Find("FimFase"));
		Engine.Frame();
	}
	static int[] Salvo(string fase)
	{
		// Total first, then C1 to C3; a level never saved reads back as zeros.
		salveFase f = BDfases.lerDadosFase(fase);
		return new[] { f.total, f.C1, f.C2, f.C3 };
	}
	static void Perigo()
	{
		// The hazard gets one frame to start before it touches Person with no relative velocity.
		GameObject h = new GameObject("Espinhos");
		h.AddComponent<DestruidoresRobo>();
		Engine.Frame();
		Engine.Colidir(h, GameObject.Find("Person"), Vector2.zero);
	}

	[Fact]
	public void MenuAbreMissaoDispoeBotoesESoAPrimeiraFaseAbre()
	{
		Engine.Carregar(0);
		Engine.Frame();
		GameObject bt = GameObject.Find("btMissoes");
		Engine.Clicar(bt);
		GameObject tela = GameObject.Find("TelaMissoes");
		Assert.False(bt.activeSelf);
		Assert.True(tela.animation.IsPlaying("TelaAbrir"));
		Assert.Equal(1f, tela.animation["TelaAbrir"].speed);
		Engine.Frame();
		Engine.Clicar(GameObject.Find("Missao1"));
		// Missao2 is clicked 0.2 s after Missao1, while group 1 is still coming out; GRUPO stays
		// "1" and only one button is out so far.
		Engine.Rodar(0.2f);
		Engine.Clicar(GameObject.Find("Missao2"));
		Assert.Equal("1", btMissaoGrupo.GRUPO);
		Assert.Single(GameObject.FindGameObjectsWithTag("robo"));
		Engine.Rodar(2);
		// After 2 s all ten buttons stand; the three positions fit rows of four, 3.4 apart across
		// from x=-4 and 3.2 down from y=4.
		Assert.Equal(10, GameObject.FindGameObjectsWithTag("robo").Length);
		Assert.Equal(new Vector3(-4, 4, 0), Botao("1").transform.position);
		Assert.Equal(new Vector3(6.2f, 4, 0), Botao("4").transform.position);
		Assert.Equal(new Vector3(-0.6f, 0.8f, 0), Botao("6").transform.position);
		for (int i = 2; i <= 10; i++)
		{
			// With no progress saved only level 1 is open: the others have no Collider2D and a
			// closed padlock, so clicking 2 leaves the menu loaded.
			Assert.Null(Botao(i.ToString()).collider2D);
			Assert.False(Botao(i.ToString()).transform.Find("cadeadoAberto").gameObject.activeSelf);
		}
		Assert.True(Botao("1").transform.Find("cadeadoAberto").gameObject.activeSelf);
		Engine.Clicar(Botao("2"));
		Engine.Frame();
		Assert.Equal("menu", Application.loadedLevelName);

		// Clicking the mission screen closes it by playing TelaAbrir backwards from its end (time
		// 1) and brings btMissoes back.
		Engine.Clicar(tela);
		Assert.Equal(-1f, tela.animation["TelaAbrir"].speed);
		Assert.Equal(1f, tela.animation["TelaAbrir"].time);
		Assert.True(tela.animation.IsPlaying("TelaAbrir") && bt.activeSelf);

		Engine.Clicar(Botao("1"));
		Engine.Frame();
		Assert.Equal("faseIntro", Application.loadedLevelName);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void OutraMissaoRetiraOsBotoesAnteriores()
	{
		Missoes("1");
		GameObject[] antigos = GameObject.FindGameObjectsWithTag("robo");
		// Choosing group 2 sends group 1's buttons out with iconeSair; 3 s later they are
		// destroyed and ten new ones stand, level 1 among them locked.
		Engine.Clicar(GameObject.Find("Missao2"));
		Engine.Frame();
		Assert.Equal("2", btMissaoGrupo.GRUPO);
		Assert.All(antigos, g => Assert.True(g.animation.IsPlaying("iconeSair")));
		Engine.Rodar(3);
		Assert.All(antigos, g => Assert.False(g));
		Assert.Equal(10, GameObject.FindGameObjectsWithTag("robo").Length);
		Assert.Null(Botao("1").collider2D);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void PlacarDaFaseSalvaEFaseLiberadaAbre()
	{
		// Level index 0 saved with 4200 points and C1 to C3 of 1, 0, 1, which also unlocks level
		// 2.
		BDfases.salvarDadosFase(0, 4200, 1, 0, 1);
		Missoes("1");
		AbrirFase a = Botao("1").GetComponent<AbrirFase>();
		Engine.Evento(a.gameObject, "ativarPlacar");
		Assert.True(a.placar.activeSelf && a.IdFase.activeSelf);
		Assert.Equal(4200, a.placar.GetComponent<PontosMenu>().pontos);
		// The icons follow C1 to C3: red 1 where the figure is 1, 0.3 where it is 0.
		Assert.Equal(new[] { 1f, 0.3f, 1f }, new[] { a.icCheck, a.icMonstros, a.icPrecisao }.Select(g => g.GetComponent<SpriteRenderer>().color.r));
		Assert.Equal("X1-1", Digitos(a.pontos.posicoes));
		Relogio(0.1f);
		// After a tenth of a second of wall time the board shows 4200 in its first four slots and
		// leaves the fifth empty.
		Assert.Equal("4200X", Digitos(a.placar.GetComponent<PontosMenu>().posicoes));

		Engine.Clicar(Botao("2"));
		Engine.Frame();
		Assert.Equal("E1G1F2_R", Application.loadedLevelName);

		Engine.Carregar(0);
		// FaseInfo in the menu leads through the loading screen to E1G1F2_R: at 0.45 s the bar has
		// not moved, at 2.4 s it sits at its end point with the menu still loaded, and the level
		// is in by 2.6 s.
		Engine.Clicar(GameObject.Find("FaseInfo"));
		Transform barra = GameObject.Find("Loading").transform.GetChild(0);
		Engine.Rodar(0.45f);
		Assert.Equal(Vector3.zero, barra.localPosition);
		Engine.Rodar(1.95f);
		Assert.Equal(new Vector3(-1.087506f, -1.647453f, -0.2552662f), barra.localPosition);
		Assert.Equal("menu", Application.loadedLevelName);
		Engine.Rodar(0.2f);
		Assert.Equal("E1G1F2_R", Application.loadedLevelName);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void IntroSegueOsEventosDaAnimacao()
	{
		Engine.Carregar("faseIntro");
		Engine.Frame();
		GameObject g = GameObject.Find("controleIntro");
		controleIntro c = g.GetComponent<controleIntro>();
		// At start every image and animation is off, only the first galaxy is shown and the ships
		// are hidden.
		Assert.All(c.Imagens, i => Assert.False(i.activeSelf));
		Assert.All(c.anim, a => Assert.False(a.enabled));
		Assert.Equal(new[] { true, false, false }, c.galaxy.Select(x => x.activeSelf));
		Assert.False(c.Naves.activeSelf);

		// Each AtivarImagem turns on the next image in order.
		Engine.Evento(g, "AtivarImagem");
		Engine.Evento(g, "AtivarImagem");
		Assert.Equal(new[] { true, true, false }, c.Imagens.Select(x => x.activeSelf));
		Engine.Evento(g, "abaixarSom");
		// abaixarSom brings the first music to about 0.64 within 1 s, while the first image fades
		// in: alpha 0.6 to 0.9 at 1 s, above 0.9 at 3 s.
		Engine.Rodar(1);
		Assert.InRange(c.musica1.volume, 0.63f, 0.66f);
		SpriteRenderer imagem = c.Imagens[0].GetComponent<SpriteRenderer>();
		Assert.InRange(imagem.color.a, 0.6f, 0.9f);
		Engine.Rodar(2);
		Assert.True(imagem.color.a > 0.9f);
		// evacuar swaps the first music for the second and shows the ships; once amarelar enables
		// the animations the ships reach z≈17 within 1 s.
		Engine.Evento(g, "evacuar");
		Assert.True(!c.musica1.isPlaying && c.musica2.isPlaying && c.Naves.activeSelf);
		Engine.Evento(g, "amarelar");
		Assert.All(c.anim, a => Assert.True(a.enabled));
		Engine.Rodar(1);
		Assert.Equal(17, c.Naves.transform.position.z, 1);

		// Each galaxiaAtivar shows the next galaxy; the first puts the ships at (10, 0, 40) and
		// enables naves, and one second after the second call they are at (20, 0, 60).
		Engine.Evento(g, "galaxiaAtivar");
		Assert.Equal(new[] { false, true, false }, c.galaxy.Select(x => x.activeSelf));
		Assert.Equal(new Vector3(10, 0, 40), c.Naves.transform.position);
		Assert.True(c.Naves.GetComponent<naves>().enabled);
		Engine.Evento(g, "galaxiaAtivar");
		Assert.Equal(new[] { false, false, true }, c.galaxy.Select(x => x.activeSelf));
		Engine.Rodar(1);
		Assert.Equal(new Vector3(20, 0, 60), c.Naves.transform.position);
		Assert.Empty(GameObject.FindGameObjectsWithTag("turbina"));
		// The first image fades from here and is destroyed between 2.9 and 3.1 s later.
		Engine.Rodar(2.9f);
		Assert.True(imagem && imagem.color.a < 0.2f);
		Engine.Rodar(0.2f);
		Assert.False(imagem);

		// escurecer raises GUI alpha to about 0.18 in 1 s; clarear then brings it to about 0.1 in
		// 0.5 s.
		Engine.Evento(g, "escurecer");
		Engine.Rodar(1);
		Assert.InRange(GUI.color.a, 0.17f, 0.2f);
		Engine.Evento(g, "clarear");
		Engine.Rodar(0.5f);
		Assert.InRange(GUI.color.a, 0.08f, 0.11f);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void IntroPulaParaAPrimeiraFaseComTeclasOuMouse()
	{
		// Each key, and the left mouse button as Mouse0, must skip the intro to the first level
		// within one frame; each is released before the next round.
		foreach (KeyCode k in new[] { KeyCode.Space, KeyCode.Escape, KeyCode.X, KeyCode.Y, KeyCode.KeypadEnter, KeyCode.Mouse0 })
		{
			Engine.Carregar("faseIntro");
			Engine.Frame();
			if (k == KeyCode.Mouse0) Input.Mouse(Vector3.zero, true); else Input.Pressionar(k);
			Engine.Frame();
			Assert.Equal("E1G1F1_R", Application.loadedLevelName);
			Input.Soltar(k);
			Input.Mouse(Vector3.zero, false);
		}
	}

	[Fact]
	public void AbateMostraPontosETrocaSoOsDigitosMudados()
	{
		Fase("E1G1F1_R");
		GameObject monstro = GameObject.Find("MonstroAmarelo");
		GameObject tiro = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("ArmaPlasma").GetComponent<ControleArmaPlasma>().tiroLaser);
		Engine.Frame();
		// A laser shot hitting the yellow monster at relative speed 30 kills it: 50 points, one
		// kill and a 50pt marker at (80, 2.5, 15).
		Engine.Colidir(tiro, monstro, new Vector2(30, 0));
		Engine.Frame();
		Assert.Equal(new[] { 50, 1 }, new[] { mostrarPontos.pontos, mostrarPontos.qtdAbatidos });
		Assert.Equal(new Vector3(80, 2.5f, 15), Engine.Objetos().Single(g => g.name == "50pt(Clone)").transform.position);
		Transform[] slots = MenuPt();
		// 50 points fill the last two of the four slots.
		Assert.Equal("XX50", Digitos(slots));
		Transform cinco = slots[2].GetChild(0);
		// Adding 50 makes 100: slot 1 gains a 1 and slot 2 trades its 5 for a 0, the old digit
		// playing numeroSair, while slot 3 keeps its only child since its 0 is unchanged.
		GameObject.Find("Main Camera").GetComponent<mostrarPontos>().mostrarPt(50, Vector3.zero);
		Assert.Equal("X100", Digitos(slots));
		Assert.True(cinco.GetChild(0).animation.IsPlaying("numeroSair"));
		Assert.Equal(1, slots[3].childCount);
		GameObject.Find("Main Camera").GetComponent<mostrarPontos>().mostrarPt(20, Vector3.zero);
		// Each mostrarPt call counts a kill, so two calls after the shot bring kills to 3 and
		// points to 120.
		Assert.Equal(new[] { 120, 3 }, new[] { mostrarPontos.pontos, mostrarPontos.qtdAbatidos });
		Assert.Equal("X120", Digitos(slots));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void Abater10DoZeroMostraMenos()
	{
		Fase("E1G1F1_R");
		// From zero the score goes negative and the minus sign takes a slot of its own.
		GameObject.Find("Main Camera").GetComponent<mostrarPontos>().abater10();
		Assert.Equal(-10, mostrarPontos.pontos);
		Assert.Equal("X-10", Digitos(MenuPt()));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void CheckpointSalvaEReiniciaDaliComOsDados()
	{
		Fase("E1G1F1_R");
		// Figures set by hand so the checkpoint's save can be checked against them.
		mostrarPontos.pontos = 50; mostrarPontos.qtdTiros = 3; mostrarPontos.qtdAbatidos = 1; ContadorInimigos.qtdInimigosVivos = 2;
		Engine.Gatilho(GameObject.Find("Person"), GameObject.Find("Checkpoint1"));
		Engine.Frame();
		// Each figure is stored under FE1G1F1_RCH1 plus a suffix, with the level time, about the
		// 0.5 s the level has run.
		Assert.Equal(new[] { 50, 2, 3, 1 }, new[] { "pts", "MonVivos", "tiros", "abatidos" }.Select(k => PlayerPrefs.GetInt("FE1G1F1_RCH1" + k)));
		float tempo = PlayerPrefs.GetFloat("FE1G1F1_RCH1time");
		Assert.InRange(tempo, 0.45f, 0.55f);
		Assert.Null(GameObject.Find("Checkpoint1"));
		Assert.NotNull(GameObject.Find("particulasCheckpoint(Clone)"));
		Assert.Equal(1, Checkpoint.checkpointIniciar);

		Engine.Clicar(GameObject.Find("btPause"));
		Engine.Frame();
		GameObject opcoes = GameObject.Find("BtOpcoesReiniciar");
		Engine.Clicar(opcoes);
		Engine.Frame();
		Assert.Null(GameObject.Find("Menu"));
		GameObject bt = GameObject.Find("btCheckpoint(Clone)");
		// The checkpoint button appears once, 10 units below the options button.
		Assert.Equal(opcoes.transform.position - new Vector3(0, 10, 0), bt.transform.position);
		Assert.Single(Engine.Objetos(), g => g.name == bt.name);
		Checkpoint.checkpointIniciar = 0;
		Engine.Clicar(bt);
		Engine.Frame();
		Engine.Frame();
		// Restarting there puts Person at x=120 and restores points, shots, kills, living enemies,
		// the level time, controls and normal time; the used checkpoint stays gone.
		Assert.Equal(new Vector3(120, 2.001676f, 0), GameObject.Find("Person").transform.position);
		Assert.Null(GameObject.Find("Checkpoint1"));
		Assert.Equal(new[] { 50, 3, 1, 2 }, new[] { mostrarPontos.pontos, mostrarPontos.qtdTiros, mostrarPontos.qtdAbatidos, ContadorInimigos.qtdInimigosVivos });
		Assert.Equal(tempo, GestorInimigos.timeFase, 1);
		Assert.True(controlePerson.ControlesAtivados && Time.timeScale == 1);

		// Played again from its start, the level's tally no longer counts the checkpoint.
		Engine.Clicar(GameObject.Find("btPause"));
		Engine.Frame();
		Engine.Clicar(GameObject.Find("BtReiniciarFase"));
		Engine.Rodar(0.5f);
		Engine.Gatilho(GameObject.Find("Person"), GameObject.Find("FimFase"));
		Engine.Frame();
		Relogio(1.9f);
		// The same figures as a level ended with every counter at zero, as in the theory's second
		// row.
		Assert.Equal(new[] { 5000, 1, 1, 0 }, Salvo("E1G1F1_R"));

		// A checkpoint code kept from this level restores nothing in the next level's checkpoint of that code.
		GameObject ck = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Checkpoint1"));
		// The copy gets code 2 and is reached in level 1; in level 2 a new code-2 checkpoint must
		// stay in place and Person must stay before x=100.
		ck.GetComponent<Checkpoint>().codCheckpoint = 2;
		Engine.Frame();
		Engine.Gatilho(GameObject.Find("Person"), ck);
		Fase("E1G1F2_R");
		ck = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("Checkpoint1"));
		ck.GetComponent<Checkpoint>().codCheckpoint = 2;
		Engine.Frame();
		Assert.True(ck && GameObject.Find("Person").transform.position.x < 100);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void SemCheckpointSalvoAOpcaoReiniciaAFase()
	{
		Fase("E1G1F1_R");
		GameObject person = GameObject.Find("Person");
		Engine.Clicar(GameObject.Find("btPause"));
		Engine.Frame();
		// With no checkpoint reached, the restart option replaces Person with a new one at (0, 2,
		// 0) and time runs again.
		Engine.Clicar(GameObject.Find("BtOpcoesReiniciar"));
		Engine.Frame();
		Assert.False(person);
		Assert.Equal(new Vector3(0, 2, 0), GameObject.Find("Person").transform.position);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void FimDeFaseLiberaAProximaFazOPlacarESalva()
	{
		Fase("E1G1F1_R");
		mostrarPontos.pontos = 150;
		// Checkpoint 0, 2 enemies alive, 4 shots and 3 kills, on top of 150 points.
		Fim(0, 2, 4, 3);
		// A second end trigger must not open a second menu.
		Engine.Gatilho(GameObject.Find("Person"), GameObject.Find("FimFase"));
		Assert.Single(Engine.Objetos(), g => g.GetComponent<MenuControler>());
		Assert.True(FimFaseChekpoint.fimFase && BDfases.faseLiberada("E1G1F2_R"));
		GameObject menu = GameObject.Find("Menu");
		Assert.Same(GameObject.Find("Main Camera").transform, menu.transform.parent);
		Assert.Equal(new Vector3(0, 0, 2), menu.transform.localPosition);
		Assert.Equal(0, Time.timeScale);
		// The tally is not yet saved 1.5 s of wall time after the end, but is by 2 s.
		Relogio(1.5f);
		Assert.Equal(0, Salvo("E1G1F1_R")[0]);
		Relogio(0.5f);
		Assert.Equal(new[] { 5400, 1, 0, 0 }, Salvo("E1G1F1_R"));
		string[] placares = new string[4];
		for (int i = 0; i < 4; i++) placares[i] = Digitos(GameObject.Find("pointsAd0" + (i + 1)).transform.GetChild(0).GetComponent<PontosMenu>().posicoes);
		// The boards read 3000, 1500, 750 and the total 5400, which is those three plus the 150
		// points.
		Assert.Equal(new[] { "3000", "1500", "X750", "5400X" }, placares);
		GameObject voltar = GameObject.Find("BtVoltar");
		// At the end BtVoltar is dimmed to half alpha and clicking it leaves the menu up.
		Assert.Equal(0.5f, voltar.renderer.material.color.a);
		Engine.Clicar(voltar);
		Engine.Frame();
		Assert.NotNull(GameObject.Find("Menu"));

		// The next level counts its own kills: two shots and none hit.
		Engine.Clicar(GameObject.Find("Menu_BT"));
		Engine.Rodar(0.5f);
		Assert.Equal("E1G1F2_R", Application.loadedLevelName);
		mostrarPontos.qtdTiros = 2;
		Engine.Gatilho(GameObject.Find("Person"), GameObject.Find("FimFase"));
		Engine.Frame();
		Relogio(1.9f);
		Assert.Equal(new[] { 5000, 1, 1, 0 }, Salvo("E1G1F2_R"));
		Engine.Clicar(GameObject.Find("BtReiniciarFase"));
		Engine.Rodar(0.5f);
		// Restarting clears fimFase; ending once more and choosing BtMenu returns to scene 0.
		Assert.True(Application.loadedLevelName == "E1G1F2_R" && !FimFaseChekpoint.fimFase);
		Fim(0, 0, 0, 0);
		Engine.Clicar(GameObject.Find("BtMenu"));
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Assert.Empty(Engine.Erros);
	}

	/// <summary>
	/// Row one ends level 2 at checkpoint 2 with 5 alive and 10 kills from 1 shot, saving 10999 and
	/// only C3; row two, all zeros, saves 5000 with C1 and C2.
	/// </summary>
	[Theory]
	[InlineData("E1G1F2_R", 2, 5, 1, 10, 10999, 0, 0, 1)]
	[InlineData("E1G1F1_R", 0, 0, 0, 0, 5000, 1, 1, 0)]
	public void PlacarLimitaPrecisaoEZeraInimigos(string fase, int checkpoint, int vivos, int tiros, int abatidos, int total, int c1, int c2, int c3)
	{
		Fase(fase);
		Fim(checkpoint, vivos, tiros, abatidos);
		Relogio(1.9f);
		Assert.Equal(new[] { total, c1, c2, c3 }, Salvo(fase));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void PausaParaOTempoSemPlacarEVoltarRetoma()
	{
		Fase("E1G1F1_R");
		Engine.Clicar(GameObject.Find("btPause"));
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		// While paused nothing is tallied, saved or unlocked, even after 1.9 s of wall time.
		Relogio(1.9f);
		Assert.Equal(0, GameObject.Find("pointsAd01").transform.childCount);
		Assert.Equal(0, Salvo("E1G1F1_R")[0]);
		Assert.False(BDfases.faseLiberada("E1G1F2_R"));
		Engine.Clicar(GameObject.Find("BtVoltar"));
		Engine.Frame();
		Assert.Null(GameObject.Find("Menu"));
		float t = GestorInimigos.timeFase;
		Engine.Rodar(0.5f);
		// After BtVoltar the level timer runs again, 0.5 s for 0.5 s.
		Assert.Equal(t + 0.5f, GestorInimigos.timeFase, 1);

		// E opens the pause menu and freezes time; R then restarts, replacing Person.
		Input.Pressionar(KeyCode.E);
		Engine.Frame();
		Input.Soltar(KeyCode.E);
		Engine.Frame();
		Assert.True(GameObject.Find("Menu") && Time.timeScale == 0);
		GameObject person = GameObject.Find("Person");
		Input.Pressionar(KeyCode.R);
		Engine.Frame();
		Input.Soltar(KeyCode.R);
		Assert.False(person);
		Assert.NotNull(GameObject.Find("Person"));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void RoboDestruidoOuVeiculoExplodidoAbreOMenuEm3s()
	{
		// Three ways to lose: a hazard hits Person, the ground is destroyed, or a helicopter's
		// trigger meets a wall.
		for (int causa = 0; causa < 3; causa++)
		{
			Fase("E1G1F1_R");
			if (causa == 0) Perigo();
			if (causa == 1) UnityEngine.Object.Destroy(GameObject.Find("Chao"));
			if (causa == 2)
			{
				GameObject v = new GameObject("Helicoptero");
				v.AddComponent<BoxCollider2D>().isTrigger = true;
				ControleHelicoptero h = v.AddComponent<ControleHelicoptero>();
				h.som = Inicio.Som(v, 1);
				h.particulasDestruicao = Inicio.Prefab("explosaoHelicoptero");
				Engine.Frame();
				GameObject parede = new GameObject("Parede");
				parede.AddComponent<BoxCollider2D>();
				Engine.Gatilho(v, parede);
			}
			while (!SpriteRobo.personDestruido) Engine.Frame();
			// Once Person counts as destroyed the menu appears between 2.9 and 3.1 s, with
			// BtVoltar dimmed and no tally.
			Engine.Rodar(2.9f);
			Assert.Null(GameObject.Find("Menu"));
			Engine.Rodar(0.2f);
			Assert.NotNull(GameObject.Find("Menu"));
			Relogio(1.9f);
			Assert.Equal(0.5f, GameObject.Find("BtVoltar").renderer.material.color.a);
			Assert.Equal(0, GameObject.Find("pointsAd01").transform.childCount);
		}
		// No way of losing unlocks level 2.
		Assert.False(BDfases.faseLiberada("E1G1F2_R"));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void FimDeJogoDepoisDeFaseTerminadaNaoSalvaNemLibera()
	{
		Fase("E1G1F1_R");
		Fim(0, 0, 0, 0);
		Engine.Clicar(GameObject.Find("Menu_BT"));
		Engine.Rodar(0.5f);
		// Losing in level 2 after finishing level 1 still opens the menu, but leaves level 2's
		// record empty and level 3 locked.
		Perigo();
		Engine.Rodar(3.1f);
		Relogio(1.9f);
		Assert.NotNull(GameObject.Find("Menu"));
		Assert.Equal(new[] { 0, 0, 0, 0 }, Salvo("E1G1F2_R"));
		Assert.False(BDfases.faseLiberada("E1G1F3_R"));
	}

	[Fact]
	public void CenaFinalEscureceClareiaEVoltaAoMenu()
	{
		Engine.Carregar("faseFim");
		Engine.Rodar(3);
		GameObject g = GameObject.Find("faseFinalControler");
		// On the final scene escurecer brings GUI alpha to about 0.63 in 1 s, clarear to about
		// 0.45 in the next second, and the menu event loads the menu.
		Engine.Evento(g, "escurecer");
		Engine.Rodar(1);
		Assert.InRange(GUI.color.a, 0.62f, 0.65f);
		Engine.Evento(g, "clarear");
		Engine.Rodar(1);
		Assert.InRange(GUI.color.a, 0.44f, 0.47f);
		Engine.Evento(g, "menu");
		Engine.Frame();
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Empty(Engine.Erros);
	}
}
