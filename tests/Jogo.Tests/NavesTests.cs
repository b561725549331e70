/*
 * Drives each enemy-ship AI through a scripted scene. Cena builds the level, targets, shot prefabs
 * and ships, and Motor advances frames or seconds. After each step the tests count impacts by tag
 * and read health, barriers and transforms, and they end by requiring Motor.Erros to be empty.
 * Ships start turned Giro away from their written heading so that the first frame's search spin
 * leaves them facing the target placed for them. Timing checks put each event between two Rodar
 * calls, so a changed rate, delay or lifetime moves the event outside its window.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class NavesTests
{
	/// <summary>
	/// 500 / 30 is about 16.67 degrees, the turn of a single 1/30 s frame at the search spin rate.
	/// </summary>
	const float Giro = -500 / 30f; // undoes the first frame's search spin, so the first ray looks straight ahead

	static void Nova(string fase = "Teste")
	{
		Cena.Nova(fase);
		Cena.Camadas();
	}

	[Fact]
	public void EveryShipSpinsUntilItSeesAnEnemyFiresAlongItsBarrelAndDiesOfTaggedHits()
	{
		Nova();
		Nave03IA sozinha = Cena.Nave<Nave03IA>(0, 0);
		Motor.Rodar(1.9f);
		// With no enemy anywhere, ativo is still false at 1.9 s but true by 2.1 s, and the nonzero
		// angle shows the ship has been spinning.
		Assert.False(sozinha.ativo);
		Assert.NotEqual(0, sozinha.transform.eulerAngles.z, 1);
		Motor.Rodar(0.2f);
		Assert.True(sozinha.ativo);

		Cena.NavesAlvo(3, 3);
		// Facing 90 + Giro, the ship at (3, 0) looks straight up at the target at (3, 3), so one
		// frame is enough to activate it.
		Nave03IA nave = Cena.Nave<Nave03IA>(3, 0, 90 + Giro, Cena.NavesTiro(impacto: "Acerto"));
		Motor.Quadro();
		Assert.True(nave.ativo);
		Motor.Rodar(2.5f);
		Assert.InRange(Cena.NavesContar("Acerto"), 1, 2);

		GameObject barra = nave.barraVida;
		foreach (string tag in new[] { "Tiro1", "Tiro4", "Tiro8", "TiroEmArea" }) Cena.NavesGolpe(tag, nave);
		Motor.Quadro();
		// Each tag costs a fixed amount, in array order Tiro1 1, Tiro4 2, Tiro8 5 and TiroEmArea
		// 3, so 50 falls to 39 and the bar scales to 39/50 = 0.78.
		Assert.Equal(50 - 1 - 2 - 5 - 3, nave.vida);
		Assert.Equal(39 / 50f, nave.barra.transform.localScale.x, 3);
		Cena.NavesGolpe("DanoExplosaoInimigo", nave);
		Cena.NavesGolpe("DanoExplosaoInimigo", nave);
		Motor.Quadro();
		// Unity's overloaded == reports destroyed objects as null, which Assert.Null would not
		// detect. Two explosion hits are enough to destroy both the ship and its health bar.
		Assert.True(nave == null && barra == null);
		Assert.NotNull(GameObject.Find("part(Clone)"));

		Assert.True(Cena.NavesContar("Impacto") > 0);
		// A Tiro3 hit halts firing: the count taken 0.5 s after the hit stays the same through 2.9
		// s and grows again by 4.4 s.
		Cena.NavesGolpe("Tiro3", sozinha);
		Motor.Rodar(0.5f); // a shot already in flight still lands
		int tiros = Cena.NavesContar("Impacto");
		Motor.Rodar(2.4f);
		Assert.Equal(tiros, Cena.NavesContar("Impacto"));
		Motor.Rodar(1.5f);
		Assert.True(Cena.NavesContar("Impacto") > tiros);
		// BuracoNegro shrinks the ship to about half scale by 0.5 s and destroys it by 1.1 s.
		Cena.NavesGolpe("BuracoNegro", sozinha);
		Motor.Rodar(0.5f);
		Assert.InRange(sozinha.transform.localScale.x, 0.4f, 0.6f);
		Motor.Rodar(0.6f);
		Assert.True(sozinha == null);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Nave01FliesFiresEveryFifthOfASecondCountsItselfInFase1AndSelfDestructsAfter5s()
	{
		Nova("Fase 1");
		// The Fase1 script gets the interface and player values before the ship spawns, and it
		// counts the ship on that ship's first frame.
		InterfaceScript tela = Cena.Interface();
		Fase1 fase = Cena.Script<Fase1>(tela.gameObject);
		fase.interfaceScript = tela;
		tela.valoresJogador = Cena.Script<ValoresJogador>(tela.gameObject);
		Cena.NavesAlvo(6, 0);
		Nave01IA nave = Cena.Nave<Nave01IA>(0, 0, Giro);
		Motor.Quadro();
		Assert.Equal(1, fase.contagemNave1);
		Motor.Rodar(2);
		// About one unit per second: x lies between 1.9 and 2.2 after the first frame plus 2 s,
		// and one shot every 0.2 s gives 8 or 9 impacts.
		Assert.InRange(nave.transform.position.x, 1.9f, 2.2f);
		Assert.InRange(Cena.NavesContar("Impacto"), 8, 9);
		// Self-destruct falls between about 4.9 and 5.1 s of life and leaves a part2 effect.
		Motor.Rodar(2.9f);
		Assert.False(nave == null);
		Motor.Rodar(0.2f);
		Assert.True(nave == null);
		Assert.NotNull(GameObject.Find("part2(Clone)"));
		Assert.Empty(Motor.Erros);
	}

	/// <summary>
	/// Collects the distinct impact heights, rounded to hundredths and sorted, so each barrel shows
	/// up as one value whatever the shot count.
	/// </summary>
	static float[] Alturas(string impacto) =>
		GameObject.FindGameObjectsWithTag(impacto).Select(g => (float)Math.Round(g.transform.position.y, 2)).Distinct().OrderBy(y => y).ToArray();

	[Fact]
	public void Nave02FiresAPairFromItsTwoBarrels()
	{
		Nova();
		Cena.NavesAlvo(4, 0);
		Nave02IA nave = Cena.Nave<Nave02IA>(0, 0, Giro);
		Motor.Rodar(1);
		// Shots come in pairs, so the count stays even, and they land at y = -0.2 and 0.2.
		Assert.Equal(0, Cena.NavesContar("Impacto") % 2);
		Assert.Equal(new[] { -0.2f, 0.2f }, Alturas("Impacto"));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Naves03To07StayPutAndFireAtTheirOwnRates()
	{
		Nova();
		var naves = new MonoBehaviour[] {
			Cena.Nave<Nave03IA>(0, 0, Giro, Cena.NavesTiro(impacto: "N3")), Cena.Nave<Nave05IA>(0, 3, Giro, Cena.NavesTiro(impacto: "N5")),
			Cena.Nave<Nave06IA>(0, 6, Giro, Cena.NavesTiro(impacto: "N6")), Cena.Nave<Nave07IA>(0, 9, Giro, Cena.NavesTiro(impacto: "N7")) };
		// Each ship gets its own target three units to its right on its row.
		foreach (MonoBehaviour n in naves) Cena.NavesAlvo(3, n.transform.position.y);
		Motor.Rodar(6.5f);
		Assert.All(naves, n => Assert.Equal(0, n.transform.position.x));
		// These are the counts after 6.5 s: 31 for Nave05, 6 each for Nave03 and Nave06 and 2 for
		// Nave07 fix each rate. The check that x stays 0 shows that none of them moves.
		Assert.Equal(new[] { 6, 31, 6, 2 }, new[] { "N3", "N5", "N6", "N7" }.Select(Cena.NavesContar));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Nave04RaisesItsBarrierWhileItSeesAnEnemyAndLowersItWhenTheTargetIsGone()
	{
		Nova();
		GameObject inimigo = Cena.NavesAlvo(3, 0);
		Nave04IA nave = Cena.Nave<Nave04IA>(0, 0, Giro);
		Assert.False(nave.barreira.activeSelf);
		// The barrier rises within 0.5 s of seeing the enemy. Once the enemy is destroyed, it
		// stays up for 0.9 s and is down by 1.1 s.
		Motor.Rodar(0.5f);
		Assert.True(nave.barreira.activeSelf);
		UnityEngine.Object.Destroy(inimigo);
		Motor.Rodar(0.9f);
		Assert.True(nave.barreira.activeSelf);
		Motor.Rodar(0.2f);
		Assert.False(nave.barreira.activeSelf);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Nave08RaisesItsReflectingBarrierUntilThatBarrierIsDestroyed()
	{
		Nova();
		Cena.NavesAlvo(3, 0);
		Nave08IA nave = Cena.Nave<Nave08IA>(0, 0, Giro);
		Motor.Rodar(0.5f);
		Assert.True(nave.barreira.activeSelf);
		// dy: 0.6 offsets each hit from the ship's centre. Five of these hits break the barrier,
		// yet vida stays at 50.
		for (int i = 0; i < 5; i++) Cena.NavesGolpe("DanoExplosaoInimigo", nave, dy: 0.6f);
		Motor.Rodar(0.5f);
		Assert.True(nave.barreiraScript.destruida);
		Assert.False(nave.barreira.activeSelf);
		Assert.Equal(50, nave.vida);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Nave09FiresANewShotEvery3sAndNave13SummonsItsNave10Every5s()
	{
		Nova();
		// The shot prefab must be active, and the Nave10 instance is turned into the prefab that
		// Nave13 summons.
		GameObject tiro = Cena.NavesTiro();
		tiro.SetActive(true);
		GameObject nave10 = Motor.Prefab(Cena.Nave<Nave10IA>(0, 0).gameObject);
		Cena.NavesAlvo(3, 0);
		Cena.NavesAlvo(9, 5);
		Cena.Nave<Nave09IA>(0, 0, Giro, tiro);
		Cena.Nave<Nave13IA>(0, 5, Giro, nave10);
		// Nave09's first impact comes between 2.9 and 3.4 s and its second by 6.8 s. Nave13's
		// Nave10 appears between 4.9 and 5.1 s.
		Motor.Rodar(2.9f);
		Assert.Equal(0, Cena.NavesContar("Impacto"));
		Motor.Rodar(0.5f);
		Assert.Equal(1, Cena.NavesContar("Impacto"));
		Motor.Rodar(1.5f);
		Assert.Null(GameObject.Find("Nave10IA(Clone)"));
		Motor.Rodar(0.2f);
		Assert.NotNull(GameObject.Find("Nave10IA(Clone)"));
		Motor.Rodar(1.2f);
		Assert.Equal(2, Cena.NavesContar("Impacto"));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Nave10FliesAtItsTargetAndExplodesWithin05UnitsOrDiesAfter10s()
	{
		Nova();
		GameObject inimigo = Cena.NavesAlvo(3, 0, 0.3f);
		Nave10IA nave = Cena.Nave<Nave10IA>(0, 0, Giro);
		// Tagging the debris prefab lets the count find its eight clones after the explosion.
		nave.destrocos.tag = "Destroco";
		// Nave10 gets up to 120 frames to reach the target. It must explode with its damage object
		// 0.3 to 0.5 units from the enemy.
		for (int i = 0; i < 120 && nave != null; i++) Motor.Quadro();
		Assert.True(nave == null);
		Assert.NotNull(GameObject.Find("explosao(Clone)"));
		Assert.InRange(Vector2.Distance(GameObject.Find("dano(Clone)").transform.position, inimigo.transform.position), 0.3f, 0.5f);
		Assert.Equal(8, Cena.NavesContar("Destroco"));

		// Without a target it simply expires: alive at 9.9 s, gone by 10.1 s.
		UnityEngine.Object.Destroy(inimigo);
		nave = Cena.Nave<Nave10IA>(0, 0);
		Motor.Rodar(9.9f);
		Assert.False(nave == null);
		Motor.Rodar(0.2f);
		Assert.True(nave == null);
		Assert.NotNull(GameObject.Find("part2(Clone)"));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Naves11And12AddAChargedSpecialShotEvery19sAnd9s()
	{
		Nova();
		Nave11IA n11 = Cena.Nave<Nave11IA>(0, 0, Giro, Cena.NavesTiro(impacto: "N11"));
		Nave12IA n12 = Cena.Nave<Nave12IA>(0, 3, Giro, Cena.NavesTiro(impacto: "N12"));
		n11.tiro2Obj.GetComponent<Tiro01>().part.tag = "E11";
		n12.tiro2Obj.GetComponent<Tiro01>().part.tag = "E12";
		Cena.NavesAlvo(3, 0);
		Cena.NavesAlvo(3, 3);
		Motor.Rodar(9.3f);
		// After 9.3 s, Nave11 has 18 normal shots and Nave12 has nine, and only Nave12 is
		// charging.
		Assert.Equal((18, 9), (Cena.NavesContar("N11"), Cena.NavesContar("N12")));
		Assert.True(n12.preparando && !n11.preparando);
		Assert.NotNull(GameObject.Find("partPreTiro(Clone)"));
		Motor.Rodar(1); // normal fire pauses while charging
		Assert.Equal((0, 9), (Cena.NavesContar("E12"), Cena.NavesContar("N12")));
		// Nave12's special shot lands between 10.3 and 11.1 s. Nave11's first comes between 11.1
		// and 21.1 s, and Nave12's second by 23.1 s.
		Motor.Rodar(0.8f);
		Assert.Equal((0, 1), (Cena.NavesContar("E11"), Cena.NavesContar("E12")));
		Motor.Rodar(10);
		Assert.Equal((1, 1), (Cena.NavesContar("E11"), Cena.NavesContar("E12")));
		Motor.Rodar(2);
		Assert.Equal(2, Cena.NavesContar("E12"));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ShipsSpinAndFireInRealTimeAt144Fps()
	{
		Nova();
		var naves = new MonoBehaviour[] { Cena.Nave<Nave11IA>(0, 0), Cena.Nave<Nave13IA>(0, 3), Cena.Nave<Nave14IA>(0, 6) };
		// At 144 fps, 0.5 s of a 500 deg/s spin gives 250 degrees, so the spin follows elapsed
		// time, not frame count.
		Motor.Rodar(0.5f, 144);
		Assert.All(naves, n => Assert.Equal(250, n.transform.eulerAngles.z, 1)); // the search spin is 500 deg/s
		foreach (MonoBehaviour n in naves) UnityEngine.Object.Destroy(n.gameObject);

		Cena.NavesAlvo(3, 10);
		Cena.Nave<Nave06IA>(0, 10, Giro, Cena.NavesTiro(impacto: "N6"));
		Motor.Quadro();
		// The same check for firing: at 144 fps, Nave06 must still land four N6 impacts in 4.5 s.
		Motor.Rodar(4.5f, 144);
		Assert.Equal(4, Cena.NavesContar("N6")); // one shot a second
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Nave14FiresSingleShotsThenAThreeBarrelBurstOnItsSixteenSecondCycle()
	{
		Nova();
		Cena.NavesAlvo(3, 0);
		Cena.Nave<Nave14IA>(0, 0, Giro, tiros: 12);
		// Single shots land only at y = 0, 16 to 18 of them in 9.4 s, and none in the following
		// 0.6 s.
		Motor.Rodar(9.4f);
		Assert.Equal(new[] { 0f }, Alturas("Impacto"));
		int simples = Cena.NavesContar("Impacto");
		Assert.InRange(simples, 16, 18);
		Motor.Rodar(0.6f);
		Assert.Equal(simples, Cena.NavesContar("Impacto"));
		// The burst adds the two outer heights and 60 to 75 more impacts in 4.8 s.
		Motor.Rodar(4.8f);
		Assert.Equal(new[] { -0.2f, 0, 0.2f }, Alturas("Impacto"));
		Assert.InRange(Cena.NavesContar("Impacto") - simples, 60, 75);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Nave14BurstNeverPullsBackAShotStillInFlight()
	{
		Nova();
		Cena.NavesAlvo(3, 0).layer = Cena.CamadaNaves; // seen by the ray, passed through by the shots
		Nave14IA nave = Cena.Nave<Nave14IA>(0, 0, Giro, tiros: 6);
		Motor.Rodar(10);
		for (int i = 0; i < 45; i++)
		{
			Motor.Quadro();
			// The relation holds for a shot that has moved 10 units per unit of vida since it left
			// the barrel. A shot pulled back while still flying would fall outside it.
			foreach (GameObject t in nave.listaTiros.Where(t => t.activeSelf))
				Assert.InRange(t.transform.position.x - 10 * t.GetComponent<Tiro01>().vida, 0.3f, 0.5f);
		}
		Assert.Empty(Motor.Erros);
	}
}
