using System.Linq;
using UnityEngine;
using Xunit;

public class BossesTests
{
	static GameObject TiroInimigo(string tag, string nome) => Cena.Tiro<Tiro01>(tag, Cena.CamadaTirosInimigos, nome);

	/// <summary>Runs frames until the condition holds (at most `segundos`); returns the time it took.</summary>
	static float Ate(System.Func<bool> condicao, float segundos)
	{
		int i = 0;
		for (; i < segundos * 30 && !condicao(); i++) Motor.Quadro();
		return i / 30f;
	}

	[Fact]
	public void Boss01ClosesInItsCannonsFireAndDropABombAndItShedsThemAsItDies()
	{
		Cena.Nova();
		Cena.Camadas();
		Planeta1 planeta = Cena.Planeta();
		Boss01IA corpo = Cena.BossCorpo<Boss01IA>(planeta.gameObject);
		GameObject tiro = TiroInimigo("Tiro4", "bala"), bomba = TiroInimigo("Tiro8", "bomba");
		float[] xs = { -0.5f, 0.5f, -1f, 1f }, ys = { -0.7f, -0.7f, -0.3f, -0.3f };
		GameObject[] c = Enumerable.Range(0, 4).Select(i => Cena.BossParte<CanhoesBoss01IA>(corpo, xs[i], ys[i], tiro, bomba).gameObject).ToArray();
		(corpo.canhao1, corpo.canhao2, corpo.canhao3, corpo.canhao4) = (c[0], c[1], c[2], c[3]);
		Boss01IA boss = Cena.BossNaCena(corpo);
		CanhoesBoss01IA canhao = boss.canhao1.GetComponent<CanhoesBoss01IA>();

		// 0.1 a second down to 5 from the planet, then it holds; its cannons hit the planet within the 8 s of
		// regular fire, and the first drops its bomb between 10 and 11 s of its cycle.
		Motor.Quadro();
		float tiros = Ate(() => planeta.vida < 100, 8);
		Assert.InRange(tiros, 1, 7.9f);
		Assert.InRange(tiros + Ate(() => canhao.tiro2.activeSelf, 10), 9.9f, 11);
		Assert.Equal(5, boss.transform.position.y, 0.01f);
		Assert.Equal(boss.transform.position + new Vector3(-1, 1), boss.barraVida.transform.position);
		Assert.NotSame(corpo.canhao1, boss.canhao1);

		Cena.BossAtingir(boss.transform.position, Cena.BossDanos);
		Assert.Equal(700 - 63, boss.vida);
		Assert.Equal(637 / 700f, boss.barra.transform.localScale.x, 0.001f);
		GameObject barra = boss.barraVida, ultimo = boss.canhao4;
		GameObject[] canhoes = { boss.canhao1, boss.canhao2, boss.canhao3 };
		for (int i = 0; i < 3; i++)
		{
			Cena.BossAtingir(boss.transform.position, "TiroElite1", "TiroElite1");
			Assert.True(canhoes[i] == null && (i == 2 || canhoes[i + 1] != null), "cannon " + (i + 1));
			Assert.Equal(i + 1, Cena.BossContar("Boss01IA.miniPart(Clone)"));
		}
		Cena.BossAtingir(boss.transform.position, "TiroElite1");
		Assert.True(boss == null && barra == null && ultimo == null);
		Assert.Equal(1, Cena.BossContar("Boss01IA.part(Clone)"));
		Assert.Empty(Motor.Erros);
	}
}
