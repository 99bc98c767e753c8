// Stand-in for the in-app store (billing), not rebuilt: it answers unpaid unless a test sets paid.
public class GSF_InAppController {
	public static GSF_InAppController Instance = new GSF_InAppController();

	// Remove Ads (product 0) paid
	public bool paid;

	public void BuyInAppProduct(int product){
		if(paid && product == 0){
			PlayerPrefsX.SetBool("jetfighter_remove_ads", true);
		}
		else{
			System.Console.WriteLine("store: product " + product + " not paid");
		}
	}

	public void RestorePurchases(){ BuyInAppProduct(0); }
}
