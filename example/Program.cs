// The start: it does the engine's part for the scripts of src/. It builds the menu scene, sends Start,
// then for each argument clicks the object of that name, or with hit:TAG has an object tagged TAG hit the traffic car,
// runs the clock and prints where things stand.
using System;
using Edelweiss.DecalSystem;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		// Start looks objects up by name, so the scene must exist before it is sent.
		BuildScene ();
		Send ("Start");
		// Only after Start: until then the material has no _StartSeed, and GetFloat throws on a
		// missing key.
		Console.WriteLine ("_StartSeed: " + GameObject.Find ("LightningBolt").GetComponent<Renderer> ().material.GetFloat ("_StartSeed"));
		Console.WriteLine ("decal mesh renderers: " + GameObject.Find ("Decals").GetComponent<Decals> ().MakeMeshRenderer ().GetType () + ", " + GameObject.Find ("SkinnedDecals").GetComponent<SkinnedDecals> ().MakeMeshRenderer ().GetType ());
		Time.Run (5);
		PrintState ();
		foreach (string arg in args) {
			if (!Act (arg)) {
				Console.WriteLine (arg + ": not in this scene, skipped");
				continue;
			}
			Time.Run (2);
			PrintState ();
		}
	}

	// The objects that the scripts look up and the ones the commands act on, as the game's scenes hold them.
	public static void BuildScene ()
	{
		// Loading first empties any earlier scene and its scheduled actions, so this can be run
		// again, as the tests do.
		Application.LoadLevel ("menu");
		foreach (string name in new[] { "vehicle", "Title", "Settings_BG", "Options_Bg" })
			new GameObject (name);
		new GameObject ("Black").AddComponent<Renderer> ();
		foreach (string name in new[] { "Tap", "Settting_Btn", "Options_Btn", "moregames", "SoundOn", "SoundOff", "upgrade_Btn", "Store_Btn", "Share_Btn", "back_btn" })
			new GameObject (name).AddComponent<MenuInput> ();
		// These two also carry MenuInput; SendMessage reaches every component, so one click drives
		// both scripts.
		foreach (string name in new[] { "Settting_Btn", "Options_Btn" }) {
			MenuPage page = GameObject.Find (name).AddComponent<MenuPage> ();
			page.audio = page.gameObject.AddComponent<AudioSource> ();
			page.buttonSound = new AudioClip { name = "button" };
		}
		GameObject services = new GameObject ("Services");
		services.AddComponent<PromiseAdsManager> ();
		services.AddComponent<mute> ();
		new GameObject ("TrafficCar").AddComponent<CrsheCar_arj> ();
		GameObject bolt = new GameObject ("LightningBolt");
		bolt.AddComponent<Renderer> ();
		bolt.AddComponent<LightningBolt> ();
		GameObject decals = new GameObject ("Decals");
		decals.AddComponent<DS_Decals> ();
		decals.AddComponent<DS_DecalProjectorGroup> ();
		decals.AddComponent<DS_DecalProjector> ();
		GameObject skinned = new GameObject ("SkinnedDecals");
		skinned.AddComponent<DS_SkinnedDecals> ();
		skinned.AddComponent<DS_SkinnedDecalProjectorGroup> ();
		skinned.AddComponent<DS_SkinnedDecalProjector> ();
	}

	public static void Send (string message)
	{
		// A copy: handlers may add objects or clear the scene, which would break a loop over the
		// live list.
		foreach (GameObject o in GameObject.scene.ToArray ())
			o.SendMessage (message);
	}

	// A click on the named object, or with hit:TAG a collision of an object tagged TAG with the traffic car; false when the scene lacks the object.
	public static bool Act (string command)
	{
		bool hit = command.StartsWith ("hit:");
		// Every hit goes to TrafficCar; the rest of the command is the tag, so "hit:Player" gives
		// a hitter tagged Player.
		GameObject target = GameObject.Find (hit ? "TrafficCar" : command);
		if (target == null)
			return false;
		if (hit)
			target.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject ("Hitter") { tag = command.Substring (4) } });
		else
			target.SendMessage ("OnMouseDown");
		return true;
	}

	static void PrintState ()
	{
		string state = "level " + Application.loadedLevelName + ", Loading.levelName " + Loading.levelName + ", crashNow " + PathChanger.crashNow + ", volume " + AudioListener.volume;
		// A level load empties the scene, and X would then throw on the missing objects.
		if (GameObject.Find ("Black") != null)
			state += ", x: Options_Bg " + X ("Options_Bg") + " Options_Btn " + X ("Options_Btn") + " Settings_BG " + X ("Settings_BG") + " Settting_Btn " + X ("Settting_Btn") + ", Black alpha " + GameObject.Find ("Black").GetComponent<Renderer> ().material.color.a;
		Console.WriteLine (state);
	}

	static float X (string name) => GameObject.Find (name).transform.position.x;
}
