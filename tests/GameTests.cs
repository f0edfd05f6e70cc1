using System;
using System.IO;
using Edelweiss.DecalSystem;
using UnityEngine;
using Xunit;

// One class, so that the tests run one after another over the engine stand-in's one scene and clock.
public class GameTests
{
	/// <summary>
	/// Stub audio, print and the share sheet all write to the console, so Contains and Sounds
	/// assertions read this capture.
	/// </summary>
	StringWriter output = new StringWriter ();

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test; statics are reset
	/// by hand because LoadLevel clears only scene objects and scheduled actions.
	/// </summary>
	public GameTests ()
	{
		Console.SetOut (output);
		PathChanger.crashNow = false;
		Loading.loadNow = true;
		MenuPage.openSettings = true;
		AudioListener.volume = 1;
		Program.BuildScene ();
	}

	/// <summary>
	/// Five seconds lets every tween scheduled by Start land before the positions are read.
	/// </summary>
	static void OpenMenu ()
	{
		Program.Send ("Start");
		Time.Run (5);
	}

	/// <summary>
	/// Two seconds after the click lets the panel tweens it schedules reach their end values.
	/// </summary>
	static void Click (string name)
	{
		Program.Act (name);
		Time.Run (2);
	}

	static Vector3 Position (string name) => GameObject.Find (name).transform.position;

	static void AssertPanels (float optionsBg, float optionsBtn, float settingsBg, float settingsBtn)
	{
		Assert.Equal ((optionsBg, optionsBtn, settingsBg, settingsBtn), (Position ("Options_Bg").x, Position ("Options_Btn").x, Position ("Settings_BG").x, Position ("Settting_Btn").x));
	}

	float BlackAlpha => GameObject.Find ("Black").GetComponent<Renderer> ().material.color.a;

	/// <summary>
	/// Splitting on the clip line gives one more piece than occurrences, so two button sounds give
	/// three pieces, minus one equals 2.
	/// </summary>
	int Sounds => output.ToString ().Split ("sound: button").Length - 1;

	[Fact]
	public void MenuOpensAndTheVehicleBobs ()
	{
		OpenMenu ();
		Assert.Equal ((0f, 3.2f, 1.4f, 1.2f), (Position ("Title").x, Position ("Title").y, GameObject.Find ("Title").transform.localScale.x, GameObject.Find ("Title").transform.localScale.y));
		AssertPanels (12.22f, 4, -12.25f, -4);
		Assert.Equal ((4f, -4.25f), (Position ("Tap").x, Position ("Tap").y));
		Assert.Equal ((0.74f, -1.28f, 1.84f), (Position ("vehicle").x, Position ("vehicle").y, Position ("vehicle").z));
		// The clock is already 5 s into the menu; 3.1 s more reaches the vehicle's 0.2 target and
		// 3 s after that reaches -1.5.
		Time.Run (3.1f);
		Assert.Equal (0.2f, Position ("vehicle").y);
		Time.Run (3);
		Assert.Equal (-1.5f, Position ("vehicle").y);
		Assert.Contains ("ad: MENU", output.ToString ());
	}

	[Fact]
	public void MenuOpensWithoutAdsManager ()
	{
		// Clearing the instance that Awake set stands for a scene without the ads service; the
		// menu must still open and ask for no ad.
		PromiseAdsManager.Instance = null;
		OpenMenu ();
		AssertPanels (12.22f, 4, -12.25f, -4);
		Assert.DoesNotContain ("ad: MENU", output.ToString ());
	}

	[Fact]
	public void OptionsPanelOpensAndCloses ()
	{
		OpenMenu ();
		Click ("Options_Btn");
		AssertPanels (6.15f, 0.73f, -12.25f, -4);
		Assert.Equal ((1f, 1), (BlackAlpha, Sounds));
		Click ("Options_Btn");
		AssertPanels (12.22f, 4, -12.25f, -4);
		Assert.Equal (2, Sounds);
	}

	[Fact]
	public void SettingsPanelOpensAndCloses ()
	{
		OpenMenu ();
		Click ("Settting_Btn");
		AssertPanels (12.22f, 4, -5.3f, 0.2f);
		Assert.Equal ((0.8f, 1), (BlackAlpha, Sounds));
		Click ("Settting_Btn");
		AssertPanels (12.22f, 4, -12.25f, -4);
		Assert.Equal (2, Sounds);
	}

