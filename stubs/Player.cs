// Stand-in for the Unity player and the menu scene, and the program's start: it builds the menu,
// calls Start, then plays a frame for each line of standard input ("click X Y", "escape" or "").
using System;
using System.Reflection;
using UnityEngine;

public class Player
{
	public MainMenuScript menu;

	public Player ()
	{
		GameObject menuObj = new GameObject ();
		menu = menuObj.AddComponent<MainMenuScript> ();
		menuObj.AddComponent<FacebookSharing> ();
		foreach (FieldInfo field in typeof(MainMenuScript).GetFields ()) {
			if (field.FieldType == typeof(Texture2D)) {
				field.SetValue (menu, new Texture2D { name = field.Name });
			}
		}
		menu.soundObj = new GameObject ();
		Call ("Start");
	}

	public void Frame (string line)
	{
		string[] words = line.Split (' ');
		Input.keyDown = words[0] == "escape" ? KeyCode.Escape : null;
		Input.click = words[0] == "click" ? (float.Parse (words[1]), float.Parse (words[2])) : null;
		Call ("Update");
		Call ("OnGUI");
	}

	// Unity calls the script's private methods by name.
	void Call (string method)
	{
		typeof(MainMenuScript).GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (menu, null);
	}

	static void Main ()
	{
		Player player = new Player ();
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			player.Frame (line);
		}
	}
}
