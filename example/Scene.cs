/*
 * Registers the sprite sheets and three scenes, and builds each scene's objects with their public
 * fields wired when the engine loads that scene. Registration order fixes Application.loadedLevel:
 * Menu is 0, Main 1 and Rush 2, which Program's scene names and its Menu check rely on. Main and
 * Rush share one builder and differ only in the sequence script and the Vita animator. Tappable
 * objects are named after their script type, so a command such as tap BottoneRush finds them.
 */
using UnityEngine;
using TouchScript.Gestures;

/// <summary>
/// La parte dell'editor: registra le scene Menu, Main e Rush, in quest'ordine, e ne crea gli oggetti
/// con i campi pubblici collegati, come li avrebbe messi l'editor.
/// </summary>
public static class Scene {

	public static void Registra(){
		Arte();
		// Only the names and builders are stored here; a builder runs later, when a pending
		// LoadLevel completes at the end of a frame.
		Application.RegisterScene("Menu", Menu);
		Application.RegisterScene("Main", () => Partita(false));
		Application.RegisterScene("Rush", () => Partita(true));
	}

	/// <summary>
	/// Segnaposto vuoti per Simboli_1 … Simboli_7: prima la texture, poi i suoi 144 sprite.
	/// </summary>
	static void Arte(){
		for (int n = 1; n <= 7; n++){
			// Each sheet holds 145 entries: the texture at index 0, then sprites Simboli_n_0 to
			// Simboli_n_143 at indexes 1 to 144.
			Object[] foglio = new Object[145];
			foglio[0] = new Texture2D { name = "Simboli_" + n };
			for (int i = 0; i < 144; i++){
				foglio[i + 1] = new Sprite { name = "Simboli_" + n + "_" + i };
			}
			Resources.Add("Simboli_" + n, foglio);
		}
	}

	static void Menu(){
		// Gli oggetti tenuti tra le scene si creano una volta sola.
		if (GameObject.Find("AdmobVNTISInterstitialObject") == null){
			GameObject ad = new GameObject("AdmobVNTISInterstitialObject");
			ad.AddComponent<AdmobVNTIS_Interstitial>();
			ad.AddComponent<AdMobGestioneInterstitial>();
			ad.AddComponent<DontDestroyOnLoad>();
		}
		if (GameObject.Find("Achievements") == null){
			new GameObject("Achievements").AddComponent<Achievements>();
		}
		new GameObject("Play_Inizializza").AddComponent<Play_Inizializza>();

		GameObject saluto = new GameObject("HelloName");
		TextMesh testoSaluto = saluto.AddComponent<TextMesh>();
		saluto.AddComponent<Animator>();
		// AddComponent sends Awake and OnEnable before it returns, so fields set after it are
		// still unassigned in those messages; they are in place by Start, which runs on the first
		// frame.
		saluto.AddComponent<HelloName>().testoSaluto = testoSaluto;

		Toccabile<BottoneGiocaAncora>(null);
		Toccabile<BottoneRush>(null);
		Toccabile<BottoneStat>(null).animatorPagineMenu = new GameObject("PagineMenu").AddComponent<Animator>();
		Toccabile<Play_Achievements>(null);
		Toccabile<Play_ClassificA>(null);
		Toccabile<Play_ClassificARush>(null);
		Toccabile<Play_Classifiche>(null);
	}

