using UnityEngine;
using UnityEngine.UI;

public class GameMenu : MonoBehaviour
{
	// Dialogs Panels
	[Header("Game Dialogues")]
	public GameObject ExitDialog;
	public GameObject CountDown; // Time is Running out!
	public GameObject Gameover;

	[Header("Loading Screen")]
	public GameObject Loading; // Loading Screen

	// Current Time in the Game
	[Header("Game Timer")]
	public Text Timer;

	private float currentTime;

	void Update(){
		// Exit Dialog when Esc key on android is pressed.
		if(Application.platform == RuntimePlatform.Android)
		{
			// GetKey stays true while the key is held, so this fires every frame; repeating
			// SetActive(true) has no further effect.
			if(Input.GetKey(KeyCode.Escape))
			{
				ExitDialog.SetActive(true);
			}
		}

		// Get The Game Elapsed Time
		currentTime = GameManager.Instance.CurrentTime;

		// Whole seconds split into minutes and seconds, e.g. 75.9 becomes 75, which shows as
		// 01:15.
		int minutes = (int)currentTime / 60;
		int seconds = (int)currentTime % 60;
		
		// Set Game Timer UI Text to Elapsed Time
		Timer.text = string.Format("{0:00}:{1:00}", minutes, seconds);

		// Display Time is Running out Dialog
		if(currentTime <= 15){

			// Change Timer Color to Red
			Timer.color = Color.red;
			
			// Set Countdown Dialog Active
			CountDown.SetActive(true);
			
			// Game Over
			if(currentTime <= 0){
				
				// This branch runs again on every frame while the time stays at or below zero.
				GameManager.Instance.GameStatus = "Loose";
				CountDown.SetActive(false);

				// Show Gameover Dialog
				GameManager.Instance.LevelCheck();
			}	
		}

	}

	// Retry Level Button
	public void retryLevel(){

		Loading.SetActive(true);

		// Restart Level
		Application.LoadLevel(Application.loadedLevel);
	}

	// Exit Dialog Cancel
	public void resumeGame(){

		// Undoes pauseMenu by restoring time scale and audio, then clears the status and the
		// reward flag.
		Time.timeScale = 1;

		AudioListener.pause = false;
		
		GameManager.Instance.GameStatus = null;

		GameManager.Instance.reward = false;
	}

	// Next Level Button / Gameover Next Level Button
	public void nextLevel(){

		// Check if Current Level is the Last Level
		if(GameManager.Instance.CurrentLevel != 6){

			// Get Last Unlocked Level, Set it One Higher
			Preferences.Instance.Level += 1;
			
			// Set Current Level in Game to Current Level in Level Selection
			GameManager.Instance.CurrentLevel += 1;
			
			// Enable Loading Screen
			Loading.SetActive(true);
			
			// Load Gameplay
			Application.LoadLevel(2);
		}
		
	}

	// Pause Game
	public void pauseMenu(){

		// Show Interstitial
		if(!PlayerPrefsX.GetBool("jetfighter_remove_ads")){
			// The interstitial is requested before time is frozen, and it is skipped once the
			// remove-ads flag is set.
			ConsoliAds.Instance.ShowAd(2);
		}

		Time.timeScale = 0f;

		GameManager.Instance.GameStatus = "Pause";

		AudioListener.pause = true;
	}

	// Back to Main Menu Button
	public void mainMenu(){
		Loading.SetActive(true);

		// Load Main Menu
		Application.LoadLevel(0);
	}

	// Exit Button
	public void Exit(){

		// Quit Application
		Application.Quit();
	}


}
