using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state (instances, PlayerPrefs, Time), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a first launch: clean PlayerPrefs and the Play press count of a new process.
/// The helpers drive the host's typed commands and read what a player would see.
/// </summary>
public abstract class Clean
{
    protected Clean()
    {
        PlayerPrefs.DeleteAll();
        typeof(Menu).GetField("WeekendCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 2);
    }

    /// <summary>
    /// Runs the commands and gives back what they printed.
    /// </summary>
    protected static string Do(params string[] lines)
    {
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try
        {
            foreach (var line in lines)
            {
                Program.Run(line);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    protected static GameObject Find(string name) => Program.Find(name);
    protected static string Text(string name) => Find(name).GetComponent<Text>().text;
    protected static bool Shown(string name) => Find(name).activeInHierarchy;
    protected static bool Live(string name) => Find(name).GetComponent<Button>().interactable;
    protected static int Cash => CostsManager.GetAvaliableCash();
    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static AudioSource Music => SlidingAudio.instance.BgMusic;
}
