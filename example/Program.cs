// The start: plays the Unity player's part over the stand-in engine, a step for each line of input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// This selects only the public instance members declared on the menu's own class. Inherited
	/// fields such as gameObject and enabled therefore never count as panels or buttons.
	/// </summary>
	const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
	/// <summary>
	/// The menu, shark and guard are shared by Build, Show and Main. Each LoadLevel replaces them,
	/// because Engine.BuildScene is Build.
	/// </summary>
	static MonoBehaviour menu;
	static GameObject shark, guard;

	// Builds the objects of scene n as the game's scenes hold them, each panel hidden
	public static void Build(int n){
		GameObject holder = new GameObject();
		// Scene 0 gets MainMenu, scene 1 gets LevelSelect and any other index gets GameMenu.
		menu = n == 0 ? holder.AddComponent<MainMenu>() : n == 1 ? holder.AddComponent<LevelSelect>() : holder.AddComponent<GameMenu>();
		// Each public GameObject field gets its own hidden panel, so Show can name the open ones
		// by field.
		foreach(FieldInfo field in menu.GetType().GetFields(Declared).Where(f => f.FieldType == typeof(GameObject))){
			GameObject panel = new GameObject();
			panel.SetActive(false);
			field.SetValue(menu, panel);
		}
		if(menu is LevelSelect select){
			select.Locked = true;
			// Six buttons back "playable" in Show, where button index 0 prints as level 1.
			for(int i = 0; i < 6; i++) select.LevelButtons.Add(new GameObject().AddComponent<Button>());
		}
		if(menu is GameMenu game){
			game.Timer = holder.AddComponent<Text>();
			shark = new GameObject();
			shark.AddComponent<WhaleControl>();
			guard = new GameObject();
			// The shark starts at the origin, so it is 20 units from the guard until a "player"
			// step moves it.
			guard.transform.position = new Vector3 { z = 20 };
			guard.AddComponent<Animator>();
			GuardControl control = guard.AddComponent<GuardControl>();
			control.PlayerObj = shark;
			control.Range = 5;
			control.Damage = 10;
		}
	}

	static void Show(){
		Preferences prefs = Preferences.Instance;
		string line = $"scene {Application.loadedLevel} | open:" + string.Concat(menu.GetType().GetFields(Declared).Where(f => f.GetValue(menu) is GameObject p && p.activeSelf).Select(f => " " + f.Name));
		if(menu is LevelSelect select){
			line += " | playable:" + string.Concat(select.LevelButtons.Select((b, i) => b.interactable ? $" {i + 1}" : ""));
		}
		if(menu is GameMenu game){
			// The "0.#" format drops a zero fraction, so 100 prints as 100 and 89.72 as 89.7. The
			// guard shows "gone" once Destroy has removed it from Engine.objects.
			line += $" | timer {game.Timer.text}{(game.Timer.color.Equals(Color.red) ? " red" : "")} | health {shark.GetComponent<WhaleControl>().Health:0.#}"
				+ $" | guard {(!Engine.objects.Contains(guard) ? "gone" : guard.GetComponent<Animator>().enabled ? "attacks" : "idle")}";
		}
		Console.WriteLine($"{line} | Level {prefs.Level} LevelUnlock {prefs.LevelUnlock} RateUs {prefs.RateUs} | timeScale {Time.timeScale} | audio {(AudioListener.pause ? "paused" : "on")}");
	}

	// As on Android, from scene 0, at 60 frames a second
	public static void Main(){
		Application.platform = RuntimePlatform.Android;
		Engine.BuildScene = Build;
		// This loads scene 0, and through BuildScene it calls Build(0).
		Application.LoadLevel(0);
		// A frame before any click
		for(string step = "wait 0"; step != null; step = Console.ReadLine()){
			string[] words = step.Split(' ');
			// Every word after the first is parsed as a float, and a word that is not a number
			// throws.
			float[] numbers = words.Skip(1).Select(float.Parse).ToArray();
			// The method is looked up on the current menu, which changes whenever a step loads
			// another scene.
			MethodInfo click = menu.GetType().GetMethod(words[0], Declared);
			if(words[0] == "wait"){
				// The number of frames is seconds × 60, truncated: "wait 1.5" runs 90 frames, plus
				// one more at the end of the loop.
				for(int i = (int)(numbers[0] * 60); i > 0; i--) Engine.Frame(1f / 60);
			}
			else if(words[0] == "escape"){
				// Escape is held for the next frame only, because it is cleared right after that
				// frame.
				Input.heldKey = KeyCode.Escape;
			}
			else if(words[0] == "player"){
				shark.transform.position = new Vector3 { x = numbers[0], y = numbers[1], z = numbers[2] };
			}
			else if(click?.GetParameters().Length == numbers.Length){
				click.Invoke(menu, numbers.Select(x => (object)(int)x).ToArray());
			}
			else{
				Console.WriteLine("no button: " + step);
			}
			// Every step, known or not, ends with one frame and one state line.
			Engine.Frame(1f / 60);
			Input.heldKey = KeyCode.None;
			Show();
		}
	}
}
