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
		Assert.InRange(tiros, 1, 2.9f);
		Assert.Equal(5.3f - 0.1f * tiros, boss.transform.position.y, 0.01f);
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
			Assert.Equal(i + 1, Cena.Nomeados("Boss01IA.miniPart(Clone)").Length);
		}
		Cena.BossAtingir(boss.transform.position, "TiroElite1");
		Assert.True(boss == null && barra == null && ultimo == null);
		Assert.Equal(1, Cena.Nomeados("Boss01IA.part(Clone)").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Boss02sOrbsFireAtThePlanetAndShipsAndItSplitsInTwoMini1ThatSplitInTwoMini2()
	{
		Cena.Nova();
		Cena.Camadas();
		Planeta1 planeta = Cena.Planeta();
		Boss02Mini2IA mini2 = Cena.BossCorpo<Boss02Mini2IA>(planeta.gameObject, 0.3f);
		Motor.Prefab(mini2.gameObject);
		Boss02Mini1IA mini1 = Cena.BossCorpo<Boss02Mini1IA>(planeta.gameObject, 0.5f);
		mini1.filho = mini2.gameObject;
		Motor.Prefab(mini1.gameObject);
		Boss02IA corpo = Cena.BossCorpo<Boss02IA>(planeta.gameObject);
		corpo.filho = mini1.gameObject;
		GameObject tiro = TiroInimigo("Tiro4", "bala"), pesado = TiroInimigo("Tiro8", "pesado");
		pesado.SetActive(true);
		foreach (float dy in new[] { 0.7f, -0.7f }) Cena.BossParte<OrbeBoss02IA>(corpo, 0.7f, dy, tiro, pesado);
		Boss02IA boss = Cena.BossNaCena(corpo, 3.3f, 270);
		GameObject orbe = GameObject.Find("OrbeBoss02IA");
		Motor.Quadro();

		// Turned 270° as level 10 spawns it, it closes in along its local x to 3 from the planet; its orbs fire
		// at the planet, and at a ship once one comes (a ship in the scene stops their fire at the planet).
		Assert.True(Ate(() => planeta.vida < 100, 2) < 2);
		Ate(() => false, 3.5f);
		Assert.Equal(3, boss.transform.position.y, 0.01f);
		Nave01IA nave = Cena.Combatente<Nave01IA>("Aeronave", 4, 3, Cena.Tiro<Tiro01>("Tiro1"));
		nave.transform.Rotate(0, 0, 180);
		Assert.True(Ate(() => nave == null, 6) < 6);

		int antes = boss.vida;
		Cena.BossAtingir(boss.transform.position, Cena.BossDanos);
		Assert.Equal(antes - 65, boss.vida);
		GameObject barra = boss.barraVida;
		Cena.BossAtingir(boss.transform.position, Enumerable.Repeat("TiroElite1", antes / 100 + 1).ToArray());
		Assert.True(boss == null && barra == null && orbe == null);
		Assert.Equal(1, Cena.Nomeados("Boss02IA.part(Clone)").Length);
		// Each split stage splits in two (Mini1, 250), then two again (Mini2, 125), which splits no more.
		foreach (var (nome, vida, golpes) in new[] { ("Boss02Mini1IA(Clone)", 250, 3), ("Boss02Mini2IA(Clone)", 125, 2) })
		{
			Motor.Quadro();
			GameObject[] partes = GameObject.FindGameObjectsWithTag("Boss");
			Assert.Equal(new[] { nome, nome }.Concat(vida == 250 ? new string[0] : new[] { nome, nome }), partes.Select(p => p.name));
			foreach (GameObject p in partes)
			{
				Assert.Equal(vida, p.GetComponent<Boss02Mini1IA>()?.vida ?? p.GetComponent<Boss02Mini2IA>().vida);
				Cena.BossAtingir(p.transform.position, Enumerable.Repeat("TiroElite1", golpes).ToArray());
			}
		}
		Assert.Empty(GameObject.FindGameObjectsWithTag("Boss"));
		Assert.Equal(4, Cena.Nomeados("Boss02Mini2IA.part(Clone)").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Boss03IsHurtOnlyWhileItsThreeTentaclesAreDownAndTheyComeBackWithFullLifeAndSpawnMinions()
	{
		Cena.Nova();
		var (boss, t) = Cena.Boss03(3.3f);
		GameObject barra = null;
		const string minion = "TentaculosBoss3IA.filho(Clone)";

		// Each live tentacle spawns a minion a second; the body shrugs off every hit while any is up.
		Motor.Rodar(1.02f);
		Assert.Equal(3, Cena.Nomeados(minion).Length);
		Cena.BossAtingir(boss.transform.position, Cena.BossDanos);
		Assert.Equal((500, "Untagged"), (boss.vida, boss.tag));

		// A tentacle's full life is 100 (what it comes back with): one TiroElite1 downs it. Downed, the three
		// spawn nothing, the body is exposed ("Boss") and takes the hits; 10 s later they are back, full.
		foreach (TentaculosBoss3IA tentaculo in t) Cena.BossAtingir(tentaculo.transform.position, "TiroElite1");
		Motor.Quadro();
		Assert.True(t.All(x => !x.gameObject.activeSelf), "tentacles down");
		int minions = Cena.Nomeados(minion).Length;
		Cena.BossAtingir(boss.transform.position, Cena.BossDanos);
		Assert.Equal((500 - 65, "Boss"), (boss.vida, boss.tag));
		Assert.Equal(435 / 500f, boss.barra.transform.localScale.x, 0.001f);
		Assert.InRange(Ate(() => t.All(x => x.gameObject.activeSelf), 11), 9.8f, 10);
		Assert.Equal((minions, 3), (Cena.Nomeados(minion).Length, t.Count(x => x.vida == 100)));
		Motor.Quadro();
		Assert.Equal(("Untagged", 3), (boss.tag, Cena.Nomeados("TentaculosBoss3IA.part(Clone)").Length));
		Assert.Equal(3, boss.transform.position.y, 0.01f);

		foreach (TentaculosBoss3IA tentaculo in t) Cena.BossAtingir(tentaculo.transform.position, "TiroElite1");
		Motor.Quadro();
		barra = boss.barraVida;
		Cena.BossAtingir(boss.transform.position, Enumerable.Repeat("TiroElite1", 5).ToArray());
		Assert.True(boss == null && barra == null && t.All(x => x == null));
		Assert.Equal(1, Cena.Nomeados("Boss03IA.part(Clone)").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void At144FpsBoss03ClosesInItsTentaclesSpawnAndComeBackInRealTime()
	{
		Cena.Nova();
		var (boss, t) = Cena.Boss03(5.3f);
		float Rodar144(float segundos) { float y = boss.transform.position.y; Motor.Rodar(segundos, 144); return y - boss.transform.position.y; }

		// A step runs every other frame here; each still counts the whole time since the last one: the body
		// comes down 0.1 a second, each tentacle spawns a minion a second, and downed ones are back in 10 s.
		Assert.Equal(0.102f, Rodar144(1.02f), 0.005f);
		Assert.Equal(3, Cena.Nomeados("TentaculosBoss3IA.filho(Clone)").Length);
		foreach (TentaculosBoss3IA tentaculo in t) Cena.BossAtingir(tentaculo.transform.position, "TiroElite1");
		Assert.Equal(0.98f, Rodar144(9.8f), 0.01f);
		Assert.True(t.All(x => !x.gameObject.activeSelf), "tentacles down");
		Rodar144(0.3f);
		Assert.True(t.All(x => x.gameObject.activeSelf && x.vida == 100), "tentacles back");
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Boss04sHeadsRoamAndFireItsAxisFiresItsSpecialShotAtThePlanetAndItsDeathTakesTheHeads()
	{
		Cena.Nova();
		Cena.Camadas();
		Planeta1 planeta = Cena.Planeta();
		Boss04IA corpo = Cena.BossCorpo<Boss04IA>(planeta.gameObject);
		corpo.cabecaObj = Cena.BossAvulso<Boss04IACabeca>(TiroInimigo("Tiro4", "bala")).gameObject;
		Cena.BossParte<Boss04IAEixo>(corpo, 0, -0.3f, especial: TiroInimigo("Tiro8", "especial"));
		Boss04IA boss = Cena.BossNaCena(corpo);
		GameObject eixo = GameObject.Find("Boss04IAEixo");
		Motor.Quadro();
		GameObject[] cabecas = { boss.cabeca1, boss.cabeca2 };
		Assert.Equal(new[] { 2f, -2f }, cabecas.Select(c => c.transform.position.x));

		// Like every sibling turret, the axis fires at the planet it sees: its special shot, after 10 to 19 s.
		GameObject especial = eixo.GetComponent<Boss04IAEixo>().tiro;
		Assert.InRange(Ate(() => especial.activeSelf, 20), 10, 19.5f);
		Assert.True(Ate(() => planeta.vida == 100 - 5, 1) < 1);
		// The heads roam to 2 from the planet and fire at it from there.
		Assert.True(Ate(() => cabecas.Any(c => c.GetComponent<Boss04IACabeca>().listaTiros.Any(t => t.activeSelf)), 15) < 15);
		Assert.All(cabecas, c => Assert.InRange(c.transform.position.magnitude, 1.9f, 2.1f));
		Assert.Equal(5, boss.transform.position.y, 0.01f);

		Cena.BossAtingir(boss.transform.position, Cena.BossDanos);
		Assert.Equal(1500 - 63, boss.vida);
		Assert.Equal(1437 / 1500f, boss.barra.transform.localScale.x, 0.001f);
		GameObject barra = boss.barraVida;
		Cena.BossAtingir(boss.transform.position, Enumerable.Repeat("TiroElite1", 15).ToArray());
		Assert.True(boss == null && barra == null && eixo == null && cabecas.All(c => c == null));
		Assert.Equal((1, 2), (Cena.Nomeados("Boss04IA.part(Clone)").Length, Cena.Nomeados("Boss04IA.miniPart(Clone)").Length));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Boss05sHitsFillItsEnergyAndAtFiftyItChargesThenStrikesTheTargetItsAxisFound()
	{
		Cena.Nova();
		Cena.Camadas();
		Planeta1 planeta = Cena.Planeta();
		Boss05IA corpo = Cena.BossCorpo<Boss05IA>(planeta.gameObject);
		corpo.eixoScript = Cena.BossParte<EixoBoss05>(corpo, 0, -0.3f, TiroInimigo("Tiro4", "bala"));
		Boss05IA boss = Cena.BossNaCena(corpo);
		EixoBoss05 eixo = boss.eixoScript;
		Assert.NotSame(corpo.eixoScript, eixo);
		Motor.Quadro();

		// It closes in to 5 from the planet while its axis finds the planet and fires at it.
		Assert.True(Ate(() => planeta.vida < 100, 3.5f) < 3.5f);
		Ate(() => false, 2);
		Assert.Equal((5f, planeta.gameObject), ((float)System.Math.Round(boss.transform.position.y, 2), eixo.alvo));

		// Every energy tag once gives 15 (with 65 damage); at 50 it charges, and energy starts again at 0.
		for (int i = 1; i <= 3; i++)
		{
			Cena.BossAtingir(boss.transform.position, Cena.BossDanos);
			Assert.Equal((1000 - 65 * i, 15f * i), (boss.vida, boss.energia));
		}
		Assert.Equal(0.9f, boss.barra2.transform.localScale.x, 0.001f);
		Assert.Equal(0.805f, boss.barra.transform.localScale.x, 0.001f);
		Cena.BossAtingir(boss.transform.position, "Tiro9");
		Assert.Equal((true, 0f), (boss.carregando, boss.energia));
		// While charging and charged, no hit fills its energy, Tiro7 included.
		Cena.BossAtingir(boss.transform.position, "Tiro7", "Tiro9", "Tiro1");
		Assert.Equal((1000 - 195 - 5 - 9, 0f, 1), (boss.vida, boss.energia, Cena.Nomeados("Boss05IA.carregar(Clone)").Length));
		// A second after the charge it strikes where its axis aims: the planet.
		Assert.InRange(Ate(() => Cena.Nomeados("Boss05IA.poder(Clone)").Length == 1, 2), 0.9f, 1.1f);
		Assert.Equal(planeta.transform.position, GameObject.Find("Boss05IA.poderDano(Clone)").transform.position);
		Cena.BossAtingir(boss.transform.position, "Tiro7");
		Assert.Equal((true, 0f), (boss.carregado, boss.energia));

		GameObject[] barras = { boss.barraVida, boss.barraEnerg };
		Cena.BossAtingir(boss.transform.position, Enumerable.Repeat("TiroElite1", 8).ToArray());
		Assert.True(boss == null && eixo == null && barras.All(b => b == null));
		Assert.Equal(1, Cena.Nomeados("Boss05IA.part(Clone)").Length);
		Assert.Empty(Motor.Erros);
	}
}
