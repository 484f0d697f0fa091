/*
 * Exercises rush mode: the constructor enters it, then each test drives play through Esegui and
 * the Risolvi and Sbaglia moves and checks GameController's static fields, the saved lines and
 * console output.
 */
using UnityEngine;
using Xunit;

public class RushTest : Partita {

	public RushTest(){
		// xUnit builds a new instance for every Fact, so each test starts already in rush mode.
		Esegui("tap BottoneRush");
	}

	[Fact]
	public void UnErroreAbbassaIlPunteggioMaiSottoZeroEDaUnNuovoRound(){
		int round = GameController.round;
		Sbaglia();
		Assert.Equal(0, GameController.punteggio);
		Assert.Equal(round + 1, GameController.round);

		Risolvi();
		Risolvi();
		Sbaglia();

		// From 0, two solves give 2 and the error gives 1: an error costs one point, and each of
		// the four moves advanced the round.
		Assert.Equal(1, GameController.punteggio);
		Assert.Equal(0, GameController.contatoreGiocoInCorso);
		Assert.Equal(round + 4, GameController.round);
	}

	[Fact]
	public void Dopo90SecondiLaPartitaFinisceUnaVoltaColMigliorPunteggioSalvato(){
		Risolvi();
		Esegui("wait 80");
		Assert.False(GameController.fineGioco);

		string schermo = Esegui("wait 10");

		Assert.True(GameController.fineGioco);
		Assert.Equal(1, GameController.punteggioMiglioreRush);
		Assert.Contains("star: showing  menu: showing", schermo);
		Assert.Contains("punteggioMiglioreRush=1", Salvato());
		Assert.Contains("partiteGiocateRush=1", Salvato());

		Esegui("wait 5");

		Assert.Equal(1, GameController.partiteGiocateRush);
		// Splitting on the message yields one more piece than its occurrences.
		Assert.Equal(1, uscita.ToString().Split("Interstitial ad shown").Length - 1);
	}

	[Fact]
	public void UnaSequenzaRisoltaAllaFineNonNeDaUnAltra(){
		int round = GameController.round;

		RisolviAllUltimo();

		Assert.True(GameController.fineGioco);
		Assert.Equal(1, GameController.punteggio);
		Assert.Equal(round, GameController.round);
	}

	[Fact]
	public void ConTreAvviiLaFineMostraIlRateUsInvecePubblicita(){
		GameController.contatoreRateUs = 3;

		string schermo = Esegui("wait 90");

		Assert.Contains("rate-us: showing", schermo);
		Assert.Equal(0, GameController.contatoreRateUs);
		Assert.DoesNotContain("Interstitial ad shown", uscita.ToString());
	}
}
