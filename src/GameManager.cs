using UnityEngine;

public class GameManager {

	public static GameManager Instance = new GameManager();

	// Seconds a level lasts
	public float LevelTime = 90;

	public string GameStatus;
	public bool reward;
	public int CurrentLevel;

	// Seconds left: frozen while paused, restarted when the level loads
	public float CurrentTime {
		get { return System.Math.Max(0, LevelTime - Time.timeSinceLevelLoad); }
	}

	// Show Gameover Dialog
	public void LevelCheck(){
		if(GameStatus == "Loose"){
			Object.FindObjectOfType<GameMenu>().Gameover.SetActive(true);
		}
	}
}
