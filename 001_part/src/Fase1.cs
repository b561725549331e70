using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Level controller for the first stage. Update drives the timers and the achievement check, OnGUI
/// draws the HUD and every dialog, and the coroutines hand out reward points before changing scene.
/// </summary>
[Serializable]
public class Fase1 : MonoBehaviour
{
	//Variáveis - Scripts//
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	public Planeta1 planeta1Script;
	public Protecao protecaoScript;

	//Variáveis - Fade//
	public Fades fades;

	//Variáveis - Imagens//
	public Texture fundoLevas;
	public Texture bordasBrncHor;
	public Texture bordasBrncVert;
	public Texture missaoCompleta;
	public Texture jogarNovamente;
	public Texture proximaFase;
	public Texture botaoPause;
	public Texture sairDaFase;
	public Texture mostrarMenu;
	public Texture esconderMenu;
	public Texture iconPlaneta;
	public Texture iconLevas;
	public Texture iconFundos;
	public GUIStyle estiloPontos;

	//Variáveis - Tempos//
	public float tempo;
	public float tempoLevas;
	public float tempoSpawn;
	public float tempoPerdeu;

	//Variáveis - Outras//
	public int levas;
	public int pontosTripu;
	public Vector2 posicEsquerda;
	public Vector2 posicMeio;
	public Vector2 posicDireita;
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	public int msgs;
	public bool comecou;
	public bool pause;
	public bool menuOn;
	public GameObject inimigo1;
	public bool leva1; 
	public bool leva2; 
	public bool leva3; 
	public bool leva4;
	public bool ganhou;
	public bool perdeu;
	public bool existeInimigo; 
	public GameObject inimigoPresente; 
	public bool mostrarPontos; 
	public bool mostrarDerrota; 
	public int pontuacao;
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	public float tempoVerificar;
	public float tempoTolerancia;
	public GameObject naveEmCena;
	public bool mensagemAnuncio;
	public bool viuAnuncio;
	public bool confirmar;
	public int recompensa;
	public GameObject[] navesEmCena;
	public bool usouOutraNave; 
	public int contagemNave1; 
	public bool conquistaLiberada; 

	private int framePause = -1; //Frame em que o Esc foi usado pelo menu
	private bool botaoVitoriaClicado; //Se um botão da vitória já foi clicado

	//Método - Start - Executado assim que a cena carrega//
	public virtual void Start ()
	{
		//Vetores prontos//
		posicEsquerda = new Vector2 (-3, 5.3f);
		posicMeio = new Vector2 (0, 5.3f);
		posicDireita = new Vector2 (3, 5.3f);

		//Outras Variáveis//
		levas = 0;
		// Turned on at load so the interface can start its strategy selection. Tempo and the ad
		// check only run once the interface reports interfacePronta.
		interfaceScript.selecaoEstrategia = true;
	}

	//Método - Update - Atualiza os frames do jogo//
	public virtual void Update ()
	{
		// Everything timed in this class, from the tutorial to the waves and the ad tolerance,
		// only advances while the interface is ready.
		if (interfaceScript.interfacePronta) {
			Tempo (); //Chama a lógica do tempo
			OferecerAnuncio (); //Chama a lógica dos anúncios
		}
		if (comecou) { //Se a fase comecar
			// Must run before the check below. That check recomputes conquistaLiberada every frame
			// from contagemNave1 and usouOutraNave, so it overrides what VerificarNave1 just set.
			VerificarNave1 (); //Verifica se o jogador usou a nave 1
			// contagemNave1 is only read here, so its value must come from outside this class. A
			// count of 4 or less with no other craft used keeps the achievement open.
			if(contagemNave1 <= 4 && !usouOutraNave) //Se usou poucas vezes a nave 1 e não usou outra nave, libera a conquista
				conquistaLiberada = true; 
			else 
				conquistaLiberada = false;
		}
		// The HasKey guard writes the achievement keys only once. Later wins never write them
		// again, even if conquistaLiberada is true.
		if (ganhou == true && !PlayerPrefs.HasKey ("Conquista01") && conquistaLiberada == true) { //Se ganhou, não tem a conquista 01 salva e se liberou a conquista
			print("Conquista liberada!"); 
			PlayerPrefs.SetInt ("Conquistas", 1); //Salva que desbloqueou a conquista
			PlayerPrefs.SetString ("Conquista01", "Liberada"); //Salva que desbloqueou a conquista
		}
	}

