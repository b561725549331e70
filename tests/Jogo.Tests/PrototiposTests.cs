using UnityEngine;
using Xunit;

/// <summary>The prototype craft in CodigosSuper.cs (Inimigo01Exp, Inimigo02Exp, Nave01Exp, Nave02Exp):
/// each spins until its ray sees its target, then fires a new shot from every barrel.</summary>
public class PrototiposTests
{
	static void SpinsSeesAndFires<T>(string tag, string alvo, int canos) where T : MonoBehaviour
	{
		Cena.Nova();
		Cena.Interface();
		T s = Cena.Combatente<T>(tag, 0, 0, Cena.Prefab("tiro", "Tiro1"));
		Cena.Corpo(Cena.Objeto(alvo, alvo, 3, 0), 0.6f);
		Assert.True(Cena.Ate(() => (bool)typeof(T).GetField("ativo").GetValue(s), 1.9f), typeof(T).Name + " never saw its target");
		Assert.True(Cena.Ate(() => Cena.Nomeados("tiro(Clone)", "Tiro1").Length > 0, 2), typeof(T).Name + " never fired");
		Assert.Equal(canos, Cena.Nomeados("tiro(Clone)", "Tiro1").Length);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void PrototypeCraftSpinUntilTheySeeTheirTargetThenFireFromEveryBarrel()
	{
		SpinsSeesAndFires<Inimigo01Exp>("Inimigo", "Aeronave", 1);
		SpinsSeesAndFires<Inimigo02Exp>("Inimigo", "Aeronave", 3);
		SpinsSeesAndFires<Nave01Exp>("Aeronave", "Inimigo", 1);
		SpinsSeesAndFires<Nave02Exp>("Aeronave", "Inimigo", 2);
	}
}
