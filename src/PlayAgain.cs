using UnityEngine;

public class PlayAgain : MonoBehaviour {
	public GUITexture playagain;
	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Despite the class name, clicking this object quits the application.
	/// </summary>
	void OnMouseDown() {
		Application.Quit();
	}
}
