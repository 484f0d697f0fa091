using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a new run of the example would: static state back to its first
/// values, a save folder of its own, and the Menu scene loaded.
/// </summary>
public abstract unsafe class Partita {
	protected StringWriter uscita = new StringWriter();
	protected string cartella = Path.Combine(Path.GetTempPath(), "salvataggi-" + Guid.NewGuid().ToString("N"));

	protected Partita(){
		foreach (Type tipo in new[] { typeof(GameController), typeof(GameObject), typeof(Engine), typeof(Application),
				typeof(Resources), typeof(GooglePlayGames.PlayGamesPlatform) }){
			// The runtime runs a type initializer once, so its code is called straight.
			((delegate*<void>)tipo.TypeInitializer.MethodHandle.GetFunctionPointer())();
		}
		Application.persistentDataPath = cartella;
		Console.SetOut(uscita);
		Program.Avvia();
	}

	protected string Esegui(string comando){
		return Program.Esegui(comando);
	}

	protected string[] Salvato(){
		return File.ReadAllLines(Path.Combine(cartella, "salvataggio.txt"));
	}

	/// <summary>
	/// The buttons in the order the screen asks for: by number, by letters, or by the symbol's
	/// place in its sheet, reversed when the screen says Reverse.
	/// </summary>
	protected string[] Soluzione(){
		string schermo = Program.Schermo();
		var bottoni = Enumerable.Range(1, 9).Select(i => {
			string riga = schermo.Substring(schermo.IndexOf("Bottone" + i + ": ") + ("Bottone" + i + ": ").Length);
			return new { nome = "Bottone" + i, etichetta = riga.Substring(0, riga.IndexOf(' ')) };
		}).ToArray();
		int numero;
		var ordinati = bottoni.OrderBy(b => b.etichetta.StartsWith("Simboli_") ? b.etichetta.Substring(b.etichetta.LastIndexOf('_') + 1).PadLeft(3, '0')
			: int.TryParse(b.etichetta, out numero) ? numero.ToString("000") : b.etichetta, StringComparer.Ordinal).Select(b => b.nome);
		return (GameController.testoTipoSequenza == "Reverse" ? ordinati.Reverse() : ordinati).ToArray();
	}

	protected void Risolvi(){
		foreach (string bottone in Soluzione()) Esegui("tap " + bottone);
	}

	/// <summary>Solves the sequence with the last tap made when 0.2 s are left.</summary>
	protected void RisolviAllUltimo(){
		string[] soluzione = Soluzione();
		for (int i = 0; i < 8; i++) Esegui("tap " + soluzione[i]);
		GameController.timer = 0.2f;
		Esegui("tap " + soluzione[8]);
	}

	/// <summary>The last button of the solution is never the right first tap.</summary>
	protected void Sbaglia(){
		Esegui("tap " + Soluzione()[8]);
	}
}
