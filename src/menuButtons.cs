using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One component per menu button; buttonID selects the action in onClick.
/// </summary>
public class menuButtons : MonoBehaviour
{
    //Control for specific button
    // 0 = PVP
    // 1 = show difficulty screen
    // 2 = music
    // 3 = rules
    // 4 = AI
    // 5 = change difficulty
    // 6 = red player starts
    // 7 = yellow player starts
    // 8 = back from difficulty
    // 9 = about
    // 10 = back from rules/about

    public int buttonID;
    public MenuControl control;

    
    void Awake()
    {
        //gives us references to the the main gm gameobject , where MenuControl.cs is
        control = GameObject.Find("GM").GetComponent<MenuControl>();

        // Every button's Awake resets the difficulty to easy, so each return to the menu starts at
        // difficulty 0, matching control.diff's default.
        GameVars.setDiff(0);
    }

    //called when you press some specific button
    //checks buttonID and chnages scenes etc accordingly 
    public void onClick()
    {
        //jebne tlacidlo
        control.gameObject.GetComponent<AudioSource>().Play();

        switch (buttonID)
        {
            //pvp button
            case 0:
                GameVars.setAi(false);
                // Scene index 1 is the game scene; the mode is stored in GameVars beforehand
                // because this scene is unloaded.
                UnityEngine.SceneManagement.SceneManager.LoadScene(1);
                break;

            //show difficulty buttons
            case 1:

                control.fadeOutStartScreen();
                control.fadeInDiffScreen();
                control.menuState = 1;

                break;

            //chnage music
            case 2:

                // GetInt returns 0 when the key is missing, so an unset preference behaves as
                // music off here; MenuControl.Awake writes 1 first to avoid that.
                switchMusic(control, control.FadeIn, control.FadeOut, control.musicIconOn, control.musicIconOff);

                break;

            //show rules
            case 3:
                control.ruleBg.SetActive(true);
                control.rulesText.SetActive(true);
                control.dallefenLogo.SetActive(true);
                control.backButtonRules.SetActive(true);
                control.menuState = 3;
                break;


            //pvai button
            case 4:
                GameVars.setAi(true);
                UnityEngine.SceneManagement.SceneManager.LoadScene(1);
                break;


            //change difficulty
            case 5:
                
                // Cycles easy → medium → hard → easy; control.diff and GameVars must stay in step,
                // because fadeInDiffScreen shows the icon by control.diff.
                if (control.diff == 0)
                {
                    control.StartCoroutine(control.FadeOut(control.easy));
                    control.StartCoroutine(control.FadeIn(control.medium));

                    control.diff++;
                    GameVars.setDiff(1);
                }
                else if(control.diff == 1)
                {
                    control.StartCoroutine(control.FadeOut(control.medium));
                    control.StartCoroutine(control.FadeIn(control.hard));

                    control.diff++;
                    GameVars.setDiff(2);
                }
                else
                {
                    control.StartCoroutine(control.FadeOut(control.hard));
                    control.StartCoroutine(control.FadeIn(control.easy));
                    
                    control.diff = 0;
                    GameVars.setDiff(0);
                }

                break;

            //select player thats starting
            case 6:
                // Guard keeps a repeated tap from re-running the swap; pOne is true while red
                // starts.
                if(control.pOne == false)
                {
                    //sets red players alpha to 1
                    Color tmp = control.playerOne.GetComponent<UnityEngine.UI.Image>().color;
                    tmp.a = 1f;
                    control.playerOne.GetComponent<UnityEngine.UI.Image>().color = tmp;

                    //sets yellow players alpha to 0.5
                    tmp = control.playerTwo.GetComponent<UnityEngine.UI.Image>().color;
                    tmp.a = 0.5f;
                    control.playerTwo.GetComponent<UnityEngine.UI.Image>().color = tmp;

                    //saves the gamevar for the starting player
                    GameVars.setRedStart(true);

                    Debug.Log(GameVars.redStart);

                    control.pOne = true;
                }

                break;

                //select yellow player to start
            case 7:
                if (control.pOne == true)
                {
                    Color tmp = control.playerOne.GetComponent<UnityEngine.UI.Image>().color;
                    tmp.a = 0.5f;
                    control.playerOne.GetComponent<UnityEngine.UI.Image>().color = tmp;

                    tmp = control.playerTwo.GetComponent<UnityEngine.UI.Image>().color;
                    tmp.a = 1f;
                    control.playerTwo.GetComponent<UnityEngine.UI.Image>().color = tmp;

                    GameVars.setRedStart(false);

                    Debug.Log(GameVars.redStart);

                    control.pOne = false;
                }

                break;

            //back button from difficulty
            case 8:

                control.fadeOutDiffScreen();
                control.fadeInStartScreen();

                control.menuState = 0;
                break;

            //show about
            case 9:
                control.ruleBg.SetActive(true);
                control.aboutText.SetActive(true);
                control.backButtonRules.SetActive(true);
                control.menuState = 3;
                break;

            //back button from rules/about
            case 10:
                control.ruleBg.SetActive(false);
                control.rulesText.SetActive(false);
                control.backButtonRules.SetActive(false);
                // The same teardown as the Escape path in MenuControl.Update.
                control.dallefenLogo.SetActive(false);
                control.aboutText.SetActive(false);
                control.menuState = 0;
                break;

        }
    }

    /// <summary>
    /// Flips the "music" preference and fades iconOff in for off, iconOn for on; the game
    /// scene's music button calls it too.
    /// </summary>
    public static void switchMusic(MonoBehaviour owner, Func<GameObject, IEnumerator> fadeIn, Func<GameObject, IEnumerator> fadeOut, GameObject iconOn, GameObject iconOff)
    {
        if (PlayerPrefs.GetInt("music") == 1)
        {
            owner.StartCoroutine(fadeOut(iconOn));
            owner.StartCoroutine(fadeIn(iconOff));

            PlayerPrefs.SetInt("music", 0);

        }
        else
        {
            owner.StartCoroutine(fadeOut(iconOff));
            owner.StartCoroutine(fadeIn(iconOn));

            PlayerPrefs.SetInt("music", 1);
        }
    }
}
