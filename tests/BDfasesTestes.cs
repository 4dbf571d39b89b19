/*
 * Checks the level store: saving index 0 reads back the same by index or by the key E1G1F1_R and
 * unlocks the next level but not the one after, unlocking after the last level or with an unknown
 * key changes nothing, and ini opens the first level.
 */
using UnityEngine;
using Xunit;

public class BDfasesTestes : Base
{
	[Fact]
	public void SalvarFaseLiberaAProximaELePorIndiceEChave()
	{
		BDfases.salvarDadosFase(0, 4200, 1, 0, 1);
		salveFase porIndice = BDfases.lerDadosFase(0), porChave = BDfases.lerDadosFase("E1G1F1_R");
		Assert.Equal(new[] { 0, 4200, 1, 0, 1 }, new[] { porIndice.id, porIndice.total, porIndice.C1, porIndice.C2, porIndice.C3 });
		Assert.Equal(new[] { 4200, 1, 0, 1 }, new[] { porChave.total, porChave.C1, porChave.C2, porChave.C3 });
		Assert.True(BDfases.faseLiberada("E1G1F2_R"));
		Assert.True(BDfases.PrxfaseLiberada("E1G1F1_R"));
		Assert.False(BDfases.PrxfaseLiberada("E1G1F2_R"));
	}

	[Fact]
	public void LiberarUltimaFaseOuChaveDesconhecidaNaoMudaNada()
	{
		BDfases.LiberarFase("faseFim");
		BDfases.LiberarFase("naoExiste");
		// After the two calls every level but the first must still be locked.
		foreach (string f in BDfases.fases) Assert.Equal(f == "E1G1F1_R", BDfases.faseLiberada(f));
		Assert.False(BDfases.PrxfaseLiberada("faseFim"));
		BDfases.LiberarFase("E1G1F1_R");
		Assert.True(BDfases.faseLiberada("E1G1F2_R"));
	}

	[Fact]
	public void PrimeiraFaseBloqueadaAntesDeIni()
	{
		Assert.False(BDfases.faseLiberada("E1G1F1_R"));
		BDfases.ini();
		Assert.True(BDfases.faseLiberada("E1G1F1_R"));
	}
}
