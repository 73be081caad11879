// The start: plays the engine's part. It builds the scenes in code, turns typed lines into
// input and runs one frame a line, then prints the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program {
	static void Main(string[] args){
		// The first argument is the scene index, where 0 builds Menu and 1 builds Level; with no
		// argument the menu starts, and a non-numeric argument makes int.Parse throw.
		Begin(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		// Quitting is checked before each read, so the frame that calls Application.Quit still
		// prints its scene, and then the loop stops.
		while(!Application.quitting && (line = Console.ReadLine()) != null){
			Run(line);
			// Inactive objects are printed too, marked "off", in creation order; positions print
			// with up to two decimals, such as "(0, 5, -10)".
			foreach(GameObject g in GameObject.scene){
				Text t = g.GetComponent<Text>();
				AudioSource a = g.GetComponent<AudioSource>();
				Console.WriteLine($"{g.name} {(g.activeSelf ? "on" : "off")} {g.transform.position}{(t != null ? " \"" + t.text + "\"" : "")}{(a != null ? " volume " + a.volume : "")}");
			}
			Console.WriteLine();
		}
	}

	// Starts the game afresh at scene index: an empty scene, then that scene built.
	public static void Begin(int index){
		// Clearing everything, kept objects included, stops a restart from carrying over
		// AudioSettings or anything else that LoadScene would keep.
		GameObject.scene.Clear();
		Application.quitting = false;
		// The list order fixes the indices: 0 is Menu and 1 is Level.
		SceneManager.scenes = new List<Action>{ Menu, Level };
		SceneManager.LoadScene(index);
	}

	// One typed line, then one frame.
	public static void Run(string line){
		// Empty entries are dropped, so a blank line gives no words, FirstOrDefault returns null,
		// and only a frame runs.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Find skips inactive objects, so naming a hidden object yields null and the ?. calls
		// below do nothing.
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		// In the menu scene there is no Player, so trigger messages carry a null collider.
		Collider player = GameObject.Find("Player")?.GetComponent<Collider>();
		switch(w.FirstOrDefault()){
			case null:
				break;
			case "move":
				// Both numbers are required, or indexing throws; the axes last one frame because
				// Step clears them.
				Input.axes["Horizontal"] = float.Parse(w[1]);
				Input.axes["Vertical"] = float.Parse(w[2]);
				break;
			case "enter":
				target?.SendMessage("OnTriggerEnter", player);
				break;
			case "exit":
				target?.SendMessage("OnTriggerExit", player);
				break;
			case "click":
				// The third word is the method name and an optional fourth is its int argument, so
				// "click Play Load 1" calls Load(1).
				target?.SendMessage(w[2], w.Length > 3 ? int.Parse(w[3]) : null);
				break;
			case "slide":
				GameObject settings = GameObject.Find("AudioSettings");
				if(settings != null){
					// The value is set before OnChange is sent, so the handler sees the new value.
					settings.GetComponent<Slider>().value = float.Parse(w[1]);
					settings.SendMessage("OnChange");
				}
				break;
			default:
				// Any other word counts as a key held for this frame, so "1" makes GetKeyDown("1")
				// true until Step ends.
				Input.keys.Add(w[0]);
				break;
		}
		// Input is set before Step, so Update sees it, and Step clears it afterwards.
		GameObject.Step();
	}

	static void Menu(){
		GameObject settings = new GameObject("AudioSettings");
		// Awake runs inside AddComponent, before fields such as volumeSlider or target are
		// assigned; Start runs only at the next Step.
		settings.AddComponent<volume>().volumeSlider = settings.AddComponent<Slider>();
		settings.AddComponent<doNotDestroy>();
		new GameObject("Title").AddComponent<menuSpin>();
		new GameObject("Play").AddComponent<loadOnClick>();
		new GameObject("Quit").AddComponent<quitOnClick>();
		new GameObject("OptionsButton").AddComponent<toggleOptions>().target = Hidden("Options");
		Music();
	}

	static void Level(){
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		player.AddComponent<playerControl>().speed = 50f;
		GameObject cam = new GameObject("Camera");
		cam.transform.position = new Vector3(0f, 5f, -10f);
		cam.AddComponent<camControl>().player = player;
		Text text = new GameObject("Text").AddComponent<Text>();
		GameObject box = Hidden("Box");

		// The three period objects start active; the tests expect only Present to be active after
		// the first frame.
		timeManager time = new GameObject("Time").AddComponent<timeManager>();
		time.text = new GameObject("Period").AddComponent<Text>();
		time.a = new GameObject("Past");
		time.b = new GameObject("Present");
		time.c = new GameObject("Future");
		time.words1 = "Yesterday";
		time.words2 = "Today";
		time.words3 = "Tomorrow";

		email mail = new GameObject("Computer").AddComponent<email>();
		mail.text = text;
		mail.box = box;
		mail.fin = Hidden("Exit");
		tree peach = new GameObject("Tree").AddComponent<tree>();
		peach.text = text;
		peach.box = box;
		peach.fin = Hidden("Gate");
		tutorial sign = new GameObject("Sign").AddComponent<tutorial>();
		sign.text = text;
		sign.box = box;
		sign.message = "Roll with the arrow keys; press 1, 2 or 3 to travel in time.";
		new GameObject("Finish").AddComponent<finish>().box = Hidden("Win");
		Music();
	}

	/// <summary>
	/// A hidden object gets no messages and Find cannot see it, but it stays in the scene list.
	/// </summary>
	static GameObject Hidden(string name){
		GameObject g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// Music is not kept, so each scene load removes the old one before the new scene makes its
	/// own.
	/// </summary>
	static void Music(){
		GameObject g = new GameObject("Music");
		g.AddComponent<AudioSource>();
		g.AddComponent<music>();
	}
}
