/*
 * Drives the help panels and the tip dialogs. It keeps SceneTown.instance.showingHelp in step with
 * whether help is on screen, and at start it sets a fullscreen resolution of 1024 by 576. The tip
 * dialogs close any open help first, then offer a button that opens the town shop.
 */
using UnityEngine;
using BE;

public class UIController : MonoBehaviour {
	public static GoogleAnalyticsV4 GAV4;
	public GameObject[] helpPanels;
	public GameObject tutorialBuildHelp1;
	public GameObject tutorialBuildHelp2;

	// Use this for initialization
	void Start () {
		Screen.SetResolution (1024, 576, true);
	}

	public void ShowHelp()
	{
		BEAudioManager.SoundPlay ((int)BEAudioManager.AudioClip.Show);
		SceneTown.instance.showingHelp = true;
		helpPanels[0].SetActive(true);
		LogGoogleAnalytics("Show Help");

	}

	public void CloseAllHelpPanels()
	{
		BEAudioManager.SoundPlay ((int)BEAudioManager.AudioClip.Show);
		foreach (GameObject helpPanel in helpPanels) {
			helpPanel.SetActive(false);
		}
		SceneTown.instance.showingHelp = false;
	}

	/// <summary>
	/// n counts from 1, so n = 2 activates helpPanels[1]. Earlier panels are not turned off here
	/// and stay active until CloseAllHelpPanels. n must be between 1 and the array length.
	/// </summary>
	public void OpenNextHelpPanel(int n)
	{
		BEAudioManager.SoundPlay ((int)BEAudioManager.AudioClip.Show);
		SceneTown.instance.showingHelp = true;
		helpPanels[n-1].SetActive(true);
	}

	//Popup messages for user tips
	public void ShowMessageMoreSatisfaction (string str) 
	{
		// The satisfaction info and all help panels are cleared before the message appears.
		UIDialogSatisfactionInfo.Hide ();
		CloseAllHelpPanels();
		// str supplies the wording and the icon path. For str = "House", the text reads "Build
		// more Houses" and the sprite comes from Icons/Building/House.
		UIDialogMessage.Show ("Go to the Build Panel and select " + str + "s", 
			"OK",
			"Build more " + str + "s",
			Resources.Load<Sprite>("Icons/Building/" + str),
			(result) => {
				SceneTown.instance.OnButtonShop();
			}
		);
		LogGoogleAnalytics("More " + str + " Satisfaction Clicked");
	}
	
	public void ShowMessageMoreRoadSatisfaction () 
	{
		UIDialogSatisfactionInfo.Hide ();
		CloseAllHelpPanels();
		UIDialogMessage.Show ("Build complete and connected road networks. Don't leave any road open.", 
			"OK",
			"Build Proper Road Networks",
			Resources.Load<Sprite>("Icons/Building/Road Network"),
			(result) => {
				SceneTown.instance.OnButtonShop();
			}
		);
		LogGoogleAnalytics("More Road Satisfaction Clicked");
	}

	public static void LogGoogleAnalytics(string str)
	{
		
	}
	/// <summary>
	/// Swaps the first tutorial build hint for the second.
	/// </summary>
	public void FirstBuildClicked()
	{
		tutorialBuildHelp2.SetActive (true);
		tutorialBuildHelp1.SetActive (false);
	}
}
