using System.Linq;
using UnityEngine;
using Xunit;

public class EstrategiaTests
{
	/// <summary>The in-level bar shown (as Fase1 does once the level has begun), slot 1 holding that ship.</summary>
	static InterfaceScript Barra(GameObject nave = null, int preco = 20)
	{
		InterfaceScript i = Cena.Estrategia(false);
		i.touchScript.prefab1 = nave ?? i.infoObjetos.prefabNave1;
		i.preco1 = preco;
		i.interfaceBasica = true;
		Motor.Quadro();
		return i;
	}

	static int Clones(string nome, string tag = "Aeronave") => GameObject.FindGameObjectsWithTag(tag).Count(g => g.name == nome);

	[Fact]
	public void SlotTakesTheChosenShipsPrefabPriceInfoAndArt()
	{
		Cena.Nova("Fase 1");
		InterfaceScript i = Cena.Estrategia();
		Cena.EstrategiaEscolher(1, "botaoNave1Off");
		Assert.Same(i.infoObjetos.prefabNave1, i.touchScript.prefab1);
		Assert.Equal(20, i.preco1);
		Assert.Equal("Escolta", i.info1[0]);
		Assert.Equal("botaoNave1On", i.botao1On.name);
		Assert.Equal("botaoNave1Off", Cena.EstrategiaFileira(1).texto);
		Assert.False(i.mostrarNaves || i.bloquearInterface);
		Assert.Empty(Motor.Erros);
	}
}
