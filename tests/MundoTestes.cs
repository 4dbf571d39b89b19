/*
 * Each test loads level E1G1F1_R and adds the objects a behaviour needs through the Inicio
 * helpers. It then drives the scene with Engine calls: Frame and Rodar advance time, Gatilho and
 * Colidir fake trigger and collision callbacks, and Evento sends a named message. The checks read
 * back positions, flags and static state such as mostrarPontos.pontos and the SpriteRobo flags.
 * Every test ends by requiring Engine.Erros to be empty, so any error logged along the way fails
 * it.
 */
using UnityEngine;
using Xunit;

public class MundoTestes : Base
{
	/// <summary>
	/// One Frame runs after loading so the level has stepped once before a test adds objects;
	/// returns the robot named Person.
	/// </summary>
	static GameObject Fase()
	{
		Engine.Carregar("E1G1F1_R");
		Engine.Frame();
		return GameObject.Find("Person");
	}
	/// <summary>
	/// A null pai leaves the object at the root. For a child, x and y act as an offset from the
	/// parent, as the checks show: ponto at (0,2) under mina at (80,1) puts the explosion at
	/// (80,3,0).
	/// </summary>
	static GameObject Novo(string nome, float x, float y, GameObject pai = null) { return Inicio.Obj(nome, pai ? pai.transform : null, new Vector3(x, y, 0)); }
	static void Quadros(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }
	/// <summary>
	/// Gives up after 1200 frames, so a condition that never comes true ends in a failed assertion
	/// rather than a hung test.
	/// </summary>
	static void Ate(System.Func<bool> fim) { for (int i = 0; i < 1200 && !fim(); i++) Engine.Frame(); }

