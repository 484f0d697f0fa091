using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

#pragma warning disable 168
#pragma warning disable 219
 
/// <summary>
/// Builds a random nine-button sequence each round, runs the round timer, and handles lost lives,
/// solved sequences and game over.
/// </summary>
public class GenerazioneSequenze : MonoBehaviour {
	private string[] letterePossibili = {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};

	public TextMesh[] testoBottoni = new TextMesh[9];
	public SpriteRenderer[] simboloBottoni = new SpriteRenderer[9];
	public Bottone[] scriptBottoni = new Bottone[9];
	
	public Animator animatorPannelloBottoni;
	public Animator animatorVita;
	public Animator animatorGioco;
	public Animator animatorMenuFineGioco;
	private bool onlyOnceTimer;
	private MostraAdRateUs mostraAdRateUsScript;
	
//GameObject di attivazione delle stelle sui punteggi
	public GameObject stella;
	public GameObject facebook;
	
	
	//Prefab per i simboli
	private Object[] simboliUno;
	private Object[] simboliDue;
	private Object[] simboliTre;
	private Object[] simboliQuattro;
	private Object[] simboliCinque;
	private Object[] simboliSei;
	private Object[] simboliSette;
	private Object[] simboliTutti;
	
	void Awake () {
		//Prendiamo tutti i simboli che sono sotto forma di sprite
		simboliUno = Resources.LoadAll ("Simboli_1");
		simboliDue = Resources.LoadAll ("Simboli_2");
		simboliTre = Resources.LoadAll ("Simboli_3");
		simboliQuattro = Resources.LoadAll ("Simboli_4");
		simboliCinque = Resources.LoadAll ("Simboli_5");
		simboliSei = Resources.LoadAll ("Simboli_6");
		simboliSette = Resources.LoadAll ("Simboli_7");
		
		// Each Simboli_N folder must yield at least 145 assets: index 0 of each is skipped and the
		// next 144 copied, hence the minus 7. With 145 each the total is 7 × 144 = 1008 slots.
		simboliTutti = new Object[(simboliUno.Length + simboliDue.Length 
		                           + simboliTre.Length + simboliQuattro.Length 
		                           + simboliCinque.Length + simboliSei.Length 
		                           + simboliSette.Length)-7];
		//li copiamo tutti in un unico array
		System.Array.Copy (simboliUno,1,simboliTutti,0,144);
		System.Array.Copy (simboliDue,1,simboliTutti,144,144);
		System.Array.Copy (simboliTre,1,simboliTutti,288,144);
		System.Array.Copy (simboliQuattro,1,simboliTutti,432,144);
		System.Array.Copy (simboliCinque,1,simboliTutti,576,144);
		System.Array.Copy (simboliSei,1,simboliTutti,720,144);
		System.Array.Copy (simboliSette,1,simboliTutti,864,144);

		// Needs an object named "Overlay" with a MostraAdRateUs component in the scene, or Awake
		// throws.
		mostraAdRateUsScript = (MostraAdRateUs)GameObject.Find ("Overlay").GetComponent ("MostraAdRateUs");
		
	}
	
	// Use this for initialization
	void Start () {
		// Counted once per load of this scene, that is once per game.
		GameController.contatoreInterstitial++;
		GameController.contatoreRateUs++;			
		GeneraSequenzaCasuale ();
		
	}
	
