// The levels' shared branches, each run across the 25 levels (every level holds its own copy of the rules).
using System.Linq;
using UnityEngine;
using Xunit;

public class FasesRamosTests
{
	/// <summary>
	/// Enumerable.Range(1, 25) yields 25 values starting at 1, so the loops below cover levels 1 to
	/// 25 inclusive.
	/// </summary>
	static readonly int[] Todas = Enumerable.Range(1, 25).ToArray();

	/// <summary>
	/// Starts level n with Cena.FaseIniciar and runs one more frame before returning it, so the
	/// tests change fields on a level that is already running.
	/// </summary>
	static MonoBehaviour Comecar(int n)
	{
		MonoBehaviour fase = Cena.Fase(n);
		Cena.FaseIniciar(fase);
		Motor.Quadro();
		return fase;
	}

	[Fact]
	public void DefeatByAnyPlanetShowsTheMessageThenTheBoxWhoseButtonsRetryOrQuitAndPayNothing()
	{
		foreach (int n in Todas)
			foreach (var (botao, pedida) in new[] { ("jogarNovamente", "Fase " + n), ("sairDaFase", "Mundo 1") })
			{
				MonoBehaviour fase = Comecar(n);
				// In two-planet levels the second planet is the one zeroed, so the defeat branch
				// is checked through planeta2Script rather than only planeta1Script.
				Cena.FaseCampo<Planeta1>(fase, Cena.FasesDoisPlanetas.Contains(n) ? "planeta2Script" : "planeta1Script").vida = 0;
				// Each pair of waits bounds a delay from both sides. msg6 must appear between 2.9
				// and 3.1 s after the planet dies, and "Voce perdeu!" between 2.9 and 3.2 s after
				// that.
				Assert.False(Cena.Ate(() => Cena.Desenhou("msg6"), 2.9f), "Fase " + n);
				Assert.True(Cena.Ate(() => Cena.Desenhou("msg6"), 0.2f), "Fase " + n);
				Assert.False(Cena.Ate(() => Cena.Desenhou("Voce perdeu!"), 2.9f), "Fase " + n);
				Assert.True(Cena.Ate(() => Cena.Desenhou("Voce perdeu!"), 0.3f), "Fase " + n);
				Cena.Clicar(botao);
				Assert.Equal(pedida, Cena.FaseSaida());
				// Neither exit after a defeat pays crew points or marks the level complete.
				Assert.Equal(0, PlayerPrefs.GetInt("Tripu"));
				Assert.False(PlayerPrefs.HasKey("Fase" + n + "Comp"), "Fase " + n);
			}
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void ASecondClearPaysOneCrewPointThroughEveryExit()
	{
		foreach (int n in Todas)
			foreach (var (botao, pedida) in new[] { ("sairDaFase", "Mundo 1"), ("jogarNovamente", "Fase " + n), ("proximaFase", "Fase " + (n + 1)) })
			{
				// Level 25 has no following level, so its proximaFase exit is skipped.
				if (n == 25 && botao == "proximaFase") continue;
				MonoBehaviour fase = Comecar(n);
				// The level is marked already complete and Tripu starts at 5, which makes this a
				// repeat clear. The box must offer +1 TP, and each exit must leave Tripu at 6.
				PlayerPrefs.SetString("Fase" + n + "Comp", "Completa");
				PlayerPrefs.SetInt("Tripu", 5);
				Cena.FaseVencer(fase);
				Assert.True(Cena.Desenhou("Recompensa: +1 TP"), "Fase " + n);
				Cena.Clicar(botao);
				Assert.Equal(pedida, Cena.FaseSaida());
				Assert.Empty(Motor.Erros);
				Motor.Reiniciar(); // read back from the prefs file
				// The check runs after the restart, so an exit that loads a level without the
				// prefs being saved leaves Tripu at 5 and fails.
				Assert.True(6 == PlayerPrefs.GetInt("Tripu"), $"Fase {n} {botao}: Tripu {PlayerPrefs.GetInt("Tripu")}");
			}
	}

	/// <summary>Wins with every planet at <paramref name="vida"/>, every shield at <paramref name="escudo"/> and
	/// the coins given (10 x (life + shield + coins) in one- and two-planet levels alike) and returns the score.</summary>
	static int Pontuar(MonoBehaviour fase, int vida, int escudo, int moedas)
	{
		// FaseLevas plays out all the waves first. Then every public field holding a Planeta1 or a
		// Protecao is set by reflection, so one- and two-planet levels get the same lives without
		// their field names being given.
		Cena.FaseLevas(fase);
		foreach (var f in fase.GetType().GetFields())
		{
			if (f.GetValue(fase) is Planeta1 p) p.vida = vida;
			if (f.GetValue(fase) is Protecao e) e.vida = escudo;
		}
		Cena.FaseCampo<InterfaceScript>(fase, "interfaceScript").dinheiroAtual = moedas;
		// The score box gets up to 4 s to open; pontuacao is read only once mostrarPontos is true.
		Assert.True(Cena.Ate(() => Cena.FaseCampo<bool>(fase, "mostrarPontos"), 4));
		return Cena.FaseCampo<int>(fase, "pontuacao");
	}

	[Fact]
	public void AScoreBelowTheRecordKeepsItAndItsRatingAHigherOneReplacesBoth()
	{
		// Scores are 10 × (life + shield + coins): 4000, 2150 and 1300 leave a 5000 "Alta" record
		// unchanged. 4000 over 1500 "Baixa" becomes the record with "Alta", and 2150 over 1000
		// "Baixa" becomes it with "Media".
		foreach (int n in Todas)
			foreach (var (antes, rotulo, vida, escudo, moedas, depois, rotuloDepois) in new[] {
				(5000, "Alta", 100, 100, 200, 5000, "Alta"), (5000, "Alta", 100, 0, 115, 5000, "Alta"), (5000, "Alta", 60, 0, 70, 5000, "Alta"),
				(1500, "Baixa", 100, 100, 200, 4000, "Alta"), (1000, "Baixa", 100, 0, 115, 2150, "Media") })
			{
				MonoBehaviour fase = Comecar(n);
				PlayerPrefs.SetInt("PontosFase" + n, antes);
				PlayerPrefs.SetString("PontuacaoFase" + n, rotulo);
				int pontos = Pontuar(fase, vida, escudo, moedas);
				Assert.True(10 * (vida + escudo + moedas) == pontos, $"Fase {n}: score {pontos}");
				Assert.True(depois == PlayerPrefs.GetInt("PontosFase" + n) && rotuloDepois == PlayerPrefs.GetString("PontuacaoFase" + n),
					$"Fase {n} scoring {pontos}: {PlayerPrefs.GetInt("PontosFase" + n)} {PlayerPrefs.GetString("PontuacaoFase" + n)}");
			}
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void PauseStopsEveryLevelTimerAndContinueResumesThem()
	{
		foreach (int n in Todas)
		{
			MonoBehaviour fase = Comecar(n);
			// The menu is opened and given a frame before its pause button is clicked.
			Cena.Clicar("mostrarMenu");
			Motor.Quadro();
			Cena.Clicar("botaoPause");
			Assert.True(Time.timeScale == 0, "Fase " + n);
			// Enemies already present are destroyed, so the later null check passes only if none
			// spawns while paused.
			foreach (GameObject g in GameObject.FindGameObjectsWithTag("Inimigo")) Object.Destroy(g);
			Motor.Rodar(0.1f);
			// Lists every public float field whose name starts with "tempo" together with its
			// value. Equal lists before and after 5 s of frames show that no level clock advanced
			// while timeScale was 0.
			string Relogios() => string.Join(" ", fase.GetType().GetFields().Where(f => f.FieldType == typeof(float) && f.Name.StartsWith("tempo")).Select(f => f.Name + "=" + f.GetValue(fase)));
			string antes = Relogios();
			Motor.Rodar(5);
			Assert.True(GameObject.FindWithTag("Inimigo") == null, "Fase " + n);
			Assert.Equal(antes, Relogios());
			// On the paused menu proximaFase resumes play: after one frame timeScale is 1 again,
			// and an enemy must appear within 3.2 s.
			Cena.Clicar("proximaFase");
			Motor.Quadro();
			Assert.Equal(1, Time.timeScale);
			Assert.True(Cena.Ate(() => GameObject.FindWithTag("Inimigo") != null, 3.2f), "Fase " + n);
		}
	}

	[Fact]
	public void FromThePausedMenuRetryAndQuitStillLoadTheirLevel()
	{
		foreach (int n in Todas)
			foreach (var (botao, pedida) in new[] { ("jogarNovamente", "Fase " + n), ("sairDaFase", "Mundo 1") })
			{
				Comecar(n);
				Cena.Clicar("mostrarMenu");
				Motor.Quadro();
				Cena.Clicar("botaoPause");
				Cena.Clicar(botao);
				Assert.True(pedida == Cena.FaseSaida(), $"Fase {n} {botao}");
			}
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void EachEscapeDoesOneThingOpensTheMenuPausesResumesAndNeverLeaves()
	{
		foreach (int n in Todas)
		{
			Fades fades = Cena.FaseCampo<Fades>(Comecar(n), "fades");
			// Three presses in turn. The first opens the menu unpaused with the pause button
			// drawn, the second pauses with proximaFase drawn, and the third resumes. fadeIn
			// staying false shows that no press began leaving the level.
			foreach (var (pausado, botao) in new[] { (false, "botaoPause"), (true, "proximaFase"), (false, "botaoPause") })
			{
				Motor.Tecla(KeyCode.Escape);
				Motor.Quadro();
				Motor.Quadro();
				Assert.True(pausado == (Time.timeScale == 0) && Cena.Desenhou(botao) && !fades.fadeIn, $"Fase {n}: paused {Time.timeScale == 0}, {botao} drawn {Cena.Desenhou(botao)}, fading {fades.fadeIn}");
			}
		}
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void WithFewCoinsAndNoShipForTwoSecondsTheAdOfferPausesTheLevel()
	{
		foreach (int n in Todas)
		{
			MonoBehaviour fase = Comecar(n);
			// With 30 coins and no ship placed, the ad offer must pause the game within 3 s. The
			// level's tempo clock must then stand still for a second while the "Voce nao tem mais
			// tropas!" text is drawn.
			Cena.FaseCampo<InterfaceScript>(fase, "interfaceScript").dinheiroAtual = 30;
			Assert.True(Cena.Ate(() => Time.timeScale == 0, 3), "Fase " + n);
			Assert.True(Cena.FaseCampo<bool>(fase, "mensagemAnuncio"), "Fase " + n);
			float tempo = Cena.FaseCampo<float>(fase, "tempo");
			Motor.Rodar(1);
			Assert.Equal(tempo, Cena.FaseCampo<float>(fase, "tempo"));
			Assert.Contains(Motor.Desenhos, d => d.texto.StartsWith("Voce nao tem mais tropas!"));
		}
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void AfterTheWinFewCoinsAndNoShipOpenNoAdOverTheScore()
	{
		foreach (int n in Todas)
		{
			MonoBehaviour fase = Comecar(n);
			Cena.FaseLevas(fase);
			// The same 30 coins are set only after every wave is done. For 3 s after the score box
			// appears, the game must keep running with mensagemAnuncio off.
			Cena.FaseCampo<InterfaceScript>(fase, "interfaceScript").dinheiroAtual = 30;
			Assert.True(Cena.Ate(() => Cena.FaseCampo<bool>(fase, "mostrarPontos"), 4), "Fase " + n);
			Motor.Rodar(3);
			Assert.True(Time.timeScale == 1 && !Cena.FaseCampo<bool>(fase, "mensagemAnuncio"), "Fase " + n);
		}
		Assert.Empty(Motor.Erros);
	}

	/// <summary>Wins level N after the given ships (plain "Aeronave" prefabs, or the prefab given) have been on the field.</summary>
	static void VencerCom(int n, params System.Func<GameObject>[] naves)
	{
		// Each factory is called for a prefab, which is cloned at (0, -2), left on the field for
		// 0.2 s, then destroyed before the win is forced.
		MonoBehaviour fase = Comecar(n);
		GameObject[] emCena = naves.Select(f => f()).Select(p => Object.Instantiate(p, new Vector3(0, -2, 0), Quaternion.identity)).ToArray();
		Motor.Rodar(0.2f);
		foreach (GameObject g in emCena) Object.Destroy(g);
		Cena.FaseVencer(fase);
	}

	static GameObject Nave(string nome) => Cena.Prefab(nome, "Aeronave");

	[Fact]
	public void Fase1AchievementNeedsAtMostFourNave1CountedByNave01IAAndNoOtherShip()
	{
		// Builds a working Nave01IA combatant named "Nave1" and turns it into a prefab, unlike the
		// plain tagged prefabs from Nave.
		GameObject Nave1() { Cena.Camadas(); var s = Cena.Combatente<Nave01IA>("Aeronave", 0, -2, Cena.Tiro<Tiro01>("Tiro1")); s.name = "Nave1"; return Motor.Prefab(s.gameObject); }
		VencerCom(1, Enumerable.Repeat<System.Func<GameObject>>(Nave1, 4).ToArray());
		Assert.Equal("Liberada", PlayerPrefs.GetString("Conquista01"));
		Assert.Equal(1, PlayerPrefs.GetInt("Conquistas"));
		Assert.Empty(Motor.Erros);

		// Four Nave1 earn Conquista01 and a Conquistas count of 1. Five Nave1, or one Nave1 with a
		// Nave2, must leave no Conquista01 key at all.
		VencerCom(1, Enumerable.Repeat<System.Func<GameObject>>(Nave1, 5).ToArray());
		Assert.False(PlayerPrefs.HasKey("Conquista01"), "five Nave1");

		VencerCom(1, Nave1, () => Nave("Nave2"));
		Assert.False(PlayerPrefs.HasKey("Conquista01"), "another ship");
	}

	[Theory]
	[InlineData(2, "Nave10", "Conquista02", 2)]
	[InlineData(3, "Nave4", "Conquista03", 3)]
	[InlineData(4, null, "Conquista04", 4)] // the planet whole at the win
	[InlineData(5, "Nave5", "Conquista05", 5)]
	[InlineData(9, "Nave1", "Conquista11", 11)] // no Nave7
	[InlineData(12, "Nave1", "Conquista12", 12)] // no Nave12
	public void WinningByTheLevelsRuleSavesItsAchievement(int n, string nave, string chave, int conquistas)
	{
		// Each row names the ship that meets that level's rule, and Conquistas must equal the
		// key's number after the single win. An empty factory array places no ship, as in level 4.
		VencerCom(n, nave == null ? new System.Func<GameObject>[0] : new System.Func<GameObject>[] { () => Nave(nave) });
		Assert.Equal("Liberada", PlayerPrefs.GetString(chave));
		Assert.Equal(conquistas, PlayerPrefs.GetInt("Conquistas"));
	}
}
