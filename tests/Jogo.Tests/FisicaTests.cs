/*
 * Two physics checks on a fresh scene. In the first, a ship and an enemy face each other 3 units
 * apart: the ship must notice the enemy and its shots must destroy it for a 10-coin reward. In the
 * second, enemy shots tagged Tiro4 and Tiro8 must reach a planet and take 2 and 5 of its life.
 */
using UnityEngine;
using Xunit;

public class FisicaTests
{
	[Fact]
	public void ShipSeesTheEnemyFiresAndItsShotsBringItDown()
	{
		Cena.Nova();
		Cena.Camadas();
		InterfaceScript tela = Cena.Interface();
		Nave01IA nave = Cena.Combatente<Nave01IA>("Aeronave", -1.5f, 0, Cena.Tiro<Tiro01>("Tiro1"));
		Inimigo01IA inimigo = Cena.Combatente<Inimigo01IA>("Inimigo", 1.5f, 0, Cena.Tiro<Tiro01>("Tiro1", Cena.CamadaTirosInimigos));
		// The 180° turn points the enemy back toward the ship at x -1.5, and the 0.6 radius gives
		// the ship's shots a wider body to hit.
		inimigo.transform.Rotate(0, 0, 180);
		inimigo.GetComponent<CircleCollider2D>().radius = 0.6f;

		for (int i = 0; i < 120 && !nave.ativo; i++) Motor.Quadro();
		Assert.True(nave.ativo);
		Assert.Equal("Inimigo", nave.alvo?.tag);

		for (int i = 0; i < 90 && inimigo != null; i++) Motor.Quadro();
		Assert.True(inimigo == null);
		Assert.Equal(200 + 10, tela.dinheiroAtual);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void EnemyShotReachingThePlanetLowersItsLifeByTheShotsTag()
	{
		Cena.Nova();
		Planeta1 planeta = Cena.Planeta();
		Motor.Quadro();
		Assert.Equal(100, planeta.vida);
		foreach (var (tag, x) in new[] { ("Tiro4", 3f), ("Tiro8", 6f) })
		{
			GameObject tiro = Object.Instantiate(Cena.Tiro<Tiro01>(tag), new Vector3(x, 0, 0), Quaternion.Euler(0, 0, 180));
			tiro.SetActive(true);
		}
		Motor.Rodar(1);
		// Tiro4 takes 2 and Tiro8 takes 5, so the planet drops from 100 to 93 within the one
		// second.
		Assert.Equal(100 - 2 - 5, planeta.vida);
	}
}
