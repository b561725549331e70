using UnityEngine;
using Xunit;

public class NavesTests
{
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
		Assert.False(sozinha.ativo);
		Assert.NotEqual(0, sozinha.transform.eulerAngles.z, 1);
		Motor.Rodar(0.2f);
		Assert.True(sozinha.ativo);

		Cena.NavesAlvo(3, 3);
		Nave03IA nave = Cena.Nave<Nave03IA>(3, 0, 90 + Giro, Cena.NavesTiro(impacto: "Acerto"));
		Motor.Quadro();
		Assert.True(nave.ativo);
		Motor.Rodar(2.5f);
		Assert.InRange(Cena.NavesContar("Acerto"), 1, 2);

		GameObject barra = nave.barraVida;
		foreach (string tag in new[] { "Tiro1", "Tiro4", "Tiro8", "TiroEmArea" }) Cena.NavesGolpe(tag, nave);
		Motor.Quadro();
		Assert.Equal(50 - 1 - 2 - 5 - 3, nave.vida);
		Cena.NavesGolpe("DanoExplosaoInimigo", nave);
		Cena.NavesGolpe("DanoExplosaoInimigo", nave);
		Motor.Quadro();
		Assert.True(nave == null && barra == null);
		Assert.NotNull(GameObject.Find("part(Clone)"));

		Assert.True(Cena.NavesContar("Impacto") > 0);
		Cena.NavesGolpe("Tiro3", sozinha);
		Motor.Rodar(0.5f); // a shot already in flight still lands
		int tiros = Cena.NavesContar("Impacto");
		Motor.Rodar(2.4f);
		Assert.Equal(tiros, Cena.NavesContar("Impacto"));
		Motor.Rodar(1.5f);
		Assert.True(Cena.NavesContar("Impacto") > tiros);
		Cena.NavesGolpe("BuracoNegro", sozinha);
		Motor.Rodar(0.5f);
		Assert.InRange(sozinha.transform.localScale.x, 0.4f, 0.6f);
		Motor.Rodar(0.6f);
		Assert.True(sozinha == null);
		Assert.Empty(Motor.Erros);
	}
}
