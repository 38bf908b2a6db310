/*
 * Runs the main menu. Awake loads localized strings for the device language, fills the rules text,
 * makes red the default starting player and shows the music icon that matches the saved
 * preference. Screens change by fading groups of UI images in and out with coroutines, which
 * menuButtons starts through the public fade methods. menuState records which screen is showing so
 * that Update can route the Escape key back. Update also applies the "music" preference to the
 * global audio volume every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MenuControl : MonoBehaviour
{
    //0 = start
    //1 = diff
    //3 = rules

    public int menuState;
    /// <summary>
    /// Difficulty index: 0 easy, 1 medium, anything else hard. menuButtons cycles it and copies it
    /// into GameVars.
    /// </summary>
    public int diff;

    //ui gameobjecty
    public GameObject aI;
    public GameObject pvp;
    public GameObject music;
    public GameObject musicIconOn;
    public GameObject musicIconOff;
    public GameObject rules;
    public GameObject about;

    public GameObject play;
    public GameObject backButton;

    public GameObject difficutly;
    public GameObject easy;
    public GameObject medium;
    public GameObject hard;


    public GameObject playerOne;
    public GameObject playerTwo;

    public GameObject ruleBg;
    public GameObject rulesText;
    public GameObject aboutText;
    public GameObject backButtonRules;
    public GameObject dallefenLogo;

    public bool musicOn;
    /// <summary>
    /// True while red is the starting player. FadeIn reads it to leave the unselected player icon
    /// half faded.
    /// </summary>
    public bool pOne;

    private void Awake()
    {
        //inicialize jazyka a texty
        LocalizationManager.i.init(LocalizationManager.GetApplicationSystemLanguage().ToString());
        // The rules panel shows the localized instructions followed by the company name, app
        // version and title. GetText returns an empty string for an unknown id.
        rulesText.GetComponent<Text>().text = LocalizationManager.i.GetText("INSTRUCTIONS_4INROW") + "\n" + "\n" + "\n" + Application.companyName +
            "\n" + "v" + Application.version  + "\n" + "Four in a Row" + "\n" + "2020";

        //set red players first to allways start
        GameVars.setRedStart(true);
        pOne = true;

        //Collece player preferences about the music.
        if (!PlayerPrefs.HasKey("music"))
        {
            musicOn = true;
            PlayerPrefs.SetInt("music", 1);
        }
        if (PlayerPrefs.GetInt("music") == 1)
        {

            musicOn = true;
        }
        else
        {
            musicOn = false;
        }

        // Only the matching icon is switched on here. The other keeps whatever active state the
        // scene gave it.
        if (musicOn)
            musicIconOn.SetActive(true);
        else
            musicIconOff.SetActive(true);

    }

    //fade Funkcie

    public void fadeOutStartScreen()
    {
        StartCoroutine(FadeOut(pvp));
        StartCoroutine(FadeOut(aI));
        StartCoroutine(FadeOut(music));
        StartCoroutine(FadeOut(rules));
    }

    public void fadeOutDiffScreen()
    {
        StartCoroutine(FadeOut(play));
        StartCoroutine(FadeOut(difficutly));
        StartCoroutine(FadeOut(easy));
        StartCoroutine(FadeOut(medium));
        StartCoroutine(FadeOut(hard));

        StartCoroutine(FadeOut(playerOne));
        StartCoroutine(FadeOut(playerTwo));
        StartCoroutine(FadeOut(backButton));
    }

    public void fadeOutRuleScren()
    {

    }

    public void fadeOutAboutScreen()
    {

    }

    public void fadeInStartScreen()
    {
        StartCoroutine(FadeIn(pvp));
        StartCoroutine(FadeIn(aI));
        StartCoroutine(FadeIn(music));
        StartCoroutine(FadeIn(rules));
    }

    public void fadeInDiffScreen()
    {
        StartCoroutine(FadeIn(play));
        StartCoroutine(FadeIn(difficutly));

        // Only the label for the current difficulty fades in. For example, diff 1 shows "medium"
        // and leaves easy and hard hidden.
        if (diff == 0)
        {
            StartCoroutine(FadeIn(easy));
        }
        else if (diff == 1)
        {
            StartCoroutine(FadeIn(medium));
        }
        else
        {
            StartCoroutine(FadeIn(hard));
        }

        StartCoroutine(FadeIn(playerOne));
        StartCoroutine(FadeIn(playerTwo));
        StartCoroutine(FadeIn(backButton));

    }

    public void fadeInRuleScren()
    {

    }

    public void fadeInAboutScreen()
    {

    }

    //update pre hudbu or prepinacia scena

    void Update()
    { 
        //music pref check
        if (PlayerPrefs.GetInt("music") == 0)
        {
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;

        }
        // Escape from the difficulty screen (state 1) returns to the start screen. From rules or
        // about (state 3) it closes the overlay. From the start screen (state 0) it quits.
        if (Input.GetKeyDown(KeyCode.Escape)) 
        {
            if (menuState == 1)
            {
                fadeInStartScreen();
                fadeOutDiffScreen();
                menuState = 0;
            }
            else if (menuState == 3)
            {
                ruleBg.SetActive(false);
                rulesText.SetActive(false);
                backButtonRules.SetActive(false);
                dallefenLogo.SetActive(false);
                aboutText.SetActive(false);
                menuState = 0;
            }
            else
            {
                Application.Quit();
            }
        }
    }


    //pre plynuly prechod
    public IEnumerator FadeIn(GameObject go)
    {
        go.SetActive(true);

        float fadeTime = 0;
        // Alpha rises by 0.1 per step, up to 2, with a short wait between steps.
        while (fadeTime <= 2f)
        {
            Color tmp = go.GetComponent<Image>().color;
            tmp.a = fadeTime;
            go.GetComponent<Image>().color = tmp;
            yield return new WaitForSeconds(.002f);

            // The player icon that is not selected stops fading once it passes half opacity. This
            // matches the 1 and 0.5 alphas that menuButtons sets when the starting player changes.
            if ((go == playerOne && pOne == false && fadeTime > 0.5) || (go == playerTwo && pOne == true && fadeTime > 0.5))
            {
                break;
            }
            else
            {
                fadeTime += 0.1f;
            }
        }
    }

    //rovnako tak aj na mazanie
    public IEnumerator FadeOut(GameObject go)
    {
        float fadeTime = 1f;
        // Alpha falls from 1 by 0.1 per step. The object is deactivated after the loop whether or
        // not it hit exactly 0.
        while (fadeTime >= 0)
        {
            Color tmp = go.GetComponent<Image>().color;
            tmp.a = fadeTime;
            go.GetComponent<Image>().color = tmp;
            yield return new WaitForSeconds(.002f);
            if (tmp.a == 0)
            {
                go.SetActive(false);
            }
            fadeTime -= 0.1f;
        }
        go.SetActive(false);
    }

}
