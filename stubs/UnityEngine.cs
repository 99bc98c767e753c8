// Stand-in for the Unity engine, not rebuilt: what the scripts call, and a frame loop for a host.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// The object goes at once and a component passed here is ignored, unlike Unity, which
		/// destroys at the end of the frame and destroys components too.
		/// </summary>
		public static void Destroy(Object obj){ Engine.objects.Remove(obj as GameObject); }

		/// <summary>
		/// This also finds objects that are not active, unlike Unity's, which skips them.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Component { return Engine.objects.Find(go => go.GetComponent<T>() != null)?.GetComponent<T>(); }
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(){ Engine.objects.Add(this); }

		public void SetActive(bool value){ activeSelf = value; }

		/// <summary>
		/// Neither Awake nor OnEnable is called here, unlike Unity.
		/// </summary>
		public T AddComponent<T>() where T : Component, new(){
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Animator : Behaviour {}

	public class Transform {
		public Vector3 position;
		// No object has a parent here
		public Vector3 localPosition { get { return position; } }

		// Turning shows only in a renderer
		public void LookAt(Vector3 target){}
	}

	public struct Vector3 {
		public float x, y, z;

		public static float Distance(Vector3 a, Vector3 b){
			float x = a.x - b.x, y = a.y - b.y, z = a.z - b.z;
			return MathF.Sqrt(x * x + y * y + z * z);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color red { get { return new Color { r = 1, a = 1 }; } }
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header){} }

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode heldKey;

		public static bool GetKey(KeyCode key){ return key == heldKey; }
	}

	public static class Time {
		public static float timeScale = 1, deltaTime, timeSinceLevelLoad;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Application {
		public static RuntimePlatform platform;
		public static int targetFrameRate, loadedLevel;

		/// <summary>
		/// Here the old scene is gone and the new one is built before this returns, unlike Unity,
		/// which finishes a load later.
		/// </summary>
		public static void LoadLevel(int index){
			Engine.objects.Clear();
			Time.timeSinceLevelLoad = 0;
			loadedLevel = index;
			Engine.BuildScene(index);
		}

		public static void Quit(){ Console.WriteLine("application: quit"); }

		public static void OpenURL(string url){ Console.WriteLine("application: open " + url); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory, unlike Unity, which saves them to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue){ return ints.GetValueOrDefault(key, defaultValue); }

		public static void SetInt(string key, int value){ ints[key] = value; }

		public static void DeleteAll(){ ints.Clear(); }
	}

	// Not Unity's: the player loop, for a host
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<int> BuildScene;

		// Each live, enabled behaviour's Start once, then Update, by name as Unity calls them
		public static void Frame(float seconds){
			Time.deltaTime = seconds * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach(GameObject go in objects.ToArray()){
				foreach(Component component in go.components.ToArray()){
					if(!(component is MonoBehaviour behaviour && behaviour.enabled && go.activeSelf && objects.Contains(go))) continue;
					if(!behaviour.started){
						behaviour.started = true;
						Call(behaviour, "Start");
					}
					Call(behaviour, "Update");
				}
			}
		}

		static void Call(MonoBehaviour behaviour, string message){
			behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
		public Color color;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}
}
