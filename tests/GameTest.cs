using System;
using UnityEngine;
using Xunit;

// The engine's state is shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh engine with the rescue game's scenes registered and the scripts'
/// shared statics as a new run has them.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Preloader.level_int = 0;
		GamePlayManager.is_pause = GamePlayManager.is_gameover = false;
		GamePlayManager.is_sound = true;
		Manager.targetseconds = 0;
		TouchControl.is_pause = false;
		Swipe.zone = Swipe.swipzone.NULL;
		Scenes.Register();
	}

	/// <summary>
	/// Registers a scene after the game's and loads it now.
	/// </summary>
	protected static void Open(Action layout)
	{
		Host.RegisterScene("Test", layout);
		Host.Load(Host.SceneCount - 1);
	}

	protected static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	protected static void Down(Vector2 at) { Host.MouseDown(at.x, at.y); Host.Frame(); }

	protected static void Up(Vector2 at) { Host.MouseUp(at.x, at.y); Host.Frame(); }

	protected static void Press(GUITexture button) { Down(Scenes.Centre(button)); Up(Scenes.Centre(button)); }

	protected static void Tap(Vector3 world) { Down(Scenes.ScreenPoint(world)); }

	protected static void RunUntil(Func<bool> done, float seconds = 60f)
	{
		for (int frame = 0; frame < seconds / Host.FixedStep && !done(); frame++) Host.Frame();
		Assert.True(done(), "not reached in " + seconds + " s");
	}
}
