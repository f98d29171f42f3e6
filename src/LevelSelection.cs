using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

    int CompletedLevel;

    public Button[] levels;

	// Use this for initialization
	void Start () {
        // A missing key reads as 0, so on first play only the first level button unlocks.
        CompletedLevel = PlayerPrefs.GetInt("LevelCompleted");
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].interactable = false;
        }
        updateLevels();
        PlayerPrefs.SetInt("FirstLoad", 0);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void LevelSelect(GameObject button)
    {
       gameObject.GetComponent<AudioSource>().Play();
       int i;
       // The button object's name must be the level number; a name that fails to parse gives 0.
       int.TryParse(button.name,out i);
       Debug.Log(i);
       PlayerPrefs.SetInt("SelectedLevel", i);
        AdsManager.ShowAdmobInterstitial();
        LoadingScreenManager.LoadScene(1);
        }
    private void updateLevels()
    {
        // This unlocks buttons 0 through CompletedLevel, so with 2 it unlocks three buttons; past the
        // last button, every button unlocks.
        for (int i = 0; i <= CompletedLevel && i < levels.Length; i++)
        {
            levels[i].interactable = true;
        }
    }
}
