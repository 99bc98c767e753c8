/*
 * Keeps progress as ints in PlayerPrefs and reads them afresh on every get. Setting Level never
 * lowers LevelUnlock: setting Level 3 and then 1 leaves LevelUnlock at 3.
 */
using UnityEngine;

public class Preferences {

	public static Preferences Instance = new Preferences();

	// Last played level
	public int Level {
		get { return PlayerPrefs.GetInt("Level", 1); }
		set {
			PlayerPrefs.SetInt("Level", value);
			PlayerPrefs.SetInt("LevelUnlock", System.Math.Max(value, LevelUnlock));
		}
	}

	// Highest Level ever set
	public int LevelUnlock { get { return PlayerPrefs.GetInt("LevelUnlock", 1); } }

	// Main menu visits
	public int RateUs {
		get { return PlayerPrefs.GetInt("RateUs", 0); }
		set { PlayerPrefs.SetInt("RateUs", value); }
	}
}
