/*
 * Bus selection screen that lets the player browse six buses, buy them with stored cash and start
 * a level with the chosen one. Cash and ownership live in PlayerPrefs through DataController, with
 * ownership kept as a "Bus" plus index key set to 1. currentBus indexes both bus and busDetails,
 * and UpdateButtons must run after any change to it or to ownership so the lock, play and buy
 * controls match.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionMenu : MonoBehaviour {

    public GameObject buyWarningScreen;
    public GameObject buyConfirmationScreen;

    public Text cashText;

    public GameObject[] bus;
    public GameObject[] busDetails;
    int currentBus;

    public Button play;
    public Button buy;

    public GameObject lockImage;

    public GameObject loadingScreen;

    // Use this for initialization
    void Start () {
        
        // GetInt returns 0 for a missing key, so the 5000 starting cash is granted only on the
        // first run.
        if (PlayerPrefs.GetInt("FirstRun")== 0)
        {
            DataController.InitializeAccount(5000);
            PlayerPrefs.SetInt("FirstRun", 1);
        }

        // Starts at 1 so only bus 0, the initial currentBus, stays visible.
        for (int i = 1; i < bus.Length; i++)
        {
            bus[i].SetActive(false);
        }
        currentBus = 0;

        UpdateButtons();

        
    }

    // Update is called once per frame
    void Update () {
        // Refreshed every frame, so purchases show without a separate update call.
        cashText.text = "" + DataController.CheackAccount();
    }
    public void buyPopUp()
    {
        buyConfirmationScreen.SetActive(true);
    }
    public void cancelBuy()
    {
        buyConfirmationScreen.SetActive(false);
    }
    public void confirmBuy()
    {
        UpdateButtons();
        buyConfirmationScreen.SetActive(false);
        
        int cash;
        int price=0;
        cash = DataController.CheackAccount();
        // Prices go by index; for example, with the starting 5000 cash, bus 0 (5000) is affordable
        // and leaves 0, while bus 1 (10000) shows the warning.
        if (currentBus == 0)
        {
            price = 5000;
        }
        else if (currentBus == 1)
        {
            price = 10000;
        }
        else if (currentBus == 2)
        {
            price = 12000;
        }
        else if (currentBus == 3)
        {
            price = 15000;
        }
        else if (currentBus == 4)
        {
            price = 20000;
        }
        else if (currentBus == 5)
        {
            price = 25000;
        }
        
        if (cash < price)
        {
            buyWarningScreen.SetActive(true);
        }
        else
        {
            DataController.confirmBuying(currentBus);
            // InitializeAccount overwrites the stored cash, so here it saves the reduced balance.
            DataController.InitializeAccount(cash - price);
        }
        UpdateButtons();
    }
    public void cancelWarning()
    {
        buyWarningScreen.SetActive(false);
    }
    public void nextBus()
    {
        // Index 5 is the last bus, so bus and busDetails need at least six entries.
        if (currentBus < 5)
        {
            bus[currentBus].SetActive(false);
            busDetails[currentBus].SetActive(false);
            currentBus++;
            bus[currentBus].SetActive(true);
            busDetails[currentBus].SetActive(true);
        }
        UpdateButtons();
    }
    public void previousBus()
    {
        if (currentBus > 0)
        {
            bus[currentBus].SetActive(false);
            busDetails[currentBus].SetActive(false);
            currentBus--;
            bus[currentBus].SetActive(true);
            busDetails[currentBus].SetActive(true);
        }
        UpdateButtons();
    }
    private bool getBuyStatus(int no)
    {
        if (PlayerPrefs.GetInt("Bus" + no) == 1)
            return true;
        return false;
    }
    private void setBuyStatus()
    {
    }
    private void UpdateButtons()
    {
        if (getBuyStatus(currentBus))
        {
            lockImage.SetActive(false);
            play.gameObject.SetActive(true);
            buy.gameObject.SetActive(false);
        }
        else
        {
            lockImage.SetActive(true);
            play.gameObject.SetActive(false);
            buy.gameObject.SetActive(true);
        }
    }
    public void GamePlay()
    {
        PlayerPrefs.SetInt("SelectedBus", currentBus);
        AdsManager.ShowUnityRewardedVideo();
        LoadingScreenManager.LoadScene(3);
    }
}
