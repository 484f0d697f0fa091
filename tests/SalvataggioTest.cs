/*
 * Checks that SaveLoad.Salva writes GameController's state as sixteen key=value lines in a fixed
 * order, with achievements joined by commas, and that saving again rewrites the same file.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SalvataggioTest : Partita {

	[Fact]
	public void SalvaScriveLoStatoESostituisceIlFile(){
		GameController.punteggioMiglioreClassic = 7;
		GameController.numeroErroriSimboli = 4;
		GameController.achievementsSbloccati.Add("A1");
		GameController.achievementsSbloccati.Add("A2");
		SaveLoad.Salva();

		Assert.Equal(new[] {
			"punteggioMiglioreClassic=7", "punteggioMiglioreRush=0", "partiteGiocateClassic=0", "partiteGiocateRush=0",
			"numeroRisolteNumeri=0", "numeroErroriNumeri=0", "numeroRisolteLettere=0", "numeroErroriLettere=0",
			"numeroRisolteSimboli=0", "numeroErroriSimboli=4", "numeroRisolteNormali=0", "numeroErroriNormali=0",
			"numeroRisolteInverse=0", "numeroErroriInverse=0", "achievementsSbloccati=A1,A2", "votato=False" }, Salvato());

		GameController.punteggioMiglioreClassic = 8;
		GameController.votato = true;
		SaveLoad.Salva();

		string[] righe = Salvato();
		Assert.Equal(16, righe.Length);
		Assert.Equal("punteggioMiglioreClassic=8", righe[0]);
		Assert.Equal("votato=True", righe[15]);
		// After two saves the folder still holds one file, so the second save replaced the first
		// instead of adding another.
		Assert.Single(Directory.GetFiles(cartella));
	}
}