	[Fact]
	public void PanelClickClosesTheOtherOpenPanel ()
	{
		OpenMenu ();
		Click ("Options_Btn");
		Click ("Settting_Btn");
		// Closing options by opening settings leaves Options_Bg at 12.25, not the 12.22 its own
		// button returns it to.
		AssertPanels (12.25f, 4, -5.3f, 0.2f);
		Click ("Options_Btn");
		AssertPanels (6.15f, 0.73f, -12.25f, -4);
		Click ("Settting_Btn");
		AssertPanels (12.25f, 4, -5.3f, 0.2f);
	}

	[Fact]
	public void TapLoadsTheLevelAfterItsDelay ()
	{
		Program.Act ("Tap");
		// After 0.25 s the level is still menu and after 0.35 s it is Loading, so the delayed load
		// falls between the two.
		Time.Run (0.25f);
		Assert.Equal ("menu", Application.loadedLevelName);
		Time.Run (0.1f);
		Assert.Equal (("Loading", "lvl2", false), (Application.loadedLevelName, Loading.levelName, Loading.loadNow));
	}

	[Fact]
	public void SoundOffAndOn ()
	{
		Click ("SoundOff");
		Assert.Equal (0, AudioListener.volume);
		Click ("SoundOn");
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void MoreGamesAsksTheAdsManager ()
	{
		Program.Act ("moregames");
		Assert.Contains ("ad: more games", output.ToString ());
	}

	[Fact]
	public void ShareOpensTheShareSheet ()
	{
		Program.Act ("Share_Btn");
		Assert.Contains ("share sheet opens", output.ToString ());
	}

	[Fact]
	public void SceneButtonsLoadTheirLevels ()
	{
		Program.Act ("upgrade_Btn");
		Assert.Equal ("upgarde", Application.loadedLevelName);
		// Each button's LoadLevel clears the scene, so it is rebuilt before the next press.
		Program.BuildScene ();
		Program.Act ("Store_Btn");
		Assert.Equal (("Store", "levelFailed", false), (Application.loadedLevelName, Loading.levelName, Loading.loadNow));
		Program.BuildScene ();
		Program.Act ("back_btn");
		Assert.Equal ("menu", Application.loadedLevelName);
		// Loading menu cleared the scene, so the pressed button itself is gone.
		Assert.Null (GameObject.Find ("back_btn"));
	}

	[Fact]
	public void OnlyAPlayerHitCrashesTheCar ()
	{
		Program.Act ("hit:Tree");
		Assert.Equal (("menu", false), (Application.loadedLevelName, PathChanger.crashNow));
		// A Tree-tagged hit only prints and leaves both the level and crashNow unchanged.
		Assert.Contains ("TreeaaaaaaaaaaaaTrafficCar", output.ToString ());
		Program.Act ("hit:Player");
		Assert.Equal (("levelFailed", true), (Application.loadedLevelName, PathChanger.crashNow));
		PathChanger.crashNow = false;
	}

	[Fact]
	public void LightningBoltGetsASeed ()
	{
		Program.Send ("Start");
		// GetFloat throws when the property was never set, so this also checks that Start set the
		// seed.
		Assert.InRange (GameObject.Find ("LightningBolt").GetComponent<Renderer> ().material.GetFloat ("_StartSeed"), 0, 1000);
	}

	[Fact]
	public void DecalsMakeTheirOwnComponentTypes ()
	{
		GameObject decals = GameObject.Find ("Decals"), skinned = GameObject.Find ("SkinnedDecals");
		// MakeMeshRenderer calls the DS_ override, so the returned type shows which subclass built
		// it; GetComponent of a base type finds the derived component.
		Assert.IsType<DS_DecalsMeshRenderer> (decals.GetComponent<Decals> ().MakeMeshRenderer ());
		Assert.IsType<DS_SkinnedDecalsMeshRenderer> (skinned.GetComponent<SkinnedDecals> ().MakeMeshRenderer ());
		Assert.IsType<DS_DecalProjector> (decals.GetComponent<DecalProjectorComponent> ());
		Assert.IsType<DS_DecalProjectorGroup> (decals.GetComponent<DecalProjectorGroup> ());
		Assert.IsType<DS_SkinnedDecalProjector> (skinned.GetComponent<SkinnedDecalProjectorComponent> ());
		Assert.IsType<DS_SkinnedDecalProjectorGroup> (skinned.GetComponent<SkinnedDecalProjectorGroup> ());
	}
}
