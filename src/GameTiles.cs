/*
 * One cell of the grid, holding its column xPos, row yPos (5 is the bottom), its state (0 empty, 1
 * red, 2 yellow) and whether a real stone has landed there. SpawnX and spawnO play red and yellow
 * stones for the computer, while OnMouseDown handles a human click. Each drops a stone sprite onto
 * the tile, moves the arrow to the column and plays its sound, flips control.turn and sets the
 * controller's win flag from CheckCertainPos. Against the computer, an accepted click then starts
 * aiTurn on the controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameTiles : MonoBehaviour
{
    public int xPos;
    public int yPos;
    /// <summary>
    /// Set only when a real stone lands; the Minimax search changes state alone, so the
    /// playable-cell test in the click handler reads this field.
    /// </summary>
    public bool instantiated;
    public GameController control;
    public int state;
    public float xWorldPos;
    public float yWolrdPos;
    /// <summary>
    /// Finds the controller through the scene object named GameController; the controller sets xPos
    /// and yPos after this runs.
    /// </summary>
    void Awake()
    {
        state = 0;
        control = GameObject.Find("GameController").GetComponent<GameController>();
        instantiated = false;
    }

    /// <summary>
    /// Places a red stone without checks of its own: callers must pick an empty playable cell and
    /// count the move in counterOfMoves.
    /// </summary>
    public void SpawnX()
    {
        control.arrow.GetComponent<AudioSource>().Play();
        control.arrow.transform.position = new Vector2(gameObject.transform.position.x, 2.65f);
        GameObject go = Instantiate(control.stone, new Vector2(gameObject.transform.position.x, 2.8f), transform.rotation);
        go.transform.SetParent(gameObject.transform);
        StartCoroutine(fallDown(go, transform.position));
        // After a computer move this flip hands the click back to the human.
        control.turn = !control.turn;
        instantiated = true;
        state = 1;
        // The win check runs after state is set, so the new stone counts.
        if (control.CheckCertainPos(control.ListOfTiles, xPos, yPos) == 1)
        {
            control.redWon = true;
            Debug.Log("I won");
        }else if (control.CheckCertainPos(control.ListOfTiles, xPos, yPos) == -1)
        {
            control.yelWon = true;
            Debug.Log("I won");
        }
    }

    /// <summary>
    /// Yellow counterpart of SpawnX, setting state 2.
    /// </summary>
    public void spawnO()
    {
        
        control.arrow.GetComponent<AudioSource>().Play();
        control.arrow.transform.position = new Vector2(gameObject.transform.position.x, 2.65f);
        GameObject go = Instantiate(control.stoneYel, new Vector2(gameObject.transform.position.x, 2.8f), transform.rotation);
        go.transform.SetParent(gameObject.transform);
        StartCoroutine(fallDown(go, transform.position));
        control.turn = !control.turn;
        instantiated = true;
        state = 2;
        if (control.CheckCertainPos(control.ListOfTiles, xPos, yPos) == 1)
        {
            control.redWon = true;
            Debug.Log("I won");
        }
        else if (control.CheckCertainPos(control.ListOfTiles, xPos, yPos) == -1)
        {
            control.yelWon = true;
            Debug.Log("I won");
        }
    }




    /// <summary>
    /// Moves the stone toward the tile 0.5 units every 0.02 s. From the spawn height 2.8 to the
    /// bottom row near -1.99 is 4.79 units, so 10 steps, about 0.2 s. MoveTowards lands exactly on
    /// the target, which ends the loop, and the stone's Animation then plays.
    /// </summary>
    public IEnumerator fallDown(GameObject go, Vector2 target)
    {
    
        while (go.transform.position.y != target.y)
        {
            go.transform.position = Vector2.MoveTowards(go.transform.position, target, 0.5f);
            yield return new WaitForSeconds(0.02f);
        }

        go.GetComponent<Animation>().Play();
        
    }





    /// <summary>
    /// Two players: any playable click places a stone of the colour set by turn, red when true, and
    /// counts it. Against the computer: only while turn is true, in the human's colour chosen by
    /// redStart.
    /// </summary>
    private void OnMouseDown()
    {

        if (GameVars.aiOn == false)
        {
            // Playable means empty and on row 5 or above a real stone; yPos + 1 > 5 short-circuits
            // before indexing past the bottom row.
            if (instantiated == false && (yPos + 1 > 5 || control.ListOfTiles[xPos, yPos + 1].instantiated == true))
            {
                if (control.redWon == false && control.yelWon == false)
                {

                    control.arrow.transform.position = new Vector2(gameObject.transform.position.x, 2.65f);
                    control.arrow.GetComponent<AudioSource>().Play();

                    if (control.turn == true)
                    {


                        GameObject go = Instantiate(control.stone, new Vector2(gameObject.transform.position.x, 2.8f), transform.rotation);
                        go.transform.SetParent(gameObject.transform);
                        StartCoroutine(fallDown(go, transform.position));
                        control.turn = !control.turn;
                        instantiated = true;
                        state = 1;
                    }
                    else
                    {


                        GameObject go = Instantiate(control.stoneYel, new Vector2(gameObject.transform.position.x, 2.8f), transform.rotation);
                        go.transform.SetParent(gameObject.transform);
                        StartCoroutine(fallDown(go, transform.position));
                        control.turn = !control.turn;
                        instantiated = true;
                        state = 2;
                    }

                    if (control.CheckCertainPos(control.ListOfTiles, xPos, yPos) == 1)
                    {
                        control.redWon = true;
                        Debug.Log("I won");
                    }
                    else if (control.CheckCertainPos(control.ListOfTiles, xPos, yPos) == -1)
                    {
                        control.yelWon = true;
                        Debug.Log("I won");
                    }

                    // Counted even after a winning move, unlike the computer branch below.
                    control.counterOfMoves++;

                }
            }
        }
        else
        {
            if (instantiated == false)
            {
                if (yPos + 1 > 5 || control.ListOfTiles[xPos, yPos + 1].instantiated == true)
                {
                    if (control.turn == true && control.redWon == false && control.yelWon == false)
                    {
                        control.arrow.GetComponent<AudioSource>().Play();

                        control.arrow.transform.position = new Vector2(gameObject.transform.position.x, 2.65f);

                        if (GameVars.redStart)
                        {
                            GameObject go = Instantiate(control.stone, new Vector2(gameObject.transform.position.x, 2.8f), transform.rotation);
                            go.transform.SetParent(gameObject.transform);
                            StartCoroutine(fallDown(go, transform.position));
                            control.turn = !control.turn;
                            instantiated = true;
                            state = 1;
                        }
                        else
                        {
                            GameObject go = Instantiate(control.stoneYel, new Vector2(gameObject.transform.position.x, 2.8f), transform.rotation);
                            go.transform.SetParent(gameObject.transform);
                            StartCoroutine(fallDown(go, transform.position));
                            control.turn = !control.turn;
                            instantiated = true;
                            state = 2;
                        }

                        if (control.CheckCertainPos(control.ListOfTiles, xPos, yPos) == 1)
                        {
                            control.redWon = true;
                            Debug.Log("I won");
                            // A winning move returns before counting and before the computer is
                            // started; turn is left false and the win flags block further clicks.
                            return;
                        }
                        else if (control.CheckCertainPos(control.ListOfTiles, xPos, yPos) == -1)
                        {
                            control.yelWon = true;
                            Debug.Log("I won");
                            return;
                        }

                        control.counterOfMoves++;
                        // From here turn stays false until the computer's spawn toggles it back. A
                        // full board leaves the computer no move.
                        if (control.counterOfMoves < 42)
                        {
                            // Started on the controller, so the coroutine belongs to it rather
                            // than to this tile.
                            control.StartCoroutine(control.aiTurn());
                        }



                    }
                }
            }
        }
    }

}
