// The host's part for the rescue game: its scenes, laid out in code in their plainest form with the
// scripts attached and their inspector fields set, in build order, and the prefabs they load.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public const int SplashScreen = 0, LevelSelection = 1, Preloader = 2, FirstLevel = 3, SecondLevel = 4, LevelComplete = 5, LevelFailed = 6;
	public const int Tiles = 50;

	public static void Register()
	{
		Host.RegisterScene("SplashScreen", LaySplashScreen);
		Host.RegisterScene("LevelSelection", LayLevelSelection);
		Host.RegisterScene("Preloader", LayPreloader);
		Host.RegisterScene("Level1", () => LayLevel(true));
		Host.RegisterScene("Level2", () => LayLevel(false));
		Host.RegisterScene("LevelComplete", LayLevelComplete);
		Host.RegisterScene("LevelFailed", LayLevelFailed);
		Host.RegisterPrefab("Prefabs/Fairy", () =>
		{
			GameObject fairy = new GameObject("Fairy");
			fairy.AddComponent<Renderer>().material = new Material();
			Fairy script = fairy.AddComponent<Fairy>();
			script.deathtime = 2f;
			script.textureseries = new List<Texture> { Tex("fairy1"), Tex("fairy2"), Tex("fairy3") };
			fairy.SetActive(false);
			return fairy;
		});
	}

	/// <summary>
	/// The screen point over a world point: the main camera sits at the origin with size 5 on a
	/// 1280 by 720 screen, 72 pixels a unit.
	/// </summary>
	public static Vector2 ScreenPoint(Vector3 world) { return new Vector2(640f + 72f * world.x, 360f + 72f * world.y); }

	/// <summary>
	/// The centre of a GUITexture button.
	/// </summary>
	public static Vector2 Centre(GUITexture button)
	{
		return new Vector2(button.pixelInset.x + button.pixelInset.width / 2f, button.pixelInset.y + button.pixelInset.height / 2f);
	}

	public static Texture Tex(string name) { return new Texture2D(1, 1) { name = name }; }

	/// <summary>
	/// Sets an inspector field by name, as a scene file does.
	/// </summary>
	public static void Set(object script, string field, object value)
	{
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
	}

	public static GameObject Camera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
		return camera;
	}

	public static GUITexture Button(string name, float x, float y)
	{
		GUITexture button = new GameObject(name).AddComponent<GUITexture>();
		button.texture = Tex(name);
		button.pixelInset = new Rect(x, y, 160f, 80f);
		return button;
	}

	public static TextMesh Label(string name) { return new GameObject(name).AddComponent<TextMesh>(); }

	/// <summary>
	/// A box with a renderer and a collider, a unit for each unit of scale.
	/// </summary>
	public static GameObject Quad(string name, Vector3 position, string texture, string tag = "Untagged")
	{
		GameObject quad = new GameObject(name);
		quad.tag = tag;
		quad.transform.position = position;
		quad.AddComponent<Renderer>().material = new Material { mainTexture = Tex(texture) };
		quad.AddComponent<Collider>();
		return quad;
	}

	static void LaySplashScreen()
	{
		Camera();
		GUITexture start = Button("StartButton", 560f, 320f);
		start.gameObject.AddComponent<SplashScreen>().glow_button = Tex("start_glow");
	}

	public static Vector3 TilePosition(int level) { return new Vector3(-6f + 2f * ((level - 1) % 7), 3f - 2f * ((level - 1) / 7), 0f); }

	static void LayLevelSelection()
	{
		Camera();
		LevelSelectionManager manager = new GameObject("LevelSelectionManager").AddComponent<LevelSelectionManager>();
		manager.platebackground = new Material { mainTexture = Tex("locked") };
		manager.timetext = new List<TextMesh>();
		manager.seconds = new List<int>();
		for (int level = 1; level <= 50; level++)
		{
			manager.timetext.Add(Label("Time" + level));
			Set(manager, "_level" + level, Tex("level" + level));
			Set(manager, "_level" + level + "_glow", Tex("level" + level + "_glow"));
			Set(manager, "Level_" + level, level + 2);
			Set(manager, "Level" + level, Quad("Level" + level + "Button", TilePosition(level), "locked", "Buttons"));
			manager.seconds.Add(30);
		}
		manager.menuButton = Button("MenuButton", 20f, 20f);
		manager.menudown = new Texture2D(1, 1);
		new GameObject("SwipeTest").AddComponent<Swipe>();
	}

	static void LayPreloader()
	{
		Preloader loader = new GameObject("Preloader").AddComponent<Preloader>();
		loader.preloaderpivot = new GameObject("Bar").transform;
		loader.preloaderpivot.localScale = new Vector3(0f, 1f, 1f);
		loader.texture = new Texture[] { Tex("loading0"), Tex("loading1"), Tex("loading2") };
		loader.text = Label("Percent");
		loader.increment_factor = 1f / 32f;
		loader.preloadermaterial = new Material();
		loader.delaytime = 0.1f;
	}

	/// <summary>
	/// A rescue level: characters hang above the ground. In the first they fall and land; in the
	/// second they are held and never land, so the life bar runs out.
	/// </summary>
	static void LayLevel(bool falling)
	{
		Camera();
		GameObject ground = Quad("Ground", new Vector3(0f, -4f, 0f), "ground", "Ground");
		ground.transform.localScale = new Vector3(20f, 1f, 1f);
		GameObject character = Character(new Vector3(-2f, -1f, 0f), !falling);
		Manager manager = new GameObject("Manager").AddComponent<Manager>();
		manager.spawnlist = new List<Transform> { new GameObject("Spawn").transform };
		manager.spawnlist[0].position = new Vector3(2f, -1f, 0f);
		manager.playerlist = new List<Transform> { Host.Asset(() => Character(Vector3.zero, !falling)).transform };
		manager.MAXARROWS = 5;
		manager.ropebendtext = Label("SafeCount");
		manager.arrow_show = Label("ArrowCount");
		manager.noarrowtext = Label("NoArrow").transform;
		LifeBar bar = new GameObject("LifeBar").AddComponent<LifeBar>();
		bar.safetransform = character.transform;
		GamePlayUI ui = new GameObject("GamePlayUI").AddComponent<GamePlayUI>();
		ui.soundtransform = Quad("Sound", new Vector3(7f, 4f, 0f), "sound_on", "Sound").transform;
		Quad("Refresh", new Vector3(7f, 2.5f, 0f), "refresh", "Refresh");
		ui.pausetransform = Quad("Pause", new Vector3(7f, 1f, 0f), "pause_up", "Pause").transform;
		Quad("Home", new Vector3(7f, -0.5f, 0f), "home", "Home");
		new GameObject("PauseText").tag = "PauseText";
		ui.sounddown = Tex("sound_off");
		ui.pauseup = Tex("pause_up");
		ui.pausedowntexture = Tex("pause_down");
		ui.refreshdowntexture = Tex("refresh_down");
		ui.homedowntexture = Tex("home_down");
	}

	public static GameObject Character(Vector3 position, bool held)
	{
		GameObject character = Quad("Character", position, "character", "Safe");
		character.GetComponent<Collider>().isTrigger = true;
		character.AddComponent<Rigidbody>().isKinematic = held;
		character.AddComponent<CharacterSafe>();
		return character;
	}

	static void LayLevelComplete()
	{
		Camera();
		LevelWin win = new GameObject("LevelWin").AddComponent<LevelWin>();
		win.menu_texture = Button("Menu", 200f, 100f);
		win.replay_texture = Button("Replay", 560f, 100f);
		win.next_texture = Button("Next", 920f, 100f);
		win.menu_down_texture = Tex("menu_down");
		win.replay_down_texture = Tex("replay_down");
		win.next_down_texture = Tex("next_down");
		win.timeshow = Label("Time");
	}

	static void LayLevelFailed()
	{
		Camera();
		LevelFailed failed = new GameObject("LevelFailed").AddComponent<LevelFailed>();
		failed.menu_texture = Button("Menu", 360f, 100f);
		failed.replay_texture = Button("Replay", 760f, 100f);
		failed.menu_down_texture = Tex("menu_down");
		failed.replay_down_texture = Tex("replay_down");
	}
}
