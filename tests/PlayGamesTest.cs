/*
 * Tests the games-service side through PlayGamesPlatform's in-memory scores and achievements and
 * the lines it writes to the captured console output.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayGamesTest : Partita {

	[Fact]
	public void IlMenuSalutaUnaVoltaIlGiocatoreEntrato(){
		// The greeting uses the machine's user name, and HelloName's Animator has played its
		// HelloName state.
		Assert.Contains("greeting: Hi " + Environment.UserName + "!", Program.Schermo());
		Assert.Equal("HelloName", GameObject.Find("HelloName").GetComponent<Animator>().state);

		GameObject.Find("HelloName").GetComponent<TextMesh>().text = "";
		// Clearing the text and running 1 s shows that the greeting is not written again.
		Esegui("wait 1");

		Assert.Contains("greeting: \n", Program.Schermo().Replace("\r", ""));
	}

	[Fact]
	public void LaFineDiOgniModalitaArrivaAllaClassificaCheIlSuoBottoneApre(){
		Esegui("tap BottoneGiocaAncora");
		Risolvi();
		Sbaglia();
		Sbaglia();
		Sbaglia();
		Esegui("tap BottoneMainMenu");
		Esegui("tap BottoneRush");
		Risolvi();
		Risolvi();
		// Two solved Rush sequences give 2 points; the 90 s wait then runs out the Rush timer.
		Esegui("wait 90");
		Esegui("tap BottoneMainMenu");

		Esegui("tap Play_ClassificA");
		Esegui("tap Play_ClassificARush");
		Esegui("tap Play_Classifiche");

		Assert.Contains("Leaderboard YOUR_CLASSIC_LEADERBOARD_ID: 1", uscita.ToString());
		Assert.Contains("Leaderboard YOUR_RUSH_LEADERBOARD_ID: 2", uscita.ToString());
		Assert.Contains("Leaderboards: YOUR_CLASSIC_LEADERBOARD_ID 1 YOUR_RUSH_LEADERBOARD_ID 2", uscita.ToString());
	}

	[Fact]
	public void GliAchievementsSiSbloccanoInOrdineUnoPerControlloESiSalvano(){
		GameController.punteggioMiglioreClassic = 12;
		GameController.numeroRisolteNumeri = 1;
		List<int> frameSblocchi = new List<int>();

		// 120 frames at 60 per second make 2 s; each frame may unlock at most one achievement, and
		// successive unlocks must come at least 29 frames apart.
		for (int frame = 0; frame < 120; frame++){
			int prima = GameController.achievementsSbloccati.Count;
			Engine.RunFrame(Engine.frameTime);
			if (GameController.achievementsSbloccati.Count > prima) frameSblocchi.Add(frame);
			Assert.InRange(GameController.achievementsSbloccati.Count - prima, 0, 1);
		}

		string[] attesi = { "ACHIEVEMENT_ID_CLASSIC_5", "ACHIEVEMENT_ID_CLASSIC_10", "ACHIEVEMENT_ID_BLUE_1" };
		Assert.Equal(attesi, GameController.achievementsSbloccati);
		Assert.True(frameSblocchi[1] - frameSblocchi[0] >= 29 && frameSblocchi[2] - frameSblocchi[1] >= 29);
		Assert.Contains("achievementsSbloccati=" + string.Join(",", attesi), Salvato());
		Esegui("tap Play_Achievements");
		Assert.Contains("Achievements: " + string.Join(" ", attesi), uscita.ToString());
	}
}
