// Builders for the menu screens, the tutorials and the small effects, as their scenes hold them.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public static partial class Cena
{
	/// <summary>A screen's scene: fresh engine at that level, "CameraPrincipal" (Camera, AudioSource, Fades)
	/// with the screen's script; when the script reads its styles from an InterfaceScript, the camera
	/// holds the in-level one (with its TouchScript), as Cena.Interface builds it.</summary>
	public static T TelaCena<T>(string fase) where T : MonoBehaviour
	{
		Nova(fase);
		FieldInfo campoInterface = typeof(T).GetField("interfaceScript");
		GameObject camera = campoInterface != null ? Interface().gameObject : CameraPrincipal();
		T s = Script<T>(camera);
		campoInterface?.SetValue(s, camera.GetComponent<InterfaceScript>());
		typeof(T).GetField("fades")?.SetValue(s, camera.GetComponent<Fades>());
		return s;
	}

	/// <summary>Level 1's script on the camera, as the level holds it (the player's values, the planet,
	/// the wave-1 enemy prefab; a Tutorial2 on the camera points to it); the player then presses "Iniciar!" on the strategy screen, so its clock runs.</summary>
	public static Fase1 TelaFase1(InterfaceScript tela)
	{
		tela.valoresJogador = tela.gameObject.AddComponent<ValoresJogador>();
		Fase1 fase = Script<Fase1>(tela.gameObject);
		fase.interfaceScript = tela;
		fase.fades = tela.GetComponent<Fades>();
		fase.planeta1Script = Planeta(0, -4);
		fase.inimigo1 = Prefab("inimigo1", "Inimigo");
		Tutorial2 tutorial = tela.GetComponent<Tutorial2>();
		if (tutorial != null) tutorial.fase1Script = fase;
		Motor.Quadro();
		Clicar("Iniciar!");
		return fase;
	}
}