	// Update is called once per frame
	void Update () {

		//faccio scalare il timer
		if (!GameController.pausa){
			GameController.timer -= Time.deltaTime;
		}

		if (GameController.timer < 0f){
			GameController.timer = 0f;

		}
		//se il timer è 0 segnalo l'errore
		if (GameController.timer <= 0f && !onlyOnceTimer){
			 
			// onlyOnceTimer makes a timeout count as a single error per round;
			// GeneraSequenzaCasuale clears it when the next sequence starts.
			GameController.errore = true;
			onlyOnceTimer = true;
		}



		// The vita >= 1 guard ignores errors once the last life is gone, so vita never drops below
		// zero and game over runs only once.
		if (GameController.errore && GameController.vita >= 1) {
			ContatoreSequenzeErratePerStatistiche();
			audio.Play();
			GameController.vita--;
			// Layer 0, normalized time 0: restarts the clip even if it is still playing from a
			// previous hit.
			animatorVita.Play("ColpoVita",0,0);
			GameController.errore = false;
			// Progress is discarded so the new sequence starts from the first button.
			GameController.contatoreGiocoInCorso = 0;
			//verifico se sono ancora in vita e a seconda di questo procedo di conseguenza
			if (GameController.vita > 0){
				// As after a solved sequence, time running out before the next one costs no life.
				onlyOnceTimer = true;
				animatorPannelloBottoni.Play("UscitaBottoni");
				Invoke ("GeneraSequenzaCasuale", 0.3f);
			}else {
				// The best score is updated before reporting, so the leaderboard receives the best
				// classic score rather than the last one.
				if (GameController.punteggio > GameController.punteggioMiglioreClassic){
					GameController.punteggioMiglioreClassic = GameController.punteggio;

					stella.SetActive (true);
				  
				}

				// Reported only when signed in to Play Games; the result callback does nothing.
				if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
					Social.ReportScore(GameController.punteggioMiglioreClassic, "YOUR_CLASSIC_LEADERBOARD_ID", (bool success) => {
					});
				facebook.SetActive (true);
				// Incremented before SaveLoad.Salva is called.
				GameController.partiteGiocateClassic++;
				SaveLoad.Salva();

				GameController.fineGioco = true;
				animatorGioco.Play("FinePartita");
				animatorMenuFineGioco.Play("EntrataMenuFineGioco");
				mostraAdRateUsScript.MostraAd_Rate();
				Debug.Log ("GAME OVER");
			}
		}
		//SEQUENZA RISOLTA
		if (GameController.contatoreGiocoInCorso >= 9){
			// Reset at once so the following frames do not score the same sequence again while the
			// delayed Invoke is pending.
			GameController.contatoreGiocoInCorso = 0;
			GameController.punteggio++;
			// The timeout stays disarmed until GeneraSequenzaCasuale deals the next sequence, so time
			// running out during the transition costs no life.
			onlyOnceTimer = true;

			//Salviamo le statistiche su quali sequenze sono più facili e quali sono le più ostiche

			ContatoreSequenzeRisoltePerStatistiche();


			//animatore uscita bottoni
			//attesa 0.1
			Invoke("SequenzaRisolta",0.1f);

		}

	}

	/// <summary>
	/// Buttons leave first and the new sequence is built 0.3 s later, about 0.4 s after the last
	/// tap.
	/// </summary>
	private void SequenzaRisolta(){
			animatorPannelloBottoni.Play("UscitaBottoni");
			Invoke ("GeneraSequenzaCasuale",0.3f);
	}

	/// <summary>
	/// famigliaSequenzaAttuale is 0 for numbers, 1 for letters, 2 for symbols; every counter is
	/// capped at 9999.
	/// </summary>
	private void ContatoreSequenzeRisoltePerStatistiche(){
		if (GameController.versoSequenzaAttuale){
			GameController.numeroRisolteNormali++;
			if (GameController.numeroRisolteNormali > 9999){
				GameController.numeroRisolteNormali = 9999;
			}
		}else{
			GameController.numeroRisolteInverse++;
			if (GameController.numeroRisolteInverse > 9999){
				GameController.numeroRisolteInverse = 9999;
			}
		}
		switch(GameController.famigliaSequenzaAttuale){
		case 0:
			GameController.numeroRisolteNumeri++;
			if (GameController.numeroRisolteNumeri > 9999){
				GameController.numeroRisolteNumeri = 9999;
			}
			break;
		case 1:
			GameController.numeroRisolteLettere++;
			if (GameController.numeroRisolteLettere > 9999){
				GameController.numeroRisolteLettere = 9999;
			}
			break;
		case 2:
			GameController.numeroRisolteSimboli++;
			if (GameController.numeroRisolteSimboli > 9999){
				GameController.numeroRisolteSimboli = 9999;
			}
			break;
		}
	}

