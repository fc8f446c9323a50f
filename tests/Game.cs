using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the host, as typed commands do.</summary>
static class Game
{
    static StringWriter log = new StringWriter();

    /// <summary>Empty PlayerPrefs (then the given ones), the menu's static fields at their first values, the menu open.</summary>
    public static void Open(params (string key, int value)[] prefs)
    {
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs)
        {
            PlayerPrefs.SetInt(key, value);
        }
        mainmenu.currentlevelcar = mainmenu.currentleveljeep = mainmenu.currentlevelboat = mainmenu.currentmode = mainmenu.currentCar = 1;
        mainmenu.materialvalue = 0;
        mainmenu.levleselect = false;
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.quitting = false;
        Console.SetOut(log = new StringWriter());
        Host.Start();
    }

    /// <summary>The gameplay scene loaded as the menu leaves it for this mode, level, vehicle and colour.</summary>
    public static gameManager Play(int mode, int level, int vehicle = 0, int colour = 0, params (string key, int value)[] prefs)
    {
        Open(prefs);
        mainmenu.currentmode = mode;
        mainmenu.materialvalue = colour;
        mainmenu.currentlevelcar = mainmenu.currentleveljeep = mainmenu.currentlevelboat = level;
        mainmenu.currentCar = mainmenu.indexcar = mainmenu.indexjeep = mainmenu.indexboat = vehicle;
        Host.Load(2);
        return gameManager.instance;
    }

    /// <summary>Runs the commands and gives what they logged.</summary>
    public static string Do(params string[] commands)
    {
        log.GetStringBuilder().Clear();
        foreach (var command in commands)
        {
            Host.Do(command);
        }
        return log.ToString();
    }

    public static GameObject Find(string name) => Host.Find(name);

    /// <summary>The child at this path below the named object.</summary>
    public static Transform Child(string name, params int[] path) => path.Aggregate(Find(name).transform, (t, i) => t.GetChild(i));

    /// <summary>The names of the children that are on.</summary>
    public static string Shown(GameObject parent) =>
        string.Join(",", parent.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));

    public static mainmenu Menu => Find("mainmenu").GetComponent<mainmenu>();

    public static bool On(string name) => Find(name).activeInHierarchy;

    public static int Scene => Application.loadedLevel;

    /// <summary>The log of the scene's own start, and of anything done since.</summary>
    public static string Log => log.ToString();
}
