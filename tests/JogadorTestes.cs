using UnityEngine;
using Xunit;

public class JogadorTestes : Base
{
	static GameObject[] Todos(string nome) { return System.Array.FindAll(Engine.Objetos(), g => g.name == nome); }
	/// <summary>A piece of scenery, or an enemy of the given tag, with its collider.</summary>
	static GameObject Corpo(string nome, string tag, Vector3 pos)
	{
		GameObject g = Inicio.Obj(nome, null, pos);
		g.tag = tag;
		g.AddComponent<BoxCollider2D>();
		// Only the Explodir tag adds an enemy script, a MonstroOcoVoador worth 30 points.
		if (tag == "Explodir") g.AddComponent<MonstroOcoVoador>().pontos = 30;
		return g;
	}
	/// <summary>
	/// nome may be a path such as "prt_thing1/raio".
	/// </summary>
	static GameObject Filho(GameObject g, string nome) { return g.transform.FindChild(nome).gameObject; }

	/// <summary>The level with the plasma gun put away and another weapon, with the launcher's sound and support clip.</summary>
	static GameObject Arma(string nome)
	{
		// Tests using this helper do not load the level themselves.
		Engine.Carregar("E1G1F1_R");
		GameObject.Find("ArmaPlasma").SetActive(false);
		GameObject arma = Inicio.Obj(nome, null, new Vector3(0, 3, 0));
		Inicio.Som(arma, 1);
		Inicio.Anim(Inicio.Obj("Arma1Suporte_0", arma.transform, Vector3.zero), "MisselCanhaoAbrir");
		return arma;
	}

