/*
 * Tests the player's side. It checks how player shots fly, stop and spark, and how they come back
 * from the pool. It also checks how the planet, shield, barriers and ships lose life to each
 * damage tag, and how raised or reflecting barriers treat each kind of shot. Hits are delivered
 * directly with Cena.NavesGolpe or by shots flown with Motor. Spawned effects are counted through
 * the tag each test gives to the effect prefab.
 */
using System;
using UnityEngine;
using Xunit;

public class Naves2Tests
{
	static GameObject Disparar(GameObject prefab, float x, float y, float angulo)
	{
		GameObject t = UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.Euler(0, 0, angulo));
		t.SetActive(true);
		return t;
	}

	/// <summary>
	/// Tags the effect object held by the Tiro01 component, or by Tiro02 when there is no Tiro01,
	/// as Faisca. Cena.NavesContar can then count the sparks.
	/// </summary>
	static GameObject Faiscas(GameObject tiro)
	{
		(tiro.GetComponent<Tiro01>()?.part ?? tiro.GetComponent<Tiro02>().part).tag = "Faisca";
		return tiro;
	}

	[Fact]
	public void ShotsFlyStraightAt10PerSecondStopOnAHitAndComeBackFromThePoolWithAFullLifetime()
	{
		Cena.Nova();
		// A target body of radius 0.3 sits at (2, 0).
		Cena.NavesAlvo(2, 0, 0.3f);
		foreach (GameObject prefab in new[] { Cena.Tiro<Tiro01>("Tiro1"), Cena.Tiro<Tiro02>("Tiro2") })
		{
			Faiscas(prefab);
			// Each shot fired along +x from the origin must stop within 0.3 s between 1.6 and 1.8,
			// on the near side of the target.
			GameObject tiro = Disparar(prefab, 0, 0, 0);
			Motor.Rodar(0.3f);
			Assert.False(tiro.activeSelf);
			Assert.InRange(tiro.transform.position.x, 1.6f, 1.8f);
			// Reactivated at (0, 5) facing up, the shot must be near y = 15 after 1 s, which means
			// 10 units per second. It must still be flying at 1.4 s and be gone by 1.6 s.
			tiro.transform.position = new Vector3(0, 5, 0);
			tiro.transform.rotation = Quaternion.Euler(0, 0, 90);
			tiro.SetActive(true);
			Motor.Rodar(1);
			Assert.Equal(0, tiro.transform.position.x, 3);
			Assert.InRange(tiro.transform.position.y, 14.6f, 15.4f);
			Motor.Rodar(0.4f);
			Assert.True(tiro.activeSelf);
			Motor.Rodar(0.2f);
			Assert.False(tiro.activeSelf);
		}
		// Two sparks are expected, one from each shot's stop on the target.
		Assert.Equal(2, Cena.NavesContar("Faisca"));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ShotsKeepTheirSpeedAt144Fps()
	{
		Cena.Nova();
		var tiros = new[] { (Cena.Tiro<Tiro01>("Tiro1"), 10f), (Cena.Tiro<Tiro03>("Tiro3"), 10f), (Cena.Tiro<Tiro07>("Tiro7"), 7f), (Cena.Tiro<TiroEmArea2>("TiroEmArea"), 10f) };
		GameObject[] voando = new GameObject[tiros.Length];
		for (int i = 0; i < tiros.Length; i++) voando[i] = Disparar(tiros[i].Item1, 0, 2 * i, 0);
		// The shots are run for one second at 144 frames. Each must have covered its own speed in
		// x within 0.15, so the distance travelled does not depend on the frame rate.
		Motor.Rodar(1, 144);
		for (int i = 0; i < tiros.Length; i++) Assert.Equal(tiros[i].Item2, voando[i].transform.position.x, 0.15f);
		Assert.Empty(Motor.Erros);
	}

	/// <summary>
	/// Tags whose combined damage is expected to take 38 life from both the planet and the shield
	/// in the test below.
	/// </summary>
	static readonly string[] Danos = { "Tiro1", "Tiro2", "Tiro4", "Tiro7", "Tiro8", "Tiro10", "TiroEmArea", "DanoExplosaoInimigo" };

	[Fact]
	public void PlanetAndShieldLoseEachTagsAmountAndAtZeroExplodeAndHide()
	{
		Cena.Nova();
		Planeta1 planeta = Cena.Planeta();
		Protecao protecao = Cena.Efeitos(Cena.Corpo(Cena.Objeto("Protecao", "Protecao", 5, 0), 1).AddComponent<Protecao>());
		planeta.part.tag = protecao.part.tag = "Explosao";
		Motor.Quadro();
		foreach (Component alvo in new Component[] { planeta, protecao })
			foreach (string tag in Danos) Cena.NavesGolpe(tag, alvo);
		Motor.Quadro();
		// After one pass over the eight tags, both the planet and the shield are at 62. Four
		// DanoExplosaoInimigo hits then take 80 more, to -18, and both must be deactivated, each
		// leaving one Explosao clone.
		Assert.Equal((100 - 38, 100 - 38), (planeta.vida, protecao.vida));
		foreach (Component alvo in new Component[] { planeta, protecao })
			for (int i = 0; i < 4; i++) Cena.NavesGolpe("DanoExplosaoInimigo", alvo);
		Motor.Rodar(0.1f);
		Assert.False(planeta.gameObject.activeSelf || protecao.gameObject.activeSelf);
		Assert.Equal((62 - 80, 62 - 80), (planeta.vida, protecao.vida));
		Assert.Equal(2, Cena.NavesContar("Explosao"));
		Assert.Empty(Motor.Erros);
	}

	static T Barreira<T>(float x) where T : MonoBehaviour =>
		Cena.NavesBarreira<T>(Cena.Corpo(Cena.Objeto(typeof(T).Name, "Barreira", x, 0), 0.5f));

	[Fact]
	public void BarriersTintWithLifeTurnHostileShotsBackAndBreakAtZero()
	{
		Cena.Nova();
		Barreira barreira = Barreira<Barreira>(0);
		Barreira2 espelho = Barreira<Barreira2>(5);
		Barreira2Temporária temporaria = Barreira<Barreira2Temporária>(10);
		Motor.Quadro();
		// A shot with the tag Tiro8 on the enemy shot layer starts at x = 3 facing +x, heading for
		// the reflecting barrier at x = 5.
		GameObject tiro = Disparar(Cena.Tiro<Tiro01>("Tiro8", Cena.CamadaTirosInimigos), 3, 0, 0);
		foreach (MonoBehaviour b in new MonoBehaviour[] { barreira, temporaria }) Cena.NavesGolpe("Tiro8", b);
		Motor.Rodar(0.3f);
		// Tiro8 costs 5, leaving the plain barrier at 145 and the other two at 95. The reflecting
		// barrier is worn down by the flown shot.
		Assert.Equal((145f, 95f, 95f), (barreira.vida, espelho.vida, temporaria.vida));
		// The tint follows the life fraction f: red is 2 - 2f, blue is f for the plain barrier and
		// 0 for the reflecting one, and alpha is 2f. For example, 145 / 150 gives alpha 290 / 150.
		Assert.Equal(new Color(2 - 290 / 150f, 1, 145 / 150f, 290 / 150f), barreira.render.color);
		Assert.Equal(new Color(2 - 190 / 100f, 1, 0, 190 / 100f), espelho.render.color);
		// The reflected shot must face 180° and be back left of x = 4.
		Assert.Equal(180, tiro.transform.eulerAngles.z, 1);
		Assert.True(tiro.transform.position.x < 4);

		// Eight DanoExplosaoInimigo hits at 20 each deal 160, which exceeds every barrier's
		// remaining life.
		for (int i = 0; i < 8; i++) foreach (MonoBehaviour b in new MonoBehaviour[] { barreira, espelho, temporaria }) Cena.NavesGolpe("DanoExplosaoInimigo", b);
		Motor.Quadro();
		Motor.Quadro();
		// After two frames the plain barrier is destroyed, and the reflecting one is marked
		// destruida and deactivated. The temporary one is only deactivated, and on reactivation it
		// must be back at 100 life.
		Assert.True(barreira == null);
		Assert.True(espelho.destruida && !espelho.gameObject.activeSelf);
		Assert.False(temporaria.gameObject.activeSelf);
		temporaria.gameObject.SetActive(true);
		Assert.Equal(100, temporaria.vida);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void EveryShipLosesFiftyToANave10Explosion()
	{
		Cena.Nova();
		Cena.Camadas();
		var construir = new Func<float, MonoBehaviour>[] {
			x => Cena.Nave<Nave01IA>(x, 0), x => Cena.Nave<Nave02IA>(x, 0), x => Cena.Nave<Nave03IA>(x, 0), x => Cena.Nave<Nave04IA>(x, 0),
			x => Cena.Nave<Nave05IA>(x, 0), x => Cena.Nave<Nave06IA>(x, 0), x => Cena.Nave<Nave07IA>(x, 0), x => Cena.Nave<Nave08IA>(x, 0),
			x => Cena.Nave<Nave09IA>(x, 0), x => Cena.Nave<Nave10IA>(x, 0), x => Cena.Nave<Nave11IA>(x, 0), x => Cena.Nave<Nave12IA>(x, 0),
			x => Cena.Nave<Nave13IA>(x, 0), x => Cena.Nave<Nave14IA>(x, 0) };
		MonoBehaviour[] naves = new MonoBehaviour[construir.Length];
		// Each of the 14 ship types is placed 3 units apart and hit once by DanoExplosaoNave10.
		for (int i = 0; i < naves.Length; i++) Cena.NavesGolpe("DanoExplosaoNave10", naves[i] = construir[i](3 * i));
		Motor.Quadro();
		// Each ship's starting life is listed in the same order as construir. Every ship must end
		// 50 lower, so 5 becomes -45 and 100 becomes 50.
		int[] inicio = { 5, 10, 50, 50, 50, 50, 50, 50, 50, 50, 100, 100, 100, 100 };
		for (int i = 0; i < naves.Length; i++)
			Assert.True(inicio[i] - 50 == (int)naves[i].GetType().GetField("vida").GetValue(naves[i]), naves[i].GetType().Name);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ARaisedBarrierStopsPlainShotsAndSilenceButNotNamedAreaOrExplosionHits()
	{
		Cena.Nova();
		Nave03IA nave = Cena.Nave<Nave03IA>(0, 0);
		Nave04IA escudeira = Cena.Nave<Nave04IA>(5, 0);
		// TiroElite2 must raise nave's barrier, which the next assert checks. The escudeira's
		// barrier is switched on by hand.
		Cena.NavesGolpe("TiroElite2", nave);
		Motor.Quadro();
		escudeira.barreira.SetActive(true);
		Assert.True(nave.barreira.activeSelf);
		foreach (string tag in new[] { "Tiro1", "Tiro3", "Tiro8", "TiroEmArea", "DanoExplosaoInimigo" })
		{
			Cena.NavesGolpe(tag, nave);
			Cena.NavesGolpe(tag, escudeira);
		}
		// Tiro10 is delivered with the name Tiro12(Clone), which the barrier lets through.
		Cena.NavesGolpe("Tiro10", nave, "Tiro12(Clone)");
		Motor.Quadro();
		// The raised barrier blocks Tiro1, Tiro3 and Tiro8, so nave is not silenced. It still
		// loses 3 to TiroEmArea, 20 to the explosion and 3 to the named Tiro12 hit.
		Assert.Equal((50 - 3 - 20 - 3, false), (nave.vida, nave.silenciado));
		// The escudeira loses 1 to Tiro1, 5 to Tiro8, 3 to TiroEmArea and 20 to the explosion.
		Assert.Equal(50 - 1 - 5 - 3 - 20, escudeira.vida);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ASilencedShipStillSpendsItsChargedSpecialShot()
	{
		Cena.Nova();
		Cena.Camadas();
		// A target is placed 3 units to the right.
		Cena.NavesAlvo(3, 0);
		Nave12IA nave = Cena.Nave<Nave12IA>(0, 0, -500 / 30f);
		// The special shot's effect is tagged Especial, so any landing of that shot would show up
		// in the count below.
		nave.tiro2Obj.GetComponent<Tiro01>().part.tag = "Especial";
		// At 9.3 s the Nave12 is charging its special shot. A Tiro3 silence then arrives, and 1.6
		// s later it must be neither charging nor charged. No Especial effect may exist, and tiro2
		// must be inactive.
		Motor.Rodar(9.3f);
		Assert.True(nave.preparando);
		Cena.NavesGolpe("Tiro3", nave);
		Motor.Rodar(1.6f);
		Assert.False(nave.preparando || nave.preparada);
		Assert.Equal(0, Cena.NavesContar("Especial"));
		Assert.False(nave.tiro2.activeSelf);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void EachShotStopsOnlyOnItsOwnTagsAndOnlySparksOnTheOthers()
	{
		Cena.Nova();
		var caminho = new[] {
			(Cena.Tiro<Tiro01>("Tiro1"), new[] { ("Inimigo7Mini(Clone)", "Inimigo"), ("b", "BarreiraInimiga2"), ("c", "Barreira"), ("d", "BarreiraInimiga") }),
			(Cena.Tiro<Tiro02>("Tiro2"), new[] { ("a", "Barreira2"), ("b", "BarreiraInimiga2"), ("c", "BarreiraInimiga"), ("d", "Barreira") }) };
		var tiros = new GameObject[2];
		for (int linha = 0; linha < 2; linha++)
		{
			var (prefab, corpos) = caminho[linha];
			for (int i = 0; i < corpos.Length; i++) Cena.Corpo(Cena.Objeto(corpos[i].Item1, corpos[i].Item2, i + 1, 3 * linha), 0.2f);
			tiros[linha] = Disparar(Faiscas(prefab), 0, 3 * linha, 0);
		}
		Motor.Rodar(1);
		Assert.All(tiros, t => Assert.False(t.activeSelf));
		// Both shots must stop between x = 3.5 and 4.25, on the fourth body of radius 0.2 at x =
		// 4. Five sparks are expected across both rows.
		Assert.All(tiros, t => Assert.InRange(t.transform.position.x, 3.5f, 4.25f));
		Assert.Equal(2 + 3, Cena.NavesContar("Faisca"));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ReflectingBarrierTurnsSilenceShotsBackHarmlesslyAndLetsTiro12ThroughAndPlanetSkipsTiro11()
	{
		Cena.Nova();
		Barreira2 espelho = Barreira<Barreira2>(2);
		Planeta1 planeta = Cena.Planeta(8, 0);
		Motor.Quadro();
		// A shot tagged Tiro3 and a shot named Tiro12 are fired toward the reflecting barrier at x
		// = 2, with the planet further on at x = 8.
		GameObject silencio = Disparar(Cena.Tiro<Tiro01>("Tiro3"), 0, 0, 0);
		GameObject tiro12 = Disparar(Cena.Tiro<Tiro01>("Tiro10", nome: "Tiro12"), 0, 0.3f, 0);
		// The planet takes a DanoExplosaoInimigo hit named Tiro11, a Tiro3 hit and a TiroEmArea2
		// hit, and none of them may lower its life.
		foreach (var (nome, tag) in new[] { ("Tiro11", "DanoExplosaoInimigo"), ("x", "Tiro3"), ("y", "TiroEmArea2") })
			Cena.NavesGolpe(tag, planeta, nome);
		Motor.Rodar(0.5f);
		// The reflecting barrier loses 3. The Tiro3 shot must be turned back below x = 1, while
		// the Tiro12 shot must be past x = 3.
		Assert.Equal(100 - 3, espelho.vida);
		Assert.True(silencio.transform.position.x < 1 && tiro12.transform.position.x > 3);
		Assert.Equal(100, planeta.vida);
		Assert.Empty(Motor.Erros);
	}
}
