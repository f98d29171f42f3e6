/*
 * Checks the game's scripts against the engine pieces above. Each test builds a scene through
 * Host.Load, takes the script from the first object, and calls its handlers directly or through
 * SendMessage. It then asserts on saved PlayerPrefs values, active flags, Time.timeScale and the
 * captured console text. The constructor resets all shared static state, since xUnit makes a new
 * instance for each test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that the engine's shared state is never raced.
public class GameTests
{
    /// <summary>
    /// Holds everything written to Console, where Debug.Log and Application.OpenURL print, so tests
    /// can search it for ad requests and opened addresses.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    public GameTests()
    {
        // Clears the file as well as memory, so cash, purchases and level progress never carry
        // over between tests.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        AdsManager.UnityRewardedVideo = false;
        Console.SetOut(log);
    }

    static T Script<T>(int scene)
    {
        // Index 0 is the script, because every branch of Load builds it first.
        return Host.Load(scene)[0].GetComponent<T>();
    }

    // A scene loaded again counts too: each load makes a new Scene.
    static void AssertLoads(int scene, Action press)
    {
        // Comparing references lets a reload of the same build index still count, because each
        // LoadScene makes a new Scene.
        Scene before = SceneManager.GetActiveScene();
        press();
        Assert.NotSame(before, SceneManager.GetActiveScene());
        Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MainMenuHidesLoadingPlaysAndOpensMoreGames()
    {
        MainMenu menu = Script<MainMenu>(0);
        Assert.False(menu.loadingScreen.activeSelf);
        AssertLoads(2, menu.Play);
        Assert.True(menu.gameObject.GetComponent<AudioSource>().isPlaying);
        menu.MoreGames();
        Assert.Contains("https://moregames.example/", log.ToString());
    }

    [Fact]
    public void ShopGrantsCashOnceBuysWhatItCoversAndWarnsOtherwise()
    {
        SelectionMenu shop = Script<SelectionMenu>(2);
        // A fresh shop is expected to grant 5000 cash. The reload at the end checks that this
        // grant isn't repeated once an account exists.
        Assert.Equal(5000, DataController.CheackAccount());
        shop.buyPopUp();
        shop.confirmBuy();
        shop.gameObject.SendMessage("Update");
        Assert.Equal(1, PlayerPrefs.GetInt("Bus0"));
        Assert.Equal("0", shop.cashText.text);
        Assert.True(shop.play.gameObject.activeSelf);
        Assert.False(shop.buy.gameObject.activeSelf || shop.lockImage.activeSelf || shop.buyConfirmationScreen.activeSelf);
        // 9999 differs from 5000, so the final reload can tell a re-grant from the kept balance.
        // The warning that follows shows it still doesn't cover bus 1.
        DataController.InitializeAccount(9999);
        shop.nextBus();
        shop.confirmBuy();
        Assert.True(shop.buyWarningScreen.activeSelf && shop.buy.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Bus1"));
        Script<SelectionMenu>(2);
        Assert.Equal(9999, DataController.CheackAccount());
    }

    [Fact]
    public void NextAndPreviousStopAtTheEndsShowingOnlyTheCurrentBus()
    {
        SelectionMenu shop = Script<SelectionMenu>(2);
        // Seven presses overrun the six buses. The pattern i % 6 == 5 across the twelve
        // concatenated objects expects only bus 5 and its details to be on.
        for (int i = 0; i < 7; i++)
        {
            shop.nextBus();
        }
        Assert.Equal(Enumerable.Range(0, 12).Select(i => i % 6 == 5), shop.bus.Concat(shop.busDetails).Select(b => b.activeSelf));
        for (int i = 0; i < 7; i++)
        {
            shop.previousBus();
        }
        Assert.Equal(Enumerable.Range(0, 12).Select(i => i % 6 == 0), shop.bus.Concat(shop.busDetails).Select(b => b.activeSelf));
    }

    [Fact]
    public void GamePlaySavesTheBusAndLoadsLevelSelection()
    {
        SelectionMenu shop = Script<SelectionMenu>(2);
        shop.nextBus();
        AssertLoads(3, shop.GamePlay);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedBus"));
    }

    [Fact]
    public void LevelsUnlockUpToOneAfterTheCompleted()
    {
        PlayerPrefs.SetInt("LevelCompleted", 2);
        LevelSelection selection = Script<LevelSelection>(3);
        // With LevelCompleted at 2, indexes 0 to 2 (levels 1 to 3) should open: the completed
        // levels plus one.
        Assert.Equal(Enumerable.Range(0, 15).Select(i => i < 3), selection.levels.Select(level => level.interactable));
        PlayerPrefs.SetInt("LevelCompleted", 15);
        Assert.All(Script<LevelSelection>(3).levels, level => Assert.True(level.interactable));
    }

    [Fact]
    public void LevelSelectSavesTheButtonsNumberAndLoadsGameplay()
    {
        GameObject[] objects = Host.Load(3);
        // objects[7] is the button named 7, because the script sits at index 0 and buttons 1 to 15
        // follow it.
        AssertLoads(1, () => objects[0].SendMessage("LevelSelect", objects[7]));
        Assert.Equal(7, PlayerPrefs.GetInt("SelectedLevel"));
        // The script's own object has a name that isn't a number, and 0 is expected to be saved
        // for it.
        objects[0].SendMessage("LevelSelect", objects[0]);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
    }

    [Fact]
    public void PauseFreezesTimeAndResumeUndoesIt()
    {
        GamePlayMenu menu = Script<GamePlayMenu>(1);
        menu.Pause();
        Assert.True(Time.timeScale == 0f && menu.pauseScreen.activeSelf);
        menu.resume();
        Assert.True(Time.timeScale == 1f && !menu.pauseScreen.activeSelf);
    }

    [Theory]
    [InlineData("mainMenu", 0)]
    [InlineData("Restart", 1)]
    [InlineData("PlayNextLevel", 3)]
    public void LeavingGameplayRestoresTimeAndLoads(string handler, int scene)
    {
        GamePlayMenu menu = Script<GamePlayMenu>(1);
        menu.Pause();
        AssertLoads(scene, () => menu.gameObject.SendMessage(handler));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void InterstitialShowsOnlyWithoutARewardedVideo()
    {
        GamePlayMenu menu = Script<GamePlayMenu>(1);
        menu.Restart();
        Assert.Contains("Unity interstitial", log.ToString());
        // Clearing the buffer leaves only what mainMenu prints for the next check.
        log.GetStringBuilder().Clear();
        AdsManager.UnityRewardedVideo = true;
        menu.mainMenu();
        Assert.DoesNotContain("Unity interstitial", log.ToString());
    }

    [Fact]
    public void WheelTurnsEachFrameAndStaysWhilePaused()
    {
        // Scene 1 builds GamePlayMenu, then pauseScreen, then the wheel, so the wheel is at index
        // 2.
        GameObject[] objects = Host.Load(1);
        objects[2].SendMessage("Update");
        // One frame at timeScale 1 gives a deltaTime of 0.02, and 2 degrees implies 100 degrees a
        // second. Three decimal places absorb float error.
        Assert.Equal(2f, objects[2].transform.eulerAngles.x, 3);
        Time.timeScale = 0f;
        objects[2].SendMessage("Update");
        Assert.Equal(2f, objects[2].transform.eulerAngles.x, 3);
    }
}
