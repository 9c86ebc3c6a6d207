/*
 * Builds small scenes around single scripts and drives them with mouse presses, touches, messages
 * and frames. Each scene is laid out in a callback passed to Open, and the tests then read the
 * scripts' fields and the shared statics they change. LevelPages wires a slider with three page
 * anchors, panels and dots. Dots turns the dots' textures into a string such as "-*-" so the
 * current page can be compared at a glance.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class WidgetTests : GameTest
{
	/// <summary>
	/// Creates a named object with a new component of type T added to it.
	/// </summary>
	static T Make<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

	static LevelSlider LevelPages(bool mobile)
	{
		LevelSlider slider = null;
		Open(() =>
		{
			Scenes.Camera();
			slider = Make<LevelSlider>("LevelSlider");
			slider.gameObject.AddComponent<AudioSource>();
			slider.is_mobile = mobile;
			// Forward sits at x 1100 and backward at x 20, so a press at either centre reaches
			// only that arrow.
			slider.forward_gui_texture = Scenes.Button("Forward", 1100f, 300f);
			slider.backward_gui_texture = Scenes.Button("Backward", 20f, 300f);
			slider.forwardDownTexture = Scenes.Tex("forward_down");
			slider.backwardDownTexture = Scenes.Tex("backward_down");
			slider.dotlist = new List<Transform>();
			for (int i = 1; i <= 3; i++)
			{
				Transform anchor = new GameObject("Anchor" + i).transform;
				// Anchors sit at x 0, -20 and -40. Page two therefore moves the slider to -20, as
				// the tests check.
				anchor.position = new Vector3(-20f * (i - 1), 0f, 0f);
				// Passes the anchor and a new panel under the names transform1 to transform3 and
				// Panel_1 to Panel_3, one of each per page.
				Scenes.Set(slider, "transform" + i, anchor);
				Scenes.Set(slider, "Panel_" + i, new GameObject("Panel" + i).transform);
				slider.dotlist.Add(Scenes.Quad("Dot" + i, new Vector3(i, -4f, 0f), "dot").transform);
			}
			slider.glowtexture = Scenes.Tex("glow");
			slider.unglowtexture = Scenes.Tex("unglow");
			slider.speed = 5f;
		});
		// Swiping and sound are switched on through LevelSelectionManager's statics after the
		// scene loads and before the first frame.
		LevelSelectionManager.is_swipe_on = true;
		LevelSelectionManager.sound = true;
		Host.Frame();
		return slider;
	}

	static string Dots(LevelSlider slider)
	{
		string glow = "";
		// Each dot gives "*" when its texture is named glow and "-" otherwise, in list order.
		foreach (Transform dot in slider.dotlist) glow += dot.renderer.material.mainTexture.name == "glow" ? "*" : "-";
		return glow;
	}

	[Fact]
	public void LevelPagesStepWithTheArrowsWithinOneToThreeAndTheCurrentDotGlows()
	{
		LevelSlider slider = LevelPages(false);
		// Page one is current at start, and pressing backward there keeps mode ONE.
		Assert.Equal("*--", Dots(slider));
		Press(slider.backward_gui_texture);
		Assert.Equal(LevelSlider.LEVEL_SLIDER_MODE.ONE, slider.mode);

		// Mouse down alone changes the page and shows the pressed texture. Releasing restores the
		// Forward texture.
		Down(Scenes.Centre(slider.forward_gui_texture));
		Assert.Equal(LevelSlider.LEVEL_SLIDER_MODE.TWO, slider.mode);
		Assert.Equal("forward_down", slider.forward_gui_texture.texture.name);
		Assert.Equal("-*-", Dots(slider));
		Up(Scenes.Centre(slider.forward_gui_texture));
		Assert.Equal("Forward", slider.forward_gui_texture.texture.name);
		// After 2 s at speed 5, the slider rests at anchor two's x of -20, to one decimal place.
		Host.Run(2f);
		Assert.Equal(-20f, slider.transform.position.x, 1);

		// Two more presses stop at THREE. Stepping back gives TWO, and the slider returns to -20.
		Press(slider.forward_gui_texture);
		Press(slider.forward_gui_texture);
		Assert.Equal(LevelSlider.LEVEL_SLIDER_MODE.THREE, slider.mode);
		Assert.Equal("--*", Dots(slider));
		Press(slider.backward_gui_texture);
		Assert.Equal(LevelSlider.LEVEL_SLIDER_MODE.TWO, slider.mode);
		Host.Run(2f);
		Assert.Equal(-20f, slider.transform.position.x, 1);
	}

	[Fact]
	public void LevelPagesFollowLeftAndRightSwipesOnMobileAndConsumeThem()
	{
		LevelSlider slider = LevelPages(true);
		// On mobile the slider reads Swipe.zone each frame. RIGHT on page one stays at ONE and
		// LEFT advances. A swipe the slider acts on resets the zone to NULL.
		Swipe.zone = Swipe.swipzone.RIGHT;
		Host.Frame();
		Assert.Equal(LevelSlider.LEVEL_SLIDER_MODE.ONE, slider.mode);
		Swipe.zone = Swipe.swipzone.LEFT;
		Host.Frame();
		Assert.Equal(LevelSlider.LEVEL_SLIDER_MODE.TWO, slider.mode);
		Assert.Equal(Swipe.swipzone.NULL, Swipe.zone);
		Swipe.zone = Swipe.swipzone.RIGHT;
		Host.Frame();
		Assert.Equal(LevelSlider.LEVEL_SLIDER_MODE.ONE, slider.mode);
		Assert.Equal(Swipe.swipzone.NULL, Swipe.zone);
	}

	static void Touch(TouchPhase phase, float x, float y, int finger = 0)
	{
		// Replaces the host's touches with one touch of the given finger and phase, then runs one
		// frame.
		Host.SetTouches(new Touch(finger, new Vector2(x, y), phase));
		Host.Frame();
	}

	[Fact]
	public void SwipeSetsTheZoneByTheLargerComponentOfALongEnoughMove()
	{
		Open(() => Make<Swipe>("SwipeTest"));
		Touch(TouchPhase.Began, 100f, 100f);
		Assert.True(Swipe.isdown);
		// A move of (10, 5) from the start is too short to set a zone. A move of (-40, 20) is long
		// enough, and its larger horizontal part gives LEFT, after which isdown is cleared.
		Touch(TouchPhase.Moved, 110f, 105f);
		Assert.Equal(Swipe.swipzone.NULL, Swipe.zone);
		Touch(TouchPhase.Moved, 60f, 120f);
		Assert.Equal(Swipe.swipzone.LEFT, Swipe.zone);
		Assert.False(Swipe.isdown);

		// A new touch on finger 1 clears the zone. A move of (-10, -60) is mostly vertical and
		// gives DOWN.
		Touch(TouchPhase.Began, 100f, 100f, 1);
		Assert.Equal(Swipe.swipzone.NULL, Swipe.zone);
		Touch(TouchPhase.Moved, 90f, 40f, 1);
		Assert.Equal(Swipe.swipzone.DOWN, Swipe.zone);

		Touch(TouchPhase.Began, 100f, 100f);
		// A cancelled touch resets the zone, even one set from outside, and clears temp_is_swipe.
		Swipe.zone = Swipe.swipzone.UP;
		Touch(TouchPhase.Canceled, 100f, 100f);
		Assert.Equal(Swipe.swipzone.NULL, Swipe.zone);
		Assert.False(Swipe.temp_is_swipe);
	}

	[Fact]
	public void LanguageSelectionRebuildsTheListFromKnownLanguagesAndAChoiceSetsTheLanguage()
	{
		UIPopupList list = null;
		// The shared language statics are set before the scene opens, so the script sees them when
		// it starts.
		Localization.knownLanguages = new[] { "English", "French" };
		Localization.language = "French";
		Open(() =>
		{
			list = Make<UIPopupList>("Languages");
			list.items.Add("Old");
			list.gameObject.AddComponent<LanguageSelection>();
		});
		Host.Frame();
		// The old item is replaced by the known languages, and the current language is selected.
		Assert.Equal(new[] { "English", "French" }, list.items);
		Assert.Equal("French", list.value);
		// Choosing a value sets Localization.language, and UIPopupList.current is null again
		// afterwards.
		list.value = "English";
		Assert.Equal("English", Localization.language);
		Assert.Null(UIPopupList.current);

		// With no known languages, the list keeps its existing items.
		Localization.knownLanguages = null;
		Open(() => { list = Make<UIPopupList>("Languages"); list.items.Add("Old"); list.gameObject.AddComponent<LanguageSelection>(); });
		Host.Frame();
		Assert.Equal(new[] { "Old" }, list.items);
	}

	[Fact]
	public void ButtonActivateSetsTheTargetsStateOnEveryClickAndSkipsNoTarget()
	{
		UIButtonActivate button = null;
		GameObject target = null;
		Open(() => { button = Make<UIButtonActivate>("Button"); target = new GameObject("Target"); button.target = target; button.state = false; });
		// With state false, every click leaves the target inactive rather than toggling it.
		button.gameObject.SendMessage("OnClick", null);
		Assert.False(target.activeSelf);
		button.gameObject.SendMessage("OnClick", null);
		Assert.False(target.activeSelf);

		button.target = null;
		// OnClick is non-public, so it is invoked through reflection with no target set. The test
		// passes if the call does not throw.
		typeof(UIButtonActivate).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, null);
	}

	[Fact]
	public void InterstitialInitialisesTheControllerAndShowsTheFirstLoadedAdOnce()
	{
		// Opening the scene initialises the shared controller with the script's unit id before any
		// frame runs.
		Open(() => Make<IntrestitialAdScript>("Ad").interstitialUnitId = "unit-a");
		AndroidAdMobController ads = AndroidAdMobController.instance;
		Assert.True(ads.IsInited);
		Assert.Equal("unit-a", ads.InterstisialUnitId);
		Assert.Equal(0, ads.InterstitialsShown);
		// One interstitial is shown within five frames. Setting reqestIntrestitial then raises the
		// count to 4 over three more frames.
		Host.Frames(5);
		Assert.Equal(1, ads.InterstitialsShown);

		Find<IntrestitialAdScript>("Ad").reqestIntrestitial = true;
		Host.Frames(3);
		Assert.Equal(4, ads.InterstitialsShown);
	}

	[Fact]
	public void InterstitialSwitchesAnInitialisedControllerToItsOwnUnitOnly()
	{
		AndroidAdMobController ads = AndroidAdMobController.instance;
		// A controller already initialised with unit-b switches to unit-a. A second scene with the
		// same unit shows no further ad.
		ads.Init("unit-b");
		Open(() => Make<IntrestitialAdScript>("Ad").interstitialUnitId = "unit-a");
		Assert.Equal("unit-a", ads.InterstisialUnitId);
		Host.Frames(5);
		Assert.Equal(1, ads.InterstitialsShown);

		Open(() => Make<IntrestitialAdScript>("Ad").interstitialUnitId = "unit-a");
		Host.Frames(5);
		Assert.Equal(1, ads.InterstitialsShown);
	}

	[Fact]
	public void BestTimePostLogsInPostsTheTimeAndThenLogsOut()
	{
		FacebookPostScript post = null;
		Open(() =>
		{
			post = Make<FacebookPostScript>("Post");
			post.statusLabel = Make<UILabel>("Status");
			post.buttonLabel = Make<UILabel>("ButtonLabel");
			post.bestTime = Scenes.Label("BestTime");
			post.bestTime.text = "12.35";
		});
		// Connect starts the login and sets the status. The first frame completes the login and
		// starts a post whose description contains the best-time text, and the next frame finishes
		// the post.
		post.Connect();
		Assert.Equal("Loging in...", post.statusLabel.text);
		Assert.False(SPFacebook.instance.IsLoggedIn);
		Host.Frame();
		Assert.True(post.isAuthenticated);
		Assert.Equal("Posting started", post.statusLabel.text);
		Assert.Contains("12.35", SPFacebook.instance.LastPostDescription);
		Host.Frame();
		Assert.Equal("Posting Complete", post.statusLabel.text);
		Assert.Equal("Logout", post.buttonLabel.text);

		// A second Connect logs out at once. After a frame the post is destroyed, so Unity's bool
		// conversion of it gives false.
		post.Connect();
		Assert.False(SPFacebook.instance.IsLoggedIn);
		Assert.Equal("Logged out", post.statusLabel.text);
		Host.Frame();
		Assert.False(post);
	}

	[Fact]
	public void SmallSceneScriptsApplyQualityPlaceTheLabelTurnAndFitTheMesh()
	{
		Transform label = null, turning = null, mesh = null;
		Open(() =>
		{
			Camera camera = Scenes.Camera().GetComponent<Camera>();
			Make<QualitySetting>("Quality");
			label = Make<TimeTextPosition>("Label").transform;
			turning = Make<rotation>("Turning").transform;
			MeshScale scale = Make<MeshScale>("Mesh");
			scale.targetcamera = camera;
			mesh = scale.transform;
		});
		// Ten frames let the helpers run: quality level 1, the label at a fixed y and z, and the
		// turning object rotated by PI/60 radians about z.
		Host.Frames(10);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.Equal(-0.2865417f, label.localPosition.y);
		Assert.Equal(2.261448f, label.localPosition.z);
		Assert.Equal(System.Math.Cos(System.Math.PI / 60), turning.right.x, 4);
		Assert.Equal(System.Math.Sin(System.Math.PI / 60), turning.right.y, 4);
		// The x scale of 17.78 matches 10 times a 16:9 aspect, and a 1000 by 1000 screen brings x
		// back to 10, equal to y.
		Assert.Equal(17.78f, mesh.localScale.x, 2);
		Assert.Equal(10f, mesh.localScale.y);
		Host.SetScreen(1000, 1000);
		Host.Frame();
		Assert.Equal(10f, mesh.localScale.x);
	}
}
