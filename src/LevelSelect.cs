using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class LevelSelect : MonoBehaviour {

	public GameObject Load_Screen;
	public bool Locked;

	[Header("Level Buttons")]
	public List<Button> LevelButtons = new List<Button>();

	void Start(){
		if(!PlayerPrefsX.GetBool("jetfighter_remove_ads")){
			ConsoliAds.Instance.ShowAd(1);
		}

		// Set All Level Buttons Inactive Except for Current and Lower Levels
		for(int i = 0; i < LevelButtons.Count; i++){

			// Buttons are indexed from zero, so a LevelUnlock of 3 keeps the first three playable.
			// With Locked false every button stays enabled.
			if(i >= Preferences.Instance.LevelUnlock && Locked){
				LevelButtons[i].interactable = false;
			}

		}
	}

	void Update(){
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape)){
				Application.LoadLevel(0);
			}
		}
	}

	// LevelButton onclick()
	public void PlayLevel(int level){

		// Both Level and CurrentLevel take the button's argument before gameplay scene 2 loads.
		Preferences.Instance.Level = level;

		// Set Current Level
		GameManager.Instance.CurrentLevel = level;

		// Enable Loading Screen
		Load_Screen.SetActive(true);

		// Load Gameplay
		Application.LoadLevel(2);
	}

	// Back Button
	public void BackBtn(){

		// Load Main Menu
		Application.LoadLevel(0);
	}

	// Exit Button
	public void GameQuit(){
		Application.Quit();
	}
}
