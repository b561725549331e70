/*
 * Resets three item slots to an empty state when the object starts, sets a starting balance of 200
 * and sizes three text styles to the screen. Each slot uses a group of fields that share its
 * number: an On and Off texture pair with the shown texture taken from Off, an OK flag, a prefab
 * on the touch script, a two-entry info array and a price.
 */
using UnityEngine;
[System.Serializable]
public partial class InterfaceScript : MonoBehaviour {

	public bool testando;

	public GUIStyle estiloUI;
	public GUIStyle estiloMSG;
	public GUIStyle estiloMSG2;
	public Texture moeda;
	public Texture tripu;

	public Texture iconFundo;

	public int precoTripu;

	public int dinheiroAtual;
	public int pontosTripu;

	public Texture botaoBloqueado;

	public Texture botao1;
	public Texture botao2;
	public Texture botao3;

	public bool botao1OK;
	public bool botao2OK;
	public bool botao3OK;

	public Texture botao1On;
	public Texture botao1Off;

	public Texture botao2On;
	public Texture botao2Off;

	public Texture botao3On;
	public Texture botao3Off;

	public Texture botaoVazio;
	public Texture botaoVazioOn;

	public Texture botaoP1;
	public Texture botaoP2;
	public Texture botaoP3;

	public Texture botaoP1Off;
	public Texture botaoP1On;
	public Texture botaoP1Bloq;

	public Texture botaoP2Off;
	public Texture botaoP2On;
	public Texture botaoP2Bloq;

	public Texture botaoP3Off;
	public Texture botaoP3On;
	public Texture botaoP3Bloq;

	public int botaoPID1;
	public int botaoPID2;
	public int botaoPID3;

	public int estrBot1;
	public int estrBot2;
	public int estrBot3;
	public int estrBot4;
	public int estrBot5;
	public int estrBot6;
	public int estrBot7;
	public int estrBot8;
	public int estrBot9;
	public int estrBot10;
	public int estrBot11;
	public int estrBot12;
	public int estrBot13;
	public int estrBot14;
	public int estrBot15;

	public int estrInfo1;
	public int estrInfo2;
	public int estrInfo3;
	public int estrInfo4;
	public int estrInfo5;
	public int estrInfo6;
	public int estrInfo7;
	public int estrInfo8;
	public int estrInfo9;
	public int estrInfo10;
	public int estrInfo11;
	public int estrInfo12;
	public int estrInfo13;
	public int estrInfo14;
	public int estrInfo15;

	public bool confirmarDesbloq;
	public AudioSource som;

	public TouchScript touchScript;

	public bool bloquearInterface;

	public int botID1;
	public int botID2;
	public int botID3;
	public InfoObjetos infoObjetos;
	public string[] info1;
	public string[] info2;
	public string[] info3;
	public int preco1;
	public int preco2;
	public int preco3;

	public bool mostrarNaves;
	public ValoresJogador valoresJogador;

	public bool interfaceBasica;
	public bool selecaoEstrategia;
	public bool interfacePronta;

	// Use this for initialization
	public virtual void  Start (){

		// Each of the three slots gets the same reset. Both textures point at the empty-slot art,
		// the touch-script prefab is cleared, and info and price show nothing. touchScript must be
		// assigned, or these lines throw before the rest of Start runs.
		botao1OK = true;
		botao1On = botaoVazioOn;
		botao1Off = botaoVazio;
		touchScript.prefab1 = null;
		botao1 = botao1Off;
		info1 = new string[]{"Vazio","Vazio"};
		preco1 = 0;
		botao2OK = true;
		botao2On = botaoVazioOn;
		botao2Off = botaoVazio;
		touchScript.prefab2 = null;
		botao2 = botao2Off;
		info2 = new string[]{"Vazio","Vazio"};
		preco2 = 0;
		botao3OK = true;
		botao3On = botaoVazioOn;
		botao3Off = botaoVazio;
		touchScript.prefab3 = null;
		botao3 = botao3Off;
		info3 = new string[]{"Vazio","Vazio"};
		preco3 = 0;
		// The starting balance is fixed here, so any value set in the inspector is overwritten.
		dinheiroAtual = 200;

		botaoP1 = botaoP1Off;
		botaoP2 = botaoP2Off;
		botaoP3 = botaoP3Off;

		// When testando is set, the styles keep the font sizes they already had.
		if (!testando){

			// Taller screens divide DPI by a smaller number, so text grows with the height tier,
			// and the int cast truncates. For example, a 1080-pixel screen at 320 dpi takes the
			// middle tier: 320/12 = 26.67, giving size 26. A height of exactly 1200 falls in the
			// top tier, and exactly 800 in the bottom.
			if(Screen.height >= 1200){
				estiloMSG.fontSize = (int)(Screen.dpi/10);
				estiloMSG2.fontSize = (int)(Screen.dpi/10);
				estiloUI.fontSize = (int)(Screen.dpi/10);
			}else
			if(Screen.height < 1200 && Screen.height > 800){
				estiloMSG.fontSize = (int)(Screen.dpi/12);
				estiloMSG2.fontSize = (int)(Screen.dpi/12);
				estiloUI.fontSize = (int)(Screen.dpi/12);
			}
			else
			if(Screen.height <= 800){
				estiloMSG.fontSize = (int)(Screen.dpi/14);
				estiloMSG2.fontSize = (int)(Screen.dpi/14);
				estiloUI.fontSize = (int)(Screen.dpi/14);
			}

		}

	}
	/// <summary>
	/// Runs every frame but does no work.
	/// </summary>
	public virtual void  Update (){

	}
}
