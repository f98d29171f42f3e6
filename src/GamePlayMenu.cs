/*
 * Runs the in-level pause panel and the exit buttons: pausing freezes time, and each exit resets
 * the time scale to 1 before loading a scene by build index, since the scale is global and would
 * otherwise carry over.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayMenu : MonoBehaviour {

    public GameObject pauseScreen;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	}
    public void Pause()
    {
        Time.timeScale = 0f;
        pauseScreen.SetActive(true);
    }
    public void resume()
    {
        Time.timeScale = 1f;
        pauseScreen.SetActive(false);
    }
    public void mainMenu()
    {
        AdsManager.ShowUnityRewardedVideo();
        // Falls back to an interstitial only when the rewarded-video flag reads false after the
        // request.
        if (!AdsManager.UnityRewardedVideo)
        {
            AdsManager.ShowUnityInterstitial();
        }
        Time.timeScale = 1f;
        LoadingScreenManager.LoadScene(0);
    }
    public void Restart()
    {
        AdsManager.ShowUnityRewardedVideo();
        if (!AdsManager.UnityRewardedVideo)
        {
            AdsManager.ShowUnityInterstitial();
        }
        Time.timeScale = 1f;
        LoadingScreenManager.LoadScene(1);
    }
    public void PlayNextLevel()
    {
        Time.timeScale = 1f;
        LoadingScreenManager.LoadScene(3);
    }
}