	/// <summary>
	/// Same counters and 9999 cap as for solved sequences, applied to errors.
	/// </summary>
	private void ContatoreSequenzeErratePerStatistiche(){
		if (GameController.versoSequenzaAttuale){
			GameController.numeroErroriNormali++;
			if (GameController.numeroErroriNormali > 9999){
				GameController.numeroErroriNormali = 9999;
			}
		}else{
				GameController.numeroErroriInverse++;
				if (GameController.numeroErroriInverse > 9999){
					GameController.numeroErroriInverse = 9999;
				}
			}
		switch(GameController.famigliaSequenzaAttuale){
		case 0:
			GameController.numeroErroriNumeri++;
			if (GameController.numeroErroriNumeri > 9999){
				GameController.numeroErroriNumeri = 9999;
			}
			break;
		case 1:
			GameController.numeroErroriLettere++;
			if (GameController.numeroErroriLettere > 9999){
				GameController.numeroErroriLettere = 9999;
			}
			break;
		case 2:
			GameController.numeroErroriSimboli++;
			if (GameController.numeroErroriSimboli > 9999){
				GameController.numeroErroriSimboli = 9999;
			}
			break;
		}
	}

	private void GeneraNumeri(){
		int random;
		int indice;
		int estrazioneDelPacco;
		// The upper bound of Random.Range is exclusive, so score 0 draws from 1 to 9: exactly nine
		// values for nine buttons, all used. Above a score of 10 the range is 1 to 100.
		if (GameController.punteggio == 0){
			estrazioneDelPacco = 10;
		} else if ((GameController.punteggio >= 1) && (GameController.punteggio <=3)){
			estrazioneDelPacco = 16;
		} else if ((GameController.punteggio >= 4) && (GameController.punteggio <=6 )){
			estrazioneDelPacco = 31;		
		}else if ((GameController.punteggio >= 7) && (GameController.punteggio <= 10)){
			estrazioneDelPacco = 51;
		}else{
			estrazioneDelPacco = 101;
		}

		// The array is cleared to zeros, which Range(1, n) never returns, so IndexOf only matches
		// values already drawn this round.
		GameController.famigliaSequenzaAttuale = 0;
		//svuoto l'array da eventuali valori passati
		System.Array.Clear(GameController.sequenzaNumeri, 0, GameController.sequenzaNumeri.Length);
		
		//faccio 9 cicli per riempire l'array dei numeri dei bottoni
		for (int i = 0; i<9; i++){
			//faccio un ciclo per evitare numeri ripetuti
			do{
				//genero un numero pseudo casuale
				random = Random.Range (1,estrazioneDelPacco);
				//verifico se è già presente nell'array, se non lo è la ricerca torna -1
				//altrimenti torna l'id dove lo trova
				indice = System.Array.IndexOf (GameController.sequenzaNumeri, random);
				Debug.Log ("Index Numero: " + indice);
			}while (indice > -1);
			//assegno il numero casuale verificato dal ciclo all'array dei numeri
			GameController.sequenzaNumeri[i] = random;
			//assegno il numero al testo del bottone e allo script
			testoBottoni[i].text = random.ToString();
			scriptBottoni[i].numeroDelBottone = random;
			simboloBottoni[i].sprite = null;
		}
		//faccio le operazioni per generare la sequenza, assegno l'array originale sequenzaNumeri
		//e lo ordino perché conterrà la soluzione
		
		GameController.sequenzaNumeriOrdinata = GameController.sequenzaNumeri;
		System.Array.Sort (GameController.sequenzaNumeriOrdinata);
		
		//estraggo un numero casuale per decidere se il senso sarà in ordine crescente o decrescente crescente =0 decrescente =1
		//inoltre salvo il senso attuale per poter far girare le animazioni giuste
		int estrazioneSenso = Random.Range (0, 2);
		// Random.Range(0, 2) gives 0 or 1 with equal chance; 1 reverses the solution to
		// descending.
		if (estrazioneSenso > 0) {
			System.Array.Reverse (GameController.sequenzaNumeriOrdinata);
			
			GameController.versoSequenzaAttuale = false;
			GameController.testoTipoSequenza = "Reverse";
		} else {
			GameController.testoTipoSequenza = "Normal";
			
			GameController.versoSequenzaAttuale = true;
		}

		foreach (int p in GameController.sequenzaNumeriOrdinata){
			Debug.Log (p);
		}
	}
	
