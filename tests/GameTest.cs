using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example's scene 0 with preferences of its own and an English UI.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.path = Path.GetTempFileName();
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
        Host.Start();
    }

    /// <summary>
    /// Carries out the commands, each in the host's syntax, and returns the last screen.
    /// </summary>
    protected static string Do(params string[] commands)
    {
        string screen = "";
        foreach (string command in commands)
        {
            screen = Host.Do(command);
        }
        return screen;
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    protected static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    protected static GameController Game => GameObject.Find("GameController").GetComponent<GameController>();

    /// <summary>
    /// Drops the stones of a two-player game, given as "X Y" cells, into scene 1.
    /// </summary>
    protected static void Play(string moves)
    {
        foreach (string cell in moves.Split(','))
        {
            Do("tile " + cell);
        }
    }

    protected static void Place(int x, int y, int state)
    {
        Host.Board()[x, y].state = state;
        Host.Board()[x, y].instantiated = true;
    }
}
