/*
 * Tests classic mode: each test gets the fresh Menu that Partita's constructor loads, taps
 * BottoneGiocaAncora to enter Main, and then checks scoring, lives, the 20-second limit and game
 * over through GameController's statics, the screen text and the save file.
 */
using UnityEngine;
using Xunit;

public class ClassicoTest : Partita {

	public ClassicoTest(){
		Esegui("tap BottoneGiocaAncora");
	}

	[Fact]
	public void NoveTocchiGiustiSegnanoUnPuntoEContanoLaSequenza(){
		// These are read before solving, since the checks compare against the sequence that was on
		// screen.
		int famiglia = GameController.famigliaSequenzaAttuale;
		bool normale = GameController.versoSequenzaAttuale;
		int round = GameController.round;

		Risolvi();

		Assert.Equal(1, GameController.punteggio);
		Assert.Equal(3, GameController.vita);
		Assert.Equal(round + 1, GameController.round);
		Assert.Equal(new[] { famiglia == 0 ? 1 : 0, famiglia == 1 ? 1 : 0, famiglia == 2 ? 1 : 0 },
			new[] { GameController.numeroRisolteNumeri, GameController.numeroRisolteLettere, GameController.numeroRisolteSimboli });
		Assert.Equal(normale ? 1 : 0, GameController.numeroRisolteNormali);
		Assert.Equal(normale ? 0 : 1, GameController.numeroRisolteInverse);
	}

	[Fact]
	public void ToccoSbagliatoCostaUnaVitaEDaUnaNuovaSequenza(){
		// One right tap comes first, so the mistake lands mid-sequence and the in-progress counter
		// must drop back to 0.
		Esegui("tap " + Soluzione()[0]);
		int round = GameController.round;
		bool normale = GameController.versoSequenzaAttuale;

		Sbaglia();

		Assert.Equal(2, GameController.vita);
		Assert.Equal(0, GameController.punteggio);
		Assert.Equal(0, GameController.contatoreGiocoInCorso);
		Assert.Equal(round + 1, GameController.round);
		Assert.Equal(1, GameController.numeroErroriNumeri + GameController.numeroErroriLettere + GameController.numeroErroriSimboli);
		Assert.Equal(normale ? 1 : 0, GameController.numeroErroriNormali);
	}

	[Fact]
	public void SequenzaSenzaRispostaPer20SecondiCostaUnaVita(){
		// After 19 s lives are still 3; 1.5 s more crosses the 20 s limit, and a timer above 19
		// shows a new countdown has started.
		Esegui("wait 19");
		Assert.Equal(3, GameController.vita);

		Esegui("wait 1.5");

		Assert.Equal(2, GameController.vita);
		Assert.True(GameController.timer > 19f);
	}

	[Fact]
	public void IlTempoCheScadePrimaDellaSequenzaSeguenteNonCostaUnaVita(){
		// Every tap runs 0.5 s of frames, so a 0.2 s timer runs out inside the same command; the
		// wrong tap must still cost one life, not two, and the last right tap must score with no
		// life lost.
		GameController.timer = 0.2f;
		Sbaglia();
		Assert.Equal(2, GameController.vita);
		Sbaglia();

		RisolviAllUltimo();

		Assert.Equal(1, GameController.punteggio);
		Assert.Equal(1, GameController.vita);
		Assert.False(GameController.fineGioco);
		Assert.True(GameController.timer > 19f);
	}

	[Fact]
	public void LaTerzaVitaPersaFinisceLaPartitaUnaVolta(){
		Risolvi();
		Sbaglia();
		Sbaglia();

		string schermo = Esegui("tap " + Soluzione()[8]);

		Assert.True(GameController.fineGioco);
		Assert.Equal(1, GameController.punteggioMiglioreClassic);
		Assert.Equal(1, GameController.partiteGiocateClassic);
		Assert.Contains("star: showing  menu: showing", schermo);
		Assert.Contains("punteggioMiglioreClassic=1", Salvato());
		Assert.Contains("partiteGiocateClassic=1", Salvato());

		// More mistakes and a 21 s wait after game over leave lives at 0 and the game count at 1.
		Sbaglia();
		Esegui("wait 21");

		Assert.Equal(0, GameController.vita);
		Assert.Equal(1, GameController.partiteGiocateClassic);
	}

	[Fact]
	public void UnaPartitaSottoIlMigliorPunteggioNonMostraLaStella(){
		// The first game ends with 1 point and the second with 0, which is below that best.
		Risolvi();
		Sbaglia();
		Sbaglia();
		Sbaglia();
		Esegui("tap BottoneGiocaAncora");
		Sbaglia();
		Sbaglia();

		string schermo = Esegui("tap " + Soluzione()[8]);

		Assert.Contains("star: hidden  menu: showing", schermo);
		Assert.Equal(1, GameController.punteggioMiglioreClassic);
		Assert.Equal(2, GameController.partiteGiocateClassic);
	}
}
