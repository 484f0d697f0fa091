/*
 * Runs the timed rush mode: it deals rounds of nine buttons showing numbers, letters or symbols,
 * and the solution is either ascending or reversed, then reacts to outcomes reported through
 * shared GameController fields. Update counts the shared timer down and ends the game once when it
 * reaches zero. On an error or a finished round, Update schedules the next deal with Invoke, and
 * GeneraSequenzaCasuale picks the family and clears leftover invokes. Each generator fills the
 * button texts, sprites and stored values, and writes the solution order, family and direction
 * back to GameController, where the statistics counters later read them.
 */
using UnityEngine;
using System;
using GooglePlayGames;

public class GenerazioneSequenzeRush : MonoBehaviour {
	
	public Animator animatorPannelloBottoni;
	public Animator animatorGioco;
	public Animator animatorMenuFineGioco;
	
	/// <summary>
	/// Becomes true on the first frame with the timer at zero, so the game-over block runs only
	/// once per scene.
	/// </summary>
	private bool onlyOnceTimer;
	
	/// <summary>
	/// Index i of the three button arrays refers to the same on-screen button, and each generator
	/// writes all nine.
	/// </summary>
	public TextMesh[] testoBottoni = new TextMesh[9];
	public SpriteRenderer[] simboloBottoni = new SpriteRenderer[9];
	
	public Bottone[] scriptBottoni = new Bottone[9];
				
	private MostraAdRateUs mostraAdRateUsScript;
	
