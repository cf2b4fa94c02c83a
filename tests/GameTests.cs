/*
 * Drives the menu scene through MenuScene.Build and MenuScene.Frame and checks the state it leaves
 * in GameLogicController, Application, Screen and the scene's objects; one test checks the
 * GamesCubes weights. Build resets Application.level and quitCalled but no GameLogicController
 * field, so tests set the fields they read before building. A click "X 10" hits the button at that
 * x: 10 play, 20 howto, 30 levels, 40 music, 50 sounds, 60 quit, 70 play_again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static GameLogicController;

/// <summary>
/// One class, so that the tests, which share the scripts' static state, run one at a time.
/// </summary>
public class GameTests {
	/// <summary>
	/// Only the six menu_start buttons get a Renderer, so this works for them and not for
	/// play_again.
	/// </summary>
	static string Material (GameObject button) {
		return button.renderer.material.name;
	}

	[Fact]
	public void CubeWeightsAddTheirTermsAndHalveTheNeighbourPositionAndSecondLevelNTerms () {
		GamesCubes c = new GamesCubes ();
		c.OScoreWeight = 4;
		c.ONearbyWeight = 2;
		c.NNearbyWeight = 3;
		c.OSecondLevel = 1;
		c.PositionWeight = 5;
		c.NSecondLevel = 1;
		c.XScoreWeight = 6;
		c.XNearbyWeight = 7;
		c.XSecondLevel = 8;
		// 11 is 4 + 2 + 1 plus 4, which is half of 3 + 5 + 1 rounded down; 25 is 6 + 7 + 8 plus
		// the same 4.
		Assert.Equal (11, c.OWeightwithScore);
		Assert.Equal (25, c.XWeightwithScore);
		Assert.Equal (5 + 2 + 1, c.OWeight);
		Assert.Equal (5 + 7 + 8, c.XWeight);
	}

	[Fact]
	public void MenuOpensInLandscapeWithTheLevelsMaterialAndTheMusicForcedOff () {
		Screen.orientation = ScreenOrientation.Unknown;
		Music = false;
		AILevel = 3;
		MenuScene.Build ();
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.Equal ("menu_level_3_mat", Material (MenuScene.Menu.menu_levels));
		Assert.Equal ("menu_music_off", Material (MenuScene.Menu.menu_music));
		Assert.False (MenuScene.Music.isPlaying);
		Assert.False (Music);
		// 7 lies outside the levels 0 to 3 that the levels button cycles through, and the menu is
		// expected to fall back to the level 0 material.
		AILevel = 7;
		MenuScene.Build ();
		Assert.Equal ("menu_level_0_mat", Material (MenuScene.Menu.menu_levels));
		// Put back so that later tests start from level 0.
		AILevel = 0;
	}

	[Theory]
	[InlineData ("10 10", 0)]
	[InlineData ("50 10", 1)]
	public void PlayAndTwoPlayerButtonsClearTheMatchAndLoadTheRoom (string click, int twoPlayers) {
		// Set to the opposite of the expected value, so the assertion shows that the click itself
		// set it.
		TwoPlayers = 1 - twoPlayers;
		PlayerTurn = 1;
		GameOver = true;
		CoutX = CoutY = ResultO = ResultX = 1;
		Hits.Add (new GamesCubes ());
		MenuScene.Build ();
		MenuScene.Frame (click);
		Assert.Equal (twoPlayers, TwoPlayers);
		Assert.Equal (1 - twoPlayers, PlayerTurn);
		Assert.False (GameOver);
		Assert.Equal (0, CoutX + CoutY + ResultO + ResultX);
		Assert.Empty (Hits);
		Assert.Equal ("scene_room_001", Application.level);
	}

	[Fact]
	public void HowToPlayLoadsLevelTwo () {
		MenuScene.Build ();
		MenuScene.Frame ("20 10");
		Assert.Equal (2, Application.level);
	}

	[Fact]
	public void LevelsButtonCyclesTheAILevelAndItsMaterial () {
		AILevel = 0;
		MenuScene.Build ();
		foreach (int level in new[] { 1, 2, 3, 0 }) {
			MenuScene.Frame ("30 10");
			Assert.Equal (level, AILevel);
			Assert.Equal ("menu_level_" + level + "_mat", Material (MenuScene.Menu.menu_levels));
		}
	}

	[Fact]
	public void MusicButtonTurnsTheMusicOnAndOff () {
		Music = false;
		MenuScene.Build ();
		MenuScene.Frame ("40 10");
		Assert.Equal ("menu_music_on", Material (MenuScene.Menu.menu_music));
		Assert.True (MenuScene.Music.isPlaying);
		MenuScene.Frame ("40 10");
		Assert.Equal ("menu_music_off", Material (MenuScene.Menu.menu_music));
		Assert.False (MenuScene.Music.isPlaying);
	}

	[Fact]
	public void QuitButtonOrEscapeQuitsAndTheExampleEnds () {
		MenuScene.Build ();
		MenuScene.Frame ("60 10");
		Assert.True (Application.quitCalled);
		// Main builds again, which clears quitCalled; the Escape frame then quits, and the loop
		// stops before the "20 10" click, so no level is loaded.
		Console.SetIn (new StringReader ("esc\n20 10\n"));
		MenuScene.Main ();
		Assert.True (Application.quitCalled);
		Assert.Null (Application.level);
	}

	[Fact]
	public void PlayAgainQuitsWhenClicked () {
		MenuScene.Build ();
		MenuScene.Frame ("70 10");
		Assert.True (Application.quitCalled);
	}

	[Fact]
	public void MainRotateTurnsALittleFurtherAboutXAndYEachStep () {
		MenuScene.Build ();
		// An empty line splits into no parts, so no click happens and only Update and FixedUpdate
		// run.
		MenuScene.Frame ("");
		Vector3 first = MenuScene.Spinner.transform.rotation.eulerAngles;
		MenuScene.Frame ("");
		Vector3 second = MenuScene.Spinner.transform.rotation.eulerAngles;
		Assert.InRange (first.x, 0.01f, second.x - 0.01f);
		Assert.InRange (first.y, 0.01f, second.y - 0.01f);
		Assert.True (second.x < 1 && second.y < 1);
	}

	[Fact]
	public void ClickOnEmptySpaceChangesNothing () {
		AILevel = 0;
		Music = false;
		MenuScene.Build ();
		// The point lies outside every button's unit box; those boxes start at x 9.5 and span y
		// 9.5 to 10.5.
		MenuScene.Frame ("0 0");
		Assert.Null (Application.level);
		Assert.False (Application.quitCalled);
		Assert.Equal (0, AILevel);
		Assert.False (Music);
	}
}
