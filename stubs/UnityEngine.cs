// Stand-in for the Unity engine, with only the members that the menu's scripts call. It renders
// nothing: each draw, button, opened URL, level load and quit prints one line, so the output is the
// screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public record struct Rect (float x, float y, float width, float height);

	public record WaitForSeconds (float seconds);

	/// <summary>A blank placeholder.</summary>
	public class Texture2D
	{
		public string name;
	}

	public class GameObject
	{
		public bool activeSelf = true;
		List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;

		/// <summary>Runs the routine to its end, waiting out each WaitForSeconds.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			while (routine.MoveNext ()) {
				if (routine.Current is WaitForSeconds wait) {
					Thread.Sleep (TimeSpan.FromSeconds (wait.seconds));
				}
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>The frame's input, which the player sets.</summary>
	public static class Input
	{
		public static KeyCode? keyDown;
		public static (float x, float y)? click;

		public static bool GetKeyDown (KeyCode key)
		{
			return keyDown == key;
		}
	}

	/// <summary>Kept in a small file in the working folder, so that a setting outlives the run.</summary>
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Load ()
		{
			return File.Exists (path) ? File.ReadLines (path).Select (line => line.Split ('=')).ToDictionary (pair => pair[0], pair => int.Parse (pair[1])) : new Dictionary<string, int> ();
		}

		public static int GetInt (string key)
		{
			return Load ().GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> prefs = Load ();
			prefs[key] = value;
			File.WriteAllLines (path, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class GUI
	{
		public static void DrawTexture (Rect position, Texture2D image)
		{
			Console.WriteLine ("draw " + image.name);
		}

		/// <summary>True when the frame's click lies in position; the first button that takes it uses it up.</summary>
		public static bool Button (Rect position, Texture2D image, string style)
		{
			Console.WriteLine ("button " + image.name);
			if (Input.click is not (float x, float y) || x < position.x || x >= position.x + position.width || y < position.y || y >= position.y + position.height) {
				return false;
			}
			Input.click = null;
			return true;
		}
	}

	public static class Application
	{
		public static bool quit;

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}

		public static void LoadLevel (string name)
		{
			Console.WriteLine ("load level " + name);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			quit = true;
		}
	}
}
