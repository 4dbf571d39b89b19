using UnityEngine;
using Xunit;

public class MotorTestes : Base
{
	[Fact]
	public void PrefabInstanciadoDuasVezesDaCopiasIndependentes()
	{
		Engine.Carregar("E1G1F1_R");
		GameObject prefab = GameObject.Find("btPause").GetComponent<btPauseGame>().menu;
		GameObject a = (GameObject)Object.Instantiate(prefab), b = (GameObject)Object.Instantiate(prefab);
		MenuBtReinicar[] ba = a.GetComponent<MenuControler>().bts, bb = b.GetComponent<MenuControler>().bts;
		Assert.Equal(5, ba.Length);
		for (int i = 0; i < ba.Length; i++)
		{
			Assert.Same(a.transform, ba[i].transform.parent.parent);
			Assert.Same(b.transform, bb[i].transform.parent.parent);
			Assert.NotSame(prefab.GetComponent<MenuControler>().bts[i], ba[i]);
		}
		ba[0].transform.localScale *= 0.8f;
		a.animation["MenuEntrar"].time = 0.5f;
		Assert.Equal(1f, bb[0].transform.localScale.x);
		Assert.Equal(0f, b.animation["MenuEntrar"].time);
		Assert.Null(GameObject.Find("MenuPausa"));
	}
}
