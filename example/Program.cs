using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using TouchScript.Gestures;

/// <summary>
/// La parte dell'host: avvia la scena Menu, poi legge i comandi "tap NOME" e "wait SECONDI" fino
/// alla fine dell'input, e dopo ognuno stampa lo schermo come testo.
/// </summary>
public static class Program {
	static string[] nomiScene = { "Menu", "Main", "Rush" };

	public static void Main(){
		Avvia();
		Console.Write(Schermo());
		string riga;
		while ((riga = Console.ReadLine()) != null){
			Console.Write(Esegui(riga));
		}
	}

	public static void Avvia(){
		Scene.Registra();
		Application.LoadLevel("Menu");
		Engine.Run(0.5f);
	}

	/// <summary>
	/// Un tocco è seguito da mezzo secondo di frame; un tocco su un oggetto assente o non attivo non cambia nulla.
	/// </summary>
	public static string Esegui(string comando){
		string[] parti = comando.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		float secondi;
		if (parti.Length == 2 && parti[0] == "tap"){
			GameObject oggetto = GameObject.Find(parti[1]);
			TapGesture tap = oggetto == null ? null : oggetto.GetComponent<TapGesture>();
			if (tap == null || !tap.Tap()){
				return "There is no active " + parti[1] + " to tap\n" + Schermo();
			}
			Engine.Run(0.5f);
		} else if (parti.Length == 2 && parti[0] == "wait" && float.TryParse(parti[1], NumberStyles.Float, CultureInfo.InvariantCulture, out secondi)){
			Engine.Run(secondi);
		} else {
			return "Commands: tap NAME, wait SECONDS\n";
		}
		return Schermo();
	}

	public static string Schermo(){
		StringBuilder schermo = new StringBuilder();
		schermo.AppendLine("== " + nomiScene[Application.loadedLevel] + " ==");
		if (Application.loadedLevel == 0){
			schermo.AppendLine("greeting: " + GameObject.Find("HelloName").GetComponent<TextMesh>().text);
			schermo.AppendLine("stats page: " + (GameObject.Find("PagineMenu").GetComponent<Animator>().state == "PagineMenu" ? "showing" : "hidden"));
			return schermo.ToString();
		}
		schermo.AppendLine(string.Format(CultureInfo.InvariantCulture, "score {0}  lives {1}  time {2:0.0}  {3}",
			GameController.punteggio, GameController.vita, GameController.timer, GameController.testoTipoSequenza));
		for (int i = 1; i <= 9; i++){
			Sprite simbolo = GameObject.Find("Simbolo" + i).GetComponent<SpriteRenderer>().sprite;
			schermo.Append(("Bottone" + i + ": " + (simbolo != null ? simbolo.name : GameObject.Find("Testo" + i).GetComponent<TextMesh>().text)).PadRight(28));
			if (i % 3 == 0) schermo.AppendLine();
		}
		schermo.AppendLine("star: " + Mostra(GameObject.Find("Stella") != null)
			+ "  menu: " + Mostra(GameObject.Find("MenuFineGioco").GetComponent<Animator>().state == "EntrataMenuFineGioco")
			+ "  rate-us: " + Mostra(GameObject.Find("RateUs") != null));
		return schermo.ToString();
	}

	static string Mostra(bool visibile){
		return visibile ? "showing" : "hidden";
	}
}
