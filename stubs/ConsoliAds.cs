// Stand-in for the ConsoliAds ad service, not rebuilt: it says what is asked of it.
using static System.Console;

public class ConsoliAds {
	public static ConsoliAds Instance = new ConsoliAds();

	public void ShowAd(int scene){ WriteLine("ads: interstitial " + scene); }

	public void ShowBanner(){ WriteLine("ads: banner"); }

	public string MoreFunURL(){ return "market://search?q=pub:developer"; }

	public string RateUsURL(){ return "market://details?id=game"; }
}
