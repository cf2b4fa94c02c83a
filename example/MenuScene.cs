using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the main-menu scene: builds its objects, calls Awake and Start,
/// then runs one frame for each line of standard input.
/// </summary>
public static class MenuScene {
	public static menu_start Menu;
	public static MainRotate Spinner;
	public static AudioSource Music;

	public static void Main () {
		Build ();
		string line;
		while (!Application.quitCalled && (line = Console.ReadLine ()) != null)
			Frame (line);
	}

	/// <summary>
	/// Builds the scene anew, as the scene file would, and starts its scripts.
	/// </summary>
	public static void Build () {
		GameObject.scene.Clear ();
		Application.level = null;
		Application.quitCalled = false;
		Camera.main = new GameObject ().AddComponent<Camera> ();
		Camera.main.transform.position = new Vector3 (0, 0, -10);
		Menu = new GameObject ().AddComponent<menu_start> ();
		Menu.music_holder = new GameObject ();
		Music = Menu.music_holder.AddComponent<AudioSource> ();
		// The scene's music plays on awake.
		Music.Play ();
		string[] buttons = { "menu_play", "menu_howto", "menu_levels", "menu_music", "menu_sounds", "menu_quit", "play_again" };
		for (int i = 0; i < buttons.Length; i++) {
			int x = 10 * (i + 1);
			GameObject button = new GameObject ();
			button.name = buttons[i];
			button.transform.position = new Vector3 (x, 10, 0);
			button.AddComponent<Collider> ();
			if (i < 6) {
				button.AddComponent<Renderer> ();
				typeof(menu_start).GetField (buttons[i]).SetValue (Menu, button);
			} else
				button.AddComponent<PlayAgain> ();
			Console.WriteLine (buttons[i] + " " + x + " 10");
		}
		foreach (string mat in new[] { "menu_level_0_mat", "menu_level_1_mat", "menu_level_2_mat", "menu_level_3_mat", "menu_music_on", "menu_music_off" }) {
			Material m = new Material ();
			m.name = mat;
			typeof(menu_start).GetField (mat).SetValue (Menu, m);
		}
		Spinner = new GameObject ().AddComponent<MainRotate> ();
		Spinner.lerpSpeed = 10;
		Send ("Awake");
		Send ("Start");
	}

	/// <summary>
	/// One frame: "X Y" clicks mouse button 0 at that screen point, "esc" holds Escape.
	/// </summary>
	public static void Frame (string line) {
		string[] p = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		Input.keyHeld = line.Trim () == "esc" ? KeyCode.Escape : KeyCode.None;
		Input.buttonDown = p.Length == 2 ? 0 : -1;
		if (p.Length == 2) {
			Input.mousePosition = new Vector3 (int.Parse (p[0]), int.Parse (p[1]), 0);
			RaycastHit hit;
			if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit, 100f))
				hit.collider.gameObject.SendMessage ("OnMouseDown");
		}
		Send ("Update");
		Send ("FixedUpdate");
		Vector3 r = Spinner.transform.rotation.eulerAngles;
		Console.WriteLine ($"AILevel {GameLogicController.AILevel}, levels {Menu.menu_levels.renderer.material.name}, music {Menu.menu_music.renderer.material.name} playing {Music.isPlaying}, TwoPlayers {GameLogicController.TwoPlayers}, level {Application.level}, rotation {r.x:F2} {r.y:F2} {r.z:F2}");
	}

	private static void Send (string methodName) {
		foreach (GameObject o in GameObject.scene.ToArray ())
			o.SendMessage (methodName);
	}
}
