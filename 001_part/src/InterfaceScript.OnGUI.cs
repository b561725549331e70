/*
 * Draws, with Unity's immediate-mode GUI, two screens that share one set of selection fields. One
 * is an in-game bar of three ship slots and three powers. The other is a strategy screen where the
 * player fills those slots from a grid of ships, unlocks ships and buys powers. In every pass each
 * button's click is handled before its texture is drawn at the same Rect, so a click changes what
 * is drawn later in that same pass. Each selection lives in int flags set to 1 for the chosen
 * entry and 0 for the rest. Purchases and unlocks write to PlayerPrefs and save at once.
 */
using UnityEngine;

public partial class InterfaceScript : MonoBehaviour {

	/// <summary>
	/// Unity calls OnGUI once per GUI event, so this body runs several times per frame: once for
	/// layout, once for repaint and once for each mouse or touch event. Every control is rebuilt
	/// each time, and only fields carry state between passes. The two top-level blocks are
	/// independent. If interfaceBasica and selecaoEstrategia were both true, the game bar and the
	/// strategy screen would both be drawn in one pass, in that order, and both would share the
	/// same slot and power flags.
	/// </summary>
	public virtual void OnGUI(){
		// Verifica se é necessario exibir a interface.
		if(interfaceBasica == true){
			// Define o nivel de profundidade da interface.
			GUI.depth = 2;
			// Mostra e faz o sistema de navegação dos botões 1, 2 e 3 na interface de jogo.
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/2.2f, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), "", estiloUI) && botao1OK == true && Time.timeScale == 1 && botID1 == 0){
				// Toca o som do botão.
				som.Play();
				// Troca a textura para a selecionada.
				botao1 = botao1On;
				// Muda o estado para de pressionado.
				botID1 = 1;
				// Troca as texturas dos fora de uso.
				botao2 = botao2Off;
				botao3 = botao3Off;
				// Forçando que os demais estejam desativados.
				botID2 = 0;
				botID3 = 0;
				// Troca as texturas dos fora de uso.
				botaoP1 = botaoP1Off;
				botaoP2 = botaoP2Off;
				botaoP3 = botaoP3Off;
				// Forçando que os demais estejam desativados.
				botaoPID1 = 0;
				botaoPID2 = 0;
				botaoPID3 = 0;
				// Bloqueia a tela para qualquer outro input.
				bloquearInterface = true;
			}
			// Mesma coisa que o explicado acima.
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/3.2f, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), "", estiloUI) && botao2OK == true && Time.timeScale == 1 && botID2 == 0){
				// Every slot and power condition calls GUI.Button first, so the invisible button
				// (empty text, estiloUI) is laid out and can take the click in every pass; the
				// flags after it only decide whether that click does anything. A click counts when
				// the slot's OK flag is true, Time.timeScale is exactly 1 (any pause or slow
				// motion ignores it) and this slot's flag is still 0. Tapping an already pressed
				// slot therefore plays no sound and changes nothing.
				som.Play();
				// botao2 is the texture actually drawn for slot 2. botao2On and botao2Off are the
				// two looks of the ship currently placed in that slot, and the strategy screen
				// replaces them when another ship is chosen. Swapping this reference is the only
				// visual change; the drawing itself happens further down, after every button has
				// been handled.
				botao2 = botao2On;
				botID2 = 1;
				// Slots 1 and 3 go back to their Off look and flag 0, so at most one slot flag is
				// ever 1. The strategy screen relies on this: a chosen ship is written into
				// whichever slot has its flag at 1.
				botao1 = botao1Off;
				botao3 = botao3Off;
				botID1 = 0;
				botID3 = 0;
				// Pressing a slot also releases all three powers, textures and flags alike, so
				// only one of the six game-bar buttons shows as pressed at a time.
				botaoP1 = botaoP1Off;
				botaoP2 = botaoP2Off;
				botaoP3 = botaoP3Off;
				botaoPID1 = 0;
				botaoPID2 = 0;
				botaoPID3 = 0;
				// bloquearInterface is raised by every slot and power press. In this method it
				// only goes back to false when a ship is picked with the Escolher button on the
				// strategy screen.
				bloquearInterface = true;
			}
			// Mesma coisa que o explicado acima.
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/5.8f, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), "", estiloUI) && botao3OK == true && Time.timeScale == 1 && botID3 == 0){
				// Same rules for slot 3. At 1920 wide its rect starts at 960 − 1920/5.8 ≈ 629.0.
				// Slot 2 ends at 360 + 192 = 552, so there is a gap of about 77 px between them;
				// the gap between slots 1 and 2 is about 80.7 px.
				som.Play();
				botao3 = botao3On;
				botID3 = 1;
				botao2 = botao2Off;
				botao1 = botao1Off;
				botID2 = 0;
				botID1 = 0;
				botaoP1 = botaoP1Off;
				botaoP2 = botaoP2Off;
				botaoP3 = botaoP3Off;
				botaoPID1 = 0;
				botaoPID2 = 0;
				botaoPID3 = 0;
				bloquearInterface = true;
			}
			// Mostra e faz o sistema de navegação dos botões de poderes na interface de jogo.
			if(PlayerPrefs.HasKey("Fase2Comp")){
				// Caso o player tenha jogado na fase 2, os poderes já são liberados.
				// Código da navegação dos botões.
				if(GUI.Button(new Rect(Screen.width/2+Screen.width/5.8f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), "", estiloUI) && botao3OK == true && Time.timeScale == 1 && botaoPID1 == 0){
					// The three power buttons exist only when PlayerPrefs has the key "Fase2Comp".
					// HasKey checks only that the key is present, so the stored value does not
					// matter. This first power's click is gated on botao3OK, the second on
					// botao2OK and the third on botao1OK, in addition to the Time.timeScale and
					// pressed-flag checks.
					som.Play();
					botaoP1 = botaoP1On;
					botaoPID1 = 1;
					botaoP2 = botaoP2Off;
					botaoP3 = botaoP3Off;
					botaoPID2 = 0;
					botaoPID3 = 0;
					// Pressing a power in the game bar also releases all three slots. On the
					// strategy screen, by contrast, a power press leaves the slot flags alone.
					botao1 = botao1Off;
					botao2 = botao2Off;
					botao3 = botao3Off;
					botID1 = 0;
					botID2 = 0;
					botID3 = 0;
					bloquearInterface = true;
				}
				// Mesmo código do explicado acima.
				if(GUI.Button(new Rect(Screen.width/2+Screen.width/3.2f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), "", estiloUI) && botao2OK == true && Time.timeScale == 1 && botaoPID2 == 0){
					// The second power's rect is centre + width/3.2 − width/10. At 1920 wide that
					// is 960 + 600 − 192 = 1368, which mirrors slot 2: slot 2 ends at 552, and 552
					// = 1920 − 1368.
					som.Play();
					botaoP2 = botaoP2On;
					botaoPID2 = 1;
					botaoP1 = botaoP1Off;
					botaoP3 = botaoP3Off;
					botaoPID1 = 0;
					botaoPID3 = 0;
					botao1 = botao1Off;
					botao2 = botao2Off;
					botao3 = botao3Off;
					botID1 = 0;
					botID2 = 0;
					botID3 = 0;
					bloquearInterface = true;
				}
				// Mesmo código do explicado acima.
				if(GUI.Button(new Rect(Screen.width/2+Screen.width/2.2f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), "", estiloUI) && botao1OK == true && Time.timeScale == 1 && botaoPID3 == 0){
					// The third power mirrors slot 1. At 1920 wide it starts at ≈1640.7 and ends
					// at ≈1832.7, leaving the same ≈87.3 px margin on the right that slot 1 leaves
					// on the left.
					som.Play();
					botaoP3 = botaoP3On;
					botaoPID3 = 1;
					botaoP2 = botaoP2Off;
					botaoP1 = botaoP1Off;
					botaoPID2 = 0;
					botaoPID1 = 0;
					botao1 = botao1Off;
					botao2 = botao2Off;
					botao3 = botao3Off;
					botID1 = 0;
					botID2 = 0;
					botID3 = 0;
					bloquearInterface = true;
				}
			}// Fim da checagem da fase.
			// Mostrar os botões de tropas/naves na interface.
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2.2f, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botao1);
			// Textures are drawn only after all click handling, so a slot pressed in this pass
			// already shows its On texture when drawn. These texture rects must stay equal to the
			// button rects above, or the visible image and the clickable area drift apart.
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/3.2f, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botao2);
			// Worked example at 1920x1080: the slots start at x ≈ 87.3, 360 and ≈629.0, all at y =
			// 540 + 1080/2.5 = 972. Each is 192 wide and 77 high (1080/14 in integer division), so
			// the row ends at y = 1049, 31 px above the bottom edge of the screen.
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5.8f, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botao3);
			// Mostrar os botões de poderes na interface.
			if(PlayerPrefs.HasKey("Fase2Comp")){
				// Unlocked power textures share the power button rects. A pressed power shows its
				// botaoPnOn texture because the handling above has already swapped the reference
				// in this pass.
				GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/5.8f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botaoP1);
				GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/3.2f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botaoP2);
				GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/2.2f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botaoP3);
				// Each count label is a third of a button wide (1920/10/3 = 64 with integer
				// division) and aligned to the right edge of its button. At 1920x1080 it spans x ≈
				// 1227.0 to ≈1291.0, the right edge of the first power, at y = 972 + 77/1.5 ≈
				// 1023.3 with a height of 30.8, so the number sits in the button's lower-right
				// corner.
				GUI.Label(new Rect(Screen.width/2+Screen.width/5.8f-(Screen.width/10/3), Screen.height/2+Screen.height/2.5f+(Screen.height/14/1.5f), Screen.width/10/3, Screen.height/14/2.5f), ""+touchScript.quantoPoder1, estiloUI);
				// Same layout under the second power: x = 960 + 600 − 64 = 1496, ending at 1560,
				// which is that button's right edge.
				GUI.Label(new Rect(Screen.width/2+Screen.width/3.2f-(Screen.width/10/3), Screen.height/2+Screen.height/2.5f+(Screen.height/14/1.5f), Screen.width/10/3, Screen.height/14/2.5f), ""+touchScript.quantoPoder2, estiloUI);
				GUI.Label(new Rect(Screen.width/2+Screen.width/2.2f-(Screen.width/10/3), Screen.height/2+Screen.height/2.5f+(Screen.height/14/1.5f), Screen.width/10/3, Screen.height/14/2.5f), ""+touchScript.quantoPoder3, estiloUI);
			}else{
				// Without "Fase2Comp" only the locked images are drawn, with no buttons under
				// them, so this part of the bar ignores clicks. The three rects do not overlap, so
				// drawing them in reverse order changes nothing on screen.
				GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/2.2f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botaoP3Bloq);
				GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/3.2f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botaoP2Bloq);
				GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/5.8f-Screen.width/10, Screen.height/2+Screen.height/2.5f, Screen.width/10, Screen.height/14), botaoP1Bloq);
			}// Fim da checagem da fase.
		}// Fim da checagem de interface basica.
		// Verifica se as estratégias estão liberadas.
		if(selecaoEstrategia == true){
			// Bloco bloqueador de interface.
			Color cor = GUI.color;
			// GUI.color is shared state that tints everything drawn after it. Copying it, setting
			// alpha to 1 and writing it back makes the strategy panels fully opaque, whatever
			// alpha earlier GUI code left there, while keeping the red, green and blue tint.
			cor.a = 1;
			GUI.color = cor;
			GUI.depth = 2;
			// Title strip at 1920x1080: x = 960 − 256 = 704, y = 540 − 514.3 ≈ 25.7, about 548.6
			// wide and 54 high. The "Estrategias" label is placed inside it, at x = 768 and y ≈
			// 37.7.
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/7.5f, Screen.height/2-Screen.height/2.1f, Screen.width/3.5f, Screen.height/20), iconFundo);
			// Large backdrop for the ship grid: x ≈ 87.3, y = 540 − 450 = 90, about 1745.5 wide
			// and 432 high. It spans y 90 to 522 and covers the three grid rows at y ≈ 147.3, 270
			// and ≈391.0; the last row ends at ≈468.
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2.2f, Screen.height/2-Screen.height/2.4f, Screen.width/1.1f, Screen.height/2.5f), iconFundo);
			// Bottom-left bar behind the slot buttons: x = 960 − 914.3 ≈ 45.7, y = 540 + 341.8 ≈
			// 881.8, about 824.0 wide and 154 high. The slot buttons at y = 900 sit inside it.
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2+Screen.height/3.16f, Screen.width/2.33f, Screen.height/7), iconFundo);
			// The TP count shown here comes from valoresJogador.pontosTripulacao. The power
			// purchases below read and write the "Tripu" entry in PlayerPrefs instead. The unlock
			// panel compares against valoresJogador.pontosTripulacao but deducts from "Tripu".
			GUI.Label(new Rect(Screen.width/2-Screen.width/2.2f, Screen.height/2+Screen.height/2.35f, Screen.width/7*3, Screen.height/46), "TPs: "+valoresJogador.pontosTripulacao, estiloMSG2);
			GUI.Label(new Rect(Screen.width/2-Screen.width/10, Screen.height/2-Screen.height/2.15f, Screen.width/26, Screen.height/46), "Estrategias", estiloMSG);
			// The power bar shows only while no slot is being filled (mostrarNaves false) and
			// "Fase2Comp" exists. The power buttons and the ship grid are therefore never on
			// screen together.
			if(mostrarNaves == false && PlayerPrefs.HasKey("Fase2Comp")){
				// This right-hand bar mirrors the left one. Its x is 960 + 914.3 − 824.0 ≈ 1050.3,
				// so at 1920 wide it ends about 45.7 px from the right edge.
				GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/2.1f-Screen.width/2.33f, Screen.height/2+Screen.height/3.16f, Screen.width/2.33f, Screen.height/7), iconFundo);
				// Mostrar e faz o sistema de navegação dos botões dos poderes na estratégia.
				// Os botões aqui são idênticos aos da interface de jogo, porém há mais uma opção na hora de apertar: Comprar.
				if(GUI.Button(new Rect(Screen.width/7/3+Screen.width/1.9f, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), "", estiloUI) && botao1OK == true && Time.timeScale == 1 && botaoPID1 == 0){
					// Strategy power buttons share the slots' row, y = 1080 − 180 = 900, with x
					// shifted by 1920/1.9 ≈ 1010.5. Since 1920/7/3 = 91 in integer division, they
					// start at ≈1101.5, ≈1374.5 and ≈1647.5. On this screen the first power is
					// gated on botao1OK.
					som.Play();
					// On this screen a power press clears only the other powers and leaves the
					// slot flags as they are. A power can only be pressed here while mostrarNaves
					// is false, that is, while no slot is being filled.
					botaoP1 = botaoP1On;
					botaoPID1 = 1;
					botaoP2 = botaoP2Off;
					botaoP3 = botaoP3Off;
					botaoPID2 = 0;
					botaoPID3 = 0;
					bloquearInterface = true;
				}
				// Second power at x = 364 + ≈1010.5 ≈ 1374.5, gated on botao2OK.
				if(GUI.Button(new Rect(Screen.width/7/3*4+Screen.width/1.9f, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), "", estiloUI) && botao2OK == true && Time.timeScale == 1 && botaoPID2 == 0){
					som.Play();
					botaoP2 = botaoP2On;
					botaoPID2 = 1;
					botaoP1 = botaoP1Off;
					botaoP3 = botaoP3Off;
					botaoPID1 = 0;
					botaoPID3 = 0;
					bloquearInterface = true;
				}
				// Third power at x = 637 + ≈1010.5 ≈ 1647.5, gated on botao3OK.
				if(GUI.Button(new Rect(Screen.width/7/3*7+Screen.width/1.9f, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), "", estiloUI) && botao3OK == true && Time.timeScale == 1 && botaoPID3 == 0){
					som.Play();
					if(botaoPID3 == 0){
						botaoP3 = botaoP3On;
						botaoPID3 = 1;
						botaoP2 = botaoP2Off;
						botaoP1 = botaoP1Off;
						botaoPID2 = 0;
						botaoPID1 = 0;
						bloquearInterface = true;
					}
				}// Fim do sistema de navegação dos botões dos poderes na estratégia.
				// Mostrar os botões dos poderes na estratégia.
				GUI.DrawTexture(new Rect(Screen.width/7/3+Screen.width/1.9f, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), botaoP1);
				GUI.DrawTexture(new Rect(Screen.width/7/3*4+Screen.width/1.9f, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), botaoP2);
				GUI.DrawTexture(new Rect(Screen.width/7/3*7+Screen.width/1.9f, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), botaoP3);
				// The count labels reuse the game-bar x positions but take the strategy row's y:
				// 900 + 77/1.5 ≈ 951.3. At 1920 wide each label still lands inside the right part
				// of its button. For example, the first spans ≈1227.0 to ≈1291.0, inside the
				// button's ≈1101.5 to ≈1293.5.
				GUI.Label(new Rect(Screen.width/2+Screen.width/5.8f-(Screen.width/10/3), Screen.height-(Screen.height/6)+(Screen.height/14/1.5f), Screen.width/10/3, Screen.height/14/2.5f), ""+touchScript.quantoPoder1, estiloUI);
				GUI.Label(new Rect(Screen.width/2+Screen.width/3.2f-(Screen.width/10/3), Screen.height-(Screen.height/6)+(Screen.height/14/1.5f), Screen.width/10/3, Screen.height/14/2.5f), ""+touchScript.quantoPoder2, estiloUI);
				GUI.Label(new Rect(Screen.width/2+Screen.width/2.2f-(Screen.width/10/3), Screen.height-(Screen.height/6)+(Screen.height/14/1.5f), Screen.width/10/3, Screen.height/14/2.5f), ""+touchScript.quantoPoder3, estiloUI);
				// Mostrar as informações de cada poderes.
				if(botaoPID1 == 1){
					// Notar que do lado do "compra", as informações já estão prontas, então não há necessidade de referenciar.
					GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
					// Power info panel at 1920x1080: the backdrop is at x 960, y 540, ≈914.3 by
					// 216. The name is at x = 960 + 91 = 1051, y = 360 + 189.5 ≈ 549.5; the
					// description is at y = 585; the price line is at y ≈ 717.6.
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), "Explosao", estiloMSG);
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), "Invoca uma explosao para eliminar inimigos.", estiloMSG2);
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço: 3 TPs", estiloMSG);
					// The stored TP total is read again from PlayerPrefs on every GUI pass while
					// this panel is open, so a change written elsewhere shows up at once. GetInt
					// returns 0 when "Tripu" does not exist, which hides the buy button.
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					// The >= 3 test lets a player with exactly 3 TPs buy and end at 0. With fewer,
					// neither the buy backdrop nor the button is drawn, and only the name,
					// description and price text remain.
					if(pontosTripu >= 3){
						// A compra acaba rebebendo quanto de TPs o player tem e comprar, atualizando assim o valor total.
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/5*2), Screen.height/2+Screen.height/4, Screen.width/5, Screen.height/27), iconFundo);
						// Buy button at 1920x1080: x = 1920 − 768 = 1152, y = 810, 384 wide and 40
						// high. It is drawn over the iconFundo rect of the same size.
						if(GUI.Button(new Rect(Screen.width-(Screen.width/5*2), Screen.height/2+Screen.height/4, Screen.width/5, Screen.height/27), "Comprar", estiloUI)){
							som.Play();
							// Worked example: with "Tripu" at 7 and quantoPoder1 at 2, one click
							// stores Tripu 4 and PowerUp1 3. The subtraction works on the value
							// just read from PlayerPrefs, not on the TP figure shown in the bottom
							// bar.
							pontosTripu -= 3;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Resetting botaoPID1 closes this panel and unpresses the power. Each
							// further purchase needs a new press of the power button and another
							// click on Comprar.
							botaoPID1 = 0;
							botaoP1 = botaoP1Off;
							touchScript.quantoPoder1 ++;
							// The new count is written under "PowerUp1". PlayerPrefs.Save writes
							// both changed keys to storage right away instead of waiting for the
							// application to quit.
							PlayerPrefs.SetInt("PowerUp1", touchScript.quantoPoder1);
							PlayerPrefs.Save();
						}
					}
				}// Fim da checagem de qual poder está selecionado/pressionado.
				// Código idêntico ao explicado acima, porém preso em outro poder.
				if(botaoPID2 == 1){
					// The panel for the second power uses the same rects as the first. On this
					// screen each power press clears the other two power flags, so only one of
					// these panels is drawn.
					GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), "Protecao", estiloMSG);
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), "Invoca uma energia para proteger suas tropas.", estiloMSG2);
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço: 3 TPs", estiloMSG);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					if(pontosTripu >= 3){
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/5*2), Screen.height/2+Screen.height/4, Screen.width/5, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width-(Screen.width/5*2), Screen.height/2+Screen.height/4, Screen.width/5, Screen.height/27), "Comprar", estiloUI)){
							som.Play();
							// Same cost of 3 TPs. The new count goes into touchScript.quantoPoder2
							// and is saved under "PowerUp2".
							pontosTripu -= 3;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							botaoPID2 = 0;
							botaoP2 = botaoP2Off;
							touchScript.quantoPoder2 ++;
							PlayerPrefs.SetInt("PowerUp2", touchScript.quantoPoder2);
							PlayerPrefs.Save();
						}
					}
				}
				// Código idêntico ao explicado acima, porém preso em outro poder.
				if(botaoPID3 == 1){
					GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), "Provisao", estiloMSG);
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), "Invoca uma provisao de 100 moedas.", estiloMSG2);
					GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço: 3 TPs", estiloMSG);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					if(pontosTripu >= 3){
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/5*2), Screen.height/2+Screen.height/4, Screen.width/5, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width-(Screen.width/5*2), Screen.height/2+Screen.height/4, Screen.width/5, Screen.height/27), "Comprar", estiloUI)){
							som.Play();
							// Third power, same cost. Its count goes into touchScript.quantoPoder3
							// and is saved under "PowerUp3".
							pontosTripu -= 3;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							botaoPID3 = 0;
							botaoP3 = botaoP3Off;
							touchScript.quantoPoder3 ++;
							PlayerPrefs.SetInt("PowerUp3", touchScript.quantoPoder3);
							PlayerPrefs.Save();
						}
					}
				}// Fim da checagem de qual poder está selecionado/pressionado.
			}// Fim da checagem de mostrar ou não as tropas.
			// Mostrar e faz o sistema de navegação dos botões na estratégia.
			if(GUI.Button(new Rect(Screen.width/7/3, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), "", estiloUI) && botao1OK == true && Time.timeScale == 1 && botID1 == 0){
				// Strategy slot buttons run left to right at x = 91, 364 and 637 (1920/7/3 = 91 in
				// integer division, times 1, 4 and 7), at y = 900, each 192 by 77. Their
				// conditions match the game bar: the OK flag, Time.timeScale of 1, and the slot
				// not already pressed.
				som.Play();
				botao1 = botao1On;
				botID1 = 1;
				botao2 = botao2Off;
				botao3 = botao3Off;
				botID2 = 0;
				botID3 = 0;
				// The powers are released too, so the power info panel and the powers' Pronto
				// button cannot show while a slot is being filled.
				botaoP1 = botaoP1Off;
				botaoP2 = botaoP2Off;
				botaoP3 = botaoP3Off;
				botaoPID1 = 0;
				botaoPID2 = 0;
				botaoPID3 = 0;
				bloquearInterface = true;
				// Setting mostrarNaves opens the ship grid in this same pass, because the grid
				// block comes later in the method. The power bar, which tests mostrarNaves
				// earlier, disappears from the next pass.
				mostrarNaves = true;
			}
			// Slot 2 at x = 364. Pressing any slot redirects the grid to fill that slot and drops
			// the previous slot's pressed state.
			if(GUI.Button(new Rect(Screen.width/7/3*4, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), "", estiloUI) && botao2OK == true && Time.timeScale == 1 && botID2 == 0){
				som.Play();
				botao2 = botao2On;
				botID2 = 1;
				botao1 = botao1Off;
				botao3 = botao3Off;
				botID1 = 0;
				botID3 = 0;
				botaoP1 = botaoP1Off;
				botaoP2 = botaoP2Off;
				botaoP3 = botaoP3Off;
				botaoPID1 = 0;
				botaoPID2 = 0;
				botaoPID3 = 0;
				bloquearInterface = true;
				mostrarNaves = true;
			}
			// Slot 3 at x = 637, the last button of the bottom-left bar.
			if(GUI.Button(new Rect(Screen.width/7/3*7, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), "", estiloUI) && botao3OK == true && Time.timeScale == 1 && botID3 == 0){
				som.Play();
				botao3 = botao3On;
				botID3 = 1;
				botao2 = botao2Off;
				botao1 = botao1Off;
				botID2 = 0;
				botID1 = 0;
				botaoP1 = botaoP1Off;
				botaoP2 = botaoP2Off;
				botaoP3 = botaoP3Off;
				botaoPID1 = 0;
				botaoPID2 = 0;
				botaoPID3 = 0;
				bloquearInterface = true;
				mostrarNaves = true;
			}// Fim do sistema de navegação dos botões na estratégia.
			// Mostrar os botões na estratégia.
			GUI.DrawTexture(new Rect(Screen.width/7/3, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), botao1);
			// The slot textures are drawn after their handlers, at the same rects as the buttons.
			GUI.DrawTexture(new Rect(Screen.width/7/3*4, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), botao2);
			GUI.DrawTexture(new Rect(Screen.width/7/3*7, Screen.height-Screen.height/6, Screen.width/10, Screen.height/14), botao3);
			// Mostra as informações do botão 1.
			if(botID1 == 1){
				// Essa tabela bizarra explica ao código todo o que precisa saber e o que não precisa antes de realizar
				// a compra da tropa escolhida, sendo: o Nome da tropa é index [0], a Descrição é index [1], o Preço é index [2],
				// o Prefab é index [3].
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2+Screen.height/3.85f, Screen.width/2.1f, Screen.height/5), iconFundo);
				// Slot info panel at 1920x1080: the backdrop is at x 960, y ≈ 820.5, ≈914.3 by
				// 216. The name (info1[0]) is at y ≈ 831.9 and the description (info1[1]) at y ≈
				// 867.3, both at x = 1051. The price comes from the separate field preco1. The
				// placeholder arrays this method creates have only indices 0 and 1.
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/3.7f, Screen.width/7*3, Screen.height/46), ""+info1[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/3.3f, Screen.width/7*3, Screen.height/10), ""+info1[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/2.35f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				// The price value's x is 960 + 274 × 2.3 ≈ 1590.2 (1920/7 is 274 in integer
				// division). It sits on the caption's line at y ≈ 999.6.
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/2+Screen.height/2.35f, Screen.width/7, Screen.height/46), ""+preco1, estiloMSG2);
			}
			// Same panel for slot 2, reading info2 and preco2. At most one slot flag is 1, so only
			// one of these panels is drawn.
			if(botID2 == 1){
				// Essa tabela bizarra explica ao código todo o que precisa saber e o que não precisa antes de realizar
				// a compra da tropa escolhida, sendo: o Nome da tropa é index [0], a Descrição é index [1], o Preço é index [2],
				// o Prefab é index [3].
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2+Screen.height/3.85f, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/3.7f, Screen.width/7*3, Screen.height/46), ""+info2[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/3.3f, Screen.width/7*3, Screen.height/10), ""+info2[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/2.35f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/2+Screen.height/2.35f, Screen.width/7, Screen.height/46), ""+preco2, estiloMSG2);
			}
			if(botID3 == 1){
				// Essa tabela bizarra explica ao código todo o que precisa saber e o que não precisa antes de realizar
				// a compra da tropa escolhida, sendo: o Nome da tropa é index [0], a Descrição é index [1], o Preço é index [2],
				// o Prefab é index [3].
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2+Screen.height/3.85f, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/3.7f, Screen.width/7*3, Screen.height/46), ""+info3[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/3.3f, Screen.width/7*3, Screen.height/10), ""+info3[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/2+Screen.height/2.35f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/2+Screen.height/2.35f, Screen.width/7, Screen.height/46), ""+preco3, estiloMSG2);
			}
			// Estado que mostra os botões de naves.
			if(mostrarNaves == true){
				// Sistema de navegação da nave 1.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), "", estiloUI) && estrBot1 == 0){
					// Ship 1 has no unlock check: its click needs only estrBot1 at 0, so clicking
					// the selected ship again is ignored. Selecting it clears every other grid
					// flag, including 14 and 15, and closes any open unlock panel by setting
					// confirmarDesbloq to false.
					som.Play();
					estrBot1 = 1;
					estrBot2 = 0;
					estrBot3 = 0;
					estrBot4 = 0;
					estrBot5 = 0;
					estrBot6 = 0;
					estrBot7 = 0;
					estrBot8 = 0;
					estrBot9 = 0;
					estrBot10 = 0;
					estrBot11 = 0;
					estrBot12 = 0;
					estrBot13 = 0;
					estrBot14 = 0;
					estrBot15 = 0;
					confirmarDesbloq = false;
					// ResetarVariaveis runs after the flags are set, on every fresh selection of a
					// grid ship.
					ResetarVariaveis();
				}// Mostrar o botão da nave 1.
				if(estrBot1 == 0){
					// Grid columns at 1920 wide: 960 − 192 × 3.5 = 288, 960 − 384 = 576, 960 − 96
					// = 864, 960 + 192 = 1152 and 960 + 480 = 1440. That is a step of 288, one and
					// a half button widths. The first row is at y = 540 − 1080/2.75 ≈ 147.3.
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave1Off);
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave1On);
				}
				// Sistema de navegação da nave 2.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), "", estiloUI)){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave2liberada == true){
						// For an unlocked ship the click behaves like ship 1: it is ignored when
						// the ship is already selected; otherwise the ship becomes the only
						// selected grid entry and the unlock panel closes.
						// infoObjetos.nave2liberada is read on each pass, so an unlock done below
						// takes effect at the next click.
						if(estrBot2 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 1;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						// For a locked ship the click clears every grid selection, so no detail
						// panel or Escolher button can show. It also sets precoTripu, which the
						// unlock panel both checks and deducts: 3 TPs for ships 2 to 9 and 5 for
						// ships 10 to 13. This branch plays no sound.
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 3;
						// Idêntico ao explicado acima, porém preso em outra nave, precisa do info desbloqueado para mostrar o infoObjetos.
						if(estrInfo2 == 0){
							// This runs only while estrInfo2 is still 0. ResetarVariaveis is
							// called before estrInfo2 becomes 1, so the flag is raised after
							// whatever that call resets. Clicking the same locked ship again skips
							// this block and leaves the panel as it is.
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo2 = 1;
						}
					}
				}// Mostrar a nave correspondente aos parametros do codigo acima.
				// Three looks per grid ship: the Off texture when unlocked and not selected, the
				// On texture when selected, and the ship's own Bloq texture while it is locked.
				if(infoObjetos.nave2liberada == true){
					if(estrBot2 == 0){
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave2Off);
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave2On);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave2Bloq);
				}
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), "", estiloUI)){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave3liberada == true){
						// Ship 3 sits in the middle column at x = 960 − 1920/10/2 = 864. Its
						// handling matches ship 2, with estrInfo3 marking its unlock panel.
						if(estrBot3 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 1;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						// Unlock cost for ship 3; ships 2 to 9 all use this value.
						precoTripu = 3;
						if(estrInfo3 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo3 = 1;
						}
					}
				}
				if(infoObjetos.nave3liberada == true){
					if(estrBot3 == 0){
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave3Off);
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave3On);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave3Bloq);
				}
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), "", estiloUI)){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave4liberada == true){
						// Ship 4 is in the fourth column at x = 1152, with the same
						// select-or-unlock handling.
						if(estrBot4 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 1;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 3;
						if(estrInfo4 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo4 = 1;
						}
					}
				}
				if(infoObjetos.nave4liberada == true){
					if(estrBot4 == 0){
						GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave4Off);
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave4On);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave4Bloq);
				}
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), "", estiloUI)){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave5liberada == true){
						// Ship 5 closes the first row at x = 1440. Ships 1 to 5 need no stage key,
						// only their unlock flag.
						if(estrBot5 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 1;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 3;
						if(estrInfo5 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo5 = 1;
						}
					}
				}
				if(infoObjetos.nave5liberada == true){
					if(estrBot5 == 0){
						GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave5Off);
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave5On);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/2.75f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave5Bloq);
				}
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), "", estiloUI) && PlayerPrefs.HasKey("Fase5Comp")){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave6liberada == true){
						// Row 2, at y = 540 − 270 = 270, needs the "Fase5Comp" key. The button is
						// still laid out without it, but the && after GUI.Button makes the click a
						// no-op, so neither a selection nor an unlock panel opens.
						if(estrBot6 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 1;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 3;
						if(estrInfo6 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo6 = 1;
						}
					}
				}
				// Without "Fase5Comp" the generic botaoBloqueado is drawn instead of the ship's
				// own locked texture. A ship held back by stage progress therefore looks different
				// from one that only needs TPs.
				if(PlayerPrefs.HasKey("Fase5Comp")){
					if(infoObjetos.nave6liberada == true){
						if(estrBot6 == 0){
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave6Off);
						}else{
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave6On);
						}
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave6Bloq);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), botaoBloqueado);
				}// Fim da checagem da fase.
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), "", estiloUI) && PlayerPrefs.HasKey("Fase5Comp")){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave7liberada == true){
						// Ship 7, row 2, column x = 576, same "Fase5Comp" gate.
						if(estrBot7 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 1;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 3;
						if(estrInfo7 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo7 = 1;
						}
					}
				}
				if(PlayerPrefs.HasKey("Fase5Comp")){
					if(infoObjetos.nave7liberada == true){
						if(estrBot7 == 0){
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave7Off);
						}else{
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave7On);
						}
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave7Bloq);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), botaoBloqueado);
				}// Fim da checagem da fase.
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), "", estiloUI) && PlayerPrefs.HasKey("Fase5Comp")){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave8liberada == true){
						// Ship 8, row 2, middle column x = 864.
						if(estrBot8 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 1;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 3;
						if(estrInfo8 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo8 = 1;
						}
					}
				}
				if(PlayerPrefs.HasKey("Fase5Comp")){
					if(infoObjetos.nave8liberada == true){
						if(estrBot8 == 0){
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave8Off);
						}else{
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave8On);
						}
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave8Bloq);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), botaoBloqueado);
				}
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), "", estiloUI) && PlayerPrefs.HasKey("Fase5Comp")){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave9liberada == true){
						// Ship 9, row 2, column x = 1152. It is the last ship that costs 3 TPs to
						// unlock.
						if(estrBot9 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 1;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 3;
						if(estrInfo9 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo9 = 1;
						}
					}
				}
				if(PlayerPrefs.HasKey("Fase5Comp")){
					if(infoObjetos.nave9liberada == true){
						if(estrBot9 == 0){
							GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave9Off);
						}else{
							GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave9On);
						}
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave9Bloq);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), botaoBloqueado);
				}// Fim da checagem da fase.
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), "", estiloUI) && PlayerPrefs.HasKey("Fase10Comp")){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave10liberada == true){
						// Ship 10 closes row 2 at x = 1440 but needs "Fase10Comp" rather than
						// "Fase5Comp", like the three ships of row 3.
						if(estrBot10 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 1;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						// Ships 10 to 13 cost 5 TPs to unlock.
						precoTripu = 5;
						if(estrInfo10 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo10 = 1;
						}
					}
				}
				if(PlayerPrefs.HasKey("Fase10Comp")){
					if(infoObjetos.nave10liberada == true){
						if(estrBot10 == 0){
							GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave10Off);
						}else{
							GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave10On);
						}
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), infoObjetos.botaoNave10Bloq);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10*2.5f), Screen.height/2-Screen.height/4, Screen.width/10, Screen.height/14), botaoBloqueado);
				}// Fim da checagem da fase.
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), "", estiloUI) && PlayerPrefs.HasKey("Fase10Comp")){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave11liberada == true){
						// Row 3, at y = 540 − 1080/7.25 ≈ 391.0, holds ships 11 to 13 in the first
						// three columns (288, 576, 864). No buttons are drawn in the fourth and
						// fifth columns of this row.
						if(estrBot11 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 1;
							estrBot12 = 0;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 5;
						if(estrInfo11 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo11 = 1;
						}
					}
				}
				if(PlayerPrefs.HasKey("Fase10Comp")){
					if(infoObjetos.nave11liberada == true){
						if(estrBot11 == 0){
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave11Off);
						}else{
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave11On);
						}
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave11Bloq);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*3.5f), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), botaoBloqueado);
				}// Fim da checagem da fase.
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), "", estiloUI) && PlayerPrefs.HasKey("Fase10Comp")){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave12liberada == true){
						// Ship 12, row 3, column x = 576, gated on "Fase10Comp".
						if(estrBot12 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 1;
							estrBot13 = 0;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 5;
						if(estrInfo12 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo12 = 1;
						}
					}
				}
				if(PlayerPrefs.HasKey("Fase10Comp")){
					if(infoObjetos.nave12liberada == true){
						if(estrBot12 == 0){
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave12Off);
						}else{
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave12On);
						}
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave12Bloq);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10*2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), botaoBloqueado);
				}// Fim da checagem da fase.
				// Idêntico ao explicado acima, porém preso em outra nave.
				if(GUI.Button(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), "", estiloUI) && PlayerPrefs.HasKey("Fase10Comp")){
					// Checar se a nave está liberada, caso esteja, mostrar as informações e opção de comprar.
					if(infoObjetos.nave13liberada == true){
						// Ship 13, row 3, middle column x = 864, the last grid entry drawn.
						if(estrBot13 == 0){
							som.Play();
							estrBot1 = 0;
							estrBot2 = 0;
							estrBot3 = 0;
							estrBot4 = 0;
							estrBot5 = 0;
							estrBot6 = 0;
							estrBot7 = 0;
							estrBot8 = 0;
							estrBot9 = 0;
							estrBot10 = 0;
							estrBot11 = 0;
							estrBot12 = 0;
							estrBot13 = 1;
							estrBot14 = 0;
							estrBot15 = 0;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}else{
						estrBot1 = 0;
						estrBot2 = 0;
						estrBot3 = 0;
						estrBot4 = 0;
						estrBot5 = 0;
						estrBot6 = 0;
						estrBot7 = 0;
						estrBot8 = 0;
						estrBot9 = 0;
						estrBot10 = 0;
						estrBot11 = 0;
						estrBot12 = 0;
						estrBot13 = 0;
						estrBot14 = 0;
						estrBot15 = 0;
						precoTripu = 5;
						if(estrInfo13 == 0){
							ResetarVariaveis();
							confirmarDesbloq = true;
							estrInfo13 = 1;
						}
					}
				}
				if(PlayerPrefs.HasKey("Fase10Comp")){
					if(infoObjetos.nave13liberada == true){
						if(estrBot13 == 0){
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave13Off);
						}else{
							GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave13On);
						}
					}else{
						GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), infoObjetos.botaoNave13Bloq);
					}
				}else{
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/10/2), Screen.height/2-Screen.height/7.25f, Screen.width/10, Screen.height/14), botaoBloqueado);
				}// Fim da checagem da fase.
			}else{
				// Shown in the grid area while no slot is being filled: at 1920x1080 the label is
				// at x = 320, y = 180, 1344 by 270.
				GUI.Label(new Rect(Screen.width/6, Screen.height/2-Screen.height/3, Screen.width/2+Screen.width/5, Screen.height/4), "Selecione um dos tres espaços para adcionar uma nave.", estiloMSG2);
			}// Fim da checagem pra mostrar naves
			// Mostrar as informações de cada nave escolhida.
			if(confirmarDesbloq == true){
				// Caso o player tenha TPs o suficiente, mostrar o botão de desbloquear a nave.
				if(valoresJogador.pontosTripulacao >= precoTripu){
					// The unlock panel opens only after a click on a locked ship. It compares
					// valoresJogador.pontosTripulacao with precoTripu, which that click set. If
					// the balance is lower, the else branch shows the required amount instead of
					// any panel, and estrInfoN stays 1.
					if(estrInfo2 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave2[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave2[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						// The price label shows infoObjetos.precoNave2, while the amount checked
						// and deducted is precoTripu, which is 3 for this ship.
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave2, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						// Desbloquear at 1920x1080: x = 384, y = 810, about 468.3 by 40. Its
						// backdrop starts at 1920/5.1 ≈ 376.5, about 7.5 px further left.
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							// Worked example: with "Tripu" at 5 and precoTripu at 3, the click
							// stores 2. The value comes fresh from PlayerPrefs, not from the
							// valoresJogador.pontosTripulacao used in the check above.
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// The unlock is stored as the string "Desbloqueada" under "Nave2" and
							// saved at once, together with the new TP total.
							PlayerPrefs.SetString("Nave2", "Desbloqueada");
							PlayerPrefs.Save();
							// Setting the in-memory flag makes the grid draw ship 2 as unlocked
							// and selectable from the next pass, without reading PlayerPrefs
							// again.
							infoObjetos.nave2liberada = true;
							// Dropping confirmarDesbloq closes the panel. This method never sets
							// estrInfo2 back to 0 itself.
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo3 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave3[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave3[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave3, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 3's unlock is stored under "Nave3".
							PlayerPrefs.SetString("Nave3", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave3liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo4 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave4[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave4[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave4, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 4's unlock is stored under "Nave4".
							PlayerPrefs.SetString("Nave4", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave4liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo5 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave5[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave5[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave5, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 5's unlock is stored under "Nave5", the last of the first row.
							PlayerPrefs.SetString("Nave5", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave5liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo6 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave6[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave6[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave6, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 6's unlock is stored under "Nave6". Its panel can only open
							// once "Fase5Comp" exists, because the grid click that sets estrInfo6
							// requires that key.
							PlayerPrefs.SetString("Nave6", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave6liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo7 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave7[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave7[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave7, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 7, stored under "Nave7", also reachable only with "Fase5Comp".
							PlayerPrefs.SetString("Nave7", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave7liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo8 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave8[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave8[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave8, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							PlayerPrefs.SetString("Nave8", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave8liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo9 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave9[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave9[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave9, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 9, stored under "Nave9", costs 3 TPs like the ships before it.
							PlayerPrefs.SetString("Nave9", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave9liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo10 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave10[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave10[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave10, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 10 is stored under "Nave10". Here precoTripu is 5, so with
							// "Tripu" at 8 the click stores 3.
							PlayerPrefs.SetString("Nave10", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave10liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo11 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave11[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave11[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave11, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 11, stored under "Nave11", costs 5 TPs and needs "Fase10Comp"
							// to reach this panel.
							PlayerPrefs.SetString("Nave11", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave11liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo12 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave12[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave12[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave12, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							PlayerPrefs.SetString("Nave12", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave12liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}
					// Idêntico ao explicado acima, porém com informações e botões diferentes.
					if(estrInfo13 == 1){
						GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave13[0], estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave13[1], estiloMSG2);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
						GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave13, estiloMSG2);
						GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), iconFundo);
						if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/4.1f, Screen.height/27), "Desbloquear", estiloUI)){
							som.Play();
							pontosTripu = PlayerPrefs.GetInt("Tripu");
							pontosTripu -= precoTripu;
							PlayerPrefs.SetInt("Tripu", pontosTripu);
							// Ship 13, stored under "Nave13", is the last unlockable ship.
							PlayerPrefs.SetString("Nave13", "Desbloqueada");
							PlayerPrefs.Save();
							infoObjetos.nave13liberada = true;
							confirmarDesbloq = false;
							ResetarVariaveis();
						}
					}// Fim da cehecagem de qual nave escolher.
				}else{
					// Caso o player não tenha TPs o suficiente, a mensagem registrada abaixo fica disponivel.
					GUI.DrawTexture(new Rect(Screen.width/4.5f, Screen.height/3+Screen.height/4.7f, Screen.width/1.9f, Screen.height/6), iconFundo);
					// With too few TPs no ship details are shown, only this message with
					// precoTripu, for example 5 after clicking a locked ship from 10 to 13. It
					// goes away when an unlocked ship is selected or the left Pronto button is
					// pressed, since both set confirmarDesbloq to false.
					GUI.Label(new Rect(Screen.width/4,  Screen.height/3+Screen.height/6.5f, Screen.width/2, Screen.height/3.5f), "Para desbloquear essa tropa, voce precisa de: "+precoTripu+" TPs.", estiloMSG2);
				}// Fim da checagem de TPs.
			}// Fim da checagem da confirmação de desbloqueio.
			// Esse código bloco explica a tabela pre-estabelecida de forma bonitinha.
			if(estrBot1 == 1){
				// Detail panel for the selected grid ship, in the same rect as the power and
				// unlock panels. Only one estrBot flag is 1, and selecting a ship closes the
				// unlock panel, so the two do not overlap.
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave1[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave1[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave1, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				// Escolher is 1920/5.5 ≈ 349.1 wide, narrower than Desbloquear at the same spot.
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					// The ship goes into whichever slot flag is 1. The slot buttons keep at most
					// one flag at 1, and each branch resets its own flag, so one click fills one
					// slot. If no slot flag is 1, the click only plays the sound.
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave1On; botao1Off = infoObjetos.botaoNave1Off;
						// info1 receives the same array object as infoObjetos.infoNave1, since
						// arrays are references. Ships 1 to 9 are assigned without checking the
						// other slots, so one ship can sit in more than one slot.
						touchScript.prefab1 = infoObjetos.prefabNave1; preco1 = infoObjetos.precoNave1; info1 = infoObjetos.infoNave1;
						// Closing the grid and clearing bloquearInterface returns the screen to
						// idle. The Iniciar button, tested later, appears in this same pass; the
						// power bar, tested earlier, returns on the next pass.
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot1 = 0;
						// The displayed textures are reset from the Off fields. This picks up slot
						// 1's new ship image and unpresses every slot.
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave1On; botao2Off = infoObjetos.botaoNave1Off;
						touchScript.prefab2 = infoObjetos.prefabNave1; preco2 = infoObjetos.precoNave1; info2 = infoObjetos.infoNave1;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot1 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave1On; botao3Off = infoObjetos.botaoNave1Off;
						touchScript.prefab3 = infoObjetos.prefabNave1; preco3 = infoObjetos.precoNave1; info3 = infoObjetos.infoNave1;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot1 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			// Ship 2 can only be selected after it is unlocked, so this panel never shows for a
			// locked ship.
			if(estrBot2 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave2[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave2[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave2, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave2On; botao1Off = infoObjetos.botaoNave2Off;
						touchScript.prefab1 = infoObjetos.prefabNave2; preco1 = infoObjetos.precoNave2; info1 = infoObjetos.infoNave2;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot2 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave2On; botao2Off = infoObjetos.botaoNave2Off;
						touchScript.prefab2 = infoObjetos.prefabNave2; preco2 = infoObjetos.precoNave2; info2 = infoObjetos.infoNave2;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot2 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave2On; botao3Off = infoObjetos.botaoNave2Off;
						touchScript.prefab3 = infoObjetos.prefabNave2; preco3 = infoObjetos.precoNave2; info3 = infoObjetos.infoNave2;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot2 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			// Ship 3's detail panel; like ship 2, it appears only after an unlock.
			if(estrBot3 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave3[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave3[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave3, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave3On; botao1Off = infoObjetos.botaoNave3Off;
						touchScript.prefab1 = infoObjetos.prefabNave3; preco1 = infoObjetos.precoNave3; info1 = infoObjetos.infoNave3;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot3 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave3On; botao2Off = infoObjetos.botaoNave3Off;
						touchScript.prefab2 = infoObjetos.prefabNave3; preco2 = infoObjetos.precoNave3; info2 = infoObjetos.infoNave3;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot3 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave3On; botao3Off = infoObjetos.botaoNave3Off;
						touchScript.prefab3 = infoObjetos.prefabNave3; preco3 = infoObjetos.precoNave3; info3 = infoObjetos.infoNave3;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot3 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			if(estrBot4 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave4[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave4[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave4, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave4On; botao1Off = infoObjetos.botaoNave4Off;
						touchScript.prefab1 = infoObjetos.prefabNave4; preco1 = infoObjetos.precoNave4; info1 = infoObjetos.infoNave4;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot4 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave4On; botao2Off = infoObjetos.botaoNave4Off;
						touchScript.prefab2 = infoObjetos.prefabNave4; preco2 = infoObjetos.precoNave4; info2 = infoObjetos.infoNave4;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot4 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave4On; botao3Off = infoObjetos.botaoNave4Off;
						touchScript.prefab3 = infoObjetos.prefabNave4; preco3 = infoObjetos.precoNave4; info3 = infoObjetos.infoNave4;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot4 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			if(estrBot5 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave5[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave5[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave5, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave5On; botao1Off = infoObjetos.botaoNave5Off;
						touchScript.prefab1 = infoObjetos.prefabNave5; preco1 = infoObjetos.precoNave5; info1 = infoObjetos.infoNave5;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot5 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave5On; botao2Off = infoObjetos.botaoNave5Off;
						touchScript.prefab2 = infoObjetos.prefabNave5; preco2 = infoObjetos.precoNave5; info2 = infoObjetos.infoNave5;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot5 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave5On; botao3Off = infoObjetos.botaoNave5Off;
						touchScript.prefab3 = infoObjetos.prefabNave5; preco3 = infoObjetos.precoNave5; info3 = infoObjetos.infoNave5;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot5 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			// Ships 6 to 9 reach this panel only with "Fase5Comp", because their grid clicks are
			// gated on it.
			if(estrBot6 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave6[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave6[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave6, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave6On; botao1Off = infoObjetos.botaoNave6Off;
						touchScript.prefab1 = infoObjetos.prefabNave6; preco1 = infoObjetos.precoNave6; info1 = infoObjetos.infoNave6;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot6 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave6On; botao2Off = infoObjetos.botaoNave6Off;
						touchScript.prefab2 = infoObjetos.prefabNave6; preco2 = infoObjetos.precoNave6; info2 = infoObjetos.infoNave6;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot6 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave6On; botao3Off = infoObjetos.botaoNave6Off;
						touchScript.prefab3 = infoObjetos.prefabNave6; preco3 = infoObjetos.precoNave6; info3 = infoObjetos.infoNave6;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot6 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			if(estrBot7 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave7[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave7[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave7, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave7On; botao1Off = infoObjetos.botaoNave7Off;
						touchScript.prefab1 = infoObjetos.prefabNave7; preco1 = infoObjetos.precoNave7; info1 = infoObjetos.infoNave7;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot7 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave7On; botao2Off = infoObjetos.botaoNave7Off;
						touchScript.prefab2 = infoObjetos.prefabNave7; preco2 = infoObjetos.precoNave7; info2 = infoObjetos.infoNave7;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot7 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave7On; botao3Off = infoObjetos.botaoNave7Off;
						touchScript.prefab3 = infoObjetos.prefabNave7; preco3 = infoObjetos.precoNave7; info3 = infoObjetos.infoNave7;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot7 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			if(estrBot8 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave8[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave8[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave8, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave8On; botao1Off = infoObjetos.botaoNave8Off;
						touchScript.prefab1 = infoObjetos.prefabNave8; preco1 = infoObjetos.precoNave8; info1 = infoObjetos.infoNave8;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot8 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave8On; botao2Off = infoObjetos.botaoNave8Off;
						touchScript.prefab2 = infoObjetos.prefabNave8; preco2 = infoObjetos.precoNave8; info2 = infoObjetos.infoNave8;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot8 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave8On; botao3Off = infoObjetos.botaoNave8Off;
						touchScript.prefab3 = infoObjetos.prefabNave8; preco3 = infoObjetos.precoNave8; info3 = infoObjetos.infoNave8;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot8 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			if(estrBot9 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave9[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave9[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave9, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						botao1On = infoObjetos.botaoNave9On; botao1Off = infoObjetos.botaoNave9Off;
						touchScript.prefab1 = infoObjetos.prefabNave9; preco1 = infoObjetos.precoNave9; info1 = infoObjetos.infoNave9;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot9 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						botao2On = infoObjetos.botaoNave9On; botao2Off = infoObjetos.botaoNave9Off;
						touchScript.prefab2 = infoObjetos.prefabNave9; preco2 = infoObjetos.precoNave9; info2 = infoObjetos.infoNave9;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot9 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						botao3On = infoObjetos.botaoNave9On; botao3Off = infoObjetos.botaoNave9Off;
						touchScript.prefab3 = infoObjetos.prefabNave9; preco3 = infoObjetos.precoNave9; info3 = infoObjetos.infoNave9;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot9 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			// Ships 10 to 13 reach their panels only with "Fase10Comp".
			if(estrBot10 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave10[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave10[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave10, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						// Ships 10 to 13 are exclusive. Before ship 10 goes into slot 1, slots 2
						// and 3 are checked by comparing their Off texture with those four ships'
						// Off textures, and a match empties that slot. Example: slot 2 holds ship
						// 12 and slot 3 holds ship 4; choosing ship 10 for slot 1 empties slot 2
						// and keeps slot 3.
						if(botao2Off == infoObjetos.botaoNave13Off || botao2Off == infoObjetos.botaoNave12Off || botao2Off == infoObjetos.botaoNave11Off || botao2Off == infoObjetos.botaoNave10Off){
							botao2On = botaoVazioOn; botao2Off = botaoVazio;
							// An emptied slot gets the botaoVazio textures, a null prefab, price 0
							// and a two-entry info array with both entries "Vazio", so the slot
							// info panel still finds indices 0 and 1.
							touchScript.prefab2 = null; preco2 = 0; info2 = new string[2]{"Vazio", "Vazio"};
						}			
						if(botao3Off == infoObjetos.botaoNave13Off || botao3Off == infoObjetos.botaoNave12Off || botao3Off == infoObjetos.botaoNave11Off || botao3Off == infoObjetos.botaoNave10Off){
							botao3On = botaoVazioOn; botao3Off = botaoVazio;
							touchScript.prefab3 = null; preco3 = 0; info3 = new string[2]{"Vazio", "Vazio"};
						}
						// Slot 1 itself is overwritten after the checks, so a slot that already
						// held a ship from 10 to 13 is simply replaced.
						botao1On = infoObjetos.botaoNave10On; botao1Off = infoObjetos.botaoNave10Off;
						touchScript.prefab1 = infoObjetos.prefabNave10; preco1 = infoObjetos.precoNave10; info1 = infoObjetos.infoNave10;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot10 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						// Same rule for slot 2: slots 1 and 3 are checked before slot 2 is filled.
						if(botao1Off == infoObjetos.botaoNave13Off || botao1Off == infoObjetos.botaoNave12Off || botao1Off == infoObjetos.botaoNave11Off || botao1Off == infoObjetos.botaoNave10Off){
							botao1On = botaoVazioOn; botao1Off = botaoVazio;
							touchScript.prefab1 = null; preco1 = 0; info1 = new string[2]{"Vazio", "Vazio"};
						}
						if(botao3Off == infoObjetos.botaoNave13Off || botao3Off == infoObjetos.botaoNave12Off || botao3Off == infoObjetos.botaoNave11Off || botao3Off == infoObjetos.botaoNave10Off){
							botao3On = botaoVazioOn; botao3Off = botaoVazio;
							touchScript.prefab3 = null; preco3 = 0; info3 = new string[2]{"Vazio", "Vazio"};
						}
						botao2On = infoObjetos.botaoNave10On; botao2Off = infoObjetos.botaoNave10Off;
						touchScript.prefab2 = infoObjetos.prefabNave10; preco2 = infoObjetos.precoNave10; info2 = infoObjetos.infoNave10;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot10 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						// For slot 3, slots 1 and 2 are the ones checked.
						if(botao1Off == infoObjetos.botaoNave13Off || botao1Off == infoObjetos.botaoNave12Off || botao1Off == infoObjetos.botaoNave11Off || botao1Off == infoObjetos.botaoNave10Off){
							botao1On = botaoVazioOn; botao1Off = botaoVazio;
							touchScript.prefab1 = null; preco1 = 0; info1 = new string[2]{"Vazio", "Vazio"};
						}
						if(botao2Off == infoObjetos.botaoNave13Off || botao2Off == infoObjetos.botaoNave12Off || botao2Off == infoObjetos.botaoNave11Off || botao2Off == infoObjetos.botaoNave10Off){
							botao2On = botaoVazioOn; botao2Off = botaoVazio;
							touchScript.prefab2 = null; preco2 = 0; info2 = new string[2]{"Vazio", "Vazio"};
						}
						botao3On = infoObjetos.botaoNave10On; botao3Off = infoObjetos.botaoNave10Off;
						touchScript.prefab3 = infoObjetos.prefabNave10; preco3 = infoObjetos.precoNave10; info3 = infoObjetos.infoNave10;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot10 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			if(estrBot11 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave11[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave11[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave11, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						// Ship 11 follows the same rule. Choosing it empties any other slot that
						// holds ship 10, 11, 12 or 13, including another slot already holding ship
						// 11.
						if(botao2Off == infoObjetos.botaoNave13Off || botao2Off == infoObjetos.botaoNave12Off || botao2Off == infoObjetos.botaoNave11Off || botao2Off == infoObjetos.botaoNave10Off){
							botao2On = botaoVazioOn; botao2Off = botaoVazio;
							touchScript.prefab2 = null; preco2 = 0; info2 = new string[2]{"Vazio", "Vazio"};
						}			
						if(botao3Off == infoObjetos.botaoNave13Off || botao3Off == infoObjetos.botaoNave12Off || botao3Off == infoObjetos.botaoNave11Off || botao3Off == infoObjetos.botaoNave10Off){
							botao3On = botaoVazioOn; botao3Off = botaoVazio;
							touchScript.prefab3 = null; preco3 = 0; info3 = new string[2]{"Vazio", "Vazio"};
						}
						botao1On = infoObjetos.botaoNave11On; botao1Off = infoObjetos.botaoNave11Off;
						touchScript.prefab1 = infoObjetos.prefabNave11; preco1 = infoObjetos.precoNave11; info1 = infoObjetos.infoNave11;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot11 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						if(botao1Off == infoObjetos.botaoNave13Off || botao1Off == infoObjetos.botaoNave12Off || botao1Off == infoObjetos.botaoNave11Off || botao1Off == infoObjetos.botaoNave10Off){
							botao1On = botaoVazioOn; botao1Off = botaoVazio;
							touchScript.prefab1 = null; preco1 = 0; info1 = new string[2]{"Vazio", "Vazio"};
						}
						if(botao3Off == infoObjetos.botaoNave13Off || botao3Off == infoObjetos.botaoNave12Off || botao3Off == infoObjetos.botaoNave11Off || botao3Off == infoObjetos.botaoNave10Off){
							botao3On = botaoVazioOn; botao3Off = botaoVazio;
							touchScript.prefab3 = null; preco3 = 0; info3 = new string[2]{"Vazio", "Vazio"};
						}
						botao2On = infoObjetos.botaoNave11On; botao2Off = infoObjetos.botaoNave11Off;
						touchScript.prefab2 = infoObjetos.prefabNave11; preco2 = infoObjetos.precoNave11; info2 = infoObjetos.infoNave11;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot11 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						if(botao1Off == infoObjetos.botaoNave13Off || botao1Off == infoObjetos.botaoNave12Off || botao1Off == infoObjetos.botaoNave11Off || botao1Off == infoObjetos.botaoNave10Off){
							botao1On = botaoVazioOn; botao1Off = botaoVazio;
							touchScript.prefab1 = null; preco1 = 0; info1 = new string[2]{"Vazio", "Vazio"};
						}
						if(botao2Off == infoObjetos.botaoNave13Off || botao2Off == infoObjetos.botaoNave12Off || botao2Off == infoObjetos.botaoNave11Off || botao2Off == infoObjetos.botaoNave10Off){
							botao2On = botaoVazioOn; botao2Off = botaoVazio;
							touchScript.prefab2 = null; preco2 = 0; info2 = new string[2]{"Vazio", "Vazio"};
						}
						botao3On = infoObjetos.botaoNave11On; botao3Off = infoObjetos.botaoNave11Off;
						touchScript.prefab3 = infoObjetos.prefabNave11; preco3 = infoObjetos.precoNave11; info3 = infoObjetos.infoNave11;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot11 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			if(estrBot12 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave12[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave12[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave12, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						// Ship 12 uses the same four-texture comparison, so the result does not
						// depend on which of ships 10 to 13 sits elsewhere.
						if(botao2Off == infoObjetos.botaoNave13Off || botao2Off == infoObjetos.botaoNave12Off || botao2Off == infoObjetos.botaoNave11Off || botao2Off == infoObjetos.botaoNave10Off){
							botao2On = botaoVazioOn; botao2Off = botaoVazio;
							touchScript.prefab2 = null; preco2 = 0; info2 = new string[2]{"Vazio", "Vazio"};
						}			
						if(botao3Off == infoObjetos.botaoNave13Off || botao3Off == infoObjetos.botaoNave12Off || botao3Off == infoObjetos.botaoNave11Off || botao3Off == infoObjetos.botaoNave10Off){
							botao3On = botaoVazioOn; botao3Off = botaoVazio;
							touchScript.prefab3 = null; preco3 = 0; info3 = new string[2]{"Vazio", "Vazio"};
						}
						botao1On = infoObjetos.botaoNave12On; botao1Off = infoObjetos.botaoNave12Off;
						touchScript.prefab1 = infoObjetos.prefabNave12; preco1 = infoObjetos.precoNave12; info1 = infoObjetos.infoNave12;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot12 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						if(botao1Off == infoObjetos.botaoNave13Off || botao1Off == infoObjetos.botaoNave12Off || botao1Off == infoObjetos.botaoNave11Off || botao1Off == infoObjetos.botaoNave10Off){
							botao1On = botaoVazioOn; botao1Off = botaoVazio;
							touchScript.prefab1 = null; preco1 = 0; info1 = new string[2]{"Vazio", "Vazio"};
						}
						if(botao3Off == infoObjetos.botaoNave13Off || botao3Off == infoObjetos.botaoNave12Off || botao3Off == infoObjetos.botaoNave11Off || botao3Off == infoObjetos.botaoNave10Off){
							botao3On = botaoVazioOn; botao3Off = botaoVazio;
							touchScript.prefab3 = null; preco3 = 0; info3 = new string[2]{"Vazio", "Vazio"};
						}
						botao2On = infoObjetos.botaoNave12On; botao2Off = infoObjetos.botaoNave12Off;
						touchScript.prefab2 = infoObjetos.prefabNave12; preco2 = infoObjetos.precoNave12; info2 = infoObjetos.infoNave12;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot12 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						if(botao1Off == infoObjetos.botaoNave13Off || botao1Off == infoObjetos.botaoNave12Off || botao1Off == infoObjetos.botaoNave11Off || botao1Off == infoObjetos.botaoNave10Off){
							botao1On = botaoVazioOn; botao1Off = botaoVazio;
							touchScript.prefab1 = null; preco1 = 0; info1 = new string[2]{"Vazio", "Vazio"};
						}
						if(botao2Off == infoObjetos.botaoNave13Off || botao2Off == infoObjetos.botaoNave12Off || botao2Off == infoObjetos.botaoNave11Off || botao2Off == infoObjetos.botaoNave10Off){
							botao2On = botaoVazioOn; botao2Off = botaoVazio;
							touchScript.prefab2 = null; preco2 = 0; info2 = new string[2]{"Vazio", "Vazio"};
						}
						botao3On = infoObjetos.botaoNave12On; botao3Off = infoObjetos.botaoNave12Off;
						touchScript.prefab3 = infoObjetos.prefabNave12; preco3 = infoObjetos.precoNave12; info3 = infoObjetos.infoNave12;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot12 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}
			if(estrBot13 == 1){
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, Screen.width/2.1f, Screen.height/5), iconFundo);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/5.7f, Screen.width/7*3, Screen.height/46), ""+infoObjetos.infoNave13[0], estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/4.8f, Screen.width/7*3, Screen.height/10), ""+infoObjetos.infoNave13[1], estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7/3, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), "Preço:", estiloMSG);
				GUI.Label(new Rect(Screen.width/2+Screen.width/7*2.3f, Screen.height/3+Screen.height/3.02f, Screen.width/7, Screen.height/46), ""+infoObjetos.precoNave13, estiloMSG2);
				GUI.DrawTexture(new Rect(Screen.width/5.1f, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/5, Screen.height/2+Screen.height/4,Screen.width/5.5f, Screen.height/27), "Escolher", estiloUI)){
					som.Play();
					if(botID1 == 1){
						// Ship 13 closes the set: after any Escolher from 10 to 13, at most one
						// slot holds one of these four ships.
						if(botao2Off == infoObjetos.botaoNave13Off || botao2Off == infoObjetos.botaoNave12Off || botao2Off == infoObjetos.botaoNave11Off || botao2Off == infoObjetos.botaoNave10Off){
							botao2On = botaoVazioOn; botao2Off = botaoVazio;
							touchScript.prefab2 = null; preco2 = 0; info2 = new string[2]{"Vazio", "Vazio"};
						}			
						if(botao3Off == infoObjetos.botaoNave13Off || botao3Off == infoObjetos.botaoNave12Off || botao3Off == infoObjetos.botaoNave11Off || botao3Off == infoObjetos.botaoNave10Off){
							botao3On = botaoVazioOn; botao3Off = botaoVazio;
							touchScript.prefab3 = null; preco3 = 0; info3 = new string[2]{"Vazio", "Vazio"};
						}
						botao1On = infoObjetos.botaoNave13On; botao1Off = infoObjetos.botaoNave13Off;
						touchScript.prefab1 = infoObjetos.prefabNave13; preco1 = infoObjetos.precoNave13; info1 = infoObjetos.infoNave13;
						mostrarNaves = false;
						bloquearInterface = false;
						botID1 = 0;
						estrBot13 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID2 == 1){
						if(botao1Off == infoObjetos.botaoNave13Off || botao1Off == infoObjetos.botaoNave12Off || botao1Off == infoObjetos.botaoNave11Off || botao1Off == infoObjetos.botaoNave10Off){
							botao1On = botaoVazioOn; botao1Off = botaoVazio;
							touchScript.prefab1 = null; preco1 = 0; info1 = new string[2]{"Vazio", "Vazio"};
						}
						if(botao3Off == infoObjetos.botaoNave13Off || botao3Off == infoObjetos.botaoNave12Off || botao3Off == infoObjetos.botaoNave11Off || botao3Off == infoObjetos.botaoNave10Off){
							botao3On = botaoVazioOn; botao3Off = botaoVazio;
							touchScript.prefab3 = null; preco3 = 0; info3 = new string[2]{"Vazio", "Vazio"};
						}
						botao2On = infoObjetos.botaoNave13On; botao2Off = infoObjetos.botaoNave13Off;
						touchScript.prefab2 = infoObjetos.prefabNave13; preco2 = infoObjetos.precoNave13; info2 = infoObjetos.infoNave13;
						mostrarNaves = false;
						bloquearInterface = false;
						botID2 = 0;
						estrBot13 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
					if(botID3 == 1){
						if(botao1Off == infoObjetos.botaoNave13Off || botao1Off == infoObjetos.botaoNave12Off || botao1Off == infoObjetos.botaoNave11Off || botao1Off == infoObjetos.botaoNave10Off){
							botao1On = botaoVazioOn; botao1Off = botaoVazio;
							touchScript.prefab1 = null; preco1 = 0; info1 = new string[2]{"Vazio", "Vazio"};
						}
						if(botao2Off == infoObjetos.botaoNave13Off || botao2Off == infoObjetos.botaoNave12Off || botao2Off == infoObjetos.botaoNave11Off || botao2Off == infoObjetos.botaoNave10Off){
							botao2On = botaoVazioOn; botao2Off = botaoVazio;
							touchScript.prefab2 = null; preco2 = 0; info2 = new string[2]{"Vazio", "Vazio"};
						}
						botao3On = infoObjetos.botaoNave13On; botao3Off = infoObjetos.botaoNave13Off;
						touchScript.prefab3 = infoObjetos.prefabNave13; preco3 = infoObjetos.precoNave13; info3 = infoObjetos.infoNave13;
						mostrarNaves = false;
						bloquearInterface = false;
						botID3 = 0;
						estrBot13 = 0;
						botao1 = botao1Off; botao2 = botao2Off; botao3 = botao3Off;
					}
				}
			}// Fim da explicação.
			// Mostrar o botão de iniciar e desativar a estratégia.
			if(mostrarNaves == false && botaoPID1 == 0 && botaoPID2 == 0 && botaoPID3 == 0){
				// Bottom-left control while idle, with the grid closed and no power pressed.
				// Iniciar is at x = 64, y = 810 and 274 wide. The button is 36 high (1080/30) over
				// a 40-high backdrop.
				GUI.DrawTexture(new Rect(Screen.width/30, Screen.height/2+Screen.height/4, Screen.width/7, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/30, Screen.height/2+Screen.height/4,Screen.width/7, Screen.height/30), "Iniciar!", estiloUI)){
					som.Play();
					// Leaving the strategy screen: with selecaoEstrategia false, this whole block
					// is skipped from the next pass. interfacePronta is set to true; nothing in
					// this method reads it.
					selecaoEstrategia = false;
					interfacePronta = true;
				}
			}else if(botaoPID1 == 1 || botaoPID2 == 1 || botaoPID3 == 1){
				// With a power pressed, a Pronto button appears on the right instead. At 1920 wide
				// its backdrop starts at 1920 − 64 − 274 = 1582 and the button at 1920 − 71 − 274
				// = 1575.
				GUI.DrawTexture(new Rect(Screen.width-(Screen.width/30)-(Screen.width/7), Screen.height/2+Screen.height/4, Screen.width/7, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width-(Screen.width/27)-(Screen.width/7), Screen.height/2+Screen.height/4, Screen.width/7, Screen.height/30), "Pronto", estiloUI)){
					som.Play();
					// This Pronto sets touchScript.tocouInterface and unpresses all three powers,
					// which closes the power info panel. Purchases already made are kept.
					touchScript.tocouInterface = true;
					botaoP1 = botaoP1Off;
					botaoPID1 = 0;
					botaoP2 = botaoP2Off;
					botaoPID2 = 0;
					botaoP3 = botaoP3Off;
					botaoPID3 = 0;
				}
			}else{
				// The remaining case is the grid open with no power pressed. This Pronto sits at x
				// = 71 and cancels slot filling.
				GUI.DrawTexture(new Rect(Screen.width/30, Screen.height/2+Screen.height/4, Screen.width/7, Screen.height/27), iconFundo);
				if(GUI.Button(new Rect(Screen.width/27, Screen.height/2+Screen.height/4,Screen.width/7, Screen.height/30), "Pronto", estiloUI)){
					som.Play();
					touchScript.tocouInterface = true;
					botao1 = botao1Off;
					botID1 = 0;
					botao2 = botao2Off;
					botID2 = 0;
					botao3 = botao3Off;
					botID3 = 0;
					// Cancelling hides the grid, clears every grid selection and closes the unlock
					// panel. The ships the slots hold stay as they were.
					mostrarNaves = false;
					estrBot1 = 0;
					estrBot2 = 0;
					estrBot3 = 0;
					estrBot4 = 0;
					estrBot5 = 0;
					estrBot6 = 0;
					estrBot7 = 0;
					estrBot8 = 0;
					estrBot9 = 0;
					estrBot10 = 0;
					estrBot11 = 0;
					estrBot12 = 0;
					estrBot13 = 0;
					estrBot14 = 0;
					estrBot15 = 0;
					confirmarDesbloq = false;
					ResetarVariaveis();
				}
			}// Fim do sistema de ativação e desativação.
		}// Fim da checagem da estratégia.
	}
}
