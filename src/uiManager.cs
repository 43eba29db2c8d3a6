/*
 * Keeps the score, shuriken count, pause state and game-over screens for a scene. Buttons also use
 * it to load scenes. The score rises once a second until either game-over method sets its flag.
 * That method shows the matching replay button and stores the score as that mode's high score if
 * it is larger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class uiManager : MonoBehaviour
{
    public Button Replaygame;
    public Button Hardreplaygame;
    public Text scoreText;
    public Text shurikenText;
    public bool gameOver = false;
    public bool hardGameOver = false;
    public int score;
    int shuriken;
    int high;

    void Start()
    {
        Screen.fullScreen = false;
        // The first tick comes after one second, and then one comes each second.
        InvokeRepeating("ScoreUpdate", 1, 1f);
        shuriken = 10;
        shurikenText.text = "Shuriken : " + shuriken;

    }
    public void Play()
    {
        SceneManager.LoadScene("SampleScene");
    }
    public void Hard()
    {
        SceneManager.LoadScene("hardScene");
    }

    public void Pause()
    {
        // Pause switches only between exactly 1 and 0. Any other timeScale is left as it is.
        if (Time.timeScale == 1)
        {
            Time.timeScale = 0f;
        }
        else if (Time.timeScale == 0f)
        {
            Time.timeScale = 1f;
        }
    }

    public void ScoreUpdate()
    {
        if ((!gameOver) && !hardGameOver)
        {
            score++;
            scoreText.text = "Score : " + score;

        }
    }

    public void ShurikenUp()
    {
        shuriken -= 1;
        // The count keeps going below zero. At zero or below, each call destroys the limit-tagged
        // object found by the search.
        if (shuriken <= 0)
        {
            Destroy(GameObject.FindGameObjectWithTag("limit"));
        }
        shurikenText.text = "Shuriken : " + shuriken;
    }

    public void Replay()
    {
        SceneManager.LoadScene("menuScene");
    }

    public void gameOverActivation()
    {
        gameOver = true;
        Replaygame.gameObject.SetActive(true);
        high = PlayerPrefs.GetInt("Highscore", 0);
        // High scores are kept under separate keys for normal and hard mode. A stored value is
        // overwritten only when the new score beats it.
        if (high < score) PlayerPrefs.SetInt("Highscore", score);
    }
    public void hardGameOverActivation()
    {
        hardGameOver = true;
        Hardreplaygame.gameObject.SetActive(true);
        high = PlayerPrefs.GetInt("Highscorehard", 0);
        if (high < score) PlayerPrefs.SetInt("Highscorehard", score);
    }
}
