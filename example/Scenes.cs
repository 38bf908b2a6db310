// The two scenes as the editor holds them: their objects, components, wiring and what starts hidden.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside SceneManager.EndFrame while building is true, so SetActive here only
/// sets the flag. After the builder returns, EndFrame calls SetActive(true) on every object still
/// active, which runs Awake. An object created hidden gets no Awake, no Update and no Find match
/// until something shows it.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Scene 0, the menu: GM with MenuControl and an AudioSource, and one menuButtons per button.
    /// </summary>
    public static void BuildMenu()
    {
        // Objects join SceneManager.objects in the order they are created. Screen lists them in
        // that order, and the frame loop runs Start and Update in that order too.
        GameObject gm = new GameObject("GM");
        gm.AddComponent<AudioSource>();
        MenuControl control = gm.AddComponent<MenuControl>();
        control.pvp = MenuButton("pvp", 0, true);
        control.aI = MenuButton("aI", 1, true);
        control.music = MenuButton("music", 2, true);
        control.rules = MenuButton("rules", 3, true);
        control.play = MenuButton("play", 4, false);
        control.difficutly = MenuButton("difficutly", 5, false);
        control.playerOne = MenuButton("playerOne", 6, false);
        control.playerTwo = MenuButton("playerTwo", 7, false);
        control.backButton = MenuButton("backButton", 8, false);
        control.about = MenuButton("about", 9, true);
        control.backButtonRules = MenuButton("backButtonRules", 10, false);
        // Pictures carry no button component, so a click on one sends onClick to no behaviour and
        // changes nothing.
        control.musicIconOn = Picture("musicIconOn", false);
        control.musicIconOff = Picture("musicIconOff", false);
        control.easy = Picture("easy", false);
        control.medium = Picture("medium", false);
        control.hard = Picture("hard", false);
        control.ruleBg = Picture("ruleBg", false);
        control.dallefenLogo = Picture("dallefenLogo", false);
        control.rulesText = Label("rulesText", false, "");
        control.aboutText = Label("aboutText", false, "Four in a Row");
    }

    /// <summary>
    /// Scene 1, the game: GameController with its prefabs and screens, one gameButtons per button,
    /// and the Timer.
    /// </summary>
    public static void BuildGame()
    {
        // gameButtons.Awake and Host.Board both look this object up by the name GameController, so
        // renaming it breaks both of them.
        GameController control = new GameObject("GameController").AddComponent<GameController>();
        // tile, stone and stoneYel are built with inScene false, so Find and the frame loop never
        // see them. Instantiate copies them into the scene with their component fields, under
        // names ending in (Clone).
        control.tile = new GameObject("tile", false);
        control.tile.AddComponent<GameTiles>();
        control.stone = new GameObject("stone", false);
        control.stone.AddComponent<Animation>();
        control.stoneYel = new GameObject("stoneYel", false);
        control.stoneYel.AddComponent<Animation>();
        control.arrow = new GameObject("arrow");
        control.arrow.AddComponent<AudioSource>();
        control.redIcon = Picture("redIcon", true);
        control.yellowIcon = Picture("yellowIcon", true);
        control.pauseButton = GameButton("pauseButton", 0, true);
        control.pauseBg = Picture("pauseBg", false);
        control.pauseText = Label("pauseText", false, "");
        control.playButton = GameButton("playButton", 1, false);
        control.restartButton = GameButton("restartButton", 2, false);
        control.musicButton = GameButton("musicButton", 3, false);
        control.musicOn = Picture("musicOn", false);
        control.musicOff = Picture("musicOff", false);
        control.rulesButton = GameButton("rulesButton", 4, false);
        control.menuButton = GameButton("menuButton", 6, false);
        control.ruleBG = Picture("ruleBG", false);
        control.rulesText = Label("rulesText", false, "");
        control.backText = Label("backText", false, "Back");
        // backText is a Label, not a GameButton, so Screen shows it as text; the gameButtons added
        // here with ID 5 still lets a click on it close the rules.
        control.backText.AddComponent<gameButtons>().buttonID = 5;
        control.dallefenLogo = Picture("dallefenLogo", false);
        control.winBg = Picture("winBg", false);
        control.winIcon = Picture("winIcon", false);
        control.redWonIcon = Picture("redWonIcon", false);
        control.yelWonIcon = Picture("yelWonIcon", false);
        control.tieStone = Picture("tieStone", false);
        // The win screen's two buttons reuse IDs 2 and 6, so they load scene 1 and scene 0 just as
        // restartButton and menuButton do.
        control.restartButtonWin = GameButton("restartButtonWin", 2, false);
        control.menuButtonWin = GameButton("menuButtonWin", 6, false);
        // The timer is shown from the start reading 00:00, and its Timer gets this object's own
        // Text to write to.
        GameObject timer = Label("timer", true, "00:00");
        timer.AddComponent<Timer>().txt = timer.GetComponent<Text>();
    }

    /// <summary>
    /// Image starts with alpha 1, which Screen prints beside the name of each active picture.
    /// </summary>
    static GameObject Picture(string name, bool shown)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Image>();
        go.SetActive(shown);
        return go;
    }

    static GameObject Label(string name, bool shown, string text)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Text>().text = text;
        go.SetActive(shown);
        return go;
    }

    /// <summary>
    /// A menu button is a Picture plus a menuButtons holding its ID; the IDs run 0 to 10 in the
    /// order BuildMenu makes them.
    /// </summary>
    static GameObject MenuButton(string name, int buttonID, bool shown)
    {
        GameObject go = Picture(name, shown);
        go.AddComponent<menuButtons>().buttonID = buttonID;
        return go;
    }

    static GameObject GameButton(string name, int buttonID, bool shown)
    {
        GameObject go = Picture(name, shown);
        go.AddComponent<gameButtons>().buttonID = buttonID;
        return go;
    }
}
