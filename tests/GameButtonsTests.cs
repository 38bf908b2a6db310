/*
 * Clicks the game scene's buttons by name and checks the menu state, which pieces show, the music
 * preference and volume, and which scene restart and menu load. The theory covers both the pause
 * menu and the win screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameButtonsTests : GameTest
{
    [Fact]
    public void PauseRulesBackAndPlayStepThroughTheMenuStates()
    {
        Do("click pvp", "click pauseButton", "wait 0.5");
        Assert.Equal(1, Game.menuState);
        Assert.True(Shown("playButton") && Shown("pauseText"));
        Assert.False(Shown("pauseButton"));

        Do("click rulesButton");
        Assert.Equal(3, Game.menuState);
        Assert.StartsWith("Players take turns", TextOf("rulesText"));
        Do("click backText");
        Assert.Equal(1, Game.menuState);
        Assert.False(Shown("rulesText") || Shown("backText"));

        Do("click playButton", "wait 0.5");
        Assert.Equal(0, Game.menuState);
        Assert.True(Shown("pauseButton"));
        Assert.False(Shown("playButton") || Shown("pauseText"));
    }

    [Fact]
    public void MusicFlipsThePreferenceAndTheVolume()
    {
        // pause broadcasts OnApplicationPause(true) to every active behaviour, a second way into
        // the pause menu besides pauseButton.
        Do("click pvp", "pause", "wait 0.5", "click musicButton", "wait 0.5");
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("musicOff"));
        Assert.False(Shown("musicOn"));

        Do("click musicButton", "wait 0.5");
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown("musicOn"));
    }

    [Theory]
    [InlineData("pause", "restartButton", 1)]
    [InlineData("pause", "menuButton", 0)]
    [InlineData("tile 1 5,tile 0 4,tile 2 5,tile 0 3,tile 4 5,tile 0 2", "restartButtonWin", 1)]
    [InlineData("tile 1 5,tile 0 4,tile 2 5,tile 0 3,tile 4 5,tile 0 2", "menuButtonWin", 0)]
    public void RestartStartsAFreshBoardAndMenuLoadsTheMenu(string before, string button, int scene)
    {
        Do("click pvp", "tile 0 5");
        // In the win rows the odd taps, counting tile 0 5, stack column 0 from row 5 up to row 2,
        // a vertical four for the side that moves first.
        Do(before.Split(','));
        Do("wait 0.5", "click " + button);
        // LoadScene only records the index; the frame run after the click builds the new scene in
        // EndFrame.
        Assert.Equal(scene, SceneManager.loadedScene);
        if (scene == 1)
        {
            Assert.Equal(0, Game.counterOfMoves);
            Assert.DoesNotContain(Host.Board().Cast<GameTiles>(), tile => tile.state != 0);
            Assert.False(Shown("winIcon") || Shown("pauseText"));
        }
    }
}
