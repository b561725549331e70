/*
 * Tests enemy ships, their shields and their shots. Each test builds a small scene with Cena,
 * steps the game with Motor, and checks life, targets, coins and the effect clones left behind.
 * Every test starts from Cena.Nova, and almost all of them end by asserting that Motor.Erros is
 * empty. The reflective helpers let Theory rows name an enemy or shot type at run time and read
 * its public fields by name. Frame counts become seconds at 30 frames per second, as in the i /
 * 30f conversions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class InimigosTests
{
	/// <summary>
	/// Calls the generic Cena.Lote1Inimigo through reflection, so a Theory row can supply the enemy
	/// type as a runtime Type. The fourth argument is always 5.
	/// </summary>
	static MonoBehaviour Inimigo(Type t, float x, float y, GameObject tiro = null, GameObject tiro2 = null, GameObject filho = null) =>
		(MonoBehaviour)typeof(Cena).GetMethod(nameof(Cena.Lote1Inimigo)).MakeGenericMethod(t).Invoke(null, new object[] { x, y, tiro, 5, tiro2, filho });

	/// <summary>
	/// Builds a shot prefab of a runtime Type on Cena.CamadaTiros through the generic Cena.Tiro, in
	/// the same way Inimigo does for enemies.
	/// </summary>
	static GameObject TiroDe(Type t, string tag) =>
		(GameObject)typeof(Cena).GetMethod(nameof(Cena.Tiro)).MakeGenericMethod(t).Invoke(null, new object[] { tag, Cena.CamadaTiros, null });

	/// <summary>
	/// Reads a public instance field by name. A field that is misspelled or not public makes
	/// GetField return null, and the call then throws.
	/// </summary>
	static object Campo(object s, string nome) => s.GetType().GetField(nome).GetValue(s);

	/// <summary>
	/// Polls the condition once per frame, for at most segundos * 30 frames, and stops early once
	/// it holds. The final assert fails the test on a timeout. For example, Ate(..., 1) allows 30
	/// frames.
	/// </summary>
	static void Ate(Func<bool> feito, float segundos)
	{
		for (int i = 0; i < segundos * 30 && !feito(); i++) Motor.Quadro();
		Assert.True(feito(), "not within " + segundos + " s");
	}

	// ---- The shared skeleton, shown on Inimigo01IA ----

	[Fact]
	public void Inimigo01SpinsUntilItSeesTheShipFiresAtItAndDiesPayingTen()
	{
		// The steps here are shared by the other enemies: asleep on the first frame, awake later,
		// aiming, firing, then dying and paying.
		Cena.Nova();
		InterfaceScript tela = Cena.Interface();
		Nave01IA nave = Cena.Lote1Nave(0, 1.5f);
		GameObject tiro = Cena.Tiro<Tiro01>("Tiro1");
		tiro.GetComponent<Tiro01>().part.name = "faisca";
		// The Inimigo01 sits at the origin with the ship straight above at (0, 1.5). Once awake it
		// should face about 90° (within 20°) and then damage the ship.
		Inimigo01IA ini = Cena.Lote1Inimigo<Inimigo01IA>(0, 0, tiro);
		Motor.Quadro();
		Assert.False(ini.ativo);
		Ate(() => ini.ativo, 1);
		Assert.True(System.Math.Abs(ini.transform.eulerAngles.z - 90) < 20);
		Ate(() => nave.vida < 5, 1);
		Assert.Same(nave.gameObject, ini.alvo);

		int dinheiro = tela.dinheiroAtual;
		GameObject barra = ini.barraVida;
		// A Tiro4 hit must leave 3 life, and the Tiro7 that follows must finish the enemy. That
		// destroys the enemy and its bar, pays 10 coins and leaves one gold clone and one part
		// clone.
		Cena.Lote1Golpe(ini, "Tiro4");
		Assert.Equal(3, ini.vida);
		Cena.Lote1Golpe(ini, "Tiro7");
		// Unity's overloaded == makes a destroyed object compare equal to null, so these checks
		// confirm destruction rather than a cleared reference.
		Assert.True(ini == null && barra == null);
		Assert.Equal(dinheiro + 10, tela.dinheiroAtual);
		Assert.Equal(1, Cena.Nomeados("ouro(Clone)", "Untagged", "Inimigo").Length);
		Assert.Equal(1, Cena.Nomeados("part(Clone)", "Untagged", "Inimigo").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Tiro3SilencesItForThreeSecondsAndTiro6TurnsItOnItsOwnSideForThree()
	{
		// The ship is at (1.5, 0) and a second enemy sits at (0, 1.5), so a confused enemy has
		// another enemy in reach.
		Cena.Nova();
		Cena.Interface();
		Nave01IA nave = Cena.Lote1Nave(1.5f, 0);
		Inimigo01IA outro = Cena.Lote1Inimigo<Inimigo01IA>(0, 1.5f);
		Inimigo01IA ini = Cena.Lote1Inimigo<Inimigo01IA>(0, 0);
		Motor.Quadro();
		// Disabling the other enemy after its first frame keeps it as a passive target, so only
		// ini can cause the damage measured below.
		outro.enabled = false;
		Cena.Lote1Golpe(ini, "Tiro3");
		Assert.True(ini.silenciado);
		// The ship stays at full life for 80 frames (about 2.7 s) after Tiro3. Damage then resumes
		// within the next 0.5 s, which brackets the silence at about three seconds.
		for (int i = 0; i < 80; i++) { Motor.Quadro(); Assert.Equal(5, nave.vida); }
		Assert.Same(nave.gameObject, ini.alvo);
		Ate(() => nave.vida < 5, 0.5f);
		Assert.False(ini.silenciado);

		Cena.Lote1Golpe(ini, "Tiro6");
		// Tiro6 shows the confusion marker, which the next assert places on the enemy within 0.05
		// units. Within 2.5 s the enemy retargets the other enemy and hurts it, and the confusion
		// clears within a further 1.5 s.
		Assert.True(ini.confuso && ini.confusoObj.activeSelf);
		Assert.True(Vector2.Distance(ini.transform.position, ini.confusoObj.transform.position) < 0.05f);
		Ate(() => ini.alvo == outro.gameObject, 2.5f);
		Ate(() => outro.vida < 5, 0.5f);
		Ate(() => !ini.confuso, 1.5f);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo10ConfusedWhileFiringAtThePlanetStillLooksAroundAndCanDie()
	{
		Cena.Nova();
		Cena.Interface();
		Planeta1 planeta = Cena.Planeta(0, 0, 0.5f);
		Inimigo10IA ini = Cena.Inimigo2<Inimigo10IA>("Inimigo10", 2.6f, 0, Cena.Tiro<Tiro10_1>("Tiro10", Cena.CamadaTirosInimigos), 3, null, "telep");
		Motor.Rodar(10); // past its first swap time (5 to 9 s), parked at the planet and firing at it
		// After 10 s the enemy should be locked on the planet and have cost it life. Confusion
		// then keeps the planet as its target, and a TiroElite1 still kills it.
		Assert.True(ini.alvoPlaneta && planeta.vida < 100);
		Cena.Lote1Golpe(ini, "Tiro6");
		Assert.True(ini.confuso);
		Assert.Same(planeta.gameObject, ini.alvo);
		Cena.Lote1Golpe(ini, "TiroElite1");
		Assert.True(ini == null);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void WithNoShipItClosesOnThePlanetToTwoUnitsAndFiresAtIt()
	{
		// With no ship in the scene, an enemy 2.6 units from a planet of radius 0.5 must start
		// firing within 6 s. It holds between 1.9 and 2 units from the planet centre, and a
		// further second of play confirms it stays there.
		Cena.Nova();
		Cena.Interface();
		Planeta1 planeta = Cena.Planeta(0, 0, 0.5f);
		Inimigo01IA ini = Cena.Lote1Inimigo<Inimigo01IA>(2.6f, 0);
		Motor.Quadro();
		Ate(() => planeta.vida < 100, 6);
		Assert.True(ini.alvoPlaneta);
		Assert.InRange(ini.distPlaneta, 1.9f, 2f);
		Motor.Rodar(1);
		Assert.InRange(Vector2.Distance(ini.transform.position, planeta.transform.position), 1.9f, 2f);
		Assert.Empty(Motor.Erros);
	}

	/// <summary>An enemy that locked on the planet on waking, once it knows a ship, turns from the planet
	/// until it finds the ship (Inimigo01, which knows no ship, would stay on the planet).</summary>
	[Theory]
	[InlineData(typeof(Inimigo02IA))]
	[InlineData(typeof(Inimigo04IA))]
	[InlineData(typeof(Inimigo05IA))]
	[InlineData(typeof(Inimigo08IA))]
	[InlineData(typeof(Inimigo08IAMini))]
	public void AKnownShipComesBeforeThePlanetInView(Type tipo)
	{
		// The planet is 2.5 units away, and the ship is at (-0.5, 1.5). The enemy picks the planet
		// on its first frame and must switch to the ship within 4 s. It then hits the ship without
		// the planet losing any life.
		Cena.Nova();
		Cena.Interface();
		Planeta1 planeta = Cena.Planeta(2.5f, 0, 0.8f);
		Nave01IA nave = Cena.Lote1Nave(-0.5f, 1.5f);
		MonoBehaviour ini = Inimigo(tipo, 0, 0);
		Motor.Quadro();
		Assert.Same(planeta.gameObject, Campo(ini, "alvo"));
		Ate(() => Campo(ini, "alvo") as GameObject == nave.gameObject, 4);
		Ate(() => nave.vida < 5, 1.5f);
		Assert.Equal(100, planeta.vida);
		Assert.Empty(Motor.Erros);
	}

	/// <summary>A black hole shrinks these away in a second, with their bar and no reward.</summary>
	[Theory]
	[InlineData(typeof(Inimigo07IA))]
	[InlineData(typeof(Inimigo07IAMini))]
	[InlineData(typeof(Inimigo08IA))]
	[InlineData(typeof(Inimigo08IAMini))]
	public void ABlackHoleShrinksItAwayWithItsBarAndNoReward(Type tipo)
	{
		// Inimigo07IAMini is built from Cena.Lote1Mini7 rather than Lote1Inimigo, so that branch
		// instantiates the mini prefab directly.
		Cena.Nova();
		InterfaceScript tela = Cena.Interface();
		MonoBehaviour ini = tipo == typeof(Inimigo07IAMini)
			? UnityEngine.Object.Instantiate(Cena.Lote1Mini7(), Vector3.zero, Quaternion.identity).GetComponent<Inimigo07IAMini>()
			: Inimigo(tipo, 0, 0);
		Motor.Quadro();
		int dinheiro = tela.dinheiroAtual;
		// The mini keeps its life bar on protecaoScript, so the field is read there. For the other
		// types it is read on the enemy itself.
		GameObject barra = (GameObject)Campo(ini is Inimigo07IAMini m ? m.protecaoScript : ini, "barraVida");
		Cena.Lote1Golpe(ini, "BuracoNegro");
		// Half a second into the black hole the scale must be between 0.3 and 0.6. By 1.1 s the
		// object and its bar must be gone, with no coins paid and no gold dropped.
		Motor.Rodar(0.5f);
		Assert.InRange(ini.transform.localScale.x, 0.3f, 0.6f);
		Motor.Rodar(0.6f);
		Assert.True(ini == null && barra == null);
		Assert.Equal(dinheiro, tela.dinheiroAtual);
		Assert.Equal(0, Cena.Nomeados("ouro(Clone)", "Untagged", "Inimigo").Length);
		Assert.Empty(Motor.Erros);
	}

	/// <summary>With nothing in sight every enemy wakes at 2 s; at 0 life each drops its gold (the
	/// 08 child none), is destroyed with its bar and pays its coins.</summary>
	[Theory]
	[InlineData(typeof(Inimigo01IA), 10)]
	[InlineData(typeof(Inimigo02IA), 20)]
	[InlineData(typeof(Inimigo03IA), 30)]
	[InlineData(typeof(Inimigo04IA), 10)]
	[InlineData(typeof(Inimigo05IA), 20)]
	[InlineData(typeof(Inimigo06IA), 30)]
	[InlineData(typeof(Inimigo07IA), 10)]
	[InlineData(typeof(Inimigo08IA), 20)]
	[InlineData(typeof(Inimigo08IAMini), 0)]
	public void EachEnemyWakesAfterTwoSecondsAndAtZeroLifePaysItsCoins(Type tipo, int moedas)
	{
		Cena.Nova();
		InterfaceScript tela = Cena.Interface();
		MonoBehaviour ini = Inimigo(tipo, 0, 0);
		// At 1.9 s the enemy is still asleep and at 2.1 s it is awake, which pins waking to about
		// 2 s.
		Motor.Rodar(1.9f);
		Assert.False((bool)Campo(ini, "ativo"));
		Motor.Rodar(0.2f);
		Assert.True((bool)Campo(ini, "ativo"));

		int dinheiro = tela.dinheiroAtual;
		GameObject barra = (GameObject)Campo(ini, "barraVida");
		// At most two TiroElite1 hits are dealt, and the loop stops once the enemy is destroyed.
		// The row's coin count must then be paid, and a gold clone is expected only when that
		// count is above 0.
		for (int i = 0; i < 2 && ini != null; i++) Cena.Lote1Golpe(ini, "TiroElite1");
		Assert.True(ini == null && barra == null);
		Assert.Equal(dinheiro + moedas, tela.dinheiroAtual);
		Assert.Equal(moedas > 0 ? 1 : 0, Cena.Nomeados("ouro(Clone)", "Untagged", "Inimigo").Length);
		Assert.Empty(Motor.Erros);
	}

	// ---- Each enemy's own power ----

	[Fact]
	public void Inimigo02FiresAVolleyOfThreeFromItsThreeBarrels()
	{
		Cena.Nova();
		Cena.Interface();
		Nave01IA nave = Cena.Lote1Nave(1.5f, 0);
		// The ship is placed at (1.5, 0).
		Inimigo02IA ini = Cena.Lote1Inimigo<Inimigo02IA>(0, 0);
		var rajadas = new List<int>();
		// Holds each pooled shot's active flag from the previous frame. A shot that is active now
		// but was inactive then counts as newly fired.
		bool[] antes = new bool[5];
		for (int i = 0; i < 60; i++)
		{
			Motor.Quadro();
			GameObject[] novos = ini.listaTiros.Where((t, k) => t.activeSelf && !antes[k]).ToArray();
			// Each volley is recorded as the number of distinct vertical offsets from the enemy,
			// rounded to 0.1, so three barrels give 3.
			if (novos.Length > 0) rajadas.Add(novos.Select(t => Math.Round(t.transform.position.y - ini.transform.position.y, 1)).Distinct().Count());
			antes = ini.listaTiros.Select(t => t.activeSelf).ToArray();
		}
		// The first volley only picks the first barrel's shot, so it leaves from the other two.
		Assert.Equal(new[] { 2, 3 }, rajadas.Take(2));
		// Three shots must have landed within the 60 frames (2 s).
		Assert.True(nave.vida <= 5 - 3);
		Assert.Empty(Motor.Erros);
	}

	[Theory]
	[InlineData(typeof(Inimigo03IA), 1f)]
	[InlineData(typeof(Inimigo06IA), 1.5f)]
	[InlineData(typeof(Inimigo07IA), 1.5f)]
	public void KamikazeDivesIntoThePlanetLeavingItsDamageWithoutPaying(Type tipo, float alcance)
	{
		Cena.Nova();
		InterfaceScript tela = Cena.Interface();
		// The planet sits at the origin with radius 0.5, and the kamikaze starts 1.8 units away.
		Cena.Planeta(0, 0, 0.5f);
		MonoBehaviour ini = Inimigo(tipo, 1.8f, 0);
		Motor.Quadro();
		int dinheiro = tela.dinheiroAtual;
		GameObject barra = (GameObject)Campo(ini, "barraVida");
		float perto = 9;
		for (int i = 0; i < 180 && ini != null; i++)
		{
			// The distance is sampled before each frame is stepped, so after the loop perto holds
			// the last distance before destruction. It must fall within 0.05 below the row's
			// reach.
			perto = ini.transform.position.magnitude;
			Motor.Quadro();
		}
		Assert.True(ini == null && barra == null);
		Assert.InRange(perto, alcance - 0.05f, alcance);
		// The dive must leave exactly one dano clone and pay no coins, even though the enemy and
		// its bar are gone.
		Assert.Equal(1, Cena.Nomeados("dano(Clone)", "Untagged", "Inimigo").Length);
		Assert.Equal(dinheiro, tela.dinheiroAtual);
		Assert.Empty(Motor.Erros);
	}

	/// <summary>04 and 05 open with their special shot, fire their regular ones only while the
	/// special timer is past 0.5 s and under 6.5 s, and fire the special again at 7 s.</summary>
	[Theory]
	[InlineData(typeof(Inimigo04IA), 1, typeof(TiroEmArea2))]
	[InlineData(typeof(Inimigo05IA), 2, typeof(TiroEmArea3))]
	public void SpecialShotOpensThenRegularShotsFillItsWindowTillTheNextAtSevenSeconds(Type tipo, int porRajada, Type tiroEspecial)
	{
		Cena.Nova();
		Cena.Interface();
		// The ship is placed 3 units to the right.
		Cena.Lote1Nave(3, 0, 0.6f);
		// The special shot prefab is passed as tiro2 with the tag TiroEmArea. It is then read back
		// from the tiro2 field, so its activations can be watched separately from the regular
		// pool.
		MonoBehaviour ini = Inimigo(tipo, 0, 0, tiro2: TiroDe(tiroEspecial, "TiroEmArea"));
		Motor.Quadro();
		GameObject[] lista = (GameObject[])Campo(ini, "listaTiros");
		GameObject especial = (GameObject)Campo(ini, "tiro2");
		var especiais = new List<float>();
		var rajadas = new List<(float, int)>();
		bool[] antes = new bool[lista.Length];
		bool especialAntes = false;
		// The loop runs for 330 frames, or 11 s, which covers two special shots 7 s apart. Each
		// time is recorded as frame / 30.
		for (int i = 0; i < 330; i++)
		{
			Motor.Quadro();
			int novos = lista.Where((t, k) => t.activeSelf && !antes[k]).Count();
			if (novos > 0) rajadas.Add((i / 30f, novos));
			if (especial.activeSelf && !especialAntes) especiais.Add(i / 30f);
			antes = lista.Select(t => t.activeSelf).ToArray();
			especialAntes = especial.activeSelf;
		}
		Assert.Equal(2, especiais.Count);
		float t0 = especiais[0];
		// With the first special shot at t0, the second must come 6.95 to 7.1 s later. The largest
		// regular volley must match the row's porRajada.
		Assert.InRange(especiais[1] - t0, 6.95f, 7.1f);
		Assert.Equal(porRajada, rajadas.Max(r => r.Item2));
		// The first regular volley comes 0.5 to 0.6 s after the opening special, and none may
		// start between t0 + 6.5 and t0 + 7.5 s.
		Assert.InRange(rajadas[0].Item1 - t0, 0.5f, 0.6f);
		Assert.DoesNotContain(rajadas, r => r.Item1 > t0 + 6.5f && r.Item1 < t0 + 7.5f);
		// Two dano clones are expected over the run.
		Assert.Equal(2, Cena.Nomeados("dano(Clone)", "Untagged", "Inimigo").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo06SwallowsAShipThatComesWithinThreeQuarters()
	{
		Cena.Nova();
		Cena.Interface();
		// The ship starts 1.5 units away. Its bar reference is kept so the test can confirm the
		// bar goes with the ship.
		Nave01IA nave = Cena.Lote1Nave(1.5f, 0);
		GameObject barraNave = nave.vidaScript.barra;
		Inimigo06IA ini = Cena.Lote1Inimigo<Inimigo06IA>(0, 0);
		Ate(() => ini.alvo == nave.gameObject, 1);
		Vector3 onde = nave.transform.position;
		// The ship must be destroyed within 6 s of being targeted. The enemy should end 0.7 to
		// 0.75 units from where the ship was when targeted, leave one part2 clone and keep 120
		// life.
		Ate(() => nave == null, 6);
		Assert.True(barraNave == null);
		Assert.InRange(Vector2.Distance(ini.transform.position, onde), 0.7f, 0.75f);
		Assert.Equal(1, Cena.Nomeados("part2(Clone)", "Untagged", "Inimigo").Length);
		Assert.Equal(120, ini.vida);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo07ReleasesThreeMiniShipsEveryFiveSeconds()
	{
		Cena.Nova();
		Cena.Interface();
		Inimigo07IA mae = Cena.Lote1Inimigo<Inimigo07IA>(0, 0, filho: Cena.Lote1Mini7());
		// No minis exist at 4.9 s and three exist at 5.1 s. The count is still three at 9.9 s and
		// six at 10.1 s, giving one batch of three every five seconds.
		Motor.Rodar(4.9f);
		Assert.Equal(0, Cena.Nomeados("Inimigo7Mini(Clone)", "Untagged", "Inimigo").Length);
		Motor.Rodar(0.2f);
		Assert.Equal(3, Cena.Nomeados("Inimigo7Mini(Clone)", "Untagged", "Inimigo").Length);
		Motor.Rodar(4.8f);
		Assert.Equal(3, Cena.Nomeados("Inimigo7Mini(Clone)", "Untagged", "Inimigo").Length);
		Motor.Rodar(0.2f);
		Assert.Equal(6, Cena.Nomeados("Inimigo7Mini(Clone)", "Untagged", "Inimigo").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo07MiniHuntsTheShipAndBlowsUpOnItTakingItsShieldBar()
	{
		Cena.Nova();
		Cena.Interface();
		// The ship is placed 2 units away on the x axis.
		Cena.Lote1Nave(2, 0);
		Inimigo07IAMini mini = UnityEngine.Object.Instantiate(Cena.Lote1Mini7(), Vector3.zero, Quaternion.identity).GetComponent<Inimigo07IAMini>();
		Motor.Quadro();
		GameObject barra = mini.protecaoScript.barraVida;
		Assert.NotNull(barra);
		// The mini must die within 4 s of waking, take its shield's bar with it, and leave one
		// explosao clone and one dano clone.
		Ate(() => mini == null, 4);
		Assert.True(barra == null);
		Assert.Equal(1, Cena.Nomeados("explosao(Clone)", "Untagged", "Inimigo").Length);
		Assert.Equal(1, Cena.Nomeados("dano(Clone)", "Untagged", "Inimigo").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo07MiniExplodesByItselfAfterTwentySeconds()
	{
		Cena.Nova();
		Cena.Interface();
		Inimigo07IAMini mini = UnityEngine.Object.Instantiate(Cena.Lote1Mini7(), Vector3.zero, Quaternion.identity).GetComponent<Inimigo07IAMini>();
		// The mini survives 19.9 s with nothing to hunt and is gone by 20.1 s, leaving one dano
		// clone.
		Motor.Rodar(19.9f);
		Assert.True(mini != null);
		Motor.Rodar(0.2f);
		Assert.True(mini == null);
		Assert.Equal(1, Cena.Nomeados("dano(Clone)", "Untagged", "Inimigo").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo08HitsTheShipWithTiro08AndOnDeathReleasesThreeWorking08Minis()
	{
		Cena.Nova();
		InterfaceScript tela = Cena.Interface();
		Nave01IA nave = Cena.Lote1Nave(1.5f, 0);
		// A live Inimigo08IAMini is built and handed to Motor.Prefab, and the result becomes the
		// child prefab for the big enemy.
		GameObject mini = Motor.Prefab(Cena.Lote1Inimigo<Inimigo08IAMini>(0, 0, Cena.Tiro<Tiro08>("Tiro8")).gameObject);
		Inimigo08IA ini = Cena.Lote1Inimigo<Inimigo08IA>(0, 0, Cena.Tiro<Tiro08>("Tiro8"), filho: mini);
		// The ship must be hit within 2 s, and the assert that follows needs it at exactly 0 life.
		Ate(() => nave.vida < 5, 2);
		Assert.Equal(0, nave.vida);

		int dinheiro = tela.dinheiroAtual;
		Vector3 onde = ini.transform.position;
		Cena.Lote1Golpe(ini, "TiroElite1");
		Assert.True(ini == null);
		Motor.Rodar(0.5f);
		// Half a second after the big enemy's death, the enemy-tagged objects carrying
		// Inimigo08IAMini are collected.
		Inimigo08IAMini[] filhos = GameObject.FindGameObjectsWithTag("Inimigo").Select(g => g.GetComponent<Inimigo08IAMini>()).Where(m => m != null).ToArray();
		Assert.Equal(3, filhos.Length);
		// Each of the three minis must have a bar and 10 life and be within 0.5 units of where the
		// parent died. The parent still pays its 20 coins.
		Assert.All(filhos, f => Assert.True(f.barraVida != null && f.vida == 10 && Vector2.Distance(f.transform.position, onde) < 0.5f));
		Assert.Equal(dinheiro + 20, tela.dinheiroAtual);
		Assert.Empty(Motor.Erros);
	}

	// ---- Shields ----

	[Fact]
	public void ProtecaoInimigo3HasAHundredLifeTakesItsTagsAndHidesAtZero()
	{
		Cena.Nova();
		ProtecaoInimigo3 escudo = Cena.Lote1Protecao<ProtecaoInimigo3>(null, "BarreiraInimiga");
		Motor.Quadro();
		// Tiro8 and Tiro4 together take 5 of the shield's 100 life, leaving 95. TiroElite1 then
		// brings the shield to zero, and it is deactivated rather than destroyed.
		Cena.Lote1Golpe(escudo, "Tiro8");
		Cena.Lote1Golpe(escudo, "Tiro4");
		Assert.Equal(95, escudo.vida);
		Assert.True(escudo.gameObject.activeSelf);
		Cena.Lote1Golpe(escudo, "TiroElite1");
		Assert.False(escudo.gameObject.activeSelf);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ProtecaoInimigo7TurnsShotsBackAndAtZeroBreaksItsMini()
	{
		Cena.Nova();
		Cena.Interface();
		Inimigo07IAMini mini = UnityEngine.Object.Instantiate(Cena.Lote1Mini7(), Vector3.zero, Quaternion.identity).GetComponent<Inimigo07IAMini>();
		// Two seconds and a tenth give the mini time to wake before it is moved to the origin.
		Motor.Rodar(2.1f);
		Assert.True(mini.ativo);
		mini.transform.position = Vector3.zero;
		// A Tiro1 starts one unit to the left of the mini, facing +x, so it flies into the mini's
		// shield.
		GameObject tiro = UnityEngine.Object.Instantiate(Cena.Tiro<Tiro01>("Tiro1"), new Vector3(-1, 0, 0), Quaternion.identity);
		tiro.SetActive(true);
		Motor.Rodar(0.3f);
		// After 0.3 s the shot must still be flying, be back left of -0.5 and face 180°. That
		// shows it was turned around, and the shield stays at 5 life.
		Assert.True(tiro.activeSelf && tiro.transform.position.x < -0.5f);
		Assert.True(System.Math.Abs(tiro.transform.eulerAngles.z - 180) < 1);
		Assert.Equal(5, mini.protecaoScript.vida);

		GameObject barra = mini.protecaoScript.barraVida;
		// Tiro7 takes 3 of the shield's 5 life, leaving 2. A second Tiro7 and one more frame must
		// destroy both the mini and the bar.
		Cena.Lote1Golpe(mini, "Tiro7");
		Assert.Equal(2, mini.protecaoScript.vida);
		Cena.Lote1Golpe(mini, "Tiro7");
		Motor.Quadro();
		Assert.True(mini == null && barra == null);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ParedeInimigo9HasFiftyLifeExplodesAtZeroAndShrinksIntoABlackHole()
	{
		Cena.Nova();
		ParedeInimigo9 parede = Cena.Lote1Protecao<ParedeInimigo9>(null, "BarreiraInimiga", 0, 0, 0.5f);
		// A second wall 3 units away is kept intact for the black-hole half of the test.
		ParedeInimigo9 sugada = Cena.Lote1Protecao<ParedeInimigo9>(null, "BarreiraInimiga", 3, 0, 0.5f);
		Motor.Quadro();
		// Tiro9 takes 5 of the wall's 50 life, leaving 45. TiroElite1 then destroys the wall and
		// leaves one part clone.
		Cena.Lote1Golpe(parede, "Tiro9");
		Assert.Equal(45, parede.vida);
		Cena.Lote1Golpe(parede, "TiroElite1");
		Assert.True(parede == null);
		Assert.Equal(1, Cena.Nomeados("part(Clone)", "Untagged", "Inimigo").Length);

		// The black hole shrinks the second wall to 0.3 to 0.6 scale by 0.5 s and removes it by
		// 1.1 s. The part count stays at 1, so this death leaves no part clone.
		Cena.Lote1Golpe(sugada, "BuracoNegro");
		Motor.Rodar(0.5f);
		Assert.InRange(sugada.transform.localScale.x, 0.3f, 0.6f);
		Motor.Rodar(0.6f);
		Assert.True(sugada == null);
		Assert.Equal(1, Cena.Nomeados("part(Clone)", "Untagged", "Inimigo").Length);
		Assert.Empty(Motor.Erros);
	}

	// ---- Shots, grouped by skeleton ----

	/// <summary>Fired facing up from (0,0) through a target overlapping it at spawn (ignored: the
	/// first 0.02 s), a Mini it spares, a target it passes (effect only) and one that stops it; then
	/// reused, it flies its whole lifetime again.</summary>
	[Theory]
	[InlineData(typeof(Tiro03), 10f, 1.5f, "Barreira", "Aeronave", false, false)]
	[InlineData(typeof(Tiro06), 10f, 1.5f, "BarreiraInimiga", "Inimigo", false, false)]
	[InlineData(typeof(Tiro07), 7f, 1.5f, null, "Boss", false, false)]
	[InlineData(typeof(Tiro08), 7f, 2.5f, "Planeta", "Barreira2", true, false)]
	[InlineData(typeof(TiroEmArea1), 10f, 1.5f, "Boss", null, true, true)]
	[InlineData(typeof(TiroEmArea2), 10f, 1.5f, "Barreira", null, true, true)]
	[InlineData(typeof(TiroEmArea3), 10f, 1.5f, "Barreira", null, true, true)]
	public void ShotFliesAtItsSpeedStopsOrPassesOnItsTagsAndIsReusedWithAFullLifetime(Type tipo, float velocidade, float duracao, string para, string passa, bool poupaMini, bool area)
	{
		Cena.Nova();
		GameObject prefab = TiroDe(tipo, "TiroX");
		// Places a body of radius 0.2 at (0, y) with the given tag. A null tag places nothing, so
		// rows without a pass or stop tag skip that slot.
		void Alvo(string tag, float y, string nome = "alvo") { if (tag != null) Cena.Corpo(Cena.Objeto(nome, tag, 0, y), 0.2f); }
		// The body at y = 0 overlaps the shot at spawn and must be ignored. It uses the stop tag,
		// or the pass tag when there is none.
		Alvo(para ?? passa, 0);
		if (poupaMini) Alvo("Inimigo", 1, "Inimigo7Mini(Clone)");
		Alvo(passa, 2);
		Alvo(para, 4);
		GameObject tiro = UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.Euler(0, 0, 90));
		tiro.SetActive(true);
		int Efeitos() => Cena.Nomeados("part(Clone)", "Untagged", "Inimigo").Length;

		// At 0.1 s the shot must be at y = speed * 0.1 (±0.01) with x near 0 and no effects yet.
		// The spawn overlap and the spared Mini at y = 1 both leave nothing.
		Motor.Rodar(0.1f);
		Assert.True(tiro.activeSelf);
		Assert.Equal(0, Efeitos());
		Assert.InRange(tiro.transform.position.y, velocidade * 0.1f - 0.01f, velocidade * 0.1f + 0.01f);
		Assert.InRange(tiro.transform.position.x, -0.01f, 0.01f);
		// The total elapsed time is now 2.5 / speed, so the shot is near y = 2.5. It has crossed
		// the pass body at y = 2, which leaves one effect when that tag exists.
		Motor.Rodar(2.5f / velocidade - 0.1f);
		Assert.True(tiro.activeSelf);
		Assert.Equal(passa != null ? 1 : 0, Efeitos());
		// Another 2 / speed + 0.05 s carries it past y = 4.5. It must have stopped on the body at
		// y = 4 if there is one, with vida at 0, one more effect, and a dano clone for area shots.
		Motor.Rodar(2f / velocidade + 0.05f);
		Assert.Equal(para == null, tiro.activeSelf);
		if (para != null)
		{
			Assert.Equal(0, (float)Campo(tiro.GetComponent(tipo), "vida"));
			Assert.Equal(passa != null ? 2 : 1, Efeitos());
			Assert.Equal(area ? 1 : 0, Cena.Nomeados("dano(Clone)", "Untagged", "Inimigo").Length);
		}

		// The shot is moved far from every body and activated again. A stopped shot was inactive,
		// so this starts a fresh flight.
		tiro.transform.position = new Vector3(50, 50, 0);
		tiro.SetActive(true);
		Motor.Rodar(duracao - 0.1f);
		// A shot that never stopped is still on its first flight, which began about 4.5 / speed s
		// earlier, so it expires before duracao - 0.1. Only a stopped shot, restarted by the
		// reactivation, is still active here.
		Assert.Equal(para != null, tiro.activeSelf);
		Motor.Rodar(0.2f);
		Assert.False(tiro.activeSelf);
		Assert.Equal(0, (float)Campo(tiro.GetComponent(tipo), "vida"));
	}

	/// <summary>Back from the pool after a whole flight, a shot again ignores what it overlaps at spawn
	/// (the shooter's own body) for its first 0.02 s.</summary>
	[Theory]
	[InlineData(typeof(Tiro01))]
	[InlineData(typeof(Tiro02))]
	[InlineData(typeof(Tiro03))]
	[InlineData(typeof(Tiro06))]
	[InlineData(typeof(Tiro07))]
	[InlineData(typeof(Tiro08))]
	[InlineData(typeof(Tiro09))]
	[InlineData(typeof(Tiro10_1))]
	[InlineData(typeof(Tiro10_2))]
	[InlineData(typeof(Tiro12))]
	[InlineData(typeof(Tiro13))]
	[InlineData(typeof(TiroEmArea1))]
	[InlineData(typeof(TiroEmArea2))]
	[InlineData(typeof(TiroEmArea3))]
	public void AReusedShotAgainIgnoresWhatItOverlapsAtSpawn(Type tipo)
	{
		Cena.Nova();
		// The shot is spawned far from everything at (50, 50) and flown for 3 s, past the
		// lifetimes seen in the other theory, so it must be back in the pool as inactive.
		GameObject tiro = UnityEngine.Object.Instantiate(TiroDe(tipo, "TiroX"), new Vector3(50, 50, 0), Quaternion.identity);
		tiro.SetActive(true);
		Motor.Rodar(3);
		Assert.False(tiro.activeSelf);
		// A planet body of radius 0.2 is put at the origin, and the pooled shot is reactivated
		// right on it. One frame later no part clone may exist.
		Cena.Corpo(Cena.Objeto("Planeta", "Planeta"), 0.2f);
		tiro.transform.position = Vector3.zero;
		tiro.SetActive(true);
		Motor.Quadro();
		Assert.Empty(Cena.Nomeados("part(Clone)"));
	}
}
