/*
 * Walks the menu screens, tutorials and small scene effects through Cena.TelaCena or Cena.Nova and
 * Motor. It checks loaded level names, drawn widgets, PlayerPrefs keys, Time.timeScale and sound
 * plays. Screen changes go through a fade, so each test clicks or presses a key and then waits
 * past the fade before reading Motor.FaseCarregada: 0.4 s is too early and 0.6 s is enough. The
 * Paginas helper checks all three tutorials and expects the game to be paused already.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TelasTests
{
	/// <summary>
	/// Counts sounds through the tocadas field of the object's AudioSource.
	/// </summary>
	static int Plays(MonoBehaviour s) => s.GetComponent<AudioSource>().tocadas;

	// Title screen (TelaTitulo)

	[Fact]
	public void TitlePlayAsksForTheWorldMapOnceTheFadeIsOver()
	{
		TelaTitulo titulo = Cena.TelaCena<TelaTitulo>("Tela Titulo");
		Motor.Quadro();
		Cena.Clicar("botaoPlay");
		// The click starts the fade and plays one sound, and the title scene is still loaded at
		// 0.4 s.
		Assert.True(titulo.fades.fadeIn);
		Assert.Equal(1, Plays(titulo));
		Motor.Rodar(0.4f);
		Assert.Equal("Tela Titulo", Application.loadedLevelName);
		Motor.Rodar(0.2f);
		Assert.Equal("Mundo 1", Motor.FaseCarregada);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void TitleConquistasOnlyStoresSixteenWhileCreditosLoadsTheCredits()
	{
		TelaTitulo titulo = Cena.TelaCena<TelaTitulo>("Tela Titulo");
		Motor.Quadro();
		// Conquistas writes 16 to the Conquistas key and neither fades nor loads. The Creditos
		// click then adds the second sound.
		Cena.Clicar("botaoConq");
		Motor.Rodar(1);
		Assert.Equal(16, PlayerPrefs.GetInt("Conquistas"));
		Assert.False(titulo.fades.fadeIn);
		Assert.Equal("Tela Titulo", Motor.FaseCarregada);
		Cena.Clicar("botaoCred");
		Motor.Rodar(0.6f);
		Assert.Equal("Creditos", Motor.FaseCarregada);
		Assert.Equal(2, Plays(titulo));
	}

	[Fact]
	public void TitleEscapeQuitsAfterTheFade()
	{
		TelaTitulo titulo = Cena.TelaCena<TelaTitulo>("Tela Titulo");
		Motor.Quadro();
		// Escape only starts the fade; the quit comes after the fade ends.
		Motor.Tecla(KeyCode.Escape);
		Motor.Quadro();
		Assert.True(titulo.fades.fadeIn);
		Assert.False(Motor.Saiu);
		Motor.Rodar(0.6f);
		Assert.True(Motor.Saiu);
		Assert.Empty(Motor.Erros);
	}

	// Credits (Creditos)

	[Fact]
	public void CreditsVoltarOrEscapeAsksForTheTitle()
	{
		Creditos creditos = Cena.TelaCena<Creditos>("Creditos");
		Motor.Quadro();
		// The credits text must already be drawn on the first frame.
		Assert.True(Cena.Desenhou("Criado e desenvolvido por:"));
		Cena.Clicar("Voltar");
		Assert.True(creditos.fades.fadeIn);
		Motor.Rodar(0.6f);
		Assert.Equal("Tela Titulo", Motor.FaseCarregada);

		Cena.TelaCena<Creditos>("Creditos");
		Motor.Quadro();
		Motor.Tecla(KeyCode.Escape);
		Motor.Rodar(0.6f);
		Assert.Equal("Tela Titulo", Motor.FaseCarregada);
		Assert.Empty(Motor.Erros);
	}

	// World map (FasesMundo1)

	[Fact]
	public void WorldMapOpensCellOneAndKeepsLockedCellsShut()
	{
		FasesMundo1 mapa = Cena.TelaCena<FasesMundo1>("Mundo 1");
		Motor.Quadro();
		// With nothing saved, 24 cells are drawn as FaseBloq. Clicking one of them loads nothing
		// and plays no sound.
		Assert.Equal(24, Motor.Desenhos.Count(d => d.texto == "FaseBloq"));
		Cena.Clicar("FaseBloq");
		Motor.Rodar(1);
		Assert.Equal("Mundo 1", Motor.FaseCarregada);
		Assert.Equal(0, Plays(mapa));
		Cena.Clicar("Fase1");
		Assert.True(mapa.fades.fadeIn);
		Motor.Rodar(0.6f);
		Assert.Equal("Fase 1", Motor.FaseCarregada);
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void EveryCellOpensOnThePreviousCompletionKeyAndAsksForItsLevel()
	{
		for (int n = 2; n <= 25; n++)
		{
			Cena.TelaCena<FasesMundo1>("Mundo 1");
			// Saving Fase(n-1)Comp opens exactly cell n. For example, n = 5 stores Fase4Comp and
			// expects 23 locked cells and a load of Fase 5. The count of 23 requires each new
			// TelaCena to start without the key set in the round before.
			PlayerPrefs.SetString("Fase" + (n - 1) + "Comp", "Completa");
			Motor.Quadro();
			Assert.Equal(23, Motor.Desenhos.Count(d => d.texto == "FaseBloq"));
			Cena.Clicar("Fase" + n);
			Motor.Rodar(0.6f);
			Assert.Equal("Fase " + n, Motor.FaseCarregada);
		}
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void WorldMapDrawsEachSavedRatingOverItsCellAndLeavesUnknownOnesAsSet()
	{
		Cena.TelaCena<FasesMundo1>("Mundo 1");
		// The lowercase alta matches no rating, so cell 4 keeps its pontFase4 image, just like the
		// unsaved cell 5.
		string[] notas = { "Baixa", "Media", "Alta", "alta" };
		for (int n = 1; n <= notas.Length; n++)
		{
			PlayerPrefs.SetString("Fase" + n + "Comp", "Completa");
			PlayerPrefs.SetString("PontuacaoFase" + n, notas[n - 1]);
		}
		Motor.Quadro();
		// The drawing right after a cell's button is taken as the image shown over that cell.
		string SobreACelula(int n) => Motor.Desenhos[Motor.Desenhos.FindIndex(d => d.texto == "Fase" + n) + 1].texto;
		Assert.Equal(new[] { "pontuacaoBaixa", "pontuacaoMedia", "pontuacaoAlta", "pontFase4", "pontFase5" },
			Enumerable.Range(1, 5).Select(SobreACelula));
	}

	[Fact]
	public void WorldMapShowsOneTipAndGoesBackOnVoltarOrEscape()
	{
		FasesMundo1 mapa = Cena.TelaCena<FasesMundo1>("Mundo 1");
		Motor.Quadro();
		Assert.InRange(mapa.numeroRandomico, 1, 10);
		// Of the three labels, only Dica: and Voltar are under seven characters; the third is the
		// tip itself.
		Assert.Equal(new[] { "Dica:", "Voltar" }, Motor.Desenhos.Where(d => d.tipo == "rotulo").Select(d => d.texto).Where(t => t.Length < 7));
		Assert.Equal(3, Motor.Desenhos.Count(d => d.tipo == "rotulo"));
		Cena.Clicar("Voltar");
		Motor.Rodar(0.6f);
		Assert.Equal("Tela Titulo", Motor.FaseCarregada);

		Cena.TelaCena<FasesMundo1>("Mundo 1");
		Motor.Quadro();
		Motor.Tecla(KeyCode.Escape);
		Motor.Rodar(0.6f);
		Assert.Equal("Tela Titulo", Motor.FaseCarregada);
		Assert.Empty(Motor.Erros);
	}

	// Tutorials (Tutorial1, Tutorial2, Tutorial3)

	/// <summary>Pages through a paused tutorial on its button; the last click saves the key and resumes.</summary>
	static void Paginas(MonoBehaviour tutorial, string chave, int paginas)
	{
		// Example with paginas = 3: img1 and img2 each end in a proximaFase click while still
		// paused, and img3 shows no next button. sairDaFase then saves Completo, resumes time and
		// brings the plays to three.
		Assert.Equal(0, Time.timeScale);
		int tocadas = Plays(tutorial);
		for (int p = 1; p < paginas; p++)
		{
			Assert.True(Cena.Desenhou("img" + p));
			Cena.Clicar("proximaFase");
			Motor.Quadro();
			Assert.Equal(0, Time.timeScale);
		}
		Assert.True(Cena.Desenhou("img" + paginas));
		Assert.False(Cena.Desenhou("proximaFase"));
		Cena.Clicar("sairDaFase");
		Assert.Equal("Completo", PlayerPrefs.GetString(chave));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(tocadas + paginas, Plays(tutorial));
		// Two more seconds confirm that the tutorial stays closed and does not pause again.
		Motor.Rodar(2);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Cena.Desenhou("img1") || Cena.Desenhou("img" + paginas));
		Assert.Empty(Motor.Erros);
	}

	[Fact]
	public void Tutorial1PausesOneSecondInAndShowsItsThreePages()
	{
		Tutorial1 tutorial = Cena.TelaCena<Tutorial1>("Fase 1");
		// The pause falls between 0.9 and 1.1 s after the scene starts.
		Motor.Rodar(0.9f);
		Assert.Equal(1, Time.timeScale);
		Motor.Rodar(0.2f);
		Paginas(tutorial, "Tuto1", 3);
	}

	[Fact]
	public void Tutorial2CountsItsSecondFromTheLevelsStartThenShowsItsTwoPages()
	{
		Tutorial2 tutorial = Cena.TelaCena<Tutorial2>("Fase 1");
		Fase1 fase = Cena.TelaFase1(tutorial.interfaceScript);
		// Tutorial2 starts counting its second only once fase.comecou is set, which the test waits
		// for up to 400 frames.
		for (int i = 0; i < 400 && !fase.comecou; i++) Motor.Quadro();
		Assert.True(fase.comecou);
		Motor.Rodar(0.9f);
		Assert.Equal(1, Time.timeScale);
		Motor.Rodar(0.2f);
		Paginas(tutorial, "Tuto2", 2);
	}

	[Fact]
	public void Tutorial3PausesOneSecondInAndShowsItsTwoPages()
	{
		Tutorial3 tutorial = Cena.TelaCena<Tutorial3>("Fase 2");
		Motor.Rodar(0.9f);
		Assert.Equal(1, Time.timeScale);
		Motor.Rodar(0.2f);
		Paginas(tutorial, "Tuto3", 2);
	}

	[Fact]
	public void TutorialEscapeOnlyFinishesOnTheLastPageAndASavedKeyKeepsItAway()
	{
		Tutorial1 tutorial = Cena.TelaCena<Tutorial1>("Fase 1");
		Motor.Rodar(1.1f);
		// Escape on the first page is ignored: msgs stays 1 and time stays stopped. After two
		// clicks reach the last page, Escape saves Tuto1 and resumes.
		Motor.Tecla(KeyCode.Escape);
		Motor.Rodar(0.1f);
		Assert.Equal(1, tutorial.msgs);
		Assert.Equal(0, Time.timeScale);
		Cena.Clicar("proximaFase");
		Motor.Quadro();
		Cena.Clicar("proximaFase");
		Motor.Tecla(KeyCode.Escape);
		Motor.Quadro();
		Assert.True(PlayerPrefs.HasKey("Tuto1"));
		Assert.Equal(1, Time.timeScale);

		Cena.TelaCena<Tutorial3>("Fase 2");
		// With Tuto3 already saved, the tutorial never pauses and draws nothing.
		PlayerPrefs.SetString("Tuto3", "Completo");
		Motor.Rodar(3);
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Motor.Desenhos);
	}

	// Small effects (MovimentoFundo, Galáxia, ParticulaDelete, BuracoNegro)

	[Fact]
	public void BackgroundDriftsRightForTenSecondsThenSwaysBackAndForth()
	{
		Cena.Nova("Mundo 1");
		Transform fundo = Cena.Objeto("Fundo").AddComponent<MovimentoFundo>().transform;
		Motor.Rodar(10);
		// The drift is about 0.1 unit a second. x reaches 0.9 to 1 at 10 s, returns to 0.1 to 0.2
		// at 20 s and is back near the first value at 30 s, with y fixed at 0.
		float ida = fundo.position.x;
		Assert.InRange(ida, 0.9f, 1f);
		Motor.Rodar(10);
		Assert.InRange(fundo.position.x, 0.1f, 0.2f);
		Motor.Rodar(10);
		Assert.InRange(fundo.position.x, ida - 0.05f, ida + 0.05f);
		Assert.Equal(0, fundo.position.y);
	}

	[Fact]
	public void GalaxySpinsParticleHidesAfterItsSecondsAndBlackHoleStrikesOnceAfterTwo()
	{
		Cena.Nova("Fase 20");
		Galáxia galaxia = Cena.Objeto("Galaxia").AddComponent<Galáxia>();
		galaxia.velocidade = 30;
		ParticulaDelete particula = Cena.Objeto("Explosao").AddComponent<ParticulaDelete>();
		particula.segundos = 1.5f;
		BuracoNegro buraco = Cena.Objeto("BuracoNegro", "Untagged", 2, 1).AddComponent<BuracoNegro>();
		buraco.transform.Rotate(0, 0, 45);
		buraco.dano = Cena.Prefab("dano", "Dano");

		// The particle hides between 1.4 and 1.9 s. The black hole drops its single Dano between
		// 1.9 and 2.1 s, at its own position and 45-degree angle. At 30 deg/s the galaxy reaches
		// 63 degrees at 2.1 s.
		Motor.Rodar(1.4f);
		Assert.True(particula.gameObject.activeSelf);
		Motor.Rodar(0.5f);
		Assert.False(particula.gameObject.activeSelf);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Dano"));
		Motor.Rodar(0.2f);
		GameObject dano = Assert.Single(GameObject.FindGameObjectsWithTag("Dano"));
		Assert.Equal(new Vector3(2, 1, 0), dano.transform.position);
		Assert.Equal(45, dano.transform.eulerAngles.z, 3);
		Assert.Equal(2.1f * 30, galaxia.transform.eulerAngles.z, 1);

		// Reactivating the particle restarts its 1.5 s count, and the black hole does not strike a
		// second time.
		particula.gameObject.SetActive(true);
		Motor.Rodar(1.4f);
		Assert.True(particula.gameObject.activeSelf);
		Motor.Rodar(0.2f);
		Assert.False(particula.gameObject.activeSelf);
		Assert.Single(GameObject.FindGameObjectsWithTag("Dano"));
		Assert.Empty(Motor.Erros);
	}
}
