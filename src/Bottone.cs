/*
 * Answer button for the sequence game. Each frame it shows the sprite for the current family and
 * re-arms itself when GameController.round changes. A tap is compared with the ordered sequence
 * entry at GameController.contatoreGiocoInCorso. A match advances that shared counter and plays
 * the clip and animation for the matched position, while a mismatch sets GameController.errore.
 * Each button accepts one tap per round, right or wrong.
 */
using UnityEngine;
using TouchScript.Gestures;

public class Bottone : MonoBehaviour {

	public string numeroLetteraBottone;
	public int numeroDelBottone;

	public Sprite bottoneNumero;
	public Sprite bottoneLettera;
	public Sprite bottoneSimbolo;

	private SpriteRenderer questoRenderer;
	public SpriteRenderer rendererSimbolo;
	private Animator questoAnimator;

	private bool onlyOnceToccato = true;
	private int roundLocale;

	public AudioClip[] suoniBottone = new AudioClip[9];

	// Use this for initialization
	void Awake () {
		questoRenderer = GetComponent<SpriteRenderer> ();
		questoAnimator = GetComponent<Animator> ();
	}

	void Start(){
		// Taking the current round at start keeps the first Update from treating it as a new
		// round.
		roundLocale = GameController.round;
	}

	// Update is called once per frame
	void Update () {

		// Only values 0, 1 and 2 change the sprite; any other value leaves the last one shown.
		switch (GameController.famigliaSequenzaAttuale) {
		case 0:
			//Colore numeri blu
			questoRenderer.sprite = bottoneNumero;
			break;
		case 1:
			//Colore lettere verde
			questoRenderer.sprite = bottoneLettera;
			break;
		case 2:
			//Colore forme arancione
			questoRenderer.sprite = bottoneSimbolo;
			break;
		}

		//Per resettare il bottone dopo il nuovo round
		if(roundLocale != GameController.round){
			questoAnimator.Play ("BottoneNonToccato");
			onlyOnceToccato = true;
			roundLocale = GameController.round;
		}

	}

	void OnEnable()
	{
		GetComponent<TapGesture>().Tapped += tappedHandler;
	}
	
	void OnDisable()
	{
		GetComponent<TapGesture>().Tapped -= tappedHandler;
		
	}
	
	void tappedHandler (object sender, System.EventArgs e){
		if (onlyOnceToccato) {
			//Inizio ifone -- OnlyOnceToccato import perchè dopo un errore, continuava ad entrare in un if, e per due volte quindi mi contava anche 2 punti
			if(GameController.famigliaSequenzaAttuale == 0){
				// The shared counter is the index of the next expected entry and must stay below
				// the sequence length. A correct tap on any button advances it.
				if(numeroDelBottone == GameController.sequenzaNumeriOrdinata[GameController.contatoreGiocoInCorso])
				{
					Debug.Log("Giusto");
					GameController.contatoreGiocoInCorso++;
					GameController.resetBottoni = false;

					// The clip index is the zero-based position just matched: the first correct
					// tap moves the counter from 0 to 1 and plays suoniBottone[0].
					audio.clip = suoniBottone[GameController.contatoreGiocoInCorso-1];
					audio.Play();

					questoAnimator.Play("BottoneToccato");

				}
				else
				{
					Debug.Log("Sbagliato");
					GameController.errore = true;
				}
			}

			if(GameController.famigliaSequenzaAttuale == 1){
				if(numeroLetteraBottone == GameController.sequenzaNumeriLettereOrdinata[GameController.contatoreGiocoInCorso])
				{
					Debug.Log("Giusto");
					GameController.contatoreGiocoInCorso++;
					GameController.resetBottoni = false;

					audio.clip = suoniBottone[GameController.contatoreGiocoInCorso-1];
					audio.Play();

					questoAnimator.Play("BottoneToccato");
				}
				else
				{
					Debug.Log("Sbagliato");
					GameController.errore = true;
				}
			}
			

			if(GameController.famigliaSequenzaAttuale == 2){
				Debug.Log(GameController.contatoreGiocoInCorso);
				Debug.Log("Bottone: " + rendererSimbolo.sprite);
				Debug.Log("Array: " + GameController.sequenzaSimboliOrdinata[GameController.contatoreGiocoInCorso]);
				
				// Symbols match by sprite reference, so the button's sprite must be the same
				// object stored in sequenzaSimboliOrdinata.
				if(rendererSimbolo.sprite == GameController.sequenzaSimboliOrdinata[GameController.contatoreGiocoInCorso])
				{
					Debug.Log("Giusto");
					GameController.contatoreGiocoInCorso++;
					GameController.resetBottoni = false;

					audio.clip = suoniBottone[GameController.contatoreGiocoInCorso-1];
					audio.Play();

					questoAnimator.Play("BottoneToccato");
				}
				else
				{
					Debug.Log("Sbagliato");
					GameController.errore = true;
				}
			}

			
			// Cleared after a wrong tap too, so this button ignores taps until the round changes.
			onlyOnceToccato = false;
		}
		//Fine if(onlyOnceToccato)
	}
}