	private void GeneraLettere(){
		int estrazioneRandomLetteraUno, estrazioneRandomLetteraDue, indice;
		int estrazioneDelPacco = 9;
		int numeroCaratteri = 9;
		bool isDoubleChar = false;
		string tempLetteraDouble = string.Empty;
		// Score 0 draws from the first nine letters, so all nine appear. Scores 1 to 3 use twelve
		// letters, 4 to 7 the whole alphabet, and from 8 on half the draws on average are two
		// letters.
		if (GameController.punteggio == 0){
			estrazioneDelPacco = 9;
		} else if ((GameController.punteggio >= 1) && (GameController.punteggio <=3)){
			estrazioneDelPacco = 12;
		}else if ((GameController.punteggio >= 4) && (GameController.punteggio <= 7)){
			estrazioneDelPacco = 26;
		}else if ((GameController.punteggio >= 8) && (GameController.punteggio <= 12)){
			estrazioneDelPacco = 26;
			numeroCaratteri = 9;
			isDoubleChar = true;
		}else {
			estrazioneDelPacco = 26;
			numeroCaratteri = 26;
			isDoubleChar = true;
		}
		
		// The array is cleared to null, which never equals a drawn string, so IndexOf only finds
		// repeats from this round.
		GameController.famigliaSequenzaAttuale = 1;
		//svuoto l'array da valori precedenti
		System.Array.Clear (GameController.sequenzaNumeriLettere, 0, GameController.sequenzaNumeriLettere.Length);
		
		
		for (int i = 0; i<9; i++){
			do{
				if (!isDoubleChar){
				estrazioneRandomLetteraUno = Random.Range (0, estrazioneDelPacco);
				tempLetteraDouble = letterePossibili[estrazioneRandomLetteraUno];
				indice = System.Array.IndexOf (GameController.sequenzaNumeriLettere, tempLetteraDouble);
				}else{
					int estrazioneSingolaDoppia = Random.Range (0, 2);
					if (estrazioneSingolaDoppia == 0){
					estrazioneRandomLetteraUno = Random.Range (0, estrazioneDelPacco);
					estrazioneRandomLetteraDue = Random.Range (0, numeroCaratteri);
					// The second letter comes from the first numeroCaratteri letters: the first
					// nine for scores 8 to 12, the whole alphabet above.
					tempLetteraDouble = letterePossibili[estrazioneRandomLetteraUno] + letterePossibili[estrazioneRandomLetteraDue];
					indice = System.Array.IndexOf (GameController.sequenzaNumeriLettere, tempLetteraDouble);
						
					}else{
					estrazioneRandomLetteraUno = Random.Range (0, estrazioneDelPacco);
					tempLetteraDouble = letterePossibili[estrazioneRandomLetteraUno];
					indice = System.Array.IndexOf (GameController.sequenzaNumeriLettere, tempLetteraDouble);
					}
				}
				
				
			}while(indice > -1);
			GameController.sequenzaNumeriLettere[i] = tempLetteraDouble;
			//Assegno all'array e ai bottoni lo script
			
			testoBottoni[i].text = tempLetteraDouble;
			scriptBottoni[i].numeroLetteraBottone = tempLetteraDouble;
			simboloBottoni[i].sprite = null;
			Debug.Log (tempLetteraDouble);
		}
		
		
		GameController.sequenzaNumeriLettereOrdinata  = GameController.sequenzaNumeriLettere;
		
		// A single letter sorts before any pair that begins with it, e.g. "A" before "AB".
		System.Array.Sort (GameController.sequenzaNumeriLettereOrdinata);
		
		int estrazioneSensoSequenza = Random.Range (0, 2);
		if (estrazioneSensoSequenza > 0) {
			System.Array.Reverse (GameController.sequenzaNumeriLettereOrdinata);
			GameController.versoSequenzaAttuale = false;
			GameController.testoTipoSequenza = "Reverse";
		} else {
			GameController.testoTipoSequenza = "Normal";
			GameController.versoSequenzaAttuale = true;
		}
		Debug.Log ("Soluzione: ");
		foreach (string k in GameController.sequenzaNumeriLettereOrdinata){
			Debug.Log (k);
		}
	}
	