	[Fact]
	public void TiroNaSustentacaoDerrubaPlataformaQueMataQuemEstaEmbaixoEPousa()
	{
		// The leg is a tagged part of the level's MonstroAmarelo. Reaching the leg is what kills
		// the monster later on.
		GameObject person = Fase(), monstro = GameObject.Find("MonstroAmarelo"), plat = Novo("PlataformaSimples", 30, 12);
		Inicio.Som(plat, 1);
		GameObject sensor = Novo("SensorInferior", 0, -1, plat), sust = Novo("Sustentacao", 0, 2, plat), perna = Novo("Perna", 0, 0, monstro);
		sensor.AddComponent<ParticleSystem>();
		sensor.AddComponent<BoxCollider2D>().isTrigger = true;
		SensorInferiorPlataforma s = sensor.AddComponent<SensorInferiorPlataforma>();
		perna.AddComponent<BoxCollider2D>();
		perna.AddComponent<ParteInimigo>().pai = monstro;
		perna.tag = "Explodir";
		PlataformaSimplesCair cair = plat.AddComponent<PlataformaSimplesCair>();
		// The fall script starts off, is on once the support is gone (the platform drops), and
		// turns itself off again at pointFinal.
		cair.enabled = false;
		cair.Sensor = s;
		cair.velocidadeMax = 0.3f;
		cair.pointFinal = Novo("pointFinal", 30, 3).transform;
		(cair.particulasColisao = Novo("particulas", 0, 0, plat)).SetActive(false);
		sust.tag = "Explodir";
		sust.AddComponent<BoxCollider2D>();
		SensorSustentaçãoPlataformasSimples ss = sust.AddComponent<SensorSustentaçãoPlataformasSimples>();
		ss.Sensor = s;
		ss.sensorMorrer = Inicio.Prefab("sensorMorrer");
		Engine.Frame();
		// While the support stands, a touch from the leg kills nothing, and the sensor's script,
		// collider and emission are all off.
		Engine.Gatilho(sensor, perna);
		Assert.True(monstro && !s.enabled && !sensor.collider2D.enabled && !sensor.particleSystem.enableEmission);

		Input.Pressionar(KeyCode.P);
		Ate(() => GameObject.Find("tiroLaser(Clone)"));
		Engine.Colidir(GameObject.Find("tiroLaser(Clone)"), sust, new Vector2(30, 0));
		Quadros(12);
		// Twelve frames after the shot, the support is gone and the sensor is armed. A
		// sensorMorrer sits at (30,12)+(0,2) with z 7, and the platform has dropped to between 10
		// and 11.5.
		Assert.True(!sust && s.enabled && sensor.collider2D.enabled && sensor.particleSystem.enableEmission);
		Assert.Equal(new Vector3(30, 14, 7), GameObject.Find("sensorMorrer(Clone)").transform.position);
		Assert.InRange(plat.transform.position.y, 10, 11.5f);
		// The armed sensor kills the monster through its leg for 50 points. It also destroys the
		// robot and its body part, leaving a robot explosion.
		Engine.Gatilho(sensor, perna);
		Engine.Gatilho(sensor, person);
		Engine.Frame();
		Assert.Equal(50, mostrarPontos.pontos);
		Assert.True(!monstro && SpriteRobo.personDestruido && !person && !GameObject.Find("PersonRoboCorpo1") && GameObject.Find("roboExpl(Clone)"));

		cameraTremer tremer = GameObject.Find("Main Camera").GetComponent<cameraTremer>();
		tremer.shakeAmount = 0; // the robot's death shook it already
		// On landing, the platform is exactly on pointFinal, and its speed is within 0.3 to 0.32
		// (velocidadeMax 0.3). The landing also sets a 0.25 shake, plays the sound, shows the
		// particles and disarms the sensor.
		Ate(() => !cair.enabled);
		Assert.Equal(new Vector3(30, 3, 0), plat.transform.position);
		Assert.InRange(cair.velocidade, 0.3f, 0.32f);
		Assert.Equal(0.25f, tremer.shakeAmount);
		Assert.True(plat.audio.isPlaying && cair.particulasColisao.activeSelf);
		Assert.False(s.enabled || sensor.collider2D.enabled || sensor.particleSystem.enableEmission);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void PlantaLevaRoboPelosPontosGirandoEDevolveMotorEJetpack()
	{
		GameObject person = Fase();
		// The plant root is placed where the robot stands after 2.2 s, so the tour points are
		// offsets from p.
		Engine.Rodar(2.2f);
		Vector3 p = person.transform.position;
		GameObject raiz = Inicio.Obj("PlantaRaiz", null, p);
		PlantasTransporteTur tur = raiz.AddComponent<PlantasTransporteTur>();
		tur.ptsTur = new[] { Novo("pt0", 5, 6, raiz), Novo("pt1", 15, 8, raiz), Novo("pt2", 25, 4, raiz) };
		GameObject planta = Novo("Planta", 0, 0, raiz);
		planta.AddComponent<BoxCollider2D>().isTrigger = true;
		planta.AddComponent<PlantasTransportadora>().Raiz = raiz;
		Engine.Frame();
		Engine.Gatilho(planta, person);
		// The plant's trigger takes over the robot: engine off, body kinematic, jetpack off.
		Assert.True(SpriteRobo.motorDesligado && person.rigidbody2D.isKinematic && !controlePerson.JetPackAtivado);
		Quadros(30);
		Assert.Equal(270, person.transform.parent.eulerAngles.z, 1);
		float perto = 99;
		// Runs at most 300 frames, until the robot has no parent. The nearest approach to pt1
		// shows the middle point was visited, not only the last.
		for (int i = 0; i < 300 && person.transform.parent; i++)
		{
			Engine.Frame();
			perto = System.Math.Min(perto, Vector3.Distance(person.transform.position, tur.ptsTur[1].transform.position));
		}
		Assert.True(perto < 1);
		// On release the robot is within 1 unit of p+(25,4). It is upright again, with engine,
		// physics and jetpack restored.
		Assert.InRange(Vector3.Distance(person.transform.position, p + new Vector3(25, 4, 0)), 0, 1);
		Assert.Equal(Quaternion.identity, person.transform.rotation);
		Assert.False(SpriteRobo.motorDesligado || person.rigidbody2D.isKinematic || !controlePerson.JetPackAtivado);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void ZonaEmpurraCorposParaCimaEPortaFicaSolidaAposPrimeiraSaida()
	{
		GameObject person = Fase();
		GameObject zona = Novo("Vento", 10, 3), caixa = Novo("Caixa", 10, 3), braco = Novo("Braco", 0, 0, person), porta = Novo("Porta", 12, 3);
		zona.AddComponent<BoxCollider2D>().isTrigger = true;
		zona.AddComponent<AddForceStayColision>().x_mult = 30;
		caixa.AddComponent<Rigidbody2D>().mass = 4;
		caixa.AddComponent<BoxCollider2D>();
		braco.AddComponent<BoxCollider2D>().tag = "robo";
		porta.AddComponent<BoxCollider2D>().isTrigger = true;
		porta.AddComponent<AtivadorComponentesSaida>();
		Engine.Frame();
		float vc = caixa.rigidbody2D.velocity.y, vp = person.rigidbody2D.velocity.y;
		Engine.Gatilho(zona, caixa, "OnTriggerStay2D");
		Engine.Gatilho(zona, braco, "OnTriggerStay2D");
		// Each stay call adds x_mult × 0.02 = 0.6 to the vertical velocity, whatever the mass (the
		// box has mass 4). The arm tagged robo is a child of the robot, and it is the robot's own
		// velocity that changes.
		Assert.Equal(vc + 30 * 0.02f, caixa.rigidbody2D.velocity.y, 4);
		Assert.Equal(vp + 30 * 0.02f, person.rigidbody2D.velocity.y, 4);

		// After the robot leaves, the next frame makes the door's collider solid and removes
		// AtivadorComponentesSaida.
		Engine.Gatilho(porta, person, "OnTriggerExit2D");
		Engine.Frame();
		Assert.False(porta.collider2D.isTrigger || porta.GetComponent<AtivadorComponentesSaida>());
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void VidroTrocaTexturaPorFaixaDeImpactoQuebraDandoPontosESoltaPecas()
	{
		Fase();
		GameObject vidro = Novo("Vidro", 20, 5), pedra = Novo("Pedra", 20, 5);
		vidro.AddComponent<MeshRenderer>();
		materialQuebrar m = vidro.AddComponent<materialQuebrar>();
		m.texturas = new Texture[] { new Texture2D(), new Texture2D(), new Texture2D() };
		m.estilhaco = Inicio.Prefab("estilhaco");
		m.som = Inicio.Som(Inicio.Prefab("somQuebra"), 1);
		AddFisicaDestroy f = vidro.AddComponent<AddFisicaDestroy>();
		f.massa = 2;
		f.fisicaMulti = 1.5f;
		f.objetos = new GameObject[3];
		for (int i = 0; i < 3; i++) (f.objetos[i] = Novo("Caco" + i, i, 0, vidro)).AddComponent<BoxCollider2D>().enabled = false;
		Engine.Frame();
		// The four impacts grow in length: 30 leaves no texture, 35 gives texturas[1], (40,5) at
		// about 40.3 gives texturas[2], and (30,41) at about 50.8 breaks the glass.
		Engine.Colidir(pedra, vidro, new Vector2(0, 30));
		Assert.Null(vidro.renderer.material.mainTexture);
		Engine.Colidir(pedra, vidro, new Vector2(0, 35));
		Assert.Same(m.texturas[1], vidro.renderer.material.mainTexture);
		Engine.Colidir(pedra, vidro, new Vector2(40, 5));
		Assert.Same(m.texturas[2], vidro.renderer.material.mainTexture);
		Engine.Colidir(pedra, vidro, new Vector2(30, 41));
		Engine.Frame();
		// Breaking scores 50 and spawns shards at the glass position with z 22, plus the break
		// sound.
		Assert.False(vidro);
		Assert.Equal(50, mostrarPontos.pontos);
		Assert.Equal(new Vector3(20, 5, 22), GameObject.Find("estilhaco(Clone)").transform.position);
		Assert.True(GameObject.Find("somQuebra(Clone)"));
		// On the next frame each piece is unparented with its collider on. It takes massa and
		// fisicaMulti as mass and gravity scale, falls, and spins positive on even indexes and the
		// other way on odd ones.
		Engine.Frame();
		for (int i = 0; i < 3; i++)
		{
			GameObject c = f.objetos[i];
			Assert.True(c && c.transform.parent == null && c.collider2D.enabled && c.rigidbody2D.mass == 2 && c.rigidbody2D.gravityScale == 1.5f && c.rigidbody2D.velocity.y < 0);
			Assert.Equal(i % 2 == 0, c.rigidbody2D.angularVelocity > 0);
		}
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void InimigoListadoArmaSensorQueMataOPrimeiroNaoNeutroEExplode()
	{
		Fase();
		GameObject monstro = GameObject.Find("MonstroAmarelo"), perna = Novo("Perna", 0, 0, monstro), bomba = Novo("Bomba", 80, 1), neutro = Novo("Neutro", 80, 1);
		perna.AddComponent<ParteInimigo>().pai = monstro;
		perna.AddComponent<BoxCollider2D>();
		neutro.AddComponent<BoxCollider2D>();
		bomba.AddComponent<BoxCollider2D>().isTrigger = true;
		bomba.AddComponent<AtivadorDeDestroyInim>().inimigosAtivar = new[] { monstro };
		neutro.tag = "neutroMissel";
		Engine.Frame();
		// A neutroMissel body does not arm the bomb. A part whose pai is in inimigosAtivar does,
		// by adding SensorDestroyInimigos.
		Engine.Gatilho(bomba, neutro);
		Assert.Null(bomba.GetComponent<SensorDestroyInimigos>());
		Engine.Gatilho(bomba, perna);
		Assert.NotNull(bomba.GetComponent<SensorDestroyInimigos>());
		Engine.Frame();
		// Once armed, the bomb still ignores the neutral body. On the leg's stay it destroys
		// itself and the monster for 50 points.
		Engine.Gatilho(bomba, neutro, "OnTriggerStay2D");
		Engine.Frame();
		Assert.True(bomba && monstro);
		Engine.Gatilho(bomba, perna, "OnTriggerStay2D");
		Engine.Frame();
		Assert.False(bomba || monstro);
		Assert.Equal(50, mostrarPontos.pontos);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void SensorDaCenaExplodeNoPontoESoltaDestrocosQueSomemEm3s()
	{
		Fase();
		GameObject monstro = GameObject.Find("MonstroAmarelo"), mina = Novo("Mina", 80, 1);
		mina.AddComponent<BoxCollider2D>().isTrigger = true;
		SensorDestroyInimigos s = mina.AddComponent<SensorDestroyInimigos>();
		s.point = Novo("ponto", 0, 2, mina).transform;
		s.particulasExplosao = new[] { Inicio.Prefab("explosao") };
		s.RemoverParentesco = new[] { Novo("tampa", 0, 0, mina) };
		Engine.Frame();
		// The explosion spawns at point, (80,1)+(0,2). Freed debris survives 2.9 s and is gone by
		// 3.1 s.
		Engine.Gatilho(mina, monstro);
		Engine.Frame();
		Assert.False(mina || monstro);
		Assert.Equal(new Vector3(80, 3, 0), GameObject.Find("explosao(Clone)").transform.position);
		GameObject tampa = s.RemoverParentesco[0];
		Engine.Rodar(2.9f);
		Assert.True(tampa && tampa.transform.parent == null);
		Engine.Rodar(0.2f);
		Assert.False(tampa);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void AtivadorLigaObjetosAoEntrarRoboEEntregaPlantasAoGestorEEliminador()
	{
		GameObject person = Fase(), cam = GameObject.Find("Main Camera"), eliminador = GameObject.Find("SensorFimFAse");
		GameObject ativador = Novo("AtivadorObjetos", 30, 2), inimigo = Novo("Inimigo", 40, 2), velho = Novo("Velho", 30, 2);
		ativador.AddComponent<BoxCollider2D>().isTrigger = true;
		AtivadorObjetos a = ativador.AddComponent<AtivadorObjetos>();
		Rotacionar r = inimigo.AddComponent<Rotacionar>();
		GameObject[] plantas = { Novo("Planta50", 50, 2), Novo("Planta90a", 90, 2), Novo("Planta90b", 90, 2) };
		foreach (GameObject p in plantas) p.tag = "cenarioPlantas";
		a.Objetos = new[] { inimigo, plantas[0], plantas[1], plantas[2] };
		a.Componentes = new MonoBehaviour[] { r };
		a.Desativar = new[] { velho };
		Engine.Frame();
		// After the first frame the listed objects are off. The exception is that the plant at x
		// 50 stays active while both plants at x 90 are hidden.
		Assert.False(inimigo.activeSelf || r.enabled || !plantas[0].activeSelf || plantas[1].activeSelf || plantas[2].activeSelf);

		Engine.Gatilho(ativador, person);
		Engine.Frame();
		Assert.True(inimigo.activeSelf && r.enabled);
		Assert.False(velho || ativador.activeSelf || plantas[1].activeSelf);
		// The first plant at x 90 reappears when the camera is at x 40 to 40.5, and its twin only
		// one frame later.
		Ate(() => plantas[1].activeSelf);
		Assert.InRange(cam.transform.position.x, 40, 40.5f);
		Assert.False(plantas[2].activeSelf);
		Engine.Frame();
		Assert.True(plantas[2].activeSelf);
		// The plant at x 50 is destroyed once the level's eliminator has moved to x 50 to 50.5.
		Ate(() => !plantas[0]);
		Assert.InRange(eliminador.transform.position.x, 50, 50.5f);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void EliminadorDesligaQuemEntraERemoveCenarioAssinadoQueFicaParaTras()
	{
		Fase();
		GameObject cam = GameObject.Find("Main Camera"), eliminador = GameObject.Find("SensorFimFAse"), pedra = Novo("Pedra", -20, 2);
		GameObject longe = Novo("Arbusto20", 20, 2), perto = Novo("Arbusto10", 10, 2), nuvem = Novo("Nuvem", 0, 0, cam);
		foreach (GameObject g in new[] { longe, perto, nuvem }) g.AddComponent<AssinaRemoveCenario>();
		pedra.AddComponent<BoxCollider2D>();
		Engine.Gatilho(eliminador, pedra);
		Assert.False(pedra.activeSelf);
		Engine.Frame();
		// The cloud is now tagged cenarioPlantas. The eliminator lists the two free bushes by x,
		// 10 before 20, though they were created the other way round; the camera's child is not
		// listed.
		Assert.Equal("cenarioPlantas", nuvem.tag);
		Assert.Equal(new object[] { perto.transform, longe.transform }, eliminador.GetComponent<EliminadorCenario>().plantas.ToArray());
		// Only the x 10 bush goes by the time the eliminator reaches x 10 to 10.5.
		Ate(() => !perto);
		Assert.InRange(eliminador.transform.position.x, 10, 10.5f);
		Assert.True(longe && nuvem);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void CamadaDeArvoresAndaContraACameraEDaAVoltaEm120()
	{
		Fase();
		GameObject cam = GameObject.Find("Main Camera"), camada = Inicio.Obj("Arvores", cam.transform, new Vector3(-10, 0, 30));
		camada.AddComponent<arvores>().velocidade = 1.5f;
		Engine.Rodar(10);
		// The expected x is −1.5 × camera x − 10, plus 180. For a camera at x 80 that is −130 +
		// 180 = 50. The raw value must pass −120 for the wrap to happen.
		float bruto = -1.5f * cam.transform.localPosition.x - 10;
		Assert.True(bruto < -120);
		Assert.Equal(bruto + 120 + 60, camada.transform.localPosition.x, 3);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void MoversAndamGiramParamESeguem()
	{
		// The mill stands in the level from its load.
		Engine.Construtor("E1G1F1_R", () => { Inicio.ConstruirFase(); Novo("Moinho", 0, 0).AddComponent<Rigidbody>().gameObject.AddComponent<girarMoinho>(); });
		GameObject person = Fase(), moinho = GameObject.Find("Moinho");
		GameObject bala = Novo("Bala", 0, 0), roda = Novo("Roda", 0, 0), suporte = Novo("Suporte", 0, 0), camera = Inicio.Obj("Camera2D", null, new Vector3(0, 0, -10));
		andarFixo f = bala.AddComponent<andarFixo>();
		f.deslocar = new Vector3(2, 0, 0);
		f.parar = true;
		f.timeAndar = 0.5f;
		roda.AddComponent<Rotacionar>().rodar = new Vector3(0, 0, 90);
		GameObject eixo = Novo("Eixo", 0, 0, suporte);
		EixoLancaMover e = eixo.AddComponent<EixoLancaMover>();
		e.rodar = new Vector3(0, 0, -45);
		e.pts = new[] { Novo("Lanca", 3, 0, eixo) };
		suporte.transform.rotation = Quaternion.Euler(0, 0, 10);
		camera.AddComponent<Main2DCamera>().Hero = person.transform;
		// The 2D camera follows Hero at a tenth of its x, with z −10.
		Engine.Frame();
		Vector3 p = person.transform.position;
		Assert.Equal(new Vector3(0.1f * p.x, 0.49994278f, -10), camera.transform.position);
		// After sixty frames in all, the bullet is near x 1 with andarFixo off, the wheel is at
		// 90°, and the axle is at −45° (315). The lance keeps only the support's 10°.
		Quadros(59);
		Assert.InRange(bala.transform.position.x, 1, 1.04f);
		Assert.False(f.enabled);
		Assert.Equal(90, roda.transform.eulerAngles.z, 1);
		Assert.Equal(315, eixo.transform.localEulerAngles.z, 1);
		Assert.Equal(10, e.pts[0].transform.eulerAngles.z, 1);
		Assert.True(moinho.rigidbody.angularVelocity.z < 0 && moinho.transform.eulerAngles.z > 0);
		// The mill turns with negative z spin and, after 900 more frames, settles at a spin speed
		// near 5.
		Quadros(900);
		Assert.InRange(moinho.rigidbody.angularVelocity.magnitude, 4.9f, 5.1f);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void GruposDeInimigosAparecemCadaUmEmSeuTempo()
	{
		Fase();
		GameObject horda = Novo("Horda", 0, 0), a = Novo("a", 0, 0), b = Novo("b", 0, 0), c = Novo("c", 0, 0);
		habilitarGameObjTime t = horda.AddComponent<habilitarGameObjTime>();
		t.time = new[] { 1, 3 };
		t.inimigos = new[] { Novo("Galera0", 0, 0).AddComponent<habilitarGameObjTimeGalera>(), Novo("Galera1", 0, 0).AddComponent<habilitarGameObjTimeGalera>() };
		t.inimigos[0].inimigos = new[] { a, b };
		t.inimigos[1].inimigos = new[] { c };
		// Group 0 shows at 1 s and group 1 at 3 s; after the last group the Horda object is
		// destroyed.
		Engine.Rodar(0.9f);
		Assert.False(a.activeSelf || b.activeSelf || c.activeSelf);
		Engine.Rodar(0.2f);
		Assert.True(a.activeSelf && b.activeSelf && !c.activeSelf);
		Engine.Rodar(2f);
		Assert.True(c.activeSelf && !horda);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void RastroDoTiroEsticaDePosTiroAoAlvoEEncolheAteSumir()
	{
		Fase();
		Novo("posTiro", 0, 2);
		GameObject rastro = Novo("Rastro", 0, 0), malha = Novo("malha", 0, 0, rastro);
		malha.AddComponent<MeshRenderer>();
		rastro.AddComponent<lookTeste>();
		// A target of (40,2) from posTiro (0,2) puts the trail at the midpoint (20,2,0). It also
		// sets z scale to the distance 40 and texture x to 5, and faces the trail along +x.
		Engine.Evento(rastro, "inicia", new Vector3(40, 2, 0));
		Material mat = malha.renderer.material;
		Assert.Equal(new Vector3(20, 2, 0), rastro.transform.position);
		Assert.Equal(new Vector3(10, 10, 40), rastro.transform.localScale);
		Assert.Equal(new Vector2(5, 1), mat.mainTextureScale);
		Assert.Equal(Vector3.right, rastro.transform.forward);
		// Each frame the trail thins by 18/60 in y while its texture x grows by 8/60. It still
		// exists after 26 frames and is gone by 28.
		Engine.Frame();
		Assert.Equal(10 - 18 / 60f, rastro.transform.localScale.y, 4);
		Assert.Equal(5 + 8 / 60f, mat.mainTextureScale.x, 4);
		Quadros(25);
		Assert.True(rastro);
		Quadros(2);
		Assert.False(rastro);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void BracosDefasadosMisselInverteUmaVezEPontosSomemNoEvento()
	{
		Fase();
		GameObject monstro = Novo("MonstroGomosLaranja", 0, 0), suporte = Novo("Arma1Suporte_0", 0, 0), missel = Novo("Missel", 0, 0);
		StartBraçosMonstrGomosLaranja m = monstro.AddComponent<StartBraçosMonstrGomosLaranja>();
		m.bracos = new Animator[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject b = Novo("Braco" + i, 0, 0, monstro);
			Inicio.Anim(b, "MonstroGomosLaranjaOlhoMov");
			m.bracos[i] = b.AddComponent<Animator>();
		}
		Inicio.Anim(suporte, "MisselCanhaoAbrir");
		missel.AddComponent<misselInverteAnim>();
		GameObject pontos = Novo("50pt", 0, 0);
		pontos.AddComponent<pontosDestruir>();
		Engine.Frame();
		// Each arm's clip is offset by a quarter of its index, so after one frame arm i is at i/4
		// + 1/60.
		for (int i = 0; i < 4; i++)
		{
			Assert.True(m.bracos[i].animation.IsPlaying("MonstroGomosLaranjaOlhoMov"));
			Assert.Equal(i / 4f + 1 / 60f, m.bracos[i].animation["MonstroGomosLaranjaOlhoMov"].time, 4);
		}

		suporte.animation.Play();
		Engine.Frame();
		// The first call flips the clip to speed −2 from time 1. The second call does not restart
		// it, so the time keeps falling to 1 − 2/60.
		Engine.Evento(missel, "InverteAnimaçao");
		AnimationState abrir = suporte.animation["MisselCanhaoAbrir"];
		Assert.True(abrir.speed == -2 && abrir.time == 1 && abrir.enabled);
		Engine.Frame();
		Engine.Evento(missel, "InverteAnimaçao");
		Assert.Equal(1 - 2 / 60f, abrir.time, 4);

		Engine.Evento(pontos, "destroi");
		Engine.Frame();
		Assert.False(pontos);
		Assert.Empty(Engine.Erros);
	}
}
