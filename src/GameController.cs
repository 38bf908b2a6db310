/*
 * Runs a Connect Four style game on a 7 by 6 grid of GameTiles, indexed [column, row] with row 0
 * at the top and row 5 at the bottom, where a cell's state is 0 when empty, 1 for red and 2 for
 * yellow. Awake lays out the tiles and, against the computer, may make the opening move. Each
 * later move goes through a tile's spawn or click handler, which flips turn and asks
 * CheckCertainPos for a winner. aiTurn picks the computer's cell by running Minimax with
 * alpha-beta pruning over the shared ListOfTiles array, placing and clearing trial states in
 * place. Update reads the shared flags each frame to drive the turn icons, the Escape key, the
 * volume and the end-of-game panels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class GameController : MonoBehaviour
{
    
    /// <summary>
    /// Indexed [column, row]: 7 columns, 6 rows, row 5 at the bottom. Awake fills every entry, and
    /// both the real game and the Minimax search read and write these same tile objects.
    /// </summary>
    public GameTiles[,] ListOfTiles = new GameTiles[7,6];
    public GameTiles gameTile;
    public GameObject go;
    public GameObject tile;
    public GameObject stone;
    public GameObject stoneYel;
    /// <summary>
    /// Against the computer, true means the human may click; every spawn and every accepted click
    /// flips it. Update also combines it with GameVars.redStart to choose which player icon is lit.
    /// </summary>
    public bool turn;
    public bool redWon;
    public bool yelWon;
    public bool tie;
    /// <summary>
    /// Set only in Awake; true when the computer holds red and moves first.
    /// </summary>
    public bool turnForAi;
    /// <summary>
    /// Counts real stones played; at 42 the board is full and Update sets tie. aiTurn reads it for
    /// the opening and last-cell cases, and the click handler reads it before starting the
    /// computer.
    /// </summary>
    public int counterOfMoves;
    public bool gameEnded;
    /// <summary>
    /// Read by the Escape handler in Update: 1 means the pause menu is open, 3 the rules page, and
    /// any other value makes Escape load scene 0.
    /// </summary>
    public int menuState;
    /// <summary>
    /// Used only to draw random cells in aiTurn.
    /// </summary>
    System.Random r = new System.Random();
 

    public GameObject pauseButton;
    public GameObject playButton;
    public GameObject restartButton;
    public GameObject musicButton;
    public GameObject rulesButton;
    public GameObject menuButton;
    public GameObject pauseBg;
    public GameObject pauseText;
    public GameObject musicOn;
    public GameObject musicOff;

    public GameObject winBg;
    public GameObject winIcon;
    public GameObject redWonIcon;
    public GameObject yelWonIcon;
    public GameObject restartButtonWin;
    public GameObject menuButtonWin;

    public GameObject arrow;
    public GameObject redIcon;
    public GameObject yellowIcon;


    public GameObject ruleBG;
    public GameObject rulesText;
    public GameObject backText;
    public GameObject dallefenLogo;

    public GameObject tieStone;



    /// <summary>
    /// Waits one second for each even k from 0 to i, so i = 4 runs k = 0, 2, 4 for three seconds,
    /// then freezes game time by setting Time.timeScale to 0.
    /// </summary>
    public IEnumerator wait(int i)
    {

        for (int k = 0; k <= i; k += 2)
        {
            yield return new WaitForSeconds(1);
        }
        Time.timeScale = 0;
        
     
    }



    /// <summary>
    /// Shows go and raises its Image alpha from 0 in steps of 0.1 up to 2, about 21 steps; each
    /// .002 s wait still resumes no sooner than a later frame, so the fade spans at least that many
    /// frames. go must carry an Image.
    /// </summary>
    public IEnumerator FadeIn(GameObject go)
    {
        go.SetActive(true);

        for (float ft = 0f; ft <= 2f; ft += 0.1f)
        {
            Color c = go.GetComponent<Image>().color;
          
            c.a = ft;
            go.GetComponent<Image>().color = c;
            yield return new WaitForSeconds(.002f);
        }
    }

    /// <summary>
    /// Lowers the Image alpha from 1 by 0.1 per step, at least one frame per step.
    /// </summary>
    public IEnumerator FadeOut(GameObject go)
    {

        for (float ft = 1f; ft >= 0f; ft -= 0.1f)
        {
            

            Color c = go.GetComponent<Image>().color;
            c.a = ft;
            go.GetComponent<Image>().color = c;
            yield return new WaitForSeconds(.002f);
            if (c.a == 0)
            {

                go.SetActive(false);

            }
           
        }
        // The float steps of 0.1 need not land exactly on 0, so the check inside the loop may not
        // fire; this line hides the object either way.
        go.SetActive(false);
    }


    /// <summary>
    /// Plays the computer's move: yellow (minimizing) when red starts, red (maximizing) otherwise.
    /// Each playable cell is tried, scored by Minimax, then cleared again, giving scores of -1,
    /// 0 or 1.
    /// </summary>
    public IEnumerator aiTurn()
    {
        // With red starting, the computer holds yellow, and after 41 moves one empty cell remains,
        // so it is filled at once, the first empty cell in column order, without a search.
        if (GameVars.redStart && counterOfMoves == 41)
        {
            for (int k = 0; k < 7; k++)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (ListOfTiles[k, i] != null)
                    {
                        if (ListOfTiles[k, i].state == 0)
                        {
                            ListOfTiles[k, i].spawnO();
                            counterOfMoves++;
                            yield break;
                        }
                    }
                }
            }
        }

        yield return new WaitForSeconds(0.7f);
        
        // The starting best lies outside the -1 to 1 score range: -1000 when the computer is red
        // and keeps the highest score, 10000 when it is yellow and keeps the lowest, so the first
        // scored cell always replaces it.
        int bestEval = -1000;
        if (GameVars.redStart)
        {
            bestEval = 10000;
        }
        int x = 0;
        int y = 0;
        // Counts cells whose score is not 0. If every cell scores 0 the search shows no
        // preference, and a random cell is played further down.
        int counter = 0;
        for (int k = 0; k < 7; k++)
        {
            for (int i = 0; i < 6; i++)
            {
                if (ListOfTiles[k, i] != null && ListOfTiles[k, i].state == 0)
                {
                    // A cell is playable on the bottom row or when the cell below holds a real
                    // stone; the short-circuit stops i + 1 from indexing past row 5. At this level
                    // instantiated is tested, because only spawned stones set it.
                    if (ListOfTiles[k, i].yPos + 1 > 5 || ListOfTiles[k, i + 1].instantiated == true)
                    {
                        if (GameVars.redStart == true)
                        {


                            // Trial-places yellow, scores the board with red to reply, then clears
                            // the cell so the following cells are tried on the real board.
                            ListOfTiles[k, i].state = 2;
                            int temp = Minimax(ListOfTiles, true, 0, -10000, 10000, k, i);
                            ListOfTiles[k, i].state = 0;

                            Debug.Log("score of " + k + " " + i + " is " + temp);


                            if (temp != 0)
                            {
                                counter++;                             
                            }

                            // Strict less-than keeps the first cell, in column-major order, among
                            // equal scores.
                            if (temp < bestEval)
                            {
                                bestEval = temp;
                                x = k;
                                y = i;

                            }
                        }
                        else
                        {

                            // Here the computer is red: a trial red stone, yellow replies in the
                            // search, and the highest score is kept.
                            ListOfTiles[k, i].state = 1;
                            int temp = Minimax(ListOfTiles, false, 0, -10000, 10000, k, i);
                            ListOfTiles[k, i].state = 0;

                            Debug.Log("score of " + k + " " + i + " is " + temp);


                            if (temp != 0)
                            {
                                counter++;


                            }

                            if (temp > bestEval)
                            {
                                bestEval = temp;
                                x = k;
                                y = i;

                            }

                        }
                    }
                    }

            }
        }
        // Here the search result is not used, and a random playable cell is played.
        if(counterOfMoves == 0)
        {
            int b;
            int c;
            // Draws until the cell is empty and playable, so at least one such cell must exist.
            do
            {
                // Next excludes its upper bound, so b covers columns 0 to 6 and c rows 0 to 5.
                b = r.Next(0, 7);
                c = r.Next(0, 6);

            }

            while (ListOfTiles[b, c].state != 0 || (ListOfTiles[b, c].yPos + 1 <= 5 && !ListOfTiles[b, c + 1].instantiated) );

           
                // Yellow stone when the human is red, red stone otherwise; the spawn flips turn
                // back to the human.
                if (GameVars.redStart)
                {
                    ListOfTiles[b, c].spawnO();

                }
                else
                {
                    ListOfTiles[b, c].SpawnX();
                }
            

        }
        else if (counter > 0)
        {
            
            if (GameVars.redStart)
            {
                // Plays the best cell kept by the search loop.
                ListOfTiles[x, y].spawnO();
            }
            else
            {
                ListOfTiles[x, y].SpawnX();
            }
            

        }
        
        else
        {
            // Every score was 0, meaning no forced win or loss within the depth limit, so a random
            // playable cell is used instead of the leftmost cell that the strict comparisons would
            // always pick.
            int b;
            int c;
            do
            {
                b = r.Next(0, 7);
                c = r.Next(0, 6);

            }

            while (ListOfTiles[b, c].state != 0 || (ListOfTiles[b, c].yPos + 1 <= 5 && !ListOfTiles[b, c + 1].instantiated));

           

    
                if (GameVars.redStart)
                {
                    ListOfTiles[b, c].spawnO();
                }
                else
                {
                    ListOfTiles[b, c].SpawnX();
                }
            

        }

        // Counts the computer's move here, since SpawnX and spawnO leave counterOfMoves alone; the
        // last-cell case above counts its move before returning.
        counterOfMoves++;


        

    }






    /// <summary>
    /// Scores the board after the stone just placed at (x, y): 1 for a red four, -1 for a yellow
    /// four, 0 for a full board or the depth limit; isMax true means red moves next. The board is
    /// changed in place and restored after each trial. Scores carry no depth, so a win five moves
    /// away counts the same as an immediate one.
    /// </summary>
    private int Minimax(GameTiles[,] board, bool isMax, int depth, int alpha, int beta, int x, int y)
    {

        // Depth limits by difficulty: 8 for 2, 4 for 1, 3 for 0. The && binds tighter than ||, so
        // the first pair groups as intended.
        if (GameVars.difficulty == 2 && depth == 8 || (GameVars.difficulty == 1 && depth == 4) || (GameVars.difficulty == 0 && depth == 3))
        {
            return 0;
        }

        // Only lines through the last stone, plus the fixed anti-diagonal checks inside
        // CheckCertainPos, are tested, since a new four must contain the stone just placed.
        int winner = CheckCertainPos(board, x, y);

        if (winner != 0)
        {


                return winner;
           
        }

        // 42 filled cells means the board is full, which scores as a draw.
        int filledCells = 0;
        for(int j = 0; j <= 6; j++)
        {
            for (int i = 0; i <= 5; i++)
            {
                if (board[j, i].state == 1 || board[j, i].state == 2)
                {
                    filledCells++;
                }
            }
   
        }
        if (filledCells == 42)
        {
            return 0;
        }

        // Red to move: tries each playable cell, keeping the highest score in tempV and raising
        // alpha.
        if (isMax == true)
        {

            bool test = true;
            int tempV = -1000;
            for (int i = 0; i < 7; i++)
            {
                for (int k = 0; k < 6; k++)
                {

                    if (board[i, k].state == 0)
                    {
                        // Here i is the column and k the row, the reverse of aiTurn. The state of
                        // the cell below is tested, not instantiated, because trial stones set
                        // only state.
                        if (board[i, k].yPos + 1 > 5 || board[i, k + 1].state != 0)
                        {

                            // The cell is cleared right after the recursive call, so later trials
                            // and the caller see the board unchanged.
                            board[i, k].state = 1;
                            int nodeValue = Minimax(board, false, depth + 1, alpha, beta, i, k);
                            board[i, k].state = 0;


                            if (nodeValue > tempV)
                            {
                                tempV = nodeValue;
                            }

                            // alpha and beta are per-call copies, so tightening them only prunes
                            // the rest of this node's children.
                            if (nodeValue > alpha)
                            {
                                alpha = nodeValue;
                            }

                            // Once beta <= alpha, the minimizing parent already has an option no
                            // worse for it, so further moves here cannot change its choice; test
                            // carries the break out of both loops.
                            if (beta <= alpha)
                            {
                                test = false;
                                break;
                            }

                        }
                    }

                }
                if (test == false)
                {
                    break;
                }
            }
            return tempV;

        }


        else
        {

            bool test = true;
            // Yellow to move: mirrors the branch above, starting from 10000, keeping the lowest
            // score and lowering beta.
            int tempV = 10000;
            for (int i = 0; i < 7; i++)
            {
                for (int k = 0; k < 6; k++)
                {
                    if (board[i, k].state == 0)
                    {
                        if (board[i, k].yPos + 1 > 5 || board[i, k + 1].state != 0)
                        {

                            board[i, k].state = 2;
                            int nodeValue = Minimax(board, true, depth + 1, alpha, beta, i, k);
                            board[i, k].state = 0;

                            if (nodeValue < tempV)
                            {
                                tempV = nodeValue;
                            }

                            if (nodeValue < beta)
                            {
                                beta = nodeValue;
                            }

                            if (beta <= alpha)
                            {
                                test = false;
                                break;
                            }
                        }
                    }
                }
                if (test == false)
                {
                    break;
                }
            }


            return tempV;
        }


    }





    /// <summary>
    /// Sets the texts, builds the 42 tiles, then picks who moves first against the computer.
    /// </summary>
    void Awake()
    {
        // Loads the texts for the system language before the rules and pause texts below read
        // them.
        LocalizationManager.i.init(LocalizationManager.GetApplicationSystemLanguage().ToString());

     
        rulesText.GetComponent<Text>().text = LocalizationManager.i.GetText("INSTRUCTIONS_4INROW") + "\n\n\n" + Application.companyName + "\nv" + Application.version + "\nFour in a Row\n2020";
        pauseText.GetComponent<Text>().text = LocalizationManager.i.GetText("PAUSE_HEADER");
        Debug.Log(GameVars.redStart);
        gameEnded = false;

        int row = 0;
        int column = 0;
        
        // Column centres run from -1.97 in steps of 0.65, giving 7, the next value 2.58 being past
        // 2.32; row centres run from 1.91 down by 0.78, giving 6 down to about -1.99, so row 0 is
        // the top.
        for (float x = -1.97f; x <= 2.32f; x = x + 0.65f)
        {
            for (float y = 1.91f; y >= -2.6f; y-=0.78f)
            {
                go = Instantiate(tile, new Vector3(x, y, 14f), tile.transform.rotation);
                ListOfTiles[column, row] = go.GetComponent<GameTiles>();
                ListOfTiles[column, row].xPos = column;
                ListOfTiles[column, row].yPos = row;
                ListOfTiles[column, row].xWorldPos = x;
                ListOfTiles[column, row].yWolrdPos = y;
                row++;

            }
            row = 0;
            column++;
        }

        // Against the computer, redStart gives the human red and the first move; otherwise the
        // computer takes red and opens.
        if (GameVars.aiOn == true)
        {


            if (GameVars.redStart)
            {
                turn = true;
                turnForAi = false;
            }
            else
            {
                turn = false;
                turnForAi = true;
            }

            if (turnForAi == true)
            {



                // The computer's opening is fixed to the bottom cell of column 0 rather than a
                // searched move.
                if (counterOfMoves == 0)
                {

                    int xPos = 0;
                    // Row 5 is the bottom. SpawnX hands the turn to the human.
                    if (ListOfTiles[xPos, 5] != null)
                    {
                        ListOfTiles[xPos, 5].SpawnX();
                        counterOfMoves++;
                    }

                }

            }
        }
        redWon = false;
        yelWon = false;




       


    }



    /// <summary>
    /// Runs for either value of pause. Unless a side has won, it opens the pause menu and sets
    /// menuState 1, so Escape then closes it; the music icon shown follows the saved music setting.
    /// </summary>
    public void OnApplicationPause(bool pause)
    {
        if (yelWon == false && redWon == false)
        {
            menuState = 1;
            StartCoroutine(FadeOut(pauseButton));
            StartCoroutine(FadeIn(playButton));
            StartCoroutine(FadeIn(restartButton));
            StartCoroutine(FadeIn(rulesButton));
            StartCoroutine(FadeIn(musicButton));
            StartCoroutine(FadeIn(menuButton));
            StartCoroutine(FadeIn(pauseBg));
            if (PlayerPrefs.GetInt("music") == 1)
            {
                StartCoroutine(FadeIn(musicOn));
            }
            else
            {
                StartCoroutine(FadeIn(musicOff));
            }
            pauseText.SetActive(true);
        }




    }

    /// <summary>
    /// Closes the pause menu, on Escape at menuState 1 and on the play button.
    /// </summary>
    public void closePauseMenu()
    {
        // With menuState 0, the next Escape leaves to scene 0.
        menuState = 0;
        StartCoroutine(FadeIn(pauseButton));
        StartCoroutine(FadeOut(playButton));
        StartCoroutine(FadeOut(restartButton));

        StartCoroutine(FadeOut(rulesButton));
        StartCoroutine( FadeOut(musicButton));
        StartCoroutine(FadeOut(menuButton));
        StartCoroutine(FadeOut(pauseBg));
        if (PlayerPrefs.GetInt("music") == 1)
        {
            StartCoroutine(FadeOut(musicOn));
        }
        else
        {
            StartCoroutine(FadeOut(musicOff));
        }
        pauseText.SetActive(false);
    }

    /// <summary>
    /// Steps back from the rules to the pause menu, on Escape at menuState 3 and on backText.
    /// </summary>
    public void closeRules()
    {
        // Back at menuState 1, the next Escape closes the pause menu.
        menuState = 1;
        ruleBG.SetActive(false);
        rulesText.SetActive(false);
        backText.SetActive(false);
        dallefenLogo.SetActive(false);
    }






    // Update is called once per frame
    void Update()
    {
     
        // GetInt gives 0 for a missing key, so sound stays muted until music is saved as a
        // non-zero value.
        if (PlayerPrefs.GetInt("music") == 0)
        {
            AudioListener.volume = 0;

        }
        else
        {
            AudioListener.volume = 1;


        }


        // After 42 counted moves the board is full.
        if (counterOfMoves >= 42)
        {
            tie = true;
        }


        // The lit icon gets full alpha and the other half alpha. With redStart, turn true lights
        // red and false lights yellow; without it, the reverse. Against the computer this lights
        // the colour about to move.
        if (turn == true)
        {
            if (GameVars.redStart)
            {
                Color c = redIcon.GetComponent<Image>().color;
                c.a = 1f;
                redIcon.GetComponent<Image>().color = c;

                c = yellowIcon.GetComponent<Image>().color;
                c.a = 0.5f;
                yellowIcon.GetComponent<Image>().color = c;

            }
            else
            {

                Color c = redIcon.GetComponent<Image>().color;
                c.a = 0.5f;
                redIcon.GetComponent<Image>().color = c;

                c = yellowIcon.GetComponent<Image>().color;
                c.a = 1f;
                yellowIcon.GetComponent<Image>().color = c;
            }
        }
        else
        {
            if (GameVars.redStart)
            {


                Color c = redIcon.GetComponent<Image>().color;
                c.a = 0.5f;
                redIcon.GetComponent<Image>().color = c;

                c = yellowIcon.GetComponent<Image>().color;
                c.a = 1f;
                yellowIcon.GetComponent<Image>().color = c;

            }
            else
            {

                Color c = redIcon.GetComponent<Image>().color;
                c.a = 1f;
                redIcon.GetComponent<Image>().color = c;

                c = yellowIcon.GetComponent<Image>().color;
                c.a = 0.5f;
                yellowIcon.GetComponent<Image>().color = c;
            }
        }
       


        // Escape steps back one level: the pause menu closes at 1, the rules close at 3, any other
        // state loads scene 0.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            if (menuState == 1)
            {
                closePauseMenu();
            }
            else if(menuState == 3)
            {
                closeRules();
            }

            else
            
            {
                SceneManager.LoadScene(0);
            }

        }



        // Each result shows the same background and buttons; only the icon differs: yelWonIcon,
        // redWonIcon or tieStone.
        if (yelWon == true)
        {
            winBg.SetActive(true);
            StartCoroutine(FadeIn(winIcon));
            StartCoroutine(FadeIn(restartButtonWin));
            StartCoroutine(FadeIn(menuButtonWin));
            StartCoroutine(FadeIn(yelWonIcon));

        }
        





        if (redWon == true)
        {
            winBg.SetActive(true);
            StartCoroutine(FadeIn(winIcon));
            StartCoroutine(FadeIn(restartButtonWin));
            StartCoroutine(FadeIn(menuButtonWin));
            StartCoroutine(FadeIn(redWonIcon));

        }


        if (tie == true)
        {
            winBg.SetActive(true);
            StartCoroutine(FadeIn(winIcon));
            StartCoroutine(FadeIn(restartButtonWin));
            StartCoroutine(FadeIn(menuButtonWin));
            StartCoroutine(FadeIn(tieStone));

        }


    }

    /// <summary>
    /// Returns 1 if red has four in a row, -1 for yellow, 0 otherwise. It scans row y, then column
    /// x, then the two diagonals through (x, y), then tests six fixed anti-diagonal fours over the
    /// whole board; at each stage yellow is checked before red.
    /// </summary>
    public int CheckCertainPos(GameTiles[,] board, int x, int y)
    {

        // Each counter grows on its own colour and resets to 0 on any other cell only while below
        // 4, so once a run reaches 4 it stays until that stage's result is read.
        int redCounter = 0;
        int yelCounter = 0;

        // Example: row y reading red, red, empty, red, red, red, red counts 1, 2, resets at k 2,
        // then climbs from 1 to 4 at k 6, so 1 is returned.
        for (int k = 0; k < 7; k++)
        {
            if (board[k, y].state == 1)
            {
                redCounter++;
            }
            // The end cells, k 0 and 6, never reset the count; they are the first and last in the
            // row, so no run is cut short by this.
            switch (k)
            {

                case 0:
                    break;

                case 6:
                    break;

                default:
                    if (board[k, y].state == 0)
                    {
                        if (redCounter < 4)
                        {
                            redCounter = 0;
                        }
                    }
                    break;



            }

            switch (k)
            {

                case 0:
                    continue;

                    

                case 6:
                    continue;


            }


            if (board[k, y].state == 2)
            {
                if (redCounter < 4)
                {
                    redCounter = 0;
                }
            }
        }




        for (int k = 0; k < 7; k++)
        {
            if (board[k, y].state == 2)
            {
                yelCounter++;
            }

            switch (k)
            {

                case 0:
                    break;

                case 6:
                    break;

                default:
                    if (board[k, y].state == 0)
                    {
                        if (yelCounter < 4)
                        {
                            yelCounter = 0;

                        }
                    }
                    break;

            }

            switch (k)
            {
                case 0:
                    continue;

                case 6:
                    continue;
            }


            if (board[k, y].state == 1)
            {
                if (yelCounter < 4)
                {
                    yelCounter = 0;

                }
            }

        }
    
        if (yelCounter >= 4)
        {
            
            return -1;
        }
        if (redCounter >= 4)
        {
            
            return 1;
        }

        yelCounter = 0;
        redCounter = 0;





        // Same run counting down column x over rows 0 to 5, with rows 0 and 5 as the end cells.
        for (int k = 0; k < 6; k++)
        {
            if (board[x, k].state == 1)
            {
                redCounter++;

            }
            switch (k)
            {
                case 0:
                    break;

                case 5:
                    break;

                default:
                    if (board[x, k].state == 0)
                    {
                        if (redCounter < 4)
                        {
                            redCounter = 0;
                        }
                    }
                    break;



            }

            switch (k)
            {

                case 0:
                    continue;

                case 5:
                    continue;
            }


            if (board[x, k].state == 2)
            {
                if (redCounter < 4)
                {
                    redCounter = 0;
                }
            }
        }




        for (int k = 0; k < 6; k++)
        {
            if (board[x, k].state == 2)
            {

                yelCounter++;
            }
            switch (k)
            {

                case 0:
                    break;

                case 5:
                    break;

                default:
                    if (board[x, k].state == 0)
                    {
                        if (yelCounter < 4)
                        {
                            yelCounter = 0;
                        }
                    }
                    break;



            }

            switch (k)
            {

                case 0:
                    continue;

                case 5:
                    continue;
            }


            if (board[x, k].state == 1)
            {
                if (yelCounter < 4)
                {
                    yelCounter = 0;
                }
            }

        }
        if (yelCounter >= 4)
        {
       
            
            return -1;
        }
        if (redCounter >= 4)
        {
            
            return 1;
        }



        yelCounter = 0;
        redCounter = 0;



        // Finds where the down-right diagonal through (x, y) meets row 0 or column 0: (4, 2)
        // starts at (2, 0) and visits up to (6, 4); (1, 3) starts at (0, 2) and stops after (3, 5)
        // when m passes 5.
        int l, m;
        if (x == y)
        {
            l = 0;
            m = 0;

        }else if (x > y)
        {
            
            l = x - y;
            m = 0;
        } else
        {
            m = y - x;
            l = 0;
        }


        // Red and yellow are counted in one pass. Cells in column 0 or 6 or row 0 or 5 never reset
        // a count; on this diagonal such a cell is always its first or last.
        for (int k = l; k <= 6; k++, m++)
        {
            if (m < 0 || m > 5 || k < 0 || k > 6)
            {
                break;
            }
            if (board[k, m].state == 1)
            {

                redCounter++;
            }
            if (board[k, m].state == 2 || board[k, m].state == 0)
            {
                switch (k)
                {



                    case 0:
                        break;


                    case 6:

                        break;

                    default:
                        if (m != 5 && m != 0)
                        {
                            if (redCounter < 4)
                            {
                                redCounter = 0;
                            }
                        }


                        break;







                }
            }



            if (board[k, m].state == 2)
            {
                yelCounter++;
            }
            if (board[k, m].state == 1 || board[k, m].state == 0)
            {
                switch (k)
                {

                    case 0:
                        continue;

                    case 6:
                        continue;

                    default:
                        if (m != 5 && m != 0)
                        {
                            if (yelCounter < 4)
                            {
                                yelCounter = 0;
                            }
                        }


                        break;
                }



            }

        }

    

        if (yelCounter >= 4)
        {
            
            return -1;
        }
        if (redCounter >= 4)
        {
            
            return 1;
        }

        // Walks up-right from (x, y) until column 6 to find the start of the other diagonal; m is
        // not bounded during this walk.
        l = x;
        m = y;
        yelCounter = 0;
        redCounter = 0;

        for (int k = 0; k < 6; k++)
        {
            if (l == 6)
            {
                break;
            }
            l++;
            m--;

        }


        // Steps down-left from that start. From (2, 5) the start is (6, 1) and the scan covers (6,
        // 1) to (2, 5). When x + y is below 6 the start has m below 0, so the scan stops at once.
        for (int k = l; k >= 0; m++, k--)
        {
            if (m < 0 || m > 5 || k < 0 || k > 6)
            {
                break;
            }
           
            if (board[k, m].state == 1)
            {
              
                redCounter++;
            }
            if (board[k, m].state == 2 || board[k, m].state == 0)
            {
                switch (k)
                {



                    case 0:
                        break;


                    case 6:

                        break;

                    default:
                        if (m != 5 && m != 0)
                        {
                            if (redCounter < 4)
                            {
                                redCounter = 0;
                            }
                        }


                        break;







                }
            }



            if (board[k, m].state == 2)
            {
                yelCounter++;
            }
            if (board[k, m].state == 1 || board[k, m].state == 0)
            {
                switch (k)
                {

                    case 0:
                        continue;

                    case 6:
                        continue;

                    default:
                        if (m != 5 && m != 0)
                        {
                            if (yelCounter < 4)
                            {
                                yelCounter = 0;
                            }
                        }


                        break;
                }



            }


            

        }

        if (yelCounter >= 4)
        {
            
            return -1;
        }
        if (redCounter >= 4)
        {
           
            return 1;
        }



 
        
        // These tests cover every four on the anti-diagonals with x + y of 3, 4 and 5, which the
        // scan above cannot reach; they read the whole board, not only lines through (x, y).
        if (board[0,5].state == 1 && board[1,4].state == 1 && board[2,3].state == 1 && board[3,2].state == 1 )
        {
            Debug.Log("asdasdasd");
            return 1;
        }


        if (board[0, 4].state == 1 && board[1, 3].state == 1 && board[2, 2].state == 1 && board[3, 1].state == 1)
        {
            return 1;
        }


        if (board[0, 3].state == 1 && board[1, 2].state == 1 && board[2, 1].state == 1 && board[3, 0].state == 1)
        {
            return 1;
        }

        if (board[0, 5].state == 2 && board[1, 4].state == 2 && board[2, 3].state == 2 && board[3, 2].state == 2)
        {
            return -1;
        }
        if (board[0, 4].state == 2 && board[1, 3].state == 2 && board[2, 2].state == 2 && board[3, 1].state == 2)
        {
            return -1;
        }
        if (board[0, 3].state == 2 && board[1, 2].state == 2 && board[2, 1].state == 2 && board[3, 0].state == 2)
        {
            return -1;
        }

        if (board[1, 4].state == 1 && board[2, 3].state == 1 && board[3, 2].state == 1 && board[4, 1].state == 1)
        {
            return 1;
        }
        if (board[1, 3].state == 1 && board[2, 2].state == 1 && board[3, 1].state == 1 && board[4, 0].state == 1)
        {
            return 1;
        }

        if (board[1, 4].state == 2 && board[2, 3].state == 2 && board[3, 2].state == 2 && board[4, 1].state == 2)
        {
            return -1;
        }
        if (board[1, 3].state == 2 && board[2, 2].state == 2 && board[3, 1].state == 2 && board[4, 0].state == 2)
        {
            return -1;
        }

        if (board[2, 3].state == 1 && board[3, 2].state == 1 && board[4, 1].state == 1 && board[5, 0].state == 1)
        {
            return 1;
        }
        if (board[2, 3].state == 2 && board[3, 2].state == 2 && board[4, 1].state == 2 && board[5, 0].state == 2)
        {
            return -1;
        }




        return 0;

    }

}
