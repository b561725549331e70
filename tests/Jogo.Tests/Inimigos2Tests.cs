// Enemies 09-15 with their variants, and the shots Tiro09, Tiro10_1/2/4, Tiro11, Tiro12, Tiro13,
// TiroEmArea1Nave10 and CuraInimigo15.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class Inimigos2Tests
{
	static bool Perto(Vector3 a, Vector3 b, float tolerancia = 0.02f) => Vector2.Distance(a, b) <= tolerancia;

	static float Angulo(Transform t) { float z = t.eulerAngles.z; return z > 180 ? z - 360 : z; }

	/// <summary>Inimigo09 or its Mini, whose prefab holds the barrier and black-hole prefabs.</summary>
	static MonoBehaviour Inimigo09(bool mini, float x, float y)
	{
		GameObject barreira = Motor.Prefab(Cena.Alvo("BarreiraInimiga", 0, 0, 0.2f));
		barreira.name = "Inimigo9Barreira";
		barreira.AddComponent<Inimigo09IABarreira>();
		GameObject buraco = Motor.Prefab(Cena.Objeto("BuracoNegro", "BuracoNegro"));
		Cena.Efeitos(buraco.AddComponent<BuracoNegro>());
		void Ajuste(dynamic s) { s.barreira = barreira; s.buracoNegro = buraco; }
		return mini ? Cena.Inimigo2<Inimigo09IAMini>("Inimigo9Mini", x, y, ajuste: s => Ajuste(s))
			: Cena.Inimigo2<Inimigo09IA>("Inimigo9", x, y, ajuste: s => Ajuste(s));
	}

	[Theory, InlineData(false), InlineData(true)]
	public void Inimigo09DropsABarrierEvery5sAndABlackHoleOnAShipWithin075(bool mini)
	{
		Cena.Nova();
		Cena.Camadas();
		Cena.Interface();
		Nave01IA nave = Cena.NaveParada2(1.3f, 0);
		MonoBehaviour inimigo = Inimigo09(mini, 0, 0);

		Motor.Rodar(5.5f);
		Assert.Single(Cena.Nomeados("Inimigo9Barreira(Clone)", "BarreiraInimiga"));
		GameObject buraco = Assert.Single(Cena.Nomeados("BuracoNegro(Clone)", "BuracoNegro"));
		Assert.True(Perto(nave.transform.position, buraco.transform.position, 0.001f));
		Assert.True(Vector2.Distance(inimigo.transform.position, nave.transform.position) <= 0.76f);

		Motor.Rodar(5);
		Assert.Equal(2, Cena.Nomeados("Inimigo9Barreira(Clone)", "BarreiraInimiga").Length);
		Assert.Single(Cena.Nomeados("BuracoNegro(Clone)", "BuracoNegro"));
		Assert.Empty(Motor.Erros);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void Inimigo09CrashingIntoThePlanetTakesItsBarAlongAndPaysNothing(bool mini)
	{
		Cena.Nova();
		InterfaceScript tela = Cena.Interface();
		Cena.Planeta();
		MonoBehaviour inimigo = Inimigo09(mini, 2.6f, 0);
		Motor.Quadro();
		GameObject barra = ((dynamic)inimigo).barraVida;
		int dinheiro = tela.dinheiroAtual;

		Assert.True(Cena.Ate(() => inimigo == null, 10));
		Assert.True(barra == null);
		Assert.Single(Cena.Nomeados("dano(Clone)"));
		Assert.Equal(dinheiro, tela.dinheiroAtual);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo10SwapsPlacesWithTheShipItSees()
	{
		Cena.Nova();
		Cena.Camadas();
		Cena.Interface();
		Nave01IA nave = Cena.NaveParada2(3.5f, 0, 0.6f);
		Inimigo10IA inimigo = Cena.Inimigo2<Inimigo10IA>("Inimigo10", 0, 0, Cena.Tiro<Tiro10_1>("Tiro10", Cena.CamadaTirosInimigos), 3, null, "telep");

		Vector3 antes = default;
		Assert.True(Cena.Ate(() =>
		{
			bool trocou = Cena.Nomeados("telep(Clone)").Length == 2;
			if (!trocou) antes = inimigo.transform.position;
			return trocou;
		}, 12));
		Assert.True(Perto(inimigo.transform.position, new Vector3(3.5f, 0, 0), 0.001f));
		Assert.True(Perto(nave.transform.position, antes));
		Assert.True(nave.transform.position.x < 3);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo11HitTeleportsToAnAnchorLeavingADecoyThatVanishesAfter15s()
	{
		Cena.Nova();
		Cena.Camadas();
		Cena.Interface();
		Cena.NaveParada2(3, 0);
		GameObject tiro = Cena.Tiro<Tiro10_2>("Tiro10", Cena.CamadaTirosInimigos);
		Inimigo11IAIlusao ilusao = Cena.PrefabInimigo2<Inimigo11IAIlusao>("Inimigo11Ilusao", tiro);
		Transform Ancora(MonoBehaviour s, float y)
		{
			GameObject a = Cena.Objeto("posiTelep", "Untagged", 1.5f, y);
			a.transform.SetParent(s.transform);
			return a.transform;
		}
		Inimigo11IA inimigo = Cena.Inimigo2<Inimigo11IA>("Inimigo11", 0, 0, tiro, 3, s =>
		{
			s.ilusao = ilusao.gameObject;
			s.posiTelep1 = Ancora(s, 1.5f);
			s.posiTelep2 = Ancora(s, -1.5f);
		}, "telep");

		Motor.Rodar(6.5f);
		Assert.Equal("Aeronave", inimigo.alvo?.tag);
		Vector3 antes = inimigo.transform.position, a1 = inimigo.posiTelep1.position, a2 = inimigo.posiTelep2.position;
		Object.Instantiate(Cena.Tiro<Tiro01>("Tiro1"), antes, Quaternion.identity).SetActive(true);
		Motor.Quadro();
		Assert.Equal(39, inimigo.vida);
		Assert.True(Perto(inimigo.transform.position, a1, 0.05f) || Perto(inimigo.transform.position, a2, 0.05f));
		Assert.Equal(2, Cena.Nomeados("telep(Clone)").Length);
		GameObject isca = Assert.Single(Cena.Nomeados("Inimigo11Ilusao(Clone)", "Inimigo"));
		Assert.True(Perto(isca.transform.position, antes, 0.001f));

		Motor.Quadro();
		GameObject barraIsca = isca.GetComponent<Inimigo11IAIlusao>().barraVida;
		Motor.Rodar(1.5f);
		Assert.True(isca == null && barraIsca == null);
		Assert.Single(Cena.Nomeados("part2(Clone)"));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo12DrainFieldOnTheShipHealsIt3PerTouchEachCastAndItTurnsInvisible()
	{
		Cena.Nova();
		Cena.Interface();
		Cena.NaveParada2(5, 0);
		GameObject campo = Cena.Tiro<Tiro10_4>("Tiro10");
		campo.GetComponent<CircleCollider2D>().radius = 0.6f;
		SpriteRenderer Sprite(MonoBehaviour s, string nome)
		{
			GameObject g = Cena.Objeto(nome);
			g.transform.SetParent(s.transform);
			return g.AddComponent<SpriteRenderer>();
		}
		Inimigo12IA inimigo = Cena.Inimigo2<Inimigo12IA>("Inimigo12", 0, 0, null, 0, s =>
		{
			s.tiroBase = campo;
			s.GetComponent<CircleCollider2D>().enabled = false; // its body is the polygon
			s.colisor = s.gameObject.AddComponent<PolygonCollider2D>();
			s.colisor.size = new Vector2(0.6f, 0.6f);
			s.invisibSprite = s.gameObject.AddComponent<SpriteRenderer>();
			s.invisibSpriteRabo1 = Sprite(s, "Rabo1");
			s.invisibSpriteRabo2 = Sprite(s, "Rabo2");
		}, "partCura");
		Motor.Quadro();
		inimigo.vida = 20;

		var curas = new List<int>();
		bool ativo = false, sumiu = false;
		int vida = inimigo.vida;
		Cena.Ate(() =>
		{
			if (!ativo && inimigo.tiro.activeSelf) curas.Add(inimigo.vida - vida);
			ativo = inimigo.tiro.activeSelf;
			vida = inimigo.vida;
			sumiu |= !inimigo.colisor.enabled && !inimigo.barraVida.activeSelf && inimigo.invisibSprite.color.a <= 0;
			return curas.Count >= 4 && sumiu;
		}, 20);
		Assert.True(sumiu);
		Assert.Equal(new[] { 0, 3, 3, 3 }, curas.Take(4));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Tiro10_4StandsOneSecondCountingShipsAndEnemiesButNotInimigo12()
	{
		Cena.Nova();
		GameObject prefab = Cena.Tiro<Tiro10_4>("Tiro10");
		prefab.GetComponent<CircleCollider2D>().radius = 0.6f;
		GameObject campo = Object.Instantiate(prefab, new Vector3(0, 0, 0), Quaternion.identity);
		Cena.Alvo("Aeronave", 0.3f, 0);
		Cena.Alvo("Inimigo", -0.3f, 0);
		Cena.Alvo("Inimigo", 0, 0.3f).name = "Inimigo12(Clone)";
		campo.SetActive(true);

		Motor.Rodar(0.5f);
		Tiro10_4 s = campo.GetComponent<Tiro10_4>();
		Assert.Equal(2, s.quantidade);
		Assert.Equal(2, Cena.Nomeados("part(Clone)").Length);
		Assert.True(Perto(campo.transform.position, Vector3.zero, 0.001f));
		Motor.Rodar(0.55f);
		Assert.False(campo.activeSelf);
		Assert.Equal(0, s.quantidade);
	}

	[Fact]
	public void Inimigo13TurnsConfusedAt9sAndRaisesItsBarrierForThreeSecondsByAnotherEnemy()
	{
		Cena.Nova();
		Cena.Camadas();
		Cena.Interface();
		Cena.Planeta(-6, 0);
		Inimigo13IA inimigo = Cena.Inimigo2<Inimigo13IA>("Inimigo13", 0, 0, Cena.Tiro<Tiro13>("Tiro13", Cena.CamadaTirosInimigos));

		Assert.True(Cena.Ate(() => inimigo.tempoConfuso >= 8.9f, 10));
		Assert.False(inimigo.confuso || inimigo.barreira.activeSelf);
		Vector3 frente = inimigo.transform.position + inimigo.transform.right * 1.2f;
		Cena.Alvo("Inimigo", frente.x, frente.y, 0.3f, Cena.CamadaInimigos);
		Assert.True(Cena.Ate(() => inimigo.confuso, 0.5f));
		Assert.True(inimigo.barreira.activeSelf);
		Motor.Quadro();
		Assert.False(inimigo.confuso);
		Motor.Rodar(2.85f);
		Assert.True(inimigo.barreira.activeSelf);
		Motor.Rodar(0.2f);
		Assert.False(inimigo.barreira.activeSelf);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo14FiresEveryHalfSecondUntilTiro3SilencesItFor3s()
	{
		Cena.Nova();
		Cena.Camadas();
		Cena.Interface();
		Cena.NaveParada2(4, 0, 0.6f);
		Inimigo14IA inimigo = Cena.Inimigo2<Inimigo14IA>("Inimigo14", 0, 0, Cena.Tiro<Tiro13>("Tiro13", Cena.CamadaTirosInimigos, "Tiro14"));
		bool[] antes = new bool[3];
		int Disparos(float segundos)
		{
			int n = 0;
			for (int q = 0; q < segundos * 30; q++)
			{
				Motor.Quadro();
				for (int i = 0; i < 3; i++)
				{
					if (!antes[i] && inimigo.listaTiros[i].activeSelf) n++;
					antes[i] = inimigo.listaTiros[i].activeSelf;
				}
			}
			return n;
		}

		Assert.InRange(Disparos(3), 4, 6);
		Cena.Alvo("Tiro3", inimigo.transform.position.x, inimigo.transform.position.y, 0.05f, Cena.CamadaTiros);
		Assert.Equal(0, Disparos(2.9f));
		Assert.InRange(Disparos(1), 1, 3);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo14ConfusedByTiro6ShootsTheEnemyInItsRayForThreeSeconds()
	{
		Cena.Nova();
		Cena.Interface();
		Inimigo14IA inimigo = Cena.Inimigo2<Inimigo14IA>("Inimigo14", 0, 0, Cena.Tiro<Tiro13>("Tiro13", Cena.CamadaTirosInimigos, "Tiro14"));
		Assert.True(Cena.Ate(() => inimigo.ativo, 3));
		Cena.Alvo("Tiro6", inimigo.transform.position.x, inimigo.transform.position.y, 0.05f, Cena.CamadaTiros);
		Motor.Quadro();
		Assert.True(inimigo.confuso);
		Vector3 frente = inimigo.transform.position + inimigo.transform.right * 1.2f;
		Inimigo14IA outro = Cena.Inimigo2<Inimigo14IA>("Inimigo14", frente.x, frente.y);
		outro.enabled = false;
		outro.vida = 25;

		Assert.True(Cena.Ate(() => outro.vida < 25, 1));
		Assert.Same(outro.gameObject, inimigo.alvo);
		Assert.True(Cena.Ate(() => inimigo.tempoConfuso >= 2.9f, 2.5f));
		Assert.True(inimigo.confuso);
		Motor.Rodar(0.2f);
		Assert.False(inimigo.confuso);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Inimigo15ConfusedFiresAFullSpeedHealThatHeals13And14And15ToTheirOwnCaps()
	{
		Cena.Nova();
		Cena.Camadas();
		Cena.Interface();
		Cena.Planeta(-6, 0);
		GameObject cura = Cena.Tiro<CuraInimigo15>("CuraInimigo15");
		Inimigo15IA inimigo = Cena.Inimigo2<Inimigo15IA>("Inimigo15", 0, 0, Cena.Tiro<Tiro12>("Tiro10", Cena.CamadaTirosInimigos), 3, s => s.tiroCuraObj = cura);

		Assert.True(Cena.Ate(() => inimigo.tempoConfuso >= 8.9f, 10));
		T Ferido<T>(string nome, float d, int vida) where T : MonoBehaviour
		{
			Vector3 p = inimigo.transform.position + inimigo.transform.right * d;
			T s = Cena.Inimigo2<T>(nome, p.x, p.y);
			s.enabled = false;
			typeof(T).GetField("vida").SetValue(s, vida);
			return s;
		}
		Inimigo13IA i13 = Ferido<Inimigo13IA>("Inimigo13", 1, 5);
		Inimigo14IA i14 = Ferido<Inimigo14IA>("Inimigo14", 1.6f, 10);
		Inimigo15IA i15 = Ferido<Inimigo15IA>("Inimigo15", 2.2f, 10);

		Assert.True(Cena.Ate(() => inimigo.tiroCura.activeSelf, 0.5f));
		Vector3 saida = inimigo.tiroCura.transform.position;
		Motor.Rodar(0.5f);
		Assert.False(inimigo.confuso);
		Assert.InRange(Vector2.Distance(inimigo.tiroCura.transform.position, saida), 3.3f, 3.6f);
		Assert.Equal(20, i13.vida);
		Assert.Equal(25, i14.vida);
		Assert.Equal(40, i15.vida);
		Assert.Empty(Motor.Erros);
	}

	/// <summary>At 144 fps, frames are shorter than the enemies' 0.01 s step, so a step runs every other
	/// frame: it still keeps real time. With nothing in sight it wakes at 2 s, then gains 0.1 speed a second
	/// and turns at 25°/s as it flies.</summary>
	[Fact]
	public void At144FpsAnEnemyWakesTurnsAndSpeedsUpInRealTime()
	{
		Cena.Nova();
		Cena.Interface();
		Inimigo13IA inimigo = Cena.Inimigo2<Inimigo13IA>("Inimigo13", 0, 0, Cena.Tiro<Tiro13>("Tiro13", Cena.CamadaTirosInimigos));
		int quadros = 0;
		for (; !inimigo.ativo && quadros < 144 * 5; quadros++) Motor.Quadro(1 / 144f);
		Assert.InRange(quadros / 144f, 1.98f, 2.03f);

		float angulo = Angulo(inimigo.transform);
		Vector3 antes = inimigo.transform.position;
		Motor.Rodar(2, 144);
		Assert.Equal(50, (Angulo(inimigo.transform) - angulo + 540) % 360 - 180, 1);
		Assert.Equal(0.4f, inimigo.velocidade, 0.01f);
		Assert.InRange(Vector2.Distance(antes, inimigo.transform.position), 0.55f, 0.6f);
		Assert.Empty(Motor.Erros);
	}

	[Theory]
	[InlineData(typeof(Tiro09), "BarreiraInimiga", "Barreira", 0)]
	[InlineData(typeof(Tiro10_1), "Inimigo", "Barreira2", 1)]
	[InlineData(typeof(Tiro10_2), "Aeronave", "BarreiraInimiga2", 1)]
	[InlineData(typeof(Tiro12), "Barreira", "Aeronave", 1)]
	[InlineData(typeof(Tiro13), "Planeta", "Barreira2", 1)]
	public void ShotFliesAlongItsBarrelPassesOrStopsByTagAndIsReusedWithAFullLifetime(Type tipo, string para, string passa, int efeitosAoPassar)
	{
		Cena.Nova();
		var prefab = (GameObject)typeof(Cena).GetMethod(nameof(Cena.Tiro)).MakeGenericMethod(tipo).Invoke(null, new object[] { "TiroX", Cena.CamadaTiros, null });
		GameObject tiro = Object.Instantiate(prefab);
		Cena.Alvo(para, 0, 0); // the shooter's own body at the barrel, inside the first 0.02 s
		Cena.Alvo(passa, 0, 1);
		Cena.Alvo(para, 0, 2);
		tiro.transform.rotation = Quaternion.Euler(0, 0, 90);
		tiro.SetActive(true);

		Motor.Rodar(0.2f);
		Assert.True(tiro.activeSelf);
		Assert.True(Perto(tiro.transform.position, new Vector3(0, 1.4f, 0)));
		Assert.Equal(efeitosAoPassar, Cena.Nomeados("part(Clone)").Length);
		Assert.True(Cena.Ate(() => !tiro.activeSelf, 0.3f));
		Assert.Equal(efeitosAoPassar + 1, Cena.Nomeados("part(Clone)").Length);

		tiro.transform.position = new Vector3(20, 0, 0);
		tiro.SetActive(true);
		Motor.Rodar(2.4f);
		Assert.True(tiro.activeSelf);
		Motor.Rodar(0.2f);
		Assert.False(tiro.activeSelf);
	}

	[Fact]
	public void Tiro11SweepsItsBeam40DegreesFadesAndIsReusedWithTheSameSweepStillHitting()
	{
		Cena.Nova();
		Nave01IA nave = Cena.NaveParada2(1.2f, 0);
		Tiro11 feixe = Object.Instantiate(Motor.Prefab(Cena.Feixe2().gameObject)).GetComponent<Tiro11>();
		feixe.gameObject.SetActive(true);
		Motor.Quadro();
		Assert.InRange(Angulo(feixe.transform), -19, -18);

		Motor.Rodar(1);
		Assert.InRange(Angulo(feixe.transform), 18, 20.5f);
		Assert.Equal(-20, nave.vida);
		Motor.Quadro();
		Assert.False(feixe.colisor.enabled);
		Assert.True(Cena.Ate(() => !feixe.gameObject.activeSelf, 1.2f));
		Assert.Equal(1, feixe.feixeSprite.color.a);

		feixe.transform.rotation = Quaternion.identity;
		feixe.gameObject.SetActive(true);
		Motor.Quadro();
		Assert.InRange(Angulo(feixe.transform), -19, -18);
		Motor.Rodar(0.2f);
		Assert.Equal(-40, nave.vida);
	}

	[Fact]
	public void TiroEmArea1Nave10FliesSlowlyAndLeavesItsDamageOnTheFirstEnemyOrExpiresIn1s()
	{
		Cena.Nova();
		GameObject prefab = Cena.Tiro<TiroEmArea1Nave10>("TiroEmArea");
		GameObject tiro = Object.Instantiate(prefab), perdido = Object.Instantiate(prefab, new Vector3(20, 0, 0), Quaternion.identity);
		Cena.Alvo("Aeronave", 0, 0); // its ship, at the barrel
		Cena.Alvo("Inimigo", 1, 0);
		tiro.SetActive(true);
		perdido.SetActive(true);

		Motor.Rodar(0.2f);
		Assert.True(Perto(tiro.transform.position, new Vector3(0.4f, 0, 0)));
		Assert.True(Cena.Ate(() => tiro == null, 0.3f));
		Assert.Single(Cena.Nomeados("dano(Clone)"));
		Assert.Single(Cena.Nomeados("part(Clone)"));
		Assert.True(perdido != null);
		Motor.Rodar(0.7f);
		Assert.True(perdido == null);
		Assert.Single(Cena.Nomeados("dano(Clone)"));
	}
}
