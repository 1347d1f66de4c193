/*
 * Drives the game through Play.Run as standard input would, then checks PlayerPrefs, the loaded
 * level, script fields and the text written to Console. The constructor runs before each test: it
 * clears the saved prefs, resets the platform and captures output in a fresh writer, and Play.Load
 * then replaces the scene. This state is static, which is why the assembly turns off parallel
 * tests.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {
	StringWriter output = new StringWriter();

	public GameTests() {
		PlayerPrefs.DeleteAll();
		Application.platform = RuntimePlatform.WindowsEditor;
		System.Console.SetOut(output);
	}

	static T Script<T>(string name) where T : Component {
		// GameObject.Find sees only active objects, so this throws for an inactive or missing
		// name.
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	[Fact]
	public void ChoosingALanguageSavesItAndOpensTheCarSelection() {
		Play.Load("langselect");
		Play.Run("LangRU OnClick");
		Assert.Equal("RU", PlayerPrefs.GetString("Lang", null));
		Assert.Equal("carselect", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("EN", "Select car", "voyage_en")]
	[InlineData("RU", "Выберите машину", "voyage")]
	[InlineData(null, "Select car", "voyage_en")]
	[InlineData("DE", "Select car", "voyage_en")]
	public void TheCarSelectionFollowsTheSavedLanguage(string lang, string upLabel, string title) {
		// The null case saves nothing, so it tests the fallback used when no language has been
		// chosen.
		if (lang != null) PlayerPrefs.SetString("Lang", lang);
		Play.Load("carselect");
		Assert.Equal(upLabel, Script<UILabel>("UpLabel").text);
		Assert.Equal(title, Script<UISprite>("Title").spriteName);
	}

	[Fact]
	public void ChoosingACarSavesItAndOpensTheMap() {
		Play.Load("carselect");
		Play.Run("SelectPriora OnClick");
		Assert.Equal("Priora", PlayerPrefs.GetString("PlayerCar", null));
		Assert.Equal("map", Application.loadedLevelName);
	}

	[Fact]
	public void TheMapMarksTheLevelAndSpaceOpensItOnce() {
		PlayerPrefs.SetInt("Level", 2);
		Play.Load("map");
		Map map = Script<Map>("Map");
		// 25 steps bring the level time to 0.5 s, before the tap prompt is drawn. Another 30 steps
		// bring it to 1.1 s, after which it is.
		Play.Run("wait 0.5");
		Assert.Contains("draw youare_en at Rect { x = 635, y = 231,", output.ToString());
		Assert.DoesNotContain("tap_en", output.ToString());
		Play.Run("wait 0.6");
		Assert.Contains("tap_en", output.ToString());
		Play.Run("key Space");
		Assert.Contains("draw load_en at Rect { x = 440, y = 310,", output.ToString());
		Assert.Equal("highway2", Application.loadedLevelName);
		// The map object left GameObject.all when highway2 loaded, so Update is sent to it
		// directly. A second Space must not ask for another load.
		Input.keyUp = KeyCode.Space;
		map.gameObject.SendMessage("Update");
		Input.keyUp = null;
		Assert.Null(Application.levelToLoad);
	}

	[Fact]
	public void OnAndroidATouchAfterTheFirstSecondOpensTheLevel() {
		Application.platform = RuntimePlatform.Android;
		Play.Load("map");
		// A touch at level time 0 does nothing. After 50 steps the same touch opens the level.
		Play.Run("touch 100 100");
		Assert.Equal("map", Application.loadedLevelName);
		Play.Run("wait 1");
		Play.Run("touch 100 100");
		Assert.Equal("highway1", Application.loadedLevelName);
	}

	[Fact]
	public void ThePedalsAndGearButtonsDriveThePickedCarFromTheFirstPress() {
		PlayerPrefs.SetString("PlayerCar", "Uaz");
		Play.Load("highway1");
		Play.Run("GearUp OnClick");
		Play.Run("Accel OnPress true");
		Play.Run("wait 1");
		AxisCarController uaz = Script<AxisCarController>("Uaz");
		// Gear 1 is needed first, because in neutral Math.Sign(gear) is 0 and the throttle adds
		// nothing.
		Assert.True(uaz.gear == 1 && uaz.speed > 0 && uaz.transform.position.z > 0);
		Assert.Equal(0f, Script<AxisCarController>("Volga").speed);
		Play.Run("Accel OnPress false");
		Play.Run("Brake OnPress true");
		Play.Run("GearDown OnClick");
		Play.Run("wait 2");
		// 50 steps at 3 × 0.02 = 0.06 each give a speed of at most 3. Braking 0.16 per step stops
		// it within 19 of the 100 steps.
		Assert.True(uaz.gear == 0 && uaz.speed == 0);
	}

	[Fact]
	public void TheLightsButtonTurnsTheHeadlightAndSpotlightOnAndOffTogether() {
		Play.Load("highway1");
		Play.Run("Lights OnClick");
		Assert.EndsWith("headlight _EmissionLM = 1\n", output.ToString());
		// Find returns only active objects, so these checks read whether the spotlight is on.
		Assert.NotNull(GameObject.Find("VolgaSpotlight"));
		Play.Run("Lights OnClick");
		Assert.EndsWith("headlight _EmissionLM = 0\n", output.ToString());
		Assert.Null(GameObject.Find("VolgaSpotlight"));
	}

	[Fact]
	public void PauseShowsAndHidesTheMenuAndRefreshRestartsTheLevel() {
		Play.Load("highway3");
		Play.Run("Pause OnClick");
		Assert.NotNull(GameObject.Find("Menu"));
		Play.Run("Pause OnClick");
		Assert.Null(GameObject.Find("Menu"));
		Play.Run("GearUp OnClick");
		Play.Run("wait 0.1");
		Play.Run("Refresh OnClick");
		Assert.Equal("highway3", Application.loadedLevelName);
		// Refresh reloads the level, which rebuilds every object. The Volga found here is a new
		// one, back in gear 0.
		Assert.Equal(0, Script<AxisCarController>("Volga").gear);
	}

	[Theory]
	[InlineData("Back")]
	[InlineData("Exit")]
	public void BackAndExitOpenTheCarSelection(string button) {
		Play.Load("highway1");
		Play.Run(button + " OnClick");
		Assert.Equal("carselect", Application.loadedLevelName);
	}
}
