// A short example that does the engine's part and no more: it builds each scene's objects as the
// scene file would, sends Start and Update, and turns typed lines into button presses.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    static List<GameObject> built;

    // Builds the scene of that build index, sends Start and returns its objects, the scripts' first.
    public static GameObject[] Load(int scene)
    {
        built = new List<GameObject>();
        if (scene == 0)
        {
            MainMenu menu = New<MainMenu>("MainMenu");
            menu.gameObject.AddComponent<AudioSource>();
            menu.loadingScreen = Make("loadingScreen");
        }
        else if (scene == 1)
        {
            New<GamePlayMenu>("GamePlayMenu").pauseScreen = Make("pauseScreen", false);
            New<RotateWheel>("wheel");
        }
        else if (scene == 2)
        {
            SelectionMenu shop = New<SelectionMenu>("SelectionMenu");
            shop.buyWarningScreen = Make("buyWarningScreen", false);
            shop.buyConfirmationScreen = Make("buyConfirmationScreen", false);
            shop.cashText = New<Text>("cashText");
            shop.bus = Enumerable.Range(0, 6).Select(i => Make("bus" + i)).ToArray();
            shop.busDetails = Enumerable.Range(0, 6).Select(i => Make("busDetails" + i, i == 0)).ToArray();
            shop.play = New<Button>("play");
            shop.buy = New<Button>("buy");
            shop.lockImage = Make("lockImage");
            shop.loadingScreen = Make("loadingScreen", false);
        }
        else
        {
            LevelSelection levelSelection = New<LevelSelection>("LevelSelection");
            levelSelection.gameObject.AddComponent<AudioSource>();
            levelSelection.levels = Enumerable.Range(1, 15).Select(i => New<Button>("" + i)).ToArray();
        }
        GameObject[] objects = built.ToArray();
        Send(objects, "Start");
        return objects;
    }

    // Loads the active scene, then takes each line as a button press: the handler's name, then the
    // name of the object that the button passes, if any. After each line, one frame and one printed line.
    public static void Main()
    {
        Scene shown = SceneManager.GetActiveScene();
        GameObject[] objects = Load(shown.buildIndex);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0)
            {
                objects[0].SendMessage(words[0], objects.FirstOrDefault(o => words.Length > 1 && o.name == words[1]));
            }
            if (SceneManager.GetActiveScene() != shown)
            {
                shown = SceneManager.GetActiveScene();
                objects = Load(shown.buildIndex);
            }
            Send(objects, "Update");
            Console.WriteLine("scene " + shown.buildIndex + ": " + string.Join(" ", objects.Select(Describe))
                + " timeScale=" + Time.timeScale);
        }
    }

    static GameObject Make(string name, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        built.Add(gameObject);
        return gameObject;
    }
    static T New<T>(string name) where T : Component, new()
    {
        return Make(name).AddComponent<T>();
    }
    static void Send(GameObject[] objects, string message)
    {
        foreach (GameObject gameObject in objects.Where(o => o.GetComponent<MonoBehaviour>() != null))
        {
            gameObject.SendMessage(message);
        }
    }
    static string Describe(GameObject gameObject)
    {
        Text label = gameObject.GetComponent<Text>();
        return gameObject.name + (gameObject.activeSelf ? "" : "(off)")
            + (gameObject.GetComponent<Button>()?.interactable == false ? "(locked)" : "")
            + (label != null ? "=" + label.text : "")
            + (gameObject.GetComponent<RotateWheel>() != null ? "@" + gameObject.transform.eulerAngles.x : "");
    }
}
