// The host's part of the engine: the build settings, the typed commands and what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public const float frame = 1f / 60;
    const string usage = "commands: click NAME, tile X Y, key escape, pause, wait SECONDS, quit\n";

    /// <summary>
    /// Registers the two scenes and loads scene 0.
    /// </summary>
    public static void Start()
    {
        SceneManager.buildSettings = new Action[] { Scenes.BuildMenu, Scenes.BuildGame };
        SceneManager.LoadScene(0);
        Engine.Frame(frame);
    }

    /// <summary>
    /// Carries out one typed command, runs the frames it takes, and returns what the screen shows.
    /// </summary>
    public static string Do(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1] : "";
        int frames = 1;
        if (words.Length == 2 && words[0] == "click")
        {
            GameObject button = GameObject.Find(argument);
            if (button == null)
            {
                return "no active " + argument + "\n";
            }
            button.SendMessage("onClick");
        }
        else if (words.Length == 3 && words[0] == "tile" && int.TryParse(argument, out int x) && int.TryParse(words[2], out int y) && x >= 0 && x < 7 && y >= 0 && y < 6)
        {
            Board()[x, y].gameObject.SendMessage("OnMouseDown");
        }
        else if (command.Trim() == "key escape")
        {
            Engine.Press(KeyCode.Escape);
        }
        else if (command.Trim() == "pause")
        {
            Engine.Broadcast("OnApplicationPause", true);
        }
        else if (words.Length == 2 && words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds >= 0)
        {
            frames = Math.Max(1, (int)Math.Round(seconds / frame));
        }
        else if (command.Trim() == "quit")
        {
            Application.Quit();
            return "";
        }
        else
        {
            return usage;
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(frame);
        }
        return Screen();
    }

    /// <summary>
    /// The scene index, each active object with an Image (its alpha) or a Text (its text), the
    /// listener's volume, and in scene 1 the board's rows from the top.
    /// </summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder("scene " + SceneManager.loadedScene + "\n");
        foreach (GameObject go in SceneManager.objects.Where(o => o.activeSelf))
        {
            if (go.GetComponent<Image>() != null)
            {
                screen.AppendLine(go.name + " " + go.GetComponent<Image>().color.a.ToString("0.##", CultureInfo.InvariantCulture));
            }
            if (go.GetComponent<Text>() != null)
            {
                screen.AppendLine(go.name + ": " + go.GetComponent<Text>().text.Replace("\n", " / "));
            }
        }
        screen.AppendLine("volume " + AudioListener.volume);
        if (SceneManager.loadedScene == 1)
        {
            for (int row = 0; row < 6; row++)
            {
                for (int column = 0; column < 7; column++)
                {
                    screen.Append(".RY"[Board()[column, row].state]);
                }
                screen.AppendLine();
            }
        }
        return screen.ToString();
    }

    public static GameTiles[,] Board()
    {
        return GameObject.Find("GameController").GetComponent<GameController>().ListOfTiles;
    }
}
