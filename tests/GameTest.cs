using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh at MainManu and drives it with the host's own commands.
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        StandInStore.Pays = false;
        Console.SetOut(output);
        Restart();
    }

    protected string Output => output.ToString();

    protected static void Restart()
    {
        AudioManager.instance = null;
        AdsManager.Instance = null;
        Host.Start();
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Host.Command(command);
    }

    protected static bool Shown(string path) => GameObject.Find(path) != null;
    protected static string TextAt(string path) => GameObject.Find(path).GetComponent<Text>().text;
    protected static Button ButtonAt(string path) => GameObject.Find(path).GetComponent<Button>();
    protected static string AnimationOf(string path) => GameObject.Find(path).GetComponent<Animator>().state;
    /// <summary>
    /// Splitting gives one more piece than there are matches, so "a x b x" split on "x" gives 3
    /// pieces and a count of 2.
    /// </summary>
    protected int Count(string text) => Output.Split(text).Length - 1;

    /// <summary>
    /// A scene change fades for just over a second (0.9 s is too short, as J01 checks), so every
    /// click that changes scene is followed by a 1.1 s wait.
    /// </summary>
    protected static void ToLevel(int level) =>
        Do("click Canvas/PlayBtn", "wait 1.1", "click Canvas/LevelBtns/Level" + level, "wait 1.1");

    // Level 1 with gun 0, playing.
    protected static void Playing()
    {
        ToLevel(1);
        Do("wait 1", "click Canvas/ObjectiveWin/OkBtn", "click Canvas/GunStore/Gun0Btn");
    }

    protected static void TimeOutWith(int coins)
    {
        PlayerPrefs.SetInt("Coins", coins);
        PlayGameManage.Instance.TimerCountDowun = 1.01f;
        Do("wait 0.1");
    }

    protected static void WinWith(float timeLeft)
    {
        PlayGameManage.Instance.TimerCountDowun = timeLeft;
        Do("click Gun0/ShootBtn", "hit Levels/Level1/Bottles/Bottle1", "hit Levels/Level1/Bottles/Rope/Bottle2", "wait 2.5");
    }

    protected static GameObject NewestBullet() => Engine.All().Last(g => g.name == "Bullet(Clone)");
}
