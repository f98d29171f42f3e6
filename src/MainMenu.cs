/*
 * Main menu handlers: on start it hides the loading screen and requests a banner, and its buttons
 * play the attached click sound, request ads, then load scene 2 or open an external page.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
    public GameObject loadingScreen;
    // Use this for initialization
    void Start()
    {
        loadingScreen.SetActive(false);
        AdsManager.ShowBanner();
    }

    // Update is called once per frame
    void Update () {		
	}
    public void Play()
    {
        gameObject.GetComponent<AudioSource>().Play();
        AdsManager.ShowAdmobInterstitial();
        LoadingScreenManager.LoadScene(2);
    }
    public void MoreGames()
    {
        AdsManager.ShowUnityRewardedVideo();
        gameObject.GetComponent<AudioSource>().Play();
        Application.OpenURL("https://moregames.example/");
    }

}
