/*
 * Tests the vehicles that the player drives or that carry the robot. These are a saw, a blade, a
 * lance, a plane, a helicopter, a big wheel and two quadcopters. Each test calls Fase to load the
 * level and cache the camera, player, body and monster in fields. It builds the vehicle with
 * helpers that attach the child objects and prefabs the scripts use, then holds or releases keys
 * with Input. It asserts on height, tilt, sound volume, kills, destruction particles and the
 * game-over menu. With no Dispose here, each scenario checks Engine.Erros itself at its end.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class VeiculosTestes : Base
{
	static GameObject Obj(string nome, GameObject pai, float x, float y) { return Inicio.Obj(nome, pai ? pai.transform : null, new Vector3(x, y, 0)); }
	/// <summary>
	/// These fields are filled by Fase and belong to the test's own instance.
	/// </summary>
	GameObject cam, person, corpo, monstro;
	void Fase()
	{
		Engine.Carregar("E1G1F1_R");
		cam = GameObject.Find("Main Camera"); person = GameObject.Find("Person"); corpo = GameObject.Find("PersonRoboCorpo1"); monstro = GameObject.Find("MonstroAmarelo");
	}
	/// <summary>
	/// A solid, non-trigger obstacle at the origin.
	/// </summary>
	static GameObject Parede() { GameObject p = Obj("Parede", null, 0, 0); p.AddComponent<BoxCollider2D>(); return p; }
	/// <summary>
	/// A trigger fireball with an "Explosion" child. One frame runs so its script has started
	/// before it is used.
	/// </summary>
	static GameObject BolaFogo()
	{
		GameObject b = Obj("bolaFogo", null, 0, 0);
		b.AddComponent<Rigidbody2D>();
		b.AddComponent<BoxCollider2D>().isTrigger = true;
		b.AddComponent<bolaFogo>();
		Obj("Explosion", b, 0, 0).AddComponent<ParticleSystem>();
		Engine.Frame();
		return b;
	}
	// A vehicle's moving parent with the big wheel the explosions free.
	static GameObject Veiculo(float velocidade)
	{
		GameObject pai = Obj("Veiculo", null, 0, 2);
		// The parent moves at the given speed on x. A speed of 0 keeps it still.
		pai.AddComponent<andarFixo>().deslocar = new Vector3(velocidade, 0, 0);
		GameObject roda = Obj("rodao", pai, 0, 0);
		// The wheel starts with fixedAngle on, and its spinner child turns at -360 on z. The wheel
		// test expects the vehicle's destruction to undo both.
		roda.AddComponent<Rigidbody2D>().fixedAngle = true;
		Obj("rodaoX", roda, 0, 0).AddComponent<Rotacionar>().rodar = new Vector3(0, 0, -360);
		return pai;
	}
	/// <summary>
	/// The menu must still be closed at 2.8 s and open by 3.1 s.
	/// </summary>
	static void MenuAposTresSegundos()
	{
		Engine.Rodar(2.8f);
		Assert.Null(GameObject.Find("Menu"));
		Engine.Rodar(0.3f);
		Assert.NotNull(GameObject.Find("Menu"));
	}
	static armaSerra ArmaSerra()
	{
		GameObject s = Obj("ArmaSerra", null, 5, 3);
		s.AddComponent<BoxCollider2D>();
		armaSerra a = s.AddComponent<armaSerra>();
		// pt is the seat point, 1 unit above the saw, where the body is checked to sit.
		a.pt = Obj("pt", s, 0, 1);
		a.audioSerra = Inicio.Som(s, 1);
		// Fills every public Rotacionar field with a new child named after the field, so R1, R41
		// and the others exist.
		foreach (FieldInfo f in typeof(armaSerra).GetFields())
			if (f.FieldType == typeof(Rotacionar)) f.SetValue(a, Obj(f.Name, s, 1, 0).AddComponent<Rotacionar>());
		Obj("Corpo", s, 0, 0).AddComponent<Animator>();
		a.particulasDestruicao = Inicio.Prefab("particulasSerra");
		return a;
	}

	[Fact]
	public void SerraMontadaSobeComEspacoAte15MataInimigoETerminaEmObstaculoOuBolaDeFogo()
	{
		Fase();
		// All three saws start at (5, 3). Saw b is mounted and hit, and saw c is hit while
		// unmounted.
		armaSerra a = ArmaSerra(), b = ArmaSerra(), c = ArmaSerra();
		Engine.Frame();
		// Colliding with the saw mounts it, which deactivates the player and starts the saw's
		// sound and rotators.
		Engine.Colidir(person, a.gameObject, Vector2.zero);
		Assert.False(person.activeSelf);
		Assert.True(a.audioSerra.isPlaying && a.R1.enabled && a.R41.enabled);
		Input.Pressionar(KeyCode.Space);
		Engine.Rodar(1);
		// After a second of Space the saw is at x about 20 and y 14 to 17, with the body on the
		// seat.
		Assert.Equal(20, a.transform.position.x, 0.5);
		Assert.InRange(a.transform.position.y, 14, 17);
		Assert.InRange(Vector3.Distance(a.pt.transform.position, corpo.transform.position), 0, 1);
		Engine.Rodar(1);
		float y = a.transform.position.y;
		Engine.Rodar(0.5f);
		// Still holding Space, the saw is lower at 2.5 s than at 2 s.
		Assert.True(a.transform.position.y < y);
		Input.Soltar(KeyCode.Space);
		Engine.Colidir(a.gameObject, monstro, Vector2.zero);
		Engine.Frame();
		Assert.False(monstro);
		Vector3 pt = a.pt.transform.position;
		// Hitting the wall dismounts the player 5.5 above the seat, at z 22. On the next frame the
		// player is moving up at 35, and the saw is destroyed with its particles.
		Engine.Colidir(a.gameObject, Parede(), Vector2.zero);
		Assert.True(person.activeSelf);
		Assert.Equal(new Vector3(pt.x, pt.y + 5.5f, 22), person.transform.position);
		Engine.Frame();
		Assert.Equal(35, person.rigidbody2D.velocity.y, 0.5);
		Assert.False(a);
		Assert.NotNull(GameObject.Find("particulasSerra(Clone)"));
		Engine.Colidir(person, b.gameObject, Vector2.zero);
		// A fireball destroys a mounted saw and frees the player.
		Engine.Gatilho(b.gameObject, BolaFogo());
		Engine.Frame();
		Assert.True(!b && person.activeSelf);
		Engine.Gatilho(c.gameObject, BolaFogo());
		Engine.Frame();
		Assert.False(c);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void LaminaSerraMataInimigoComSomIgnoraRoboESoltaSeEmObstaculo()
	{
		Fase();
		// The blade is at (1, 0) under the saw holder at (30, 5).
		GameObject lamina = Obj("Serra", Obj("ArmaSerra", null, 30, 5), 1, 0);
		lamina.AddComponent<BoxCollider2D>().isTrigger = true;
		lamina.AddComponent<SpriteRenderer>().sortingOrder = 3;
		AudioSource som = Inicio.Som(lamina, 1);
		lamina.AddComponent<Serra>();
		Engine.Frame();
		Engine.Gatilho(lamina, monstro);
		// The blade kills the monster with sound and ignores the player. It has no Rigidbody2D
		// while it is still attached.
		Engine.Colidir(lamina, person, Vector2.zero);
		Engine.Frame();
		Assert.True(!monstro && som.isPlaying && lamina.rigidbody2D == null);
		// Touching the wall detaches the blade, gives it a body of mass 20 and a solid collider,
		// and it drops below y 1 within a second.
		Engine.Gatilho(lamina, Parede());
		Assert.True(lamina.transform.parent == null && lamina.rigidbody2D.mass == 20 && !lamina.collider2D.isTrigger);
		Engine.Rodar(1);
		Assert.True(lamina.transform.position.y < 1);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void LancaAcoplaRoboSobeComPropulsaoAbaixoDe20DesacoplaComPEPontaMataInimigo()
	{
		Fase();
		GameObject lanca = Obj("ArmaLanca", null, 10, 3);
		lanca.AddComponent<Rigidbody2D>().mass = 250;
		Chao chao = lanca.AddComponent<Chao>();
		// Chao gets the lance's own body and a height of 3.
		chao.corpo = lanca.rigidbody2D; chao.altura = 3;
		AudioSource som = Inicio.Som(lanca, 1);
		GuiarArmaLanca guia = lanca.AddComponent<GuiarArmaLanca>();
		// The guide and the axis start off. The sensor test expects touching the sensor to turn
		// both on.
		guia.enabled = false;
		guia.ps = new[] { Inicio.Particulas(Obj("jato", lanca, -2, 0)) };
		EixoLancaMover eixo = Obj("eixo", lanca, 0, 0).AddComponent<EixoLancaMover>();
		eixo.enabled = false; eixo.rodar = new Vector3(0, 0, 90);
		eixo.pts = new[] { Obj("ptEixo", eixo.gameObject, 1, 0) };
		GameObject sensor = Obj("SensorAcionamentoArma", lanca, -3, 0);
		sensor.AddComponent<BoxCollider2D>().isTrigger = true;
		SensorAcionamentoArma s = sensor.AddComponent<SensorAcionamentoArma>();
		guia.sensor = s; s.controler = guia; s.eixoLanca = eixo;
		s.pt = Obj("assento", lanca, 0, 1);
		s.anim = Inicio.Anim(Obj("animLanca", lanca, 0, 0), "abrir").gameObject;
		s.animInicia = Inicio.Anim(Obj("animAcoplar", lanca, 0, 0), "acoplar").gameObject;
		s.Tubinas = new[] { Inicio.Particulas(Obj("turbina", lanca, -2, -1)) };
		s.capa = Obj("capa", lanca, 0, 2);
		s.ColisorCapaProvisorio = Obj("ColisorCapa", lanca, 0, 2);
		GameObject ponta = Obj("PontaLanca", lanca, 4, 0);
		ponta.AddComponent<BoxCollider2D>().isTrigger = true;
		ponta.AddComponent<PontaLanca>();
		Engine.Frame();
		// Touching the sensor couples the player. It hides the player, clears controls and the
		// temporary cover collider, enables the guide and axis, starts the turbine emission and
		// plays the coupling animation.
		Engine.Gatilho(sensor, person);
		Assert.False(person.activeSelf || controlePerson.ControlesAtivados || s.ColisorCapaProvisorio.activeSelf);
		Assert.True(guia.enabled && eixo.enabled && s.Tubinas[0].enableEmission && s.animInicia.animation.isPlaying);
		Engine.Rodar(1);
		Assert.InRange(Vector3.Distance(s.pt.transform.position, corpo.transform.position), 0, 0.05f);
		// After a second the axis is at about 90 degrees, and the point under it stays at a world
		// angle of 0.
		Assert.Equal(90, eixo.transform.eulerAngles.z, 2.5);
		Assert.Equal(0, eixo.pts[0].transform.eulerAngles.z, 0.01);
		Input.Pressionar(KeyCode.Space);
		Engine.Rodar(1);
		// After a second of Space the lance is between y 4 and 20, at volume 0.8, with its jet
		// playing. Two seconds later it is above 20, at volume 0.5.
		Assert.InRange(lanca.transform.position.y, 4, 20);
		Assert.True(som.volume == 0.8f && guia.ps[0].isPlaying);
		Engine.Rodar(2);
		Assert.True(lanca.transform.position.y > 20 && som.volume == 0.5f);
		Input.Soltar(KeyCode.Space);
		Engine.Gatilho(ponta, monstro);
		// P uncouples the player. The player reappears at the body's height, moving up at 10. The
		// cover flies off, detached, faster than 19. The guide is destroyed, and the axis, sensor
		// and turbines are off.
		Input.Pressionar(KeyCode.P);
		Engine.Frame();
		Assert.True(!monstro && person.activeSelf && controlePerson.ControlesAtivados);
		Assert.Equal(corpo.transform.position.y, person.transform.position.y, 0.5);
		Assert.Equal(10, person.rigidbody2D.velocity.y, 0.5);
		Assert.True(s.capa.transform.parent == null && s.capa.rigidbody2D.velocity.y > 19);
		Assert.False(guia || eixo.enabled || s.enabled || s.Tubinas[0].enableEmission);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void AviaoViraAlvoSobeComPropulsaoAbaixoDe15MataInimigoEExplodeEmObstaculo()
	{
		Fase();
		// The plane's parent starts at y -20. The parent moves, while the child tilts.
		GameObject pai = Obj("Aviao", null, 0, -20), aviao = Obj("AviaoCorpo", pai, 0, 0);
		aviao.AddComponent<BoxCollider2D>().isTrigger = true;
		ControleAviao c = aviao.AddComponent<ControleAviao>();
		(c.som = Inicio.Som(aviao, 1)).volume = 0.35f;
		c.OndaSom = Inicio.Particulas(Obj("OndaSom", aviao, 0, 0));
		c.turboParticulas = Inicio.Particulas(Obj("turbo", aviao, -2, 0));
		c.particulasDestruicao = Inicio.Prefab("particulasAviao");
		Engine.Frame();
		// After a frame, the camera's GestorInimigos targets the plane.
		Assert.Same(aviao, cam.GetComponent<GestorInimigos>().alvo);
		Input.Pressionar(KeyCode.Space);
		Engine.Rodar(1.2f);
		// After 1.2 s of Space the volume is up from 0.35 to 0.75, the tilt is about 8 degrees and
		// the parent is between y 0 and 15.
		Assert.Equal(0.75f, c.som.volume, 3);
		Assert.InRange(aviao.transform.eulerAngles.z, 7.5f, 8.5f);
		Assert.InRange(pai.transform.position.y, 0, 15);
		// Full extra speed since 0.8 s: the wave played once.
		Assert.True(c.OndaSom.isPlaying && c.OndaSom.time > 0.3f && !c.OndaSomAtivo);
		Engine.Rodar(2.2f);
		float y = pai.transform.position.y;
		Engine.Rodar(0.6f);
		// Holding on, the plane is lower at 4 s than at 3.4 s.
		Assert.True(pai.transform.position.y < y);
		Input.Soltar(KeyCode.Space);
		Engine.Rodar(2);
		// Released for 2 s, it falls more than 20 and tilts to 350 to 354 degrees.
		Assert.True(pai.transform.position.y < y - 20 && aviao.transform.eulerAngles.z > 350 && aviao.transform.eulerAngles.z < 354);
		Engine.Gatilho(aviao, monstro);
		Engine.Frame();
		// The plane kills the monster and survives it.
		Assert.True(!monstro && aviao);
		Engine.Gatilho(aviao, Parede());
		Engine.Frame();
		// The wall destroys the plane, spawns its particles and leaves the turbo particles
		// detached.
		Assert.False(aviao);
		Assert.NotNull(GameObject.Find("particulasAviao(Clone)"));
		Assert.Null(c.turboParticulas.transform.parent);
		MenuAposTresSegundos();
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void HelicopteroSobeAbaixoDe25MataInimigoEExplodeComBolaDeFogo()
	{
		Fase();
		GameObject heli = Obj("Helicoptero", null, 0, 2);
		heli.AddComponent<BoxCollider2D>().isTrigger = true;
		ControleHelicoptero c = heli.AddComponent<ControleHelicoptero>();
		(c.som = Inicio.Som(heli, 1)).volume = 0.35f;
		c.turboParticulas = Inicio.Particulas(Obj("turbo", heli, -2, 0));
		c.particulasDestruicao = Inicio.Prefab("particulasHeli");
		Engine.Frame();
		Assert.Same(heli, cam.GetComponent<GestorInimigos>().alvo);
		Input.Pressionar(KeyCode.Space);
		Engine.Rodar(0.4f);
		// After 0.4 s of Space the volume is up from 0.35 to 0.65, with a tilt of about 5 degrees.
		Assert.Equal(0.65f, c.som.volume, 3);
		Assert.InRange(heli.transform.eulerAngles.z, 4.5f, 5.5f);
		Engine.Rodar(2);
		float y = heli.transform.position.y;
		Engine.Rodar(0.6f);
		// It climbs past y 25 and then sinks while Space is still held.
		Assert.True(y > 25 && heli.transform.position.y < y);
		Input.Soltar(KeyCode.Space);
		Engine.Rodar(2);
		// Released for 2 s, it falls more than 20 and tilts to 340 to 342 degrees.
		Assert.True(heli.transform.position.y < y - 20 && heli.transform.eulerAngles.z > 340 && heli.transform.eulerAngles.z < 342);
		Engine.Gatilho(heli, monstro);
		// The monster and the fireball are touched in the same frame. Afterward both the monster
		// and the helicopter are gone.
		Engine.Gatilho(heli, BolaFogo());
		Engine.Frame();
		Assert.False(monstro || heli);
		Assert.NotNull(GameObject.Find("particulasHeli(Clone)"));
		MenuAposTresSegundos();
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void RodaoInclinaComPropulsaoEBolaDeFogoSoltaARodaEParaOVeiculo()
	{
		Fase();
		// The wheel's vehicle moves at 13 on x, with the body 3 units above it.
		GameObject pai = Veiculo(13), rodao = Obj("RodaoCorpo", pai, 0, 3);
		rodao.AddComponent<BoxCollider2D>().isTrigger = true;
		ControleRodao c = rodao.AddComponent<ControleRodao>();
		c.turboParticulas = Inicio.Particulas(Obj("turbo", rodao, -2, 0));
		c.particulasDestruicao = Inicio.Prefab("particulasRodao");
		Engine.Frame();
		Assert.Same(rodao, cam.GetComponent<GestorInimigos>().alvo);
		Input.Pressionar(KeyCode.Space);
		Engine.Rodar(1);
		// Holding Space tilts the body to 23 to 24.5 degrees with the turbo playing. Releasing it
		// returns the body to 356 to 357 degrees with the turbo off.
		Assert.True(c.turboParticulas.isPlaying && rodao.transform.eulerAngles.z > 23 && rodao.transform.eulerAngles.z < 24.5f);
		Input.Soltar(KeyCode.Space);
		Engine.Rodar(1.5f);
		Assert.True(!c.turboParticulas.isPlaying && rodao.transform.eulerAngles.z > 356 && rodao.transform.eulerAngles.z < 357);
		Engine.Gatilho(rodao, BolaFogo());
		Engine.Frame();
		// x is read after the destruction frame. The last check expects the vehicle to stay still
		// from then on.
		float x = pai.transform.position.x;
		Assert.False(rodao);
		Assert.NotNull(GameObject.Find("particulasRodao(Clone)"));
		// The destruction removes the spinner and unlocks the wheel's rotation.
		Assert.True(!GameObject.Find("rodaoX").GetComponent<Rotacionar>() && !GameObject.Find("rodao").rigidbody2D.fixedAngle);
		MenuAposTresSegundos();
		Assert.Equal(x, pai.transform.position.x);
		Assert.Empty(Engine.Erros);
	}

	// The player's quadcopter, coming into a level whose camera manager is off.
	QuadricopteroMetralhaMover Quadricoptero()
	{
		Fase();
		// One frame runs before the camera manager is turned off.
		Engine.Frame();
		cam.GetComponent<GestorInimigos>().enabled = false;
		// The parent vehicle is still, at (0, 2), so the quadcopter starts at world (0, 10).
		GameObject q = Obj("QuadricopteroArmaMetralha", Veiculo(0), 0, 8);
		q.AddComponent<BoxCollider2D>().isTrigger = true;
		Inicio.Som(q, 1);
		QuadricopteroMetralhaMover m = q.AddComponent<QuadricopteroMetralhaMover>();
		// Three waypoints, each with its own speed.
		m.alvo = new[] { Obj("wp0", null, 20, 10), Obj("wp1", null, 40, 14), Obj("wp2", null, 60, 10) };
		m.Velocidade = new[] { 2f, 3f, 4f };
		// The menu is the one held by the level's pause button.
		m.menu = GameObject.Find("btPause").GetComponent<btPauseGame>().menu;
		m.particulasDestruicao = Inicio.Prefab("particulasQuad");
		Engine.Frame();
		return m;
	}

	[Fact]
	public void QuadricopteroPercorrePontosAbreMenuFinalComAvancarEExplodeComBolaDeFogo()
	{
		QuadricopteroMetralhaMover q = Quadricoptero();
		// loop is off, so the route ends at the last waypoint.
		q.loop = false;
		GestorInimigos gestor = cam.GetComponent<GestorInimigos>();
		// The quadcopter has turned the camera manager back on and made itself the target.
		Assert.True(gestor.enabled && gestor.alvo == q.gameObject);
		AudioSource som = q.GetComponent<AudioSource>();
		Engine.Rodar(1);
		float volume = som.volume, parado = 0;
		// Runs at most 900 frames until a menu appears. It adds up the time spent within 4.5 of
		// the middle waypoint.
		for (int i = 0; i < 900 && !GameObject.Find("Menu"); i++)
		{
			Engine.Frame();
			if (Vector2.Distance(q.transform.position, q.alvo[1].transform.position) < 4.5f) parado += 1 / 60f;
		}
		// The quadcopter waits at least a second at the middle waypoint, and its volume rose by
		// more than 0.05.
		Assert.True(parado >= 1 && som.volume > volume + 0.05f);
		Engine.Frame();
		// The final menu offers "advance", the game is not paused, and the mover is disabled.
		Assert.True(GameObject.Find("Menu_BT").GetComponent<MenuBtReinicar>().avancar && !MenuControler.pause && !q.enabled);
		Assert.Empty(Engine.Erros);

		// The second scenario loads the level again through Quadricoptero.
		q = Quadricoptero();
		Engine.Gatilho(q.gameObject, monstro);
		Engine.Gatilho(q.gameObject, BolaFogo());
		Engine.Frame();
		Assert.False(monstro || q);
		Assert.NotNull(GameObject.Find("particulasQuad(Clone)"));
		MenuAposTresSegundos();
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void QuadricopteroSeguraRoboAtePtDescarregarESoltaComJetpack()
	{
		Fase();
		GestorInimigos gestor = cam.GetComponent<GestorInimigos>();
		gestor.enabled = false;
		cam.AddComponent<cameraTremer>();
		// A scripted quadcopter at (0, 12) flying at 10 on x. Its unload point is 30 ahead and 4
		// below, at (30, 8).
		GameObject q = Obj("Quadricoptero", null, 0, 12);
		q.AddComponent<Rigidbody2D>().gravityScale = 0;
		q.AddComponent<BoxCollider2D>().isTrigger = true;
		q.AddComponent<andarFixo>().deslocar = new Vector3(10, 0, 0);
		GameObject pt = Obj("ptPerson", q, 0, -2), descarregar = Obj("PtDescarregar", q, 30, -4);
		descarregar.AddComponent<BoxCollider2D>().isTrigger = true;
		Inicio.Anim(Obj("QuadSaida", q, 0, 0), "sair");
		IniciaFaseQuadricoptero iq = q.AddComponent<IniciaFaseQuadricoptero>();
		iq.turbinasSusbir = new[] { Inicio.Particulas(Obj("turbina", q, 1, 0)) };
		iq.fumaçasSubir = new[] { Inicio.Particulas(Obj("fumaca", q, 1, 0)) };
		(iq.somTurbina = Inicio.Som(q, 1)).loop = true;
		Input.Pressionar(KeyCode.Space);
		// For 3 s the player and the body sit exactly on ptPerson, with the jetpack, SpriteRobo
		// and camera manager off, even though Space is held. The camera shake has moved the camera
		// off y 5.
		Engine.Rodar(3);
		Assert.Equal(pt.transform.position, person.transform.position);
		Assert.Equal(pt.transform.position, corpo.transform.position);
		Assert.False(controlePerson.JetPackAtivado || person.GetComponent<SpriteRobo>().enabled || gestor.enabled);
		Assert.NotEqual(5f, cam.transform.position.y);
		Input.Soltar(KeyCode.Space);
		// Reaching the unload point re-enables SpriteRobo and the manager, starts the turbines and
		// the exit animation, and sets the smoke rate to 25 and the volume to 1.
		Engine.Gatilho(q, descarregar);
		Assert.True(person.GetComponent<SpriteRobo>().enabled && gestor.enabled && iq.turbinasSusbir[0].isPlaying && GameObject.Find("QuadSaida").animation.isPlaying);
		Assert.True(iq.fumaçasSubir[0].emissionRate == 25 && iq.somTurbina.volume == 1);
		Engine.Rodar(1);
		Assert.False(descarregar);
		// A second later the unload point is destroyed, the jetpack is on, the quadcopter is above
		// 12 and the player has dropped below 8.
		Assert.True(controlePerson.JetPackAtivado && q.transform.position.y > 12 && person.transform.position.y < 8);
		Assert.Empty(Engine.Erros);
	}
}
