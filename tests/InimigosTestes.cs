/*
 * Runs the enemy scripts of level E1G1F1_R end to end. Each test loads the level and builds
 * enemies from bare GameObjects with the helpers. It then drives frames, collisions, triggers and
 * animation events through Engine and checks the score totals kept in the static fields of
 * mostrarPontos and ContadorInimigos. Inimigo gives each built enemy the Explodir tag and a
 * BoxCollider2D, Tiro spawns the level's plasma shot on a target, and Clones counts spawned
 * copies. Every test ends by asserting that Engine.Erros stayed empty.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InimigosTestes : Base
{
	// An enemy as a level holds one: tagged Explodir, with a collider and its script.
	static T Inimigo<T>(string nome, Transform pai, float x, float y) where T : Component
	{
		// The object is made at (x, y, 0) under pai, so its tag and collider are already in place
		// when T is added and returned.
		GameObject g = Inicio.Obj(nome, pai, new Vector3(x, y, 0));
		g.tag = "Explodir";
		g.AddComponent<BoxCollider2D>();
		return g.AddComponent<T>();
	}

	// The level's plasma shot reaches the target: the engine reports the contact to both.
	static void Tiro(GameObject alvo)
	{
		// The copy is instantiated at the target's own position, so no flight is simulated and the
		// contact at relative velocity (30, 0) is reported in the same call.
		GameObject tiro = GameObject.Find("ArmaPlasma").GetComponent<ControleArmaPlasma>().tiroLaser;
		Engine.Colidir((GameObject)Object.Instantiate(tiro, alvo.transform.position, Quaternion.identity), alvo, new Vector2(30, 0));
	}

	// The dengue monster: the root plays the controller clip; piece i sits inside piece i + 1, piece 7
	// inside the root, each holding a segment (clip DengueGomos); a head sits beside each end segment.
	static MontroDengue Dengue(float x)
	{
		GameObject raiz = Inicio.Obj("Dengue", null, new Vector3(x, 10, 0));
		Inicio.Anim(raiz, "DengueMovControler");
		MontroDengue m = raiz.AddComponent<MontroDengue>();
		raiz.AddComponent<ControlerANimDengue>().dengueAnim = m;
		m.novo = raiz;
		m.meleca = Inicio.Prefab("meleca");
		m.animationsMov = new Animation[8];
		Transform peca = raiz.transform;
		// The root is at y 10, so piece 7 sits at y 17.4 and each lower piece 2.1 below, which
		// puts piece 0 at 17.4 - 7 × 2.1 = 2.7.
		for (int i = 7; i >= 0; i--)
		{
			peca = Inicio.Obj("Peca" + i, peca, new Vector3(0, i == 7 ? 7.4f : -2.1f, 0)).transform;
			m.animationsMov[i] = Inicio.Anim(Inimigo<MonstroDengueGomo>("Gomo" + i, peca, 0, 0).gameObject, "DengueGomos");
		}
		// CabecaCima shares the parent of segment 0 and CabecaBaixo the parent of segment 7.
		m.cabecaCima = Inicio.Obj("CabecaCima", m.animationsMov[0].transform.parent, Vector3.zero);
		m.cabecaBaixo = Inicio.Obj("CabecaBaixo", m.animationsMov[7].transform.parent, Vector3.zero);
		return m;
	}

	/// <summary>
	/// Counts the objects from Engine.Objetos named nome plus "(Clone)", the suffix Unity gives an
	/// instantiated copy.
	/// </summary>
	static int Clones(string nome)
	{
		int n = 0;
		foreach (GameObject g in Engine.Objetos()) if (g.name == nome + "(Clone)") n++;
		return n;
	}

	[Fact]
	public void RoboAbateAtirandoOsInimigosQueEntramNaTela()
	{
		Engine.Carregar("E1G1F1_R");
		// A bird worth 25 points is placed at x 100, alongside the level's own MonstroAmarelo.
		GameObject passaro = Inimigo<passarosZumbis>("Passaro", null, 100, 2.5f).gameObject;
		passaro.GetComponent<passarosZumbis>().pontos = 25;
		passaro.AddComponent<Inimigo>();
		GameObject amarelo = GameObject.Find("MonstroAmarelo");
		Engine.Frame();
		GameObject contador = GameObject.Find("ContadorInimigos(Clone)");
		HashSet<GameObject> naTela = new HashSet<GameObject>();
		// The loop runs at most 900 frames and stops early once both enemies are destroyed, since
		// a destroyed Unity object converts to false.
		for (int i = 0; i < 900 && (passaro || amarelo); i++)
		{
			// Fire key P goes down only once both enemies have been reported to the counter; the
			// HashSet reports each one once.
			if (naTela.Count == 2) Input.Pressionar(KeyCode.P);
			Engine.Frame();
			foreach (GameObject e in new[] { passaro, amarelo })
			{
				// The counter's box spans the view, up to 30 units ahead of the camera.
				if (e && e.transform.position.x - contador.transform.position.x < 30 && naTela.Add(e)) Engine.Gatilho(contador, e);
				// Any plasma shot within 1.5 units of a live enemy is reported as a hit at (30,
				// 0); e is checked for each shot so an enemy already gone is skipped.
				foreach (GameObject t in Engine.Objetos())
					if (e && t.name == "tiroLaser(Clone)" && Vector2.Distance(t.transform.position, e.transform.position) < 1.5f) Engine.Colidir(t, e, new Vector2(30, 0));
			}
		}
		Assert.False(passaro || amarelo);
		// The test expects 2 here even with both enemies destroyed.
		Assert.Equal(2, ContadorInimigos.qtdInimigosVivos);
		Assert.Equal(2, mostrarPontos.qtdAbatidos);
		// 75 is the bird's 25 plus 50, and each value appears once as a spawned score marker.
		Assert.Equal(75, mostrarPontos.pontos);
		Assert.Equal(1, Clones("25pt"));
		Assert.Equal(1, Clones("50pt"));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void ReconhecedoresDeInimigoPorTipo()
	{
		Engine.Carregar("E1G1F1_R");
		// The EliminadorCenario on SensorFimFAse is used through the DestroyInimigos type, whose
		// three predicates classify every case below.
		DestroyInimigos d = GameObject.Find("SensorFimFAse").GetComponent<EliminadorCenario>();
		GameObject amarelo = GameObject.Find("MonstroAmarelo");
		passarosZumbis passaro = Inimigo<passarosZumbis>("Passaro", null, 40, 5);
		passaro.pontos = 25;
		MonstroMarronEstiloMosca marrom = Inimigo<MonstroMarronEstiloMosca>("Marrom", null, 42, 5);
		marrom.pontos = 35;
		MonstroOcoVoador oco = Inimigo<MonstroOcoVoador>("Oco", null, 44, 5);
		oco.pontos = 40;
		bolaFogo bola = Inimigo<bolaFogo>("BolaFogo", null, 46, 5);
		// The fireball's Explosion child starts with emission off, so a later check can see it
		// turned on.
		bola.gameObject.AddComponent<Rigidbody2D>();
		ParticleSystem explosao = Inicio.Obj("Explosion", bola.transform, Vector3.zero).AddComponent<ParticleSystem>();
		explosao.enableEmission = false;
		materialQuebrar caixa = Inimigo<materialQuebrar>("Caixa", null, 48, 5);
		caixa.estilhaco = Inicio.Prefab("estilhaco");
		GotaSemGravidade gota = Inimigo<GotaSemGravidade>("Gota", Inicio.Obj("GotaPai", null, new Vector3(50, 5, 0)).transform, 0, 0);
		gota.ExplosaoDestroy = Inicio.Prefab("ExplosaoGota");
		ParteInimigo parte = Inimigo<ParteInimigo>("Asa", passaro.transform, 1, 0);
		parte.pai = passaro.gameObject;
		// After one frame the fireball is expected to have been renamed InimigoTiro.
		Engine.Frame();
		Assert.Equal("InimigoTiro", bola.name);
		// Parado is inactive, so every object built under it is inactive in the hierarchy; those
		// cases test only how their types are classified.
		Transform parado = Inicio.Obj("Parado", null, Vector3.zero).transform;
		parado.gameObject.SetActive(false);

		// Kind: Inimigo, ApenasInimigo, DestroyObjetoColisor (null: not called here, the kind has its own test).
		var casos = new List<(GameObject g, bool inimigo, bool apenas, bool? destroi)>
		{
			(parte.gameObject, true, true, false),
			(passaro.gameObject, true, true, null),
			(amarelo, true, true, true),
			(marrom.gameObject, true, true, true),
			(oco.gameObject, true, true, true),
			(bola.gameObject, true, false, true),
			(gota.gameObject, true, false, true),
			(caixa.gameObject, false, false, true),
			(Inimigo<IndicadorFalha>("Falha", parado, 0, 0).gameObject, false, true, false),
			(Inimigo<Gomos>("Gomo", parado, 0, 0).gameObject, true, false, null),
			(Inimigo<monstroSerpente>("Serpente", parado, 0, 0).gameObject, true, false, null),
			(Inimigo<MonstroDengueGomo>("GomoDengue", parado, 0, 0).gameObject, true, false, null),
			(Inimigo<monstroAzulPernas>("Perna", parado, 0, 0).gameObject, true, false, null),
			(Inimigo<Rigidbody2D>("Pedra", parado, 0, 0).gameObject, false, false, false),
		};
		// Both predicates are compared as one tuple with the object's name as the message;
		// DestroyObjetoColisor is checked only where an expectation is given.
		foreach (var c in casos)
		{
			Assert.True((c.inimigo, c.apenas) == (d.Inimigo(c.g), d.ApenasInimigo(c.g)), c.g.name);
			if (c.destroi.HasValue) Assert.True(c.destroi == d.DestroyObjetoColisor(c.g), c.g.name);
		}
		// One shot on the wing is expected to light the fireball's explosion at once and, a frame
		// later, to have removed its collider and destroyed every enemy listed.
		Tiro(parte.gameObject);
		Assert.True(explosao.enableEmission);
		Engine.Frame();
		Assert.Null(bola.GetComponent<Collider2D>());
		Assert.False(d.Inimigo(bola.gameObject) || d.DestroyObjetoColisor(bola.gameObject));
		foreach (Object o in new Object[] { passaro, marrom, oco, caixa, gota, bola, amarelo }) Assert.False(o);
		// Four kills and 25 + 50 + 35 + 40 + 50 = 200 points, with one copy each of four score
		// markers and of the box and drop effects.
		Assert.Equal(4, mostrarPontos.qtdAbatidos);
		Assert.Equal(25 + 50 + 35 + 40 + 50, mostrarPontos.pontos);
		foreach (string n in new[] { "25pt", "50pt", "35pt", "40pt", "estilhaco", "ExplosaoGota" }) Assert.Equal(1, Clones(n));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void SerpenteSegueOsPontosEPerdeGomosAteACabeca()
	{
		Engine.Carregar("E1G1F1_R");
		monstroSerpente s = Inimigo<monstroSerpente>("Serpente", null, 40, 5);
		// The snake is its own head and segment 0, and follows targets A0 (40, 25), A1 (60, 25)
		// and A2 (60, 5).
		s.cabeca = s.gameObject;
		s.points = 100;
		s.gosmaDestroy = Inicio.Prefab("gosma");
		s.gosmaFerido = Inicio.Obj("gosmaFerido", s.transform, Vector3.zero);
		s.gosmaFerido.SetActive(false);
		s.alvo = new[] { Inicio.Obj("A0", null, new Vector3(40, 25, 0)), Inicio.Obj("A1", null, new Vector3(60, 25, 0)), Inicio.Obj("A2", null, new Vector3(60, 5, 0)) };
		s.gomos = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Segments 1 to 4 start in a column at y 3.5, 2, 0.5 and -1, each worth 10 and sharing
			// the head's gosma prefab; every segment has a Point child one unit below.
			s.gomos[i] = i == 0 ? s.gameObject : Inimigo<Gomos>("Gomo" + i, null, 40, 5 - 1.5f * i).gameObject;
			Inicio.Obj("Point", s.gomos[i].transform, new Vector3(0, -1, 0));
			if (i == 0) continue;
			Gomos g = s.gomos[i].GetComponent<Gomos>();
			g.gomo = i; g.cabeca = s.gameObject; g.points = 10; g.gosmaDestroy = s.gosmaDestroy;
			g.gosmaFerido = Inicio.Obj("gosmaFerido", g.transform, Vector3.zero);
			g.gosmaFerido.SetActive(false);
		}
		// This local keeps the five-entry array, so after a hit s.gomos must be a new shorter
		// array while the cut-off segments stay reachable here.
		GameObject[] gomos = s.gomos;
		List<int> alvos = new List<int>();
		for (int i = 0; i < 600; i++)
		{
			Engine.Frame();
			// Only changes of s.alvoAtual are appended, so the list holds the order in which
			// targets are taken.
			if (alvos.Count == 0 || alvos[alvos.Count - 1] != s.alvoAtual) alvos.Add(s.alvoAtual);
			// Every frame, segment g must stay within 1.5 units of the Point of segment g - 1.
			for (int g = 1; g < 5; g++) Assert.True(Vector3.Distance(gomos[g].transform.position, gomos[g - 1].transform.FindChild("Point").position) < 1.5f, "t " + i + " gomo " + g);
		}
		// Over 600 frames the head must cycle through the three targets at least twice.
		Assert.Equal(new[] { 0, 1, 2, 0, 1, 2 }, alvos.GetRange(0, 6).ToArray());

		// A hit on segment 2 cuts the chain: 0 and 1 stay with the head, 1 shows its wound and
		// loses its body, and 3 and 4 become loose bodies of mass 100.
		Tiro(gomos[2]);
		Assert.Equal(new[] { gomos[0], gomos[1] }, s.gomos);
		Assert.True(gomos[1].GetComponent<Gomos>().gosmaFerido.activeSelf);
		Assert.Null(gomos[1].rigidbody2D);
		Assert.Equal(100f, gomos[3].rigidbody2D.mass);
		Assert.Equal(100f, gomos[4].rigidbody2D.mass);
		Vector3 antes = s.transform.position, solto = gomos[3].transform.position;
		Engine.Frame();
		// Next frame the head moves (10 + 2 × 1.75 + 8.5) / 60 = 22 / 60 ≈ 0.37 units, checked to
		// two decimals.
		Assert.Equal((10 + 2 * 1.75f + 8.5f) / 60, Vector3.Distance(antes, s.transform.position), 2);
		Assert.False(gomos[2]);
		Assert.Equal(10, mostrarPontos.pontos);

		Tiro(gomos[1]);
		Assert.True(s.gosmaFerido.activeSelf);
		Assert.Equal(new[] { gomos[0] }, s.gomos);
		Tiro(gomos[0]);
		Engine.Rodar(0.1f);
		Assert.True(gomos[3].transform.position.y < solto.y - 0.02f);
		Assert.False(s);
		// 120 is 10 each for segments 2 and 1 plus the head's 100.
		Assert.Equal(120, mostrarPontos.pontos);
		Assert.Equal(3, mostrarPontos.qtdAbatidos);
		Assert.Equal(3, Clones("gosma"));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void DengueSeDivideNoMeioPerdeAPontaESoltaOsGomosComUmaCabeca()
	{
		Engine.Carregar("E1G1F1_R");
		// Two identical monsters at x 40 and x 70; after 1 s only the one at 40 plays its
		// controller clip.
		MontroDengue m = Dengue(40), outro = Dengue(70);
		GameObject[] gomos = new GameObject[8];
		for (int i = 0; i < 8; i++) gomos[i] = m.animationsMov[i].gameObject;
		Engine.Rodar(1);
		Assert.True(m.animation.IsPlaying("DengueMovControler"));
		Assert.False(outro.animation.isPlaying);
		Engine.Evento(m.gameObject, "start");
		Assert.True(m.animationsMov[3].IsPlaying("DengueGomos"));
		float x = m.transform.position.x;
		Engine.Frame();
		Assert.True(m.transform.position.x < x);

		// A hit on middle segment 3 splits the monster: the root keeps 4 to 7 and the lower head,
		// a spawned copy keeps 0 to 2 and the upper head, and no points are scored.
		Tiro(gomos[3]);
		Engine.Frame();
		MontroDengue copia = GameObject.Find("Dengue(Clone)").GetComponent<MontroDengue>();
		for (int i = 0; i < 8; i++)
		{
			Assert.True(i > 3 == m.animationsMov[i], "original " + i);
			Assert.True(i < 3 == copia.animationsMov[i], "copia " + i);
		}
		Assert.True(!m.cabecaCima && m.cabecaBaixo && copia.cabecaCima && !copia.cabecaBaixo);
		Assert.Equal(1, Clones("meleca"));
		Assert.Equal(0, mostrarPontos.pontos);

		// Hitting segment 6 releases segments 4 and 5 from the chain as falling bodies of mass 35
		// without Animation, while segment 6 stays three levels under the root.
		Vector3 antes = gomos[5].transform.position;
		Tiro(gomos[6]);
		Engine.Rodar(0.1f);
		foreach (GameObject g in new[] { gomos[4], gomos[5] })
		{
			Assert.Null(g.transform.parent.parent);
			Assert.Equal(35f, g.rigidbody2D.mass);
			Assert.Null(g.animation);
		}
		Assert.True(gomos[5].transform.position.y < antes.y);
		Assert.Same(m.transform, gomos[6].transform.parent.parent.parent);
		// Shooting a released segment destroys it for 50 points and spawns MelecaMonstroDengue.
		Tiro(gomos[5]);
		Engine.Frame();
		Assert.False(gomos[5]);
		Assert.Equal(1, Clones("MelecaMonstroDengue"));
		Assert.Equal(50, mostrarPontos.pontos);

		// On the second monster, a hit on end segment 7 removes it and the lower head and puts
		// piece 6 straight on the root; 50 more points and one kill.
		Tiro(outro.animationsMov[7].gameObject);
		Engine.Frame();
		Assert.False(outro.animationsMov[7] || outro.cabecaBaixo);
		Assert.Same(outro.transform, outro.animationsMov[6].transform.parent.parent);
		Assert.True(outro.animationsMov[0] && outro.cabecaCima);
		Assert.Equal(100, mostrarPontos.pontos);
		Assert.Equal(1, mostrarPontos.qtdAbatidos);

		// The half with the upper head keeps pieces 0..1 and the head on its root, and sheds piece 2.
		GameObject solto = copia.animationsMov[2].gameObject;
		Tiro(copia.animationsMov[1].gameObject);
		Engine.Rodar(0.1f);
		// The shed segment becomes a loose body of mass 35, like those released from the other
		// half.
		Assert.Null(solto.transform.parent.parent);
		Assert.Equal(35f, solto.rigidbody2D.mass);
		Assert.Same(copia.transform, copia.animationsMov[1].transform.parent.parent);
		Assert.Same(copia.animationsMov[0].transform.parent, copia.cabecaCima.transform.parent);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void MonstroAzulPerdeCadaPernaAtingidaEMorreComAUltima()
	{
		Engine.Carregar("E1G1F1_R");
		// A monster worth 80 gets three legs at local x -1, 0 and 1, two units below it, each
		// knowing the monster and its index.
		MonsterDestructRealocar m = Inicio.Obj("MonstroAzul", null, new Vector3(40, 6, 0)).AddComponent<MonsterDestructRealocar>();
		m.pontos = 80;
		m.pernas = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			monstroAzulPernas p = Inimigo<monstroAzulPernas>("Perna" + i, m.transform, i - 1, -2);
			p.realocador = m;
			p.codParte = i;
			m.pernas[i] = p.gameObject;
		}
		GameObject[] pernas = (GameObject[])m.pernas.Clone();
		// The hit leg leaves the monster, which lives on: its slot is cleared, and the leg loses
		// its script and falls below its start at y 6 - 2 = 4.
		Tiro(pernas[1]);
		Engine.Rodar(0.1f);
		Assert.True(m && pernas[1] && !m.pernas[1]);
		Assert.Null(pernas[1].transform.parent);
		Assert.Null(pernas[1].GetComponent<monstroAzulPernas>());
		Assert.True(pernas[1].transform.position.y < 4);
		// Another hit on the loose leg and one on leg 0 leave the monster alive with no kill.
		Tiro(pernas[1]);
		Tiro(pernas[0]);
		Engine.Frame();
		Assert.True(m);
		Assert.Equal(0, mostrarPontos.qtdAbatidos);
		// The hit on leg 2 kills the monster for 80 points; all three leg objects still exist.
		Tiro(pernas[2]);
		Engine.Frame();
		Assert.False(m);
		Assert.True(pernas[0] && pernas[1] && pernas[2]);
		Assert.Equal(80, mostrarPontos.pontos);
		Assert.Equal(1, mostrarPontos.qtdAbatidos);
		Assert.Equal(1, Clones("80pt"));
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void MonstroPretoEsperaEAvancaPelosEstadosComOsEventosDaCabeca()
	{
		Engine.Carregar("E1G1F1_R");
		// The head moves its parent from (40, 5) between Alvo0 (40, 15) and Alvo1 (30, 5).
		Transform pai = Inicio.Obj("MonstroPreto", null, new Vector3(40, 5, 0)).transform;
		GameObject cabeca = Inicio.Obj("Cabeca", pai, Vector3.zero);
		monstroPretoControler c = cabeca.AddComponent<monstroPretoControler>();
		c.pai = pai;
		c.cabeca = cabeca.AddComponent<Animator>();
		c.alvos = new[] { Inicio.Obj("Alvo0", null, new Vector3(40, 15, 0)).transform, Inicio.Obj("Alvo1", null, new Vector3(30, 5, 0)).transform };
		// The state is still -1 at 2.9 s and 1 by 3.1 s, with head speed 1.5.
		Engine.Rodar(2.9f);
		Assert.Equal(-1, c.estado);
		Engine.Rodar(0.2f);
		Assert.Equal(1, c.estado);
		Assert.Equal(1.5f, c.cabeca.speed);
		Engine.Evento(cabeca, "Stop");
		Assert.Equal(0f, c.cabeca.speed);
		// 0.25 s later the parent is at y 10, halfway up: 5 units in 0.25 s.
		Engine.Rodar(0.25f);
		Assert.Equal(10f, pai.position.y, 1);
		Engine.Rodar(0.3f);
		Assert.Equal(5, c.estado);
		Assert.Equal(2.5f, c.cabeca.speed);
		Assert.Equal(new Vector3(40, 15, 0), pai.position);
		// avanca slows the head to 0.25; after Stop and 1 s the state is 11 with the parent on
		// Alvo1.
		Engine.Evento(cabeca, "avanca");
		Engine.Frame();
		Assert.Equal(0.25f, c.cabeca.speed);
		Engine.Evento(cabeca, "Stop");
		Engine.Rodar(1);
		Assert.Equal(11, c.estado);
		Assert.Equal(new Vector3(30, 5, 0), pai.position);
		Engine.Evento(cabeca, "avanca");
		Engine.Frame();
		Engine.Evento(cabeca, "Stop");
		Engine.Frame();
		Assert.Equal(0, c.estado);
		Engine.Frame();
		// From (30, 5) the distance to Alvo0 is √200 ≈ 14.14, so after 0.25 s it should be about
		// 9.14, to one decimal.
		Engine.Evento(cabeca, "Stop");
		Engine.Rodar(0.25f);
		Assert.Equal(Vector3.Distance(new Vector3(30, 5, 0), c.alvos[0].position) - 5, Vector3.Distance(pai.position, c.alvos[0].position), 1);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void MonstroVerdeAndaParaAEsquerdaESoltaBolhasAteOLimite()
	{
		Engine.Carregar("E1G1F1_R");
		mosntroVerdeLocomover m = Inicio.Obj("MonstroVerde", null, new Vector3(40, 3, 0)).AddComponent<mosntroVerdeLocomover>();
		m.locomover = true;
		m.qtdMax = 2;
		m.veia = Inicio.Obj("Veia", m.transform, Vector3.zero);
		m.veia.AddComponent<SpriteRenderer>().enabled = false;
		m.point = Inicio.Obj("Point", m.transform, new Vector3(0, 2, 0)).transform;
		m.bolha = Inicio.Prefab("Bolha");
		m.bolha.AddComponent<Rigidbody2D>().gravityScale = 0;
		m.bolha.AddComponent<CircleCollider2D>();
		m.bolha.AddComponent<SpriteRenderer>();
		m.bolha.AddComponent<BolhaVida>();
		Engine.Rodar(1);
		// After 1 s the monster is at x 37.5, moving left 2.5 units per second.
		Assert.Equal(37.5f, m.transform.position.x, 1);
		// Three novaBolha events give only qtdMax = 2 bubbles; the vein shows until
		// finalizaNovaBolha.
		for (int i = 0; i < 3; i++) Engine.Evento(m.gameObject, "novaBolha");
		Assert.True(m.veia.renderer.enabled);
		Engine.Evento(m.gameObject, "finalizaNovaBolha");
		Assert.False(m.veia.renderer.enabled);
		List<GameObject> bolhas = new List<GameObject>(Engine.Objetos()).FindAll(g => g.name == "Bolha(Clone)");
		Assert.Equal(2, bolhas.Count);
		GameObject b = bolhas[0];
		Assert.Equal(m.point.position, b.transform.position);
		Assert.Equal(0.4f, b.transform.localScale.x);
		// The bubble's collider is off at 0.35 s and on by 0.45 s.
		Engine.Rodar(0.35f);
		Assert.False(b.collider2D.enabled);
		Engine.Rodar(0.1f);
		Assert.True(b.collider2D.enabled);
		Assert.Equal(1, b.GetComponent<SpriteRenderer>().sortingLayerID);
		// By 2.05 s the bubble has dropped BolhaVida, passed scale 0.8 and risen above y 14; a
		// second later its scale is unchanged.
		Engine.Rodar(1.6f);
		Assert.Null(b.GetComponent<BolhaVida>());
		float escala = b.transform.localScale.x;
		Assert.True(escala > 0.8f, "escala " + escala);
		Assert.True(b.transform.position.y > 14, "y " + b.transform.position.y);
		Engine.Rodar(1);
		Assert.Equal(escala, b.transform.localScale.x);
		Assert.Empty(Engine.Erros);
	}

	[Fact]
	public void InimigoQueEscapaEMarcadoUmaVezEPerdeDezPontos()
	{
		Engine.Carregar("E1G1F1_R");
		GameObject v = Inicio.Obj("VerificadorInimigo", null, Vector3.zero);
		v.AddComponent<BoxCollider2D>().isTrigger = true;
		VerificadorInimigo verificador = v.AddComponent<VerificadorInimigo>();
		verificador.alvo = Inicio.Prefab("alvoFailed");
		verificador.alvo.AddComponent<alvoFailed>();
		passarosZumbis p = Inimigo<passarosZumbis>("Passaro", null, 10, 5);
		p.gameObject.AddComponent<Inimigo>();
		ParteInimigo asa = Inimigo<ParteInimigo>("Asa", p.transform, 1, 0);
		asa.pai = p.gameObject;
		Engine.Frame();
		// After one frame the verifier sits 19 units left of the main camera.
		Assert.Equal(GameObject.Find("Main Camera").transform.position.x - 19, v.transform.position.x, 3);
		Engine.Gatilho(v, p.gameObject, "OnTriggerStay2D");
		for (int i = 0; i < 120; i++) Engine.Frame();
		// 121 frames have run, one before the trigger and 120 after: at 4.5 units/s and 1/60 s
		// each, 10 - 4.5 × 121 / 60 = 0.925.
		Assert.Equal(10 - 4.5f * 121 / 60, p.transform.position.x, 3);
		Assert.Equal(0, Clones("alvoFailed"));
		// Wing, bird, wing again: one marker and a 10-point loss in all.
		foreach (GameObject g in new[] { asa.gameObject, p.gameObject, asa.gameObject }) Engine.Gatilho(v, g, "OnTriggerStay2D");
		Assert.Equal(1, Clones("alvoFailed"));
		Assert.Equal(-10, mostrarPontos.pontos);
		// Half a second later the marker sits on the bird, and two frames after mortePassaro it is
		// gone.
		Engine.Rodar(0.5f);
		GameObject marca = GameObject.Find("alvoFailed(Clone)");
		Assert.Equal(p.transform.position, marca.transform.position);
		p.mortePassaro();
		Engine.Frame();
		Engine.Frame();
		Assert.False(marca);
		Assert.Empty(Engine.Erros);
	}
}
