// Plays the Unity player's part for the scripts in src/, on the engine stand-in in stubs/: builds
// the scenes as their scene files would hold them (art and clips are blank placeholders with
// names), opens the scene given as the first argument (0 when left out) and reads a player's
// clicks from standard input, a line at a time:
//   a public method of a script in the scene (OK, GoalDone, ShowPause, ...) is called as a
//   button's On Click would call it; a public flag (pauseFlag, WinFlag, looseFlag) is set;
//   "frame N" runs N frames. After each line it prints what the player would see.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	static GameObject Add (string name, GameObject parent = null)
	{
		return new GameObject (name) { parent = parent };
	}

	static T Add<T> (string name, GameObject parent = null) where T : Component, new()
	{
		return Add (name, parent).AddComponent<T> ();
	}

	static T[] Named<T> (params string[] names) where T : UnityEngine.Object, new()
	{
		return names.Select (n => new T { name = n }).ToArray ();
	}

	static Texture[] Textures (string part)
	{
		return Named<Texture> (part + "0", part + "1", part + "2", part + "3");
	}

	/// <summary>ChangeCloths and ClothsManager are wired with the same kicker and textures.</summary>
	static void Dress (dynamic script)
	{
		script.bodyTextures = Textures ("body");
		script.shirtTextures = Textures ("shirt");
		script.shortsTextures = Textures ("shorts");
		script.shoesTextures = Textures ("shoes");
		script.body = Add<Renderer> ("body").gameObject;
		script.shirt = Add<Renderer> ("shirt").gameObject;
		script.shorts = Add<Renderer> ("shorts").gameObject;
		script.shoes = Add<Renderer> ("shoes").gameObject;
		script.hair = Add<Renderer> ("hair").gameObject;
	}

	public static void Build (int index)
	{
		Add<AudioSource> ("Main Camera");
		NewSoundManager sounds = Add<NewSoundManager> ("SoundManager");
		sounds.gameObject.AddComponent<AudioSource> ();
		sounds.sounds = Named<AudioClip> ("click", "scream", "panels", "fireworks", "powerup", "time");
		if (index == 0) {
			GameObject panel = Add ("ClothsPanel");
			ChangeCloths cloths = panel.AddComponent<ChangeCloths> ();
			Dress (cloths);
			foreach (string tab in "ShirtBlue ShirtSkyblue ShirtButtons BodyBlue BodySkyBlue BodyButtons ShoesBlue ShoesSkyBlue ShoesButtons HairsBlue HairsSkyBlue HairsButtons".Split (' '))
				typeof(ChangeCloths).GetField (tab).SetValue (cloths, Add (tab, panel));
			Add<MainMenuaManager> ("MainMenuManager").ClothsPanel = panel;
			return;
		}
		Game_Manager game = Add<Game_Manager> ("GameManager");
		game.Pause_Panel = Add ("PausePanel");
		game.Loose_panel = Add ("LoosePanel");
		game.Win_Panel = Add ("WinPanel");
		game.musicon = Add ("MusicOnButton");
		game.musicof = Add ("MusicOffButton");
		foreach (GameObject hidden in new[] { game.Pause_Panel, game.Loose_panel, game.Win_Panel, game.musicof })
			hidden.SetActive (false);
		GameShoots shots = Add<GameShoots> ("Shots");
		shots.TotalShots = 5;
		shots.TotalShotsToWin = 3;
		shots.GoalImages = Enumerable.Range (0, shots.TotalShots).Select (i => Add<Image> ("Shot" + i)).ToArray ();
		Add<GoalKeeperLevel> ("GoalKeeper").maxLevel = 10;
		Add<DifficultyManager> ("DifficultyManager").wallManager = Add<DemoShoot> ("WallManager").gameObject;
		Dress (Add<ClothsManager> ("Kicker"));
		Add<SpriteRenderer> ("FadeOut").gameObject.AddComponent<FadeOut> ();
		Add<SpriteRenderer> ("Fadein").gameObject.AddComponent<Fadein> ();
	}

	/// <summary>Each active object with what it shows.</summary>
	public static string Show ()
	{
		return string.Join ("\n", Engine.Objects.Where (o => o.activeInHierarchy).Select (o => "  " + o.name + Shows (o)));
	}

	static string Shows (GameObject o)
	{
		string shown = "";
		if (o.GetComponent<Renderer> () is Renderer renderer)
			shown += ": " + (renderer.material.mainTexture != null ? renderer.material.mainTexture.name : Colour (renderer.material.color));
		if (o.GetComponent<Image> () is Image image)
			shown += ": " + Colour (image.color);
		if (o.name == "Main Camera")
			shown += ": music " + (o.GetComponent<AudioSource> ().enabled ? "on" : "off");
		if (o.GetComponent<GoalKeeperLevel> () is GoalKeeperLevel keeper)
			shown += ": level " + keeper.level;
		if (o.GetComponent<DemoShoot> () is DemoShoot shoot)
			shown += ": wall kick " + (shoot.IsWallKick ? "on" : "off");
		return shown;
	}

	static string Colour (Color c)
	{
		return string.Format ("colour {0:0.##} {1:0.##} {2:0.##} alpha {3:0.##}", c.r, c.g, c.b, c.a);
	}
}

public static class Program
{
	public static void Main (string[] args)
	{
		Engine.SceneBuilder = Scenes.Build;
		Engine.Load (args.Length > 0 ? int.Parse (args [0]) : 0);
		Print ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words [0] == "frame")
				for (int i = words.Length > 1 ? int.Parse (words [1]) : 1; i > 0; i--)
					Engine.Frame ();
			else
				Click (words [0]);
			Print ();
		}
	}

	static void Click (string name)
	{
		const BindingFlags declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
		foreach (Component script in Engine.Objects.SelectMany (o => o.components)) {
			MethodInfo method = script.GetType ().GetMethod (name, declared, Type.EmptyTypes);
			FieldInfo flag = script.GetType ().GetField (name, declared);
			if (method == null && flag?.FieldType != typeof(bool))
				continue;
			try {
				if (method != null)
					method.Invoke (script, null);
				else
					flag.SetValue (script, true);
			} catch (TargetInvocationException e) {
				Console.WriteLine ("error: " + e.InnerException.Message);
			}
			Engine.EndFrame ();
			return;
		}
		Console.WriteLine ("No script in this scene has " + name + ".");
	}

	static void Print ()
	{
		Console.WriteLine ("[scene " + Application.loadedLevel + ", timeScale " + Time.timeScale + "]\n" + Scenes.Show ());
	}
}