	static void Partita(bool rush){
		GameObject overlay = new GameObject("Overlay");
		MostraAdRateUs mostraAdRateUs = overlay.AddComponent<MostraAdRateUs>();
		// RateUs is a child of Overlay, and PopUp_Ok and PopUp_No are children of RateUs, so
		// deactivating RateUs at the end of this block also hides both popups from Find and makes
		// their taps fail.
		GameObject rateUs = new GameObject("RateUs", overlay);
		mostraAdRateUs.rateUs = rateUs;
		mostraAdRateUs.animatorRateUs = rateUs.AddComponent<Animator>();
		PopUp_Ok ok = Toccabile<PopUp_Ok>(rateUs);
		ok.animatorPopUp = mostraAdRateUs.animatorRateUs;
		ok.PopUp = rateUs;
		PopUp_No no = Toccabile<PopUp_No>(rateUs);
		no.animatorPopUp = mostraAdRateUs.animatorRateUs;
		no.PopUp = rateUs;
		rateUs.SetActive(false);

		GameObject pannello = new GameObject("PannelloBottoni");
		TextMesh[] testoBottoni = new TextMesh[9];
		SpriteRenderer[] simboloBottoni = new SpriteRenderer[9];
		Bottone[] scriptBottoni = new Bottone[9];
		for (int i = 0; i < 9; i++){
			// Names are one-based (Bottone1 with children Testo1 and Simbolo1) while the arrays
			// are zero-based; Program reads Simbolo i's sprite, or Testo i's text when there is no
			// sprite.
			GameObject bottone = new GameObject("Bottone" + (i + 1), pannello);
			bottone.AddComponent<SpriteRenderer>();
			bottone.AddComponent<Animator>();
			bottone.AddComponent<AudioSource>();
			bottone.AddComponent<TapGesture>();
			scriptBottoni[i] = bottone.AddComponent<Bottone>();
			testoBottoni[i] = new GameObject("Testo" + (i + 1), bottone).AddComponent<TextMesh>();
			simboloBottoni[i] = new GameObject("Simbolo" + (i + 1), bottone).AddComponent<SpriteRenderer>();
			scriptBottoni[i].rendererSimbolo = simboloBottoni[i];
		}

		Animator animatorGioco = new GameObject("Gioco").AddComponent<Animator>();
		Animator animatorMenu = new GameObject("MenuFineGioco").AddComponent<Animator>();
		GameObject stella = new GameObject("Stella");
		stella.SetActive(false);
		GameObject facebook = new GameObject("Facebook");
		facebook.SetActive(false);

		GameObject generazione = new GameObject(rush ? "GenerazioneSequenzeRush" : "GenerazioneSequenze");
		generazione.AddComponent<AudioSource>();
		// dynamic lets one block set the fields both sequence scripts share without a common type;
		// the names bind at run time, so a misspelled field fails only when the scene loads.
		dynamic script;
		if (rush){
			script = generazione.AddComponent<GenerazioneSequenzeRush>();
		} else {
			script = generazione.AddComponent<GenerazioneSequenze>();
			script.animatorVita = new GameObject("Vita").AddComponent<Animator>();
		}
		script.testoBottoni = testoBottoni;
		script.simboloBottoni = simboloBottoni;
		script.scriptBottoni = scriptBottoni;
		script.animatorPannelloBottoni = pannello.AddComponent<Animator>();
		script.animatorGioco = animatorGioco;
		script.animatorMenuFineGioco = animatorMenu;
		script.stella = stella;
		script.facebook = facebook;

		BottoneMenu bottoneMenu = Toccabile<BottoneMenu>(null);
		bottoneMenu.animatorMenu = animatorMenu;
		bottoneMenu.animatorGioco = animatorGioco;
		BackBottone back = Toccabile<BackBottone>(null);
		back.animatorMenu = animatorMenu;
		back.animatorGioco = animatorGioco;
		Toccabile<BottoneGiocaAncora>(null);
		Toccabile<BottoneMainMenu>(null);
	}

	/// <summary>
	/// Un bottone toccabile, col nome del suo script.
	/// </summary>
	static T Toccabile<T>(GameObject genitore) where T : MonoBehaviour, new() {
		GameObject bottone = new GameObject(typeof(T).Name, genitore);
		bottone.AddComponent<Animator>();
		bottone.AddComponent<AudioSource>();
		bottone.AddComponent<TapGesture>();
		// The script is added last, so its Awake can already reach the Animator, AudioSource and
		// TapGesture through GetComponent.
		return bottone.AddComponent<T>();
	}
}
