// The start: plays the engine's part for the rescue game on the stand-in engine. It registers the
// scenes in build order, loads the first, then plays one session with scripted input and prints
// what happens, read from the scripts' own state.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.Load(Scenes.SplashScreen);
		Host.Frame();

		Say("Splash screen: press start");
		Press(GameObject.Find("StartButton").GetComponent<GUITexture>());
		RunUntil(() => Application.loadedLevel == Scenes.LevelSelection);
		Say("Level selection is open");
		ShowTiles();

		Say("Tap level 2, which is locked");
		Tap(2);
		Host.Run(1f);
		Say("Still on scene " + Application.loadedLevel);

		Say("Tap level 1");
		Tap(1);
		Say("Target seconds: " + Manager.targetseconds);
		RunUntil(() => Application.loadedLevel == Scenes.FirstLevel);
		Say("Level 1 started with " + Manager.safecount + " characters to rescue");
		RunUntil(() => Application.loadedLevel == Scenes.LevelComplete);
		Say("Level 1 won; progress is now " + PlayerData.getLevel() + ", best time " + PlayerData.getFirstLevelTime());
		Host.Frame();
		Say("Win screen shows time " + GameObject.Find("Time").GetComponent<TextMesh>().text);

		Say("Press next");
		Press(GameObject.Find("Next").GetComponent<GUITexture>());
		RunUntil(() => Application.loadedLevel == Scenes.SecondLevel);
		Say("Level 2 started; its character never lands");
		RunUntil(() => Application.loadedLevel == Scenes.LevelFailed);
		Say("Level 2 lost: the life bar ran out (game over " + GamePlayManager.is_gameover + ")");

		Say("Fail screen: press menu");
		Press(GameObject.Find("Menu").GetComponent<GUITexture>());
		RunUntil(() => Application.loadedLevel == Scenes.LevelSelection);
		Host.Frame();
		ShowTiles();
	}

	static void Say(string line) { Console.WriteLine("== " + line); }

	static void RunUntil(Func<bool> done)
	{
		for (int frame = 0; frame < 5000 && !done(); frame++) Host.Frame();
	}

	static void Press(GUITexture button)
	{
		Vector2 at = Scenes.Centre(button);
		Host.MouseDown(at.x, at.y);
		Host.Frame();
		Host.MouseUp(at.x, at.y);
		Host.Frame();
	}

	static void Tap(int level)
	{
		Vector2 at = Scenes.ScreenPoint(Scenes.TilePosition(level));
		Host.MouseDown(at.x, at.y);
		Host.Frame();
	}

	static void ShowTiles()
	{
		string open = "", times = "";
		for (int level = 1; level <= Scenes.Tiles; level++)
		{
			Texture shown = GameObject.Find("Level" + level + "Button").renderer.material.mainTexture;
			if (shown.name == "level" + level) open += " " + level;
		}
		for (int level = 1; level <= 3; level++) times += " " + level + ": " + GameObject.Find("Time" + level).GetComponent<TextMesh>().text;
		Say("Open tiles:" + open + "; best times" + times);
	}
}
