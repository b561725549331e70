using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase24 : MonoBehaviour
{
		public InterfaceScript interfaceScript;
		public ValoresJogador valoresJogador;
		public Planeta1 planeta1Script;
		public Planeta1 planeta2Script;
		public Protecao protecao1Script;
		public Protecao protecao2Script;
		public Fades fades;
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
		public Texture iconPlaneta2;
		public Texture iconLevas;
		public Texture iconFundos;
		public GUIStyle estiloPontos;
		public float tempo;
		public float tempoLevas;
		public float tempoSpawn;
		public float tempoPerdeu;
		public int levas;
		public int pontosTripu;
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
		public GameObject inimigo2;
		public GameObject inimigo3;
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
		public bool leva11;
		public bool leva12;
		public bool leva13;
		public bool leva14;
		public bool leva15;
		public bool leva16;
		public bool leva17;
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
		private int frameEscape = -1;
		
	/// <summary>
	/// Waves always start from 0. selecaoEstrategia is handed to the interface script when the
	/// level loads.
	/// </summary>
	public virtual void Start ()
	{
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	private bool EscapeNoFrame ()
	{
		if(!Input.GetKeyDown(KeyCode.Escape) || frameEscape == Time.frameCount) return false;
		frameEscape = Time.frameCount;
		return true;
	}
	
	/// <summary>
	/// Tempo runs before OferecerAnuncio, so a victory or defeat decided this frame is in place
	/// before the offer is checked.
	/// </summary>
	public virtual void Update ()
	{
		// Nothing in the level advances until the interface reports that it is ready. This
		// includes the clock, the waves and the ad offers.
		if(interfaceScript.interfacePronta == true) // checa se a interface do jogador está pronta
		{
			Tempo(); // chama a função de condições baseadas em tempo
			OferecerAnuncio(); // chama a função que oferece anúncio
		}
	}
	
	
	/// <summary>
	/// This is the level's state machine. It runs the intro messages, then spawns waves in order,
	/// then handles victory and scoring, and it checks for defeat every frame. It is driven only by
	/// timers built from Time.deltaTime, so it stops while timeScale is 0.
	/// </summary>
	public virtual void Tempo ()
	{
		// a is always true. Comparing a flag with it is the same as testing that the flag is set.
		bool a = true; // variável temporária booleana para usar em funções mais sucintas
		tempo += 1 * Time.deltaTime; // incrementa a variável tempo de acordo com o tempo decorrido na fase
		
		// This block is skipped after victory, so the reset of tempo at victory cannot replay the
		// intro messages.
		if(ganhou == false) // enquanto a fase não tiver terminado
		{
			// The message windows leave gaps. From 3 to 5 seconds msgs stays at 1, because nothing
			// clears it. The field holds its last value until another window sets a new one.
			if(tempo >= 2 && tempo < 3) msgs = 1; // mensagem no tempo de 2 a 3 segundos
			if(tempo >= 5 && tempo < 6) msgs = 2; // mensagem no tempo de 5 a 6 segundos
			if(tempo >= 6 && tempo < 7) msgs = 3; // mensagem no tempo de 6 a 7 segundos
			if(tempo >= 7 && tempo < 8) msgs = 4; // mensagem no tempo de 7 a 8 segundos
			if(tempo >= 8 && tempo < 9) msgs = 5; // mensagem no tempo de 8 a 9 segundos
			// The level starts only when tempo falls in [9, 10) while ganhou is false. After that,
			// comecou stays true until victory or defeat clears it.
			if(tempo >= 9 && tempo < 10) // mensagem a partir de 9 segundos
			{
				comecou = true; // ação de começo está ativa, pode executar as condições abaixo
				msgs = 0; // não mostra mensagem nunhuma
			}
		}
		
		if(comecou == true) // se a fase já tiver começado
		{
			tempoLevas += 1 * Time.deltaTime; // conta o tempo decorrido desde o início das levas
			interfaceScript.interfaceBasica = true; // mostra a interface do jogador
			
			// Only one enemy is tracked at a time, through inimigoPresente. While none is tracked,
			// a tag search runs every frame and tempoSpawn counts up. When the tracked enemy is
			// destroyed, tempoSpawn goes back to 0. The next wave therefore needs 3 seconds in a
			// row in which no object tagged "Inimigo" is found, so every enemy must be gone before
			// it appears.
			if(existeInimigo == false) // se não se atualizou que existe inimigo ainda
			{
				if(inimigoPresente == null) // se não há inimigo em cena
				{
					tempoSpawn += 1 * Time.deltaTime; // inicia contagem de tempo para o spawn de inimigos
					// In the frame where the search first finds an enemy, existeInimigo is still
					// false. Because tempoSpawn was reset when the last tracked enemy was
					// destroyed, it is still below 3 here, so the wave checks below cannot fire
					// during this one-frame gap.
					inimigoPresente = GameObject.FindWithTag("Inimigo"); // busca o inimigo
					// Victory needs wave 17 to be spawned and then 3 seconds in a row with no
					// enemy found. Setting tempo back to 0 restarts the clock that the scoring
					// block uses.
					if(leva17 == a && ganhou == false && tempoSpawn >= 3) // se a leva 17 já aconteceu e o jogador ainda não ganhou a fase
					{
						msgs = 6; // mostra a mensagem de "Missão Completa"
						tempo = 0; // zera a contagem de tempo
						ganhou = true; // seta a condição de ganhada na fase
						// Setting comecou to false stops the wave checks and hides the in-level
						// HUD in OnGUI. Setting ganhou to true keeps the opening messages from
						// playing again while tempo counts up from 0.
						comecou = false; // desativa a condição de início (não executa mais as condições que ativadas por esta)
						interfaceScript.interfaceBasica = false; // desativa a interface básica do jogador
					}
				}
				else existeInimigo = true; // atualiza se ainda não houve atualização
			}
			else // se existe inimigo em cena
			{
				// Unity's overloaded == reports a destroyed GameObject as null. That is how the
				// death of the tracked enemy is detected here.
				if(inimigoPresente == null) // se ainda não há inimigo
				{
					tempoSpawn = 0; // zera a contagem de tempo de spawn
					existeInimigo = false; // atualiza que não existe inimigo
				}
			}
			
			// o código abaixo faz spawnar levas de inimigos, de acordo com tempo e especificações alheias ao tempo
			if(existeInimigo == false && levas == 0 && leva1 == false) // se não existe inimigo e as levas estão = 0 e a leva 1 ainda não aconteceu
			{
				// All waves spawn at x 3.2, or 2.2, 1.2 and 0.2 for the corner slots at y ±5.3.
				// The rows are 1 unit apart and mirrored around y 0. The wave sizes are 4, 5, 5,
				// 6, 6, 8, 8, 10, 10, 10, 10, 12, 12, 12, 12, 14 and 16.
				Instantiate(inimigo1, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spawna inimigo 1 na posição x
				Instantiate (inimigo2, new Vector2 (3.2f, 0.5f), Quaternion.identity); // cria o inimigo 2 na posição y
				Instantiate (inimigo2, new Vector2 (3.2f, -0.5f), Quaternion.identity); // cria o inimigo 2 na posição z
				Instantiate(inimigo1, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spawna inimigo 1 na posição w
				leva1 = true; // atualiza que a leva 1 já aconteceu
				levas = 1; // atualiza variável das levas para 1
			}
			// Each spawn block resets tempoSpawn to 0 right away. Without that, the tag search can
			// miss objects created in this same frame, and the next block could read the old count
			// and fire at once.
			if(existeInimigo == false && levas == 1 && leva1 == a && leva2 == false && tempoSpawn >= 3) // se não há inimigo e leva =  1 e leva 1 já aconteceu e leva 2 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo1, new Vector2 (3.2f, 2), Quaternion.identity); // spawna o inimigo 1 na posição 1
				Instantiate (inimigo2, new Vector2 (3.2f, 1), Quaternion.identity); // spawna o inimigo 2 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, 0), Quaternion.identity); // spwana o inimigo 3 na posição 3
				Instantiate (inimigo2, new Vector2 (3.2f, -1), Quaternion.identity); // spwana o inimigo 2 na posição 4
				Instantiate (inimigo1, new Vector2 (3.2f, -2), Quaternion.identity); // spwana o inimigo 1 na posição 5
				
				leva2 = true; // atualiza leva2
				levas = 2; // atualiza variável leva para 2
			}
			if(existeInimigo == false && levas == 2 && leva2 == a && leva3 == false && tempoSpawn >= 3) // se não há inimigo e leva = 2 e leva 2 já aconteceu e leva 3 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo1, new Vector2 (3.2f, 2), Quaternion.identity); // spawna o inimigo 1 na posição 1
				Instantiate (inimigo2, new Vector2 (3.2f, 1), Quaternion.identity); // spawna o inimigo 2 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, 0), Quaternion.identity); // spwana o inimigo 3 na posição 3
				Instantiate (inimigo2, new Vector2 (3.2f, -1), Quaternion.identity); // spwana o inimigo 2 na posição 4
				Instantiate (inimigo1, new Vector2 (3.2f, -2), Quaternion.identity); // spwana o inimigo 1 na posição 5
				
				leva3 = true; // atualiza leva3
				levas = 3; // atualiza variável leva para 3
			}
			if(existeInimigo == false && levas == 3 && leva3 == a && leva4 == false && tempoSpawn >= 3) // se não há inimigo e leva = 3 e leva 3 já aconteceu e leva 4 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo1, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 1 na posição 1 
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spawna inimigo 2 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, .5f), Quaternion.identity); // spwana inimigo 3 na posição 3
				Instantiate (inimigo3, new Vector2 (3.2f, -.5f), Quaternion.identity); // spwana inimigo 3 na posição 4
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 5
				Instantiate (inimigo1, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 1 na posição 6
				
				leva4 = true; // atualiza leva4
				levas = 4; // atualiza variável leva para 4
			}
			if(existeInimigo == false && levas == 4 && leva4 == a && leva5 == false && tempoSpawn >= 3) // se não há inimigo e leva = 4 e leva 4 já aconteceu e leva 5 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo1, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 1 na posição 1 
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spawna inimigo 2 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, .5f), Quaternion.identity); // spwana inimigo 3 na posição 3
				Instantiate (inimigo3, new Vector2 (3.2f, -.5f), Quaternion.identity); // spwana inimigo 3 na posição 4
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 5
				Instantiate (inimigo1, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 1 na posição 6
				
				leva5 = true; // atualiza leva5
				levas = 5; // atualiza variável leva para 5
			}
			if(existeInimigo == false && levas == 5 && leva5 == a && leva6 == false && tempoSpawn >= 3) // se não há inimigo e leva = 5 e leva 5 já aconteceu e leva 6 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo1, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 1 na posição 1
				Instantiate (inimigo2, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 2 na posição 2
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 2 na posição 3
				Instantiate (inimigo3, new Vector2 (3.2f, .5f), Quaternion.identity); // spwana inimigo 3 na posição 4
				Instantiate (inimigo3, new Vector2 (3.2f, -.5f), Quaternion.identity); // spwana inimigo 3 na posição 5
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 6
				Instantiate (inimigo2, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 2 na posição 7
				Instantiate (inimigo1, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 1 na posição 8
				
				leva6 = true; // atualiza leva6
				levas = 6; // atualiza variável leva para 6
			}
			if(existeInimigo == false && levas == 6 && leva6 == a && leva7 == false && tempoSpawn >= 3) // se não há inimigo e leva = 6 e leva 6 já aconteceu e leva 7 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo3, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 3 na posição 1
				Instantiate (inimigo2, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 2 na posição 2
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 2 na posição 3
				Instantiate (inimigo1, new Vector2 (3.2f, .5f), Quaternion.identity); // spwana inimigo 1 na posição 4
				Instantiate (inimigo1, new Vector2 (3.2f, -.5f), Quaternion.identity); // spwana inimigo 1 na posição 5
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 6
				Instantiate (inimigo2, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 2 na posição 7
				Instantiate (inimigo3, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 3 na posição 8
				
				leva7 = true; // atualiza leva7
				levas = 7; // atualiza variável leva para 7
			}
			if(existeInimigo == false && levas == 7 && leva7 == a && leva8 == false && tempoSpawn >= 3) // se não há inimigo e leva = 7 e leva 7 já aconteceu e leva 8 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo3, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 3 na posição 1
				Instantiate (inimigo3, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 3 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 3 na posição 3
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 2 na posição 4
				Instantiate (inimigo1, new Vector2 (3.2f, .5f), Quaternion.identity); // spwana inimigo 1 na posição 5
				Instantiate (inimigo1, new Vector2 (3.2f, -.5f), Quaternion.identity); // spwana inimigo 1 na posição 6
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 7
				Instantiate (inimigo3, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 3 na posição 8
				Instantiate (inimigo3, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 3 na posição 9
				Instantiate (inimigo3, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 3 na posição 10
				
				leva8 = true; // atualiza leva8
				levas = 8; // atualiza variável leva para 8
			}
			if(existeInimigo == false && levas == 8 && leva8 == a && leva9 == false && tempoSpawn >= 3) // se não há inimigo e leva = 8 e leva 8 já aconteceu e leva 9 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo3, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 3 na posição 1
				Instantiate (inimigo3, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 3 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 3 na posição 3
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 2 na posição 4
				Instantiate (inimigo1, new Vector2 (3.2f, .5f), Quaternion.identity); // spwana inimigo 1 na posição 5
				Instantiate (inimigo1, new Vector2 (3.2f, -.5f), Quaternion.identity); // spwana inimigo 1 na posição 6
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 7
				Instantiate (inimigo3, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 3 na posição 8
				Instantiate (inimigo3, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 3 na posição 9
				Instantiate (inimigo3, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 3 na posição 10
				
				leva9 = true; // atualiza leva9
				levas = 9; // atualiza variável leva para 9
			}
			if(existeInimigo == false && levas == 9 && leva9 == a && leva10 == false && tempoSpawn >= 3) // se não há inimigo e leva = 9 e leva 9 já aconteceu e leva 10 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo1, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 1 na posição 1
				Instantiate (inimigo2, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 2 na posição 2
				Instantiate (inimigo2, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 2 na posição 3
				Instantiate (inimigo3, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 3 na posição 4
				Instantiate (inimigo3, new Vector2 (3.2f, .5f), Quaternion.identity); // spwana inimigo 3 na posição 5
				Instantiate (inimigo3, new Vector2 (3.2f, -.5f), Quaternion.identity); // spwana inimigo 3 na posição 6
				Instantiate (inimigo3, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 3 na posição 7
				Instantiate (inimigo2, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 2 na posição 8
				Instantiate (inimigo2, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 2 na posição 9
				Instantiate (inimigo1, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 1 na posição 10
				
				leva10 = true; // atualiza leva10
				levas = 10; // atualiza variável leva para 10
			}
			if(existeInimigo == false && levas == 10 && leva10 == a && leva11 == false && tempoSpawn >= 3) // se não há inimigo e leva = 10 e leva 10 já aconteceu e leva 11 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo2, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 2 na posição 1
				Instantiate (inimigo2, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 2 na posição 2
				Instantiate (inimigo1, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 1 na posição 3
				Instantiate (inimigo3, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 3 na posição 4
				Instantiate (inimigo3, new Vector2 (3.2f, .5f), Quaternion.identity); // spwana inimigo 3 na posição 5
				Instantiate (inimigo3, new Vector2 (3.2f, -.5f), Quaternion.identity); // spwana inimigo 3 na posição 6
				Instantiate (inimigo3, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 3 na posição 7
				Instantiate (inimigo1, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 1 na posição 8
				Instantiate (inimigo2, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 2 na posição 9
				Instantiate (inimigo2, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 2 na posição 10
				
				leva11 = true; // atualiza leva11
				levas = 11; // atualiza variável leva para 11
			}
			if(existeInimigo == false && levas == 11 && leva11 == a && leva12 == false && tempoSpawn >= 3) // se não há inimigo e leva = 11 e leva 11 já aconteceu e leva 12 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				// From wave 12 on, the outer slots move inward along x at the row y ±5.3. Waves 16
				// and 17 add one more pair inward each time.
				Instantiate (inimigo3, new Vector2 (2.2f, 5.3f), Quaternion.identity); // spwana inimigo 3 na posição 0
				Instantiate (inimigo2, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 2 na posição 1
				Instantiate (inimigo1, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 1 na posição 2
				Instantiate (inimigo1, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 1 na posição 3
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 2 na posição 4
				Instantiate (inimigo3, new Vector2 (3.2f, 0.5f), Quaternion.identity); // spwana inimigo 3 na posição 5
				Instantiate (inimigo3, new Vector2 (3.2f, -0.5f), Quaternion.identity); // spwana inimigo 3 na posição 6
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 7
				Instantiate (inimigo1, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 1 na posição 8
				Instantiate (inimigo1, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 1 na posição 9
				Instantiate (inimigo2, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 2 na posição 10
				Instantiate (inimigo3, new Vector2 (2.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11
				
				leva12 = true; // atualiza leva12
				levas = 12; // atualiza variável leva para 12
			}
			if(existeInimigo == false && levas == 12 && leva12 == a && leva13 == false && tempoSpawn >= 3) // se não há inimigo e leva = 12 e leva 12 já aconteceu e leva 13 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo3, new Vector2 (2.2f, 5.3f), Quaternion.identity); // spwana inimigo 3 na posição 0
				Instantiate (inimigo2, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 2 na posição 1
				Instantiate (inimigo1, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 1 na posição 2
				Instantiate (inimigo1, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 1 na posição 3
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 2 na posição 4
				Instantiate (inimigo3, new Vector2 (3.2f, 0.5f), Quaternion.identity); // spwana inimigo 3 na posição 5
				Instantiate (inimigo3, new Vector2 (3.2f, -0.5f), Quaternion.identity); // spwana inimigo 3 na posição 6
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 7
				Instantiate (inimigo1, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 1 na posição 8
				Instantiate (inimigo1, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 1 na posição 9
				Instantiate (inimigo2, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 2 na posição 10
				Instantiate (inimigo3, new Vector2 (2.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11
				
				leva13 = true; // atualiza leva13
				levas = 13; // atualiza variável leva para 13
			}
			if(existeInimigo == false && levas == 13 && leva13 == a && leva14 == false && tempoSpawn >= 3) // se não há inimigo e leva = 13 e leva 13 já aconteceu e leva 14 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo3, new Vector2 (2.2f, 5.3f), Quaternion.identity); // spwana inimigo 3 na posição 0
				Instantiate (inimigo3, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 3 na posição 1
				Instantiate (inimigo3, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 3 na posição 2
				Instantiate (inimigo2, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 2 na posição 3
				Instantiate (inimigo2, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 2 na posição 4
				Instantiate (inimigo1, new Vector2 (3.2f, 0.5f), Quaternion.identity); // spwana inimigo 1 na posição 5
				Instantiate (inimigo1, new Vector2 (3.2f, -0.5f), Quaternion.identity); // spwana inimigo 1 na posição 6
				Instantiate (inimigo2, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 2 na posição 7
				Instantiate (inimigo2, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 2 na posição 8
				Instantiate (inimigo3, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 3 na posição 9
				Instantiate (inimigo3, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 3 na posição 10
				Instantiate (inimigo3, new Vector2 (2.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11
				
				leva14 = true; // atualiza leva14
				levas = 14; // atualiza variável leva para 14
			}
			if(existeInimigo == false && levas == 14 && leva14 == a && leva15 == false && tempoSpawn >= 3) // se não há inimigo e leva = 14 e leva 14 já aconteceu e leva 15 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo3, new Vector2 (2.2f, 5.3f), Quaternion.identity); // spwana inimigo 3 na posição 0
				Instantiate (inimigo3, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 3 na posição 1
				Instantiate (inimigo3, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 3 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 3 na posição 3
				Instantiate (inimigo3, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 3 na posição 4
				Instantiate (inimigo3, new Vector2 (3.2f, 0.5f), Quaternion.identity); // spwana inimigo 3 na posição 5
				Instantiate (inimigo3, new Vector2 (3.2f, -0.5f), Quaternion.identity); // spwana inimigo 3 na posição 6
				Instantiate (inimigo3, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 3 na posição 7
				Instantiate (inimigo3, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 3 na posição 8
				Instantiate (inimigo3, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 3 na posição 9
				Instantiate (inimigo3, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 3 na posição 10
				Instantiate (inimigo3, new Vector2 (2.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11
				
				leva15 = true; // atualiza leva15
				levas = 15; // atualiza variável leva para 15
			}
			if(existeInimigo == false && levas == 15 && leva15 == a && leva16 == false && tempoSpawn >= 3) // se não há inimigo e leva = 15 e leva 15 já aconteceu e leva 16 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo3, new Vector2 (1.2f, 5.3f), Quaternion.identity); // spwana inimigo 3 na posição 0.0
				Instantiate (inimigo3, new Vector2 (2.2f, 5.3f), Quaternion.identity); // spwana inimigo 3 na posição 0
				Instantiate (inimigo3, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 3 na posição 1
				Instantiate (inimigo3, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 3 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 3 na posição 3
				Instantiate (inimigo3, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 3 na posição 4
				Instantiate (inimigo3, new Vector2 (3.2f, 0.5f), Quaternion.identity); // spwana inimigo 3 na posição 5
				Instantiate (inimigo3, new Vector2 (3.2f, -0.5f), Quaternion.identity); // spwana inimigo 3 na posição 6
				Instantiate (inimigo3, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 3 na posição 7
				Instantiate (inimigo3, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 3 na posição 8
				Instantiate (inimigo3, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 3 na posição 9
				Instantiate (inimigo3, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 3 na posição 10
				Instantiate (inimigo3, new Vector2 (2.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11
				Instantiate (inimigo3, new Vector2 (1.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11.0
				
				leva16 = true; // atualiza leva16
				levas = 16; // atualiza variável leva para 16
			}
			if(existeInimigo == false && levas == 16 && leva16 == a && leva17 == false && tempoSpawn >= 3) // se não há inimigo e leva = 16 e leva 16 já aconteceu e leva 17 não aconteceu e já passaram 3 segundos
			{
				tempoSpawn = 0; // zera o tempo de spawn
				Instantiate (inimigo3, new Vector2 (0.2f, 5.3f), Quaternion.identity); // spwana o inimigo 3 na posição 0.1
				Instantiate (inimigo3, new Vector2 (1.2f, 5.3f), Quaternion.identity); // spwana inimigo 3 na posição 0.0
				Instantiate (inimigo3, new Vector2 (2.2f, 5.3f), Quaternion.identity); // spwana inimigo 3 na posição 0
				Instantiate (inimigo3, new Vector2 (3.2f, 4.5f), Quaternion.identity); // spwana inimigo 3 na posição 1
				Instantiate (inimigo3, new Vector2 (3.2f, 3.5f), Quaternion.identity); // spwana inimigo 3 na posição 2
				Instantiate (inimigo3, new Vector2 (3.2f, 2.5f), Quaternion.identity); // spwana inimigo 3 na posição 3
				Instantiate (inimigo3, new Vector2 (3.2f, 1.5f), Quaternion.identity); // spwana inimigo 3 na posição 4
				Instantiate (inimigo3, new Vector2 (3.2f, 0.5f), Quaternion.identity); // spwana inimigo 3 na posição 5
				Instantiate (inimigo3, new Vector2 (3.2f, -0.5f), Quaternion.identity); // spwana inimigo 3 na posição 6
				Instantiate (inimigo3, new Vector2 (3.2f, -1.5f), Quaternion.identity); // spwana inimigo 3 na posição 7
				Instantiate (inimigo3, new Vector2 (3.2f, -2.5f), Quaternion.identity); // spwana inimigo 3 na posição 8
				Instantiate (inimigo3, new Vector2 (3.2f, -3.5f), Quaternion.identity); // spwana inimigo 3 na posição 9
				Instantiate (inimigo3, new Vector2 (3.2f, -4.5f), Quaternion.identity); // spwana inimigo 3 na posição 10
				Instantiate (inimigo3, new Vector2 (2.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11
				Instantiate (inimigo3, new Vector2 (1.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11.0
				Instantiate (inimigo3, new Vector2 (0.2f, -5.3f), Quaternion.identity); // spwana inimigo 3 na posição 11.1
				
				// Setting leva17 is what later lets the victory check fire. No block follows it,
				// so levas stops at 17, which matches the "/17" shown in the HUD.
				leva17 = true; // atualiza leva17
				levas = 17; // atualiza variável leva para 17
			}
		}
		// This runs once, 3 seconds after victory. mostrarPontos is set to true in every branch
		// below, and pontuacao only ever grows with +=, so it must not run a second time. Example:
		// planets at 100 and 100 with shields at 100 and 100 give 4 × 100 × 5 = 2000, and 150
		// coins add 1500, for a total of 3500, which is rank "Alta".
		if(ganhou == true && mostrarPontos == false && tempo >= 3) // se a fase foi ganha, ainda não mostrou pontuação e já passaram 3 segundos da vitória
		{
			// The old best is read before any write, so the comparisons below use the earlier
			// record. GetInt returns 0 when the key is missing.
			pontuacaoAnterior = PlayerPrefs.GetInt ("PontosFase24"); // armazena pontuação anterior
			msgs = 0; // zera a mensagem
			pontuacao += planeta1Script.vida * 5; // adiciona pontos de acordo com a vida do planeta 1
			pontuacao += planeta2Script.vida * 5; // adiciona pontos de acordo com a vida do planeta 2
			pontuacao += protecao1Script.vida * 5; // adiciona pontos de acordo com a vida da proteção 1
			pontuacao += protecao2Script.vida * 5; // adiciona pontos de acordo com a vida da proteção 2
			// Money counts double compared with life, at 10 points per coin.
			pontuacao += interfaceScript.dinheiroAtual * 10; // adiciona pontos de acordo com o dinheiro do jogador
			// The best score is saved on the first clear, and after that only when it is beaten. A
			// tie does not overwrite it.
			if(!PlayerPrefs.HasKey("PontosFase24")) PlayerPrefs.SetInt("PontosFase24", pontuacao); // se não existe a key de pontuação, salva
			else if(pontuacao > pontuacaoAnterior) PlayerPrefs.SetInt("PontosFase24", pontuacao); // se é maior que a pontuação anterior, salva
			// The rank text "Alta" or "Media" is stored only on the first clear or when the best
			// score is beaten. Otherwise the stored rank is kept, even if this run falls into a
			// different band.
			if(pontuacao >= 3500) // se pontuação >= 3500
			{
				if(!PlayerPrefs.HasKey("PontuacaoFase24")) // se não existe a key de pontuação
				{
					PlayerPrefs.SetString("PontuacaoFase24", "Alta"); // salva como alta
					mostrarPontos = true; // mostra os pontos ganhos
				}
				else if(pontuacao > pontuacaoAnterior) // senão, se é maior que a pontuação anterior
				{
					PlayerPrefs.SetString("PontuacaoFase24", "Alta"); // salva como alta
					mostrarPontos = true; // mostra os pontos ganhos
				}
				else mostrarPontos = true; // mostra os pontos ganhos
			}
			// The bands are 2000 to 3499 for "Media", 3500 and up for "Alta", and below 2000 for
			// "Baixa". OnGUI draws the same thresholds, so change them in both places together.
			if(pontuacao >= 2000 && pontuacao < 3500) // se a pontuação é entre 2000 e 3500
			{
				if(!PlayerPrefs.HasKey("PontuacaoFase24")) // se não existe a key de pontuação
				{
					PlayerPrefs.SetString("PontuacaoFase24", "Media"); // salva como média
					mostrarPontos = true; // mostra os pontos ganhos
				}
				else if(pontuacao > pontuacaoAnterior) // se é maior que a pontuação anterior
				{
					PlayerPrefs.SetString("PontuacaoFase24", "Media"); // salva como média
					mostrarPontos = true; // mostra os pontos ganhos
				}
				else mostrarPontos = true; // mostra pontos
			}
			// "Baixa" is written only when no rank exists yet. It never replaces a stored rank.
			if(pontuacao < 2000) // se é menor que 2000
			{
				if(!PlayerPrefs.HasKey("PontuacaoFase24")) // se não existe a key de pontuação
				{
					PlayerPrefs.SetString("PontuacaoFase24", "Baixa"); // salva como baixa
					mostrarPontos = true; // mostra os pontos ganhos
				}
				else mostrarPontos = true; // mostra a pontuação
			}
		}
		
		// Defeat depends only on the two planets. Shields reaching zero do not end the level. The
		// check runs every frame, even after victory.
		if(planeta1Script.vida <= 0 || planeta2Script.vida <= 0) perdeu = true; // se a vida do planeta 1 ou 2 for <= 0, o jogador perdeu a fase
		if(perdeu == true) // se o jogador perdeu a fase
		{
			// Setting comecou to false stops new waves and hides the HUD. Enemies already in the
			// scene are not removed.
			comecou = false; // para condições baseadas em começo da fase
			interfaceScript.interfaceBasica = false; // para a interface básica do jogador
			tempoPerdeu += 1 * Time.deltaTime; // acrescenta o tempo de quando o jogador perdeu a fase
			// The defeat message shows from 3 to 6 seconds after the loss. The panel with buttons
			// replaces it after 6 seconds.
			if(tempoPerdeu >= 3 && tempoPerdeu < 6) msgs = 7; // mostra a mensagem que o jogador perdeu entre 3 e 6 segundos
			else if(tempoPerdeu > 6) // mostra a derrota após 6 segundos
			{
				msgs = 0; // zera a mensagem
				mostrarDerrota = true; // mostra que o jogador perdeu
			}
		}
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, for layout and for each input event. Any state
	/// set here, such as recompensa, is rewritten on each call. Rects are built from fractions of
	/// Screen.width and Screen.height so the layout scales with resolution.
	/// </summary>
	public virtual void OnGUI ()
	{
		if(interfaceScript.interfacePronta == true) // se a interface do jogador está pronta
		{
			if(comecou == true) // se a fase já começou
			{
				// os códigos a seguir mostram a interface do jogador e condições para buscar pausa e menu, respectivamente, sempre que comecam for = true
				
				GUI.DrawTexture (new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture (new Rect(Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture (new Rect(Screen.width/2, Screen.height/2-Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture (new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.4f, Screen.width/6, Screen.height/21), iconFundos);
				
				GUI.DrawTexture (new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f, Screen.width/15, Screen.height/21), iconPlaneta);
				GUI.DrawTexture (new Rect(Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f, Screen.width/15, Screen.height/21), interfaceScript.moeda);
				GUI.DrawTexture (new Rect(Screen.width/2, Screen.height/2-Screen.height/2.1f, Screen.width/15, Screen.height/21), iconLevas);
				
				GUI.DrawTexture (new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f, Screen.width/15, Screen.height/21), iconPlaneta);
				GUI.DrawTexture (new Rect(Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f, Screen.width/15, Screen.height/21), interfaceScript.moeda);
				GUI.DrawTexture (new Rect(Screen.width/2, Screen.height/2-Screen.height/2.1f, Screen.width/15, Screen.height/21), iconLevas);
				GUI.DrawTexture (new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.4f, Screen.width/15, Screen.height/21), iconPlaneta2);
				
				GUI.Label(new Rect(Screen.width/2-Screen.width/2.1f+Screen.width/13.9f, Screen.height/2-Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width/2-Screen.width/4.2f+Screen.width/13.9f, Screen.height/2-Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				// The wave counter shows levas against a fixed total of 17. Keep this in step with
				// the number of spawn blocks.
				GUI.Label(new Rect(Screen.width/2+Screen.width/13.9f, Screen.height/2-Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + levas + "/17", interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width/2-Screen.width/2.1f+Screen.width/13.9f, Screen.height/2-Screen.height/2.4f, Screen.width/6, Screen.height/21), string.Empty + planeta2Script.vida, interfaceScript.estiloMSG2);
				
				if(menuOn == true) // se o menu está na tela
				{
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), fundoLevas);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, 0, 1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), fundoLevas);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.3f, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.3f + Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.3f, 1, Screen.height/18), bordasBrncVert);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.7f, Screen.width/12, Screen.height/18), fundoLevas);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.7f, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.7f + Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.7f, 1, Screen.height/18), bordasBrncVert);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/3.27f, Screen.width/12, Screen.height/26), fundoLevas);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/3.27f, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/3.27f + Screen.height/26, Screen.width/12, 1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/3.27f, 1, Screen.height/26), bordasBrncVert);
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), jogarNovamente);
					if(GUI.Button(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoJogarNovamente());
					}
						
					if(pause == false)
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), botaoPause);
						if(GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapeNoFrame())
						{
							// Pausing sets timeScale to 0, which also freezes every timer in Tempo
							// and OferecerAnuncio.
							Time.timeScale = 0;
							pause = true;
						}
					}
					else
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), proximaFase);
						if(GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapeNoFrame())
						{
							Time.timeScale = 1;
							pause = false;
						}
					}
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.7f, Screen.width/12, Screen.height/18), sairDaFase);
					if(GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/2.7f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapeNoFrame())
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12,  Screen.height/2-Screen.height/3.27f, Screen.width/12, Screen.height/26), esconderMenu);
					if(GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2-Screen.height/3.27f, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG) || EscapeNoFrame()) menuOn = false;
				}
				else // senão
				{
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), fundoLevas);
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), mostrarMenu);
					
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, 0, 1, Screen.height/26), bordasBrncVert);
					GUI.DrawTexture (new Rect(Screen.width - Screen.width/12, Screen.height/26, Screen.width/12, 1), bordasBrncHor);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG) || EscapeNoFrame()) menuOn = true;
				}
			}
			
			// os códigos a seguir mostram as mensagens durante início e fim da fase
			if(msgs == 1) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2), msg1);
			if(msgs == 2) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2), msg2);
			if(msgs == 3) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2), msg3);
			if(msgs == 4) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2), msg4);
			if(msgs == 5) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2), msg5);
			if(msgs == 6) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2), missaoCompleta);
			if(msgs == 7) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2), msg6);
		}
		
		// This panel is drawn outside the interfacePronta check, so it stays visible after comecou
		// becomes false.
		if(mostrarPontos == true) // se é pra mostrar os pontos ganhos
		{
			// códigos seguintes desenham a caixa de mensagem e as bordas, em momento totalmente ocioso
			GUI.DrawTexture (new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/3), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3 + Screen.height/3, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10-1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10-1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20 + Screen.width/10-1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			
			if(pontuacao >= 3500) GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoAlta); // se pontuação >= 3500, mostra Pontuação Alta
			if(pontuacao >= 2000 && pontuacao < 3500) GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoMedia); // se pontuação >= 2000 e < 3500, mostra Pontuação Média
			if(pontuacao < 2000) GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoBaixa); // se pontuação < 2000, mostra Pontuação Baixa
			GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3, Screen.height/25), string.Empty + "Pontuacao: " + pontuacao, interfaceScript.estiloMSG); // mostra a pontuação
			// The text mirrors the coroutines: +3 before "Fase24Comp" exists, which is the first
			// clear, and +1 after that. The key is written only when a button on this panel is
			// used.
			if(PlayerPrefs.HasKey("Fase24Comp")) GUI.Label(new Rect(Screen.width/3, Screen.height/2 + Screen.height/30, Screen.width/3, Screen.height/25), string.Empty + "Recompensa: +1 TP", interfaceScript.estiloMSG); // mostra a recompensa em tripularina
			else GUI.Label(new Rect(Screen.width/3, Screen.height/2 + Screen.height/30, Screen.width/3, Screen.height/25), string.Empty + "Recompensa: +3 TP", interfaceScript.estiloMSG);
			
			// botões e ações de acordo com os botões
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25),jogarNovamente);
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25),sairDaFase);
			if(GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || EscapeNoFrame())
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/28, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25),proximaFase);
			// Only this panel offers the next level, so BotaoProximaFase always pays the clear
			// reward and does not check mostrarPontos.
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		
		if(mostrarDerrota == true) // se o jogador perdeu a fase
		{
			// códigos seguintes desenham a caixa de mensagem e as bordas, em momento totalmente ocioso
			GUI.DrawTexture (new Rect(Screen.width/4, Screen.height/4+Screen.height/5, Screen.width/2, Screen.height/5.5f), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4+Screen.height/5, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4+Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4+Screen.height/5 + Screen.height/5.5f, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/4+Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4+Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4+Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10-1, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10-1, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			
			GUI.Label(new Rect(Screen.width/2-Screen.width/7.5f, Screen.height/2, Screen.width/3, Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG); // mostra mensagem de derrota
			
			// botões e ações de acordo com botões
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4+Screen.height/3.1f, Screen.width/15, Screen.height/25),jogarNovamente);
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4+Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}

			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/4+Screen.height/3.1f, Screen.width/15, Screen.height/25),sairDaFase);
			if(GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		
		if(mensagemAnuncio == true) // se é pra mostrar mensagem de anúncio
		{
			// códigos seguintes desenham a caixa de mensagem e as bordas, em momento totalmente ocioso
			GUI.DrawTexture (new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f, Screen.width/2, Screen.height/4.5f), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f + Screen.height/4.5f, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/4+Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4+Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4+Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10-1, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10-1, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			
			// The text and recompensa use the same money test as OferecerAnuncio, so the reward
			// given matches the message the player read.
			if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) // se o jogador estiver sem dinheiro e já passaram dois segundos
			{
				GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4+Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.", interfaceScript.estiloUI); // mostra mensagem sobre dinheiro do jogador, recompensa 1
				recompensa = 1; // recompensa 1
			}
			else // senão
			{
				GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4+Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI); // mostra mensagem sobre vida dos planetas, recompensa 2
				recompensa = 2; // recompensa 2
			}
			
			// botões e ações
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4+Screen.height/3.1f, Screen.width/15, Screen.height/25), proximaFase);
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4+Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				// OferecerAnuncio froze the game to show this panel, so both buttons must restore
				// timeScale. Otherwise the level would stay frozen.
				Time.timeScale = 1;
				// Accepting stores 1 under "MostrarAd". The reward in OferecerAnuncio waits until
				// that value becomes 2.
				PlayerPrefs.SetInt("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
	
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/4+Screen.height/3.1f, Screen.width/15, Screen.height/25),sairDaFase);
			if(GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				Time.timeScale = 1;
				// Declining counts as having seen the ad, so the offer does not come back in this
				// level.
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}
	
	/// <summary>
	/// The crystal reward ("Tripu") is added only when leaving through a button after a win. It is
	/// +3 with the first-clear key, then +1 each later time. After a defeat, mostrarPontos is false
	/// and nothing is added.
	/// </summary>
	public virtual IEnumerator BotaoSairFase ()
	{
		Time.timeScale = 1; // retoma o tempo para a espera do fade
		if(mostrarPontos == true) // se é pra mostrar os pontos
		{
			if(PlayerPrefs.HasKey("Fase24Comp")) // se a fase anteriormente tivesse sido completada
			{
				// The wait uses scaled time, so it lasts as long as the fade. The scene changes
				// only after the save.
				yield return new WaitForSeconds(fades.tempoFade); // espera o fade
				
				pontosTripu = PlayerPrefs.GetInt("Tripu"); pontosTripu++; PlayerPrefs.SetInt("Tripu", pontosTripu);
				// Save writes the new total to disk before LoadLevel unloads this scene.
				PlayerPrefs.Save(); // salva as informações atuais do jogador
				Application.LoadLevel("Mundo 1"); // volta para o menu principal do mundo 1
			}
			else
			{
				yield return new WaitForSeconds(fades.tempoFade); // espera o fade
				
				pontosTripu = PlayerPrefs.GetInt("Tripu"); pontosTripu += 3; PlayerPrefs.SetInt("Tripu", pontosTripu); // adiciona recompensa em tripularina e salva com o resto
				// This key switches every later payout of this level to +1.
				PlayerPrefs.SetString("Fase24Comp", "Completa"); // salva que a fase foi completada
			
				PlayerPrefs.Save(); // salva
				Application.LoadLevel("Mundo 1"); // volta para o menu principal do mundo 1
			}
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade); // espera o fade
			Application.LoadLevel("Mundo 1"); // volta para o menu principal
		}
	
	}
	
	/// <summary>
	/// This follows the same reward rules as BotaoSairFase but reloads this level. A replay after a
	/// win still pays the clear reward first.
	/// </summary>
	public virtual IEnumerator BotaoJogarNovamente ()
	{
		Time.timeScale = 1; // retoma o tempo para a espera do fade
		if(mostrarPontos == true) // se é pra mostrar os pontos
		{
			if(PlayerPrefs.HasKey("Fase24Comp")) // se a fase anteriormente tivesse sido completada
			{
				yield return new WaitForSeconds(fades.tempoFade); // espera o fade
				
				pontosTripu = PlayerPrefs.GetInt("Tripu"); pontosTripu++; PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save(); // salva as informações atuais do jogador
				Application.LoadLevel("Fase 24"); // volta para a fase
			}
			else
			{
				yield return new WaitForSeconds(fades.tempoFade); // espera o fade
				
				pontosTripu = PlayerPrefs.GetInt("Tripu"); pontosTripu += 3; PlayerPrefs.SetInt("Tripu", pontosTripu); // adiciona recompensa em tripularina e salva com o resto
				PlayerPrefs.SetString("Fase24Comp", "Completa"); // salva que a fase foi completada
			
				PlayerPrefs.Save(); // salva
				Application.LoadLevel("Fase 24"); // volta para a fase
			}
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade); // espera o fade
			Application.LoadLevel("Fase 24"); // volta para a fase
		}
	}
	
	/// <summary>
	/// This always pays the reward, with no mostrarPontos check, because its button exists only on
	/// the victory panel.
	/// </summary>
	public virtual IEnumerator BotaoProximaFase ()
	{
		if(PlayerPrefs.HasKey("Fase24Comp")) // se a fase anteriormente tivesse sido completada
		{
			yield return new WaitForSeconds(fades.tempoFade); // espera o fade
				
			pontosTripu = PlayerPrefs.GetInt("Tripu"); pontosTripu++; PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save(); // salava
			Application.LoadLevel("Fase 25"); // vai para fase 25
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade); // espera o fade
			
			pontosTripu = PlayerPrefs.GetInt("Tripu"); pontosTripu += 3; PlayerPrefs.SetInt("Tripu", pontosTripu); // adiciona recompensa em tripularina e salva com o resto
			PlayerPrefs.SetString("Fase24Comp", "Completa"); // salva que a fase foi completada
			
			PlayerPrefs.Save(); // salva
			Application.LoadLevel("Fase 25"); // vai para fase 25
		}
	}
	
	/// <summary>
	/// This offers an ad in exchange for help, either 200 coins or full planet life. It is driven
	/// by Update each frame while the interface is ready.
	/// </summary>
	public virtual void OferecerAnuncio ()
	{
		// Once the level is lost, or once an ad has been seen or declined, both timers stop and no
		// panel can reopen.
		if(perdeu == false && viuAnuncio == false && ganhou == false) // se o jogador não perdeu a fase e não viu anúncio
		{
			tempoVerificar += 1 * Time.deltaTime; // incrementa a variavel de tempo checagem
			tempoTolerancia += 1 * Time.deltaTime; // incremneta a variável de tempo de tolerância
			// The search by tag is slow, so it runs only about twice a second. tempoVerificar
			// restarts after each search whether or not a ship is found.
			if(tempoVerificar >= 0.5f) // checa se passaram 0.5 segundos
			{
				naveEmCena = GameObject.FindWithTag("Aeronave"); // checa se há nave em cena
				if(naveEmCena != null) // se há nave em cena
				{
					// A ship in the scene restarts the tolerance time. The money offer therefore
					// needs 2 seconds in a row of polling with no ship present, for example after
					// the last unit is lost, and not just a short dip below 40.
					tempoTolerancia = 0; // zera tempo de tolerância
					tempoVerificar = 0; // zera tempo de verificação
				}
				else tempoVerificar = 0; // senão, só zera tempo de verificação
			}
			// An offer appears in two cases. The first is money below 40 after at least 2 seconds
			// in which no "Aeronave" was found. The second is either planet at 50 life or less,
			// which needs no waiting time. Both checks repeat every frame until viuAnuncio becomes
			// true, so each load of the level shows the offer at most once.
			if((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || (planeta1Script.vida <= 50 || planeta2Script.vida <= 50)) // se o jogador tem menos de 40 de dinheiro e já passaram 2 segundos OU se a vida do planeta 1 ou do planeta 2 são menores ou iguais a 50
			{
				// confirmar is false until the player accepts, so each frame the game freezes
				// again and the panel stays up. Once it is true, the frame is no longer frozen,
				// but the reward still waits for the stored flag.
				if(confirmar == false) // se o jogador ainda não tiver checado se é pra mostrar o anúnico
				{
					Time.timeScale = 0; // congela jogo
					mensagemAnuncio = true; // mostra mensagem de anúncio
				}
				else // senão
				{
					// The accept button stores 1 under "MostrarAd", and this class never writes 2.
					// The reward is given only after something outside this class changes the
					// value to 2. Until then the game keeps running with no reward and no new
					// panel.
					if(PlayerPrefs.GetInt("MostrarAd") == 2) // se for pra mostrar anúncio de fato
					{
						// The flag is reset to 0 before the reward is given so that a later load
						// of the level does not see a 2 that is still stored and hand out a reward
						// with no new ad.
						PlayerPrefs.SetInt("MostrarAd", 0); // zera o " é pra mostrar anúncio"
						// recompensa holds whatever OnGUI last drew. The money message takes
						// priority whenever money is below 40 and the 2-second tolerance has
						// passed. In every other case the planet reward applies.
						if(recompensa == 1) interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 200; // se foram os fundos que acabaram, dependendo da recompensa, da 200 de tropas para o jogador, caso contrário, revitaliza os planetas para 100% de vida
						else // se não, revitaliza os planetas
						{
							// Both planets are set to 100 even if only one was low. 100 is treated
							// here as full life.
							planeta1Script.vida = 100; // planeta 1 = 100% vida
							planeta2Script.vida = 100; // planeta 2 = 100% vida
						}
						// This closes the offer for the rest of the level. Declining the offer in
						// OnGUI sets the same flag, so the offer is never shown again after either
						// choice.
						viuAnuncio = true; // ativa a booleana de viu anúncio
					}
				}
			}
		}
	}
}
