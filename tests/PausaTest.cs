/*
 * Tests pausing: BottoneMenu freezes the timer across a 5 s wait, and BackBottone resumes it and
 * hides the end menu.
 */
using UnityEngine;
using Xunit;

public class PausaTest : Partita {

	[Fact]
	public void BottoneMenuFermaIlTempoEBackBottoneLoRiavvia(){
		Esegui("tap BottoneGiocaAncora");

		string schermo = Esegui("tap BottoneMenu");
		float fermo = GameController.timer;
		Esegui("wait 5");

		Assert.Contains("menu: showing", schermo);
		Assert.Equal(fermo, GameController.timer);

		schermo = Esegui("tap BackBottone");

		Assert.Contains("menu: hidden", schermo);
		Assert.True(GameController.timer < fermo);
	}

	[Fact]
	public void BackBottoneSiNascondeAFinePartita(){
		Esegui("tap BottoneGiocaAncora");
		Sbaglia();
		Sbaglia();
		Sbaglia();

		string schermo = Esegui("tap BackBottone");

		// Once three mistakes end the game, BackBottone is inactive, so the tap is refused and
		// pausa stays false.
		Assert.StartsWith("There is no active BackBottone", schermo);
		Assert.False(GameController.pausa);
	}
}