	[Fact]
	public void RoboArrancaVoaBateECaiNoAbismo()
	{
		Engine.Carregar("E1G1F1_R");
		GameObject person = GameObject.Find("Person"), cam = GameObject.Find("Main Camera");
		SpriteRobo robo = person.GetComponent<SpriteRobo>();
		ParticleSystem branca = GameObject.Find("FumacaBranca").particleSystem, fogo = GameObject.Find("FumacaFogo").particleSystem;
		AnimationState subir = person.animation["AminRoboSubindo"], protecao = GameObject.Find("Protecao1").animation["AbrirProtecao1"];
		// At 2 s the engine is off and the robot at x 0; by 3 s it is at x 10..14.
		Engine.Rodar(2);
		Assert.True(SpriteRobo.motorDesligado);
		Assert.Equal(0, person.transform.position.x);
		Engine.Rodar(1);
		Assert.InRange(person.transform.position.x, 10, 14);
		// Each frame the camera closes 3/60 of its gap to 17 units ahead of the robot body, e.g.
		// 1.5 from 0 toward 30, at y 5 and z 10.85.
		float camX = cam.transform.position.x, alvo = robo.corpo.transform.position.x + 17;
		Engine.Frame();
		Assert.Equal(camX + (alvo - camX) * 3 / 60, cam.transform.position.x, 2);
		Assert.Equal(new Vector3(cam.transform.position.x, 5, 10.85f), cam.transform.position);

		// A touch at (1000, 100) held 1 s lifts the robot to y 3.5..6 and runs smoke, fire,
		// thruster, climb clip at 1, shield at 1.8 and a trail over 0.3 s.
		Input.touches = new[] { new Touch(new Vector2(1000, 100)) };
		Engine.Rodar(1);
		Assert.InRange(person.transform.position.y, 3.5f, 6);
		Assert.True(branca.enableEmission && fogo.enableEmission && robo.Propulsor.isPlaying && subir.speed == 1 && protecao.speed == 1.8f && GameObject.Find("FumacaPropulsor").GetComponent<TrailRenderer>().time > 0.3f);
		// Releasing it makes the robot fall, reverses the clips to -2 and -1 and stops the
		// effects.
		Input.touches = new Touch[0];
		Engine.Rodar(1);
		Assert.True(person.rigidbody2D.velocity.y < 0 && subir.speed == -2 && protecao.speed == -1);
		Assert.False(branca.enableEmission || fogo.enableEmission || robo.Propulsor.isPlaying);

		// With X held and the robot at rest at y 21, vertical speed after 0.2 s is -2 within 0.1.
		Input.Pressionar(KeyCode.X);
		person.transform.position = new Vector3(person.transform.position.x, 21, 0);
		person.rigidbody2D.velocity = Vector2.zero;
		Engine.Rodar(0.2f);
		Assert.InRange(person.rigidbody2D.velocity.y, -2.1f, -1.9f);
		// With controls off it settles at exactly y 2; back on, the held X lifts it above 2.5
		// within 0.5 s.
		Engine.Rodar(5);
		controlePerson.desligarControles = true;
		Engine.Rodar(3);
		Assert.Equal(2, person.transform.position.y);
		controlePerson.desligarControles = false;
		Engine.Rodar(0.5f);
		Assert.True(person.transform.position.y > 2.5f);
		Input.Soltar(KeyCode.X);
		Engine.Rodar(3);

		GameObject detector = Inicio.Obj("DetectorColisao", person.transform, Vector3.zero), esteira = Inicio.Obj("Esteira", person.transform, new Vector3(0, -1, 0));
		detector.AddComponent<BoxCollider2D>();
		detector.AddComponent<DetectorColisaoRobo>().pai = robo;
		esteira.AddComponent<BoxCollider2D>();
		esteira.AddComponent<RoboEsteira>();
		GameObject pedra = Corpo("Pedra", "Untagged", Vector3.zero);
		// (4.9, 0) on the detector and (6.9, 0) on the track spawn nothing; (3, 4) on the detector
		// spawns one Pecas copy, moves the camera off y 5 and keeps the engine on.
		Engine.Colidir(detector, pedra, new Vector2(4.9f, 0));
		Engine.Colidir(esteira, pedra, new Vector2(6.9f, 0));
		Engine.Frame();
		Assert.Empty(Todos("Pecas(Clone)"));
		Assert.False(robo.molasSom.isPlaying || robo.corpoBalan.isPlaying);
		Engine.Colidir(detector, pedra, new Vector2(3, 4));
		Engine.Frame();
		Assert.Single(Todos("Pecas(Clone)"));
		Assert.True(cam.transform.position.y != 5 && !SpriteRobo.motorDesligado);
		// (0, 7) on both stops the engine and the robot at once, with ray, crash, spring and sway
		// effects playing.
		Engine.Colidir(detector, pedra, new Vector2(0, 7));
		Engine.Colidir(esteira, pedra, new Vector2(0, 7));
		Assert.True(SpriteRobo.motorDesligado && robo.v == 0 && robo.raiosRobo.particleSystem.isPlaying && robo.ColisaoSom.isPlaying);
		Assert.True(robo.molasSom.isPlaying && robo.corpoBalan.isPlaying);
		float x = person.transform.position.x;
		// The robot holds its x for 1.9 s, is between 1 and velNormal - 1 by 2.4 s, and at
		// velNormal by 4.4 s.
		Engine.Rodar(1.9f);
		Assert.Equal(x, person.transform.position.x);
		Engine.Rodar(0.5f);
		Assert.InRange(robo.v, 1, robo.velNormal - 1);
		Engine.Rodar(2);
		Assert.Equal(robo.velNormal, robo.v);

		// With Chao disabled the robot is gone after 2.5 s, and the menu appears within 3.5 s more
		// with time stopped.
		GameObject.Find("Chao").GetComponent<Chao>().enabled = false;
		Engine.Rodar(2.5f);
		Assert.False(person || GameObject.Find("PersonRoboCorpo1"));
		Assert.Null(GameObject.Find("Menu"));
		Engine.Rodar(3.5f);
		Assert.NotNull(GameObject.Find("Menu"));
		Assert.Equal(0, Time.timeScale);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void ArmaPlasmaAtiraNoMaximoACada1e5sEParaComControlesDesligados()
	{
		Engine.Carregar("E1G1F1_R");
		Input.Pressionar(KeyCode.P);
		Engine.Rodar(3.2f);
		Assert.Equal(2, mostrarPontos.qtdTiros);
		// With controls off no shot appears in 2 s; once back on, a third shot comes the very next
		// frame, within 0.6 of PointArmaMetalica.
		controlePerson.ControlesAtivados = false;
		Engine.Rodar(2);
		Assert.Equal(2, Todos("tiroLaser(Clone)").Length);
		controlePerson.ControlesAtivados = true;
		Engine.Frame();
		Assert.Equal(3, mostrarPontos.qtdTiros);
		Assert.InRange(Vector3.Distance(Todos("tiroLaser(Clone)")[2].transform.position, GameObject.Find("PointArmaMetalica").transform.position), 0, 0.6f);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void ArmaRoxaDisparaOTiroEmEsperaQueExplodeEMataComOsRaios()
	{
		GameObject arma = Arma("ArmaRoxa");
		// The shot moves by deslocar (20, 0, 0) and holds a core and one ray, both triggers, each
		// with its own explosion prefab.
		GameObject tiro = Inicio.Prefab("tiroRoxo");
		tiro.AddComponent<andarFixo>().deslocar = new Vector3(20, 0, 0);
		GameObject nucleo = Inicio.Obj("prt_thing1", tiro.transform, Vector3.zero), raio = Inicio.Obj("raio", nucleo.transform, new Vector3(0, 1, 0));
		nucleo.AddComponent<BoxCollider2D>().isTrigger = true;
		raio.AddComponent<BoxCollider2D>().isTrigger = true;
		raio.AddComponent<ParticleSystem>();
		ArmaLaserRoxo laser = nucleo.AddComponent<ArmaLaserRoxo>();
		laser.explosao = Inicio.Prefab("explosaoRoxa");
		laser.raios = new[] { raio.AddComponent<laserRoxo>() };
		laser.raios[0].explosao = Inicio.Prefab("explosaoRaio");
		laser.ObjetosAtivar = new GameObject[0];
		ControleArmaRoxa controle = arma.AddComponent<ControleArmaRoxa>();
		controle.tiroLaser = tiro;
		controle.pos = Inicio.Obj("ponta", arma.transform, new Vector3(1, 0, 0)).transform;
		// After 1.6 s a waiting shot hangs on pos with mover, ray particles and ray collider off.
		Engine.Rodar(1.6f);
		GameObject espera = controle.tiroEspera, r = Filho(espera, "prt_thing1/raio");
		Assert.Same(controle.pos, espera.transform.parent);
		Assert.False(espera.GetComponent<andarFixo>().enabled || r.particleSystem.enableEmission || r.collider2D.enabled);
		// A one-frame touch fires it: 0.5 s later it is loose, has moved 20 × 0.5 = 10, its ray is
		// live, and a new shot waits on pos.
		Input.touches = new[] { new Touch(new Vector2(100, 100)) };
		Engine.Frame();
		Input.touches = new Touch[0];
		float x = espera.transform.position.x;
		Engine.Rodar(0.5f);
		Assert.Equal(1, mostrarPontos.qtdTiros);
		Assert.Null(espera.transform.parent);
		Assert.Equal(10, espera.transform.position.x - x, 1);
		Assert.True(r.particleSystem.enableEmission && r.collider2D.enabled);
		Assert.Same(controle.pos, controle.tiroEspera.transform.parent);
		GameObject monstro = GameObject.Find("MonstroAmarelo");
		// The core ignores the player; the ray destroys the monster and the shot flies on.
		Engine.Gatilho(Filho(espera, "prt_thing1"), GameObject.Find("Person"));
		Engine.Gatilho(r, monstro);
		Engine.Frame();
		Assert.False(monstro);
		Assert.True(espera);
		// Untagged rock destroys the shot with one purple blast, for two ray blasts in all.
		Engine.Gatilho(Filho(espera, "prt_thing1"), Corpo("Pedra", "Untagged", Vector3.zero));
		Engine.Frame();
		Assert.False(espera);
		Assert.Single(Todos("explosaoRoxa(Clone)"));
		Assert.Equal(2, Todos("explosaoRaio(Clone)").Length);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void MisselSimplesSaiApos5e5sExplodeInimigoCenarioEAnulaVira()
	{
		GameObject arma = Arma("ArmaMissel"), missel = Inicio.Prefab("missel");
		Transform alvoTiro = Inicio.Obj("alvoTiro", arma.transform, new Vector3(1, 0, 0)).transform;
		missel.AddComponent<Rigidbody2D>().gravityScale = 0;
		missel.AddComponent<BoxCollider2D>().isTrigger = true;
		Inicio.Som(missel, 1);
		foreach (string n in new[] { "FumacaMIssel", "Propulsao" }) Inicio.Obj(n, missel.transform, Vector3.zero).AddComponent<ParticleSystem>();
		Inicio.Obj("FumacaPropulsor0", missel.transform, Vector3.zero).AddComponent<TrailRenderer>();
		Inicio.Obj("foguete", missel.transform, Vector3.zero).AddComponent<SpriteRenderer>();
		missel.AddComponent<Missel>().Explosao = Inicio.Prefab("Explosao");
		arma.AddComponent<ControleMisselSimples>().tiroLaser = missel;
		// 5.45 s of P fires nothing; 3.2 s more gives three missiles named atirado, with the
		// muzzle's first child named Tiro.
		Input.Pressionar(KeyCode.P);
		Engine.Rodar(5.45f);
		Assert.Equal(0, mostrarPontos.qtdTiros);
		Engine.Rodar(3.2f);
		Input.Soltar(KeyCode.P);
		GameObject[] m = Todos("atirado");
		Assert.Equal(new[] { 3, 3 }, new[] { m.Length, mostrarPontos.qtdTiros });
		Assert.Equal("Tiro", alvoTiro.GetChild(0).name);
		Assert.True(Filho(m[2], "FumacaMIssel").particleSystem.enableEmission && m[2].collider2D.enabled);
		// A flying missile advances 23 / 60 ≈ 0.383 units per frame.
		float x = m[2].transform.position.x;
		Engine.Frame();
		Assert.Equal(23 / 60f, m[2].transform.position.x - x, 3);

		// Around the hit, a body 4.9 above gets x speed 2 and one 5.1 beside stays still.
		GameObject monstro = GameObject.Find("MonstroAmarelo"), perto = Corpo("Perto", "Untagged", monstro.transform.position + new Vector3(0, 4.9f, 0)), longe = Corpo("Longe", "Untagged", monstro.transform.position + new Vector3(5.1f, 0, 0));
		perto.AddComponent<Rigidbody2D>().mass = 10;
		longe.AddComponent<Rigidbody2D>().mass = 10;
		m[0].transform.position = monstro.transform.position;
		Engine.Gatilho(m[0], monstro);
		Engine.Rodar(0.05f);
		Assert.False(monstro || m[0]);
		Assert.Equal(2, perto.rigidbody2D.velocity.x, 3);
		Assert.Equal(0, longe.rigidbody2D.velocity.x);
		Engine.Gatilho(m[1], Corpo("Pedra", "Untagged", Vector3.zero));
		Engine.Frame();
		Assert.False(m[1]);
		Assert.Equal(2, Todos("Explosao(Clone)").Length);

		// AnulaMissel makes the missile a falling body: mass 30, gravity 2.5, Missel off, solid
		// once the trigger ends, faster than 10 down after 0.5 s.
		GameObject anula = Corpo("Anula", "AnulaMissel", Vector3.zero);
		Engine.Gatilho(m[2], anula);
		Assert.True(m[2].rigidbody2D.mass == 30 && m[2].rigidbody2D.gravityScale == 2.5f && !m[2].GetComponent<Missel>().enabled);
		Engine.Gatilho(m[2], anula, "OnTriggerExit2D");
		Assert.False(m[2].collider2D.isTrigger);
		Engine.Rodar(0.5f);
		Assert.True(m[2].rigidbody2D.velocity.y < -10);
		GameObject voador = Corpo("Voador", "Explodir", Vector3.zero);
		// Relative speed 25 leaves both; 25.1 destroys both, for two kills.
		Engine.Colidir(m[2], voador, new Vector2(25, 0));
		Engine.Frame();
		Assert.True(voador && m[2]);
		Engine.Colidir(m[2], voador, new Vector2(25.1f, 0));
		Engine.Frame();
		Assert.False(voador || m[2]);
		Assert.Equal(2, mostrarPontos.qtdAbatidos);
		// The smoke and trail set loose by each blast go in their own time.
		Engine.Rodar(10.1f);
		Assert.DoesNotContain(Engine.Objetos(), o => (o.name == "FumacaMIssel" || o.name == "FumacaPropulsor0") && !o.transform.parent);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void MisselSensorPersegueOInimigoMaisPertoMataEDesativaCai()
	{
		GameObject arma = Arma("ArmaMisselSensor"), missel = Inicio.Prefab("tiroMisselSensor"), sensor = Inicio.Obj("sensor", missel.transform, new Vector3(0, 0.5f, 0));
		Transform ponto = Inicio.Obj("PointMisselSensor", arma.transform, new Vector3(1, 0, 0)).transform;
		missel.AddComponent<Rigidbody2D>().gravityScale = 0;
		missel.AddComponent<BoxCollider2D>().isTrigger = true;
		missel.AddComponent<MisselPerseguidor>().fumaca = Inicio.Obj("fumaca", missel.transform, Vector3.zero).AddComponent<ParticleSystem>();
		sensor.AddComponent<Rigidbody2D>().isKinematic = true;
		sensor.AddComponent<BoxCollider2D>().isTrigger = true;
		sensor.AddComponent<TiroMisselSimplesSensor>().explosao = Inicio.Prefab("explosaoSensor");
		arma.AddComponent<ControleMisselSensor>().tiroLaser = missel;
		Input.Pressionar(KeyCode.P);
		Engine.Rodar(5.45f);
		Assert.Equal(0, mostrarPontos.qtdTiros);
		GameObject m = ponto.GetChild(0).gameObject, s = Filho(m, "MisselPerseguidor");
		Vector3 p = m.transform.position;
		// The flyer is √(5² + 10²) ≈ 11.18 away and the far enemy 15; the nearer one is chased to
		// within 0.5 in at most 120 frames.
		GameObject voador = Corpo("Voador", "Explodir", p + new Vector3(-5, 10, 0)), longe = Corpo("Longe", "Explodir", p + new Vector3(15, 0, 0));
		Engine.Rodar(0.1f);
		Input.Soltar(KeyCode.P);
		Assert.Equal(1, mostrarPontos.qtdTiros);
		Assert.Null(m.transform.parent);
		float d = 99;
		for (int i = 0; i < 120 && d > 0.5f; i++)
		{
			Engine.Frame();
			d = Vector3.Distance(m.transform.position, voador.transform.position);
		}
		Assert.True(d <= 0.5f);
		ParticleSystem fumaca = m.GetComponent<MisselPerseguidor>().fumaca;
		// The sensor destroys both with one explosaoSensor, leaving the smoke detached and not
		// emitting.
		Engine.Gatilho(s, voador);
		Engine.Frame();
		Assert.False(voador || m);
		Assert.Single(Todos("explosaoSensor(Clone)"));
		Assert.True(fumaca && !fumaca.enableEmission && fumaca.transform.parent == null);

		// A barrier makes the sensor the root with the missile under it, strips the chase script
		// and missile body, and lets the sensor fall at x speed 10.
		Input.Pressionar(KeyCode.P);
		Engine.Rodar(1.6f);
		Input.Soltar(KeyCode.P);
		m = GameObject.Find("tiroMisselSensor(Clone)");
		s = Filho(m, "MisselPerseguidor");
		Assert.Null(m.transform.parent);
		GameObject barreira = Corpo("Barreira", "AnulaMissel", Vector3.zero);
		barreira.AddComponent<DestruidoresRobo>();
		Engine.Gatilho(barreira, s);
		Engine.Frame();
		Assert.Null(s.transform.parent);
		Assert.Same(s.transform, m.transform.parent);
		Assert.False(m.GetComponent<MisselPerseguidor>() || m.rigidbody2D || s.rigidbody2D.isKinematic || s.collider2D.isTrigger);
		float y = s.transform.position.y;
		Engine.Rodar(0.5f);
		Assert.True(s.transform.position.y < y - 1 && s.rigidbody2D.velocity.x == 10);
		Assert.True(longe);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void MetralhadoraAbreProtecoesComPropulsaoEAtiraACada025sAposApresentacao()
	{
		GameObject eixo = Arma("eixo"), haste = Inicio.Obj("MetralhadoraHaste", eixo.transform, Vector3.zero);
		GameObject.Find("btPular").SetActive(false);
		AnimationState balanco = Inicio.Anim(haste, "ArmaBalanco")["ArmaBalanco"], protecao = GameObject.Find("Protecao2").animation["AbrirProtecao2"];
		ParticleSystem branca = GameObject.Find("FumacaBranca").particleSystem, fogo = GameObject.Find("FumacaFogo").particleSystem;
		GameObject apresentacao = Inicio.Obj("MetralhadoraApresentacao", null, Vector3.zero);
		apresentacao.AddComponent<MetralhadoraInica>();
		ControleMetralhadora metralhadora = eixo.AddComponent<ControleMetralhadora>();
		metralhadora.TiroMetralha = Inicio.Prefab("TiroMetralha");
		metralhadora.pointMetralha = Inicio.Obj("pointMetralha", eixo.transform, new Vector3(2, 0, 0)).transform;
		Engine.Frame();
		// With the gun's controls off, holding X and P for 0.5 s fires nothing and shows no smoke.
		ControleMetralhadora.ControlesAtivados = false;
		Input.Pressionar(KeyCode.X);
		Input.Pressionar(KeyCode.P);
		Engine.Rodar(0.5f);
		Assert.Equal(0, mostrarPontos.qtdTiros);
		Assert.False(branca.enableEmission || fogo.enableEmission);
		// After the presentation ends the sway clip is at 0.5 s; 1.05 s at one shot per 0.25 s
		// gives 4 shots, all at pointMetralha.
		Engine.Evento(apresentacao, "terminaApresentacao");
		Assert.Equal(0.5f, balanco.time);
		Engine.Rodar(1.05f);
		Assert.Equal(new[] { 4, 4 }, new[] { mostrarPontos.qtdTiros, Todos("TiroMetralha(Clone)").Length });
		Assert.All(Todos("TiroMetralha(Clone)"), t => Assert.Equal(metralhadora.pointMetralha.position, t.transform.position));
		Assert.True(branca.enableEmission && fogo.enableEmission && protecao.speed == 1.8f && protecao.enabled && balanco.speed == -0.85f);
		// Releasing X stops the smoke and sets the shield to -1 and the sway to 0.99.
		Input.Soltar(KeyCode.X);
		Engine.Frame();
		Assert.False(branca.enableEmission || fogo.enableEmission);
		Assert.True(protecao.speed == -1 && protecao.enabled && balanco.speed == 0.99f);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void ArmaEletricaGiraComPropulsaoEVoltaSemElaDentroDosLimites()
	{
		GameObject arma = Arma("ArmaEletrica");
		arma.AddComponent<ControleArmaEletricaQuadricop>();
		// localRotation.z is sin(angle / 2) for a turn about z: -0.355 is near -41.6°, and 0.155
		// after 1.75 s without X near 17.8°.
		Input.Pressionar(KeyCode.X);
		Engine.Rodar(1.25f);
		Assert.InRange(arma.transform.localRotation.z, -0.36f, -0.35f);
		Input.Soltar(KeyCode.X);
		Engine.Rodar(1.75f);
		Assert.InRange(arma.transform.localRotation.z, 0.15f, 0.16f);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void SelectArmaPausaAteEscolherEAtivaOuPosicionaAArma()
	{
		Engine.Carregar("E1G1F1_R");
		ControleArmaPlasma plasma = GameObject.Find("ArmaPlasma").GetComponent<ControleArmaPlasma>();
		plasma.enabled = false;
		GameObject serra = Inicio.Obj("ArmaSerra", null, new Vector3(-50, 0, 0)), lanca = Inicio.Obj("ArmaLança", null, new Vector3(-60, 0, 0));
		SelectArma menu = Inicio.Obj("SelectArma", null, Vector3.zero).AddComponent<SelectArma>();
		menu.armas = new MonoBehaviour[] { null, null, null, plasma };
		// After 3 s time is stopped and the robot has not moved.
		Engine.Rodar(3);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, GameObject.Find("Person").transform.position.x);
		foreach (float y in new[] { 135, 175, 215 })
		{
			menu.enabled = true;
			// Clicks 100 px right of centre at 135, 175 and 215 px from the top each restart time
			// and close the menu, which is reopened for the next.
			Input.Mouse(new Vector3(Screen.width / 2 + 100, Screen.height - y, 0), true);
			Engine.Frame();
			Input.Mouse(Vector3.zero, false);
			Assert.True(Time.timeScale == 1 && !menu.enabled);
		}
		// Afterwards plasma is enabled, the saw at (-21, 3, 20) and the lance at (-14, -17, 20).
		Assert.True(plasma.enabled);
		Assert.Equal(new Vector3(-21, 3, 20), serra.transform.position);
		Assert.Equal(new Vector3(-14, -17, 20), lanca.transform.position);
		Assert.Empty(Engine.Erros);
	}
}
