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

	static GameObject Faiscas(GameObject tiro)
	{
		(tiro.GetComponent<Tiro01>()?.part ?? tiro.GetComponent<Tiro02>().part).tag = "Faisca";
		return tiro;
	}

	[Fact]
	public void ShotsFlyStraightAt10PerSecondStopOnAHitAndComeBackFromThePoolWithAFullLifetime()
	{
		Cena.Nova();
		Cena.NavesAlvo(2, 0, 0.3f);
		foreach (GameObject prefab in new[] { Cena.Tiro<Tiro01>("Tiro1"), Cena.Tiro<Tiro02>("Tiro2") })
		{
			Faiscas(prefab);
			GameObject tiro = Disparar(prefab, 0, 0, 0);
			Motor.Rodar(0.3f);
			Assert.False(tiro.activeSelf);
			Assert.InRange(tiro.transform.position.x, 1.6f, 1.8f);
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
		Assert.Equal(2, Cena.NavesContar("Faisca"));
		Assert.Empty(Motor.Erros);
	}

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
		GameObject tiro = Disparar(Cena.Tiro<Tiro01>("Tiro8", Cena.CamadaTirosInimigos), 3, 0, 0);
		foreach (MonoBehaviour b in new MonoBehaviour[] { barreira, temporaria }) Cena.NavesGolpe("Tiro8", b);
		Motor.Rodar(0.3f);
		Assert.Equal((145f, 95f, 95f), (barreira.vida, espelho.vida, temporaria.vida));
		Assert.Equal(new Color(2 - 290 / 150f, 1, 145 / 150f, 290 / 150f), barreira.render.color);
		Assert.Equal(new Color(2 - 190 / 100f, 1, 0, 190 / 100f), espelho.render.color);
		Assert.Equal(180, tiro.transform.eulerAngles.z, 1);
		Assert.True(tiro.transform.position.x < 4);

		for (int i = 0; i < 8; i++) foreach (MonoBehaviour b in new MonoBehaviour[] { barreira, espelho, temporaria }) Cena.NavesGolpe("DanoExplosaoInimigo", b);
		Motor.Quadro();
		Motor.Quadro();
		Assert.True(barreira == null);
		Assert.True(espelho.destruida && !espelho.gameObject.activeSelf);
		Assert.False(temporaria.gameObject.activeSelf);
		temporaria.gameObject.SetActive(true);
		Assert.Equal(100, temporaria.vida);
		Assert.Empty(Motor.Erros);
	}
}
