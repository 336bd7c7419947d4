// The game's start: a console host doing the engine's part. It loads a scene, runs frames and passes on
// the player's taps and drags, read one command a line (see README.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
	static readonly string[] objectCommands = { "tap", "drag", "send", "attach", "set", "tag", "parent", "place", "show" };
	GameObject shown;

	public Host (string scene)
	{
		Engine.Reset (typeof (GameManager).Assembly);
		Application.LoadLevel (scene);
		Frames (1);
	}

	public static void Main (string[] args)
	{
		Host host = new Host (args.Length > 0 ? args [0] : "scene2");
		string line;
		while ((line = Console.ReadLine ()) != null)
			host.Run (line);
	}

	static void Say (string text) { Engine.Out.WriteLine (text); }

	static float Number (string text) { return float.Parse (text, CultureInfo.InvariantCulture); }

	// Runs frames and tells of each scene that loads.
	void Frames (int count)
	{
		for (int i = 0; i < count; i++) {
			Engine.Frame ();
			if (Engine.root != shown) {
				shown = Engine.root;
				bool script = Engine.root.GetComponents<MonoBehaviour> ().Length > 0;
				Say ("== scene " + Engine.scene + (script ? "" : " (this code has no script for it: the scene is empty)"));
			}
		}
	}

	public void Run (string line)
	{
		string[] a = line.Split ('#') [0].Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return;
		try {
			bool named = Array.IndexOf (objectCommands, a [0]) >= 0;
			GameObject o = named ? GameObject.Find (a [1]) : null;
			if (named && o == null)
				Say (a [1] + ": no such object (destroyed)");
			else
				Command (a, o);
		} catch (Exception e) {
			Say ("? " + line.Trim () + " (" + e.Message + ")");
		}
	}

	void Command (string[] a, GameObject o)
	{
		switch (a [0]) {
		case "load":
			Application.LoadLevel (a [1]);
			Frames (1);
			break;
		case "wait":
			Frames ((int)Math.Round (Number (a [1]) * 30));
			break;
		case "tap":
			// The finger comes down on a shown frame, so a scene just loaded has started first.
			Frames (1);
			if (!Pressable (o)) {
				Say (a [1] + ": button is off, tap ignored");
				return;
			}
			if (a.Length > 3)
				Engine.root.SendMessage (a [2], int.Parse (a [3]));
			else
				Engine.root.SendMessage (a [2]);
			Frames (1);
			break;
		case "drag":
			Vector3 to = a.Length > 3 ? new Vector3 (Number (a [2]), Number (a [3])) : GameObject.Find (a [2]).transform.position;
			Engine.Press (o);
			Frames (1);
			Vector3 from = Input.mousePosition;
			for (int i = 1; i <= 10; i++) {
				Engine.Move (from + (to - from) * (i / 10f));
				Frames (1);
			}
			Engine.Release ();
			Frames (1);
			Say (a [1] + " released, now at " + o.transform.position);
			break;
		case "key":
			Engine.KeyUp ((KeyCode)Enum.Parse (typeof (KeyCode), a [1], true));
			Frames (1);
			break;
		case "send":
			o.SendMessage (a [2]);
			Frames (1);
			break;
		case "attach":
			Type type = Engine.scripts.GetType (a [2]) ?? typeof (GameObject).Assembly.GetType ("UnityEngine." + a [2]) ?? typeof (GameObject).Assembly.GetType (a [2]);
			o.AddComponent (type);
			break;
		case "set":
			Set (o, a [2], a [3]);
			break;
		case "tag":
			o.tag = a [2];
			break;
		case "parent":
			o.transform.parent = GameObject.Find (a [2]).transform;
			break;
		case "place":
			o.transform.position = new Vector3 (Number (a [2]), Number (a [3]), o.transform.position.z);
			break;
		case "show":
			Say (o.name + " at " + o.transform.position + " scale " + o.transform.localScale + " rotation " + o.transform.eulerAngles.z.ToString ("0.###", CultureInfo.InvariantCulture)
				+ " | " + string.Join (" | ", Array.ConvertAll (o.GetComponents<Component> (), c => c.ToString ())));
			break;
		case "prefs":
			foreach (string key in new System.Collections.Generic.SortedSet<string> (Engine.prefs.Keys))
				Say (key + " " + PlayerPrefs.GetInt (key));
			break;
		default:
			Say ("? " + a [0] + ": unknown command");
			break;
		}
	}

	// A 2D Toolkit button or a UI button decides; one the scene's code never touched is a UI button
	// (on) where the scene's buttons are UI buttons, as on the level-select screen, and a 2D Toolkit
	// button (off until the scene turns it on) elsewhere.
	static bool Pressable (GameObject o)
	{
		if (o.GetComponents<tk2dButton> ().Length > 0)
			return o.GetComponent<tk2dButton> ().enabled;
		if (o.GetComponents<Button> ().Length > 0 || UnityEngine.Object.FindObjectOfType (typeof (Button)) != null)
			return o.GetComponent<Button> ().enabled;
		return o.GetComponent<tk2dButton> ().enabled;
	}

	// A public field or property of the first of the object's components that has one.
	static void Set (GameObject o, string field, string value)
	{
		foreach (Component c in o.GetComponents<Component> ()) {
			System.Reflection.FieldInfo f = c.GetType ().GetField (field);
			System.Reflection.PropertyInfo p = c.GetType ().GetProperty (field);
			Type type = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
			if (type == null)
				continue;
			object v = Convert.ChangeType (value, type, CultureInfo.InvariantCulture);
			if (f != null)
				f.SetValue (c, v);
			else
				p.SetValue (c, v);
			return;
		}
		Say (o.name + ": no component has " + field);
	}
}
