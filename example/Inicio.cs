// The start's host part: registers the build's scene list with a builder per scene, and the blank
// placeholder prefabs the scripts load with Resources.Load. Each builder makes only the objects the
// scripts look up, named as they look them up, with the scripts' components and fields set as a
// scene would set them. No art: a placeholder holds only the children and components addressed.
using System.Collections.Generic;
using UnityEngine;

public static class Inicio
{
	public static void Registrar()
	{
		// Reiniciar empties the scene, resources and records; the scene list below replaces any
		// earlier one, and builders, keyed by scene name, overwrite earlier ones of the same name.
		Engine.Reiniciar();
		// BDfases.ini runs before BDfases.fases is read, since the scene list is built from that
		// array.
		BDfases.ini();
		// Scene indexes follow this order: menu is 0, the levels take 1 onward in BDfases.fases
		// order, and faseIntro is last. With two levels that gives menu, level, level, faseIntro
		// at 0 to 3, and Program's Carregar(0) opens the menu.
		List<string> cenas = new List<string> { "menu" };
		cenas.AddRange(BDfases.fases);
		cenas.Add("faseIntro");
		Engine.Cenas(cenas.ToArray());
		Engine.Construtor("menu", ConstruirMenu);
		// Every level name shares one builder, so all levels get the same layout.
		foreach (string f in BDfases.fases) Engine.Construtor(f, ConstruirFase);
		Engine.Construtor("faseIntro", ConstruirIntro);
		// faseFim is not in the scene list. Loading it by name still runs this builder, but
		// TrocarCena sets the level index to IndexOf's -1, and no index reaches it.
		Engine.Construtor("faseFim", ConstruirFim);

		foreach (string n in new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "-" })
		{
			// Each digit object and its numero child are built in the scene, then taken out
			// together by Engine.Prefab, which walks the whole hierarchy; the keys run like
			// prefabs/pontos/n7 or prefabs/pontos/n-.
			GameObject digito = Obj("n" + n, null, Vector3.zero);
			Anim(Obj("numero", digito.transform, Vector3.zero), "numeroEntrar", "numeroSair");
			Engine.Recurso("prefabs/pontos/n" + n, Engine.Prefab(digito));
		}
		// One empty prefab per point value, keyed like prefabs/pontos/50pt for 50.
		foreach (int p in new[] { 10, 15, 25, 30, 35, 40, 45, 50, 80, 100, 110, 150, 170, 500 })
			Engine.Recurso("prefabs/pontos/" + p + "pt", Prefab(p + "pt"));
		Engine.Recurso("explosaoMissel", Prefab("explosaoMissel"));
		Engine.Recurso("PrefabsNew/MelecaMonstroDengue", Prefab("MelecaMonstroDengue"));
		// A texture, not a GameObject, is stored under this key.
		Engine.Recurso("fundo escuro", new Texture2D { name = "fundo escuro" });
	}

	// ----- helpers -----
	public static GameObject Obj(string nome, Transform pai, Vector3 pos)
	{
		// The parent is set before the local position, so pos is relative to pai, or a world
		// position when pai is null.
		GameObject g = new GameObject(nome);
		if (pai != null) g.transform.parent = pai;
		g.transform.localPosition = pos;
		return g;
	}
	/// <summary>
	/// An empty named object pulled out of the scene at once, for use as a template.
	/// </summary>
	public static GameObject Prefab(string nome) { return Engine.Prefab(new GameObject(nome)); }
	/// <summary>Adds an Animation holding the named clips, each one second long.</summary>
	public static Animation Anim(GameObject g, params string[] clips)
	{
		// An existing Animation is reused, so a second Anim call on the same object adds its clips
		// to that component instead of adding another.
		Animation a = g.GetComponent<Animation>() ?? g.AddComponent<Animation>();
		foreach (string c in clips) a.AddClip(new AnimationClip(1), c);
		return a;
	}
	public static AudioSource Som(GameObject g, float duracao)
	{
		AudioSource s = g.AddComponent<AudioSource>();
		s.clip = new AudioClip(g.name, duracao);
		return s;
	}
	public static ParticleSystem Particulas(GameObject g)
	{
		ParticleSystem p = g.AddComponent<ParticleSystem>();
		// A one-shot of one second rather than a loop.
		p.loop = false; p.duration = 1;
		return p;
	}
	static Transform[] Posicoes(Transform pai, int casas)
	{
		Transform[] t = new Transform[casas];
		// Slots are children pos0 onward, one unit apart on x: casas 5 gives pos0 to pos4 at x 0
		// to 4.
		for (int i = 0; i < casas; i++) t[i] = Obj("pos" + i, pai, new Vector3(i, 0, 0)).transform;
		return t;
	}
	static GameObject Camera(Vector3 pos)
	{
		// Monstro.Destruir looks the camera up by this name to reach its mostrarPontos, so a scene
		// whose monsters die needs that component on it, as the menu and level builders add.
		GameObject cam = Obj("Main Camera", null, pos);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioListener>();
		return cam;
	}
	/// <summary>A score board: its digit slots (five for a total) and, for the tally, the three medal icons.</summary>
	static GameObject Placar(string nome, Transform pai, bool icones, int casas)
	{
		GameObject g = Obj(nome, pai, Vector3.zero);
		PontosMenu p = g.AddComponent<PontosMenu>();
		p.posicoes = Posicoes(g.transform, casas);
		// Without icons the array is empty, not null.
		p.icones = icones ? new[] { Obj("icCheck", g.transform, Vector3.zero), Obj("icMonstros", g.transform, Vector3.zero), Obj("icPrecisao", g.transform, Vector3.zero) } : new GameObject[0];
		return g;
	}

	// ----- menu -----
	public static void ConstruirMenu()
	{
		Camera(new Vector3(0, 0, -10)).AddComponent<mostrarPontos>();
		GameObject bt = Obj("btMissoes", null, new Vector3(0, -3, 0));
		GameObject tela = Obj("TelaMissoes", null, Vector3.zero);
		bt.AddComponent<btMissoes>().telaMissoes = tela;
		Anim(tela, "TelaAbrir");
		tela.AddComponent<btMissaoExplorerSair>();
		// The missions screen starts inactive, so a lookup by name misses it until a script
		// activates it; the groups built below as its children are inactive with it.
		tela.SetActive(false);
		Obj("ptRetirada", null, new Vector3(-30, 10, 0));

		GameObject info = Obj("FaseInfo", null, new Vector3(0, 0, -1));
		GameObject loading = Obj("Loading", info.transform, Vector3.zero);
		Obj("barra", loading.transform, Vector3.zero);
		// Loading starts hidden; btFaseInfoAbrirFase holds the reference to it.
		loading.SetActive(false);
		info.AddComponent<btFaseInfoAbrirFase>().Loading = loading;

		GameObject icone = Obj("BtFase", null, Vector3.zero);
		// The robo tag is how Program finds level buttons, and whether a button still has this
		// Collider2D is Program's test for an open level.
		icone.tag = "robo";
		icone.AddComponent<BoxCollider2D>();
		Som(icone, 0.3f);
		Anim(icone, "iconeAparecer", "iconeSair");
		AbrirFase a = icone.AddComponent<AbrirFase>();
		a.placar = Placar("placar", icone.transform, false, 5);
		a.placar.SetActive(false);
		// IdFase is a four-slot board whose PontosMenu also serves as a.pontos; both boards start
		// hidden.
		a.IdFase = Placar("IdFase", icone.transform, false, 4);
		a.IdFase.GetComponent<PontosMenu>().mostrarAtivado = false;
		a.IdFase.SetActive(false);
		a.pontos = a.IdFase.GetComponent<PontosMenu>();
		a.icCheck = Obj("icCheck", icone.transform, Vector3.zero);
		a.icMonstros = Obj("icMonstros", icone.transform, Vector3.zero);
		a.icPrecisao = Obj("icPrecisao", icone.transform, Vector3.zero);
		// The three medal icons start dimmed to dark grey.
		foreach (GameObject ic in new[] { a.icCheck, a.icMonstros, a.icPrecisao }) ic.AddComponent<SpriteRenderer>().color = new Color(0.3f, 0.3f, 0.3f, 1);
		a.liberado = new[] { Obj("cadeadoAberto", icone.transform, Vector3.zero) };
		a.faseInfo = info;
		// The button is a template: this takes it and every child out of the scene, and it reaches
		// the scripts only through each group's telaMissoes below.
		Engine.Prefab(icone);

		// Buttons per mission group: groups 1 and 2 get ten, group 3 gets four.
		int[] qtd = { 10, 10, 4 };
		for (int m = 0; m < 3; m++)
		{
			// Groups sit 3 units apart under the missions screen: Missao1 at y 4, Missao2 at y 1,
			// Missao3 at y -2.
			GameObject grupo = Obj("Missao" + (m + 1), tela.transform, new Vector3(-8, 4 - 3 * m, 0));
			// Each folder gets its own tint, with red 0, 0.2 and 0.4 for the three groups.
			Obj("pasta", grupo.transform, Vector3.zero).AddComponent<SpriteRenderer>().color = new Color(0.2f * m, 0.5f, 1, 1);
			Som(grupo, 0.3f);
			Anim(grupo, "iconePastaSelect");
			btMissaoGrupo g = grupo.AddComponent<btMissaoGrupo>();
			g.ID = (m + 1).ToString();
			g.qtdBts = qtd[m];
			// telaMissoes is given the level-button template here, not the missions screen.
			g.telaMissoes = icone;
			// ptBotoes, 4 units right of the folder, is the transform the group's pos holds.
			g.pos = Obj("ptBotoes", grupo.transform, new Vector3(4, 0, 0)).transform;
		}
	}

	// ----- every level -----
	public static void ConstruirFase()
	{
		GameObject cam = Camera(new Vector3(17, 5, 10.85f));
		// This mostrarPontos is the one Monstro.Destruir reaches; GestorInimigos sits beside it.
		cam.AddComponent<mostrarPontos>();
		cam.AddComponent<GestorInimigos>();
		// Four anchors, MenuPt0 to MenuPt3, ride with the camera at x -6 to -3.
		for (int i = 0; i < 4; i++) Obj("MenuPt" + i, cam.transform, new Vector3(-6 + i, 8, 5));
		// EliminadorCenario and a trigger collider share one child 30 units behind the camera on
		// x, so it moves with the camera.
		Obj("SensorFimFAse", cam.transform, new Vector3(-30, 0, -10)).AddComponent<EliminadorCenario>().gameObject.AddComponent<BoxCollider2D>().isTrigger = true;

		GameObject person = Obj("Person", null, new Vector3(0, 2, 0));
		person.tag = "robo";
		// The robot's driven body: a Rigidbody2D of mass 50 that Chao keeps from sinking below y
		// 2.
		person.AddComponent<Rigidbody2D>().mass = 50;
		person.AddComponent<BoxCollider2D>();
		Anim(person, "AminRoboSubindo");
		// The visible body is a separate root object, not a child of Person, with a kinematic
		// body; SpriteRobo holds it through corpo.
		GameObject corpo = Obj("PersonRoboCorpo1", null, new Vector3(0, 2, 0));
		Anim(corpo, "balanco");
		corpo.AddComponent<Rigidbody2D>().isKinematic = true;
		SpriteRobo robo = person.AddComponent<SpriteRobo>();
		robo.corpo = corpo;
		// corpo.animation is the Animation that Anim just added, holding the balanco clip.
		robo.corpoBalan = corpo.animation;
		robo.raiosRobo = Obj("raiosRobo", person.transform, Vector3.zero);
		Particulas(robo.raiosRobo);
		robo.Pecas = Prefab("Pecas");
		robo.roboExpl = Prefab("roboExpl");
		// Track and thruster sounds loop on one-second clips; the collision, ray and spring sounds
		// are half-second one-shots.
		robo.esteiraSom = Som(Obj("esteiraSom", person.transform, Vector3.zero), 1);
		robo.esteiraSom.loop = true;
		robo.ColisaoSom = Som(Obj("ColisaoSom", person.transform, Vector3.zero), 0.5f);
		robo.raiosSom = Som(Obj("raiosSom", person.transform, Vector3.zero), 0.5f);
		robo.molasSom = Som(Obj("molasSom", person.transform, Vector3.zero), 0.5f);
		robo.Propulsor = Som(Obj("Propulsor", person.transform, Vector3.zero), 1);
		robo.Propulsor.loop = true;

		// Smoke, fire and the two shields hang on the visible body rather than on Person.
		Obj("FumacaPropulsor", corpo.transform, new Vector3(-1, 0, 0)).AddComponent<TrailRenderer>();
		Obj("FumacaBranca", corpo.transform, new Vector3(-1, -1, 0)).AddComponent<ParticleSystem>();
		Obj("FumacaFogo", corpo.transform, new Vector3(-1, -1, 0)).AddComponent<ParticleSystem>();
		Anim(Obj("Protecao1", corpo.transform, Vector3.zero), "AbrirProtecao1");
		Anim(Obj("Protecao2", corpo.transform, Vector3.zero), "AbrirProtecao2");
		Obj("btPular", null, Vector3.zero).AddComponent<controlePerson>();
		Chao chao = Obj("Chao", null, Vector3.zero).AddComponent<Chao>();
		chao.corpo = person.rigidbody2D;
		// Height 2 matches Person's start at y 2, so the robot begins resting on the floor; Chao
		// lifts it back only when it is below 2 and not rising.
		chao.altura = 2;

		GameObject arma = Obj("ArmaPlasma", person.transform, new Vector3(1, 0.5f, 0));
		Obj("PointArmaMetalica", arma.transform, new Vector3(1, 0, 0));
		// The shot template has no gravity, and andarFixo gets a displacement of 30 on x; its
		// clones are named tiroLaser(Clone), the name Program searches for.
		GameObject tiro = Prefab("tiroLaser");
		tiro.AddComponent<Rigidbody2D>().gravityScale = 0;
		tiro.AddComponent<BoxCollider2D>();
		tiro.AddComponent<andarFixo>().deslocar = new Vector3(30, 0, 0);
		tiro.AddComponent<BolaDestroyInimigos>();
		arma.AddComponent<ControleArmaPlasma>().tiroLaser = tiro;

		// The one enemy, 80 units ahead, carries the Explodir tag that MisselPerseguidor searches
		// for; its death shows 50 points through Monstro.Destruir.
		GameObject monstro = Obj("MonstroAmarelo", null, new Vector3(80, 2.5f, 0));
		monstro.tag = "Explodir";
		monstro.AddComponent<BoxCollider2D>();
		monstro.AddComponent<MonstroAmareloGrande>().pontos = 50;

		// Checkpoint 1 sits at x 120; ativar and desativar are empty arrays rather than null, and
		// its particles appear at its own position.
		GameObject ck = Obj("Checkpoint1", null, new Vector3(120, 2, 0));
		ck.AddComponent<BoxCollider2D>().isTrigger = true;
		Checkpoint c = ck.AddComponent<Checkpoint>();
		c.codCheckpoint = 1;
		c.ativar = new GameObject[0];
		c.desativar = new GameObject[0];
		c.particulasColetadas = Prefab("particulasCheckpoint");
		c.ptParticulas = ck.transform;

		// One pause-menu prefab serves both the level end and the pause button.
		GameObject menu = MenuPausa();
		// The level end at x 180, the last trigger the robot reaches.
		GameObject fim = Obj("FimFase", null, new Vector3(180, 2, 0));
		fim.AddComponent<BoxCollider2D>().isTrigger = true;
		fim.AddComponent<FimFaseChekpoint>().menu = menu;

		GameObject pausa = Obj("btPause", cam.transform, new Vector3(8, 8, 5));
		btPauseGame bp = pausa.AddComponent<btPauseGame>();
		bp.menu = menu;
		// ContadorInimigos is a trigger prefab held by the pause button.
		bp.ContadorInimigos = Prefab("ContadorInimigos");
		bp.ContadorInimigos.AddComponent<BoxCollider2D>().isTrigger = true;
		bp.ContadorInimigos.AddComponent<ContadorInimigos>();
	}

	/// <summary>The pause and level-end menu prefab: its buttons under a row, the four tally points, the boards.</summary>
	static GameObject MenuPausa()
	{
		GameObject menu = Obj("MenuPausa", null, Vector3.zero);
		Anim(menu, "MenuEntrar", "menuFimFase");
		MenuControler mc = menu.AddComponent<MenuControler>();
		GameObject botoes = Obj("Botoes", menu.transform, Vector3.zero);
		// The checkpoint list is its own prefab, holding the btCheckpoint template and a
		// BtReiniciarFase child, and each of the five buttons gets it through menuCheckpoints.
		GameObject listaCheckpoints = Obj("MenuCheckpoints", null, Vector3.zero);
		GameObject btCk = Prefab("btCheckpoint");
		btCk.AddComponent<btCkeckpoint>();
		listaCheckpoints.AddComponent<MenuCheckpoints>().btCheckPoint_ = btCk;
		Obj("BtReiniciarFase", listaCheckpoints.transform, Vector3.zero);
		Engine.Prefab(listaCheckpoints);
		// The index picks each button's single true flag: 0 Menu_BT avancar, 1 BtReiniciarFase
		// reinicar, 2 BtMenu menu, 3 BtVoltar voltar, 4 BtOpcoesReiniciar OpcaoReiniciar. They
		// line up at x -4, -2, 0, 2, 4 and y -2.
		string[] nomes = { "Menu_BT", "BtReiniciarFase", "BtMenu", "BtVoltar", "BtOpcoesReiniciar" };
		mc.bts = new MenuBtReinicar[nomes.Length];
		for (int i = 0; i < nomes.Length; i++)
		{
			GameObject b = Obj(nomes[i], botoes.transform, new Vector3(-4 + 2 * i, -2, 0));
			b.AddComponent<MeshRenderer>();
			Obj("texto", b.transform, Vector3.zero).AddComponent<MeshRenderer>();
			Anim(b, "BTS_entradaSaida");
			MenuBtReinicar m = b.AddComponent<MenuBtReinicar>();
			m.avancar = i == 0; m.reinicar = i == 1; m.menu = i == 2; m.voltar = i == 3; m.OpcaoReiniciar = i == 4;
			m.menuCheckpoints = listaCheckpoints;
			mc.bts[i] = m;
		}
		// pointsAd01 to pointsAd04 step down from y 2 to y -1.
		for (int i = 1; i <= 4; i++) Obj("pointsAd0" + i, menu.transform, new Vector3(0, 3 - i, 0));
		// The per-level board has four slots and the medal icons, and the total board has five
		// slots; each is built as a root and then made a prefab.
		mc.placarPontos = Engine.Prefab(Placar("PontosMenu", null, true, 4));
		mc.placarTotal = Engine.Prefab(Placar("PontosMenuTotal", null, false, 5));
		// Taking the menu out of the scene here also takes its buttons and anchors.
		return Engine.Prefab(menu);
	}

	// ----- intro and final scene -----
	public static void ConstruirIntro()
	{
		Camera(new Vector3(0, 0, -10));
		GameObject g = Obj("controleIntro", null, Vector3.zero);
		g.AddComponent<Fade01>();
		Anim(g, "viagem1");
		controleIntro c = g.AddComponent<controleIntro>();
		c.Naves = Obj("Naves", null, new Vector3(0, 0, 20));
		c.Naves.AddComponent<naves>();
		// Two ships side by side under Naves, at x 0 and 2, each with a turbina child tagged
		// turbina and, below, an Animator each.
		c.naves = new[] { Obj("Nave1", c.Naves.transform, Vector3.zero), Obj("Nave2", c.Naves.transform, new Vector3(2, 0, 0)) };
		foreach (GameObject n in c.naves) Obj("turbina", n.transform, Vector3.zero).tag = "turbina";
		c.anim = new[] { c.naves[0].AddComponent<Animator>(), c.naves[1].AddComponent<Animator>() };
		// Waypoints for the ships, further out on x and z.
		c.pointsNaves = new[] { Obj("pointNaves1", null, new Vector3(10, 0, 40)), Obj("pointNaves2", null, new Vector3(20, 0, 60)) };
		c.Imagens = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			c.Imagens[i] = Obj("Imagem" + (i + 1), null, Vector3.zero);
			c.Imagens[i].AddComponent<SpriteRenderer>();
			c.Imagens[i].AddComponent<ImagensEntrando>();
		}
		c.galaxy = new[] { Obj("Galaxia1", null, Vector3.zero), Obj("Galaxia2", null, Vector3.zero), Obj("Galaxia3", null, Vector3.zero) };
		// Two 60-second music sources; only the first is started by the builder.
		c.musica1 = Som(Obj("Musica1", null, Vector3.zero), 60);
		c.musica2 = Som(Obj("Musica2", null, Vector3.zero), 60);
		c.musica1.Play();
	}

	public static void ConstruirFim()
	{
		// The final scene needs only a camera and one object with Fade01 and faseFinalControler.
		Camera(new Vector3(0, 0, -10));
		GameObject g = Obj("faseFinalControler", null, Vector3.zero);
		g.AddComponent<Fade01>();
		g.AddComponent<faseFinalControler>();
	}
}
