using UnityEngine;

/// <summary>
/// This is scene 0; Play opens scene 1, the level select.
/// </summary>
public class MainMenu : MonoBehaviour {

	// Rate us dialog
	[Header("UI Panels")]
	public GameObject RateUs;
	public GameObject ExitDialog;

	// Use this for initialization
	void Start () {
		// Prevent Game from Running too Fast
		Application.targetFrameRate = 60;

		// Resume Music
		AudioListener.pause = false;

		// For RateUs Dialog
		if(Preferences.Instance.RateUs % 8 == 0){
			// The counter is tested before the increment below, so the dialog shows on counts 0,
			// 8, 16 and so on.
			RateUs.SetActive(true);
		}

		if(!PlayerPrefsX.GetBool("jetfighter_remove_ads")){
			// The banner and the interstitial are both skipped once the remove-ads flag is set.
			ConsoliAds.Instance.ShowBanner();
			ConsoliAds.Instance.ShowAd(0);
		}

		Preferences.Instance.RateUs += 1;
	}

	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape)){

				// Show Exit Dialog
				ExitDialog.SetActive(true);
			}
		}
	}

	// Play Button
	public void PlayBtn(){
		// Load Level Select Scene
		Application.LoadLevel(1);
	}

	// Exit Button
	public void Exit(){
		// Quit Game
		Application.Quit();
	}

	// More Fun Button
	public void MoreFunBtn(){
		Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
	}

	// Rate Us Link
	public void RateUsBtn(){
		Application.OpenURL(ConsoliAds.Instance.RateUsURL());
	}

	// In App Purchase Remove Ads
	public void RemoveAdsUp(){
		GSF_InAppController.Instance.BuyInAppProduct(0);
	}

	// Restore Products Purchased
	public void RestorePurchases(){
		GSF_InAppController.Instance.RestorePurchases();
	}
}
