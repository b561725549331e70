/*
 * Holds the shop data for thirteen ships: each ship has two button textures, a prefab, a name and
 * description pair, and a price, all editable in the inspector. Ships 2 through 13 also have a
 * third texture and an unlocked flag. Start sets each of those flags when a matching PlayerPrefs
 * key exists, so an unlock saved under that key carries over between sessions. Ship 1 has neither
 * a flag nor a third texture.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class InfoObjetos : MonoBehaviour
{
	public Texture botaoNave1On;
	public Texture botaoNave1Off;

	public GameObject prefabNave1;

	/// <summary>
	/// Element 0 is the display name and element 1 is the description. Unity serialization replaces
	/// this initializer with any value saved on the component, so the inspector value wins over the
	/// text here.
	/// </summary>
	public string[] infoNave1 = new String[2]{"Escolta", "Causa dano simples mas dura pouco."};
	/// <summary>
	/// Default prices are 20 for ship 1, 40 for ships 2 to 9 and 100 for the elite ships 10 to 13.
	/// </summary>
	public int precoNave1 = 20;

	/// <summary>
	/// Starts false unless it is ticked in the inspector. Start only ever sets it to true and never
	/// clears it, so a value ticked in the inspector stays true even when no saved key exists.
	/// </summary>
	public bool nave2liberada;
	public Texture botaoNave2Bloq;
	public Texture botaoNave2On;
	public Texture botaoNave2Off;

	public GameObject prefabNave2;

	public string[] infoNave2 = new String[2]{"Neutralizadora", "Dirige-se ao alvo e causa uma explosao em area."};
	public int precoNave2 = 40;

	public bool nave3liberada;
	public Texture botaoNave3Bloq;
	public Texture botaoNave3On;
	public Texture botaoNave3Off;

	public GameObject prefabNave3;

	public string[] infoNave3 = new String[2]{"Abrasadora", "Causa dano em inimigos proximos a area de impacto."};
	public int precoNave3 = 40;

	public bool nave4liberada;
	public Texture botaoNave4Bloq;
	public Texture botaoNave4On;
	public Texture botaoNave4Off;

	public GameObject prefabNave4;

	public string[] infoNave4 = new String[2]{"Protetora", "Cria uma barreira que protege contra projeteis."};
	public int precoNave4 = 40;

	public bool nave5liberada;
	public Texture botaoNave5Bloq;
	public Texture botaoNave5On;
	public Texture botaoNave5Off;

	public GameObject prefabNave5;

	public string[] infoNave5 = new String[2]{"Atiradora", "Causa dano concecutivamente."};
	public int precoNave5 = 40;

	public bool nave6liberada;
	public Texture botaoNave6Bloq;
	public Texture botaoNave6On;
	public Texture botaoNave6Off;

	public GameObject prefabNave6;

	public string[] infoNave6 = new String[2]{"Perfuradora", "Lança um projetil perfurante que atravessa inimigos."};
	public int precoNave6 = 40;

	public bool nave7liberada;
	public Texture botaoNave7Bloq;
	public Texture botaoNave7On;
	public Texture botaoNave7Off;

	public GameObject prefabNave7;

	public string[] infoNave7 = new String[2]{"Hipnotizadora", "Confunde inimigos para se atacarem."};
	public int precoNave7 = 40;

	public bool nave8liberada;
	public Texture botaoNave8Bloq;
	public Texture botaoNave8On;
	public Texture botaoNave8Off;

	public GameObject prefabNave8;

	public string[] infoNave8 = new String[2]{"Refletora", "Reflete os projeteis devolvendo-os a sua origem."};
	public int precoNave8 = 40;

	public bool nave9liberada;
	public Texture botaoNave9Bloq;
	public Texture botaoNave9On;
	public Texture botaoNave9Off;

	public GameObject prefabNave9;

	public string[] infoNave9 = new String[2]{"Espia", "Invoca uma tropa 'Caçadora'."};
	public int precoNave9 = 40;

	public bool nave10liberada;
	public Texture botaoNave10Bloq;
	public Texture botaoNave10On;
	public Texture botaoNave10Off;

	public GameObject prefabNave10;

	public string[] infoNave10 = new String[2]{"[Elite] Incineradora", "Causa dano e emite ondas de calor."};
	public int precoNave10 = 100;

	public bool nave11liberada;
	public Texture botaoNave11Bloq;
	public Texture botaoNave11On;
	public Texture botaoNave11Off;

	public GameObject prefabNave11;

	public string[] infoNave11 = new String[2]{"[Elite] Salvadora", "Causa dano e emite ondas protetoras."};
	public int precoNave11 = 100;

	public bool nave12liberada;
	public Texture botaoNave12Bloq;
	public Texture botaoNave12On;
	public Texture botaoNave12Off;

	public GameObject prefabNave12;

	public string[] infoNave12 = new String[2]{"[Elite] Guerreira", "Invoca uma tropa 'Neutralizadora'."};
	public int precoNave12 = 100;

	public bool nave13liberada;
	public Texture botaoNave13Bloq;
	public Texture botaoNave13On;
	public Texture botaoNave13Off;

	public GameObject prefabNave13;

	public string[] infoNave13 = new String[2]{"[Elite] Obliteradora", "Causa toneladas de dano em rajada."};
	public int precoNave13 = 100;

	public virtual void Start()
	{
		// Only the presence of the key is tested, not its stored value. A key saved as 0 or as an
		// empty string still unlocks the ship. Each key is "Nave" followed by the ship number,
		// from Nave2 to Nave13.
		if (PlayerPrefs.HasKey("Nave2")) nave2liberada = true;
		if (PlayerPrefs.HasKey("Nave3")) nave3liberada = true;
		if (PlayerPrefs.HasKey("Nave4")) nave4liberada = true;
		if (PlayerPrefs.HasKey("Nave5")) nave5liberada = true;
		if (PlayerPrefs.HasKey("Nave6")) nave6liberada = true;
		if (PlayerPrefs.HasKey("Nave7")) nave7liberada = true;
		if (PlayerPrefs.HasKey("Nave8")) nave8liberada = true;
		if (PlayerPrefs.HasKey("Nave9")) nave9liberada = true;
		if (PlayerPrefs.HasKey("Nave10")) nave10liberada = true;
		if (PlayerPrefs.HasKey("Nave11")) nave11liberada = true;
		if (PlayerPrefs.HasKey("Nave12")) nave12liberada = true;
		if (PlayerPrefs.HasKey("Nave13")) nave13liberada = true;
	}

	/// <summary>
	/// Empty per-frame hook. Like Start, it is virtual, so a subclass can override it.
	/// </summary>
	public virtual void Update()
	{
	}
}
