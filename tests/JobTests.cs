/*
 * Runs the example's scenes as xUnit tests: each test loads a scene through Engine, calls script
 * methods as a button would, runs frames, then reads visibility, colours, textures, PlayerPrefs,
 * Time.timeScale and the captured console text. Engine, PlayerPrefs and Time are static and
 * outlive each test, so the constructor resets them first. The helpers look objects up by name in
 * Engine.Objects and take the first match. A level a script asks for loads only at
 * Engine.EndFrame, so tests call it, or run frames, before reading Application.loadedLevel.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, then the rules they rest on, through the example's scenes:
/// load a scene, click as a button would, run frames, read what the player would see.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Receives every console line: sounds as "sound: name", ad requests and errors, which tests
	/// count or search.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before each one; timeScale
	/// must go back to 1 because pausing leaves it at 0 and Engine.Frame scales coroutine waits by
	/// it.
	/// </summary>
	public JobTests ()
	{
		Console.SetOut (log);
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Engine.SceneBuilder = Scenes.Build;
	}

	/// <summary>
	/// The first object in Engine.Objects order with a T component; First throws if the scene has
	/// none.
	/// </summary>
	static T Script<T> ()
	{
		return Engine.Objects.Select (o => o.GetComponent<T> ()).First (s => s != null);
	}

	/// <summary>
	/// Uses activeInHierarchy, so a tab button under a hidden ClothsPanel counts as hidden even
	/// when its own flag is on.
	/// </summary>
	static bool Shown (string name)
	{
		return Engine.Objects.First (o => o.name == name).activeInHierarchy;
	}

	static Material Look (string name)
	{
		return Engine.Objects.First (o => o.name == name).GetComponent<Renderer> ().material;
	}

	/// <summary>
	/// Order is body, shirt, shorts, shoes, so Skip(1).Take(2) below picks shirt and shorts.
	/// </summary>
	static string[] Outfit ()
	{
		return new[] { "body", "shirt", "shorts", "shoes" }.Select (part => Look (part).mainTexture.name).ToArray ();
	}

	static void Frames (int count)
	{
		// At timeScale 1 each frame moves coroutine waits on by FrameTime, 0.025 seconds.
		for (; count > 0; count--)
			Engine.Frame ();
	}

	[Fact]
	public void TabsShowOnlyTheirArrowsAndEachClickSounds ()
	{
		Engine.Load (0);
		ChangeCloths cloths = Script<ChangeCloths> ();
		cloths.onShoesChange ();
		cloths.onHairsChange ();
		Assert.True (Shown ("HairsSkyBlue") && Shown ("HairsButtons"));
		Assert.False (Shown ("ShoesSkyBlue") || Shown ("ShoesButtons") || Shown ("ShirtButtons"));
		cloths.changeHairsNext ();
		Assert.Equal (Color.black, Look ("hair").color);
		// Three calls have been made, and exactly three click lines are required.
		Assert.Equal (3, log.ToString ().Split ('\n').Count (line => line == "sound: click"));
	}

	[Fact]
	public void NextWrapsAndPreviousStopsAtZeroWithTheShortsFollowingTheShirt ()
	{
		Engine.Load (0);
		ChangeCloths cloths = Script<ChangeCloths> ();
		Assert.Equal (new[] { "body0", "shirt0", "shorts0", "shoes0" }, Outfit ());
		cloths.changeShirtNext ();
		cloths.changeShirtNext ();
		cloths.changeShirtNext ();
		cloths.changeShirtPrevious ();
		// With four textures: next, next, next goes 0 to 1 to 2 to 3, and previous returns to 2.
		Assert.Equal (new[] { "shirt2", "shorts2" }, Outfit ().Skip (1).Take (2));
		cloths.changeShirtNext ();
		cloths.changeShirtNext ();
		// Next goes from 2 to 3, then wraps from 3 to 0.
		Assert.Equal (new[] { "shirt0", "shorts0" }, Outfit ().Skip (1).Take (2));
		cloths.changeShirtPrevious ();
		Assert.Equal (new[] { "shirt0", "shorts0" }, Outfit ().Skip (1).Take (2));
	}

	[Fact]
	public void OkSavesTheOutfitForTheMenuAndEveryLevel ()
	{
		Engine.Load (0);
		ChangeCloths cloths = Script<ChangeCloths> ();
		cloths.changeBodyNext ();
		cloths.changeShirtNext ();
		cloths.changeShoesNext ();
		cloths.changeShoesNext ();
		cloths.changeHairsNext ();
		cloths.OK ();
		Assert.False (Shown ("ClothsPanel"));
		Assert.Contains ("ad: interstitial", log.ToString ());
		// Load clears Engine.Objects and rebuilds the scene, so the outfit can only come back
		// through PlayerPrefs, which Load does not clear.
		foreach (int scene in new[] { 0, 9 }) {
			Engine.Load (scene);
			Assert.Equal (new[] { "body1", "shirt1", "shorts1", "shoes2" }, Outfit ());
			Assert.Equal (Color.black, Look ("hair").color);
		}
	}

	[Theory]
	[InlineData (4, 0, true)]
	[InlineData (7, 2, false)]
	[InlineData (20, 6, true)]
	public void DifficultySetsTheKeeperLevelAndTheWall (int scene, int level, bool wall)
	{
		Engine.Load (scene);
		Assert.Equal (level, Script<GoalKeeperLevel> ().level);
		Assert.Equal (wall, Script<DemoShoot> ().IsWallKick);
	}

	[Theory]
	[InlineData ("MMGGG", "WinPanel")]
	[InlineData ("GGMMM", "LoosePanel")]
	public void TheLastShotDecidesTheRound (string shots, string panel)
	{
		Engine.Load (1);
		GameShoots round = Script<GameShoots> ();
		foreach (char shot in shots) {
			// No panel may open before the last of the five shots.
			Assert.False (Shown ("WinPanel") || Shown ("LoosePanel"));
			if (shot == 'G')
				round.GoalDone ();
			else
				round.GoalMissed ();
		}
		// One frame gives Update the chance to react to the fifth shot.
		Frames (1);
		Assert.Equal (shots.Select (shot => shot == 'G' ? Color.green : Color.red), round.GoalImages.Select (image => image.color));
		Assert.True (Shown (panel));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("ad: interstitial", log.ToString ());
	}

	[Theory]
	[InlineData (1, 0, 1)]
	[InlineData (3, 1, 1)]
	[InlineData (20, 19, 19)]
	public void ShowWinUnlocksTheNextLevelOnlyFromTheNewest (int scene, int saved, int unlocked)
	{
		// Rows: saved 0 in scene 1 becomes 1; saved 1 in scene 3 and saved 19 in scene 20 stay as
		// they were.
		PlayerPrefs.SetInt ("Level", saved);
		Engine.Load (scene);
		Script<Game_Manager> ().ShowWin ();
		Assert.Equal (unlocked, PlayerPrefs.GetInt ("Level"));
	}

	[Theory]
	[InlineData ("pauseFlag", "PausePanel", "ad: video", 1)]
	[InlineData ("WinFlag", "WinPanel", "ad: interstitial", 0)]
	[InlineData ("looseFlag", "LoosePanel", "ad: interstitial", 0)]
	public void AFlagOpensItsPanelAndTimeStaysFrozenUntilResume (string flag, string panel, string ad, float timeAfterResume)
	{
		Engine.Load (2);
		Game_Manager game = Script<Game_Manager> ();
		// Set through reflection, as Program.Click sets a flag; two frames then let Update react.
		typeof(Game_Manager).GetField (flag).SetValue (game, true);
		Frames (2);
		Assert.True (Shown (panel));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains (ad, log.ToString ());
		game.Resume ();
		Frames (1);
		// Only the pause case returns to 1; after a win or loss time stays at 0.
		Assert.Equal (timeAfterResume, Time.timeScale);
	}

	[Fact]
	public void ReplayNextAndHomeLoadTheirScenes ()
	{
		Engine.Load (3);
		Script<Game_Manager> ().ShowPause ();
		Script<Game_Manager> ().Replay ();
		Engine.EndFrame ();
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shown ("PausePanel"));
		Script<Game_Manager> ().ShowPause ();
		Script<Game_Manager> ().Next ();
		// Next only asks for a level, so the scene is still 3 until EndFrame loads it.
		Assert.Equal (3, Application.loadedLevel);
		Engine.EndFrame ();
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Script<Game_Manager> ().Home ();
		Engine.EndFrame ();
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (Shown ("ClothsPanel"));
	}

	[Fact]
	public void MusicButtonsSwapAndTurnTheMusicOffAndOn ()
	{
		Engine.Load (1);
		// Find returns only active objects, so the camera must be active here.
		AudioSource music = GameObject.Find ("Main Camera").GetComponent<AudioSource> ();
		Script<Game_Manager> ().musiconclick ();
		Assert.False (music.enabled || Shown ("MusicOnButton"));
		Assert.True (Shown ("MusicOffButton"));
		Script<Game_Manager> ().musicoffclick ();
		Assert.True (music.enabled && Shown ("MusicOnButton"));
		Assert.False (Shown ("MusicOffButton"));
	}

	[Fact]
	public void EachSoundPlaysItsOwnClip ()
	{
		Engine.Load (1);
		NewSoundManager sound = Script<NewSoundManager> ();
		sound.buttonpress ();
		sound.screemsound ();
		sound.panelssound ();
		sound.fireworks ();
		sound.powerup ();
		sound.Timesound ();
		Assert.Equal ("sound: click\nsound: scream\nsound: panels\nsound: fireworks\nsound: powerup\nsound: time\n", log.ToString ());
	}

	[Fact]
	public void FadeOutGoesClearAndBackInTwoSecondsAndFadeinWaitsForStartFading ()
	{
		Engine.Load (1);
		Assert.Equal (1, Look ("FadeOut").color.a);
		// (int) truncates 1 divided by FrameTime, giving about 40 frames, one second at timeScale
		// 1.
		Frames ((int)(1 / Engine.FrameTime));
		Assert.InRange (Look ("FadeOut").color.a, -0.01f, 0.01f);
		Frames ((int)(1 / Engine.FrameTime));
		Assert.Equal (1, Look ("FadeOut").color.a, 0.001f);
		Assert.Equal (0, Look ("Fadein").color.a);
		Script<Fadein> ().StartFading ();
		Frames ((int)(1 / Engine.FrameTime));
		Assert.Equal (1, Look ("Fadein").color.a, 0.001f);
	}

	[Fact]
	public void FrozenTimeStopsBothFades ()
	{
		Engine.Load (1);
		Script<Fadein> ().StartFading ();
		Frames (10);
		Color fadeOut = Look ("FadeOut").color, fadeIn = Look ("Fadein").color;
		Script<Game_Manager> ().ShowPause ();
		// With timeScale 0 each frame subtracts nothing from a wait, so neither coroutine resumes
		// and both colours stay exactly as they were.
		Frames (20);
		Assert.Equal (fadeOut, Look ("FadeOut").color);
		Assert.Equal (fadeIn, Look ("Fadein").color);
	}
}
