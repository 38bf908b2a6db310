/*
 * Counts elapsed play time while nobody has won and the game is not tied. It shows the time as
 * minutes:seconds.
 */
using UnityEngine;
using UnityEngine.UI;

// timer na hre

public class Timer : MonoBehaviour
{
   
    public float TimeT = 0;
    public  int min = 0;
    public Text txt;

    GameController control;

    void Start()
    {
        control = GameObject.Find("GameController").GetComponent<GameController>();
        TimeT = Time.deltaTime;
    }

    void Update()
    {
        //nastavi cas na timeri na hre
        if(control.yelWon==false && control.redWon == false && control.tie== false)
        {
            TimeT += Time.deltaTime;
            // For example, TimeT of 125.4 gives "02" for minutes and "05" for seconds.
            string minutes = Mathf.Floor(TimeT / 60).ToString("00");
            string seconds = Mathf.Floor(TimeT % 60).ToString("00");
            txt.text = string.Format("{0}:{1}", minutes, seconds);

        }

        

    }
}
