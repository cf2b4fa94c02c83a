/*
 * Drives the main menu: Start shows the current AI level's material and syncs the music button,
 * then each click is raycast onto the menu buttons to start a game, cycle the level, toggle music,
 * open help or quit. Settings live in static GameLogicController fields, so choices made here
 * survive scene loads.
 */
using UnityEngine;

public class menu_start : MonoBehaviour {

	public GameObject menu_play;
	public GameObject menu_howto;
	public GameObject menu_levels;
	public GameObject menu_music;
	public GameObject menu_sounds;
	public GameObject menu_quit;
	public GameObject[] Credits;
	
	public Material menu_level_0_mat;
	public Material menu_level_1_mat;
	public Material menu_level_2_mat;
	public Material menu_level_3_mat;
	
	public Material menu_music_on;
	public Material menu_music_off;
	public Material menu_sounds_on;
	public Material menu_sounds_off;
	
	public GameObject music_holder;

	private int credit_Timer;

	void Awake() {
		// Awake runs before Start, so orientation is set before the menu is drawn.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	// Use this for initialization
	void Start () {
		// A level outside 0 to 3 shows the level 0 material but leaves the stored level unchanged.
		switch (GameLogicController.AILevel) {
		case 0:
			menu_levels.renderer.material = menu_level_0_mat;
			break;
		case 1:
			menu_levels.renderer.material = menu_level_1_mat;
			break;
		case 2:
			menu_levels.renderer.material = menu_level_2_mat;
			break;
		case 3:
			menu_levels.renderer.material = menu_level_3_mat;
			break;
		default:
			menu_levels.renderer.material = menu_level_0_mat;
			break;
		}

		// When music is off, setting it true first lets MusicChange flip it back to false, so the
		// button shows the off material and the audio source is stopped.
		if(!GameLogicController.Music){
			GameLogicController.Music = true;
			MusicChange();
		}
	}

	private void Update() {
		if (Input.GetMouseButtonDown(0)) {
			// Only the first button in the chain whose collider the ray hits acts.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			Physics.Raycast(ray, out hit, 100.0f);
				
			if(hit.collider == menu_play.collider)
				PlayCurrentLevel ();
			else if(hit.collider == menu_play.collider)
				PlayCurrentLevel ();
			else if(hit.collider == menu_howto.collider)
				HowtoPlay ();
			else if(hit.collider == menu_levels.collider)
				LevelsChange ();
			else if(hit.collider == menu_music.collider)
				MusicChange ();
			else if(hit.collider == menu_sounds.collider)
				PlayTwoPlayers ();
			else if(hit.collider == menu_quit.collider)
				QuitGame ();
		}
		// GetKey is true on every frame the key is held.
		if (Input.GetKey(KeyCode.Escape))
		{
			QuitGame ();
		}
	}

	private void FixedUpdate() {
	}
	
	private void PlayCurrentLevel() {
		// Zero marks a single-player match; scores and counters are cleared so the game scene
		// starts fresh.
		GameLogicController.TwoPlayers = 0;
		GameLogicController.GameOver = false;
		GameLogicController.CoutX = 0;
		GameLogicController.CoutY = 0;
		GameLogicController.ResultO = 0;
		GameLogicController.ResultX = 0;
		GameLogicController.ResetHits();

		Application.LoadLevel ("scene_room_001");
	}
	
	private void HowtoPlay() {
		// Loads by build index rather than by name.
		Application.LoadLevel (2);
	}
	
	private void LevelsChange() {
		GameLogicController.AILevel ++;
		// Wraps past 3, so clicks cycle 0, 1, 2, 3, 0 and the default case is never reached.
		GameLogicController.AILevel = GameLogicController.AILevel <= 3 ? GameLogicController.AILevel : 0;
		switch (GameLogicController.AILevel) {
		case 0:
			menu_levels.renderer.material = menu_level_0_mat;
			break;
		case 1:
			menu_levels.renderer.material = menu_level_1_mat;
			break;
		case 2:
			menu_levels.renderer.material = menu_level_2_mat;
			break;
		case 3:
			menu_levels.renderer.material = menu_level_3_mat;
			break;
		default:
			break;
		}
	}
	
	private void MusicChange() {
		// Material and audio follow the new value; music_holder must carry an AudioSource.
		GameLogicController.Music = !GameLogicController.Music;
		if (GameLogicController.Music) {
			menu_music.renderer.material = menu_music_on;
			music_holder.GetComponent<AudioSource>().Play ();
		} else {
			menu_music.renderer.material = menu_music_off;
			music_holder.GetComponent<AudioSource>().Stop ();
		}
	}
	
	/// <summary>
	/// The sounds button starts a two-player match with PlayerTurn reset to 0.
	/// </summary>
	private void PlayTwoPlayers() {
		// Same reset as PlayCurrentLevel, plus TwoPlayers set to 1 and the turn starting at 0.
		GameLogicController.PlayerTurn = 0;
		GameLogicController.TwoPlayers = 1;
		GameLogicController.GameOver = false;
		GameLogicController.CoutX = 0;
		GameLogicController.CoutY = 0;
		GameLogicController.ResultO = 0;
		GameLogicController.ResultX = 0;
		GameLogicController.ResetHits();
		Application.LoadLevel("scene_room_001");
	}
	
	private void QuitGame() {
		// Has no effect when running inside the Unity editor.
		Application.Quit ();
	}
	
	private void UpdateCredits() {
	}
}
