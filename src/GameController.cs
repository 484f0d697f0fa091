/*
 * Keeps shared game state in static fields: the current sequence and its solution, timer, lives,
 * score, statistics, ad and rating counters and best scores. Other components read and write them
 * directly: GenerazioneSequenze fills the sequence arrays and drains the timer each frame, and
 * buttons set pausa. Static fields outlive scene loads, so Inizializza or InizializzaRush resets a
 * game; BottoneRush calls the latter before loading Rush.
 */
using UnityEngine;
using TouchScript.Gestures;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;


#pragma warning disable 168
#pragma warning disable 219
public class GameController : MonoBehaviour {
//VARIABILI DI GIOCO
	public static int famigliaSequenzaAttuale = 0;
	/// <summary>
	/// True means ascending (Normal), false descending (Reverse); each generator sets it and the
	/// statistics counters read it.
	/// </summary>
	public static bool versoSequenzaAttuale = true;
	public static int contatoreGiocoInCorso = 0;
	public static string[] sequenzaNumeriLettere = new string[9];
	public static string[] sequenzaNumeriLettereOrdinata = new string[9];
	public static int[] sequenzaNumeri = new int[9];
	public static int[] sequenzaNumeriOrdinata = new int[9];
	public static Sprite[] sequenzaSimboli = new Sprite[9];
	public static Sprite[] sequenzaSimboliOrdinata = new Sprite[9];
	public static bool errore = false;
	public static bool fineGioco = false;
	public static string testoTipoSequenza = string.Empty;
	public static float tempoDisponibile = 20f;
	/// <summary>
	/// GenerazioneSequenze subtracts frame time while pausa is false and clamps at 0, where it
	/// flags an error.
	/// </summary>
	public static float timer = tempoDisponibile;


//CONTATORI STATISTICHE
	public static int numeroRisolteNumeri = 0;
	/// <summary>
	/// GenerazioneSequenze caps each statistics counter at 9999 when incrementing it.
	/// </summary>
	public static int numeroErroriNumeri = 0;
	public static int numeroRisolteLettere = 0;
	public static int numeroErroriLettere = 0;
	public static int numeroRisolteSimboli = 0;
	public static int numeroErroriSimboli = 0;
	public static int numeroRisolteNormali = 0;
	public static int numeroErroriNormali = 0;
	public static int numeroRisolteInverse= 0;
	public static int numeroErroriInverse = 0;
	public static int partiteGiocateClassic = 0;
	public static int partiteGiocateRush = 0;



//ACHIEVEMENTS
	public static List<string> achievementsSbloccati = new List<string>();

	//ALTRO
	public static bool pausa = false;
	public static bool votato = false;
	public static int contatoreInterstitial = 0;
	public static int contatoreRateUs = 0;
	public static int frequenzaRateUs = 5;
	public static int frequenzaInterstitial = 2;

	/// <summary>
	/// Each error costs one life; at 0 the classic game ends.
	/// </summary>
	public static int vita = 3;
	public static int punteggio = 0;
	public static int round = 0;
	public static int punteggioMiglioreClassic = 0;
	public static int punteggioMiglioreRush = 0;
	public static bool resetBottoni = false;
	public static bool playInizializzazioneEffettuata = false;

	//METODI VARI
	public static void Inizializza(){
		famigliaSequenzaAttuale = 0;
		versoSequenzaAttuale = true;
		contatoreGiocoInCorso = 0;
		errore = false;
		fineGioco = false;
		testoTipoSequenza = string.Empty;
		timer = tempoDisponibile;
		vita = 3;
		punteggio = 0;
		round = 0;
		pausa = false;

	}
	
	/// <summary>
	/// Same as Inizializza, except the timer starts at 90 rather than tempoDisponibile and vita is
	/// left unchanged.
	/// </summary>
	public static void InizializzaRush(){
		famigliaSequenzaAttuale = 0;
		versoSequenzaAttuale = true;
		contatoreGiocoInCorso = 0;
		errore = false;
		fineGioco = false;
		testoTipoSequenza = string.Empty;
		timer = 90;	//per il RUSH il tempo della sequenza è 90
		punteggio = 0;
		round = 0;
		pausa = false;
		
	}




}