	private void GeneraSimboli(){
		int indice = 0;
		int numeroTuttiArray;
		// Picks one of 112 blocks of nine consecutive sprites: the start runs from 0 to 999, so
		// the last block ends at slot 1007 of 1008. The order inside the block is the ascending
		// solution.
		numeroTuttiArray = 9 * Random.Range (0, 112);
		
		for (int i = 0; i < 9; i++) {
			GameController.sequenzaSimboliOrdinata[i] = (Sprite) simboliTutti[numeroTuttiArray + i];
		}
		
		int sens = Random.Range (0, 2);
		if (sens > 0) {
			System.Array.Reverse (GameController.sequenzaSimboliOrdinata);
			GameController.versoSequenzaAttuale = false;
			GameController.testoTipoSequenza = "Reverse";
		} else {
			GameController.testoTipoSequenza = "Normal";
			GameController.versoSequenzaAttuale = true;
		}
		
		GameController.famigliaSequenzaAttuale = 2;
		
		System.Array.Clear (GameController.sequenzaSimboli, 0, GameController.sequenzaSimboli.Length);

		for (int i = 0; i< 9; i++){
			//faccio estrarre un numero casuale da 0 a 8
			do{
				// Shuffles the ordered nine onto the buttons by redrawing until an unused sprite
				// comes up; the nine sprites of a block must be distinct or this loop never ends.
				numeroTuttiArray = Random.Range (0, 9);
				indice = System.Array.IndexOf (GameController.sequenzaSimboli, GameController.sequenzaSimboliOrdinata [numeroTuttiArray]);
			}while(indice > -1);
			GameController.sequenzaSimboli[i] = GameController.sequenzaSimboliOrdinata [numeroTuttiArray];
			
			//assegno il simbolo al bottone

			testoBottoni[i].text = string.Empty;
			simboloBottoni[i].sprite = GameController.sequenzaSimboliOrdinata [numeroTuttiArray];
			
		}
	}
	
	private void GeneraSequenzaCasuale(){
		// Each new sequence restores the full time and rearms the timeout check.
		GameController.timer = GameController.tempoDisponibile;
		GameController.round++;
		onlyOnceTimer = false;
		int estrazioneFamigliaSequenza = Random.Range (0, 3);
		switch (estrazioneFamigliaSequenza){
		case 0:
			GeneraNumeri();
			break;
		case 1:
			GeneraLettere();
			break;
		case 2:
			GeneraSimboli();
			break;
		}

		animatorPannelloBottoni.Play("EntrataBottoni");

		// Cancels every pending Invoke on this component, so no other scheduled rebuild follows
		// this one.
		CancelInvoke();
		
	}






	
}
