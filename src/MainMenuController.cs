/*
 * Runs the opening splash and then loads the next scene. The splash fades in, stays for seven
 * seconds, then fades out. After that, scene index 1 loads in the background while Update copies
 * its progress to a fill bar. Separately, a Chartboost interstitial is requested once a second
 * whenever none is cached.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using ChartboostSDK;

public class MainMenuController : MonoBehaviour
{
	public Image splashScreen;
	public Image loadingSplash;
	public Image loadingBar;
	public Image blackScreen;
	private bool isLoadingScene = false;
	private AsyncOperation sceneLoadOperation;

	void Start ()
	{
		// Makes the splash transparent at once, so the one-second fade that follows starts from
		// zero alpha.
		splashScreen.CrossFadeAlpha (0f, 0f, false);
		splashScreen.CrossFadeAlpha (1f, 1f, false);

		StartCoroutine ("CloseSplash");

		InvokeRepeating ("CacheChartAds", 1f, 1f);
	}

	IEnumerator CloseSplash ()
	{
		yield return new WaitForSeconds (7f);
		blackScreen.CrossFadeAlpha (0f, 0f, false);
		splashScreen.CrossFadeAlpha (0f, 2f, false);
		yield return new WaitForSeconds (4f);
		LoadGameplayScene ();
	}

	void Update ()
	{
		// Before LoadGameplayScene runs, sceneLoadOperation is null, so this flag guards its use
		// here.
		if (isLoadingScene) {
			Debug.Log (sceneLoadOperation.progress);
			// Progress runs from 0 to 1 and maps straight onto the bar's fill amount.
			loadingBar.fillAmount = sceneLoadOperation.progress;
		}
	}

	public void LoadGameplayScene ()
	{
		sceneLoadOperation = SceneManager.LoadSceneAsync (1);
		isLoadingScene = true;
	}

	// Caching Chartboost ads.
	void CacheChartAds ()
	{
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			return;
		} else {
			Chartboost.cacheInterstitial (CBLocation.Default);
		}
	}
}
