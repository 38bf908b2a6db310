using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One component per game scene button; buttonID selects the action in onClick.
/// </summary>
public class gameButtons : MonoBehaviour
{
    //Control for specific button
    // 0 = pause
    // 1 = play, back from the pause menu
    // 2 = restart (restartButton, restartButtonWin)
    // 3 = music
    // 4 = rules
    // 5 = back from rules (backText)
    // 6 = menu (menuButton, menuButtonWin)

    public int buttonID;
    public GameController control;


    void Awake()
    {
        //gives us references to the GameController gameobject, where GameController.cs is
        control = GameObject.Find("GameController").GetComponent<GameController>();
    }

    //called when you press some specific button
    public void onClick()
    {
        switch (buttonID)
        {
            case 0:
                control.OnApplicationPause(true);
                break;

            case 1:
                control.closePauseMenu();
                break;

            case 2:
                SceneManager.LoadScene(1);
                break;

            case 3:
                menuButtons.switchMusic(control, control.FadeIn, control.FadeOut, control.musicOn, control.musicOff);
                break;

            case 4:
                control.ruleBG.SetActive(true);
                control.rulesText.SetActive(true);
                control.backText.SetActive(true);
                control.dallefenLogo.SetActive(true);
                control.menuState = 3;
                break;

            case 5:
                control.closeRules();
                break;

            case 6:
                SceneManager.LoadScene(0);
                break;
        }
    }
}
