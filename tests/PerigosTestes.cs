/*
 * Tests the level's hazards by building each one by hand inside the loaded level. Each hazard is a
 * fireball, shot, destroyer, bubble, cloud, snowflake, drop, metal ball or energy. The static
 * builders attach the colliders, particles, sounds, animations and prefabs that the scripts read.
 * Each test moves time forward with Engine.Frame or Engine.Rodar and fakes contacts with
 * Engine.Colidir or Engine.Gatilho. It then asserts on positions, component state and which
 * objects were destroyed. xUnit builds a fresh instance for each test and calls Dispose after it,
 * so every test also fails when a script threw.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PerigosTestes : Base, System.IDisposable
{
	// No script message may throw in any of these runs.
	public void Dispose() { Assert.Empty(Engine.Erros); }

	/// <summary>
	/// Loads the level and steps one frame before looking up the robot, so every test starts with
	/// the level already run once. It returns the root object named "Person".
	/// </summary>
	static GameObject Fase()
	{
		Engine.Carregar("E1G1F1_R");
		Engine.Frame();
		return GameObject.Find("Person");
	}
	static Vector3 Ponto(float x, float y) { return new Vector3(x, y, 0); }
	/// <summary>
	/// Builds a tagged object with a BoxCollider2D, which is the collider that Colidir and Gatilho
	/// contacts need. A null or destroyed parent converts to false in Unity, so the object stays at
	/// the root.
	/// </summary>
	static GameObject Coisa(string nome, Vector3 pos, string tag = "Untagged", GameObject pai = null)
	{
		GameObject g = Inicio.Obj(nome, pai ? pai.transform : null, pos);
		g.tag = tag;
		g.AddComponent<BoxCollider2D>();
		return g;
	}
	/// <summary>
	/// The hazard tests pass this "neutroMissel"-tagged object to show that such contacts leave the
	/// hazard untouched.
	/// </summary>
	static GameObject Neutro() { return Coisa("sensor", Vector3.zero, "neutroMissel"); }
	/// <summary>
	/// Zero gravity keeps the object at its height, so only the scripts move it.
	/// </summary>
	static GameObject Corpo(GameObject g) { g.AddComponent<Rigidbody2D>().gravityScale = 0; return g; }
	static GameObject Filho(GameObject g, string nome) { return g.transform.FindChild(nome).gameObject; }
	static GameObject Parte(GameObject pai, string nome) { return Inicio.Obj(nome, pai.transform, Vector3.zero); }
	static Vector3 Pos(GameObject g) { return g.transform.position; }
	/// <summary>
	/// Steps at most 1200 frames. If the condition never becomes true it returns without failing,
	/// and the assertions that follow catch it.
	/// </summary>
	static void Ate(System.Func<bool> condicao) { for (int i = 0; i < 1200 && !condicao(); i++) Engine.Frame(); }
	/// <summary>
	/// Uses Unity's component-to-bool conversion, so only objects that have a T are counted.
	/// </summary>
	static int Contar<T>() where T : Component { return System.Array.FindAll(Engine.Objetos(), g => g.GetComponent<T>()).Length; }
	/// <summary>
	/// The tolerance is 0.2 units, and the failure message shows both vectors.
	/// </summary>
	static void Perto(Vector3 esperado, Vector3 real) { Assert.True(Vector3.Distance(esperado, real) < 0.2f, esperado + " ~ " + real); }
	/// <summary>
	/// The menu counts as open only when the "Menu" object exists and the game is paused at
	/// timeScale 0.
	/// </summary>
	static bool MenuAberto() { return GameObject.Find("Menu") && Time.timeScale == 0; }

	// A fireball: its flight effect ("Ball") and its explosion particles, off until it blows up.
	static T Bola<T>(Vector3 pos) where T : bolaFogo
	{
		// Zero gravity, with the circle collider off. The second test expects the script to turn
		// it on after a frame.
		GameObject g = Corpo(Inicio.Obj("bolaFogo", null, pos));
		g.AddComponent<CircleCollider2D>().enabled = false;
		// The "Ball" child carries the ProjectileCollisionBehaviour whose colidiu flag shows that
		// the ball hit something.
		Inicio.Particulas(Parte(g, "Ball")).gameObject.AddComponent<ProjectileCollisionBehaviour>();
		Inicio.Particulas(Parte(g, "Explosion")).enableEmission = false;
		// The script is added only after every child exists.
		return g.AddComponent<T>();
	}
	// A missile fired from its launcher, flying on +x.
	static GameObject Missil(Vector3 pos)
	{
		// A trigger tagged "Missel", which the destroyer, cloud and collector tests look for.
		GameObject m = Corpo(Coisa("Missel", pos, "Missel"));
		m.collider2D.isTrigger = true;
		Inicio.Som(m, 1);
		foreach (string f in new[] { "FumacaMIssel", "Propulsao" }) Inicio.Particulas(Parte(m, f));
		Parte(m, "FumacaPropulsor0").AddComponent<TrailRenderer>();
		Parte(m, "foguete").AddComponent<SpriteRenderer>();
		// The launcher with its "MisselCanhaoAbrir" animation is a separate root object, not a
		// child of the missile.
		Inicio.Anim(Inicio.Obj("Arma1Suporte_0", null, Vector3.zero), "MisselCanhaoAbrir");
		Missel missel = m.AddComponent<Missel>();
		missel.Explosao = Inicio.Prefab("explosaoMissel");
		// One frame runs before disparar, so the Missel component has already been through a frame
		// when it is fired.
		Engine.Frame();
		missel.disparar();
		return m;
	}
	// An enemy shot with the effects it shows when it explodes.
	static GameObject Tiro(float y)
	{
		// Shots start at x 90, and the test waits for them to move toward lower x.
		GameObject t = Corpo(Coisa("tiro", Ponto(90, y)));
		// These three children are plain objects. The shot tests check whether "Explosao" and
		// "ClaraoTiroMetralha" get activated.
		foreach (string f in new[] { "FumacaPretaTiroMetralha", "ClaraoTiroMetralha", "Explosao" }) Parte(t, f);
		foreach (string f in new[] { "CabecaTrail", "trail" }) Inicio.Particulas(Parte(t, f));
		return t;
	}
	// A storm cloud: a trigger with thunder, lightning particles and three lights.
	static GameObject Nuvem(out Animation[] luzes)
	{
		GameObject g = Coisa("Nuvem", Ponto(20, 6));
		g.collider2D.isTrigger = true;
		Inicio.Som(g, 2);
		Inicio.Particulas(Parte(g, "raios"));
		luzes = new Animation[3];
		// Three lights named luz0 to luz2, each with the "NUvemPretaRaio" clip. They are returned
		// through out so tests can check which ones play.
		for (int i = 0; i < 3; i++) luzes[i] = Inicio.Anim(Parte(g, "luz" + i), "NUvemPretaRaio");
		return g;
	}

	[Fact]
	public void BolaDeFogoVoaAteORoboExplodeNeleEOMenuDeFimDeJogoAbre()
	{
		// The ball starts at (60, 2), ahead of the robot on x.
		GameObject robo = Fase(), g = Bola<bolaFogo>(Ponto(60, 2)).gameObject;
		// Runs until the ball is less than 1 unit ahead of the robot. The next line checks that
		// this meeting happens with the robot between x 20 and 30.
		Ate(() => Pos(g).x - Pos(robo).x < 1);
		Assert.InRange(Pos(robo).x, 20, 30);
		// A collision with a relative velocity of -21 on x. After 0.05 s the ball must have
		// flagged the hit, started its explosion, lost its collider and script, and destroyed the
		// robot and its body part.
		Engine.Colidir(g, robo, new Vector2(-21, 0));
		Engine.Rodar(0.05f);
		Assert.True(Filho(g, "Ball").GetComponent<ProjectileCollisionBehaviour>().colidiu);
		Assert.True(Filho(g, "Explosion").particleSystem.enableEmission);
		Assert.False(g.collider2D || g.GetComponent<bolaFogo>() || robo || GameObject.Find("PersonRoboCorpo1"));
		// The end-of-game menu must be open 3.1 s after the hit.
		Engine.Rodar(3.1f);
		Assert.True(MenuAberto());
	}

	[Fact]
	public void BolaDeFogoPoupaExcecoesENeutrosEExplodeNaPecaDoRobo()
	{
		// The conveyor is tagged "robo" and parented under the robot, so it stands for one of the
		// robot's pieces.
		GameObject robo = Fase(), esteira = Coisa("Esteira", Ponto(0, -1), "robo", robo);
		bolaFogo bola = Bola<bolaFogo>(Ponto(40, 2));
		GameObject g = bola.gameObject;
		bola.tagsExecao = new[] { "Inimigo" };
		bola.exececoes = new[] { Coisa("amigo", Ponto(39, 2)) };
		// This frame lets the ball turn its collider on before the contacts.
		Engine.Frame();
		// Each of the four objects is an exception object, an exception tag, the neutral tag or
		// "AnulaMissel". Each touches the ball both as a collision and as a trigger, and the ball
		// must stay whole with its explosion still off.
		foreach (GameObject o in new[] { bola.exececoes[0], Coisa("m", Vector3.zero, "Inimigo"), Neutro(), Coisa("z", Vector3.zero, "AnulaMissel") })
		{
			Engine.Colidir(g, o, Vector2.zero);
			Engine.Gatilho(g, o);
		}
		Engine.Frame();
		Assert.True(bola && g.collider2D.enabled && !Filho(g, "Explosion").particleSystem.enableEmission);
		// A hit on the robot's piece explodes the ball, and both the ball and the whole robot are
		// gone within 0.05 s.
		Engine.Colidir(g, esteira, Vector2.zero);
		Engine.Rodar(0.05f);
		Assert.True(Filho(g, "Explosion").particleSystem.enableEmission);
		Assert.False(bola || robo);
	}

	[Fact]
	public void EmissorPoderDisparaDeCadaPontoEmTurnoEABolaVerdeDeixaAExplosaoParaTras()
	{
		Fase();
		// The emitter sits at (40, 6). Its points have local y 0, 1 and 2, so the shots appear at
		// world y 6, 7 and 8.
		EmissorPoder emissor = Inicio.Obj("Emissor", null, Ponto(40, 6)).AddComponent<EmissorPoder>();
		emissor.pontos = new GameObject[3];
		for (int i = 0; i < 3; i++) emissor.pontos[i] = Inicio.Obj("ponto" + i, emissor.transform, Ponto(0, i));
		BolaFogoVerde verde = Bola<BolaFogoVerde>(Vector3.zero);
		GameObject p = verde.gameObject;
		verde.ExplosaoParticulas = Parte(p, "ExplosaoVerde");
		verde.ExplosaoParticulas.SetActive(false);
		verde.particulasParar = new[] { Filho(p, "Ball").particleSystem };
		verde.destroy = new[] { Parte(p, "brilho") };
		verde.destroyScrits = new MonoBehaviour[] { p.AddComponent<DestruidoresRobo>() };
		// The hand-built green ball becomes the template that the emitter copies. Copies carry the
		// name "InimigoTiro".
		emissor.particula = Engine.Prefab(p);
		Engine.Rodar(6.15f);
		List<GameObject> tiros = new List<GameObject>(System.Array.FindAll(Engine.Objetos(), o => o.name == "InimigoTiro"));
		// Four shots in 6.15 s, in the order 6, 7, 8, 6. After the third point the emitter goes
		// back to the first.
		Assert.Equal(new float[] { 6, 7, 8, 6 }, tiros.ConvertAll(o => Pos(o).y));
		GameObject g = tiros[0], expl = Filho(g, "ExplosaoVerde"), brilho = Filho(g, "brilho");
		// The first shot hits a plain untagged collider at its own position.
		Engine.Gatilho(g, Coisa("rocha", Pos(g)));
		Engine.Frame();
		// The green explosion is activated and detached, so it no longer depends on the shot.
		Assert.True(expl.activeSelf && expl.transform.parent == null);
		// The hit stops the "Ball" particles and destroys "brilho", the scripts in destroyScrits,
		// the collider and the ball script.
		Assert.False(Filho(g, "Ball").particleSystem.enableEmission || brilho || g.GetComponent<DestruidoresRobo>() || g.collider2D || g.GetComponent<bolaFogo>());
		// The shot still exists 4.8 s after the hit, is gone by 5.1 s, and the detached explosion
		// outlives it.
		Engine.Rodar(4.8f);
		Assert.True(g);
		Engine.Rodar(0.3f);
		Assert.True(!g && expl);
	}

	[Fact]
	public void TirosInimigosIgnoramORoboMatamOsMonstrosEExplodemNoCenario()
	{
		// m2 is a copy of the yellow monster placed at (80, 4.5), in the path of shot t.
		GameObject robo = Fase(), m1 = GameObject.Find("MonstroAmarelo"), m2 = (GameObject)Object.Instantiate(m1, Ponto(80, 4.5f), Quaternion.identity);
		// Shot a flies at y 2.5 with MetralhadoraParticulas. Shot t flies at y 4.5 with
		// TiroDestroySoCenario, which explodes only through its Explodir list.
		GameObject a = Tiro(2.5f), t = Tiro(4.5f), fogo = Filho(t, "Explosao");
		a.AddComponent<MetralhadoraParticulas>();
		TiroDestroySoCenario tiro = t.AddComponent<TiroDestroySoCenario>();
		tiro.Explodir = new[] { fogo };
		tiro.Parar = new[] { Filho(t, "trail").particleSystem };
		// Waits until shot a has moved from x 90 to at most 80.5.
		Ate(() => Pos(a).x <= 80.5f);
		// Contacts with the robot and with a neutral object leave both shots unexploded and keep
		// their colliders.
		foreach (GameObject o in new[] { a, t })
		{
			Assert.False(Filho(o, "Explosao").activeSelf);
			Engine.Gatilho(o, robo);
			Engine.Gatilho(o, Neutro());
		}
		Assert.True(a.collider2D && t.collider2D);
		Engine.Gatilho(a, m1);
		Engine.Gatilho(t, m2);
		Engine.Frame();
		Assert.False(m1 || m2);
		// The two kills together leave the static score at 100.
		Assert.Equal(100, mostrarPontos.pontos);
		// Shot a explodes on the monster: its explosion and flash turn on, it becomes kinematic,
		// its trail stops, and its collider and script are removed.
		Assert.True(Filho(a, "Explosao").activeSelf && Filho(a, "ClaraoTiroMetralha").activeSelf && a.rigidbody2D.isKinematic);
		Assert.False(Filho(a, "trail").particleSystem.enableEmission || a.collider2D || a.GetComponent<MetralhadoraParticulas>());
		// Shot t passes through its monster untouched and keeps its collider.
		Assert.True(tiro && t.collider2D && !fogo.activeSelf);
		// A loose box 3 units ahead of shot t on x, so the blast can push it.
		GameObject caixa = Corpo(Coisa("caixa", Pos(t) + Ponto(3, 0)));
		// A hit on plain scenery explodes shot t. Its fire turns on, its trail stops, its collider
		// goes, and the box is pushed to a y velocity of about 20.
		Engine.Gatilho(t, Coisa("rocha", Pos(t)));
		Engine.Rodar(0.05f);
		Assert.True(fogo.activeSelf);
		Assert.False(tiro.Parar[0].enableEmission || t.collider2D);
		Assert.Equal(20, caixa.rigidbody2D.velocity.y, 1);
		Engine.Rodar(2.1f);
		// Both shots are gone 2.1 s later, and the robot was never harmed.
		Assert.True(!a && !t && robo);
	}

	[Fact]
	public void DestruidorMataORoboSomeSeTemParticulasEDerrubaMisseis()
	{
		// The missile is fired from (15, 4) toward the two destroyers at (20, 2) and (21, 2).
		GameObject robo = Fase(), missil = Missil(Ponto(15, 4));
		DestruidoresRobo[] d = new DestruidoresRobo[2];
		for (int i = 0; i < 2; i++)
		{
			d[i] = Coisa("espinho", Ponto(20 + i, 2)).AddComponent<DestruidoresRobo>();
			d[i].particulas = Inicio.Prefab("faiscas");
		}
		// The second destroyer keeps destroy off. The test expects it to survive its own hit while
		// the first one is removed.
		d[1].destroy = false;
		Engine.Rodar(0.2f);
		// The destroyer downs the missile. It disables the Missel script, turns its collider into
		// a solid one and sets its mass to 30.
		Engine.Gatilho(d[0].gameObject, missil);
		Assert.False(missil.GetComponent<Missel>().enabled || missil.collider2D.isTrigger);
		Assert.Equal(30, missil.rigidbody2D.mass);
		Engine.Rodar(0.5f);
		// Half a second later the missile is falling faster than 4 units per second and still
		// moves at exactly 7 on x.
		Assert.True(missil.rigidbody2D.velocity.y < -4 && missil.rigidbody2D.velocity.x == 7);
		Engine.Colidir(d[0].gameObject, robo, new Vector2(-13, 0));
		Engine.Gatilho(d[1].gameObject, robo);
		Engine.Rodar(0.25f);
		// 0.25 s after hitting the robot, the first destroyer is gone, the second and the robot
		// remain, and each hit left one "faiscas" copy.
		Assert.Equal(new[] { false, true, true }, new bool[] { d[0], d[1], robo });
		Assert.Equal(2, System.Array.FindAll(Engine.Objetos(), g => g.name == "faiscas(Clone)").Length);
		Engine.Rodar(0.2f);
		// The robot is removed between 0.25 s and 0.45 s after the hits.
		Assert.False(robo);
	}

	[Fact]
	public void BolhaEngoleORoboSegueCresceEGiraAteOMenuDeFimDeJogo()
	{
		GameObject robo = Fase(), corpo = GameObject.Find("PersonRoboCorpo1");
		// Three seconds of play let the robot move before the bubble is placed 2 units right of it
		// and 1 unit up.
		Engine.Rodar(3);
		DestruidoresRobo bolha = Coisa("bolha", Pos(robo) + Ponto(2, 1)).AddComponent<DestruidoresRobo>();
		bolha.bolha = true;
		bolha.collider2D.isTrigger = true;
		// Swallowing the robot zeroes its gravity, turns off the bubble's collider and SpriteRobo,
		// and clears the static controls flag.
		Engine.Gatilho(bolha.gameObject, robo);
		Assert.Equal(0, robo.rigidbody2D.gravityScale);
		Assert.False(bolha.collider2D.enabled || robo.GetComponent<SpriteRobo>().enabled || controlePerson.ControlesAtivados);
		// After a second both bodies are kinematic. The bubble sits on the body, within 0.2, grown
		// to a scale of 2.65 to 2.8, and the body has turned.
		Engine.Rodar(1);
		Assert.True(corpo.rigidbody2D.isKinematic && robo.rigidbody2D.isKinematic);
		Perto(Pos(corpo), bolha.transform.position);
		Assert.InRange(bolha.transform.localScale.x, 2.65f, 2.8f);
		Assert.NotEqual(0, corpo.transform.eulerAngles.z);
		Engine.Rodar(2.1f);
		// The menu opens while the robot object is still there.
		Assert.True(MenuAberto() && robo);
	}

	[Fact]
	public void NuvemPretaRelampejaMataORoboExplodeMisseisEApagaAposAVida()
	{
		// The missile at (19, 6) starts 1 unit left of the cloud at (20, 6).
		GameObject robo = Fase(), missil = Missil(Ponto(19, 6)), g = Nuvem(out Animation[] luzes);
		NuvemPreta nuvem = g.AddComponent<NuvemPreta>();
		nuvem.luzNuvem = luzes;
		nuvem.raios = Filho(g, "raios").particleSystem;
		nuvem.trovao = g.audio;
		nuvem.NuvParar = new[] { Inicio.Particulas(Parte(g, "chuva")) };
		nuvem.NuvParar[0].Play();
		// The rain is already playing. vida 2 is the lifetime that the last assertions check.
		nuvem.vida = 2;
		// Touching the missile starts the lightning particles, the thunder and all three lights at
		// once.
		Engine.Gatilho(g, missil);
		Assert.True(nuvem.raios.isPlaying && nuvem.trovao.isPlaying && System.Array.TrueForAll(luzes, l => l.IsPlaying("NUvemPretaRaio")));
		Engine.Frame();
		// On the next frame the missile is gone and a copy of its explosion prefab exists.
		Assert.True(!missil && GameObject.Find("explosaoMissel(Clone)"));
		Engine.Gatilho(g, robo);
		Engine.Rodar(0.05f);
		Assert.False(robo);
		Engine.Rodar(1.8f);
		// At 1.85 s after the robot contact the cloud is still active. By 2.05 s its collider is
		// off, the component is destroyed and the rain has stopped.
		Assert.True(g.collider2D.enabled && nuvem);
		Engine.Rodar(0.2f);
		Assert.False(g.collider2D.enabled || nuvem || nuvem.NuvParar[0].isPlaying);
	}

	[Fact]
	public void NuvemDeRaioPeriodicoSoMataDuranteORaioAIntervalosAleatorios()
	{
		GameObject robo = Fase(), g = Nuvem(out Animation[] luzes);
		NuvemPretaRaioPeriodico n = g.AddComponent<NuvemPretaRaioPeriodico>();
		n.luzNuvem = luzes;
		n.raios = Filho(g, "raios").particleSystem;
		n.trovao = g.audio;
		n.timeDelayDestroRobo = 1;
		List<float> raios = new List<float>();
		// Steps 1/60 s frames and records the time of each false-to-true change of Disparar. It
		// stops after six strikes or 30 s of game time.
		for (float t = 0; raios.Count < 6 && t < 30; t += 1 / 60f)
		{
			bool antes = n.Disparar;
			Engine.Frame();
			if (n.Disparar && !antes) raios.Add(t);
		}
		// The first strike comes at 2 s, within 0.05.
		Assert.Equal(2, raios[0], 0.05);
		// Each gap minus 0.55 must lie between 0.75 and 3.05. For example, strikes at 2.0 s and
		// 4.0 s give 2.0 - 0.55 = 1.45, which passes.
		for (int i = 1; i < 6; i++) Assert.InRange(raios[i] - raios[i - 1] - 0.55f, 0.75f, 3.05f);
		// The loop ends on a rising edge, so a strike is in progress here.
		Assert.True(n.raios.isPlaying && n.trovao.isPlaying && luzes[2].IsPlaying("NUvemPretaRaio"));
		Engine.Gatilho(g, robo);
		// A contact during the strike adds exactly one GameOverDelay.
		Assert.Equal(1, Contar<GameOverDelay>());
		// Once the strike ends, another contact adds nothing.
		Ate(() => !n.Disparar);
		Engine.Gatilho(g, robo);
		Assert.Equal(1, Contar<GameOverDelay>());
		// SempreDetecta makes a contact outside a strike count too.
		n.SempreDetecta = true;
		Engine.Gatilho(g, robo);
		Assert.Equal(2, Contar<GameOverDelay>());
		// With timeDelayDestroRobo at 1, the robot is gone after 1.1 s.
		Engine.Rodar(1.1f);
		Assert.False(robo);
	}

	[Fact]
	public void NuvemRoxaSoltaBolasAIntervalosAleatoriosEAcendeAsLuzesEmTurno()
	{
		Fase();
		GameObject g = Nuvem(out Animation[] luzes);
		NuvemRoxaEmiter nuvem = g.AddComponent<NuvemRoxaEmiter>();
		nuvem.luzNuvem = luzes;
		nuvem.animationClip = "NUvemPretaRaio";
		nuvem.bola = Inicio.Prefab("bolaRoxa");
		System.Diagnostics.Stopwatch relogio = System.Diagnostics.Stopwatch.StartNew();
		Engine.Frame();
		// The first frame must finish within 500 ms of real time.
		Assert.InRange(relogio.ElapsedMilliseconds, 0, 500);
		List<float> soltas = new List<float>();
		int proxima = 0;
		// Watches 12 s of 1/60 s frames and records a release each time the number of "bolaRoxa"
		// copies grows.
		for (float t = 0; t < 12; t += 1 / 60f)
		{
			Engine.Frame();
			GameObject[] bolas = System.Array.FindAll(Engine.Objetos(), o => o.name == "bolaRoxa(Clone)");
			if (bolas.Length == soltas.Count) continue;
			soltas.Add(t);
			// Each new ball appears at the cloud's x and y, with z 3.
			Perto(new Vector3(20, 6, 3), Pos(bolas[bolas.Length - 1]));
			// A light counts as lit on this frame only if its clip is playing at time 0, meaning
			// it started this frame.
			System.Predicate<Animation> acesa = l => l.IsPlaying("NUvemPretaRaio") && l["NUvemPretaRaio"].time == 0;
			int acesas = System.Array.FindAll(luzes, acesa).Length;
			Assert.InRange(acesas, 1, 3);
			// One to three lights are lit per release, taken in turn from proxima. For example,
			// with proxima 2 and two lit, luzes[2] and luzes[0] must be lit, and proxima becomes
			// 1.
			for (int i = 0; i < acesas; i++) Assert.True(acesa(luzes[(proxima + i) % 3]));
			proxima = (proxima + acesas) % 3;
		}
		Assert.Equal(1, soltas[0], 0.05);
		// The first release comes at 1 s, and each later gap is 0.75 to 1.28 s.
		for (int i = 1; i < soltas.Count; i++) Assert.InRange(soltas[i] - soltas[i - 1], 0.75f, 1.28f);
	}

	[Fact]
	public void FlocoDeNeveCongelaORoboPelaEsteiraEGrudaOndeCaiNoCenario()
	{
		// The conveyor is tagged "robo" and parented under the robot, so the snowflake reaches the
		// robot through it.
		GameObject robo = Fase(), corpo = GameObject.Find("PersonRoboCorpo1"), esteira = Coisa("Esteira", Ponto(0, -1), "robo", robo);
		esteira.AddComponent<RoboEsteira>();
		FlocoNeve[] f = new FlocoNeve[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject neve = Inicio.Obj("Neve", null, Ponto(40 + 10 * i, 8));
			// Each snowflake's parent falls slowly, at gravity 0.2, from (40, 8) or (50, 8).
			neve.AddComponent<Rigidbody2D>().gravityScale = 0.2f;
			f[i] = Coisa("Floco", Vector3.zero, "Untagged", neve).AddComponent<FlocoNeve>();
			f[i].gameObject.AddComponent<Animator>();
			f[i].gameObject.AddComponent<materialQuebrar>().estilhaco = Inicio.Prefab("estilhaco");
			f[i].Gelo = Inicio.Prefab("Gelo");
		}
		Engine.Rodar(1);
		Transform queda = f[1].transform.parent;
		// Landing on scenery stops the parent, keeps the snowflake alive and removes its Animator.
		Engine.Gatilho(f[1].gameObject, Coisa("rocha", queda.position));
		Vector3 pousou = queda.position;
		Engine.Rodar(1);
		Assert.True(queda.position == pousou && f[1] && !f[1].GetComponent<Animator>());
		// Touching the conveyor puts a "Gelo" copy under the body, at its position. It clears the
		// controls, shooting and jetpack flags and destroys the snowflake.
		Engine.Gatilho(f[0].gameObject, esteira);
		Engine.Frame();
		Perto(Pos(corpo), corpo.transform.FindChild("Gelo(Clone)").position);
		Assert.False(controlePerson.ControlesAtivados || controlePerson.TiroAtivado || controlePerson.JetPackAtivado || f[0]);
		Engine.Rodar(3.1f);
		// The menu opens while the frozen robot still exists, with SpriteRobo.v at 0.
		Assert.True(MenuAberto() && robo && robo.GetComponent<SpriteRobo>().v == 0);
	}

	[Fact]
	public void GotaFlutuaEngoleORoboEGrudaNoQueAtinge()
	{
		GameObject robo = Fase();
		GameObject[] gotas = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Each drop is a child of its own parent, at (20, 5) and (40, 5).
			gotas[i] = Coisa("Gota", Vector3.zero, "Untagged", Inicio.Obj("GotaPai", null, Ponto(20 + 20 * i, 5)));
			gotas[i].AddComponent<Animator>();
			gotas[i].AddComponent<GotaSemGravidade>().GotaEngolir = Inicio.Prefab("GotaEngolir");
		}
		GameObject a = gotas[0], b = gotas[1], plataforma = Coisa("plataforma", Ponto(40, 2));
		// a's parent is turned 180 degrees. After a second, a is checked at (20, 7).
		a.transform.parent.rotation = Quaternion.Euler(0, 0, 180);
		Engine.Rodar(1);
		Perto(Ponto(20, 7), Pos(a));
		// A drop touching a drop keeps its Animator speed at 1. A drop touching the platform sets
		// its speed to 0.
		Engine.Gatilho(a, b);
		Engine.Gatilho(b, plataforma);
		Assert.Equal(new[] { 1f, 0f }, new[] { a.GetComponent<Animator>().speed, b.GetComponent<Animator>().speed });
		Vector3 pos = Pos(b);
		// Moving the platform by (3, -1) carries the stuck drop along with it.
		plataforma.transform.position += Ponto(3, -1);
		Engine.Rodar(0.5f);
		Perto(pos + Ponto(3, -1), Pos(b));
		Vector3 posA = Pos(a);
		// Touching the robot destroys the drop and leaves a "GotaEngolir" copy where the drop was.
		Engine.Gatilho(a, robo);
		Engine.Frame();
		Assert.False(a);
		Perto(posA, Pos(GameObject.Find("GotaEngolir(Clone)")));
	}

	[Fact]
	public void BolaMetalicaPersegueORoboGrudaEPesaEOColetorPrendeBolasEMisseis()
	{
		GameObject robo = Fase(), a = Coisa("BolaMetalica", Ponto(10, 10)), b = Coisa("BolaMetalica", Ponto(30, 10));
		a.AddComponent<BolaMetalica>();
		b.AddComponent<BolaMetalica>();
		// The distance to the robot must shrink by more than 2 units in 0.3 s.
		Engine.Rodar(0.5f);
		float d = Vector3.Distance(Pos(a), Pos(robo));
		Engine.Rodar(0.3f);
		Assert.True(Vector3.Distance(Pos(a), Pos(robo)) < d - 2);
		Engine.Gatilho(a, robo);
		// Sticking to the robot sets the robot's mass to 77.5.
		Assert.Equal(77.5f, robo.rigidbody2D.mass);
		Vector3 ofs = Pos(a) - Pos(robo);
		// The missile and the "neutroMissel"-tagged collector are both placed at ball b.
		GameObject missil = Missil(Pos(b)), coletor = Coisa("Coletor", Pos(b), "neutroMissel");
		coletor.AddComponent<ColetorBolaMetalica>();
		Engine.Gatilho(coletor, b);
		Engine.Gatilho(coletor, missil);
		// The collector disables the ball script and the missile script.
		Assert.False(b.GetComponent<BolaMetalica>().enabled || missil.GetComponent<Missel>().enabled);
		Vector3 pb = Pos(b), pm = Pos(missil);
		// Raising the collector by 5 must carry the ball and the missile with it. Ball a must keep
		// its offset from the robot.
		coletor.transform.position += Ponto(0, 5);
		Engine.Rodar(2);
		Perto(ofs, Pos(a) - Pos(robo));
		Perto(pb + Ponto(0, 5), Pos(b));
		Perto(pm + Ponto(0, 5), Pos(missil));
		// The held missile ends up turned 79 to 82 degrees.
		Assert.InRange(missil.transform.eulerAngles.z, 79, 82);
	}

	[Fact]
	public void EnergiaVaiAoDirecionadorESegueNaDirecaoDele()
	{
		Fase();
		// The director at (36, 5.5) is turned 90 degrees and tagged "DirecionadorEnergia".
		GameObject energia = Coisa("Energia", Ponto(30, 5)), dir = Coisa("Direcionador", Ponto(36, 5.5f), "DirecionadorEnergia");
		energia.AddComponent<EnergiaLocomover>();
		dir.transform.rotation = Quaternion.Euler(0, 0, 90);
		// The energy moves toward higher x until it reaches the director.
		Ate(() => Pos(energia).x >= 35.5f);
		Engine.Gatilho(energia, dir);
		Engine.Rodar(0.05f);
		// Within 0.05 s of the contact the energy is 0.25 to 0.4 from the director.
		Assert.InRange(Vector3.Distance(Pos(energia), Pos(dir)), 0.25f, 0.4f);
		Engine.Rodar(0.05f);
		Vector3 p = Pos(energia);
		// Afterward it keeps x fixed to 2 decimals and rises about 10 per second, so it follows
		// the director's turned direction.
		Engine.Rodar(1);
		Assert.Equal(p.x, Pos(energia).x, 2);
		Assert.InRange(Pos(energia).y - p.y, 9.8f, 10.4f);
	}
}