	//Método - Tempo - Lógica e contagem do tempo//
	public virtual void Tempo ()
	{
		// Time.deltaTime is scaled, so this clock stops while Time.timeScale is 0 (pause or ad
		// dialog). The tutorial and the post-win delay both freeze with it.
		tempo = tempo + (1 * Time.deltaTime); //Contar o tempo
		// After a win, tempo is reset to 0 and reused as the delay before the score screen. This
		// guard keeps that second count from replaying the tutorial messages.
		if (ganhou == false) { //Se ainda não ganhou
			// The tutorial is a fixed timeline: message 1 from 2 to 3 s, a gap from 3 to 5 s,
			// messages 2 to 5 each one second long from 5 to 9 s, then the level starts between 9
			// and 10 s.
			if (tempo >= 2 && tempo < 3) //Se tempo entre 2 e 3 segundos
				msgs = 1; //Mostra a btn 1
			if (tempo >= 5 && tempo < 6) //Se tempo entre 5 e 6 segundos
				msgs = 2; //Mostra a btn 2
			if (tempo >= 6 && tempo < 7) //Se tempo entre 6 e 7 segundos
				msgs = 3; //Mostra a btn 3
			if (tempo >= 7 && tempo < 8) //Se tempo entre 7 e 8 segundos
				msgs = 4; //Mostra a btn 4
			if (tempo >= 8 && tempo < 9) //Se tempo entre 8 e 9 segundos
				msgs = 5; //Mostra a btn 5
			// comecou is only set while tempo is inside this one-second window.
			if (tempo >= 9 && tempo < 10) { //Se tempo entre 9 e 10 segundos
				comecou = true; //Começa a fase
				msgs = 0; //Desativa as instruções
			}
		}
		if (comecou) { //Se a fase comecou
			// tempoLevas only counts up in this method.
			tempoLevas = tempoLevas + (1 * Time.deltaTime); //Faz contagem para o tempo que as levas vão surgir
			interfaceScript.interfaceBasica = true; //Ativa a interface
			// existeInimigo latches onto one found enemy instead of searching every frame. It is
			// cleared only when that object is destroyed, which Unity's null comparison on
			// GameObject reports.
			if (!existeInimigo) { //Se ainda não existir o inimigo
				if (inimigoPresente == null) { //E se a procura inimigoPresente não encontrou
					// tempoSpawn only grows while no enemy is found. That makes it the quiet time
					// since the last enemy died, which the waves below and the win check both need
					// to reach 3 s.
					tempoSpawn = tempoSpawn + (1 * Time.deltaTime); //Faz a contagem de spawnar inimigos
					inimigoPresente = GameObject.FindWithTag ("Inimigo"); //Procura algum GameObject com tag "Inimigo"
					// The level counts as won only after wave 4 exists and the field has then
					// stayed empty for 3 s.
					if (leva4 == true) { //Se a leva 4 foi criada antes
						if (!ganhou && tempoSpawn >= 3) { //Se você ainda não ganhou e se passou o tempo de contagem
							msgs = 6; //Mostra a btn 6
							// tempo restarts so the score block below can wait 3 s after the
							// "mission complete" image before totalling the score.
							tempo = 0; //Reseta o tempo
							ganhou = true; //Ganhou a fase
							// Clearing comecou stops wave spawning and hides the HUD and the
							// in-level menu in OnGUI.
							comecou = false; //Para de contar o tempo de começo
							interfaceScript.interfaceBasica = false; //Desativa a interface básica
						} 
					}
				}
				else { //Se encontrou inimigoPresente
					existeInimigo = true; //existeInimigo passa ser true já que achou um inimigo
				}
			} else { //Se já possui o inimigo
				if (inimigoPresente == null) { //Se inimigoPresente foi destruído
					tempoSpawn = 0; //Reseta o tempo
					existeInimigo = false; //existeInimigo passa a ser falso
				}
			}
			// Wave 1 skips the tempoSpawn wait, so it appears on the first frame after the level
			// starts.
			if (existeInimigo == false && levas == 0 && leva1 == false) { //Se ainda não existir inimigo e se as bolhas forem zero e se a leva 1 ainda não foi criada
				Instantiate (inimigo1, new Vector2 (0, 5.3f), Quaternion.identity); //Cria as inimigas 1
				leva1 = true; //Leva 1 criada
				levas = 1; //Passa a contagem de levas ter mais uma leva criada
			}
			// Each later wave needs the previous wave's flag, the matching levas count and 3 s of
			// empty field. So the waves always come in order 1 to 4, one at a time, and at most
			// once each.
			if (existeInimigo == false && levas == 1 && leva1 == true && leva2 == false && tempoSpawn >= 3) { //Se ainda não existir inimigo e se as bolhas forem um e se a leva 1 já foi criada e se a leva 2 ainda não foi criada e se o tempo de countagem for de 3 segundos
				tempoSpawn = 0; //Reseta o tempo
				Instantiate (inimigo1, new Vector2 (0, 5.3f), Quaternion.identity); //Cria as inimigas 1
				leva2 = true; //Leva 2 criada
				levas = 2; //Passa a contagem de levas ser mais uma leva criada
			}
			if (existeInimigo == false && levas == 2 && leva2 == true && leva3 == false && tempoSpawn >= 3) { //Se ainda não existir inimigo e se as bolhas forem dois e se a leva 2 já foi criada e se a leva 3 ainda não foi criada e se o tempo de countagem for de 3 segundos
				tempoSpawn = 0; //Reseta o tempo
				// Wave 3 has two enemies at x = 1 and x = -1. Wave 4 has four at x = ±1 and ±2.
				// All spawn at height 5.3.
				Instantiate (inimigo1, new Vector2 (1, 5.3f), Quaternion.identity); //Cria as inimigas 1
				Instantiate (inimigo1, new Vector2 (-1, 5.3f), Quaternion.identity); //Cria as inimigas 1
				leva3 = true; //Leva 3 criada
				levas = 3; //Passa a contagem de levas ser mais uma leva criada
			} 
			if (existeInimigo == false && levas == 3 && leva3 == true && leva4 == false && tempoSpawn >= 3) { //Se ainda não existir inimigo e se as bolhas forem três e se a leva 3 já foi criada e se a leva 4 ainda não foi criada e se o tempo de countagem for de 3 segundos
				tempoSpawn = 0; //Reseta o tempo
				Instantiate (inimigo1, new Vector2 (2, 5.3f), Quaternion.identity); //Cria as inimigas 1
				Instantiate (inimigo1, new Vector2 (1, 5.3f), Quaternion.identity); //Cria as inimigas 1
				Instantiate (inimigo1, new Vector2 (-1, 5.3f), Quaternion.identity); //Cria as inimigas 1
				Instantiate (inimigo1, new Vector2 (-2, 5.3f), Quaternion.identity); //Cria as inimigas 1
				leva4 = true; //Leva 4 criada
				levas = 4; //Passa a contagem de levas ser mais uma leva criada
			} 
		}
		// Runs once. Every score tier below sets mostrarPontos, and the three tiers cover every
		// integer between them, so the next frame fails this check.
		if (ganhou == true && mostrarPontos == false && tempo >= 3) { //Se ganhou e ainda não mostrou os pontos e se já passou 3 segundos
			//Variáveis resetadas//
			msgs = 0; //Desativa as instruções

			//Cálculo da pontuação//
			pontuacao = pontuacao + (planeta1Script.vida * 10); //Conta com 10 pontos por vida do planeta
			pontuacao = pontuacao + (protecaoScript.vida * 10); //Conta com 10 pontos por vida da proteção
			pontuacao = pontuacao + (interfaceScript.dinheiroAtual * 10); //Conta com 10 pontos por tropas guardadas

			//Verificando novos recordes//
			if (PlayerPrefs.HasKey ("PontosFase1") == false) //Se não tem os pontos da fase 1 salvos
				PlayerPrefs.SetInt ("PontosFase1", pontuacao); //Salva a pontuação
			else { //Se já tem os pontos da fase 1 salvos
				pontuacaoAnterior = PlayerPrefs.GetInt ("PontosFase1"); //Salva a pontuação antiga
				if (pontuacao > pontuacaoAnterior) //Se a pontuação atual for maior que a antiga
					PlayerPrefs.SetInt ("PontosFase1", pontuacao); //Salva a nova pontuação
			}

			//Pontuação Alta//
			if (pontuacao >= 3500) { //Se pontuação for maior ou igual a 3500 pontos
				if (PlayerPrefs.HasKey ("PontuacaoFase1") == false) { //Se não tem a pontuação salva
					PlayerPrefs.SetString ("PontuacaoFase1", "Alta"); //Salva pontuacao Alta
					mostrarPontos = true; //Mostra os pontos
				} else { //Se já tem a pontuação salva
					// The tier label is only overwritten when this run beat the earlier best
					// score.
					if (pontuacao > pontuacaoAnterior) { //Se a pontuação atual for maior que a antiga
						PlayerPrefs.SetString ("PontuacaoFase1", "Alta"); //Salva pontuacao Alta
						mostrarPontos = true; //Mostra os pontos
					} else //Se não
						mostrarPontos = true; //Mostra os pontos
				}
			}

			//Pontuação Média//
			if (pontuacao >= 2000 && pontuacao < 3500) { //Se pontuação entre 2000 e 3500
				if (PlayerPrefs.HasKey ("PontuacaoFase1") == false) { //Se não tem a pontuação salva
					PlayerPrefs.SetString ("PontuacaoFase1", "Media"); //Salva pontuacao Média
					mostrarPontos = true; //Mostra os pontos
				} else { //Se não
					if (pontuacao > pontuacaoAnterior) { //Se a pontuação atual for maior que a salva anterirormente
						PlayerPrefs.SetString ("PontuacaoFase1", "Media"); //Salva pontuacao Média
						mostrarPontos = true; //Mostra os pontos
					} else //Se não
						mostrarPontos = true; //Mostra os pontos
				}
			}

			//Pontuação Baixa//
			if (pontuacao < 2000) { //Se pontuação abaixo de 2000
				// A low tier is only written when there is no label yet, so it never replaces a
				// higher label.
				if (PlayerPrefs.HasKey ("PontuacaoFase1") == false) { //Se não tem pontuação salva
					PlayerPrefs.SetString ("PontuacaoFase1", "Baixa"); //Salva pontuacao Baixa
					mostrarPontos = true; //Mostra os pontos
				} else //Se não
					mostrarPontos = true; //Mostra os pontos
			}

		}
		// Checked every frame, even after a win, so a planet at 0 or below always sets perdeu.
		if (planeta1Script.vida <= 0) //Se a vida do planeta for zero ou menor
			perdeu = true; //Perdeu a fase

		if (perdeu) { //Se perdeu
			comecou = false; //Para a fase
			interfaceScript.interfaceBasica = false; //Desativa a interface básica
			// Defeat timeline: the "you lost" message shows from 3 to 6 s after the loss, then the
			// defeat dialog opens. At exactly 6 s neither branch applies for that frame.
			tempoPerdeu = tempoPerdeu + (1 * Time.deltaTime); //Conta o tempo pra mostrar o menu da derrota

			//Botões//
			if (tempoPerdeu >= 3 && tempoPerdeu < 6) //Se passou 3 segundos
				msgs = 7; //Mostra as instruções
			else if (tempoPerdeu > 6) { //Se passou 6 segundos
				msgs = 0; //Desativa instruções
				mostrarDerrota = true; //Mostra menu da derrota
			}
		}
	}

