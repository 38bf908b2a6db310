/*
 * Plays whole games in the game scene, against a second player and against the computer, and
 * checks the win and tie screens, the computer's replies, the timer's text and the way pause and
 * escape lead back. Each cell is written X Y, with column 0 to 6 and row 0 to 5 counted from the
 * top, so row 5 is the bottom.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameSceneTests : GameTest
{
    /// <summary>
    /// 42 moves, yellow first, that fill the board with no four.
    /// </summary>
    const string Tie = "2 5,5 5,2 4,3 5,5 4,2 3,3 4,3 3,0 5,0 4,2 2,3 2,2 1,3 1,6 5,1 5,2 0,0 3,3 0,6 4,1 4,6 3,0 2,4 5,0 1,4 4,1 3,0 0,4 3,4 2,6 2,6 1,4 1,6 0,5 3,5 2,4 0,1 2,1 1,1 0,5 1,5 0";

    /// <summary>
    /// In the first row, yellow's four stones land on row 5, columns 0 to 3; in the second, red
    /// stacks column 1 from row 5 up to row 2.
    /// </summary>
    [Theory]
    [InlineData("0 5,0 4,1 5,1 4,2 5,2 4,3 5", "yelWonIcon")]
    [InlineData("0 5,1 5,2 5,1 4,3 5,1 3,6 5,1 2", "redWonIcon")]
    [InlineData("0 5,3 5,1 5,2 5,0 4,2 4,1 4,1 3,0 3,0 2", "redWonIcon")]
    [InlineData("3 5,4 5,4 4,5 5,6 5,5 4,5 3,6 4,0 5,6 3,6 2", "yelWonIcon")]
    [InlineData("5 5,2 5,5 4,5 3,4 5,4 4,0 5,4 3,5 2,3 5,5 1,4 2,4 1,2 4,5 0,3 4,2 3,3 3,3 2", "yelWonIcon")]
    public void AFourWinsAndStopsTheTimer(string moves, string icon)
    {
        Do("click pvp");
        Play(moves);
        Do("wait 1");
        Assert.True(Shown("winIcon") && Shown(icon));
        Assert.False(Shown(icon == "redWonIcon" ? "yelWonIcon" : "redWonIcon"));
        // The timer text taken here must be unchanged two seconds later, so a win stops the clock.
        string time = TextOf("timer");
        Do("wait 2");
        Assert.Equal(time, TextOf("timer"));
    }

    [Fact]
    public void AFullBoardWithNoFourIsATie()
    {
        Do("click pvp");
        Play(Tie);
        Do("wait 1");
        Assert.True(Shown("tieStone"));
        Assert.False(Shown("redWonIcon") || Shown("yelWonIcon"));
    }

    /// <summary>
    /// With red starting the computer fills the last cell; with yellow, after its opening red
    /// stone on [0, 5], the human does.
    /// </summary>
    [Theory]
    [InlineData("playerOne", 40)]
    [InlineData("playerTwo", 41)]
    public void TheLastMoveAgainstTheComputerFillsTheBoardToATie(string first, int placed)
    {
        Do("click aI", "wait 0.5", "click " + first, "click play");
        string[] cells = Tie.Split(',');
        for (int i = 0; i < placed; i++)
        {
            string[] cell = cells[i].Split(' ');
            // Even moves get state 1, R, and odd ones state 2, Y; swapping every colour of the tie
            // still leaves the board free of fours.
            Place(int.Parse(cell[0]), int.Parse(cell[1]), i % 2 == 0 ? 1 : 2);
        }
        // cells[40] is 5 1 and cells[41] is 5 0. With 40 stones laid, the human takes 5 1 and the
        // computer the last cell; with 41 laid, the human takes 5 0 itself.
        Game.counterOfMoves = placed;
        Do("tile " + cells[placed], "wait 1");
        Assert.Equal(2, Host.Board()[5, 0].state);
        Assert.Equal(42, Game.counterOfMoves);
        Assert.True(Shown("tieStone"));
    }

    [Fact]
    public void TheComputerAnswersWithinASecond()
    {
        Do("click aI", "wait 0.5", "click play", "tile 3 5");
        Assert.Equal(1, Host.Board()[3, 5].state);
        Do("wait 1");
        Assert.Equal(2, Game.counterOfMoves);
        // Instantiate names copies NAME(Clone), so this counts the yellow stones in the scene.
        Assert.Single(SceneManager.objects, go => go.name == "stoneYel(Clone)");
        Assert.True(Game.turn);
    }

    [Fact]
    public void TheComputerTakesAWinAndBlocksAThree()
    {
        Do("click aI", "wait 0.5", "click play");
        Place(0, 5, 2);
        Place(1, 5, 2);
        Place(2, 5, 2);
        Place(0, 4, 1);
        Place(1, 4, 1);
        // Yellow holds row 5, columns 0 to 2, so after the human's tap on 6 5 the computer takes 3
        // 5 for four.
        Do("tile 6 5", "wait 1");
        Assert.Equal(2, Host.Board()[3, 5].state);
        Assert.True(Shown("yelWonIcon"));

        Do("key escape", "click aI", "wait 0.5", "click play");
        Place(0, 5, 1);
        Place(1, 5, 1);
        Place(0, 4, 2);
        Place(1, 4, 2);
        // Red now has 0 5, 1 5 and the tapped 2 5; the computer blocks at 3 5 and nobody wins.
        Do("tile 2 5", "wait 1");
        Assert.Equal(2, Host.Board()[3, 5].state);
        Assert.False(Shown("winIcon"));
    }

    [Fact]
    public void WithYellowChosenTheComputerOpensInRedAndTheHumanPlaysYellow()
    {
        Do("click aI", "wait 0.5", "click playerTwo", "click play");
        Assert.Equal(1, Host.Board()[0, 5].state);
        Assert.Single(SceneManager.objects, go => go.name == "stone(Clone)");
        Assert.Equal(1, Game.counterOfMoves);
        Do("tile 3 5");
        Assert.Equal(2, Host.Board()[3, 5].state);
        Do("wait 1");
        Assert.Equal(2, SceneManager.objects.Count(go => go.name == "stone(Clone)"));
        Assert.Equal(3, Game.counterOfMoves);
    }

    [Fact]
    public void TheTimerShowsMinutesAndSeconds()
    {
        // 65.5 seconds at 1/60 each is 3930 frames; 65 whole seconds shows as one minute and five
        // seconds.
        Do("click pvp", "wait 65.5");
        Assert.Equal("01:05", TextOf("timer"));
    }

    [Fact]
    public void PauseOpensTheMenuAndEscapeStepsBack()
    {
        Do("click pvp", "pause", "wait 0.5");
        Assert.Equal("Pause", TextOf("pauseText"));
        Assert.True(Shown("playButton") && Shown("musicOn"));
        Assert.False(Shown("pauseButton"));

        Do("key escape", "wait 0.5");
        Assert.False(Shown("pauseText") || Shown("playButton"));
        Assert.True(Shown("pauseButton"));

        // With the pause menu closed, escape leaves the game for scene 0.
        Do("key escape");
        Assert.Equal(0, SceneManager.loadedScene);
    }
}
