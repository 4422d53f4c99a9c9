// The start: plays the Unity player's part, building the two scenes from the game's scripts and running their frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BE;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program
{
	/// <summary>
	/// Holds the last printed text for each key; Show prints only the values that differ from it.
	/// </summary>
	static Dictionary<string, string> seen = new Dictionary<string, string> ();

	static GameObject Make (string name, bool shown = true)
	{
		GameObject o = new GameObject (name);
		o.SetActive (shown);
		return o;
	}

	/// <summary>
	/// The component's Awake runs inside AddComponent, so it sees none of the fields that the scene
	/// builders set afterwards.
	/// </summary>
	static T Add<T> (string name, bool shown = true) where T : Component, new () { return Make (name, shown).AddComponent<T> (); }

	public static void Menu ()
	{
		MainMenuController menu = Add<MainMenuController> ("MainMenu");
		menu.splashScreen = Add<Image> ("splashScreen");
		menu.loadingSplash = Add<Image> ("loadingSplash");
		menu.loadingBar = Add<Image> ("loadingBar");
		menu.blackScreen = Add<Image> ("blackScreen");
	}

	/// <summary>
	/// Builds scene 1. Objects made with false start hidden, although their Awake has already run.
	/// </summary>
	public static void Town ()
	{
		Add<SceneTown> ("Town");
		// There is a single clip at index 0, which matches BEAudioManager.AudioClip.Show, whose
		// value is 0.
		Add<AudioSource> ("Audio").gameObject.AddComponent<BEAudioManager> ().clips = new[] { new AudioClip { name = "Show" } };
		Add<UIShop> ("Shop", false).gameObject.AddComponent<Purchases> ();
		UIDialogMessage message = Add<UIDialogMessage> ("Message", false);
		message.message = Add<Text> ("message");
		message.button = Add<Text> ("button");
		message.title = Add<Text> ("title");
		message.icon = Add<Image> ("icon");
		Add<UIDialogSatisfactionInfo> ("SatisfactionInfo");
		UIController ui = Add<UIController> ("UI");
		ui.helpPanels = new[] { Make ("helpPanel1", false), Make ("helpPanel2", false), Make ("helpPanel3", false) };
		ui.tutorialBuildHelp1 = Make ("tutorialBuildHelp1");
		ui.tutorialBuildHelp2 = Make ("tutorialBuildHelp2", false);
		foreach (string name in new[] { "RoadA", "RoadB" }) {
			GameObject road = Make (name);
			road.tag = "RoadConnector";
			road.AddComponent<Collider> ();
			road.AddComponent<MeshRenderer> ();
			road.AddComponent<RoadConnectorScript> ();
		}
		Add<Collider> ("RoadCheck").gameObject.AddComponent<RoadCheckTrigger> ();
		Add<Collider> ("House").gameObject.tag = "BuildingConnector";
		Add<Collider> ("House2").gameObject.tag = "BuildingConnector";
		Add<MultipleMeshScript> ("Meshes").meshes = new[] { Make ("mesh0", false), Make ("mesh1", false), Make ("mesh2", false) };
	}

	/// <summary>
	/// Takes a line of the form 'object method [argument]' and splits it into at most three words,
	/// so the argument may contain spaces. An OnTrigger method gets the named object's Collider, a
	/// number becomes an int and other text stays a string; for example, 'Shop PurchaseInAppItems
	/// 11' passes 11. Every component of the object receives the call.
	/// </summary>
	public static void Send (string line)
	{
		string[] word = line.Split (' ', 3);
		GameObject o = GameObject.Find (word[0]);
		if (!o) {
			Console.WriteLine ("There is no object named " + word[0]);
			return;
		}
		object value = null;
		if (word.Length > 2)
			value = word[1].StartsWith ("OnTrigger") ? GameObject.Find (word[2]).GetComponent<Collider> ()
				: int.TryParse (word[2], out int n) ? n : word[2];
		o.SendMessage (word[1], value);
	}

	/// <summary>
	/// Material must be tested before Object, because a Material is an Object. Other Unity objects
	/// print by name, and arrays recurse; for example, helpPanels prints 'helpPanel1, helpPanel2,
	/// helpPanel3'.
	/// </summary>
	static string Text (object value)
	{
		if (value is Material m)
			return m.color.ToString ();
		if (value is Currency c)
			return c.value.ToString ();
		if (value is Object u)
			return u.name;
		if (value is Array a)
			return string.Join (", ", a.Cast<object> ().Select (Text));
		return value == null ? "null" : value.ToString ();
	}

	/// <summary>
	/// Takes a snapshot of each object's shown state and of every public field of its components,
	/// leaving out the inherited name and gameObject fields. It then prints only new or changed
	/// keys; keys that disappear are not printed.
	/// </summary>
	static void Show ()
	{
		var now = new Dictionary<string, string> ();
		foreach (GameObject o in Player.objects) {
			now[o.name] = o.activeSelf ? "shown" : "hidden";
			foreach (Component c in o.components)
				foreach (var f in c.GetType ().GetFields ())
					if (f.DeclaringType != typeof (Object) && f.DeclaringType != typeof (Component))
						now[o.name + "." + c.GetType ().Name + "." + f.Name] = Text (f.GetValue (c));
		}
		foreach (var kv in now)
			if (!seen.TryGetValue (kv.Key, out string was) || was != kv.Value)
				Console.WriteLine (kv.Key + " = " + kv.Value);
		seen = now;
	}

	static void Main ()
	{
		SceneManager.scenes = new Action[] { Menu, Town };
		Menu ();
		// SceneTown's Awake sets instance once the Town scene is built, which ends the timed menu
		// loop.
		while (!SceneTown.instance) {
			Player.Frame (1 / 30f);
			Show ();
			Thread.Sleep (33);
		}
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Send (line);
			} catch (Exception e) {
				// Methods are invoked through reflection, which wraps their exceptions, so the
				// inner message names the real error.
				Console.WriteLine ((e.InnerException ?? e).Message);
			}
			Player.Frame (1 / 30f);
			Show ();
		}
	}
}
