using UnityEngine;
using UnityEngine.UI;

public class highscore : MonoBehaviour
{
    public Text hsText;
    public Text hhsText;
    
    // Start is called before the first frame update
    void Start()
    {
        // A missing key shows as 0 through the PlayerPrefs default.
        hsText.text = "HIGHSCORE EASY : " + PlayerPrefs.GetInt("Highscore", 0);
        hhsText.text = "HIGHSCORE HARD : " + PlayerPrefs.GetInt("Highscorehard", 0);
    }
}