	//Método - OnGUI - Desenhar os botões na tela
	public virtual void OnGUI ()
	{
		//Fase Iniciada//
		if (interfaceScript.interfacePronta) { //Se a interface estiver pronta
			if (comecou) { //Se a fase comecou
				// The top HUD (planet life, coins, wave count) is only drawn at exactly 1024x768.
				// At other resolutions only the side menu and messages appear.
				if (Screen.width == 1024 && Screen.height == 768) { //Se as dimensões da tela for 1024x768 (4:3)
					//Fundos//
					GUI.DrawTexture (new Rect (Screen.width / 2 - (Screen.width / 2.1f), Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 6, Screen.height / 21), iconFundos);
					GUI.DrawTexture (new Rect (Screen.width / 2 - (Screen.width / 4.2f), Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 6, Screen.height / 21), iconFundos);
					GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 6, Screen.height / 21), iconFundos);

					//Ícones//
					GUI.DrawTexture (new Rect (Screen.width / 2 - (Screen.width / 2.1f), Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
					GUI.DrawTexture (new Rect (Screen.width / 2 - (Screen.width / 4.2f), Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
					GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);

					//Informações//
					GUI.Label (new Rect (Screen.width / 2 - (Screen.width / 2.1f) + (Screen.width / 13.9f), Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 6, Screen.height / 21), ""+planeta1Script.vida, interfaceScript.estiloMSG2); //Vida do planeta
					GUI.Label (new Rect (Screen.width / 2 - (Screen.width / 4.2f) + (Screen.width / 13.9f), Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 6, Screen.height / 21), ""+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2); //Moeda do jogador
					// levas counts waves spawned, not waves cleared, so it reads 4/4 as soon as
					// the last wave appears.
					GUI.Label (new Rect (Screen.width / 2 + (Screen.width / 13.9f), Screen.height / 2 - (Screen.height / 2.1f), Screen.width / 6, Screen.height / 21), ""+levas + "/4", interfaceScript.estiloMSG2); //Número de levas
				} 

				//Menu com botões//
				if (menuOn == true) { //Se o botão mostrarMenu foi clicado
					// The open menu is a column on the right edge, one twelfth of the screen wide.
					// Rows are at the top and at screen-height offsets of h/2 − h/2.3, h/2 − h/2.7
					// and h/2 − h/3.27, each with its own background and 1 px borders.
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), fundoLevas); //Fundo da imagem
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, 1, Screen.height / 18), bordasBrncVert); //Borda vertical direita da img
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, (Screen.height / 18), Screen.width / 12, 1), bordasBrncHor); //Borda horizontal inferior da img

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.3f), Screen.width / 12, Screen.height / 18), fundoLevas); //Fundo da imagem
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.3f), Screen.width / 12, 1), bordasBrncHor); //Borda horizontal superior da img
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.3f) + (Screen.height / 18), Screen.width / 12, 1), bordasBrncHor); //Borda horizontal inferior da img
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.3f), 1, Screen.height / 18), bordasBrncVert); //Borda vertical direita da img

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.7f), Screen.width / 12, Screen.height / 18), fundoLevas); //Fundo da imagem
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.7f), Screen.width / 12, 1), bordasBrncHor); //Borda horizontal superior da img
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.7f) + (Screen.height / 18), Screen.width / 12, 1), bordasBrncHor); //Borda horizontal inferior da img
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.7f), 1, Screen.height / 18), bordasBrncVert); //Borda vertical direita da img

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 3.27f), Screen.width / 12, Screen.height / 26), fundoLevas); //Fundo da imagem
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 3.27f), Screen.width / 12, 1), bordasBrncHor); //Borda horizontal superior da img
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 3.27f) + (Screen.height / 26), Screen.width / 12, 1), bordasBrncHor); //Borda horizontal inferior da img
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 3.27f), 1, Screen.height / 26), bordasBrncVert); //Borda vertical direita da img

					// Each button is a picture with an invisible, styled GUI.Button drawn over the
					// same Rect. Both Rects must move together or the click area separates from
					// the image.
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), jogarNovamente); //Imagem - Jogar Novamente//
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG)) { //Se clicar no botão invisível
						fades.fadeIn = true;
						// fades.fadeIn starts the fade, and the coroutine waits fades.tempoFade
						// before loading the scene.
						StartCoroutine (BotaoJogarNovamente ()); //Chama esse método
					}

					if (pause == false) { //Se o jogo não estiver pausado
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.3f), Screen.width / 12, Screen.height / 18), botaoPause); //Imagem - Pause//
						if (GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.3f), Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || (Input.GetKeyDown (KeyCode.Escape) && Time.frameCount != framePause)) { //Se clicar no botão invisível ou apertar a tecla Esc
							framePause = Time.frameCount; //Marca o frame do pause
							// timeScale 0 freezes every Time.deltaTime timer in this class, and
							// the enemies if they use scaled time. It is set back to 1 by the continue
							// button, the ad dialog buttons and on leaving or restarting the level.
							Time.timeScale = 0; //Pausa o jogo
							pause = true; //Estado de pause
						}
					} else { //Se não Se o jogo estiver pausado
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.3f), Screen.width / 12, Screen.height / 18), proximaFase); //Imagem - Continuar//
						if (GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.3f), Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || (Input.GetKeyDown (KeyCode.Escape) && Time.frameCount != framePause)) { //Se clicar no botão invisível ou se apertarmos esc
							framePause = Time.frameCount; //Marca o frame do pause
							Time.timeScale = 1; //Continua o jogo
							pause = false; //Estado de pause
						}
					}

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.7f), Screen.width / 12, Screen.height / 18), sairDaFase); //Imagem - Sair da fase//
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 2.7f), Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG)) { //Se clicar no botão invisível
						fades.fadeIn = true;
						StartCoroutine (BotaoSairFase ()); //Chama a corrotina para carregar a cena do mundo
					}

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 3.27f), Screen.width / 12, Screen.height / 26), esconderMenu); //Imagem - Esconder menu
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - (Screen.height / 3.27f), Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG)) { //Se clicar no botão invisível
						menuOn = false; //Estado do menu
					}
				} else {
					// The collapsed menu is one short tab, h/26 tall, in the top-right corner.
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas); //Fundo da imagem
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu); //Imagem - Menu
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, 1, Screen.height / 26), bordasBrncVert); //Borda vertical direita da img
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, (Screen.height / 26), Screen.width / 12, 1), bordasBrncHor); //Borda horizontal inferior da img
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG) || (Input.GetKeyDown (KeyCode.Escape) && Time.frameCount != framePause)) { //Se clicar no botão invisível
						framePause = Time.frameCount; //Marca o frame do Esc
						menuOn = true; //Estado do menu
					}
				}
			}
			// msgs picks one full-width image at a time. Values 1 to 5 are the tutorial, 6 is
			// "mission complete" and 7 is shown as msg6 for the defeat message. 0 shows nothing.
			if (msgs == 1) //Se msgs for 1
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height /2), msg1); //Desenha a imagem da msg1
			if (msgs == 2) //Se msgs for 2
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height /2), msg2); //Desenha a imagem da msg2
			if (msgs == 3) //Se msgs for 3
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height /2), msg3); //Desenha a imagem da msg3
			if (msgs == 4) //Se msgs for 4
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height /2), msg4); //Desenha a imagem da msg4
			if (msgs == 5) //Se msgs for 5
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height /2), msg5); //Desenha a imagem da msg5
			if (msgs == 6) //Se msgs for 6
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height /2), missaoCompleta); //Desenha a imagem da missaoCompleta
			if(msgs == 7) //Se msgs for 7
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height /2), msg6); //Desenha a imagem da msg6
		}

		//Vitória - Fundo com botões//
		if (mostrarPontos) { //Se mostrarPontos for true
			//Fundo//
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas); //Fundo da imagem
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor); //Borda horizontal superior da img
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert); //Borda vertical esquerda da img
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 3) + (Screen.height / 3), Screen.width / 2, 1), bordasBrncHor); //Borda horizontal inferior da img
			GUI.DrawTexture (new Rect ((Screen.width / 4) + (Screen.width / 2), Screen.height / 3, 1, Screen.height / 3), bordasBrncVert); //Borda vertical direita da img

			//Botões//
			//Border - Botão 1//
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 2) + (Screen.height / 9), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal superior da img 1
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 2) + (Screen.height / 9), 1, Screen.height / 25), bordasBrncVert); //Borda vertical esquerda da img 1
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 2) + (Screen.height / 9) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal inferior da img 1
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5) + (Screen.width / 10) - 1, (Screen.height / 2) + (Screen.height / 9), 1, Screen.height / 25), bordasBrncVert); //Borda vertical direita da img 1
			//Border - Botão 2//
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 2) + (Screen.height / 9), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal superior da img 2
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 2) + (Screen.height / 9), 1, Screen.height / 25), bordasBrncVert); //Borda vertical esquerda da img 2
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 2) + (Screen.height / 9) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal inferior da img 2
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10) + (Screen.width / 10) - 1, (Screen.height / 2) + (Screen.height / 9), 1, Screen.height / 25), bordasBrncVert); //Borda vertical direita da img 2
			//Border - Botão 3//
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 20), (Screen.height / 2) + (Screen.height / 9), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal superior da img 3
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 20), (Screen.height / 2) + (Screen.height / 9), 1, Screen.height / 25), bordasBrncVert); //Borda vertical esquerda da img 3
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 20), (Screen.height / 2) + (Screen.height / 9) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal inferior da img 3
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 20) + (Screen.width / 10) - 1, (Screen.height / 2) + (Screen.height / 9), 1, Screen.height / 25), bordasBrncVert); //Borda vertical direita da img 3

			//Mostrando os pontos//
			//Pontuação Alta//
			if (pontuacao >= 3500) { //Se pontuação maior ou igual a 3500
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta); //Desenha a imagem da pontuacaoAlta
			}
			//Pontuação Media//
			if (pontuacao >= 2000 && pontuacao < 3500) { //Se pontuação entre 2000 e 3500
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia); //Desenha a imagem da pontuacaoMedia
			}
			//Pontuação Baixa//
			if (pontuacao < 2000) { //Se pontuação abaixo de 2000
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa); //Desenha a imagem da pontuacaoBaixa
			}

			//Label//
			GUI.Label (new Rect ((Screen.width / 3), (Screen.height / 2), Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			// The displayed reward must match the coroutines: 3 TP when Fase1Comp is missing, 1 TP
			// after that.
			if(PlayerPrefs.HasKey("Fase1Comp")) //Se a fase já foi compleada anteriormente
				GUI.Label (new Rect ((Screen.width / 3), (Screen.height / 2) + (Screen.height / 30), Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else //Se não
				GUI.Label (new Rect ((Screen.width / 3), (Screen.height / 2) + (Screen.height / 30), Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);

			//Botões//
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5.5f), (Screen.height / 2) + (Screen.height / 9), Screen.width / 15, Screen.height / 25), jogarNovamente); //Imagem - Jogar Novamente//
			if (GUI.Button (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 2) + (Screen.height / 9), Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) && !botaoVitoriaClicado) { //Botão 1
				botaoVitoriaClicado = true;
				fades.fadeIn = true;
				StartCoroutine (BotaoJogarNovamente ()); //Chama o método
			}
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 8.7f), (Screen.height / 2) + (Screen.height / 9), Screen.width / 15, Screen.height / 25), sairDaFase);
			if ((GUI.Button (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 2) + (Screen.height / 9), Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) && !botaoVitoriaClicado) { //Botão 2
				botaoVitoriaClicado = true;
				fades.fadeIn = true;
				StartCoroutine (BotaoSairFase ()); //Chama o método
			}
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 28), (Screen.height / 2) + (Screen.height / 9), Screen.width / 15, Screen.height / 25), proximaFase); //Imagem - Próxima fase//
			if (GUI.Button (new Rect ((Screen.width / 2) - (Screen.width / 20), (Screen.height / 2) + (Screen.height / 9), Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) && !botaoVitoriaClicado) { //Botão 3
				botaoVitoriaClicado = true;
				fades.fadeIn = true;
				StartCoroutine (BotaoProximaFase ()); //Chama o método
			}
		}

		//Derrota - Fundo com botões//
		if (mostrarDerrota) { //Se mostrarDerrota for verdadeiro
			//Fundo//
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 4) + (Screen.height / 5), Screen.width / 2, Screen.height / 5.5f), fundoLevas); //Fundo da imagem
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 4) + (Screen.height / 5), Screen.width / 2, 1), bordasBrncHor); //Borda horizontal superior da img
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 4) + (Screen.height / 5), 1, Screen.height / 5.5f), bordasBrncVert); //Borda vertical esquerda da img
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 4) + (Screen.height / 5) + (Screen.height / 5.5f), Screen.width / 2, 1), bordasBrncHor); //Borda horizontal inferior da img
			GUI.DrawTexture (new Rect ((Screen.width / 4) + (Screen.width / 2), (Screen.height / 4) + (Screen.height / 5), 1, Screen.height / 5.5f), bordasBrncVert); //Borda vertical direita da img

			//Botões//
			//Border - Botão 1//
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal superior da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert); //Borda vertical esquerda da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 4) + (Screen.height / 3.1f) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal inferior da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5) + (Screen.width / 10) - 1, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert); //Borda vertical direita da img
			//Border - Botão 2//
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal superior da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert); //Borda vertical esquerda da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 4) + (Screen.height / 3.1f) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal inferior da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10) + (Screen.width / 10) - 1, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert); //Borda vertical direita da img

			//Label//
			GUI.Label (new Rect (Screen.width / 2 - (Screen.width / 7.5f), (Screen.height / 2), Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);

			//Botões//
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5.5f), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), jogarNovamente); //Imagem - Jogar Novamente//
			if (GUI.Button (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) { //Botão 1
				fades.fadeIn = true;
				StartCoroutine (BotaoJogarNovamente ()); //Chama o método
			}
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 8.7f), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), sairDaFase);
			if (GUI.Button (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) { //Botão 2
				fades.fadeIn = true;
				StartCoroutine (BotaoSairFase ()); //Chama o método
			}
		}

		//Anuncio - Fundo com botões//
		if (mensagemAnuncio) { //Se mensagemAnuncio for verdadeiro
			//Fundo//
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 4) + (Screen.height / 6.2f), Screen.width / 2, Screen.height / 4.5f), fundoLevas); //Fundo da imagem
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 4) + (Screen.height / 6.2f), Screen.width / 2, 1), bordasBrncHor); //Borda horizontal superior da img
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 4) + (Screen.height / 6.2f), 1, Screen.height / 4.5f), bordasBrncVert); //Borda vertical esquerda da img
			GUI.DrawTexture (new Rect (Screen.width / 4, (Screen.height / 4) + (Screen.height / 6.2f) + (Screen.height / 4.5f), Screen.width / 2, 1), bordasBrncHor); //Borda horizontal inferior da img
			GUI.DrawTexture (new Rect ((Screen.width / 4) + (Screen.width / 2), (Screen.height / 4) + (Screen.height / 6.2f), 1, Screen.height / 4.5f), bordasBrncVert); //Borda vertical direita da img

			//Botões//
			//Border - Botão 1//
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal superior da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert); //Borda vertical esquerda da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 4) + (Screen.height / 3.1f) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal inferior da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5) + (Screen.width / 10) - 1, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert); //Borda vertical direita da img
			//Border - Botão 2//
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal superior da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert); //Borda vertical esquerda da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 4) + (Screen.height / 3.1f) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor); //Borda horizontal inferior da img
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 10) + (Screen.width / 10) - 1, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert); //Borda vertical direita da img

			//Se não tiver mais espaço para soldados//
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) { //Se o jogador não tiver moedas e passar mais de dois segundos
				GUI.Label (new Rect (Screen.width / 3.90f, Screen.height / 4 + (Screen.height / 5.3f), Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 80 moedas.", interfaceScript.estiloUI);
				// recompensa is rewritten every frame while the dialog shows. OferecerAnuncio
				// later uses it to grant either 80 coins (1) or full planet life (2).
				recompensa = 1; //Recompensa 1 = 80 moedas
			} else {
				//Se o planeta está morrendo//
				GUI.Label (new Rect (Screen.width / 3.90f, Screen.height / 4 + (Screen.height / 5.3f), Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2; //Recompensa 2 = revitalizar planeta
			}

			//Botões//
			GUI.DrawTexture (new Rect ((Screen.width / 2) - (Screen.width / 5.5f), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), proximaFase); //Imagem - Confirmar//
			if (GUI.Button (new Rect ((Screen.width / 2) - (Screen.width / 5), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) { //Botão 1
				// The game resumes before the ad. MostrarAd set to 1 is a request; OferecerAnuncio
				// waits for the value 2 before paying out.
				Time.timeScale = 1; //Despausa o jogo
				PlayerPrefs.SetInt ("MostrarAd", 1); //Mostra o anúncio
				confirmar = true; //Confirma que clicou
				mensagemAnuncio = false; //Para de mostrar a mensagem
			}
			GUI.DrawTexture (new Rect ((Screen.width / 2) + (Screen.width / 8.7f), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), sairDaFase);
			if (GUI.Button (new Rect ((Screen.width / 2) + (Screen.width / 10), (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) { //Botão 2
				Time.timeScale = 1; //Despausa o jogo
				// Declining also sets viuAnuncio. That stops OferecerAnuncio entirely, so the ad
				// is never offered again in this run.
				viuAnuncio = true; //Marca que já viu o anuncio
				mensagemAnuncio = false; //Para de mostrar a mensagem
			}
		}
	}

	//Método para carregar a cena Mundo 1 com Fade Out//
	public virtual IEnumerator BotaoSairFase ()
	{
		//Se a missão foi completa e ganhou pontuação//
		if (mostrarPontos == true) { //Se mostrarPontos for true
			if (PlayerPrefs.HasKey ("Fase1Comp")) { //Se já tem a chave de fase1Completa
				// The wait comes before the save and the load so the fade finishes first.
				// WaitForSeconds uses scaled time, so it does not advance while Time.timeScale is
				// 0.
				yield return new WaitForSeconds (fades.tempoFade); //Espera o tempo do Fade acabar
				// GetInt returns 0 when "Tripu" has never been saved, so the first reward starts
				// the total from 0.
				pontosTripu = PlayerPrefs.GetInt ("Tripu"); //Pega o valor atual de Tripu
				pontosTripu += 1; //Soma 1Tripu
				PlayerPrefs.SetInt ("Tripu", pontosTripu); //Salva esse valor novo de Tripu
				PlayerPrefs.Save (); //Salva os dados do jogo
				Application.LoadLevel ("Mundo 1");
			} else { //Se não tiver a chave fase1Completa
				yield return new WaitForSeconds (fades.tempoFade); //Espera o tempo do Fade acabar
				pontosTripu = PlayerPrefs.GetInt ("Tripu"); //Pega o valor atual de Tripu
				pontosTripu += 3; //Soma 3Tripu
				PlayerPrefs.SetInt ("Tripu", pontosTripu); //Salva esse valor novo de Tripu
				// Marking the stage complete here means later wins only pay 1 TP.
				PlayerPrefs.SetString ("Fase1Comp", "Completa"); //Salva que a fase foi completa
				PlayerPrefs.Save (); //Salva os dados do jogo
				Application.LoadLevel ("Mundo 1");
			}
		//Se não foi completa a missão e/ou não ganhou pontuação
		} else {
			Time.timeScale = 1; //Despausa o jogo
			yield return new WaitForSeconds (fades.tempoFade); //Espera o tempo do Fade acabar
			Application.LoadLevel ("Mundo 1"); //Carrega a cena Mundo 1
		}
	}

	//Método para recarregar a Cena com Fade//
	public virtual IEnumerator BotaoJogarNovamente ()
	{
		//Se a missão foi completa e ganhou pontuação//
		if (mostrarPontos == true) { //Se mostrarPontos for true
			if (PlayerPrefs.HasKey ("Fase1Comp")) { //Se já tem a chave de fase1Completa
				yield return new WaitForSeconds (fades.tempoFade); //Espera o tempo do Fade acabar
				pontosTripu = PlayerPrefs.GetInt ("Tripu"); //Pega o valor atual de Tripu
				pontosTripu += 1; //Soma 1Tripu
				PlayerPrefs.SetInt ("Tripu", pontosTripu); //Salva esse valor novo de Tripu
				PlayerPrefs.Save (); //Salva os dados do jogo
				Application.LoadLevel ("Fase 1");
			} else { //Se não tiver a chave fase1Completa
				yield return new WaitForSeconds (fades.tempoFade); //Espera o tempo do Fade acabar
				pontosTripu = PlayerPrefs.GetInt ("Tripu"); //Pega o valor atual de Tripu
				pontosTripu += 3; //Soma 3Tripu
				PlayerPrefs.SetInt ("Tripu", pontosTripu); //Salva esse valor novo de Tripu
				PlayerPrefs.SetString ("Fase1Comp", "Completa"); //Salva que a fase foi completa
				PlayerPrefs.Save (); //Salva os dados do jogo
				Application.LoadLevel ("Fase 1");
			}
		//Se não foi completa a missão e/ou não ganhou pontuação
		} else {
			Time.timeScale = 1; //Despausa o jogo
			yield return new WaitForSeconds (fades.tempoFade); //Espera o FadeIn terminar
			Application.LoadLevel ("Fase 1"); //Carrega a cena
		}
	}

	//Método para carregar a próxima fase//
	public virtual IEnumerator BotaoProximaFase ()
	{
		// This button only exists on the win dialog, so it pays TP without checking mostrarPontos.
		if (PlayerPrefs.HasKey ("Fase1Comp")) { //Se já tem a chave de fase1Completa
			yield return new WaitForSeconds (fades.tempoFade); //Espera o tempo do Fade acabar
			pontosTripu = PlayerPrefs.GetInt ("Tripu"); //Pega o valor atual de Tripu
			pontosTripu += 1; //Soma 1Tripu
			PlayerPrefs.SetInt ("Tripu", pontosTripu); //Salva esse valor novo de Tripu
			PlayerPrefs.Save (); //Salva os dados do jogo
			Application.LoadLevel ("Fase 2");
		} else { //Se não tiver a chave fase1Completa
			yield return new WaitForSeconds (fades.tempoFade); //Espera o tempo do Fade acabar
			pontosTripu = PlayerPrefs.GetInt ("Tripu"); //Pega o valor atual de Tripu
			pontosTripu += 3; //Soma 3Tripu
			PlayerPrefs.SetInt ("Tripu", pontosTripu); //Salva esse valor novo de Tripu
			PlayerPrefs.SetString ("Fase1Comp", "Completa"); //Salva que a fase foi completa
			PlayerPrefs.Save (); //Salva os dados do jogo
			Application.LoadLevel ("Fase 2");
		}
	}
	

	//Método para mostrar o anúncio//
	public virtual void OferecerAnuncio ()
	{
		//Se não perdeu e não está no processo de ver o anúncio//
		if (perdeu == false && viuAnuncio == false && ganhou == false) {
			//Tempo de tolerância//
			tempoVerificar = tempoVerificar + (1 * Time.deltaTime); //Verificando se tem alguma nave em cena.
			// tempoTolerancia measures how long no "Aeronave" has been on the field. It resets
			// whenever one is found, so "low coins" only counts after 2 s with none deployed.
			tempoTolerancia = tempoTolerancia + (1 * Time.deltaTime); //Tolerância pra não mostrar o anúncio de cara no início do jogo

			//Rodando a cada 0.5 segundos//
			if (tempoVerificar >= 0.5f) {
				naveEmCena = GameObject.FindWithTag ("Aeronave"); //Procurando alguma nave em cena
				if (naveEmCena != null) { //Se encontrou alguma nave
					tempoTolerancia = 0; //Reseta o tempoTolerancia//
					tempoVerificar = 0; //Reserta o tempo de rodar//
				} else //Se não achou 
					tempoVerificar = 0; //Reseta o tempo de rodar
			}

			//Código para mostrar o anúncio//
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50) { //Se o jogador não tiver moedas e passar mais de dois segundos, ou se o planeta estiver com pouca vida
				if (confirmar == false) { //Se ainda não confirmou
					// Until the player answers, the game stays paused and this branch reruns every
					// frame. tempoTolerancia also stops counting while paused.
					Time.timeScale = 0; //Pausa o jogo
					mensagemAnuncio = true; //Ativa a mensagem de anúncio
				} else { //Se já confirmou
					// MostrarAd works as a handshake: this class writes 1 to ask for the ad and
					// treats 2 as shown. It resets to 0 so the reward is paid only once.
					if (PlayerPrefs.GetInt ("MostrarAd") == 2) { //Se mostrou o anúncio
						PlayerPrefs.SetInt ("MostrarAd", 0); //Seta pra zero
						if (recompensa == 1) //Se recompensa 1 = 80 moedas
							interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 80; //Soma 80 moedas
						else //Se não
							planeta1Script.vida = 100; //Cura o planeta
						// viuAnuncio ends all further offers, so a level gives at most one ad
						// reward.
						viuAnuncio = true; //Marca que já viu o anúncio
					}
				}
			}
		}
	}

	//Método - Verificar Nave1//
	public virtual void VerificarNave1 ()
	{
		if (!usouOutraNave) { //Se não usou outra nave
			navesEmCena = GameObject.FindGameObjectsWithTag ("Aeronave"); //Procura naves com a tag Aeronave

			foreach (GameObject ua in navesEmCena) { //Para cada nave na lista (desde a 0 até a última (que é o length))
				// Matches the default name Unity gives an instance of a prefab called "Nave1". A
				// renamed prefab or instance would count as another craft.
				if (ua.name != "Nave1(Clone)") { //Se o nome da nave não for Nave1(Clone)
					print ("Conquista falhou!"); //Faz debug
					usouOutraNave = true; //Não foi a nave 1
					conquistaLiberada = false; //Não liberou
				} else { //Se ela usou a nave 1
					// Its effect lasts only until Update recomputes conquistaLiberada right after
					// this method returns.
					conquistaLiberada = true; //Liberou
				}
			}
		}
	}
}
