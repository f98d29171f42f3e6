using UnityEngine;

public class DataController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Overwrites the stored balance; purchases also use this to save the new balance.
    /// </summary>
    public static void InitializeAccount(int cash)
    {
        PlayerPrefs.SetInt("Cash", cash);
    }
    public static int CheackAccount()
    {
        return PlayerPrefs.GetInt("Cash");
    }
    /// <summary>
    /// Marks bus number as owned; SelectionMenu treats a value of 1 as bought.
    /// </summary>
    public static void confirmBuying(int number)
    {
        PlayerPrefs.SetInt("Bus" + number, 1);
    }
}
