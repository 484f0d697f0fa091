/*
 * Unlocks Google Play Games achievements from running totals kept as static fields on
 * GameController. The component survives scene loads and, every half second while the player is
 * signed in, walks one fixed priority chain of thresholds. It reports the first achievement whose
 * threshold is met but whose id is not yet in GameController.achievementsSbloccati.
 * SbloccaAchievement sends the report through Social and, on success, records and saves the id,
 * which lets the chain move on at the following check. At most one achievement is reported per
 * check, so several earned together come out half a second apart, in chain order.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Achievements : MonoBehaviour {

	/// <summary>
	/// Seconds accumulated since the last achievement check; Update puts it back to zero once it
	/// reaches 0.5.
	/// </summary>
	private float localTimer = 0.0f;

	/// <summary>
	/// Ids for the best classic score. The number each one must reach is written only in its
	/// comparison in Update, so changing a tier means editing both the constant and that test.
	/// </summary>
	private const string classicCinqueMigliorPunteggio = "ACHIEVEMENT_ID_CLASSIC_5";
	private const string classicDieciMigliorPunteggio = "ACHIEVEMENT_ID_CLASSIC_10";
	private const string classicQuindiciMigliorPunteggio = "ACHIEVEMENT_ID_CLASSIC_15";
	private const string classicVenticinqueMigliorPunteggio = "ACHIEVEMENT_ID_CLASSIC_25";
	private const string classicCinquantaMigliorPunteggio = "ACHIEVEMENT_ID_CLASSIC_50";
	private const string classicCentoMigliorPunteggio = "ACHIEVEMENT_ID_CLASSIC_100";

	/// <summary>
	/// Ids for the best rush score; the rush tiers stop at 50, with no 100 tier as classic has.
	/// </summary>
	private const string rushCinqueMigliorPunteggio = "ACHIEVEMENT_ID_RUSH_5";
	private const string rushDieciMigliorPunteggio = "ACHIEVEMENT_ID_RUSH_10";
	private const string rushQuindiciMigliorPunteggio = "ACHIEVEMENT_ID_RUSH_15";
	private const string rushVenticinqueMigliorPunteggio = "ACHIEVEMENT_ID_RUSH_25";
	private const string rushCinquantaMigliorPunteggio = "ACHIEVEMENT_ID_RUSH_50";

	/// <summary>
	/// Ids tested against GameController.numeroRisolteNumeri; the same seven tiers, 1 to 150,
	/// repeat for the next two families.
	/// </summary>
	private const string unaSequenzaBlu = "ACHIEVEMENT_ID_BLUE_1";
	private const string dieciSequenzeBlu = "ACHIEVEMENT_ID_BLUE_10";
	private const string venticinqueSequenzeBlu = "ACHIEVEMENT_ID_BLUE_25";
	private const string cinquantaSequenzeBlu = "ACHIEVEMENT_ID_BLUE_50";
	private const string settantacinqueSequenzeBlu = "ACHIEVEMENT_ID_BLUE_75";
	private const string centoSequenzeBlu = "ACHIEVEMENT_ID_BLUE_100";
	private const string centocinquantaSequenzeBlu = "ACHIEVEMENT_ID_BLUE_150";

	/// <summary>
	/// Tested against numeroRisolteLettere.
	/// </summary>
	private const string unaSequenzaVerde = "ACHIEVEMENT_ID_GREEN_1";
	private const string dieciSequenzeVerde = "ACHIEVEMENT_ID_GREEN_10";
	private const string venticinqueSequenzeVerde = "ACHIEVEMENT_ID_GREEN_25";
	private const string cinquantaSequenzeVerde = "ACHIEVEMENT_ID_GREEN_50";
	private const string settantacinqueSequenzeVerde = "ACHIEVEMENT_ID_GREEN_75";
	private const string centoSequenzeVerde = "ACHIEVEMENT_ID_GREEN_100";
	private const string centocinquantaSequenzeVerde = "ACHIEVEMENT_ID_GREEN_150";

	/// <summary>
	/// Tested against numeroRisolteSimboli.
	/// </summary>
	private const string unaSequenzaArancio = "ACHIEVEMENT_ID_ORANGE_1";
	private const string dieciSequenzeArancio = "ACHIEVEMENT_ID_ORANGE_10";
	private const string venticinqueSequenzeArancio= "ACHIEVEMENT_ID_ORANGE_25";
	private const string cinquantaSequenzeArancio = "ACHIEVEMENT_ID_ORANGE_50";
	private const string settantacinqueSequenzeArancio = "ACHIEVEMENT_ID_ORANGE_75";
	private const string centoSequenzeArancio = "ACHIEVEMENT_ID_ORANGE_100";
	private const string centocinquantaSequenzeArancio = "ACHIEVEMENT_ID_ORANGE_150";

	/// <summary>
	/// Tested against the sum of the three error counters built at the start of Update.
	/// </summary>
	private const string ventiErrori = "ACHIEVEMENT_ID_ERRORS_20";
	private const string quarantaErrori = "ACHIEVEMENT_ID_ERRORS_40";
	private const string sessantaErrori = "ACHIEVEMENT_ID_ERRORS_60";
	private const string ottantaErrori = "ACHIEVEMENT_ID_ERRORS_80";
	private const string centoErrori = "ACHIEVEMENT_ID_ERRORS_100";
	private const string centocinquantaErrori = "ACHIEVEMENT_ID_ERRORS_150";

	/// <summary>
	/// Tested against classic plus rush games played.
	/// </summary>
	private const string dieciPartiteGiocate = "ACHIEVEMENT_ID_GAMES_10";
	private const string cinquantaPartiteGiocate = "ACHIEVEMENT_ID_GAMES_50";
	private const string centoPartiteGiocate = "ACHIEVEMENT_ID_GAMES_100";



	/// <summary>
	/// Keeping the object across scene loads lets the checks continue after LoadLevel switches
	/// scenes.
	/// </summary>
	void Awake(){
		DontDestroyOnLoad (gameObject);
	}

	// Update is called once per frame
	void Update () {
		// Both totals are rebuilt from GameController each frame. With 25 number errors, 10 letter
		// errors and 5 symbol errors, sommaTotaleErrori is 40, which meets the 20 and 40 tiers.
		int sommaTotaleErrori = GameController.numeroErroriNumeri + 
			GameController.numeroErroriLettere + 
			GameController.numeroErroriSimboli;
		int sommaTotalePartiteGiocate = GameController.partiteGiocateClassic + 
			GameController.partiteGiocateRush;

		// Time.deltaTime is scaled time, so while Time.timeScale is zero the timer does not
		// advance and no checks run.
		localTimer += Time.deltaTime;


		// Setting the timer to zero instead of subtracting 0.5 drops any overshoot, so checks are
		// at least half a second apart.
		if (localTimer >= 0.5f) {
			localTimer = 0.0f;


			// While the player is not signed in, nothing is checked or reported. The counters keep
			// growing, and pending tiers are picked up from the first check after sign-in.
			if (PlayGamesPlatform.Instance.IsAuthenticated ()) {



				// One else-if chain: only the first branch whose id is missing and whose threshold
				// is met runs. With a best classic of 30 and an empty set, the first check reports
				// classicCinqueMigliorPunteggio. Later checks then reach 10, 15 and 25 in turn,
				// each only after the previous success is recorded, and finally fall through 50
				// and 100 to the rush tiers.
				if(!GameController.achievementsSbloccati.Contains(classicCinqueMigliorPunteggio) 
				   && GameController.punteggioMiglioreClassic >= 5){
					SbloccaAchievement(classicCinqueMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(classicDieciMigliorPunteggio) 
				         && GameController.punteggioMiglioreClassic >= 10){
					SbloccaAchievement(classicDieciMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(classicQuindiciMigliorPunteggio) 
				         && GameController.punteggioMiglioreClassic >= 15){
					SbloccaAchievement(classicQuindiciMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(classicVenticinqueMigliorPunteggio) 
				         && GameController.punteggioMiglioreClassic >= 25){
					SbloccaAchievement(classicVenticinqueMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(classicCinquantaMigliorPunteggio) 
				         && GameController.punteggioMiglioreClassic >= 50){
					SbloccaAchievement(classicCinquantaMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(classicCentoMigliorPunteggio) 
				         && GameController.punteggioMiglioreClassic >= 100){
					SbloccaAchievement(classicCentoMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(rushCinqueMigliorPunteggio) 
				         && GameController.punteggioMiglioreRush >= 5){
					// Rush tiers are reached only when no classic tier is both met and missing
					// from the set; a tier above the current score does not block.
					SbloccaAchievement(rushCinqueMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(rushDieciMigliorPunteggio) 
				         && GameController.punteggioMiglioreRush >= 10){
					SbloccaAchievement(rushDieciMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(rushQuindiciMigliorPunteggio) 
				         && GameController.punteggioMiglioreRush >= 15){
					SbloccaAchievement(rushQuindiciMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(rushVenticinqueMigliorPunteggio) 
				         && GameController.punteggioMiglioreRush >= 25){
					SbloccaAchievement(rushVenticinqueMigliorPunteggio);
				}else if(!GameController.achievementsSbloccati.Contains(rushCinquantaMigliorPunteggio) 
				         && GameController.punteggioMiglioreRush >= 50){
					SbloccaAchievement(rushCinquantaMigliorPunteggio);
				}

				else if (!GameController.achievementsSbloccati.Contains (unaSequenzaBlu) 
				    && GameController.numeroRisolteNumeri >= 1) {
					// With numeroRisolteNumeri at 12 and nothing unlocked, successive checks
					// report unaSequenzaBlu and then dieciSequenzeBlu. After that the remaining
					// blue tests are false and the chain continues to the letter family.
					SbloccaAchievement (unaSequenzaBlu);
				} else if (!GameController.achievementsSbloccati.Contains (dieciSequenzeBlu) 
				         && GameController.numeroRisolteNumeri >= 10) {
					SbloccaAchievement (dieciSequenzeBlu);
				} else if (!GameController.achievementsSbloccati.Contains (venticinqueSequenzeBlu) 
				         && GameController.numeroRisolteNumeri >= 25) {
					SbloccaAchievement (venticinqueSequenzeBlu);
				} else if (!GameController.achievementsSbloccati.Contains (cinquantaSequenzeBlu) 
				         && GameController.numeroRisolteNumeri >= 50) {
					SbloccaAchievement (cinquantaSequenzeBlu);
				} else if (!GameController.achievementsSbloccati.Contains (settantacinqueSequenzeBlu) 
				         && GameController.numeroRisolteNumeri >= 75) {
					SbloccaAchievement (settantacinqueSequenzeBlu);
				} else if (!GameController.achievementsSbloccati.Contains (centoSequenzeBlu) 
				         && GameController.numeroRisolteNumeri >= 100) {
					SbloccaAchievement (centoSequenzeBlu);
				} else if (!GameController.achievementsSbloccati.Contains (centocinquantaSequenzeBlu) 
				         && GameController.numeroRisolteNumeri >= 150) {
					SbloccaAchievement (centocinquantaSequenzeBlu);
				}

				else if (!GameController.achievementsSbloccati.Contains (unaSequenzaVerde) 
				    && GameController.numeroRisolteLettere >= 1) {
					SbloccaAchievement (unaSequenzaVerde);
				} else if (!GameController.achievementsSbloccati.Contains (dieciSequenzeVerde) 
				         && GameController.numeroRisolteLettere >= 10) {
					SbloccaAchievement (dieciSequenzeVerde);
				} else if (!GameController.achievementsSbloccati.Contains (venticinqueSequenzeVerde) 
				         && GameController.numeroRisolteLettere >= 25) {
					SbloccaAchievement (venticinqueSequenzeVerde);
				} else if (!GameController.achievementsSbloccati.Contains (cinquantaSequenzeVerde) 
				         && GameController.numeroRisolteLettere >= 50) {
					SbloccaAchievement (cinquantaSequenzeVerde);
				} else if (!GameController.achievementsSbloccati.Contains (settantacinqueSequenzeVerde) 
				         && GameController.numeroRisolteLettere >= 75) {
					SbloccaAchievement (settantacinqueSequenzeVerde);
				} else if (!GameController.achievementsSbloccati.Contains (centoSequenzeVerde) 
				         && GameController.numeroRisolteLettere >= 100) {
					SbloccaAchievement (centoSequenzeVerde);
				} else if (!GameController.achievementsSbloccati.Contains (centocinquantaSequenzeVerde) 
				         && GameController.numeroRisolteLettere >= 150) {
					SbloccaAchievement (centocinquantaSequenzeVerde);
				}

				else if (!GameController.achievementsSbloccati.Contains (unaSequenzaArancio) 
				    && GameController.numeroRisolteSimboli >= 1) {
					SbloccaAchievement (unaSequenzaArancio);
				} else if (!GameController.achievementsSbloccati.Contains (dieciSequenzeArancio) 
				         && GameController.numeroRisolteSimboli >= 10) {
					SbloccaAchievement (dieciSequenzeArancio);
				} else if (!GameController.achievementsSbloccati.Contains (venticinqueSequenzeArancio) 
				         && GameController.numeroRisolteSimboli >= 25) {
					SbloccaAchievement (venticinqueSequenzeArancio);
				} else if (!GameController.achievementsSbloccati.Contains (cinquantaSequenzeArancio) 
				         && GameController.numeroRisolteSimboli >= 50) {
					SbloccaAchievement (cinquantaSequenzeArancio);
				} else if (!GameController.achievementsSbloccati.Contains (settantacinqueSequenzeArancio) 
				         && GameController.numeroRisolteSimboli >= 75) {
					SbloccaAchievement (settantacinqueSequenzeArancio);
				} else if (!GameController.achievementsSbloccati.Contains (centoSequenzeArancio) 
				         && GameController.numeroRisolteSimboli >= 100) {
					SbloccaAchievement (centoSequenzeArancio);
				} else if (!GameController.achievementsSbloccati.Contains (centocinquantaSequenzeArancio) 
				         && GameController.numeroRisolteSimboli >= 150) {
					SbloccaAchievement (centocinquantaSequenzeArancio);
				}

				else if (!GameController.achievementsSbloccati.Contains (ventiErrori) 
				    && sommaTotaleErrori >= 20) {
					SbloccaAchievement (ventiErrori);
				} else if (!GameController.achievementsSbloccati.Contains (quarantaErrori) 
				         && sommaTotaleErrori >= 40) {
					SbloccaAchievement (quarantaErrori);
				} else if (!GameController.achievementsSbloccati.Contains (sessantaErrori) 
				         && sommaTotaleErrori >= 60) {
					SbloccaAchievement (sessantaErrori);
				} else if (!GameController.achievementsSbloccati.Contains (ottantaErrori) 
				         && sommaTotaleErrori >= 80) {
					SbloccaAchievement (ottantaErrori);
				} else if (!GameController.achievementsSbloccati.Contains (centoErrori) 
				         && sommaTotaleErrori >= 100) {
					SbloccaAchievement (centoErrori);
				} else if (!GameController.achievementsSbloccati.Contains (centocinquantaErrori) 
				         && sommaTotaleErrori >= 150) {
					SbloccaAchievement (centocinquantaErrori);
				}

				else if (!GameController.achievementsSbloccati.Contains (dieciPartiteGiocate) 
				    && sommaTotalePartiteGiocate >= 10) {
					// The games tiers come last, so they are reported only after every earlier met
					// tier has been recorded.
					SbloccaAchievement (dieciPartiteGiocate);
				} else if (!GameController.achievementsSbloccati.Contains (cinquantaPartiteGiocate) 
				         && sommaTotalePartiteGiocate >= 50) {
					SbloccaAchievement (cinquantaPartiteGiocate);
				} else if (!GameController.achievementsSbloccati.Contains (centoPartiteGiocate) 
				         && sommaTotalePartiteGiocate >= 100) {
					SbloccaAchievement (centoPartiteGiocate);
				}

			}
		}
	}

	/// <summary>
	/// Reports the achievement as complete and records its id locally once the report succeeds.
	/// </summary>
	private void SbloccaAchievement(string idAchievement){
		// A progress of 100 asks for the achievement to be completed in one step. The local record
		// happens only in the callback, which runs after the reply arrives, not during this call.
		Social.ReportProgress (idAchievement, 100, (bool success) => {
			// The Contains checks in Update test this set, so adding the id stops it from being
			// chosen again on the next check; a failed report is tried again. A report still
			// pending at the next check is sent twice, so the id is added once. Salva keeps the
			// set across sessions.
			if (success && !GameController.achievementsSbloccati.Contains (idAchievement)){
				GameController.achievementsSbloccati.Add (idAchievement);
				SaveLoad.Salva ();
			}
		});
	}
}
