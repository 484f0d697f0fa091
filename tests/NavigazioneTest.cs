/*
 * Tests scene changes made by buttons: each test starts at the Menu, and each tap runs half a
 * second of frames, long enough for a scene load requested during it to finish before the screen
 * is printed.
 */
using UnityEngine;
using Xunit;

public class NavigazioneTest : Partita {

	[Fact]
	public void GiocaAncoraRiparteDaCapoNellaModalitaDellaScena(){
		Assert.StartsWith("== Main ==", Esegui("tap BottoneGiocaAncora"));
		Risolvi();
		Sbaglia();

		string schermo = Esegui("tap BottoneGiocaAncora");

		Assert.StartsWith("== Main ==", schermo);
		Assert.Equal(0, GameController.punteggio);
		Assert.Equal(3, GameController.vita);
		Assert.True(GameController.timer > 19f);

		Esegui("tap BottoneMainMenu");
		Esegui("tap BottoneRush");
		Risolvi();
		Esegui("wait 10");

		// In Rush, BottoneGiocaAncora restarts Rush rather than Main, with the timer back above 89
		// s after 10 s had run.
		schermo = Esegui("tap BottoneGiocaAncora");

		Assert.StartsWith("== Rush ==", schermo);
		Assert.Equal(0, GameController.punteggio);
		Assert.True(GameController.timer > 89f);
	}

	[Fact]
	public void BottoneRushAvviaRushCon90Secondi(){
		string schermo = Esegui("tap BottoneRush");

		Assert.StartsWith("== Rush ==", schermo);
		Assert.InRange(GameController.timer, 89f, 90f);
	}

	[Fact]
	public void BottoneMainMenuTornaAlMenu(){
		Esegui("tap BottoneGiocaAncora");
		Risolvi();

		Assert.StartsWith("== Menu ==", Esegui("tap BottoneMainMenu"));
		Assert.Equal(0, GameController.punteggio);
	}

	[Fact]
	public void BottoneStatMostraLaPaginaDelleStatistiche(){
		// Program.Schermo reads the screen without running any frames.
		Assert.Contains("stats page: hidden", Program.Schermo());

		Assert.Contains("stats page: showing", Esegui("tap BottoneStat"));
	}
}
