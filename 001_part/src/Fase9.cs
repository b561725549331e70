using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase9 : MonoBehaviour {
	
	// Scripts
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	public Planeta1 planeta1Script;
	public Protecao protecaoScript;
	public Fades fades;
	
	// Texturas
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
	
	// Contadores
	public float tempo; // tempo que conta pra mostrar as mensagens
	public float tempoLevas; // tempo que conta pra contar levas
	public float tempoSpawn;
	public float tempoPerdeu;
	public int levas; // levas mostradas na tela
	public int pontosTripu;
	
	// Mensagens
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	public int msgs; // int pra deixar controlar as mensagens
	
	// Booleanas
	public bool comecou;
	public bool pause;
	public bool menuOn;
	
	// GameObjects de inimigos
	public GameObject inimigo1;
	public GameObject inimigo2;
	public GameObject inimigo3;
	
	// Booleanas que controlam as levas
	public bool leva1;
	public bool leva2;
	public bool leva3;
	public bool leva4;
	public bool leva5;
	public bool leva6;
	public bool leva7;
	public bool leva8;
	public bool leva9;
	public bool leva10;
	
	// Booleanas de ganho e perda
	public bool ganhou;
	public bool perdeu;
	public bool existeInimigo;
	
	public GameObject inimigoPresente;
	public bool mostrarPontos;
	public bool mostrarDerrota;
	public int pontuacao;
	public int pontuacaoAnterior; // guarda pontuacao feito antes da atual
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	
	// Contadores que verificam se ha nave do player na cena
	public float tempoVerificar;
	public float tempoTolerancia;
	public GameObject naveEmCena;
	public bool mensagemAnuncio;
	public bool viuAnuncio;
	public bool confirmar;
	public int recompensa;
	private bool saindoFase; // evita iniciar a saida mais de uma vez
	
	// Essas variaveis fazem parte da conquista da Nave 7
	public GameObject[] navesEmCena;
	public bool usouOutraNave;
	public bool conquistaLiberada;
	
	/// <summary>
	/// The level opens with strategy selection on. Tempo and OferecerAnuncio do not run until
	/// interfacePronta is true.
	/// </summary>
	public void Start()
	{
		levas = 0; // inicia exibindo 0 levas
		
		// Iniciando a fase pausada para o player ajustar a estrategia
		interfaceScript.selecaoEstrategia = true;
	}
	
	public void Update()
	{
		// Contando tempo as missoes das levas
		// Controlando levas que serão enviadas ao planeta
		if(interfaceScript.interfacePronta)
		{
			Tempo();
			OferecerAnuncio();
		}
		
		// Ships are only checked while waves are running, so ships present during the intro do not
		// count for the achievement.
		if(comecou) // Se inimigos comecarem a aparecer
			VerificarNave7(); // Verifica se player usou a Nave 7 na fase
		
		// Caso o player ganhe a Conquista da Nave 7
		if(ganhou == true && !PlayerPrefs.HasKey ("Conquista11") && conquistaLiberada == true) 
		{
			print ("Conquista liberada!");
			PlayerPrefs.SetInt ("Conquistas", 11);
			PlayerPrefs.SetString ("Conquista11", "Liberada");
		}
	}
	
	public void Tempo()
	{
		bool ahn;
		ahn = true;
		
		// Time.deltaTime is 0 while Time.timeScale is 0, so pausing or the ad prompt freezes every
		// timer here.
		tempo += 1 * Time.deltaTime; // Faz tempo contar
		
		if(ganhou != true)
		{
			// The intro windows are 1 second long, but msgs keeps its last value between them. For
			// example, message 1 stays up from 2s until message 2 replaces it at 5s.
			if(tempo >= 2 && tempo < 3) // Mostra a mensagem 1 em um tempo determinado
			{
				msgs = 1;
			}
			
			if(tempo >= 5 && tempo < 6) // Mostra a mensagem 2 em um tempo determinado
			{
				msgs = 2;
			}
			
			if(tempo >= 6 && tempo < 7) // Mostra a mensagem 3 em um tempo determinado
			{
				msgs = 3;
			}
			
			if(tempo >= 7 && tempo < 8) // Mostra a mensagem 4 em um tempo determinado
			{
				msgs = 4;
			}
			
			if(tempo >= 8 && tempo < 9) // Mostra a mensagem 5 em um tempo determinado
			{
				msgs = 5;
			}
			
			// comecou starts the waves. It is set inside a 1-second window, so a frame gap longer
			// than that would skip it.
			if(tempo >= 9 && tempo < 10) // Esconde as mensagens e inicia a fase
			{
				comecou = true; // Importante, substitui a fase para jogo
				msgs = 0;
			}
		}
		
		if(comecou == true)
		{
			tempoLevas += 1 * Time.deltaTime; // Faz o contador de tempo de levas contar
			interfaceScript.interfaceBasica = true;
		
			// Loop de inimigos
			if(existeInimigo != true) // Se não existir inimigo
			{
				// inimigoPresente caches one enemy found by tag. Unity treats a destroyed object
				// as false, so this branch searches again only after that enemy is gone.
				if(!inimigoPresente)
				{
					tempoSpawn += 1 * Time.deltaTime; // Conta tempo entre levas
					// In the frame a new enemy is found, existeInimigo stays false until the next
					// frame. The wave blocks below still wait because tempoSpawn was just reset
					// and is far below 3.
					inimigoPresente = GameObject.FindWithTag("Inimigo"); // Pega valor do inimigo
					
					// Se todas as levas foram completadas e as mensagens apareceram
					if(leva10 == ahn && !ganhou && !(tempoSpawn < 3))
					{
						msgs = 6;
						// tempo is reused after the win as the delay before scoring. It restarts
						// at 0 so the "mission complete" texture (msgs 6) shows for 3 seconds. The
						// ganhou check keeps the intro messages from replaying.
						tempo = 0;
						
						// Booleanas que finalizam a fase
						ganhou = true;
						// Clearing comecou stops wave timing, hides the counters in OnGUI and
						// stops VerificarNave7.
						comecou = false;
						interfaceScript.interfaceBasica = false;
					}
				}
				else
					existeInimigo = true;
			}
			else if(!inimigoPresente)
			{
				tempoSpawn = 0; // Reinicia o tempo da leva atual
				existeInimigo = false;
			}
			
			// Wave 1 has no 3-second wait. It spawns in the first frame after comecou turns true,
			// because levas starts at 0 from Start.
			if(existeInimigo != true && levas == 0 && leva1 != true) // Se não tiverem inimigos na tela, exibir 0 levas e a leva 1 ainda não ter sido enviada
			{
				Instantiate (inimigo1, new Vector2 (3.2f, 0), Quaternion.identity); // Direita
				Instantiate (inimigo2, new Vector2 (0f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-3.2f, 0), Quaternion.identity); // Esquerda
				
				leva1 = true; // Marca que leva1 foi enviada
				levas = 1; // Diz a posição da próxima leva
			}
			
			// Each wave needs the previous wave's flag, the matching levas count, its own flag
			// still false, and 3 seconds with no enemy. Only one wave can advance per clearing,
			// and no wave can be sent twice.
			if(existeInimigo != true && levas == 1 && leva1 == ahn && leva2 != true && !(tempoSpawn < 3)) // Se não tiverem inimigos na tela, exibir 1 levas, a leva 1 ter acabado
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo1, new Vector2 (3.2f, 0), Quaternion.identity); // Direita
				Instantiate (inimigo3, new Vector2 (0, -5.3f), Quaternion.identity); // Embaixo
				Instantiate (inimigo1, new Vector2 (-3.2f, 0), Quaternion.identity); // Esquerda
				
				leva2 = true;
				levas = 2;
			}
			
			if(existeInimigo != true && levas == 2 && leva2 == ahn && leva3 != true && !(tempoSpawn < 3))
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo1, new Vector2 (3.2f, 0), Quaternion.identity); // Direita
				Instantiate (inimigo1, new Vector2 (1f, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo3, new Vector2 (0f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-1f, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo1, new Vector2 (-3.2f, 0), Quaternion.identity); // Esquerda
				
				leva3 = true;
				levas = 3;
			}
			
			if(existeInimigo != true && levas == 3 && leva3 == ahn && leva4 != true && !(tempoSpawn < 3))
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo3, new Vector2 (3.2f, 0.5f), Quaternion.identity); // Direita-cima
				Instantiate (inimigo1, new Vector2 (3.2f, -0.5f), Quaternion.identity); // Direita-baixo
				Instantiate (inimigo1, new Vector2 (1f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo2, new Vector2 (0, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo1, new Vector2 (-1f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-3.2f, 0.5f), Quaternion.identity); // Esquerda-cima
				Instantiate (inimigo1, new Vector2 (-3.2f, -0.5f), Quaternion.identity); // Esquerda-baixo
				
				leva4 = true;
				levas = 4;
			}
			
			if(existeInimigo != true && levas == 4 && leva4 == ahn && leva5 != true && !(tempoSpawn < 3))
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo1, new Vector2 (3.2f, 0.5f), Quaternion.identity); // Direita-cima
				Instantiate (inimigo1, new Vector2 (3.2f, -0.5f), Quaternion.identity); // Direita-baixo
				Instantiate (inimigo1, new Vector2 (1f, -5.3f), Quaternion.identity); // Embaixo
				Instantiate (inimigo2, new Vector2 (0, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-1f, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo1, new Vector2 (-3.2f, 0.5f), Quaternion.identity); // Esquerda-cima
				Instantiate (inimigo3, new Vector2 (-3.2f, -0.5f), Quaternion.identity); // Esquerda-baixo
				
				leva5 = true;
				levas = 5;
			}
			
			if(existeInimigo != true && levas == 5 && leva5 == ahn && leva6 != true && !(tempoSpawn < 3))
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo2, new Vector2 (3.2f, 1f), Quaternion.identity); // Direita-cima
				Instantiate (inimigo1, new Vector2 (3.2f, 0f), Quaternion.identity); // Direita
				Instantiate (inimigo1, new Vector2 (3.2f, -1f), Quaternion.identity); // Direita-baixo
				Instantiate (inimigo1, new Vector2 (1f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo3, new Vector2 (0, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo1, new Vector2 (-1f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-3.2f, 1f), Quaternion.identity); // Esquerda-cima
				Instantiate (inimigo1, new Vector2 (-3.2f, 0f), Quaternion.identity); // Esquerda
				Instantiate (inimigo1, new Vector2 (-3.2f, -1f), Quaternion.identity); // Esquerda-baixo
				
				leva6 = true;
				levas = 6;
			}
			
			if(existeInimigo != true && levas == 6 && leva6 == ahn && leva7 != true && !(tempoSpawn < 3))
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo1, new Vector2 (3.2f, 1f), Quaternion.identity); // Direita-cima
				Instantiate (inimigo1, new Vector2 (3.2f, 0f), Quaternion.identity); // Direita
				Instantiate (inimigo1, new Vector2 (3.2f, -1f), Quaternion.identity); // Direita-baixo
				Instantiate (inimigo1, new Vector2 (1f, -5.3f), Quaternion.identity); // Embaixo
				Instantiate (inimigo3, new Vector2 (0, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-1f, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo1, new Vector2 (-3.2f, 1f), Quaternion.identity); // Esquerda-cima
				Instantiate (inimigo1, new Vector2 (-3.2f, 0f), Quaternion.identity); // Esquerda
				Instantiate (inimigo2, new Vector2 (-3.2f, -1f), Quaternion.identity); // Esquerda-baixo
				
				leva7 = true;
				levas = 7;
			}
			
			if(existeInimigo != true && levas == 7 && leva7 == ahn && leva8 != true && !(tempoSpawn < 3))
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // Direita-cima
				Instantiate (inimigo1, new Vector2 (3.2f, 0.5f), Quaternion.identity); // Direita-cima
				Instantiate (inimigo1, new Vector2 (3.2f, -0.5f), Quaternion.identity); // Direita-baixo
				Instantiate (inimigo1, new Vector2 (3.2f, -1.5f), Quaternion.identity); // Direita-baixo
				Instantiate (inimigo1, new Vector2 (1f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo3, new Vector2 (0, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo1, new Vector2 (-1f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-3.2f, 1.5f), Quaternion.identity); // Esquerda-cima
				Instantiate (inimigo1, new Vector2 (-3.2f, 0.5f), Quaternion.identity); // Esquerda-cima
				Instantiate (inimigo1, new Vector2 (-3.2f, -0.5f), Quaternion.identity); // Esquerda-baixo
				Instantiate (inimigo2, new Vector2 (-3.2f, -1.5f), Quaternion.identity); // Esquerda-baixo
				
				leva8 = true;
				levas = 8;
			}
			
			if(existeInimigo != true && levas == 8 && leva8 == ahn && leva9 != true && !(tempoSpawn < 3))
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo1, new Vector2 (3.2f, 1f), Quaternion.identity); // Direita-cima
				Instantiate (inimigo3, new Vector2 (3.2f, 0), Quaternion.identity); // Direita
				Instantiate (inimigo1, new Vector2 (3.2f, -1f), Quaternion.identity); // Direita-baixo
				Instantiate (inimigo1, new Vector2 (1f, -5.3f), Quaternion.identity); // Embaixo
				Instantiate (inimigo2, new Vector2 (0, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-1f, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo1, new Vector2 (-3.2f, 1f), Quaternion.identity); // Esquerda-cima
				Instantiate (inimigo3, new Vector2 (-3.2f, 0), Quaternion.identity); // Esquerda
				Instantiate (inimigo1, new Vector2 (-3.2f, -1f), Quaternion.identity); // Esquerda-baixo
				
				leva9 = true;
				levas = 9;
			}
			
			if(existeInimigo != true && levas == 9 && leva9 == ahn && leva10 != true && !(tempoSpawn < 3))
			{
				tempoSpawn = 0; // Reinicia o tempo
				
				Instantiate (inimigo1, new Vector2 (3.2f, 1f), Quaternion.identity); // Direita-cima
				Instantiate (inimigo2, new Vector2 (3.2f, 0), Quaternion.identity); // Direita
				Instantiate (inimigo1, new Vector2 (3.2f, -1f), Quaternion.identity); // Direita-baixo
				Instantiate (inimigo3, new Vector2 (1f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo2, new Vector2 (0, -5.3f), Quaternion.identity); // Em baixo
				Instantiate (inimigo3, new Vector2 (-1f, 5.3f), Quaternion.identity); // Em cima
				Instantiate (inimigo1, new Vector2 (-3.2f, 1f), Quaternion.identity); // Esquerda-cima
				Instantiate (inimigo2, new Vector2 (-3.2f, 0), Quaternion.identity); // Esquerda
				Instantiate (inimigo1, new Vector2 (-3.2f, -1f), Quaternion.identity); // Esquerda-baixo
				
				// leva10 is the flag the win check above waits for. After this block no further
				// wave can spawn.
				leva10 = true;
				levas = 10;
			}
		}
		
		// If pra dar o jogador as recompensas
		if(ganhou == true && mostrarPontos != true)
		{
			// Scoring waits 3 seconds after the win. Setting mostrarPontos in every branch below
			// makes this block run only once per win.
			if(tempo >= 3)
			{
				// The stored best is read before any write, so the comparisons below use the old
				// best and not the score just saved.
				pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase9"); // Pega pontuação da fase anterior
				
				msgs = 0;
				// Score is 10 points per unit of planet health, protection health and money.
				// Example: planet 100, protection 50, money 120 gives 1000 + 500 + 1200 = 2700,
				// which falls in the "Media" band.
				pontuacao += planeta1Script.vida * 10;
				pontuacao += protecaoScript.vida * 10;
				pontuacao += interfaceScript.dinheiroAtual * 10;
				
				// Se a chave ainda não existir, cria ela
				if(!PlayerPrefs.HasKey ("PontosFase9"))
				{
					PlayerPrefs.SetInt ("PontosFase9", pontuacao);
				}
				// Caso haja, verifica se pontuação atual é maior que a antiga
				else if(pontuacao > pontuacaoAnterior)
				{
					PlayerPrefs.SetInt ("PontosFase9", pontuacao);
				}
				
				// Bands: 3500 and up is "Alta", 2000 to 3499 is "Media", below 2000 is "Baixa".
				// OnGUI uses the same limits to pick the texture.
				if(pontuacao >= 3500)
				{
					if(!PlayerPrefs.HasKey ("PontuacaoFase9"))
					{
						PlayerPrefs.SetString ("PontuacaoFase9", "Alta");
						mostrarPontos = true;
					}
					else if(pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString ("PontuacaoFase9", "Alta");
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
				
				if(pontuacao >= 2000 && pontuacao < 3500)
				{
					if(!PlayerPrefs.HasKey ("PontuacaoFase9"))
					{
						PlayerPrefs.SetString ("PontuacaoFase9", "Media");
						mostrarPontos = true;
					}
					else if(pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString ("PontuacaoFase9", "Media");
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
				
				// The low rating is written only when no rating exists yet. It never replaces a
				// stored rating.
				if(pontuacao < 2000)
				{
					if(!PlayerPrefs.HasKey ("PontuacaoFase9"))
					{
						PlayerPrefs.SetString ("PontuacaoFase9", "Baixa");
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
			}
		}
		
		// Caso jogador perca
		if(planeta1Script.vida <= 0)
		{
			perdeu = true;
		}
		
		if(perdeu)
		{
			// While perdeu is set, comecou is forced off every frame. This stops waves, the
			// counters and OferecerAnuncio's offer.
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1 * Time.deltaTime;
			
			// The defeat message (msgs 7) shows from 3 to 6 seconds after the loss. After 6
			// seconds the defeat box replaces it. At exactly 6, neither branch runs for that
			// frame.
			if(tempoPerdeu >= 3 && tempoPerdeu < 6)
			{
				msgs = 7; // Mostrar mensagem 7 que jogador perdeu
			}
			else if(tempoPerdeu > 6)
			{
				msgs = 0;
				mostrarDerrota = true;
			}
		}
	}

	/// <summary>
	/// Immediate-mode GUI is redrawn on every GUI event. Rectangles scale with Screen size, so the
	/// layout follows the resolution.
	/// </summary>
	public void OnGUI()
	{
		if(interfaceScript.interfacePronta)
		{
			if(comecou == true)
			{
				// Fundo dos contadores
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect (Screen.width / 2 , Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect (Screen.width / 2 , Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				
				GUI.Label(new Rect (Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2); // Contador de vida do planeta
				GUI.Label(new Rect (Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2); // Contador de tropas
				// Shows how many waves have been sent out of 10, not how many were cleared.
				GUI.Label(new Rect (Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + levas + "/10", interfaceScript.estiloMSG2); // Contador de levas
				
				// Menu de pause
				if(menuOn)
				{
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, (Screen.height / 18)), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, 1, (Screen.height / 18)), bordasBrncVert);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, 1, Screen.height / 18), bordasBrncVert);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, 1, Screen.height / 18), bordasBrncVert);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, 1, Screen.height / 26), bordasBrncVert);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, (Screen.height / 18)), jogarNovamente);
					if(GUI.Button (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG))// Botao de jogar novamente
					{
						// Starts the fade and reloads after fades.tempoFade. Used from the pause
						// menu, so mostrarPontos is false and no points are given.
						fades.fadeIn = true;
						StartCoroutine (BotaoJogarNovamente ()); // Transicao suave e jogador eh direcionado a fase 9
					}
					
					// Botao de pause
					if(!pause)
					{
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause); // Textura de pause
						// Escape is taken once per frame, by the first button that reads it, so one press acts once.
						if(GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())// Botao de pause
						{
							// timeScale 0 freezes everything driven by Time.deltaTime, including
							// waves and the loss timer. OnGUI still runs, so the unpause button
							// keeps working.
							Time.timeScale = 0;
							pause = true;
						}
					}
					else
					{
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase); // Textura de despause
						if(GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())// Botao de despause
						{
							Time.timeScale = 1;
							pause = false;
						}
					}
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
					// Only the button leaves the level while the menu is open.
					if(GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG))// Botao de sair da fase
					{
						fades.fadeIn = true;
						StartCoroutine (BotaoSairFase ()); // Transicao suave e jogador eh direto para escolha de fase
					}
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
					if(GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG))// Botao pra esconder menu
					{
						menuOn = false;
					}
				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, (Screen.height / 26)), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, (Screen.height / 26)), mostrarMenu);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, 1, (Screen.height / 26)), bordasBrncVert);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, (Screen.height / 26), Screen.width / 12, 1), bordasBrncHor);
					// The collapsed menu shows only a small show-menu button at the top right.
					// Escape opens it too.
					if(GUI.Button (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado()) // Botao pra mostrar menu
					{
						menuOn = true;
					}
				}
			}
			
			// Mensagens que aparecem no jogo
			if(msgs == 1)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg1);
			}
			if(msgs == 2)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg2);
			}
			if(msgs == 3)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg3);
			}
			if(msgs == 4)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg4);
			}
			if(msgs == 5)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg5);
			}
			if(msgs == 6)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), missaoCompleta);
			}
			if(msgs == 7)
			{
				// msgs 7 is the loss message and draws msg6. msgs 6 draws missaoCompleta.
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg6);
			}
		}
		
		if(mostrarPontos)
		{
			// Bordas da caixa de pontuacao
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, Screen.width / 2, (Screen.height / 3)), fundoLevas);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, 1, (Screen.height / 3)), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, (Screen.height / 3)), bordasBrncVert);
			
			// Conchinhas das bordas
			// ESQUERDA BAIXO
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			// DIREITA BAIXO
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			// MEIO BAIXO
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 20 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			// Qual pontuação exibir
			if(pontuacao >= 3500)
			{
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, (Screen.height / 3)), pontuacaoAlta);
			}
			if(pontuacao >= 2000 && pontuacao < 3500)
			{
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, (Screen.height / 3)), pontuacaoMedia);
			}
			if(pontuacao < 2000)
			{
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, (Screen.height / 3)), pontuacaoBaixa);
			}
			
			// Labels importantes
			GUI.Label (new Rect (Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), string.Empty + "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			// The reward shown must match the coroutines: +1 if Fase9Comp exists, otherwise +3.
			if(PlayerPrefs.HasKey ("Fase9Comp"))
				GUI.Label (new Rect (Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), string.Empty + "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label (new Rect (Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), string.Empty + "Recompensa: +3 TP", interfaceScript.estiloMSG);
			// Opcoes
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, (Screen.height / 2 + Screen.height / 9), Screen.width / 15, Screen.height / 25), jogarNovamente);
			if(GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, (Screen.height / 2 + Screen.height / 9), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))// Botao de jogar novamente
			{
				fades.fadeIn = true;
				StartCoroutine (BotaoJogarNovamente ()); // Transicao suave e jogador eh direcionado a fase 9
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + (Screen.width / 8.7f), (Screen.height / 2 + Screen.height / 9), Screen.width / 15, Screen.height / 25), sairDaFase);
			// Escape in the score box leaves the level, which also pays the reward because
			// mostrarPontos is true.
			if((GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, (Screen.height / 2 + Screen.height / 9), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) && !saindoFase)// Botao de sair da fase
			{
				saindoFase = true;
				fades.fadeIn = true;
				StartCoroutine (BotaoSairFase ());
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 28, (Screen.height / 2 + Screen.height / 9), Screen.width / 15, Screen.height / 25), proximaFase);
			// Unlike the other two coroutines, BotaoProximaFase always pays the reward. It is
			// reached only from the score box.
			if(GUI.Button (new Rect (Screen.width / 2 - Screen.width / 20, (Screen.height / 2 + Screen.height / 9), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))// Botão para prosseguir para a fase 10
			{
				fades.fadeIn = true;
				StartCoroutine (BotaoProximaFase ());
			}
		}
		
		if(mostrarDerrota)
		{
			// Bordas da caixa de pontuacao
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, (Screen.height / 5.5f)), fundoLevas);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, 1, (Screen.height / 5.5f)), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5 + Screen.height / 5.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5, 1, (Screen.height / 5.5f)), bordasBrncVert);
			
			// Conchinhas das bordas
			// ESQUERDA BAIXO
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			// DIREITA BAIXO
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			// Labels importantes
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, Screen.width / 3, Screen.height / 25), string.Empty + "Voce perdeu!", interfaceScript.estiloMSG);
			// Opcoes
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, (Screen.height / 4 + Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), jogarNovamente);
			if(GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, (Screen.height / 4 + Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))// Botao de jogar novamente
			{
				fades.fadeIn = true;
				StartCoroutine (BotaoJogarNovamente ()); // Transicao suave e jogador eh direto para fase 9
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + (Screen.width / 8.7f), (Screen.height / 4 + Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), sairDaFase);
			// Escape in the defeat box leaves the level. No points are given, because
			// mostrarPontos is false after a loss.
			if(GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, (Screen.height / 4 + Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape))// Botao de sair da fase
			{
				fades.fadeIn = true;
				StartCoroutine (BotaoSairFase ());
			}
		}
		
		if(mensagemAnuncio)
		{
			// Bordas da caixa de pontuacao
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, (Screen.height / 4.5f)), fundoLevas);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, 1, (Screen.height / 4.5f)), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f, 1, (Screen.height / 4.5f)), bordasBrncVert);
			
			// Conchinhas das bordas
			// ESQUERDA BAIXO
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			// DIREITA BAIXO
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			// Mostrar mensagem dependendo da situação
			if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				GUI.Label (new Rect (Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), string.Empty + "Voce nao tem mais tropas! Veja um anuncio para conseguir 120 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else
			{
				GUI.Label (new Rect (Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), string.Empty + "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			
			// Opcoes
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, (Screen.height / 4 + Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), proximaFase);
			if(GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, (Screen.height / 4 + Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG)) // Botao pra mostrar anuncio
			{
				// Fecha o menu de pausa
				Time.timeScale = 1;
				PlayerPrefs.SetInt ("MostrarAd", 1); // Mostrar anuncio
				confirmar = true;
				mensagemAnuncio = false;
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + (Screen.width / 8.7f), (Screen.height / 4 + Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), sairDaFase);
			if(GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, (Screen.height / 4 + Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape))// Botao de negar anuncio
			{
				// Fecha o menu de pausa
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}

	private int quadroEscape = -1;

	private bool EscapePressionado()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && quadroEscape != Time.frameCount)
		{
			quadroEscape = Time.frameCount;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Leaves to the level map after the fade. When the score box is up, it also pays the level
	/// reward before loading.
	/// </summary>
	public IEnumerator BotaoSairFase() // Voltar para o mapa de fases
	{
		// Mesmo codigo de BotaoProximaFase com a diferenca de que destino sao as escolhas de fase
		if(mostrarPontos)
		{
			// Fase9Comp marks that the first-clear bonus was paid. Later clears add 1 Tripu, and
			// the first clear adds 3 and writes the key.
			if(PlayerPrefs.HasKey ("Fase9Comp"))
			{
				// The wait lets the fade finish before the scene changes. Points are written after
				// the wait, so they are saved only if the coroutine survives until then.
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt ("Tripu"); // Carrega pontos atuais
				
				pontosTripu += 1; // Adiciona pontos extras
				
				PlayerPrefs.SetInt ("Tripu", pontosTripu); // Adiciona pontos
				// Save writes PlayerPrefs to disk before the scene load.
				PlayerPrefs.Save (); // Salva os novos pontos
				Application.LoadLevel ("Mundo 1");
			}
			else
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt ("Tripu"); // Carrega pontos atuais
				
				pontosTripu += 3; // Adiciona pontos extras
				
				PlayerPrefs.SetInt ("Tripu", pontosTripu); // Adiciona pontos
				PlayerPrefs.SetString ("Fase9Comp", "Completa"); // Chave pra adicionar tripu apenas uma vez
				PlayerPrefs.Save (); // Salva os novos pontos
				Application.LoadLevel ("Mundo 1");
			}
		}
		else
		{
			Time.timeScale = 1;
			yield return new WaitForSeconds (fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}

	/// <summary>
	/// Reloads this level after the fade. When the score box is up, it pays the same reward as
	/// leaving.
	/// </summary>
	public IEnumerator BotaoJogarNovamente() // Reinicia a fase
	{
		// Mesmo codigo de BotaoProximaFase com a diferenca de que o destino é a fase 9
		if(mostrarPontos)
		{
			if(PlayerPrefs.HasKey ("Fase9Comp"))
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt ("Tripu"); // Carrega pontos atuais
				
				pontosTripu += 1; // Adiciona pontos extras
				
				PlayerPrefs.SetInt ("Tripu", pontosTripu); // Adiciona pontos
				PlayerPrefs.Save (); // Salva os novos pontos
				Application.LoadLevel ("Fase 9");
			}
			else
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt ("Tripu"); // Carrega pontos atuais
				
				pontosTripu += 3; // Adiciona pontos extras
				
				PlayerPrefs.SetInt ("Tripu", pontosTripu); // Adiciona pontos
				PlayerPrefs.SetString ("Fase9Comp", "Completa"); // Chave pra adicionar tripu apenas uma vez
				PlayerPrefs.Save (); // Salva os novos pontos
				Application.LoadLevel ("Fase 9");
			}
		}
		else
		{
			Time.timeScale = 1;
			yield return new WaitForSeconds (fades.tempoFade);
			Application.LoadLevel ("Fase 9");
		}
	}

	/// <summary>
	/// Loads the next level after the fade and always pays: 3 Tripu on the first clear, 1 after
	/// that.
	/// </summary>
	public IEnumerator BotaoProximaFase() // Entra na fase 10
	{
		if(PlayerPrefs.HasKey ("Fase9Comp"))
		{
			yield return new WaitForSeconds (fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt ("Tripu"); // Carrega pontos atuais
			
			pontosTripu += 1; // Adiciona pontos extras
			
			PlayerPrefs.SetInt ("Tripu", pontosTripu); // Adiciona pontos
			PlayerPrefs.Save (); // Salva os novos pontos
			Application.LoadLevel ("Fase 10");
		}
		else
		{
			yield return new WaitForSeconds (fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt ("Tripu"); // Carrega pontos atuais
			
			pontosTripu += 3; // Adiciona pontos extras
			
			PlayerPrefs.SetInt ("Tripu", pontosTripu); // Adiciona pontos
			PlayerPrefs.SetString ("Fase9Comp", "Completa"); // Chave pra adicionar tripu apenas uma vez
			PlayerPrefs.Save (); // Salva os novos pontos
			Application.LoadLevel ("Fase 10");
		}
	}
	
	/// <summary>
	/// Offers an ad when the player is short of money or the planet is weak. It stops for good once
	/// viuAnuncio is set, whether the ad was watched or refused, and it never runs after a loss.
	/// </summary>
	public void OferecerAnuncio()
	{
		if(perdeu != true && viuAnuncio != true && ganhou != true)
		{
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;
			
			// Esse bloco de comando procura nave na cena pro player nao receber aviso toda hora
			if(tempoVerificar >= 0.5f)
			{
				naveEmCena = GameObject.FindWithTag ("Aeronave"); // Procura se tem alguma nave na cena
					
				if(naveEmCena != null) // Se tiver
				{
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				else
					tempoVerificar = 0;
			}
			
			// Low money (below 40 with the 2-second tolerance) or planet health at or below 50
			// triggers the offer. The health condition needs no tolerance.
			if((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || planeta1Script.vida <= 50)// Se player nao tiver dinheiro pra construir nem protecao ou o planeta tiver morrendo
			{
				// Until the player accepts, the game is frozen and the prompt stays up every frame
				// the condition holds.
				if(confirmar != true)
				{
					Time.timeScale = 0;
					mensagemAnuncio = true;
				}
				else if(PlayerPrefs.GetInt ("MostrarAd") == 2)
				{
					PlayerPrefs.SetInt ("MostrarAd", 0); // Zerar chave
					
					// recompensa is set in OnGUI from the condition at drawing time. 1 gives 120
					// money, and any other value restores planet health to 100.
					if(recompensa == 1)
						interfaceScript.dinheiroAtual += 120;
					else
						planeta1Script.vida = 100;
					
					viuAnuncio = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Scans every "Aeronave" each frame until usouOutraNave is set. If any ship is named
	/// "Nave7(Clone)", the achievement is blocked for the rest of this load. An empty scan leaves
	/// conquistaLiberada as it was.
	/// </summary>
	public void VerificarNave7()
	{
		if(usouOutraNave != true)
		{
			navesEmCena = GameObject.FindGameObjectsWithTag ("Aeronave");
			
			for(int i = 0, quantidade = navesEmCena.Length; i < quantidade; i++)
			{
				if(navesEmCena[i].name == "Nave7(Clone)")
				{
					print ("Conquista falhou!");
					usouOutraNave = true;
					conquistaLiberada = false;
					break;
				}
				else
					conquistaLiberada = true;
			}
		}
	}
}
