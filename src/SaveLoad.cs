/*
 * Writes GameController's best scores, games played, solved and error counts, unlocked
 * achievements and rating flag to salvataggio.txt in the persistent data folder, replacing any
 * earlier save.
 */
using UnityEngine;
using System.IO;

/// <summary>
/// Salva lo stato duraturo di GameController in un unico file di testo, una riga "nome=valore" per
/// ogni valore, sostituendo il file a ogni salvataggio.
/// </summary>
public static class SaveLoad {

	public static void Salva(){
		// The achievement list is written as its IDs joined by commas on a single line, so an
		// empty list leaves nothing after the equals sign.
		string[] righe = {
			"punteggioMiglioreClassic=" + GameController.punteggioMiglioreClassic,
			"punteggioMiglioreRush=" + GameController.punteggioMiglioreRush,
			"partiteGiocateClassic=" + GameController.partiteGiocateClassic,
			"partiteGiocateRush=" + GameController.partiteGiocateRush,
			"numeroRisolteNumeri=" + GameController.numeroRisolteNumeri,
			"numeroErroriNumeri=" + GameController.numeroErroriNumeri,
			"numeroRisolteLettere=" + GameController.numeroRisolteLettere,
			"numeroErroriLettere=" + GameController.numeroErroriLettere,
			"numeroRisolteSimboli=" + GameController.numeroRisolteSimboli,
			"numeroErroriSimboli=" + GameController.numeroErroriSimboli,
			"numeroRisolteNormali=" + GameController.numeroRisolteNormali,
			"numeroErroriNormali=" + GameController.numeroErroriNormali,
			"numeroRisolteInverse=" + GameController.numeroRisolteInverse,
			"numeroErroriInverse=" + GameController.numeroErroriInverse,
			"achievementsSbloccati=" + string.Join(",", GameController.achievementsSbloccati.ToArray()),
			"votato=" + GameController.votato
		};
		// Reading persistentDataPath creates the folder if it is missing, and WriteAllLines
		// overwrites an existing file rather than appending to it.
		File.WriteAllLines(Path.Combine(Application.persistentDataPath, "salvataggio.txt"), righe);
	}
}
