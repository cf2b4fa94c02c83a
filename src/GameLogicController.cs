using System.Collections.Generic;

/// <summary>
/// The game state that lasts across scenes.
/// </summary>
public static class GameLogicController {
	public static int AILevel;
	public static bool Music;
	public static int TwoPlayers;
	public static int PlayerTurn;
	public static bool GameOver;
	public static int CoutX;
	public static int CoutY;
	public static int ResultO;
	public static int ResultX;
	/// <summary>
	/// The cubes hit so far in the match.
	/// </summary>
	public static List<GamesCubes> Hits = new List<GamesCubes> ();

	public static void ResetHits () {
		Hits.Clear ();
	}
}
