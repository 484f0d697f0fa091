/*
 * Tests the end-of-game choice between the rate-us popup and an interstitial ad, and the popup's
 * two buttons, in the Main scene.
 */
using UnityEngine;
using Xunit;

public class RateUsTest : Partita {
	MostraAdRateUs mostraAdRateUs;

	public RateUsTest(){
		Esegui("tap BottoneGiocaAncora");
		// The lookup by type name returns Component, hence the cast.
		mostraAdRateUs = (MostraAdRateUs)GameObject.Find("Overlay").GetComponent("MostraAdRateUs");
	}

	/// <summary>
	/// The columns are the rate-us counter, the interstitial counter and already voted, then
	/// whether the popup and the ad should show and both counters afterwards; for example 5, 2, not
	/// voted shows only the popup, resets the rate-us counter to 0 and keeps 2.
	/// </summary>
	[Theory]
	[InlineData(5, 0, false, true, false, 0, 0)]	// rate-us dovuto
	[InlineData(4, 2, false, false, true, 4, 0)]	// pubblicità dovuta
	[InlineData(5, 2, false, true, false, 0, 2)]	// entrambi: prima il rate-us
	[InlineData(4, 1, false, false, false, 4, 1)]	// nessuno
	[InlineData(5, 1, true, false, false, 5, 1)]	// già votato
	[InlineData(5, 2, true, false, true, 5, 0)]	// già votato, pubblicità dovuta
	public void AFinePartitaSceglieTraRateUsEPubblicita(int rateUs, int interstitial, bool votato,
			bool popup, bool pubblicita, int rateUsDopo, int interstitialDopo){
		GameController.contatoreRateUs = rateUs;
		GameController.contatoreInterstitial = interstitial;
		GameController.votato = votato;

		mostraAdRateUs.MostraAd_Rate();

		Assert.Equal(popup, GameObject.Find("RateUs") != null);
		Assert.Equal(pubblicita, uscita.ToString().Contains("Interstitial ad shown"));
		Assert.Equal(rateUsDopo, GameController.contatoreRateUs);
		Assert.Equal(interstitialDopo, GameController.contatoreInterstitial);
	}

	[Fact]
	public void OkChiudeIlPopupSalvaIlVotoEApreLoStore(){
		// RateUs starts inactive, so its buttons cannot be tapped until MostraRateUs runs.
		Assert.StartsWith("There is no active PopUp_Ok", Esegui("tap PopUp_Ok"));
		mostraAdRateUs.MostraRateUs();

		string schermo = Esegui("tap PopUp_Ok");

		Assert.Contains("rate-us: hidden", schermo);
		Assert.True(GameController.votato);
		Assert.Contains("votato=True", Salvato());
		Assert.Contains("OpenURL market://details?id=", uscita.ToString());
	}

	[Fact]
	public void NoChiudeIlPopupEDiradaLeRichieste(){
		mostraAdRateUs.MostraRateUs();
		// No then resets the counter from 5 to 0 and sets the frequency to 10.
		GameController.contatoreRateUs = 5;

		string schermo = Esegui("tap PopUp_No");

		Assert.Contains("rate-us: hidden", schermo);
		Assert.Equal(0, GameController.contatoreRateUs);
		Assert.Equal(10, GameController.frequenzaRateUs);
		Assert.False(GameController.votato);
	}
}
