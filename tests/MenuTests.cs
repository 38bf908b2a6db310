/*
 * Drives the start menu through host commands and checks what results: shown objects, preferences,
 * audio volume, difficulty, starting colour, loaded scene and the quit flag. Several steps add a
 * half-second wait before the checks read the screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MusicIsOnByDefaultAndTheButtonTurnsItOffAndBack()
    {
        Assert.True(Shown("musicIconOn"));
        // The base class gives each test a fresh preferences file, so 1 here is the value with
        // nothing saved before.
        Assert.Equal(1, PlayerPrefs.GetInt("music"));

        Do("click music", "wait 0.5");
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        // Turning music off also mutes the audio listener, not just the icon and the preference.
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("musicIconOff"));
        Assert.False(Shown("musicIconOn"));

        Do("click music", "wait 0.5");
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown("musicIconOn"));
    }

    [Fact]
    public void TheDifficultyScreenOpensClosesAndCyclesTheDifficulty()
    {
        Do("click aI", "wait 0.5");
        Assert.True(Shown("play") && Shown("easy"));
        Assert.False(Shown("pvp"));

        // Starting from 0, each click steps the difficulty to 1, then 2, then wraps back to 0.
        Do("click difficutly", "wait 0.5");
        Assert.Equal(1, GameVars.getDiff());
        Do("click difficutly", "wait 0.5");
        Assert.Equal(2, GameVars.getDiff());
        Do("click difficutly", "wait 0.5");
        Assert.Equal(0, GameVars.getDiff());
        Assert.True(Shown("easy") && !Shown("medium") && !Shown("hard"));

        Do("click backButton", "wait 0.5");
        Assert.True(Shown("pvp"));
        Assert.False(Shown("play"));

        // Escape on the difficulty screen acts like the back button.
        Do("click aI", "wait 0.5", "key escape", "wait 0.5");
        Assert.True(Shown("pvp"));
        Assert.False(Shown("play"));
    }

    [Fact]
    public void RedOrYellowIsChosenToStart()
    {
        Do("click aI", "wait 0.5", "click playerTwo");
        Assert.False(GameVars.getRedStart());
        Do("click playerOne");
        Assert.True(GameVars.getRedStart());
    }

    [Fact]
    public void RulesAndAboutOpenAndClose()
    {
        Do("click rules");
        Assert.StartsWith("Players take turns", TextOf("rulesText"));
        Assert.Contains("Dallefen\nv1.0", TextOf("rulesText"));
        Do("click backButtonRules");
        Assert.False(Shown("rulesText") || Shown("ruleBg"));

        Do("click about");
        Assert.True(Shown("aboutText"));
        Do("click backButtonRules");
        Assert.False(Shown("aboutText") || Shown("ruleBg"));

        // Escape on the about panel closes it rather than quitting, unlike escape on the start
        // screen.
        Do("click about", "key escape");
        Assert.False(Shown("aboutText") || Shown("ruleBg"));
        Assert.False(Application.quitting);
    }

    [Fact]
    public void PvpAndPlayLoadTheGameInTheirMode()
    {
        Do("click pvp");
        Assert.Equal(1, SceneManager.loadedScene);
        Assert.False(GameVars.aiOn);

        // Escape in the game scene returns to scene 0.
        Do("key escape");
        Assert.Equal(0, SceneManager.loadedScene);
        Do("click aI", "wait 0.5", "click play");
        Assert.Equal(1, SceneManager.loadedScene);
        Assert.True(GameVars.aiOn);
    }

    [Fact]
    public void EscapeOnTheStartScreenQuits()
    {
        Do("key escape");
        Assert.True(Application.quitting);
        // The quit flag is cleared so that later tests, which run one at a time, do not see it
        // set.
        Application.quitting = false;
    }
}
