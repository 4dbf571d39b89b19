// The start: plays the host's part of the engine on the stand-in. It loads scene 0 (the menu) and
// plays the main flow with made-up input: clicks, keys, and the contacts the engine's physics would
// report, printing what the scripts computed at each step.
using System;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Registration comes first, since Carregar needs the scene list and builders; scene 0 is
		// the menu.
		Inicio.Registrar();
		Engine.Carregar(0);
		Engine.Rodar(0.5f);
		Console.WriteLine("menu: scene " + Application.loadedLevel + " " + Application.loadedLevelName);

		// Clicar delivers OnMouseDown straight to the object's scripts.
		Engine.Clicar(GameObject.Find("btMissoes"));
		Engine.Rodar(0.5f);
		Console.WriteLine("missions screen open: " + (GameObject.Find("TelaMissoes") != null) + ", btMissoes shown: " + (GameObject.Find("btMissoes") != null));

		Engine.Clicar(GameObject.Find("Missao1"));
		Engine.Rodar(2.5f);
		Console.WriteLine("mission " + btMissaoGrupo.GRUPO + " level buttons: " + string.Join(" ", Botoes()));

		// A scene change asked for during a frame happens only at that frame's end, hence the
		// Frame before reading the scene name.
		Engine.Clicar(Botao("1"));
		Engine.Frame();
		Console.WriteLine("level 1 clicked: scene " + Application.loadedLevelName);

		Engine.Rodar(1);
		// Space is down for one frame and released in the next.
		Input.Pressionar(KeyCode.Space);
		Engine.Frame();
		Input.Soltar(KeyCode.Space);
		Engine.Frame();
		Console.WriteLine("Space pressed: scene " + Application.loadedLevelName + " (" + Application.loadedLevel + ")");

		GameObject person = GameObject.Find("Person");
		Engine.Rodar(3);
		Console.WriteLine("after 3 s: motor on " + !SpriteRobo.motorDesligado + ", Person at " + person.transform.position + ", camera at " + GameObject.Find("Main Camera").transform.position);

		float y = person.transform.position.y;
		Input.Pressionar(KeyCode.X);
		Engine.Rodar(0.5f);
		Input.Soltar(KeyCode.X);
		Console.WriteLine("held X 0.5 s: Person y " + y.ToString("F1") + " -> " + person.transform.position.y.ToString("F1"));
		Engine.Rodar(1.5f);
		Console.WriteLine("released X: Person y " + person.transform.position.y.ToString("F1"));

		GameObject monstro = GameObject.Find("MonstroAmarelo");
		Input.Pressionar(KeyCode.P);
		// Up to 240 frames, 4 s at 1/60 s, ending early once the monster is destroyed. The engine
		// reports no contacts itself, so any laser clone within 1.5 units of the monster is made
		// to collide with it at the shot's 30 units on x.
		for (int i = 0; i < 240 && monstro; i++)
		{
			Engine.Frame();
			foreach (GameObject tiro in Engine.Objetos())
				if (tiro.name == "tiroLaser(Clone)" && monstro && Vector2.Distance(tiro.transform.position, monstro.transform.position) < 1.5f)
					Engine.Colidir(tiro, monstro, new Vector2(30, 0));
		}
		Input.Soltar(KeyCode.P);
		Engine.Frame();
		Console.WriteLine("held P: shots " + mostrarPontos.qtdTiros + ", enemy alive " + (bool)monstro + ", kills " + mostrarPontos.qtdAbatidos + ", points " + mostrarPontos.pontos);

		Ate(person, GameObject.Find("Checkpoint1"));
		Console.WriteLine("checkpoint touched: checkpointIniciar " + Checkpoint.checkpointIniciar + ", saved points " + PlayerPrefs.GetInt("FE1G1F1_RCH1pts") + ", saved time " + PlayerPrefs.GetFloat("FE1G1F1_RCH1time").ToString("F1"));

		Ate(person, GameObject.Find("FimFase"));
		Console.WriteLine("level end: fimFase " + FimFaseChekpoint.fimFase + ", timeScale " + Time.timeScale + ", next level unlocked " + BDfases.faseLiberada("E1G1F2_R"));
		// 150 frames, each after a 16 ms sleep, so about 2.4 s of wall-clock time passes even
		// while timeScale is 0 and game time stands still.
		for (int i = 0; i < 150; i++) { Thread.Sleep(16); Engine.Frame(); }
		salveFase s = BDfases.lerDadosFase(0);
		Console.WriteLine("tally saved for E1G1F1_R: total " + s.total + ", medals " + s.C1 + " " + s.C2 + " " + s.C3);

		Engine.Clicar(GameObject.Find("Menu_BT"));
		Engine.Frame();
		Console.WriteLine("next pressed: scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale);

		Engine.Rodar(0.5f);
		Engine.Clicar(GameObject.Find("btPause"));
		Engine.Frame();
		Console.WriteLine("pause: timeScale " + Time.timeScale);
		Engine.Clicar(GameObject.Find("BtMenu"));
		Engine.Frame();
		Engine.Rodar(0.5f);
		Engine.Clicar(GameObject.Find("btMissoes"));
		Engine.Clicar(GameObject.Find("Missao1"));
		Engine.Rodar(2.5f);
		// A level counts as open when its button still has a Collider2D.
		Console.WriteLine("back in " + Application.loadedLevelName + ": level 2 open " + (bool)Botao("2").collider2D + ", level 3 open " + (bool)Botao("3").collider2D);
		if (Engine.Erros.Count > 0) Console.WriteLine("script errors: " + Engine.Erros.Count);
	}

	static string[] Botoes()
	{
		System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
		// Person shares the robo tag in levels, so the AbrirFase check is what picks out level
		// buttons.
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("robo")) if (g.GetComponent<AbrirFase>()) l.Add(g.GetComponent<AbrirFase>().FaseID);
		return l.ToArray();
	}
	static GameObject Botao(string id)
	{
		// Gives null when no button has that id.
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("robo")) if (g.GetComponent<AbrirFase>() && g.GetComponent<AbrirFase>().FaseID == id) return g;
		return null;
	}
	/// <summary>Runs frames until the robot reaches the trigger, then reports the contact as the engine would.</summary>
	static void Ate(GameObject robo, GameObject gatilho)
	{
		// Up to 1200 frames, 20 s of game time at full timeScale. The trigger message is sent even
		// if the robot fell short, and one more frame lets its effects run.
		for (int i = 0; i < 1200 && robo.transform.position.x < gatilho.transform.position.x; i++) Engine.Frame();
		Engine.Gatilho(robo, gatilho);
		Engine.Frame();
	}
}
