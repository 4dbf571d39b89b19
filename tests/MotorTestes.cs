/*
 * Runs the whole program with console output captured. It then checks that the log shows each
 * step: the menu, the first level, a kill, a checkpoint, the tally, the next level and the return
 * to the menu. It also requires that no engine errors were recorded.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MotorTestes : Base
{
	[Fact]
	public void InicioJogaOFluxoDoMenuAteAProximaFase()
	{
		TextWriter antes = System.Console.Out;
		StringWriter saida = new StringWriter();
		System.Console.SetOut(saida);
		try { Program.Main(); } finally { System.Console.SetOut(antes); }
		string texto = saida.ToString();
		foreach (string linha in new[] { "mission 1 level buttons: 1 2 3 4 5 6 7 8 9 10", "level 1 clicked: scene faseIntro", "Space pressed: scene E1G1F1_R (1)",
			"enemy alive False, kills 1, points 50", "checkpoint touched: checkpointIniciar 1", "tally saved for E1G1F1_R: total 6050, medals 1 1 1",
			"next pressed: scene E1G1F2_R", "back in menu: level 2 open True, level 3 open False" })
			Assert.Contains(linha, texto);
		Assert.Empty(Engine.Erros);
	}
}