	/// <summary>
	/// Indices 0 to 25 map to A to Z; the letter generator narrows its pool by drawing only from
	/// the first N entries.
	/// </summary>
	private string[] letterePossibili = {"A","B","C","D","E","F","G","H","I","J","K","L","M",
			"N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};
	
	public GameObject stella;
	
	public GameObject facebook; // Per attivare elementi di grafica al Game Over e far apparire l'ad.
	
	private UnityEngine.Object[] simboliUno;
	private UnityEngine.Object[] simboliDue;
	private UnityEngine.Object[] simboliTre;
	private UnityEngine.Object[] simboliQuattro;
	private UnityEngine.Object[] simboliCinque;	
	private UnityEngine.Object[] simboliSei;
	private UnityEngine.Object[] simboliSette;
	
	/// <summary>
	/// Holds the seven folders end to end, 1008 sprites in blocks of nine; the block starting at
	/// each multiple of 9 is one ordered symbol solution.
	/// </summary>
	private UnityEngine.Object[] simboliTutti;
	
	void Awake () {
		simboliUno = Resources.LoadAll("Simboli_1");
		simboliDue = Resources.LoadAll("Simboli_2");
		simboliTre = Resources.LoadAll("Simboli_3");
		simboliQuattro = Resources.LoadAll("Simboli_4");
		simboliCinque = Resources.LoadAll("Simboli_5");
		simboliSei = Resources.LoadAll("Simboli_6");
		simboliSette = Resources.LoadAll("Simboli_7");
		
		// Each folder gives up its element 0, hence the minus 7; the copies take elements 1 to 144
		// of each folder into back-to-back 144-slot ranges, which fill the buffer exactly when
		// every folder holds 145 objects (7 × 144 = 1008).
		simboliTutti = new UnityEngine.Object[simboliUno.Length + simboliDue.Length + simboliTre.Length + simboliQuattro.Length + simboliCinque.Length + simboliSei.Length + simboliSette.Length - 7];
        Array.Copy(simboliUno, 1, simboliTutti, 0, 144);
		Array.Copy(simboliDue, 1, simboliTutti, 144, 144);
		Array.Copy(simboliTre, 1, simboliTutti, 288, 144);
		Array.Copy(simboliQuattro, 1, simboliTutti, 432, 144);
		Array.Copy(simboliCinque, 1, simboliTutti, 576, 144);
		Array.Copy(simboliSei, 1, simboliTutti, 720, 144);
		Array.Copy(simboliSette, 1, simboliTutti, 864, 144);
		
		// Found by name and component name at scene load; game over calls it to show either the
		// rating prompt or an interstitial.
		mostraAdRateUsScript = (MostraAdRateUs)GameObject.Find("Overlay").GetComponent("MostraAdRateUs");
	}
	
	void Start () {
		// Both counters advance once per game started, before the first round is dealt; game over
		// reads contatoreRateUs to choose what to show.
		GameController.contatoreInterstitial++;
		GameController.contatoreRateUs++;
		GeneraSequenzaCasuale();
	}
	
	void Update () {
		// Pausing only freezes the countdown; error and solve handling below still run each frame.
		if(!GameController.pausa) {		
	    	GameController.timer -= Time.deltaTime;	// timer si decrementa ogni frame: 1 frame impiega 1/fps (in secondi)
		}
		
		// Clamps overshoot from the last frame's subtraction, so the game-over test and any
		// displayed time see exactly zero.
		if(GameController.timer < 0) {
			GameController.timer = 0.0f;
		}
	        
	    if(GameController.timer <= 0 && !onlyOnceTimer) {
			// Se il punteggio è superiore al miglior punteggio, mostro la stella:
			if(GameController.punteggio > GameController.punteggioMiglioreRush) {
				GameController.punteggioMiglioreRush = GameController.punteggio;
				stella.SetActive(true);
			}
			
			// The best score is reported only while signed in, and the callback ignores the
			// result.
			if(GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
		    {
				Social.ReportScore(GameController.punteggioMiglioreRush, "YOUR_RUSH_LEADERBOARD_ID", (bool success) => {});
		    }
			
			facebook.SetActive(true);
			
			GameController.partiteGiocateRush++;
			
			// Saves after the best score and games-played count are updated, so both persist.
			SaveLoad.Salva();
			
			onlyOnceTimer = true;
			// A solve or error just before the end leaves a new round pending; it is cancelled so
			// no sequence is dealt after game over.
			CancelInvoke();
			
			audio.Play();
			
			GameController.fineGioco = true;
			animatorGioco.Play("FinePartita");
			animatorMenuFineGioco.Play("EntrataMenuFineGioco");
			
		    // Worked case: contatoreRateUs counts game starts since its last reset, so the third
		    // start without a vote reaches 3 and shows the prompt; any game over that skips the
		    // prompt requests an interstitial instead.
		    if(GameController.contatoreRateUs >= 3 && !GameController.votato) { // Prima di 3 partite (escluse le vittorie) non mostro mai rate us
						
				mostraAdRateUsScript.MostraRateUs();
				
				GameController.contatoreRateUs = 0;
			}
			else {
				mostraAdRateUsScript.MostraInterstitial();
			}
			
			Debug.Log ("GAME OVER");
		}
		
		// errore is set elsewhere and consumed here: the score drops by one but not below zero,
		// the round's progress resets, and a fresh round is dealt 0.3 s later while the panel
		// plays its exit animation.
		if(GameController.errore) {
			if(GameController.punteggio > 0) {
				GameController.punteggio--;
			}
			ContatoreSequenzeErratePerStatistiche();
				
			GameController.errore = false;
			audio.Play(); // effetto audio incorretto
			GameController.contatoreGiocoInCorso = 0;
			animatorPannelloBottoni.Play("UscitaBottoni");
			Invoke("GeneraSequenzaCasuale",0.3f);
		}
        
        // Reaching 9 ends the round: score and statistics update at once, the panel exits 0.1 s
        // later, and the next deal follows 0.3 s after that, 0.4 s in all.
        if(GameController.contatoreGiocoInCorso >= 9) {
			GameController.contatoreGiocoInCorso = 0;
			GameController.punteggio++;
			ContatoreSequenzeRisoltePerStatistiche();
            Invoke("SequenzaRisolta",0.1f);
        }
	}
	
	private void SequenzaRisolta() {
		animatorPannelloBottoni.Play("UscitaBottoni");
        Invoke("GeneraSequenzaCasuale",0.3f);
    }
	
	/// <summary>
	/// Tallies a solved round by direction and by family, using the values the last generator
	/// stored; each counter stops at 9999.
	/// </summary>
	private void ContatoreSequenzeRisoltePerStatistiche() {
		if(GameController.versoSequenzaAttuale) {
			GameController.numeroRisolteNormali++;
			if(GameController.numeroRisolteNormali > 9999)
				GameController.numeroRisolteNormali = 9999;
		}
		else {
			GameController.numeroRisolteInverse++;
			if(GameController.numeroRisolteInverse > 9999)
				GameController.numeroRisolteInverse = 9999;
		}
		
		switch(GameController.famigliaSequenzaAttuale) {
			case 0: // NUMERI
				GameController.numeroRisolteNumeri++;
				if(GameController.numeroRisolteNumeri > 9999)
					GameController.numeroRisolteNumeri = 9999;
				break;
			case 1: // LETTERE
				GameController.numeroRisolteLettere++;
				if(GameController.numeroRisolteLettere > 9999)
					GameController.numeroRisolteLettere = 9999;
				break;
			case 2: // SIMBOLI
				GameController.numeroRisolteSimboli++;
				if(GameController.numeroRisolteSimboli > 9999)
					GameController.numeroRisolteSimboli = 9999;
				break;
		}
	}
	
	/// <summary>
	/// Counts a failed round with the same direction and family keys as the solved tally, and the
	/// same 9999 cap.
	/// </summary>
	private void ContatoreSequenzeErratePerStatistiche() {
		if(GameController.versoSequenzaAttuale) {
			GameController.numeroErroriNormali++;
			if(GameController.numeroErroriNormali > 9999)
				GameController.numeroErroriNormali = 9999;
		}
		else {
			GameController.numeroErroriInverse++;
			if(GameController.numeroErroriInverse > 9999)
				GameController.numeroErroriInverse = 9999;
		}
		
		switch(GameController.famigliaSequenzaAttuale) {
			case 0: // NUMERI
				GameController.numeroErroriNumeri++;
				if(GameController.numeroErroriNumeri > 9999)
					GameController.numeroErroriNumeri = 9999;
				break;
			case 1: // LETTERE
				GameController.numeroErroriLettere++;
				if(GameController.numeroErroriLettere > 9999)
					GameController.numeroErroriLettere = 9999;
				break;
			case 2: // SIMBOLI
				GameController.numeroErroriSimboli++;
				if(GameController.numeroErroriSimboli > 9999)
					GameController.numeroErroriSimboli = 9999;
				break;
		}
	}

    private void GeneraNumeri() {
        int numeroUscito, indexNumeroUscito;

        int numeroMassimo;

        // Random.Range with int bounds excludes the maximum, so the pools are: score 0 gives 1–9,
        // 1–3 gives 1–15, 4–6 gives 1–30, 7–10 gives 1–50 and higher scores give 1–100; at score 0
        // the pool has exactly nine values, so every round uses all of 1–9.
        if(GameController.punteggio == 0) {
			numeroMassimo = 10; // Cioe' massimo raggiungibile e' 9
		}
        else if(GameController.punteggio >= 1 && GameController.punteggio <= 3) {
            numeroMassimo = 16;
        }
        else if(GameController.punteggio >= 4 && GameController.punteggio <= 6) {
            numeroMassimo = 31;
        }
        else if(GameController.punteggio >= 7 && GameController.punteggio <= 10) {
            numeroMassimo = 51;
        }
        else {
            numeroMassimo = 101;
        }

        GameController.famigliaSequenzaAttuale = 0;
		
		// Zeroing lets the duplicate check below work, since 0 is never drawn and cleared slots
		// never match.
		Array.Clear(GameController.sequenzaNumeri, 0, GameController.sequenzaNumeri.Length);
        for (int i = 0; i < 9; i++) {
            // Redraws until the value is not yet in the round, so the nine numbers are distinct.
            do {
                numeroUscito = UnityEngine.Random.Range(1, numeroMassimo);
                indexNumeroUscito = Array.IndexOf(GameController.sequenzaNumeri, numeroUscito);
				Debug.Log("Index Numero: " + indexNumeroUscito);
            }
            while (indexNumeroUscito > -1); // Finchè il numero estratto è presente nella sequenzaNumeri

            GameController.sequenzaNumeri[i] = numeroUscito;
			testoBottoni[i].text = numeroUscito.ToString();
			scriptBottoni[i].numeroDelBottone = numeroUscito;
			simboloBottoni[i].sprite = null;
        }

        GameController.sequenzaNumeriOrdinata = GameController.sequenzaNumeri;

        // Sorting yields the ascending solution; the coin toss below may turn it into descending.
        Array.Sort(GameController.sequenzaNumeriOrdinata);
		
		// Range(0,2) returns 0 or 1: 1 reverses the solution and records direction false with the
		// "Reverse" label, 0 keeps it ascending.
		int flipCointoss = UnityEngine.Random.Range(0,2);
		
		if(flipCointoss > 0) {
			Array.Reverse(GameController.sequenzaNumeriOrdinata); // Disordine nella sequenza di soluzione grazie alla funzione di C#
			GameController.versoSequenzaAttuale = false;	// Memorizzo ordine attuale per eventuale stats in caso di vittoria
			GameController.testoTipoSequenza = "Reverse";
		}	
		else {
			GameController.testoTipoSequenza = "Normal"; // Impostazione che mostra normale o inverso nelle scritte di stato nel menu
			GameController.versoSequenzaAttuale = true;
		}

        foreach (int item in GameController.sequenzaNumeriOrdinata) {
            Debug.Log(item); // Sequenza di numeri soluzione.
        }
    }

    private void GeneraLettere() { // Genera sequenze del tipo 'AA', 'AB', 'A', ecc.
        int letteraUscita, letteraUscitaDue, indexLetteraUscita;

        int letteraMassimo = 0;
        int letteraDoppiaMassimo = 9;
		
		bool letteraDoppia = false;
		
		string lDoppia = String.Empty;

        // Tiers: score 0 draws from A–I, 1–3 from A–L, 4–7 from A–Z; 8–12 adds pairs whose second
        // letter comes from A–I (such as "QC"), and from 13 up the second letter may be any of
        // A–Z.
        if(GameController.punteggio == 0) {
			letteraMassimo = 9;
		}
        else if(GameController.punteggio >= 1 && GameController.punteggio <= 3) {
            letteraMassimo = 12;
        }
        else if(GameController.punteggio >= 4 && GameController.punteggio <= 7) {
            letteraMassimo = 26;
        }
        else if(GameController.punteggio >= 8 && GameController.punteggio <= 12) {
            letteraMassimo = 26;
            letteraDoppiaMassimo = 9;
			letteraDoppia = true;
        }
        else {
            letteraMassimo = 26;
            letteraDoppiaMassimo = 26;
			letteraDoppia = true;
        }

        GameController.famigliaSequenzaAttuale = 1;
		
        // Clearing sets every slot to null, which never equals a drawn string, so the duplicate
        // check only sees letters placed this round.
        Array.Clear(GameController.sequenzaNumeriLettere, 0, GameController.sequenzaNumeriLettere.Length);
		
        for (int i = 0; i < 9; i++) {
            do {
				if(!letteraDoppia) {
					letteraUscita = UnityEngine.Random.Range(0, letteraMassimo);
					lDoppia = letterePossibili[letteraUscita];
	                indexLetteraUscita = Array.IndexOf(GameController.sequenzaNumeriLettere, lDoppia);
				}
				else {
					// Each attempt flips independently between a pair and a single letter, so one
					// round can mix both forms.
					int tipoSequenzaLettera = UnityEngine.Random.Range(0, 2);
					if(tipoSequenzaLettera == 0) { // Lettera Doppia
						letteraUscita = UnityEngine.Random.Range(0, letteraMassimo);
	                	letteraUscitaDue = UnityEngine.Random.Range(0, letteraDoppiaMassimo);
						lDoppia = letterePossibili[letteraUscita] + letterePossibili[letteraUscitaDue];
		                indexLetteraUscita = Array.IndexOf(GameController.sequenzaNumeriLettere, lDoppia);
					}
					else {
						letteraUscita = UnityEngine.Random.Range(0, letteraMassimo);
						lDoppia = letterePossibili[letteraUscita];
		                indexLetteraUscita = Array.IndexOf(GameController.sequenzaNumeriLettere, lDoppia);
					}
				}
					
            }
            while (indexLetteraUscita > -1); // Finchè la lettera estratta è presente nella sequenzaNumeri

            GameController.sequenzaNumeriLettere[i] = lDoppia;
			testoBottoni[i].text = lDoppia;
			scriptBottoni[i].numeroLetteraBottone = lDoppia;
			simboloBottoni[i].sprite = null;
			Debug.Log(lDoppia);
        }

        GameController.sequenzaNumeriLettereOrdinata = GameController.sequenzaNumeriLettere;

        // String sorting puts a single letter before the pairs that start with it, e.g. "A", "AB",
        // "B".
        Array.Sort(GameController.sequenzaNumeriLettereOrdinata);
		
		int flipCointoss = UnityEngine.Random.Range(0,2);
		
		if(flipCointoss > 0) {
			Array.Reverse(GameController.sequenzaNumeriLettereOrdinata); // Disordine nella sequenza di soluzione grazie alla funzione di C#
			GameController.versoSequenzaAttuale = false;	// Memorizzo ordine attuale per eventuale stats in caso di vittoria
			GameController.testoTipoSequenza = "Reverse";
		}	
		else {
			GameController.testoTipoSequenza = "Normal"; // Impostazione che mostra normale o inverso nelle scritte di stato nel menu
			GameController.versoSequenzaAttuale = true;
		}

        Debug.Log("Soluzione: ");
        foreach (string item in GameController.sequenzaNumeriLettereOrdinata) {
            Debug.Log(item); // Sequenza di numeri soluzione.
        }
    }
	
	private void GeneraSimboli() {
		int indexSequenzaUscita, indexSequenzaUscitaSoluzione;
		
		indexSequenzaUscita = 0;
		// Range(0,112) gives 0 to 111, so the block starts at 0 to 999 and the last index read is
		// 999 + 8 = 1007, the final slot of simboliTutti.
		indexSequenzaUscitaSoluzione = 9 * UnityEngine.Random.Range(0,112);
		
		for(int i = 0; i < 9; i++) {
			// Each cast needs the loaded object to be a Sprite; any other type throws
			// InvalidCastException.
			GameController.sequenzaSimboliOrdinata[i] = (Sprite) simboliTutti[indexSequenzaUscitaSoluzione+i];
		}
		
		// The direction is applied before the shuffle, so the buttons draw from the solution
		// already in its final order.
		int flipCointoss = UnityEngine.Random.Range(0,2);
		
		if(flipCointoss > 0) {
			Array.Reverse(GameController.sequenzaSimboliOrdinata); // Disordine nella sequenza di soluzione grazie alla funzione di C#
			GameController.versoSequenzaAttuale = false;	// Memorizzo ordine attuale per eventuale stats in caso di vittoria
			GameController.testoTipoSequenza = "Reverse";
		}	
		else {
			GameController.testoTipoSequenza = "Normal"; // Impostazione che mostra normale o inverso nelle scritte di stato nel menu
			GameController.versoSequenzaAttuale = true;
		}
		
		GameController.famigliaSequenzaAttuale = 2;
		
        Array.Clear(GameController.sequenzaSimboli, 0, GameController.sequenzaSimboli.Length);
        for (int i = 0; i < 9; i++) {
            // Shuffles by rejection: it picks a random position 0–8 in the solution and retries if
            // that sprite is already placed; this requires nine distinct sprites in the block, or
            // the ninth pick never succeeds.
            do {
                indexSequenzaUscita = UnityEngine.Random.Range(0,9);
                indexSequenzaUscitaSoluzione = Array.IndexOf(GameController.sequenzaSimboli, GameController.sequenzaSimboliOrdinata[indexSequenzaUscita]);
            }
            while (indexSequenzaUscitaSoluzione > -1); // Finchè il simbolo estratto è presente nella sequenzaSimboli

            GameController.sequenzaSimboli[i] = GameController.sequenzaSimboliOrdinata[indexSequenzaUscita];
			
            // Clears the text so only the sprite shows on a symbol button.
            testoBottoni[i].text = string.Empty;
			simboloBottoni[i].sprite = GameController.sequenzaSimboliOrdinata[indexSequenzaUscita];
        }
	}
	
	private void GeneraSequenzaCasuale() {
        
        GameController.round++; // senza questa riga si perde molto tempo per capire il perchè non ci sono numeri duplicati nella stessa sequenza! Il primo round e' '1'

        int categoria;
        // Range(0,3) returns 0, 1 or 2, so each family is dealt about a third of the time.
        categoria = UnityEngine.Random.Range(0,3);

        switch (categoria) {
            case 0: // Tipo sequenza: numeri piccoli
                GeneraNumeri();
                break;
            case 1: // Tipo sequenza: lettere (3 combinazioni possibili)
                GeneraLettere();
                break;
            case 2: // Tipo sequenza: simboli
                GeneraSimboli(); 
                break;
        }

		// Plays the entry animation only after all nine buttons hold the new round.
		animatorPannelloBottoni.Play("EntrataBottoni");
		// Drops any other pending Invoke on this component, for example a second deal scheduled
		// when an error and a solve land close together, so each round is dealt once.
		CancelInvoke();
    }
}
