/*
 * Builds a scene with the host's builders, drives it with Program.Send and Player.Frame, and
 * checks shown flags and fields. Player.objects, the currencies and the purchase stub's paid flag
 * are static and shared. For that reason parallel runs are turned off, and tests compare
 * currencies with values read at their own start.
 */
using System;
using System.IO;
using BE;
using ChartboostSDK;
using GSSAndroidInApp;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Clears all objects and registers both scene builders, so that a LoadSceneAsync index
	/// resolves. It then builds the scene and runs one zero-length frame so that every Start runs.
	/// </summary>
	static void Build (Action scene)
	{
		Player.objects.Clear ();
		SceneManager.scenes = new Action[] { Program.Menu, Program.Town };
		scene ();
		Player.Frame (0);
	}

	static T Get<T> (string name) { return GameObject.Find (name).GetComponent<T> (); }

	static bool Shown (string name) { return GameObject.Find (name).activeSelf; }

	[Fact]
	public void MenuFadesSplashThenLoadsTown ()
	{
		Build (Program.Menu);
		Image splash = Get<Image> ("splashScreen"), bar = Get<Image> ("loadingBar");
		Assert.Equal (1f, splash.alpha);
		// Time reaches 7 seconds, and the test expects the splash to be fully faded by then.
		Player.Frame (7);
		Assert.Equal (0f, splash.alpha);
		// At 11 seconds the load has been queued, but Town is only built at the start of the next
		// frame.
		Player.Frame (4);
		Assert.Null (GameObject.Find ("Town"));
		Player.Frame (0);
		// That frame sets progress to 1 before the still-listed menu objects tick and are removed,
		// so the bar still holds its last fill.
		Assert.Equal (1f, bar.fillAmount);
		Assert.True (Shown ("Town"));
		Assert.Null (GameObject.Find ("MainMenu"));
	}

	[Fact]
	public void MenuCachesAnInterstitialFromTheFirstSecond ()
	{
		Build (Program.Menu);
		// After one second of time, the menu is expected to have cached a Chartboost interstitial.
		Player.Frame (1);
		Assert.True (Chartboost.hasInterstitial (CBLocation.Default));
	}

	[Fact]
	public void UnpaidPurchaseChangesNothing ()
	{
		Build (Program.Town);
		int gems = SceneTown.Gem.value;
		Program.Send ("Town OnButtonShop");
		// The purchase stub is unpaid, so it only logs and the listener never fires.
		Program.Send ("Shop PurchaseInAppItems 1");
		Assert.Equal (gems, SceneTown.Gem.value);
		Assert.True (Shown ("Shop"));
	}

	[Fact]
	public void PaidPurchaseAddsCurrencyHidesShopAndSaves ()
	{
		Build (Program.Town);
		int funds = SceneTown.Funds.value, material = SceneTown.BuildMaterial.value, gems = SceneTown.Gem.value;
		// This static flag is shared by every test, so finally clears it even when an assertion
		// fails.
		AndroidInAppPurchases.paid = true;
		try {
			Program.Send ("Town OnButtonShop");
			Program.Send ("Shop PurchaseInAppItems 11");
			Assert.True (Shown ("Shop"));
			Program.Send ("Shop PurchaseInAppItems 2");
			Assert.False (Shown ("Shop"));
			Program.Send ("Shop PurchaseInAppItems 10");
		} finally {
			AndroidInAppPurchases.paid = false;
		}
		// The file holds the last save, so it reflects all three purchases: 35000000 funds,
		// 20000000 material and 120 gems over the starting values.
		Assert.Equal (new[] { $"{funds + 35000000}", $"{material + 20000000}", $"{gems + 120}" }, File.ReadAllLines (Path.Combine (Application.persistentDataPath, "Town.sav")));
	}

	[Fact]
	public void HelpPanelsOpenAndClose ()
	{
		Build (Program.Town);
		// Town's start-up is expected to have set a 1024 by 576 full-screen resolution.
		Assert.Equal ((1024, 576, true), (Screen.width, Screen.height, Screen.fullScreen));
		Program.Send ("UI ShowHelp");
		Assert.True (Shown ("helpPanel1") && SceneTown.instance.showingHelp);
		Assert.Equal ("Show", Get<AudioSource> ("Audio").lastPlayed.name);
		Program.Send ("UI OpenNextHelpPanel 2");
		Assert.True (Shown ("helpPanel2"));
		Program.Send ("UI CloseAllHelpPanels");
		Assert.False (Shown ("helpPanel1") || Shown ("helpPanel2") || SceneTown.instance.showingHelp);
	}

	[Theory]
	[InlineData ("UI ShowMessageMoreSatisfaction House", "Build more Houses", "Icons/Building/House")]
	[InlineData ("UI ShowMessageMoreRoadSatisfaction", "Build Proper Road Networks", "Icons/Building/Road Network")]
	public void TipShowsMessageWhoseOkOpensShop (string line, string title, string icon)
	{
		Build (Program.Town);
		Program.Send (line);
		Assert.False (Shown ("SatisfactionInfo"));
		Assert.True (Shown ("Message"));
		// The stub Resources names each loaded sprite after its path, so the icon's name is the
		// path that the tip asked for.
		Assert.Equal (("OK", title, icon), (Get<Text> ("button").text, Get<Text> ("title").text, Get<Image> ("icon").sprite.name));
		Program.Send ("Message OnButtonOK");
		Assert.False (Shown ("Message"));
		Assert.True (Shown ("Shop"));
	}

	[Fact]
	public void FirstBuildSwapsTutorialPanels ()
	{
		Build (Program.Town);
		Program.Send ("UI FirstBuildClicked");
		Assert.False (Shown ("tutorialBuildHelp1"));
		Assert.True (Shown ("tutorialBuildHelp2"));
	}

	[Fact]
	public void RoadConnectorsJoinLockAndRelease ()
	{
		Build (Program.Town);
		RoadConnectorScript a = Get<RoadConnectorScript> ("RoadA"), b = Get<RoadConnectorScript> ("RoadB");
		// House is tagged BuildingConnector, not RoadConnector, and is expected not to join.
		Program.Send ("RoadA OnTriggerEnter House");
		Assert.False (a.isConnected);
		Program.Send ("RoadA OnTriggerEnter RoadB");
		Assert.True (a.isConnected);
		Assert.Same (b, a.connectedTo);
		Assert.Equal (0f, a.material.color.a);
		Program.Send ("RoadA OnTriggerExit RoadB");
		Assert.False (a.isConnected);
		Assert.Equal (1f, a.material.color.a);
		Program.Send ("RoadA OnTriggerEnter RoadB");
		// Once locked, an exit no longer breaks the join until ReleaseConnectedNode is called.
		Program.Send ("RoadA SetConnectedNode");
		Assert.False (a.meshRenderer.enabled || b.meshRenderer.enabled || a.isActive || b.isActive);
		Program.Send ("RoadA OnTriggerExit RoadB");
		Assert.True (a.isConnected);
		Program.Send ("RoadA ReleaseConnectedNode");
		Assert.True (a.meshRenderer.enabled && b.meshRenderer.enabled && a.isActive && b.isActive);
		Assert.False (a.isConnected || b.isConnected);
		Assert.Equal ((Color.red, Color.red), (a.material.color, b.material.color));
		Assert.Null (a.connectedTo);
	}

	[Fact]
	public void RoadCheckFollowsBuildingConnectors ()
	{
		Build (Program.Town);
		RoadCheckTrigger check = Get<RoadCheckTrigger> ("RoadCheck");
		Program.Send ("RoadCheck OnTriggerEnter RoadA");
		Assert.False (check.isConnectedToRoad);
		// The road alone leaves the check unconnected, and the BuildingConnector-tagged House
		// connects it. It stays connected while House is still inside, even after House2 leaves.
		Program.Send ("RoadCheck OnTriggerEnter House");
		Assert.True (check.isConnectedToRoad);
		Program.Send ("RoadCheck OnTriggerExit RoadA");
		Program.Send ("RoadCheck OnTriggerEnter House2");
		Program.Send ("RoadCheck OnTriggerExit House2");
		Assert.True (check.isConnectedToRoad);
		Program.Send ("RoadCheck OnTriggerExit House");
		Assert.False (check.isConnectedToRoad);
	}

	[Fact]
	public void MeshesAreShownByIdOrAtRandom ()
	{
		Build (Program.Town);
		MultipleMeshScript script = Get<MultipleMeshScript> ("Meshes");
		Program.Send ("Meshes EnableRandomMesh");
		Assert.InRange (script.meshID, 0, 2);
		Assert.True (script.meshes[script.meshID].activeSelf);
		Program.Send ("Meshes EnableMesh 2");
		Assert.True (Shown ("mesh2"));
	}
}
